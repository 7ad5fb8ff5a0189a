// A plain stand-in for the Google Mobile Ads plug-in's types that the client contracts in
// src/GoogleMobileAds name. Nothing in the code calls a member of them, so they have none.
using System;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A request for an ad.
    /// </summary>
    public class AdRequest
    {
    }

    /// <summary>
    /// The size of a banner or native express ad.
    /// </summary>
    public class AdSize
    {
    }

    /// <summary>
    /// The event args of an ad that failed to load.
    /// </summary>
    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The event args of a custom native template ad that loaded.
    /// </summary>
    public class CustomNativeEventArgs : EventArgs
    {
    }
}
