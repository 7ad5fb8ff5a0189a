// A plain stand-in for the Unity Ads service, which is not rebuilt: it shows no ads, and only records
// that it was started, with which game id and test mode, and the log level it was given.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		[Flags]
		public enum DebugLevel
		{
			None = 0,
			Error = 1,
			Warning = 2,
			Info = 4,
			Debug = 8
		}

		public static DebugLevel debugLevel;

		public static bool isInitialized { get; private set; }

		public static string gameId { get; private set; }

		public static bool testMode { get; private set; }

		public static void Initialize (string gameId, bool testMode)
		{
			Advertisement.gameId = gameId;
			Advertisement.testMode = testMode;
			isInitialized = true;
		}

		internal static void reset ()
		{
			debugLevel = DebugLevel.None;
			isInitialized = false;
			gameId = null;
			testMode = false;
		}
	}
}
