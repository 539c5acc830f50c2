using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    ///     Native ad events received delegate.
    /// </summary>
    public class CustomNativeEventArgs : EventArgs
    {
        /// <summary>
        ///     Native Ad.
        /// </summary>
        public CustomNativeTemplateAd nativeAd { get; set; }
    }
}
