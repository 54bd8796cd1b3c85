// Stand-in for the AppLovin SDK: no ad network is reached, so no interstitial is ever preloaded.
public static class AppLovin
{
    public static bool HasPreloadedInterstitial()
    {
        return false;
    }

    public static void ShowInterstitial()
    {
    }
}
