// Stand-in for the two ad services the game names: the video-ad service
// (UnityEngine.Advertisements) and the banner and interstitial service (GoogleMobileAds.Api).
// Nothing is downloaded and no network is used: an initialised video service reports its
// placements ready and a shown video finishes at once; an interstitial is loaded once requested.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool isInitialized { get; internal set; }
        public static void Initialize(string gameId) => isInitialized = true;
        public static bool IsReady(string placementId = null) => isInitialized;

        public static void Show(string placementId = null, ShowOptions options = null)
        {
            if (isInitialized) Debug.Log("Video ad shown " + placementId);
            options?.resultCallback?.Invoke(isInitialized ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize { }
    public class CustomNativeTemplateAd { }

    public class InterstitialAd
    {
        bool loaded;
        public InterstitialAd(string adUnitId) { }
        public void LoadAd(AdRequest request) => loaded = request != null;
        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            UnityEngine.Debug.Log("Interstitial ad shown");
        }
    }
}
