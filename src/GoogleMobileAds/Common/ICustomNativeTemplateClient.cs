namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines a client which wraps a CustomNativeTemplateAd object.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the tempalte identifier of custom native template ad.
        /// </summary>
        /// <returns>The unique identifier for the custom native template.</returns>
        string GetTemplateId();

        /// <summary>
        /// Gets the starr of image byte arryas for a custom native template ad with the given key.
        /// </summary>
        /// <param name="key">The asset name within the custom native template.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets the list of available asset name.
        /// </summary>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the starr of text of a custom native template ad with the given key.
        /// </summary>
        /// <param name="key">The asset name within the custom native template.</param>
        string GetText(string key);

        /// <summary>
        /// Performs the click event.
        /// </summary>
        /// <param name="assetName">The asset name within the custom native template.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Raises the impression event.
        /// </summary>
        void RecordImpression();
    }
}
