/// <summary>
/// PlayerPrefs key names. _sharkBought[0] is shark 2, up to [3] for shark 5.
/// </summary>
public class SharkGameEnum {
	public static readonly string[] _sharkBought = {"shark2Bought", "shark3Bought", "shark4Bought", "shark5Bought"};
	public const string _inGameCash = "inGameCash";
	public const string _islandUnlocked = "islandUnlocked";
}
