/*
 * Internal client interfaces that the ads API uses to drive platform code. A banner client is set
 * up with CreateBannerView from an ad unit id, a size and a position. It is loaded with an
 * AdRequest, then shown, hidden or destroyed, and it reports its lifecycle through five events.
 * The ad loader client reports a failure or a custom-template ad through its two events. A custom
 * template client exposes a loaded ad's template id and its text and image assets by key, and
 * records clicks and impressions.
 */
using System.Collections.Generic;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Native ad loader client interface.
    /// </summary>
    internal interface IAdLoaderClient
    {
        event System.EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event System.EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }

    /// <summary>
    /// Banner client interface.
    /// </summary>
    internal interface IBannerClient
    {
        event System.EventHandler<System.EventArgs> OnAdLoaded;
        event System.EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event System.EventHandler<System.EventArgs> OnAdOpening;
        event System.EventHandler<System.EventArgs> OnAdClosed;
        event System.EventHandler<System.EventArgs> OnAdLeavingApplication;

        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }

    /// <summary>
    /// Custom Template client interface.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        /// <summary>
        /// Image assets come back as raw bytes and are looked up by key, like the text assets.
        /// </summary>
        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);

        void PerformClick(string assetName);

        void RecordImpression();
    }
}
