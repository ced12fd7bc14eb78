/*
 * Static wrappers around the Heyzap SDK for banner, interstitial and rewarded-video ads.
 * ShowRewardedVideo shows a rewarded video only when one is loaded, then requests the next one and
 * records the showing in a shared flag.
 */
using UnityEngine;
using Heyzap;

public static class AdsManager
{

    public static bool isRewardAdCompleted, rewardedVideoShown;
    public static bool isHeyzapStarted = false;

    public static void StartHeyzap()
    {
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
    }

    public static void ShowBannerAd()
    {
        HZBannerShowOptions showOptions = new HZBannerShowOptions();
        showOptions.Position = "bottom";
        HZBannerAd.ShowWithOptions(showOptions);
    }

    public static void HideBannerAd()
    {
        HZBannerAd.Hide();
    }

    public static void DestroyBannerAd()
    {
        HZBannerAd.Destroy();
    }

    public static void ShowInterstitialStatic()
    {
        HZInterstitialAd.Show();
    }

    public static void FetchRewardedVideo()
    {
        HZIncentivizedAd.Fetch();
    }

    public static bool ShowRewardedVideo()
    {
        // When no video is loaded, this returns false and requests nothing, so a caller needs an
        // earlier FetchRewardedVideo call for a video to become available.
        if(HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
            FetchRewardedVideo();
            rewardedVideoShown = true;
            return rewardedVideoShown;
        }

        return false;
    }

    public static void Mediation()
    {
        HeyzapAds.ShowMediationTestSuite();
    }
}
