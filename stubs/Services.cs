// Stand-ins: Facebook's SDK and Flurry print events; ad ids; the store's remove-ads purchase, unpaid.
using System;

namespace Facebook.Unity
{
    public static class FB
    {
        public static bool IsInitialized;
        /// <summary>
        /// Sets IsInitialized at once, whereas the Facebook SDK's Init finishes asynchronously.
        /// </summary>
        public static void Init() { IsInitialized = true; }
        public static void LogAppEvent(string logEvent, float valueToSum) => Console.WriteLine("FB event: " + logEvent + " " + valueToSum);
    }
}

namespace Analytics
{
    public class Flurry
    {
        public static Flurry Instance = new();
        public void LogEvent(string eventName) => Console.WriteLine("Flurry event: " + eventName);
    }
}

namespace GssAdSdk
{
    public static class AdIDs
    {
        public static string AdDelayValue = "3", FBBannerID = "banner";
        public static string[] FBInterstitialIDs = { "interstitial_0", "interstitial_1" };
    }
}

public static class Elnovexlocal
{
    public static bool Ads_purchase;
}
