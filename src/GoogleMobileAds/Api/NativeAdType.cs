namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Types of Native Ads.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// This is the sole member; with no explicit value it is 0.
        /// </summary>
        CustomTemplate,
    }
}
