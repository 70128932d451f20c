// A plain stand-in for the Google Mobile Ads SDK: the ad service can't be had here. Nothing is fetched
// or shown; each load and show prints what it would do. Loads succeed unless AdNetwork.NoFill is set,
// which stands for no network or no ad to fill.
using System;

namespace GoogleMobileAds.Api
{
    public static class AdNetwork
    {
        // Set by a test's own call, or by ADS_NO_FILL=1 for a run of the example.
        public static bool NoFill = Environment.GetEnvironmentVariable("ADS_NO_FILL") == "1";

        internal static bool Load(string ad, string adUnitId)
        {
            Console.WriteLine(ad + " " + adUnitId + (NoFill ? " failed to load: no fill" : " loaded"));
            return !NoFill;
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            /// <summary>
            /// The device id is ignored in this stub; the real builder records it so that device is
            /// served test ads.
            /// </summary>
            public Builder AddTestDevice(string deviceId)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition
    {
        Top
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class BannerView
    {
        readonly string adUnitId;

        public event EventHandler OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler OnAdOpening;
        public event EventHandler OnAdClosed;
        public event EventHandler OnAdLeavingApplication;

        /// <summary>
        /// Size and position are ignored here; the real banner uses them to lay out the ad on
        /// screen.
        /// </summary>
        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            if (AdNetwork.Load("Banner", adUnitId))
            {
                // The events fire here, inside LoadAd on the caller's thread; the real SDK loads
                // asynchronously and raises them later.
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "No fill" });
            }
        }

        public void Show()
        {
            Console.WriteLine("Banner " + adUnitId + " shown");
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = AdNetwork.Load("Interstitial", adUnitId);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            loaded = false;
            Console.WriteLine("Interstitial " + adUnitId + " shown");
        }
    }

    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

        string adUnitId;
        bool loaded;

        public event EventHandler OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            loaded = AdNetwork.Load("Rewarded video", adUnitId);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            loaded = false;
            Console.WriteLine("Rewarded video " + adUnitId + " played");
            OnAdRewarded?.Invoke(this, EventArgs.Empty);
        }
    }
}
