/*
 * Keeps Unity Ads settings as an asset: one game ID per platform, test mode and which log levels
 * to show. The constructor fills both IDs with placeholder constants.
 */
using UnityEngine;

public class UnityAdsSettings : ScriptableObject
{
	public string iosGameId;
	public string androidGameId;
	
	public bool showInfoLogs;
	public bool showDebugLogs;
	
	public const string defaultIosGameId = "YOUR_IOS_GAME_ID";
	public const string defaultAndroidGameId = "YOUR_ANDROID_GAME_ID";
	
	public bool enableTestMode = true;
	public bool showWarningLogs = true;
	public bool showErrorLogs = true;
	
	public UnityAdsSettings ()
	{
		this.iosGameId = defaultIosGameId;
		this.androidGameId = defaultAndroidGameId;
	}
}
