/*
 * Keeps a single object that survives scene loads and loads and shows Google Mobile Ads banner,
 * interstitial and rewarded video ads. Start requests a top smart banner and a rewarded video.
 * Update then requests a new banner about every 12 seconds until a banner's loaded event has
 * fired. After each reward a new video is requested, so one is ready for the next
 * ShowRewardBaseVideo call. ShowInterstitial reads the ad that RequestInterstitial creates, so
 * that call has to come first.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobHandler : MonoBehaviour
{
    private RewardBasedVideoAd rewardBasedVideo;
    private InterstitialAd interstitial;
    private BannerView bannerView;
    private AdRequest request;
    /// <summary>
    /// Seconds counted by Update since the last banner check, compared against checkTime's 12.
    /// </summary>
    private double elapsedTime = 0;
    private double checkTime = 12;
    /// <summary>
    /// Set only in HandleAdLoaded and never cleared, so the first successful load ends all banner
    /// retries.
    /// </summary>
    private bool bannerLoaded = false;

    private static AdmobHandler _instance;
    // Use this for initialization

    void Awake()
    {
        // The first instance claims the static slot, and any later copy destroys its own game
        // object.
        if (!_instance)
            _instance = this;
        else
            Destroy(this.gameObject);
        DontDestroyOnLoad(this.gameObject);
    }
    void Start()
    {
        RequestBanner();
        RequestRewardBasedVideo();
    }

    // Update is called once per frame
    void Update()
    {
        // At 60 fps each frame adds about 0.0167, so a check comes after roughly 720 frames; the
        // check frame resets the timer instead of adding time.
        if (elapsedTime > checkTime)
        {
            elapsedTime = 0;
            if (!bannerLoaded)
            {
                RequestBanner();
            }
        }
        else
        {
            elapsedTime += Time.deltaTime;
        }
    }

    public void RequestBanner()
    {
        string bannerId = "YOUR_BANNER_AD_UNIT_ID";
        bannerView = new BannerView(bannerId, AdSize.SmartBanner, AdPosition.Top);
        request = new AdRequest.Builder().Build();

        // Called when an ad request has successfully loaded.
        bannerView.OnAdLoaded += HandleAdLoaded;
        // Called when an ad request failed to load.
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        // Called when an ad is clicked.
        bannerView.OnAdOpening += HandleAdOpened;
        // Called when the user returned from the app after an ad click.
        bannerView.OnAdClosed += HandleAdClosed;
        // Called when the ad click caused the user to leave the application.
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
        bannerView.LoadAd(request);
        // HandleAdLoaded calls Show again once the ad has arrived.
        bannerView.Show();
    }
    public void RequestInterstitial()
    {
        string interstitialId = "undifined";
        interstitial = new InterstitialAd(interstitialId);
        AdRequest adRequest = new AdRequest.Builder()
                .AddTestDevice("YOUR_TEST_DEVICE_ID")
                .AddTestDevice("SIMULATOR")
                .Build();
        interstitial.LoadAd(adRequest);
    }

    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }

    public void RequestRewardBasedVideo()
    {
        string adUnitId = "YOUR_REWARDED_AD_UNIT_ID";
       
        rewardBasedVideo = RewardBasedVideoAd.Instance;

        // Removing before adding keeps exactly one subscription, because HandleOnAdRewarded also
        // calls this method; without it each reload would add another handler.
        rewardBasedVideo.OnAdRewarded -= HandleOnAdRewarded;
        rewardBasedVideo.OnAdRewarded += HandleOnAdRewarded;
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, adUnitId);
    }

    public void ShowRewardBaseVideo()
    {
        if (rewardBasedVideo.IsLoaded())
            rewardBasedVideo.Show();
    }

    public void HandleOnAdRewarded(object sender, System.EventArgs args)
    {
        // Loads the next video right after a reward, so the following show call finds one ready.
        RequestRewardBasedVideo();
    }
    #region BANNER VIEW CALLBACK HANDLERS

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        bannerLoaded = true;
        bannerView.Show();
        MonoBehaviour.print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleAdOpened(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, System.EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }
    #endregion
}
