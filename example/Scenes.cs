// The game's scenes by build index, built as the scripts look them up: every object, tag, button
// and field under its name, panels in the state the code implies. Art is left out; clips and
// materials are named placeholders.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Each builder runs inside Engine.Load, so no Awake is called while it runs; once it returns, Load
/// wakes the active root objects and their children.
/// </summary>
static class Scenes
{
	/// <summary>
	/// Scenes 2 to 4 share Level, and the index passed in chooses the deer, their AI and whether
	/// the bullet camera restores the zoom.
	/// </summary>
	public static void Register ()
	{
		Engine.Scene (0, Splash);
		Engine.Scene (1, Menu);
		Engine.Scene (2, () => Level (2));
		Engine.Scene (3, () => Level (3));
		Engine.Scene (4, () => Level (4));
	}

	static void Splash ()
	{
		GameObject sprite = Obj ("loadingSP");
		sprite.AddComponent<UISprite> ().fillAmount = 0;
		Obj ("Splash").AddComponent<SplashSc> ().loadingSP = sprite;
	}

	/// <summary>
	/// Of the panels only MainMenuPanel starts shown; the other panels, the chapter title, the
	/// mission labels and the loading sprite start inactive, and MenuHandler's fields are pointed
	/// at them.
	/// </summary>
	static void Menu ()
	{
		GameObject handler = Obj ("MenuHandler");
		MenuHandler menu = handler.AddComponent<MenuHandler> ();
		Sounds (handler);
		handler.AddComponent<HeyzapAdding> ();
		Obj ("GAv3").AddComponent<GoogleAnalyticsV3> ();
		CameraObject ("Main Camera", new Vector3 (0, 5, 0)).AddComponent<CameraSmoothiness> ();
		GameObject deer = Obj ("MenuDeer");
		deer.AddComponent<NavMeshAgent> ();
		deer.AddComponent<MenuDeerAI> ();
		Points ("WalkPos", 4, 20);

		GameObject main = Panel ("MainMenuPanel", true, "btnPlay", "btnExit", "btnSoundOn", "btnSoundOFF", "btnRate", "btnMore", "btnWolf_Menu", "btnRabbit_Menu");
		GameObject chapters = Panel ("LevelchaptersPanel", false, "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "btnBack", "btnRightArrow", "btnLeftArrow", "btnQuit");
		menu.MainMenuPanel = main;
		menu.LevelchaptersPanel = chapters;
		menu.chapterTitlePanel = Obj ("chapterTitlePanel", null, false);
		menu.MissionObjectivePanel = Panel ("MissionObjectivePanel", false, "btnCross", "btnGoHunt", "btnMissionStart");
		menu.playMorePanel = Panel ("playMorePanel", false, "btnCrossPlayMore", "btnWolf_Exit", "btnRabbit_Exit", "btnExitActual");
		menu.ExitDialogPanel = Panel ("ExitDialogPanel", false, "btnNo");
		menu.SoundOnBtn = main.transform.Find ("btnSoundOn").gameObject;
		menu.SoundOffBtn = main.transform.Find ("btnSoundOFF").gameObject;
		menu.btnRightArrow = chapters.transform.Find ("btnRightArrow").gameObject;
		menu.btnLeftArrow = chapters.transform.Find ("btnLeftArrow").gameObject;
		menu.btnLeftArrow.SetActive (false);
		chapters.AddComponent<Animation> ();
		menu.btnRightArrow.AddComponent<Animation> ();
		menu.btnLeftArrow.AddComponent<Animation> ();
		// Chapter 1 gets no lock: locks 2 to 10 become children of the buttons named "2" to "10"
		// and fill level2Lock to level10Lock; a field missing from MenuHandler makes Set throw.
		for (int i = 2; i <= 10; i++)
			Set (menu, "level" + i + "Lock", Obj ("level" + i + "Lock", chapters.transform.Find (i.ToString ()).gameObject));
		for (int i = 1; i <= 10; i++)
			Set (menu, "mission" + i + "Label", Obj ("mission" + i + "Label", null, false));
		menu.loadingSp = Obj ("loadingSp", null, false);
		menu.loadingSp.AddComponent<UISprite> ();
	}

	// Levels 1-3 in scene 2, 4-6 in scene 3, 7-10 in scene 4: each scene's deer run other AIs.
	static void Level (int scene)
	{
		GameObject handler = Obj ("LevelHandler");
		LevelHandler level = handler.AddComponent<LevelHandler> ();
		Score score = handler.AddComponent<Score> ();
		TimerScript timer = handler.AddComponent<TimerScript> ();
		handler.AddComponent<ScriptEnabler> ();
		Obj ("GAv3").AddComponent<GoogleAnalyticsV3> ();

		level.Player = Obj ("Player");
		level.Player.AddComponent<FPSInputController> ();
		GameObject eye = CameraObject ("FPSCamera", new Vector3 (0, 1.7f, 0));
		eye.transform.parent = level.Player.transform;
		level.m24_gun = Obj ("M24_Gun", eye);
		Gun gun = level.m24_gun.AddComponent<Gun> ();
		// Shoot creates the bullet at this camera's position and rotation, which is why the
		// program's shoot command turns FPSCamera with LookAt first.
		gun.PlayerCamera = eye.GetComponent<Camera> ();
		// As a prefab the bullet never runs itself; each copy Shoot makes runs AS_Bullet.Start and
		// hits the nearest AS_BulletHiter ahead of it within its radius.
		gun.Bullet = Prefab ("Bullet");
		gun.Bullet.AddComponent<AS_Bullet> ();
		gun.Bullet.AddComponent<BulletPartical> ().bulletPar = Prefab ("Spark");

		level.HudPanel = Obj ("HudPanel");
		score.DeersKilledLabel = Obj ("killLabel", level.HudPanel).AddComponent<UILabel> ();
		timer.timeLabel = Obj ("timeLabel", level.HudPanel).AddComponent<UILabel> ();
		level.gunView = Obj ("gunView");
		level.MissionCompletePanel = Obj ("MissionCompletePanel", null, false);
		level.FailedPanel = Obj ("FailedPanel", null, false);
		// Twenty WalkPos points because Levl1 and Levl2 index them from 0 to 19; with fewer, those
		// scripts index past the array.
		Points ("WalkPos", 20, 40);
		Points ("CreationP", 6, 35);
		Points ("QuickPositions", 4, 50);
		// With count 3, OnCircle gives 60, 180 and 300 degrees, e.g. destination1 at (40, 0,
		// 69.3); scene 4's STAGInfinite deer use the same angles at radius 60, so STAGInfinite1 at
		// (30, 0, 52.0) lies between the origin and destination1.
		Points ("DestinationPos", 3, 80, "destination");
		Points ("FinalDestination", 3, 120, "FinalDest");

		GameObject bulletCam = Prefab ("BulletCam");
		bulletCam.transform.position = eye.transform.position;
		BulletCamScript flight = bulletCam.AddComponent<BulletCamScript> ();
		flight.bloodPartical = Prefab ("Blood");
		flight.transMaterial = new Material { name = "transMaterial" };
		// Only scene 3's bullet camera turns the zoom back on after its flight.
		flight.wasZooming = scene == 3;
		bulletCam.AddComponent<Renderer> ();
		bulletCam.AddComponent<Camera> ();

		GameObject myDeer, walkDeer;
		// Scene 2's deer are both tagged hit_head, scene 3's both Deer, and scene 4 tags QuickDeer
		// hit_head and BabyDeer Deer.
		if (scene == 2) {
			myDeer = Deer ("myDeer", "hit_head", bulletCam, typeof(StagIdleAi), typeof(StagRunAi));
			walkDeer = Deer ("WalkDeer", "hit_head", bulletCam, typeof(StagWalk), typeof(StagRunAi));
		} else if (scene == 3) {
			myDeer = Deer ("myDeer", "Deer", bulletCam, typeof(Snow_walk), typeof(GotoDestination));
			walkDeer = Deer ("walkDeer", "Deer", bulletCam, typeof(StagQuickWalk), typeof(StagQuickRunAi));
		} else {
			myDeer = Deer ("QuickDeer", "hit_head", bulletCam, typeof(StagWalk), typeof(StagQuickRunAi));
			walkDeer = Deer ("BabyDeer", "Deer", bulletCam, typeof(StagQuickWalk), typeof(StagQuickRunAi));
			// Placed in the scene, each on the way to its destinationN.
			for (int i = 0; i < 3; i++)
				Deer ("STAGInfinite" + (i + 1), "Deer", bulletCam, typeof(StagIdleAi_Infinite), typeof(StagRunAi_Infinite))
					.transform.position = OnCircle (i, 3, 60);
		}
		// The pair becomes prefabs, so only the copies the level scripts Instantiate run and can
		// be found; the STAGInfinite deer stay in the scene as they are.
		Engine.Prefab (myDeer);
		Engine.Prefab (walkDeer);
		// All ten level scripts are added disabled, so none runs Start until something enables it;
		// each gets the scene's two deer.
		foreach (Type t in new[] { typeof(Levl1), typeof(Levl2), typeof(Levl3), typeof(Levl4), typeof(Levl5), typeof(levl6), typeof(levl7), typeof(levl8), typeof(levl9), typeof(level10) }) {
			Behaviour setup = (Behaviour)handler.AddComponent (t);
			setup.enabled = false;
			Set (setup, "myDeer", myDeer);
			// Levl1 and Levl2 name the field WalkDeer; any script without that field gets walkDeer
			// instead.
			Set (setup, t.GetField ("WalkDeer") != null ? "WalkDeer" : "walkDeer", walkDeer);
		}
		Sounds (handler);
		handler.AddComponent<HeyzapAdding> ();
	}

	// Every deer can be shot; the first AI script runs, the one it switches to waits disabled.
	static GameObject Deer (string name, string tag, GameObject bulletCam, params Type[] ai)
	{
		GameObject deer = Obj (name);
		deer.tag = tag;
		deer.AddComponent<NavMeshAgent> ();
		deer.AddComponent<Animation> ();
		deer.AddComponent<Status> ();
		Hit_Body body = deer.AddComponent<Hit_Body> ();
		body.bullettt = bulletCam;
		body.HitSound = new AudioClip { name = "bulletHit" };
		// The check compares types, so e.g. scene 2's myDeer runs StagIdleAi with StagRunAi
		// disabled, and a repeat of the first type later in the list would also start enabled.
		foreach (Type t in ai)
			((Behaviour)deer.AddComponent (t)).enabled = t == ai [0];
		return deer;
	}

	/// <summary>
	/// With parent null the object stays at the root, and the roots are where Load starts its Awake
	/// pass.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		GameObject obj = new GameObject (name);
		obj.SetActive (active);
		if (parent != null)
			obj.transform.parent = parent.transform;
		return obj;
	}

