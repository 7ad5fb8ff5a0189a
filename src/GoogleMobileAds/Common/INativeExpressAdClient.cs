using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Defines a client which wraps a NativeExpressAdView object.
    /// </summary>
    public interface INativeExpressAdClient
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
        /// Creates a NativeExpressAdView.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID for a banner view.</param>
        /// <param name="adSize">The size of the banner.</param>
        /// <param name="position">The position at which to place the banner view.</param>
        void CreateNativeExpressAdView(
            string adUnitId,
            AdSize adSize,
            AdPosition position);

        /// <summary>
        /// Create a NativeExpressAdView.
        /// </summary>
        /// <param name="adUnitId">The ad unit ID for a banner view.</param>
        /// <param name="adSize">The size of the banner.</param>
        /// <param name="x">The x-position of the banner view. 0 <= x <= width of device screen.</param>
        /// <param name="y">The y-position of the banner view. 0 <= y <= height of device screen.</param>
        void CreateNativeExpressAdView(
            string adUnitId,
            AdSize adSize,
            int x,
            int y);

        /// <summary>
        /// Loads the ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the NativeExpressAdView.
        /// </summary>
        void ShowNativeExpressAdView();

        /// <summary>
        /// Hides the NativeExpressAdView.
        /// </summary>
        void HideNativeExpressAdView();

        /// <summary>
        /// Destroys the NativeExpressAdView.
        /// </summary>
        void DestroyNativeExpressAdView();
    }
}
