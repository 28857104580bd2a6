// Example host: plays the engine's part. It builds each scene that the scripts load, with the objects
// that their fields and lookups need (art is a blank placeholder), runs frames of 1/30 s and passes
// on a player's presses and drags.
// Run: dotnet run --project example -- [SCENE] [STEP...]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each scene name maps to a builder that creates its objects and wires the scripts' fields. Steps
/// then drive Engine.Frame in whole frames. A frame may ask for another scene, and Open then builds
/// it in place.
/// </summary>
public static class Host {
	/// <summary>
	/// Run turns seconds into whole frames by rounding seconds / frame, so 0.1 s is 3 frames, 0.5 s
	/// is 15 and 1 s is 30.
	/// </summary>
	const float frame = 1 / 30f;
	/// <summary>
	/// Set by every Open, even for a name the table lacks, so it names the scene last asked for,
	/// not one that was built.
	/// </summary>
	public static string scene;

	/// <summary>
	/// A GameObject joins Engine.objects as it is constructed, and its scripts' Awake and Start
	/// wait for the next Engine.Frame, so every field set here is in place before the scripts first
	/// run.
	/// </summary>
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> {
		["Menu"] = () => {
			Screen.width = 1280;
			Screen.height = 720;
			Script<Camera>("Main Camera").orthographicSize = 5;
			var background = Art("background");
			// The 1024 by 512 texture rect, with the 1280 by 720 screen and orthographic size 5
			// set above, is what BackgroundFillsTheView checks the background's scale against.
			background.GetComponent<SpriteRenderer>().sprite.textureRect = new Rect(0, 0, 1024, 512);
			background.AddComponent<localscale>().spriteRenderer = background.GetComponent<SpriteRenderer>();
			var menu = Script<Menu>("Menu");
			menu.titleShark = Art("titleShark", 0, 2);
			menu.titleadv = Art("titleadv", 6, 3);
			menu.storebtn = Button("storebtn", -4, -3);
			menu.playbtn = Button("playbtn", 0, -2);
			menu.settingsbtn = Button("settingsbtn", 4, -3);
			menu.moregamesbtn = Button("moregamesbtn", 7, 4);
			Script<UnityAdsExample>("UnityAds");
			Script<AndroidInApps>("AndroidInApps");
			Script<GameConfig>("GameConfig");
		},
		["Sharkselection"] = () => {
			var select = Script<SelectShark>("SelectShark");
			select.Bikes = Art("Bikes");
			// Shark buttons sit 15 units apart going left: shark1 at x 0, shark3 at -30, shark5 at
			// -60, and each cost and buy panel below shares its shark's x.
			for (int i = 1; i <= 5; i++) {
				Button("shark" + i, -15 * (i - 1), 0);
			}
			select.shark2cost = Art("shark2cost", -15, -2);
			select.shark3cost = Art("shark3cost", -30, -2);
			select.shark4cost = Art("shark4cost", -45, -2);
			select.shark5cost = Art("shark5cost", -60, -2);
			select.shark2buy = Button("shark2buy", -15, -3);
			select.shark3buy = Button("shark3buy", -30, -3);
			select.shark4buy = Button("shark4buy", -45, -3);
			select.shark5buy = Button("shark5buy", -60, -3);
			Button("leftarrow", -7, 0);
			Button("rightarrow", 7, 0);
			select.homebtn = Button("homebtn", -7, 4);
			select.moregamesbtn = Button("moregamesbtn", 7, 4);
			// Placed at y -10, well below the other art.
			select.nomoney = Art("nomoney", 0, -10);
			select.totalMoney = Script<TextMesh>("totalMoney");
		},
		["Store"] = () => {
			var store = Script<Store>("Store");
			store.StoreTitle = Art("StoreTitle", 0, 4);
			store.unlocksharks = Art("sharksoffer", -5, 1);
			store.unlocksharksbuy = Button("Unlock All Sharks", -5, -1);
			store.unlocklevels = Art("levelsoffer", 0, 1);
			store.unlocklevelsbuy = Button("unlock all levels", 0, -1);
			store.unlockall = Art("alloffer", 5, 1);
			store.unlockallbuy = Button("unlockall", 5, -1);
			store.homebtn = Button("homebtn", -7, 4);
			store.NoAds = Button("noads", 0, -3);
			Button("restore", 7, 4);
		},
		["LoadingScene"] = () => {
			var loading = Script<PromiseLoading>("PromiseLoading");
			loading.timuzlogo = Art("logo", 0, 2);
			loading.plystore = Art("storebadge", 0, -2);
			loading.loadingTxt = Script<TextMesh>("loadingTxt");
			loading.thisCam = Script<Camera>("Main Camera");
		},
		["Theme"] = () => {
			var theme = Script<Themeselnew>("Themeselnew");
			theme.surface = Button("surfacebtn", -3, 0);
			theme.underwater = Button("underwaterbtn", 3, 0);
			theme.homebtn = Button("homebtn", -7, 4);
			theme.moregamesbtn = Button("moregamesbtn", 7, 4);
		},
		["Level"] = () => {
			// The level selection, outside this build, would set the level picked.
			GameManager._killnumber = 1;
			Script<GameManager>("GameManager");
			Script<GUIText>("TimerText");
			Script<GameConfig>("GameConfig");
			var time = Script<TimeManager>("TimeManager");
			// A new GUISkin carries a default GUIStyle as its label.
			time.TimeSkin = new GUISkin();
			time._levelFail = Art("levelfail");
		},
		["LevelSelectionMain"] = () => {
			// Stands for the level list: a strip scrolled by drags.
			var strip = Art("levels", -30, 0).AddComponent<SwipeScript>();
			// The strip is built at x -30, its _min, and _max is 0.
			strip.horizontal = true;
			strip._min = -30;
			strip._max = 0;
		},
	};