	static GameObject Prefab (string name)
	{
		// Engine.Prefab takes out the object and the children it has at that moment; anything
		// parented to it later stays in the scene.
		GameObject prefab = Obj (name);
		Engine.Prefab (prefab);
		return prefab;
	}

	static GameObject CameraObject (string name, Vector3 position)
	{
		GameObject eye = Obj (name);
		eye.tag = "MainCamera";
		eye.transform.position = position;
		// Unity's main camera draws under a new camera (depth 0) until raised.
		eye.AddComponent<Camera> ().depth = -1;
		// Hit sounds play through Camera.main.audio, so each main camera gets a source.
		eye.AddComponent<AudioSource> ();
		return eye;
	}

	// A panel with a MenuButtonClicks button for each name.
	static GameObject Panel (string name, bool shown, params string[] buttons)
	{
		GameObject panel = Obj (name, null, shown);
		foreach (string button in buttons)
			Obj (button, panel).AddComponent<MenuButtonClicks> ();
		return panel;
	}

	// Tagged points on a circle around the player, named NAME1, NAME2...
	static void Points (string tag, int count, float radius, string name = null)
	{
		for (int i = 0; i < count; i++) {
			// The tag is always the given tag; name changes only the object names, e.g. FinalDest1
			// to FinalDest3 tagged FinalDestination.
			GameObject point = Obj ((name ?? tag) + (i + 1));
			point.tag = tag;
			point.transform.position = OnCircle (i, count, radius);
		}
	}

	// The i-th of count places spread evenly on a circle around the player.
	static Vector3 OnCircle (int i, int count, float radius)
	{
		// The half step keeps the first place off the x axis: count 4 gives 45, 135, 225 and 315
		// degrees, so radius 20 puts WalkPos1 at (14.1, 0, 14.1).
		double angle = 2 * Math.PI * (i + 0.5) / count;
		return new Vector3 (radius * (float)Math.Cos (angle), 0, radius * (float)Math.Sin (angle));
	}

	static void Sounds (GameObject handler)
	{
		SoundHandler sounds = handler.AddComponent<SoundHandler> ();
		// Each public AudioClip field of SoundHandler gets a clip named after the field, so a
		// played sound prints that field's name.
		foreach (var field in typeof(SoundHandler).GetFields ().Where (f => f.FieldType == typeof(AudioClip)))
			field.SetValue (sounds, new AudioClip { name = field.Name });
	}

	// Sets a public field by name, as the editor's inspector does.
	static void Set (object script, string field, object value)
	{
		// GetField sees public fields only; a wrong or non-public name gives null and SetValue
		// then throws NullReferenceException, and a value of the wrong type throws
		// ArgumentException.
		script.GetType ().GetField (field).SetValue (script, value);
	}
}
