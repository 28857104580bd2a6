/// <summary>
/// Values carried from one scene to the next.
/// </summary>
public class StaticVariables {
	// 1 is the surface theme, so play without a theme choice still leads on from a picked shark.
	public static int kk_theme = 1;
	public static string _loadScene;
	public static int _sharkSelected;
}
