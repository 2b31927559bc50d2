// The start: plays Unity's part for the scripts in src/. It builds each scene that the code loads with
// the objects and Inspector fields that its scripts read, and runs the player's typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every scene is built here in code: each builder makes the objects and fills the fields its
/// scripts read.
/// </summary>
public static class Game
{
	public const string DefaultConfig = "stubs/menuad/MenuAdForAll_Android.xml";
	static readonly string[] storeButtons = { "Btn_Buy_NoAds", "Btn_Buy_MiniPack", "Btn_Buy_ThemsPack", "Btn_Buy_BoosterPack", "Btn_Buy_ProPack" };

	// A launch of the game: the menu-ad config address (GameConfigs.xmlPaths3) and the PlayerPrefs file.
	public static void Boot(string config, string prefs)
	{
		// Boot can run more than once in one process, as the tests do. This clears the last
		// launch's objects (kept ones too), scenes, billing listeners and loaded ad.
		Engine.Reset();
		Prime31.GoogleIABManager.reset();
		Prime31.AdMobAndroid.ready = false;
		// Setting the file loads its saved values at once, and a missing file starts empty.
		PlayerPrefs.file = prefs;

		Engine.Register("Splash", () =>
		{
			GameObject kept = new GameObject("GameConfigs");
			kept.AddComponent<GameConfigs>().xmlPaths3 = config;
			kept.AddComponent<ImageLoader>().closeBtn = new GUIStyle { normal = { background = new Texture2D(null) { name = "close" } } };
			kept.AddComponent<AndroidInApps>();
		});
		Engine.Register("Menu", () =>
		{
			GameObject menu = Buttons();
			menu.AddComponent<MenuAd>();
			menu.AddComponent<Menu1>();
			type1Script type1 = Sprite("type1Icon", 1, 2).AddComponent<type1Script>();
			type1.arrowImg = Place("type1Arrow", 1.08f, 2);
			type1.type1SpirteList = Sprites("type1", 4);
			Place("type2Icon", -2, 2).AddComponent<type2script>();
			type3Script type3 = Place("type3Icon", 0, -1).AddComponent<type3Script>();
			type3.type3Spark1 = Place("type3Spark1", 0, -1.9f);
			type3.type3Spark2 = Place("type3Spark2", 0, -1.9f);
			type3.MGIcon = Place("MGIcon", 0, -1);
			Sprite("type4Icon", 2, -1).AddComponent<type4Script>().type4SpirteList = Sprites("type4", 5);
		});
		// Play opens GunSelection, and no other scene name in the code leads to the level buttons.
		Engine.Register("GunSelection", () =>
		{
			GameObject ui = Buttons();
			ui.AddComponent<Levelbtns>();
			levellocksnew locks = ui.AddComponent<levellocksnew>();
			// Levels 2 to 25 each get a lock object, and Level1 has none.
			for (int i = 2; i <= 25; i++) Set(locks, "Lock" + i, new GameObject("Lock" + i));
			new GameObject("Levels");
		});
		Engine.Register("Settings", () => Buttons());
		Engine.Register("Win", () => Buttons());
		Engine.Register("Store", () =>
		{
			Store_RS store = Buttons().AddComponent<Store_RS>();
			for (int i = 0; i < storeButtons.Length; i++)
			{
				GameObject button = new GameObject(storeButtons[i]);
				// With scale zero and position at the origin, the screen rectangle is the pixel
				// inset alone. The five 240-wide buttons then sit at x 160, 500, 840, 1180 and
				// 1520, all at y 440.
				button.transform.localScale = Vector3.zero;
				GUITexture texture = button.AddComponent<GUITexture>();
				texture.pixelInset = new Rect(160 + 340 * i, 440, 240, 200);
				Set(store, storeButtons[i], texture);
			}
		});
		Engine.Register("Loading", () =>
		{
			new GameObject("Loading").AddComponent<Loading>();
			loadRotater spinner = new GameObject("Spinner").AddComponent<loadRotater>();
			spinner.bg = Sprite("LoadingBg", 0, 0);
			spinner.loadingTxt = new GameObject("LoadingText").AddComponent<TextMesh>();
		});
		foreach (string level in new[] { "Level1", "Level2", "MainLevel" })
			Engine.Register(level, () =>
			{
				GameObject manager = new GameObject("LevelManager");
				Spawnerpoints spawner = manager.AddComponent<Spawnerpoints>();
				for (int i = 1; i <= 20; i++)
				{
					foreach (string part in new[] { "Level" + i, "Level" + i + "dustbins" })
					{
						GameObject content = new GameObject(part);
						// Each level's content starts inactive, so GameObject.Find misses it until
						// a script turns it on.
						content.SetActive(false);
						Set(spawner, part, content);
					}
					// Spawn points sit 10 apart on x (spawnPoint7 at 70), so the one a level picks
					// can be told apart.
					Set(spawner, "spawnPoint" + i, Place("spawnPoint" + i, 10 * i, 0).transform);
				}
				spawner.one = Place("one", 0, 0);
				manager.AddComponent<LevelTargetmanager>().CounterText = new GameObject("CounterText").AddComponent<Text>();
				manager.AddComponent<InGameAd>();
			});
		// This builds the first scene and wakes its scripts now. Their Start runs on the first
		// frame a command runs.
		Engine.Open("Splash");
	}

