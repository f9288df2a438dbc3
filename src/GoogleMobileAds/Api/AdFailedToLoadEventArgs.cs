namespace GoogleMobileAds.Api {
    using System;

    /// <summary>
    /// Event payload for ad load failures; Message has a public setter, so handlers can overwrite
    /// it.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs {
        public string Message { get; set; } // Error message describing why the ad failed to load
    }
}
