/*
 * Each test opens a scene through Host and drives it with steps or direct frame runs. It then
 * asserts on objects found by name, saved PlayerPrefs values and the ad and billing stubs'
 * counters. All of that state is static and shared between tests, so the constructor resets each
 * piece before every test, and the assembly attribute makes the tests run one at a time. Play adds
 * a scene's objects without clearing what is already there, so only the constructor starts from
 * empty.
 */
using System.Linq;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job of the game, then the rules the jobs rest on, each through the example host's
/// scenes and frames. Every test starts from a clean state, as a fresh install would.
/// </summary>
public class JobTests {
	/// <summary>
	/// Product ids are this prefix plus a product name, such as sku + "noads".
	/// </summary>
	const string sku = "com.svg.hungryshark1.";

	/// <summary>
	/// xUnit builds a new instance for every test, so this reset runs before each one. Nulling the
	/// billing events drops handlers that an earlier test's scripts hooked up.
	/// </summary>
	public JobTests() {
		Engine.objects.Clear();
		PlayerPrefs.DeleteAll();
		StaticVariables.kk_theme = 1;
		StaticVariables._loadScene = null;
		StaticVariables._sharkSelected = 0;
		GameManager.LevelCompleted = false;
		Advertisement.isSupported = true;
		Advertisement.isInitialized = false;
		Advertisement.shown = 0;
		GoogleIAB.paid.Clear();
		GoogleIAB.held.Clear();
		GoogleIABManager.purchaseSucceededEvent = null;
		GoogleIABManager.purchaseFailedEvent = null;
		GoogleIABManager.queryInventorySucceededEvent = null;
		GoogleIABManager.queryInventoryFailedEvent = null;
	}

	/// <summary>
	/// Unlike GameObject.Find, this also finds inactive objects, and it throws when the name is
	/// absent.
	/// </summary>
	static GameObject Get(string name) => Engine.objects.First(o => o.name == name);
	static float X(string name) => Get(name).transform.position.x;
	static float Scale(string name) => Get(name).transform.localScale.x;
	static float Alpha(string name) => Get(name).GetComponent<SpriteRenderer>().color.a;

	static void Play(string scene, params string[] steps) {
		Host.Open(scene);
		foreach (var step in steps) Host.Step(step);
	}

	[Fact]
	public void MenuPopsButtonsInThenShowsAnAd() {
		// 0.9 s is 27 frames; adding the 2.1 s below makes 3 s, or 90 frames.
		Play("Menu", "wait:0.9");
		Assert.True(Scale("storebtn") > 0);
		Assert.Equal(0, Scale("playbtn"));
		Assert.Equal(0, Advertisement.shown);
		Host.Step("wait:2.1");
		Assert.All(new[] {"storebtn", "playbtn", "settingsbtn"}, b => Assert.Equal(1, Scale(b)));
		Assert.Equal(1, Advertisement.shown);
	}

	[Fact]
	public void NoAdsBoughtMeansNoAd() {
		PlayerPrefs.SetInt("noadsBuy", 1);
		Play("Menu", "wait:3");
		Assert.Equal(0, Advertisement.shown);
	}

	[Fact]
	public void ButtonsActWhenTheirPunchEnds() {
		// The press is sent directly, without Step's one-second run, so the scene can be checked
		// mid-punch: after 3 frames it is still Theme, and after 6 more it has moved on.
		Host.Open("Theme");
		GameObject.Find("underwaterbtn").SendMessage("OnMouseDown");
		Host.Run(0.1f);
		Assert.Equal("Theme", Host.scene);
		Host.Run(0.2f);
		Assert.Equal("Sharkselection", Host.scene);
		Assert.Equal(2, StaticVariables.kk_theme);
		Play("Sharkselection", "wait:1", "shark2buy");
		Assert.Equal("Store", Host.scene);
		Host.Step("homebtn");
		Assert.Equal("Menu", Host.scene);
	}

