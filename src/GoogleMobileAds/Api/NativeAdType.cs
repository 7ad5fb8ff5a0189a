namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Types of Native Ads.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Custom native template ad.
        /// </summary>
        CustomTemplate,
    }
}
