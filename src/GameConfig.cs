using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows ads, unless no-ads was bought (noadsBuy, written by AndroidInApps).
/// </summary>
public class GameConfig : MonoBehaviour {
	public static GameConfig mee;

	void Awake () {
		mee = this;
	}

	public void ShowAd () {
		if (PlayerPrefs.GetInt("noadsBuy") == 1) {
			return;
		}
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		}
	}
}
