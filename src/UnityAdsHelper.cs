/*
 * Reads the UnityAdsSettings asset and picks the game id for the running platform. It refuses to
 * start ads, logging why, when the asset is missing or that id is empty or still the default.
 * Otherwise it builds a log level from four flags and starts the service with the id and test
 * mode.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public static class UnityAdsHelper
{
	// Starts the ads service from the UnityAdsSettings asset, with the game id of this platform.
	public static void Initialize ()
	{
		UnityAdsSettings settings = Resources.Load<UnityAdsSettings> ("UnityAdsSettings");
		if (settings == null) {
			Debug.LogError ("Unity Ads not started: the UnityAdsSettings asset is missing.");
			return;
		}
		bool ios = Application.platform == RuntimePlatform.IPhonePlayer;
		string gameId = ios ? settings.iosGameId : settings.androidGameId;
		string defaultGameId = ios ? UnityAdsSettings.defaultIosGameId : UnityAdsSettings.defaultAndroidGameId;
		// Off iOS only the Android id is used, so an asset that sets only an iOS id is refused
		// here.
		if (string.IsNullOrEmpty (gameId) || gameId == defaultGameId) {
			Debug.LogWarning ("Unity Ads not started: set a game id in UnityAdsSettings.");
			return;
		}
		// Each flag adds one bit, so error and warning alone give Error | Warning, which is 1 | 2
		// = 3.
		Advertisement.DebugLevel debugLevel = Advertisement.DebugLevel.None;
		if (settings.showErrorLogs) {
			debugLevel |= Advertisement.DebugLevel.Error;
		}
		if (settings.showWarningLogs) {
			debugLevel |= Advertisement.DebugLevel.Warning;
		}
		if (settings.showInfoLogs) {
			debugLevel |= Advertisement.DebugLevel.Info;
		}
		if (settings.showDebugLogs) {
			debugLevel |= Advertisement.DebugLevel.Debug;
		}
		Advertisement.debugLevel = debugLevel;
		Advertisement.Initialize (gameId, settings.enableTestMode);
	}
}
