/*
 * Checks the static AdsManager calls in one sequence after starting it, reading what each call
 * reports from redirected console output, and checks that a rewarded video is refused until one
 * has been fetched.
 */
using System;
using System.IO;
using Xunit;

public class AdsTests : Scene
{
    [Fact]
    public void AdsShowOnceStartedAndARewardedVideoOnlyWhenOneWasFetched()
    {
        StringWriter output = new StringWriter();
        // The writer is installed before any ad call, so every message the later calls print is in
        // the text checked at the end.
        Console.SetOut(output);
        AdsManager.StartHeyzap();
        Assert.False(AdsManager.ShowRewardedVideo());
        AdsManager.FetchRewardedVideo();
        Assert.True(AdsManager.ShowRewardedVideo());

        AdsManager.ShowBannerAd();
        AdsManager.HideBannerAd();
        AdsManager.DestroyBannerAd();
        AdsManager.ShowInterstitialStatic();
        AdsManager.Mediation();
        foreach (string shown in new[] { "rewarded video shown", "banner shown at the bottom", "banner hidden",
            "banner destroyed", "interstitial shown", "mediation test suite shown" })
            Assert.Contains(shown, output.ToString());
    }
}
