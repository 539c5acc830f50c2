/*
 * Event data for a failed ad load, carrying its error message.
 */
using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    ///     Contains properties relating to a failed ad load event.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }
}
