// Stand-in for Unity Ads: not the SDK, only the calls that src/ makes. It shows no ad; it records
// the game id and test mode, has a test ad ready once initialized in test mode, and prints a shown ad.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static string gameId;
		public static bool testMode;

		public static void Initialize(string appId, bool testMode) {
			gameId = appId;
			Advertisement.testMode = testMode;
		}

		public static bool isReady(string placementId) {
			return gameId != null && testMode;
		}

		public static void Show(string placementId, object options) {
			Console.WriteLine("ad shown");
		}
	}
}
