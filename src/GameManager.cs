using UnityEngine;

/// <summary>
/// The level's manager, on the object named "GameManager".
/// </summary>
public class GameManager : MonoBehaviour {
	public static GameManager _gameManagerScript;
	// The level picked, set by the level selection.
	public static int _killnumber;
	public static bool LevelCompleted;

	void Awake () {
		_gameManagerScript = this;
	}

	// Ends the failed level with the level-end ad.
	public void LevelHasFailed () {
		GameConfig.mee.ShowAd();
	}
}
