using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Defines a client which wraps an InterstitialAd object.
    /// </summary>
    public interface IInterstitialClient
    {
        /// <summary>
        /// Occurs when an ad is received.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Occurs when an ad request failed.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Occurs when an ad opens an overlay that covers the screen.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Occurs when an ad returns from a covering overlay to the application.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Occurs when an ad leaves the application (e.g., to go to the browser).
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates an InterstitialAd.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        /// Loads the ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Returns true if the ad is loaded. (When the ad is loaded successfully, before the 
        /// OnAdLoaded event is raised, ad->IsLoaded() returns true. When show is called,
        /// ad->isLoaded() immediately returns false.)
        /// </summary>
        bool IsLoaded();

        /// <summary>
        /// Shows the interstitial ad. Must be called after ad->IsLoaded() returns true.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        /// Destroys the InterstitialAd.
        /// </summary>
        void DestroyInterstitial();
    }
}
