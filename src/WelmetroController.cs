/*
 * Keeps one ad manager that sets up Google Mobile Ads banners, interstitials and rewarded video,
 * with Unity Ads, Chartboost, AppLovin and StartApp as further networks. Awake registers the first
 * instance, initializes the networks and preloads one interstitial and one rewarded video. Callers
 * then reach ShowBanner, ShowInterstitial or ShowVideoReward through Instance. If Google has
 * nothing loaded, the backup methods try other networks in a fixed order and show nothing when
 * none is ready. Close and failure callbacks request a fresh ad, and finished videos grant a
 * reward through MenuController.setKimCuong.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;
using System;
using UnityEngine.Advertisements;

public class WelmetroController : MonoBehaviour
{

    private BannerView bannerView;
    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardVideo;

    public string bannerID;
    public string AppId;

    public string interstitialID;
    public string videoRewardID;

    public string gameId;

    private static WelmetroController mInstance;
    /// <summary>
    /// Returns the instance registered in Awake. Later copies destroy themselves, so this refers to
    /// the first one created and is null before any Awake has run.
    /// </summary>
    public static WelmetroController Instance
    {
        get
        {
            return mInstance;
        }
    }

    private string mPosition = "TOP";

    [HideInInspector]
    public int _count = 0;

    public static int _adsDisplayFrequency = 3;
    [HideInInspector]
    public static bool videoAdsIsready = true;
    private const string SDK_KEY = "YOUR_SDK_KEY";

    void Awake()
    {
		// Unity's bool conversion treats a destroyed object as false, so a new copy takes over
		// only after the previous one is gone. Otherwise the duplicate's whole GameObject is
		// removed at once and setup is skipped.
		if (mInstance) 	
		{
			DestroyImmediate(gameObject);
			return;
		}
        mInstance = this;

        if (interstitial != null)
        {
            interstitial.Destroy();
        }


        MobileAds.Initialize(PlayerPrefs.GetString("appid"));

        // Unity Ads is started with gameId here; BackupVideo later relies on it for the video
        // placement.
        Advertisement.Initialize(gameId);
        // Create an interstitial.
        interstitial = new InterstitialAd(interstitialID);
        // Register for ad events.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        // Handlers are attached before RequestInterstitial, so the result of the first load
        // request reaches this object.
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;
        // Load an interstitial ad.
        RequestInterstitial();

        // RewardBasedVideoAd is a shared singleton.
        rewardVideo = RewardBasedVideoAd.Instance;
        // Same order for the shared rewarded-video singleton: handlers are attached first, then
        // RequestRewardVideo runs.
        rewardVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
        rewardVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        rewardVideo.OnAdOpening += HandleRewardBasedVideoOpened;
        rewardVideo.OnAdStarted += HandleRewardBasedVideoStarted;
        rewardVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
        // Chartboost reports rewarded-video completion and load failure through static events;
        // completion grants the DoneVideo reward.
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideoEvent;

        RequestRewardVideo();

        StartApp.StartAppWrapper.init();


    }

    /// <summary>
    /// Replaces any current banner, since HideBanner destroys the old view first. Only the exact
    /// string TOP gives a small banner at the top right; any other value gives a smart banner at
    /// the bottom. The view becomes visible in HandleAdLoaded.
    /// </summary>
    public void ShowBanner(string position)
    {
        mPosition = position;
        HideBanner();
        if (position.Equals("TOP"))
        {
            bannerView = new BannerView(bannerID, AdSize.Banner, AdPosition.TopRight);
        }
        else
        {
            bannerView = new BannerView(bannerID, AdSize.SmartBanner, AdPosition.Bottom);
        }

        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdOpening += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;
        // Load a banner ad.
        bannerView.LoadAd(getAdRequest());

    }

    public void HideBanner()
    {
        if (bannerView != null)
        {
            bannerView.Destroy();
        }
    }

    public void desBanner()
    {
        bannerView.Destroy();
    }

    private void RequestInterstitial()
    {
         interstitial.LoadAd(getAdRequest());
    }

    /// <summary>
    /// Shows the preloaded Google interstitial. If it hasn't loaded, this falls to RunBackupAds,
    /// which repeats that check and then tries Chartboost, then AppLovin.
    /// </summary>
    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            RunBackupAds();
        }
    }

    public void LoadInterstitial()
    {
        RequestInterstitial();
    }

    /// <summary>
    /// Checks networks in priority order and shows at most one ad. If no network has an
    /// interstitial ready, nothing is shown and no new request is made here.
    /// </summary>
    public void RunBackupAds()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
      else  if (Chartboost.hasInterstitial(CBLocation.Default))
        {
            Chartboost.showInterstitial(CBLocation.Default);
        }
        else if (AppLovin.HasPreloadedInterstitial())
        {
            AppLovin.ShowInterstitial();
        } 
    }

    private void RequestRewardVideo()
    {
        rewardVideo.LoadAd(getAdRequest(), videoRewardID);
    }

    /// <summary>
    /// Reports only the Google rewarded video, not the Chartboost or Unity Ads fallbacks.
    /// </summary>
    public bool isVideoReady()
    {
        return rewardVideo.IsLoaded();
    }

    public void ShowVideoReward()
    {
        if (rewardVideo.IsLoaded())
        {
            rewardVideo.Show();
        }
        else
        {
            BackupVideo();
        }
    }

    /// <summary>
    /// Fallback order for rewarded video is Google, then Chartboost, then the Unity Ads placement
    /// named video, whose result goes to HandleShowResultUnity. If none is ready, no video plays
    /// and no reward is given.
    /// </summary>
    public void BackupVideo()
    {
       
        if (rewardVideo.IsLoaded())
        {
            rewardVideo.Show();
        }
        else if (Chartboost.hasRewardedVideo(CBLocation.Default))
        {
            Chartboost.showRewardedVideo(CBLocation.Default);
        }
        else if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video", new ShowOptions { resultCallback = HandleShowResultUnity });
        }
    }

    // Pass the user's consent to the ad networks
    public void CallGDPR()
    {
        // Called by GDPRDialog.GDPROk after the player accepts. Unity Ads reads consent from a
        // MetaData object named gdpr, here with the string value true.
        MetaData gdprMetaData = new MetaData("gdpr");
        gdprMetaData.Set("consent", "true");
        Advertisement.SetMetaData(gdprMetaData);

        Chartboost.setPIDataUseConsent(CBPIDataUseConsent.YesBehavioral);

        StartApp.StartAppWrapper.setUserConsent("pas",
            (long)(DateTime.UtcNow - DateTime.Now).TotalMilliseconds, true);
    }

    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        // The banner isn't shown until this load callback runs, so a failed load leaves nothing on
        // screen.
        bannerView.Show();
        MonoBehaviour.print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleFailedToReceiveAd event received with message: " + args.Message);

    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received.");
    }

    /// <summary>
    /// Starts a fresh Google request and at once tries the backup networks, so a failed load can
    /// still put a Chartboost or AppLovin interstitial on screen.
    /// </summary>
    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        RequestInterstitial();
        RunBackupAds();
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        RequestInterstitial();
        MonoBehaviour.print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        // Requests the next interstitial as soon as one closes, because a Google interstitial can
        // be shown only once.
        RequestInterstitial();
        MonoBehaviour.print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    #region RewardedVideo callback handlers

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // Google completion grants 10, while Chartboost and Unity Ads completions go through
        // DoneVideo and grant 2.
        MenuController.setKimCuong(10);

    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // Retries at once; the result of the retry arrives through these same handlers.
        RequestRewardVideo();
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        // Loads the next video on close, because a shown rewarded video can't be replayed.
        RequestRewardVideo();
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");

    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }

    void didCompleteRewardedVideo(CBLocation location, int reward)
    {
        DoneVideo();
        // Caches another Chartboost video after each completion, so hasRewardedVideo can be true
        // for the next BackupVideo call.
        Chartboost.cacheRewardedVideo(CBLocation.Default);
    }



    void didFailToLoadRewardedVideoEvent(CBLocation location, string dataString)
    {
        Chartboost.cacheRewardedVideo(CBLocation.Default);
    }

    private void HandleShowResultUnity(ShowResult result)
    {
        // Only a Finished result grants the reward; skipped or failed views only log.
        if (result == ShowResult.Finished)
        {
            Debug.Log("Video completed - Offer a reward to the player");
            DoneVideo();

        }
        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");

        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }

    #endregion

    /// <summary>
    /// Each request built here carries the npa extra set to 1, the Google Mobile Ads flag for
    /// non-personalized ads. Banner, interstitial and rewarded loads all use it.
    /// </summary>
    private AdRequest getAdRequest()
    {
        AdRequest ad;
        if (PlayerPrefs.GetInt("gdprok") == 0)
        {
            ad = new AdRequest.Builder().AddExtra("npa", "1").Build();
        }
        else
        {
            ad = new AdRequest.Builder().AddExtra("npa", "1").Build();
        }

        return ad;

    }

    /// <summary>
    /// The reward for a fallback video; both the Chartboost and Unity Ads completion handlers call
    /// it.
    /// </summary>
    void DoneVideo()
    {
        MenuController.setKimCuong(2);
    }
}
