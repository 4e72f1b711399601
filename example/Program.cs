// The start: a host that does Unity's part for the game's scripts. It builds the four scenes from
// the scripts of src/, runs frames on the engine stand-in and takes typed commands, one a line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Host {
	readonly Dictionary<GameObject, Action> clicks = new Dictionary<GameObject, Action> ();

	public static void Main () {
		var host = new Host ();
		string line;
		while (!Engine.quitting && (line = Console.ReadLine ()) != null) {
			host.Command (line);
		}
		PlayerPrefs.Save ();
	}

	public Host () {
		Engine.Start (new Action[] { Menu, Garage, Levels, Round });
	}

	/// <summary>
	/// Runs one typed command. An input command is followed by one frame, and what it does to the
	/// scene happens in that frame after the scene's Start, as Unity's event system does.
	/// </summary>
	public void Command (string line) {
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		Action input = null;
		try {
			switch (w.Length == 0 ? "" : w[0]) {
			case "": return;
			case "click": input = () => Click (w[1]); break;
			case "key": Input.keys.Add (Enum.Parse<KeyCode> (w[1])); break;
			case "touch": Input.touches = new[] { new Touch { phase = Enum.Parse<TouchPhase> (w[1]), position = new Vector2 (F (w[2]), F (w[3])) } }; break;
			case "move": input = () => Move (new Vector3 (F (w[1]), F (w[2]), F (w[3]))); break;
			case "trigger": input = () => GameObject.FindGameObjectWithTag ("Player").SendMessage ("OnTriggerEnter", GameObject.Find (w[1]).GetComponent<Collider> ()); break;
			case "send":
				input = () => {
					foreach (var go in Engine.objects.Where (o => o.activeInHierarchy).ToArray ()) {
						go.SendMessage (w[1]);
					}
				};
				break;
			case "frames":
				for (int n = int.Parse (w[1]); n > 0; n--) {
					Engine.Frame ();
				}
				return;
			case "show": Show (); return;
			case "where":
				Transform t = GameObject.Find (w[1]).transform;
				Console.WriteLine (w[1] + " at " + t.position + " turned " + t.eulerAngles);
				return;
			case "quit": Application.Quit (); return;
			default: Console.WriteLine ("unknown command " + w[0]); return;
			}
		} catch (Exception e) {
			Console.WriteLine (line + ": " + e.Message);
			return;
		}
		Engine.Frame (() => {
			try {
				input?.Invoke ();
			} catch (Exception e) {
				Console.WriteLine (line + ": " + e.Message);
			}
		});
	}

	void Click (string name) {
		GameObject go = GameObject.Find (name);
		if (go != null && clicks.ContainsKey (go) && go.GetComponent<Button> ().interactable) {
			clicks[go] ();
		} else {
			Console.WriteLine (name + " cannot be clicked");
		}
	}

	/// <summary>
	/// The car controller's physics: puts the active truck there unless its rigidbody is held.
	/// </summary>
	void Move (Vector3 to) {
		GameObject truck = GameObject.FindGameObjectWithTag ("Player");
		if (truck.GetComponent<Rigidbody> ().isKinematic) {
			Console.WriteLine (truck.name + " is held");
		} else {
			truck.transform.position = to;
		}
	}

	void Show () {
		Console.WriteLine ("scene " + Application.loadedLevel);
		foreach (var go in Engine.objects.Where (o => o.activeInHierarchy)) {
			if (go.GetComponent<Animator> ()?.GetBool ("Exit") == true) {
				Console.WriteLine ("dialog " + go.name + " open");
			}
			if (go.GetComponent<Text> () is Text text) {
				Console.WriteLine ("text " + go.name + ": " + text.text);
			}
			if (go.GetComponent<Slider> () is Slider slider) {
				Console.WriteLine ("slider " + go.name + ": " + slider.value);
			}
			if (go.GetComponent<Button> () is Button button) {
				Console.WriteLine ("button " + go.name + (button.interactable ? "" : " not") + " interactable");
			}
			if (go.name == "Loading") {
				Console.WriteLine ("loading screen");
			}
		}
		Console.WriteLine ("timeScale " + Time.timeScale);
		Console.WriteLine ("prefs " + string.Join (" ", PlayerPrefs.values.Select (p => p.Key + "=" + p.Value)));
	}

	void Menu () {
		var menu = Add<MainMenuScript> ("MainMenu");
		menu.anim = Add<Animator> ("ExitDialog");
		menu.anim2 = Add<Animator> ("SettingsDialog");
		menu.aud = menu.gameObject.AddComponent<AudioSource> ();
		menu.clp = Clip ("click");
		Buttons (menu, "Play", "More", "YesBtn", "NoBtn", "SettingBtn", "SettingClose", "Tilt", "Steering", "Buttons");
	}

	void Garage () {
		var garage = Add<VehicleSelection> ("Garage");
		GameObject cam = new GameObject ("GarageCamera");
		garage.cam = cam.transform;
		garage.cars = new[] { new GameObject ("Truck0").transform, new GameObject ("Truck1").transform };
		garage.cars[1].position = new Vector3 (10, 0, 0);
		garage.prices = new[] { 0, 5000 };
		garage.price = Add<Text> ("Price");
		garage.TotalEarning = Add<Text> ("TotalEarning");
		garage.unlockbtn = Btn ("Unlock", garage.Unlock).gameObject;
		garage.selectbtn = Btn ("Select", garage.Select).gameObject;
		Buttons (garage, "Next", "Back", "Ok", "PreviousLevel");
		garage.anim = Add<Animator> ("CashDialog");
		garage.cashDialog = garage.anim.gameObject;
		garage.topspeed = Bar ("TopSpeed", 0);
		garage.handling = Bar ("Handling", 0);
		garage.suspension = Bar ("Suspension", 0);
		garage.aud = garage.gameObject.AddComponent<AudioSource> ();
		garage.clp = Clip ("click");
		Add<Swiper> ("Swiper").cam = cam;
	}

	void Levels () {
		var select = Add<LevelSelection> ("LevelSelection");
		select.totalLevels = 12;
		select.loading = Obj ("Loading", false);
		select.levels = new Button[12];
		for (int k = 0; k < 12; k++) {
			int level = k + 3;
			select.levels[k] = Btn ("Level" + level, () => select.OpenLevel (level));
			select.levels[k].interactable = false;
			Add<Image> ("Lock", true, select.levels[k].transform);
		}
		Buttons (select, "Back");
		select.aud = select.gameObject.AddComponent<AudioSource> ();
		select.clp = Clip ("click");
	}

	void Round () {
		var ui = Add<InGameUI> ("GameUI");
		ui.tag = "GameUI";
		ui.aud = ui.gameObject.AddComponent<AudioSource> ();
		ui.clp = Clip ("click");
		ui.failure = Clip ("failure");
		ui.success = Clip ("success");
		ui.TimeRemaining = Add<Text> ("TimeRemaining");
		ui.LevelScore = Add<Text> ("LevelScore");
		ui.loading = Obj ("Loading", false);
		ui.startDiaanim = Add<Animator> ("StartDialog");
		ui.Pauseanim = Add<Animator> ("PauseDialog");
		ui.timeupAnim = Add<Animator> ("TimeUpDialog");
		ui.damegedanim = Add<Animator> ("DamagedDialog");
		ui.sucessDiaAnim = Add<Animator> ("SuccessDialog");
		Buttons (ui, "StartOk", "BtnResume", "BtnRestart", "BtnMenu", "BtnLevels", "BtnNext");
		ui.UIExtras = new[] { Btn ("BtnPause", ui.BtnPause).gameObject };
		ui.spawns = new Transform[12];
		ui.Leveltexts = new GameObject[12];
		ui.Levelsdata = new GameObject[12];
		for (int k = 0; k < 12; k++) {
			ui.spawns[k] = new GameObject ("Spawn" + (k + 3)).transform;
			ui.spawns[k].position = new Vector3 (10 * k, 3, 0);
			ui.Leveltexts[k] = Add<Text> ("Level" + (k + 3) + "Text", false).gameObject;
			ui.Levelsdata[k] = Obj ("Level" + (k + 3) + "Layout", false);
		}
		var ground = Add<Collider> ("Ground");
		ground.transform.position = new Vector3 (0, -1, 0);
		ground.size = new Vector3 (1000, 2, 1000);
		GameObject[] spots = { Spot ("Parking1", 30), Spot ("Parking2", 60) };
		spots[1].SetActive (false);
		var bonus = Add<Collider> ("Bonus");
		bonus.tag = "Bonus";
		bonus.transform.position = new Vector3 (-20, 1, 15);
		ui.Cars = new[] { Truck ("Truck0", spots), Truck ("Truck1", spots) };
		ui.truck1logslevel = Loads (ui.Cars[0]);
		ui.truck2logslevel = Loads (ui.Cars[1]);
		GameObject cam = new GameObject ("RoundCamera");
		cam.AddComponent<Swiper1> ().cam = cam;
		var mount = Add<Setpos> ("CameraMount");
		mount.target = ui.Cars[0];
		mount.target1 = ui.Cars[1];
		Add<LookAtTarget> ("Arrow").transform.position = new Vector3 (30, 5, 0);
		Add<TakeScreenshot> ("Screenshot");
	}

	GameObject Spot (string name, float z) {
		var spot = Add<Collider> (name);
		spot.tag = "Parking";
		spot.transform.position = new Vector3 (0, 0, z);
		spot.size = new Vector3 (4, 1, 8);
		return spot.gameObject;
	}

	GameObject Truck (string name, GameObject[] spots) {
		GameObject truck = Obj (name, false);
		truck.tag = "Player";
		truck.transform.position = new Vector3 (0, 3, 0);
		truck.AddComponent<RCCCarControllerV2> ();
		truck.AddComponent<Rigidbody> ();
		truck.AddComponent<Collider> ().size = new Vector3 (2, 2, 4);
		var park = truck.AddComponent<ParkingScript> ();
		park.aud = truck.AddComponent<AudioSource> ();
		park.clp = Clip ("click");
		park.diamond = Clip ("diamond");
		park.parkings = spots;
		park.carcanvas = Obj ("CarCanvas", true, truck.transform);
		park.parkslider = Bar ("ParkSlider", 100, park.carcanvas.transform).gameObject;
		park.anim = Add<Animator> ("ObjectiveDialog", true, truck.transform);
		Btn ("ObjectiveOK", park.ObjectiveOK, truck.transform);
		return truck;
	}

	static GameObject[] Loads (GameObject truck) {
		return Enumerable.Range (0, 9).Select (k => Obj (truck.name + "Load" + k, false, truck.transform)).ToArray ();
	}

	static GameObject Obj (string name, bool active = true, Transform parent = null) {
		var go = new GameObject (name);
		go.transform.parent = parent;
		go.SetActive (active);
		return go;
	}

	static T Add<T> (string name, bool active = true, Transform parent = null) where T : Component, new () {
		return Obj (name, active, parent).AddComponent<T> ();
	}

	static Slider Bar (string name, float value, Transform parent = null) {
		var slider = Add<Slider> (name, true, parent);
		slider.maxValue = 100;
		slider.value = value;
		return slider;
	}

	static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}

	Button Btn (string name, Action click, Transform parent = null) {
		var button = Add<Button> (name, true, parent);
		clicks[button.gameObject] = click;
		return button;
	}

	void Buttons (object target, params string[] names) {
		foreach (var name in names) {
			Btn (name, (Action)Delegate.CreateDelegate (typeof (Action), target, name));
		}
	}

	static float F (string s) {
		return float.Parse (s, CultureInfo.InvariantCulture);
	}
}
