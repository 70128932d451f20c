/*
 * Drives AdmobHandler through the GoogleMobileAds stub and counts what the stubs print. Only the
 * first host in a scene survives until it is destroyed. Start loads and shows a banner and loads a
 * rewarded video. Each shown video requests a new one, and a requested interstitial can be shown.
 * A failed banner is requested again on Update until it loads.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class AdTests
{
    static AdmobHandler StartedHost()
    {
        AdmobHandler host = new GameObject("Ads").AddComponent<AdmobHandler>();
        host.gameObject.SendMessage("Start");
        return host;
    }

    static void Frames(GameObject gameObject, int seconds)
    {
        // Each frame is one second, so the frame count equals the seconds passed.
        Time.deltaTime = 1;
        for (int frame = 0; frame < seconds; frame++)
        {
            gameObject.SendMessage("Update");
        }
    }

    [Fact]
    public void OnlyOneHostLivesUntilItIsDestroyed()
    {
        Scene.Reset();
        GameObject first = new GameObject("Ads");
        first.AddComponent<AdmobHandler>();
        GameObject second = new GameObject("Ads");
        second.AddComponent<AdmobHandler>();
        Assert.True(first);
        // Adding a second handler while one lives leaves the second GameObject destroyed, so it
        // tests false.
        Assert.False(second);

        Object.Destroy(first);
        GameObject third = new GameObject("Ads");
        third.AddComponent<AdmobHandler>();
        Assert.True(third);
    }

    [Fact]
    public void StartLoadsAndShowsTheBannerAndLoadsAVideo()
    {
        var output = Scene.Reset();
        StartedHost();

        Assert.Contains("HandleAdLoaded event received.", output.ToString());
        Assert.Contains("Banner YOUR_BANNER_AD_UNIT_ID shown", output.ToString());
        Assert.Contains("Rewarded video YOUR_REWARDED_AD_UNIT_ID loaded", output.ToString());
    }

    [Fact]
    public void EachRewardRequestsOneNewVideo()
    {
        var output = Scene.Reset();
        AdmobHandler host = StartedHost();
        host.ShowRewardBaseVideo();
        host.ShowRewardBaseVideo();

        Assert.Equal(2, Scene.Count(output, "played"));
        // One load from Start plus one after each of the two shows gives three.
        Assert.Equal(3, Scene.Count(output, "Rewarded video YOUR_REWARDED_AD_UNIT_ID loaded"));
    }

    [Fact]
    public void RequestedInterstitialIsShown()
    {
        var output = Scene.Reset();
        AdmobHandler host = StartedHost();
        host.RequestInterstitial();
        host.ShowInterstitial();

        Assert.Contains("Interstitial undifined shown", output.ToString());
    }

    [Fact]
    public void FailedBannerIsRequestedAgainUntilItLoads()
    {
        var output = Scene.Reset();
        AdNetwork.NoFill = true;
        AdmobHandler host = StartedHost();
        Frames(host.gameObject, 14);
        // With no fill, the count is Start's failed load plus one retry within the 14 frames.
        Assert.Equal(2, Scene.Count(output, "HandleFailedToReceiveAd"));

        AdNetwork.NoFill = false;
        Frames(host.gameObject, 14);
        Assert.Equal(1, Scene.Count(output, "HandleAdLoaded"));

        Frames(host.gameObject, 28);
        // Once the banner has loaded, 28 more seconds bring no new request.
        Assert.Equal(1, Scene.Count(output, "HandleAdLoaded"));
    }
}
