// Stand-in for the Heyzap ads SDK: a plain ad network with no server. Nothing shows before Start,
// each ad shown prints one line saying what and where, and a rewarded video must be fetched first.
using System;

namespace Heyzap
{
    public static class HeyzapAds
    {
        static bool started;

        public static void Start(string publisherId, int options)
        {
            started = true;
            HZIncentivizedAd.loaded = false;
        }

        public static void ShowMediationTestSuite()
        {
            Say("mediation test suite shown");
        }

        internal static bool Say(string line)
        {
            if (started)
                Console.WriteLine("Heyzap: " + line);
            return started;
        }
    }

    public class HZBannerShowOptions
    {
        public string Position;
    }

    public static class HZBannerAd
    {
        public static void ShowWithOptions(HZBannerShowOptions options)
        {
            HeyzapAds.Say("banner shown at the " + options.Position);
        }

        public static void Hide()
        {
            HeyzapAds.Say("banner hidden");
        }

        public static void Destroy()
        {
            HeyzapAds.Say("banner destroyed");
        }
    }

    public static class HZInterstitialAd
    {
        public static void Show()
        {
            HeyzapAds.Say("interstitial shown full screen");
        }
    }

    public static class HZIncentivizedAd
    {
        internal static bool loaded;

        public static void Fetch()
        {
            loaded = HeyzapAds.Say("rewarded video fetched");
        }

        public static bool IsAvailable()
        {
            return loaded;
        }

        public static void Show()
        {
            if (loaded)
                loaded = !HeyzapAds.Say("rewarded video shown full screen");
        }
    }
}
