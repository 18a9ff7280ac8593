// Host example: does what Unity would do for this game. It builds the game's scene in code, starts it,
// then takes button presses and the passing of game time from standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the objects the game expects by reflection over MatchManagerScript's public fields, adds
/// their scripts, then starts the scene.
/// </summary>
public static class CageScene {
	public const int wrestlers = 11;

	// A fresh scene, as the game's scene holds it, started: Awake, then Start, on every script.
	public static MatchManagerScript Start () {
		// Resets objects, pending Invoke calls, time, time scale and fog; PlayerPrefs are left as
		// they are.
		Scene.Clear ();
		GameObject manager = new GameObject ("MatchManager");
		MatchManagerScript mms = manager.AddComponent<MatchManagerScript> ();
		// Set before the loop because LevelUI takes its length from it: five entries give LevelUI0
		// to LevelUI4.
		mms.levelcoins = new int[] { 100, 200, 300, 400, 500 };
		// A GameObject field gets an object named after it, and an array field gets numbered
		// models such as name0 to name10; fields of other types keep their values.
		foreach (FieldInfo field in typeof (MatchManagerScript).GetFields ()) {
			if (field.FieldType == typeof (GameObject)) {
				field.SetValue (mms, make (field.Name));
			} else if (field.FieldType == typeof (GameObject[])) {
				field.SetValue (mms, models (field.Name, field.Name == "LevelUI" ? mms.levelcoins.Length : wrestlers));
			} else if (field.FieldType == typeof (AudioClip)) {
				field.SetValue (mms, new AudioClip { name = field.Name });
			}
		}
		//prefabs are assets, not objects of the scene
		mms.chair.tag = "chair";
		mms.ladder.tag = "Ladder";
		Scene.objects.Remove (mms.chair);
		Scene.objects.Remove (mms.ladder);
		//the screens and models stay hidden until the game shows them; the menu camera circles from the start
		foreach (GameObject go in Scene.objects.Skip (1)) {
			go.SetActive (false);
		}
		mms.CameraControl.SetActive (true);

		mms.BGM.AddComponent<AudioSource> ();
		mms.BGM.AddComponent<AudioSource> ();
		mms.bellaudiosource = make ("bell").AddComponent<AudioSource> ();
		mms.gamemanager.AddComponent<GameManager> ();
		// Disabled, so Wait skips its Update; the circling camera turns 20 per second, 0.625 each
		// frame.
		mms.CameraControl.AddComponent<FreeCameraLook> ().enabled = false;
		mms.CameraControl.AddComponent<rotatearound> ().speed = 20f;
		mms.LRplayer.AddComponent<TweenPosition> ().enabled = false;
		mms.LREnemy.AddComponent<TweenPosition> ().enabled = false;
		mms.playerobject.AddComponent<PlayerSelected> ().players = models ("player", wrestlers);
		mms.playerobject.AddComponent<CharacterMovement> ();
		mms.Enemyobject.AddComponent<EnemySelected> ().enemies = models ("enemy", wrestlers);
		foreach (GameObject walker in mms.playerwalking.Concat (mms.enemywalking)) {
			// At speed 2 and frames of 1/32 s, a shown walker moves 0.0625 along z each frame.
			walker.AddComponent<movementscript> ().speed = 2f;
		}
		GameObject knockout = make ("knockout");
		knockout.AddComponent<TweenScale> ().enabled = false;
		mms.Losetext.AddComponent<knockoutScript> ().knockout = knockout;
		mms.cagewrestling.AddComponent<Animator> ().enabled = false;
		foreach (GameObject climber in mms.climbup.Concat (mms.climbupWin)) {
			climber.AddComponent<Animator> ();
		}
		mms.wrestlercamera.AddComponent<Camera> ().depth = 2f;
		mms.tournmentcamera.AddComponent<Camera> ().depth = 2f;
		// On the manager's own object, because the level unlock finds MatchManagerScript with
		// GetComponent.
		manager.AddComponent<GamePlayExample> ().boostcoins = 5000;
		GameObject ads = make ("ads");
		ads.tag = "ads";
		ads.AddComponent<AndroidAdMobBannerInterstitial> ();
		GameObject unityads = make ("unityads");
		unityads.tag = "unityads";
		unityads.AddComponent<unityadsdisplay1> ();
		// Read beside the running program; a missing file throws here, before any script starts.
		string settings = File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "MTSSettings.xml"));
		make ("MTSReadXML").AddComponent<MTSReadXML> ().settingsfile = new TextAsset (settings);

		// Last, because Play collects scripts when called, so a component added afterwards would
		// get neither Awake nor Start.
		Scene.Play ();
		return mms;
	}

	// The indices of the models that are shown.
	public static int[] shown (GameObject[] models) {
		return Enumerable.Range (0, models.Length).Where (i => models [i].activeSelf).ToArray ();
	}

	//each object stands in a place of its own
	private static GameObject make (string name) {
		GameObject go = new GameObject (name);
		// The new object is already counted, so the first object made after the manager gets x =
		// 2.
		go.transform.position = new Vector3 (Scene.objects.Count, 0f, 0f);
		return go;
	}

	private static GameObject[] models (string name, int count) {
		return Enumerable.Range (0, count).Select (i => make (name + i)).ToArray ();
	}
}

