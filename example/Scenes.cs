/*
 * Builds in code the objects that a garage and a race scene hold, with the game's scripts
 * attached. AddComponent runs a script's Awake at once, so order matters. Controller goes first to
 * load saved progress. A component that a script looks up, such as a Renderer, Text or
 * RectTransform, is added before that script. Fields set after AddComponent are in place by Start,
 * which the first frame runs.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of a garage and of a race with the scripts attached, as the scenes would.
/// Art and sound are blank placeholders; prefabs are inactive objects that Instantiate copies.
/// </summary>
public static class Scenes
{
	public static void Garage ()
	{
		// Added first so its Awake loads money and choices into the statics before any other
		// script is added.
		new GameObject ("Controller").AddComponent<Controller> ();
		new GameObject ("Audio_Controller");
		new GameObject ("Shop");
		GameObject music = new GameObject ("Music");
		music.AddComponent<AudioSource> ();
		// Art runs after Awake, so the placeholder clips and images exist from Start on, not in
		// Awake.
		Art (music.AddComponent<Sound_Controller> ());

		GameObject car = new GameObject ("Car");
		Paint<item_b_Update> ("Body", car);
		Paint<item_c_update> ("Stripes", car);
		Paint<item_d_update> ("Wheels", car);
		Paint<item_g_update> ("Seats", car);
		Paint<item_h_Update> ("Roof", car);
		Parts (car.AddComponent<item_e_Update> (), car);
		Parts (car.AddComponent<item_f_Update> (), car);

		new GameObject ("button_03").AddComponent<Button_item_b> ();
		// Set after Awake has already run with the default, so only code from Start on sees part
		// 4.
		new GameObject ("Part_Button").AddComponent<Button_item_e> ().item_e = 4;
		// Two overlays on part e slots and one on a part f slot.
		new GameObject ("locker_01").AddComponent<Button_Locker_item_e> ();
		new GameObject ("locker_02").AddComponent<Button_Locker_item_e> ();
		new GameObject ("locker_03").AddComponent<Button_Locker_item_f> ();
	}

	public static void Race (int mode)
	{
		new GameObject ("Controller").AddComponent<Controller> ();
		// Sets the static game mode before any script that reads it is added; the value also
		// outlives New_Scene.
		new GameObject ("Canvas_GameMode").AddComponent<Canvas_GameMode> ().GameMode_Set (mode);

		GameObject canvas_buttons = new GameObject ("Canvas_Buttons");
		canvas_buttons.AddComponent<AudioSource> ();
		Buttons buttons = canvas_buttons.AddComponent<Buttons> ();
		buttons.fill = Child ("Turbo_Fill", canvas_buttons);
		// Replaces the child's Transform and keeps its parent under Canvas_Buttons, so Child must
		// come first.
		buttons.fill.AddComponent<RectTransform> ();
		buttons.button_shoot = Child ("Button_Shoot", canvas_buttons);
		new GameObject ("Intro").AddComponent<Intro_Controller> ().canvas_buttons = canvas_buttons;
		new GameObject ("Canvas_Pause").AddComponent<Canvas_Pause_GamePlay> ().pause = Prefab ("Pause_Menu");

		GameObject player = new GameObject ("Player");
		player.AddComponent<Player> ();
		Player_Position lanes = player.AddComponent<Player_Position> ();
		lanes.position_01 = -3;
		lanes.position_02 = -1;
		lanes.position_03 = 1;
		lanes.position_04 = 3;
		player.transform.position = new Vector3 (-1, 0, 0);
		player.AddComponent<Weapon> ().shot = Prefab ("Shot");

		// Ahead of the car along z: a challenger at 120, new challengers from 200 and the
		// checkpoint at 400.
		new GameObject ("CheckPoint").transform.position = new Vector3 (0, 0, 400);
		new GameObject ("Challenger").transform.position = new Vector3 (1, 0, 120);
		new GameObject ("CheckPoint_Final_Creator_GameMode_02");
		new GameObject ("CheckPoint_Final_Creator_GameMode_03");
		GameObject creator = new GameObject ("Challenger_Creator");
		creator.transform.position = new Vector3 (1, 0, 200);
		creator.AddComponent<Challenger_Creator> ().challenger = Prefab ("Challenger_Car");

		GameObject hud = new GameObject ("Canvas_HUD");
		GameObject fuel = Child ("Fuel", hud);
		fuel.AddComponent<RectTransform> ();
		// The RectTransform goes on before the fuel script, and Program's Hud reads its y scale as
		// the fuel.
		fuel.AddComponent<Fuel_Controller> ().scoretable_restart = Prefab ("Score_Table_Restart");
		GameObject timer = Child ("Timer", hud);
		Hud<Timer_Controller> ("Timer_Text", timer).scoretable = Prefab ("Score_Table");
		GameObject warning = Child ("Timer_Warning", timer);
		warning.AddComponent<RawImage> ();
		warning.AddComponent<Timer_Warning> ();
		Hud<Distance_To_CheckPoint> ("Distance_To_CheckPoint", hud);
		Hud<Distance_Controller> ("Distance", hud);
		Hud<Turbo_Score_Controller> ("Turbo_Score", hud);
		Hud<Level_Controller> ("Level", hud);
		Hud<Challengers> ("Challengers_Text", Child ("Challengers", hud));
		GameObject position = Child ("Position_Image", Child ("Position", hud));
		position.AddComponent<Image> ();
		Art (position.AddComponent<Position_Controller> ());
		GameObject progress = Child ("Progress_Bar", Child ("Progress", hud));
		progress.AddComponent<RectTransform> ();
		progress.AddComponent<Progress_Bar_Player> ();
	}

	public static GameObject Child (string name, GameObject parent)
	{
		GameObject child = new GameObject (name);
		child.transform.parent = parent.transform;
		return child;
	}

	// A prefab: an inactive object, out of play, whose copies are active.
	static GameObject Prefab (string name)
	{
		// Its scripts never run, as frames skip objects not active in the hierarchy, and Find
		// skips it too. Instantiate names each copy with (Clone), which is why the race readout
		// counts Shot(Clone).
		GameObject prefab = new GameObject (name);
		prefab.SetActive (false);
		return prefab;
	}

	static T Hud<T> (string name, GameObject parent) where T : Component, new()
	{
		GameObject readout = Child (name, parent);
		// Text is added before the script so that its Awake already finds it.
		readout.AddComponent<Text> ();
		return readout.AddComponent<T> ();
	}

	public static void Paint<T> (string name, GameObject car) where T : Component, new()
	{
		GameObject piece = Child (name, car);
		piece.AddComponent<Renderer> ();
		Art (piece.AddComponent<T> ());
	}

	// The eight part objects, as children of the car.
	static void Parts (Component script, GameObject car)
	{
		// GetFields without binding flags yields public fields only. Each GameObject field becomes
		// a child named after the field.
		foreach (FieldInfo field in script.GetType ().GetFields ())
			if (field.FieldType == typeof (GameObject)) field.SetValue (script, Child (field.Name, car));
	}

	// Each texture, sprite and clip field gets a blank placeholder named after the field.
	static T Art<T> (T script) where T : Component
	{
		foreach (FieldInfo field in script.GetType ().GetFields ())
		{
			// The name is what readouts print, so a body painted from the field item_b_03 shows
			// item_b_03.
			if (field.FieldType == typeof (Texture)) field.SetValue (script, new Texture { name = field.Name });
			if (field.FieldType == typeof (Sprite)) field.SetValue (script, new Sprite { name = field.Name });
			if (field.FieldType == typeof (AudioClip)) field.SetValue (script, new AudioClip { name = field.Name });
		}
		return script;
	}
}