	/// <summary>
	/// Gives a fresh object holding only its Transform and one T, so a lookup by name finds just
	/// that script.
	/// </summary>
	static T Script<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>
	/// Every piece of art gets a 100 by 100 sprite rect and the SpriteRenderer's default white
	/// colour, so tweens that fade read alpha 1.
	/// </summary>
	static GameObject Art(string name, float x = 0, float y = 0) {
		var art = new GameObject(name);
		art.transform.position = new Vector3(x, y);
		art.AddComponent<SpriteRenderer>().sprite = new Sprite { textureRect = new Rect(0, 0, 100, 100) };
		return art;
	}

	/// <summary>
	/// A press reaches Onbtnclick through SendMessage("OnMouseDown") in Step.
	/// </summary>
	static GameObject Button(string name, float x, float y) {
		var button = Art(name, x, y);
		button.AddComponent<Onbtnclick>();
		return button;
	}

	/// <summary>
	/// The first argument is a scene only if the table has it; otherwise Menu opens and every
	/// argument is a step, so "Store wait:2" opens Store and waits, while "wait:2" opens Menu and
	/// waits. The state is printed after the open and after each step.
	/// </summary>
	public static void Main(string[] args) {
		bool named = args.Length > 0 && scenes.ContainsKey(args[0]);
		Open(named ? args[0] : "Menu");
		Show();
		foreach (var step in args.Skip(named ? 1 : 0)) {
			Step(step);
			Show();
		}
	}

	/// <summary>
	/// Open never clears Engine.objects itself: Engine.Frame empties it before returning a new
	/// scene's name, and the tests clear it in their constructor.
	/// </summary>
	public static void Open(string name) {
		scene = name;
		Debug.Log("Scene opened: " + name);
		if (scenes.TryGetValue(name, out var build)) build();
		else Debug.Log(name + " is not in this build: it opens empty");
	}

	/// <summary>
	/// A count that rounds to 0 or below runs no frame. When a frame switches scene, the frames
	/// left run in the new scene.
	/// </summary>
	public static void Run(float seconds) {
		for (int n = (int)Math.Round(seconds / frame); n > 0; n--) {
			string next = Engine.Frame(frame);
			if (next != null) Open(next);
		}
	}

	/// <summary>
	/// A step is "wait:SECONDS", "drag:DX" or the name of an object to press.
	/// </summary>
	public static void Step(string step) {
		if (step.StartsWith("wait:")) {
			// The invariant culture reads "0.9" the same on every machine; text that is not a
			// number throws FormatException.
			Run(float.Parse(step.Substring(5), CultureInfo.InvariantCulture));
		}
		else if (step.StartsWith("drag:")) {
			var delta = new Vector2(float.Parse(step.Substring(5), CultureInfo.InvariantCulture), 0);
			// A drag is one frame of Began, 15 frames of Moved that each see the whole delta
			// again, then one frame of Ended: 17 frames in all.
			Touch(TouchPhase.Began, new Vector2(), frame);
			Touch(TouchPhase.Moved, delta, 0.5f);
			Touch(TouchPhase.Ended, new Vector2(), frame);
			// Cleared so that later frames see no touch.
			Input.touches = new Touch[0];
		}
		else {
			// Only active objects can be found, and the first one with the name wins.
			var target = GameObject.Find(step);
			if (target == null) {
				Debug.Log("Nothing named " + step + " to press in " + scene);
				return;
			}
			Debug.Log("Press: " + step);
			target.SendMessage("OnMouseDown");
			// A second of frames after the press lets button tweens and any scene change play out.
			Run(1);
		}
	}

	static void Touch(TouchPhase phase, Vector2 delta, float seconds) {
		// The one touch stays in Input.touches for every frame of the Run.
		Input.touches = new[] { new Touch { phase = phase, deltaPosition = delta } };
		Run(seconds);
	}

	/// <summary>
	/// Objects print in creation order. Rotation shows only when z is not 0, and text or colours
	/// only for the components present.
	/// </summary>
	static void Show() {
		Console.WriteLine("== " + scene);
		foreach (var o in Engine.objects) {
			string line = "  " + o.name + ": " + (o.activeSelf ? "active" : "inactive")
				+ " position " + o.transform.position + " scale " + o.transform.localScale;
			if (o.transform.eulerAngles.z != 0) line += " rotation " + o.transform.eulerAngles;
			var mesh = o.GetComponent<TextMesh>();
			if (mesh != null) line += " text \"" + mesh.text + "\" colour " + mesh.color;
			var gui = o.GetComponent<GUIText>();
			if (gui != null) line += " text \"" + gui.text + "\"";
			var sprite = o.GetComponent<SpriteRenderer>();
			if (sprite != null) line += " colour " + sprite.color;
			var cam = o.GetComponent<Camera>();
			if (cam != null) line += " background " + cam.backgroundColor;
			Console.WriteLine(line);
		}
	}
}