public static class Program {
	public static void Main () {
		MatchManagerScript mms = CageScene.Start ();
		print (mms);
		string line;
		// Each line is one command: a button method name, wait seconds, pref key value,
		// fighterscount n or levelcount n; the state prints after each accepted one.
		while ((line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) {
				continue;
			}
			float seconds;
			int value;
			// Only public parameterless methods declared on MatchManagerScript itself, matched
			// case-sensitively.
			MethodInfo button = typeof (MatchManagerScript).GetMethod (words [0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
			try {
				if (words.Length == 1 && button != null) {
					button.Invoke (mms, null);
				} else if (words.Length == 2 && words [0] == "wait" && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
					Scene.Wait (seconds);
				} else if (words.Length == 3 && words [0] == "pref" && int.TryParse (words [2], out value)) {
					PlayerPrefs.SetInt (words [1], value);
				} else if (words.Length == 2 && words [0] == "fighterscount" && int.TryParse (words [1], out value)) {
					MatchManagerScript.fighterscount = value;
				} else if (words.Length == 2 && words [0] == "levelcount" && int.TryParse (words [1], out value)) {
					MatchManagerScript.levelcount = value;
				} else {
					Console.WriteLine ("unknown: " + line);
					continue;
				}
			} catch (Exception e) {
				//as Unity does, the error is logged and the game goes on
				Console.WriteLine ("error: " + (e.InnerException ?? e).Message);
			}
			print (mms);
		}
	}

	private static void print (MatchManagerScript mms) {
		Console.WriteLine ("t " + Time.time.ToString (CultureInfo.InvariantCulture) + "  state " + mms.currentstate + "  mode " + mms.gamemode);
		string shown = "";
		foreach (FieldInfo field in typeof (MatchManagerScript).GetFields ()) {
			GameObject go = field.GetValue (mms) as GameObject;
			GameObject[] models = field.GetValue (mms) as GameObject[];
			// Objects no longer in the scene, such as the prefabs, are left out even when active.
			if (go != null && go.activeSelf && Scene.objects.Contains (go)) {
				shown += " " + field.Name;
			} else if (models != null && CageScene.shown (models).Length > 0) {
				// An array prints as its name and active indices, such as name[0,3].
				shown += " " + field.Name + "[" + string.Join (",", CageScene.shown (models)) + "]";
			}
		}
		Console.WriteLine ("  shown:" + shown);
		Console.WriteLine ("  prefs: " + string.Join (" ", PlayerPrefs.ints.Select (p => p.Key + "=" + p.Value)));
	}
}
