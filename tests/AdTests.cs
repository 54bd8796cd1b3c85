using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdTests : HostTest
{
    /// <summary>
    /// The ad controller as the host builds it: ids set before Awake, as the inspector does.
    /// </summary>
    static WelmetroController Controller(string interstitialID, string videoRewardID, string gameId)
    {
        GameObject o = new GameObject("WelmetroController");
        // An inactive object holds back Awake when the component is added, so Awake runs at
        // SetActive(true), after the four ids are set.
        o.SetActive(false);
        WelmetroController ads = o.AddComponent<WelmetroController>();
        ads.interstitialID = interstitialID;
        ads.videoRewardID = videoRewardID;
        ads.gameId = gameId;
        ads.bannerID = "banner";
        o.SetActive(true);
        return ads;
    }

    [Fact]
    public void RewardButtonClosesThePanelAndAGoogleVideoGivesTenEachTime()
    {
        Controller("interstitial", "video", "game");
        // There are two passes over the static gem count, which is not reset between them. Pass 1,
        // in Game, expects 10 gems and no addCoinButton; pass 2, in Menu, expects 20 gems and one
        // addCoinButton.
        for (int i = 1; i <= 2; i++)
        {
            Application.LoadLevel(i == 1 ? "Game" : "Menu");
            Frames(1);
            GameObject panel = Make("coin", 0, 0);
            Make("reward", 0, 0, typeof(buttonReward)).transform.parent = panel.transform;
            MenuController.isCoin = true;
            Frames(1);
            GameObject.Find("reward").SendMessage("OnMouseDown");
            Frames(1);
            Assert.False(panel);
            Assert.False(MenuController.isCoin);
            Assert.Equal(10 * i, MenuController.getKimCuong);
            Assert.Equal(i - 1, Count("addCoinButton"));
        }
    }

    [Fact]
    public void WithoutAGoogleVideoChartboostThenUnityAdsGiveTwo()
    {
        WelmetroController ads = Controller("interstitial", "", "");
        // With no Google video id, no Unity game id and nothing cached at Chartboost, the call
        // gives no gems. Once a Chartboost rewarded video is cached, the same call gives 2.
        ads.ShowVideoReward();
        Assert.Equal(0, MenuController.getKimCuong);
        Chartboost.cacheRewardedVideo(CBLocation.Default);
        ads.ShowVideoReward();
        Assert.Equal(2, MenuController.getKimCuong);

        Engine.Reset();
        ads = Controller("interstitial", "", "game");
        ads.ShowVideoReward();
        Assert.Equal(2, MenuController.getKimCuong);
    }

    [Fact]
    public void InterstitialIsShownAndReloadedElseChartboostShowsOne()
    {
        WelmetroController ads = Controller("interstitial", "video", "game");
        ads.ShowInterstitial();
        ads.ShowInterstitial();
        Assert.Equal(2, InterstitialAd.shown);

        Engine.Reset();
        // With no interstitial id, the Google ad is never shown. The cached Chartboost
        // interstitial is shown instead, so it is no longer cached.
        ads = Controller("", "video", "game");
        Chartboost.cacheInterstitial(CBLocation.Default);
        ads.ShowInterstitial();
        Assert.Equal(0, InterstitialAd.shown);
        Assert.False(Chartboost.hasInterstitial(CBLocation.Default));
    }

    [Fact]
    public void QuitDialogShowsAnInterstitialYesQuitsNoOrEscapeCloses()
    {
        Controller("interstitial", "video", "game");
        MenuController.exitGame = true;
        // Setting exitGame before the YesQuitGame button's first frame makes that frame show one
        // interstitial.
        GameObject no = Button("no", typeof(YesQuitGame));
        Frames(1);
        Assert.Equal(1, InterstitialAd.shown);
        no.SendMessage("OnMouseDown");
        Frames(1);
        Assert.False(no);
        Assert.False(MenuController.exitGame);
        Assert.Equal(1, Count("addCoinButton"));

        // Escape reaches both buttons of the dialog, yet one addCoinButton comes back.
        MenuController.exitGame = true;
        // The addCoinButton left by the first close is removed, so the count below shows only what
        // this Escape brings back.
        Object.DestroyImmediate(GameObject.Find("addCoinButton"));
        GameObject yes = Button("yes", typeof(YesQuitGame));
        Make("no", 0, 0, typeof(SpriteRenderer), typeof(YesQuitGame)).transform.parent = yes.transform.parent;
        Engine.Press(KeyCode.Escape);
        Frames(1);
        Assert.False(yes);
        Assert.False(MenuController.exitGame);
        Assert.Equal(1, Count("addCoinButton"));
        Button("yes", typeof(YesQuitGame)).SendMessage("OnMouseDown");
        Assert.True(Engine.quitAsked);
    }

    [Fact]
    public void TopBannerAndBottomBannerAreShownOnceLoadedAndHidden()
    {
        WelmetroController ads = Controller("interstitial", "video", "game");
        ads.ShowBanner("TOP");
        // Assert.Same checks that the very AdSize instance is passed: Banner at TopRight for TOP,
        // SmartBanner at Bottom for BOTTOM.
        Assert.Same(AdSize.Banner, BannerView.showing.size);
        Assert.Equal(AdPosition.TopRight, BannerView.showing.position);
        ads.ShowBanner("BOTTOM");
        Assert.Same(AdSize.SmartBanner, BannerView.showing.size);
        Assert.Equal(AdPosition.Bottom, BannerView.showing.position);
        ads.HideBanner();
        Assert.Null(BannerView.showing);
    }

    [Fact]
    public void GdprDialogShowsUntilOkThenConsentReachesTheNetworks()
    {
        Controller("interstitial", "video", "game");
        // The dialog starts hidden; with no gdprok pref saved, GDPRDialog is expected to show it
        // within one frame.
        GameObject dialog = Make("dialogGDPR", 0, 0);
        dialog.SetActive(false);
        GDPRDialog gdpr = Make("GDPR", 0, 0).AddComponent<GDPRDialog>();
        gdpr.dialogGDPR = dialog;
        Frames(1);
        Assert.True(dialog.activeSelf);

        // OK hides the dialog, saves gdprok as 1 and hands consent to the Unity Ads metadata,
        // Chartboost and StartApp.
        gdpr.GDPROk();
        Assert.False(dialog.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("gdprok"));
        Assert.Equal("true", Advertisement.metaData["gdpr"].values["consent"]);
        Assert.Equal(CBPIDataUseConsent.YesBehavioral, Chartboost.consent);
        Assert.True(StartApp.StartAppWrapper.consent);

        // A second GDPRDialog on the same hidden dialog now finds gdprok saved and leaves the
        // dialog hidden.
        dialog.SetActive(false);
        Make("GDPR", 0, 0).AddComponent<GDPRDialog>().dialogGDPR = dialog;
        Frames(1);
        Assert.False(dialog.activeSelf);
    }
}