	public static void Command(string line)
	{
		// A blank line gives no words and does nothing, and extra words are ignored.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// A missing argument or an unparsable number prints the usage. Other exceptions are not
		// caught here.
		try
		{
			switch (words.FirstOrDefault())
			{
				case null: break;
				case "wait": Engine.Run(Number(words[1])); break;
				case "click": Click(words[1]); break;
				case "tap": Engine.Tap(Number(words[1]), Number(words[2])); break;
				case "hit": LevelTargetmanager.TargetsFinished += 1; break;
				case "show": Show(); break;
				default: Console.WriteLine("commands: wait S, click NAME, tap X Y, hit, show"); break;
			}
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			Console.WriteLine("commands: wait S, click NAME, tap X Y, hit, show");
		}
	}

	// As a UI button's onClick in a frame: the public method of that name on a script of the scene or the
	// kept object.
	static void Click(string name)
	{
		foreach (MonoBehaviour script in Engine.Scripts)
		{
			// Only parameterless public methods declared on the script's own type match, and the
			// first script in object order wins.
			MethodInfo method = script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			if (method != null)
			{
				Engine.Guard(() => method.Invoke(script, null));
				// One frame follows, so a scene the method loads is already open when Click
				// returns.
				Engine.Frame();
				return;
			}
		}
		Console.WriteLine("no button " + name + " in " + Engine.Scene);
	}

	// The renderer's stand-in: each active object with what it would draw.
	static void Show()
	{
		Console.WriteLine("scene " + Engine.Scene);
		foreach (GameObject o in Engine.objects.Where(o => o.activeSelf))
		{
			Transform t = o.transform;
			string line = o.name + " at " + t.position + " scale " + t.localScale;
			if (t.eulerAngles.z != 0) line += " turned " + t.eulerAngles;
			SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
			if (sprite) line += " sprite " + (sprite.sprite ? sprite.sprite.name : "none") + " alpha " + sprite.color.a.ToString("0.##", CultureInfo.InvariantCulture);
			if (o.GetComponent<TextMesh>()) line += " text \"" + o.GetComponent<TextMesh>().text + "\"";
			if (o.GetComponent<Text>()) line += " text \"" + o.GetComponent<Text>().text + "\"";
			GUITexture texture = o.GetComponent<GUITexture>();
			if (texture) line += " screen " + texture.GetScreenRect() + " texture " + (texture.texture ? texture.texture.name : "none");
			Console.WriteLine(line);
		}
	}

	/// <summary>
	/// Invariant culture makes "0.5" parse the same whatever the machine's locale.
	/// </summary>
	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	static GameObject Buttons()
	{
		GameObject ui = new GameObject("Buttons");
		ui.AddComponent<menubtns>();
		return ui;
	}

	static GameObject Place(string name, float x, float y)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static GameObject Sprite(string name, float x, float y)
	{
		GameObject o = Place(name, x, y);
		o.AddComponent<SpriteRenderer>();
		return o;
	}

	// Blank placeholders for the missing art.
	static Sprite[] Sprites(string name, int count) =>
		Enumerable.Range(0, count).Select(i => new Sprite { name = name + "_" + i }).ToArray();

	/// <summary>
	/// Only public instance fields work. A name with no such field makes GetField return null and
	/// SetValue throw NullReferenceException.
	/// </summary>
	static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);
}
