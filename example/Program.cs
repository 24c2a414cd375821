/*
 * Drives the game scripts from the command line. The first argument picks the game mode. The
 * second is saved as money before any script loads. A garage is built and run, and three buttons
 * are clicked through SendMessage. Then the saved choices and what the car shows are printed. The
 * scene is emptied, which keeps statics and saved settings, and a race is built. It runs second by
 * second for up to 60 s, pressing accelerate once the controls show, printing the HUD each second
 * and stopping at a score table.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// dotnet run --project example -- MODE MONEY: a garage, where a paint, a part and a locked slot
/// are clicked, then one race in MODE that holds accelerate and prints the HUD once a second.
/// </summary>
public static class Program
{
	public static void Main (string[] args)
	{
		int mode = int.Parse (args[0]);
		// Saved before the garage is built, as Controller reads money from PlayerPrefs in its
		// Awake, which runs as soon as it is added.
		PlayerPrefs.SetInt ("money", int.Parse (args[1]));

		Scenes.Garage ();
		// 25 frames of 0.02 s; the first runs the Start of each active script, so the clicks below
		// reach started scripts.
		Engine.Run (0.5f);
		Click ("button_03", "Set");
		Click ("Part_Button", "Set");
		Click ("locker_01", "Unlock");
		Engine.Run (1);
		Console.WriteLine ("Garage");
		Console.WriteLine ("  paint button_03: player_object_01_item_b = " + PlayerPrefs.GetInt ("player_object_01_item_b") + ", the body shows " + GameObject.Find ("Body").GetComponent<Renderer> ().material.mainTexture.name);
		Console.WriteLine ("  part 4: player_object_01_item_e = " + PlayerPrefs.GetInt ("player_object_01_item_e") + ", the car shows " + string.Join (", ", Engine.scene.Where (o => o.name.StartsWith ("item_e_") && o.activeSelf).Select (o => o.name)));
		Console.WriteLine ("  unlock locker_01: money " + Controller.money + ", saved " + PlayerPrefs.GetInt ("money") + ", overlays left: " + string.Join (", ", Engine.scene.Where (o => o.name.StartsWith ("locker_")).Select (o => o.name)));

		Engine.New_Scene ();
		Scenes.Race (mode);
		Console.WriteLine ("Race, game mode " + mode);
		for (int second = 1; second <= 60; second++)
		{
			Engine.Run (1);
			// The control buttons show after the intro's 3 s.
			if (second == 3)
			{
				// Five more frames, so the click comes after the 3 s mark rather than on it.
				Engine.Run (0.1f);
				Click ("Canvas_Buttons", "Accelerate_Start");
				if (mode == 1) Click ("Canvas_Buttons", "Shoot_Start");
			}
			Console.WriteLine ("  " + second + " s:" + Hud ("fuel", "Fuel") + Hud ("timer", "Timer_Text") + Hud ("to checkpoint", "Distance_To_CheckPoint")
				+ Hud ("distance", "Distance") + Hud ("turbo", "Turbo_Score") + Hud ("level", "Level") + Hud ("position", "Position_Image")
				+ Hud ("progress", "Progress_Bar") + Hud ("challengers", "Challengers_Text") + " speed " + Player.speed.ToString ("f0")
				+ (mode == 1 ? " shots " + Engine.scene.Count (o => o.name == "Shot(Clone)") : ""));
			if (GameObject.Find ("Score_Table(Clone)") != null || GameObject.Find ("Score_Table_Restart(Clone)") != null)
			{
				Console.WriteLine ("  score table: play stopped, can_play " + Controller.can_play);
				break;
			}
		}
	}

	static void Click (string button, string handler)
	{
		GameObject.Find (button).SendMessage (handler, SendMessageOptions.DontRequireReceiver);
	}

	// What the HUD object shows, if the game mode kept it.
	static string Hud (string label, string name)
	{
		GameObject readout = GameObject.Find (name);
		if (readout == null) return "";
		if (readout.GetComponent<Text> () != null) return " " + label + " " + readout.GetComponent<Text> ().text;
		if (readout.GetComponent<Image> () != null) return " " + label + " " + readout.GetComponent<Image> ().sprite.name;
		if (name == "Fuel") return " " + label + " " + readout.transform.localScale.y.ToString ("f2");
		return " " + label + " " + readout.transform.localPosition.x.ToString ("f1");
	}
}
