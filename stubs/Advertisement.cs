// Plain stand-in for the Unity ads service: supported (it stands for the phone), initialized once
// Initialize is called, and then ready to show an ad, which logs a line and is counted.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool isSupported = true, isInitialized;
		public static int shown;
		public static void Initialize(string gameId, bool testMode) {
			isInitialized = true;
			Debug.Log("Ads: initialized with game id " + gameId);
		}
		public static bool IsReady() => isInitialized;
		public static void Show() {
			shown++;
			Debug.Log("Ads: ad shown (" + shown + ")");
		}
	}
}
