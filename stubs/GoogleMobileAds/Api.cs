// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): no ad network is reached. An ad with
// a non-empty ad unit id loads at once; an empty or null one gets no ad and raises nothing.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        /// <summary>
        /// Does nothing in this stub, unlike the SDK, which starts up the ads library.
        /// </summary>
        public static void Initialize(string appId)
        {
        }
    }

    public class AdRequest
    {
        public class Builder
        {
            /// <summary>
            /// The key and value are dropped in this stub, whereas the SDK's builder adds them to
            /// the request's extras.
            /// </summary>
            public Builder AddExtra(string key, string value)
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
        public static readonly AdSize Banner = new AdSize();
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition
    {
        TopRight,
        Bottom
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class Reward : EventArgs
    {
    }

    /// <summary>
    /// What the three ad formats share: loading and the events they raise.
    /// </summary>
    public class Ad
    {
        public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed;
#pragma warning disable 67, 414
        public event EventHandler<EventArgs> OnAdLeavingApplication;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
#pragma warning restore 67
        protected string adUnitId;
        protected bool loaded;

        public bool IsLoaded()
        {
            return loaded;
        }

        protected void Load()
        {
            if (!string.IsNullOrEmpty(adUnitId))
            {
                loaded = true;
                OnAdLoaded?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shows a loaded ad to its end; it is used up before its events are raised.
        /// </summary>
        protected bool Play()
        {
            if (!loaded)
            {
                return false;
            }
            loaded = false;
            // Opening and closing are raised within one call in this stub, whereas in the SDK they
            // follow the user's viewing.
            OnAdOpening?.Invoke(this, EventArgs.Empty);
            Played();
            OnAdClosed?.Invoke(this, EventArgs.Empty);
            return true;
        }

        protected virtual void Played()
        {
        }

        internal void Reset()
        {
            loaded = false;
            OnAdLoaded = OnAdOpening = OnAdClosed = OnAdLeavingApplication = null;
            OnAdFailedToLoad = null;
        }
    }

    public class BannerView : Ad
    {
        internal static BannerView showing;
        internal AdSize size;
        internal AdPosition position;

        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Load();
        }

        public void Show()
        {
            showing = this;
        }

        public void Destroy()
        {
            if (showing == this)
            {
                showing = null;
            }
        }
    }

    public class InterstitialAd : Ad
    {
        internal static int shown;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Load();
        }

        public void Show()
        {
            if (Play())
            {
                shown++;
            }
        }

        public void Destroy()
        {
            loaded = false;
        }
    }

    /// <summary>
    /// One object for the whole run.
    /// </summary>
    public class RewardBasedVideoAd : Ad
    {
        public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;

        public void LoadAd(AdRequest request, string adUnitId)
        {
            this.adUnitId = adUnitId;
            Load();
        }

        public void Show()
        {
            Play();
        }

        protected override void Played()
        {
            OnAdStarted?.Invoke(this, EventArgs.Empty);
            // The Reward carries no type or amount in this stub, unlike the SDK's, which carries
            // both.
            OnAdRewarded?.Invoke(this, new Reward());
        }

        internal new void Reset()
        {
            base.Reset();
            OnAdRewarded = null;
            OnAdStarted = null;
        }
    }
}
