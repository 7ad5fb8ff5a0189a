/*
 * Checks how loading the night scene starts the ads service from a settings file written into
 * Resources. The cases are a set Android id, the log level built from the four flags, and refusal
 * with a logged message when the file is missing or sets only an iOS id. The constructor deletes
 * the file so each test begins without one, and Dispose removes it afterwards.
 */
using System;
using System.IO;
using UnityEngine.Advertisements;
using Xunit;

public class AdsTests : IDisposable
{
	const string settings = "Resources/UnityAdsSettings.json";

	public AdsTests ()
	{
		Directory.CreateDirectory ("Resources");
		File.Delete (settings);
	}

	public void Dispose ()
	{
		File.Delete (settings);
	}

	[Fact]
	public void StartsTheServiceWithTheSettingsGameIdAndTestMode ()
	{
		File.WriteAllText (settings, "{ \"androidGameId\": \"1234567\", \"enableTestMode\": false }");
		NightScene.Load ();
		Assert.True (Advertisement.isInitialized);
		Assert.Equal ("1234567", Advertisement.gameId);
		Assert.False (Advertisement.testMode);
		// The JSON leaves the log flags out, and the test expects Error and Warning from them.
		Assert.Equal (Advertisement.DebugLevel.Error | Advertisement.DebugLevel.Warning, Advertisement.debugLevel);
	}

	[Fact]
	public void LogLevelFollowsTheFourFlags ()
	{
		File.WriteAllText (settings, "{ \"androidGameId\": \"1\", \"showErrorLogs\": false, \"showWarningLogs\": false, \"showInfoLogs\": true, \"showDebugLogs\": true }");
		NightScene.Load ();
		Assert.Equal (Advertisement.DebugLevel.Info | Advertisement.DebugLevel.Debug, Advertisement.debugLevel);
	}

	[Fact]
	public void NoSettingsOrTheDefaultGameIdIsRefusedWithALoggedMessage ()
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		try {
			NightScene.Load ();
			Assert.False (Advertisement.isInitialized);
			// There is no file yet, so Resources.Load returns null and LogError writes the "Error:
			// " line.
			Assert.StartsWith ("Error: ", log.ToString ());
			// Off iOS the Android id counts, and it is left at its default.
			File.WriteAllText (settings, "{ \"iosGameId\": \"1234567\" }");
			NightScene.Load ();
			Assert.False (Advertisement.isInitialized);
			Assert.Contains ("Warning: ", log.ToString ());
		} finally {
			Console.SetOut (console);
		}
	}
}