	[Fact]
	public void SharkSelectionPicksAnOwnedShark() {
		PlayerPrefs.SetInt("UnlockedLevels", 18);
		PlayerPrefs.SetInt(SharkGameEnum._inGameCash, 250);
		// Cash 250 does not buy shark 3 here, so the scene stays.
		Play("Sharkselection", "wait:1", "shark3");
		Assert.Equal("250", Get("totalMoney").GetComponent<TextMesh>().text);
		// With 18 unlocked levels shark 2 is owned, and its cost panel ends at x 100 while shark
		// 3's stays at its built -30.
		Assert.Equal(100, X("shark2cost"));
		Assert.Equal(-30, X("shark3cost"));
		Assert.Equal("Sharkselection", Host.scene);
		Host.Step("shark2");
		Assert.Equal("LoadingScene", Host.scene);
		Assert.Equal(2, StaticVariables._sharkSelected);
		Assert.Equal("LevelSelectionMain", StaticVariables._loadScene);
	}

	[Theory]
	[InlineData(17, 0)]
	[InlineData(18, 1)]
	public void ProgressUnlocksShark2At18Levels(int levels, int owned) {
		PlayerPrefs.SetInt("UnlockedLevels", levels);
		Play("Sharkselection", "wait:1");
		Assert.Equal(owned, PlayerPrefs.GetInt(SharkGameEnum._sharkBought[0]));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void ArrowsShowPanelsOnlyForAnUnownedShark(bool shark2Owned) {
		PlayerPrefs.SetInt(SharkGameEnum._sharkBought[0], shark2Owned ? 1 : 0);
		Play("Sharkselection", "wait:1", "rightarrow");
		// One right-arrow press moves the strip of sharks to x 15, and the left press after two
		// rights brings it back there.
		Assert.Equal(15, X("Bikes"));
		Host.Step("rightarrow");
		Assert.True(Get("shark3cost").activeSelf);
		Host.Step("leftarrow");
		Assert.Equal(15, X("Bikes"));
		Assert.Equal(!shark2Owned, Get("shark2cost").activeSelf);
		Assert.Equal(!shark2Owned, Get("shark2buy").activeSelf);
		Assert.False(Get("shark3cost").activeSelf);
	}

	[Fact]
	public void LoadingScreenFadesAndCountsDots() {
		// 1.6 s is 48 frames.
		Play("LoadingScene", "wait:1.6");
		Assert.Equal(0, Alpha("storebadge"));
		Assert.Equal(Color.white, Get("Main Camera").GetComponent<Camera>().backgroundColor);
		Assert.Equal(Color.black, Get("loadingTxt").GetComponent<TextMesh>().color);
		Assert.Equal("Loading...", Get("loadingTxt").GetComponent<TextMesh>().text);
		Assert.Equal(0, Alpha("logo"));
		Host.Step("wait:2.6");
		Assert.Equal(1, Alpha("logo"));
		Assert.Equal("Loading..", Get("loadingTxt").GetComponent<TextMesh>().text);
		// The stub keeps angles unwrapped, so a negative z shows a turn in the negative direction.
		Assert.True(Get("PromiseLoading").transform.eulerAngles.z < 0);
	}

	[Fact]
	public void StoreShowsOffersAndUnlocks() {
		Play("Store", "wait:2");
		Assert.All(new[] {"StoreTitle", "sharksoffer", "unlockall", "noads"}, b => Assert.Equal(1, Scale(b)));
		// These calls skip billing and write the unlocks directly.
		Store.obj.unlockSharks();
		Assert.All(SharkGameEnum._sharkBought, key => Assert.Equal(1, PlayerPrefs.GetInt(key)));
		Assert.Equal(0, PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked));
		Store.obj.unlockallLevelsSharks();
		Assert.Equal(5, PlayerPrefs.GetInt(SharkGameEnum._islandUnlocked));
	}

	[Fact]
	public void PaidPurchaseUnlocksSharks() {
		GoogleIAB.paid.Add(sku + "unlocksharks");
		// Pressing storebtn runs a second of frames, which opens Store before the offer is
		// pressed.
		Play("Menu", "wait:1", "storebtn", "Unlock All Sharks");
		Assert.All(SharkGameEnum._sharkBought, key => Assert.Equal(1, PlayerPrefs.GetInt(key)));
	}

	[Fact]
	public void UnpaidPurchaseGrantsNothingAndQueriesAgain() {
		Play("Menu", "wait:1", "storebtn");
		// Added after the menu's first inventory query, so the 50 unlocked levels asserted below
		// can only have come from a query made after the failed noads purchase.
		GoogleIAB.held.Add(new GooglePurchase { productId = sku + "unlocklevels" });
		Host.Step("noads");
		Assert.Equal(0, PlayerPrefs.GetInt("noadsBuy"));
		Assert.Equal(50, PlayerPrefs.GetInt("UnlockedLevels"));
	}

