/*
 * Starts Unity Ads once when the scene begins, passing the Inspector's test-mode flag with the
 * game ID.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour {
	[SerializeField] bool testMode = false;
	[SerializeField] string androidGameId = "YOUR_ANDROID_GAME_ID";
	[SerializeField] string iosGameId = "YOUR_IOS_GAME_ID";
	
	// Use this for initialization
	void Start () {
		// Skips platforms without ad support and repeat initialization.
		if (Advertisement.isSupported && !Advertisement.isInitialized) {
			Advertisement.Initialize (androidGameId, testMode);
		} 
	}
}
