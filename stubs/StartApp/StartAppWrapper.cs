// Stand-in for the StartApp SDK: no ad network is reached and no splash is shown; the user's consent
// is kept.
namespace StartApp
{
    public static class StartAppWrapper
    {
        internal static bool consent;

        public static void init()
        {
        }

        public static void showSplash()
        {
        }

        public static void setUserConsent(string consentType, long timestamp, bool enabled)
        {
            consent = enabled;
        }
    }
}