	[Theory]
	[InlineData("noads", "noadsBuy", 1, 0)]
	[InlineData("unlocklevels", "UnlockedLevels", 50, 0)]
	[InlineData("unlocksharks", "UnlockedLevels", 0, 1)]
	[InlineData("unlocklevelsandsharks", "UnlockedLevels", 50, 1)]
	public void InventoryRestoresOwnedProducts(string product, string key, int value, int sharks) {
		GoogleIAB.held.Add(new GooglePurchase { productId = sku + product });
		// 3 frames are enough for the scripts to start and the billing stub to answer the
		// inventory query at once.
		Play("Menu", "wait:0.1");
		Assert.Equal(value, PlayerPrefs.GetInt(key));
		Assert.All(SharkGameEnum._sharkBought, k => Assert.Equal(sharks, PlayerPrefs.GetInt(k)));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void AdsStartOnlyWhereSupported(bool supported) {
		Advertisement.isSupported = supported;
		Play("Menu", "wait:0.1");
		Assert.Equal(supported, Advertisement.isInitialized);
	}

	[Fact]
	public void LevelTimerRunsOutAndFails() {
		Advertisement.isInitialized = true;
		PlayerPrefs.SetInt("Attack", 1);
		Play("Level", "wait:1");
		// After 1 s of a 15-second timer 14 remain, to one decimal place.
		Assert.Equal(14, TimeManager.guiTime, 1);
		Assert.Matches("^00:1[34]$", Get("TimerText").GetComponent<GUIText>().text);
		Assert.False(Get("levelfail").activeSelf);
		Host.Step("drag:5");
		// A drag is 17 frames, and the timer keeps counting through them.
		Assert.Equal(14 - 17 / 30f, TimeManager.guiTime, 1);
		Host.Step("wait:15");
		Assert.True(Get("levelfail").activeSelf);
		Assert.True(TimeManager.LevelFailed);
		Assert.Equal(0, PlayerPrefs.GetInt("Attack"));
		// The one ad comes from the failed level, since IsReady is true once isInitialized is set
		// above.
		Assert.Equal(1, Advertisement.shown);
	}

	[Theory]
	[InlineData("true", false)]
	[InlineData("", true)]
	public void LevelDoesNotFailWhilePausedOrCompleted(string helpShowing, bool completed) {
		PlayerPrefs.SetString("HelpShowing", helpShowing);
		GameManager.LevelCompleted = completed;
		Play("Level", "wait:16");
		Assert.False(Get("levelfail").activeSelf);
		// While help is showing the timer stays at 15. With the level completed it reads 0.
		Assert.Equal(completed ? 0 : 15, TimeManager.guiTime);
	}

	[Fact]
	public void DragScrollsTheStrip() {
		Play("LevelSelectionMain", "wait:3");
		// The strip slides from its built -30 to 0. A drag of -5 leaves it near -5, and one of
		// -100 stops at _min, -30.
		Assert.Equal(0, X("levels"), 1);
		Host.Step("drag:-5");
		Host.Step("wait:3");
		Assert.Equal(-5, X("levels"), 1);
		Host.Step("drag:-100");
		Host.Step("wait:3");
		Assert.Equal(-30, X("levels"), 1);
	}

	[Fact]
	public void ThemeButtonsSlideIn() {
		Play("Theme", "wait:0.3");
		// After 0.3 s, or 9 frames, these buttons are at x 15; by 1.5 s they reach their built
		// places.
		Assert.Equal(15, X("underwaterbtn"));
		Assert.Equal(15, X("moregamesbtn"));
		Host.Step("wait:1.2");
		Assert.Equal(-3, X("surfacebtn"));
		Assert.Equal(7, X("moregamesbtn"));
	}

	[Fact]
	public void BackgroundFillsTheView() {
		Play("Menu", "wait:0.1");
		// These equal the view over the sprite: height 10 units over 512 / 100 is 1.95, and width
		// 10 × 1280 / 720 ≈ 17.78 units over 10.24 is 1.74.
		Assert.Equal(1.74, Get("background").transform.localScale.x, 2);
		Assert.Equal(1.95, Get("background").transform.localScale.y, 2);
	}
}
