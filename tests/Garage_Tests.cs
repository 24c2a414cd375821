/*
 * Checks the garage scripts against the saved settings and statics they share. Paint and part
 * buttons save a choice. Locked slots charge exactly 5000 and set a flag for each slot. Overlays,
 * paints and parts follow the choices, and the music and Controller load what was saved. Each test
 * runs frames through Engine so that Start, Update and coroutines act, then reads PlayerPrefs,
 * Controller statics and the scene. Destroyed objects leave only at the end of a frame, so a frame
 * runs between a click and a check on the scene.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Garage_Tests : Scene_Test
{
	// Each locked slot's script, with the prefix of its saved flags.
	static readonly (string key, Action<GameObject> add)[] locks =
	{
		("locker_item_e_", o => o.AddComponent<Button_Locker_item_e> ()),
		("locker_item_f_", o => o.AddComponent<Button_Locker_item_f> ()),
		("locker_item_g_", o => o.AddComponent<Button_Locker_item_g> ()),
		("locker_item_h_", o => o.AddComponent<Button_Locker_item_h> ()),
		("locker_item_c_", o => o.AddComponent<Button_item_c_locker> ()),
		("locker_item_d_", o => o.AddComponent<Button_item_d_locker> ()),
	};

	[Fact]
	public void Paint_buttons_save_their_choice_and_ask_for_the_paint_sound ()
	{
		Scenes.Garage ();
		var audio = Listen ("Audio_Controller");
		// Engine.Log writes to Console.Error, so swapping it captures what the first click prints;
		// it is restored before the other clicks.
		TextWriter engine_log = Console.Error;
		StringWriter log = new StringWriter ();
		Console.SetError (log);
		Click ("button_03", "Set");
		Console.SetError (engine_log);
		Click (Add<Button_item_c> ("button_10").gameObject, "Set");
		Click (Add<Button_item_d> ("button_01").gameObject, "Set");

		// The number in each button's name becomes the saved choice: 3, 10 and 1.
		Assert.Equal (3, PlayerPrefs.GetInt ("player_object_01_item_b"));
		Assert.Equal (10, PlayerPrefs.GetInt ("player_object_01_item_c"));
		Assert.Equal (1, PlayerPrefs.GetInt ("player_object_01_item_d"));
		Assert.Equal ("button_03", log.ToString ().Trim ());
		Assert.Equal (new[] { "Audio_Paint", "Audio_Paint", "Audio_Paint" }, audio);
	}

	[Fact]
	public void Only_an_exact_button_or_locker_name_saves_a_choice ()
	{
		Scenes.Garage ();
		Click (Add<Button_item_b> ("button_11").gameObject, "Set");
		Click (Add<Button_item_c> ("button_1").gameObject, "Set");
		Click (Add<Button_item_d> ("Button_01").gameObject, "Set");
		// The names differ from matching ones by an extra digit, a missing digit and a capital,
		// and the sum of the three saves stays 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("player_object_01_item_b") + PlayerPrefs.GetInt ("player_object_01_item_c") + PlayerPrefs.GetInt ("player_object_01_item_d"));

		// The money is spent, but no slot's flag is set.
		Controller.money = 9000;
		GameObject overlay = Add<Button_Locker_item_e> ("locker_11").gameObject;
		// One frame so the overlay's scripts start before the click.
		Engine.Frame (0.02f);
		Click (overlay, "Unlock");
		// 9000 less the 5000 price leaves 4000.
		Assert.Equal (4000, Controller.money);
		Assert.All (Enumerable.Range (1, 8), slot => Assert.Equal (0, PlayerPrefs.GetInt ("locker_item_e_0" + slot)));

		// With every flag set, an overlay of another name stays.
		for (int slot = 1; slot <= 8; slot++) PlayerPrefs.SetInt ("locker_item_e_0" + slot, 1);
		overlay = Add<Button_Locker_item_e> ("locker_11").gameObject;
		// 1.1 s outlasts the second in which an unlocked slot's overlay goes in the overlay test
		// below.
		Engine.Run (1.1f);
		Assert.Contains (overlay, Engine.scene);
	}

	[Fact]
	public void Part_buttons_set_and_save_their_item_and_ask_for_the_tune_sound ()
	{
		Scenes.Garage ();
		Engine.Run (0.1f);
		var audio = Listen ("Audio_Controller");
		Click_Parts (2);

		// Click_Parts (2) gives e 2, f 3 and so on up to m 8.
		Assert.Equal (new[] { 2, 3, 4, 5, 6, 7, 8 }, Chosen_Parts ());
		Assert.Equal (new[] { 2, 3, 4, 5, 6, 7, 8 }, "efghklm".Select (part => PlayerPrefs.GetInt ("player_object_01_item_" + part)));
		Assert.Equal (7, audio.Count (message => message == "Audio_Tune"));
	}

	[Fact]
	public void Parts_f_h_k_l_m_are_taken_only_for_player_object_1 ()
	{
		Scenes.Garage ();
		Engine.Run (0.1f);
		Click_Parts (2);
		Controller.player_object = 2;
		// This round tries e 1, f 2, g 3, h 4, k 5, l 6, m 7. Only e and g change, so f, h, k, l
		// and m keep 3, 5, 6, 7 and 8.
		Click_Parts (1);

		// e and g are taken for any player object.
		Assert.Equal (new[] { 1, 3, 3, 5, 6, 7, 8 }, Chosen_Parts ());
	}

	// Clicks a part button of each kind, e, f, g, h, k, l, m, with first, first + 1, ...
	static void Click_Parts (int first)
	{
		Add<Button_item_e> ("part_e").item_e = first;
		Add<Button_item_f> ("part_f").item_f = first + 1;
		Add<Button_item_g> ("part_g").item_g = first + 2;
		Add<Button_item_h> ("part_h").item_h = first + 3;
		Add<Button_item_k> ("part_k").item_k = first + 4;
		Add<Button_item_l> ("part_l").item_l = first + 5;
		Add<Button_item_m> ("part_m").item_m = first + 6;
		foreach (char part in "efghklm") Click ("part_" + part, "Set");
		// The first frame lets the buttons' scripts act. Destroy takes effect at the end of the
		// next frame, so the next call's Find by name meets only the new part buttons.
		Engine.Frame (0.02f);
		foreach (char part in "efghklm") UnityEngine.Object.Destroy (GameObject.Find ("part_" + part));
		Engine.Frame (0.02f);
	}

	static int[] Chosen_Parts ()
	{
		// Same order as the letters efghklm that the other checks use.
		return new[] { Controller.player_object_01_item_e, Controller.player_object_01_item_f, Controller.player_object_01_item_g, Controller.player_object_01_item_h,
			Controller.player_object_01_item_k, Controller.player_object_01_item_l, Controller.player_object_01_item_m };
	}

	[Fact]
	public void Buying_a_locked_slot_spends_5000_saves_its_flag_and_removes_the_overlay ()
	{
		PlayerPrefs.SetInt ("money", 12000);
		Scenes.Garage ();
		var audio = Listen ("Audio_Controller");
		Engine.Run (0.1f);
		Click ("locker_01", "Unlock");
		// A frame, so a destroyed overlay leaves the scene before the checks.
		Engine.Frame (0.02f);

		Assert.Equal (7000, Controller.money);
		// 12000 less 5000, in both the static and the saved value.
		Assert.Equal (7000, PlayerPrefs.GetInt ("money"));
		Assert.Equal (1, PlayerPrefs.GetInt ("locker_item_e_01"));
		Assert.Equal (0, PlayerPrefs.GetInt ("locker_item_e_02"));
		Assert.Null (GameObject.Find ("locker_01"));
		Assert.NotNull (GameObject.Find ("locker_02"));
		Assert.Equal (new[] { "Audio_Money" }, audio);
	}

	[Fact]
	public void Every_lock_refuses_less_than_the_price_and_takes_exactly_the_price ()
	{
		var audio = Listen ("Audio_Controller");
		var shop = Listen ("Shop");
		foreach (var (key, add) in locks)
		{
			// A fresh overlay for each lock, clicked by reference rather than found by name.
			GameObject overlay = new GameObject ("locker_02");
			add (overlay);
			Engine.Frame (0.02f);
			Controller.money = 4999;
			PlayerPrefs.SetInt ("money", 4999);
			Click (overlay, "Unlock");
			Engine.Frame (0.02f);
			Assert.Equal (4999, Controller.money);
			Assert.Equal (4999, PlayerPrefs.GetInt ("money"));
			Assert.Equal (0, PlayerPrefs.GetInt (key + "02"));
			Assert.Contains (overlay, Engine.scene);

			// Only the static is raised; the saved 0 below shows that the purchase writes money
			// back.
			Controller.money = 5000;
			Click (overlay, "Unlock");
			Engine.Frame (0.02f);
			// 5000 is exactly the price, so nothing is left.
			Assert.Equal (0, Controller.money);
			Assert.Equal (0, PlayerPrefs.GetInt ("money"));
			Assert.Equal (1, PlayerPrefs.GetInt (key + "02"));
			Assert.Equal (0, PlayerPrefs.GetInt (key + "01"));
			Assert.DoesNotContain (overlay, Engine.scene);
		}
		// One refusal and one purchase for each of the six locks.
		Assert.Equal (6, audio.Count (message => message == "Audio_Cant"));
		Assert.Equal (6, audio.Count (message => message == "Audio_Money"));
		Assert.Equal (6, shop.Count (message => message == "Shop"));
	}

	[Fact]
	public void Overlays_go_within_a_second_once_their_slot_is_unlocked ()
	{
		foreach (var (key, add) in locks)
		{
			PlayerPrefs.SetInt (key + "02", 1);
			add (new GameObject ("locker_01"));
			add (new GameObject ("locker_02"));
		}
		// Slots 02 are unlocked before their overlays start, so after one frame only the six
		// locker_01 overlays are left.
		Engine.Frame (0.02f);
		Assert.Equal (6, Count ("locker_01"));
		Assert.Equal (0, Count ("locker_02"));

		foreach (var (key, add) in locks) PlayerPrefs.SetInt (key + "01", 1);
		// They are still there after 0.5 s and gone by 1.1 s, so an unlock is acted on within that
		// span.
		Engine.Run (0.5f);
		Assert.Equal (6, Count ("locker_01"));
		Engine.Run (0.6f);
		Assert.Equal (0, Count ("locker_01"));
	}

	[Fact]
	public void The_car_shows_the_chosen_paint ()
	{
		Scenes.Garage ();
		Engine.Run (0.2f);
		// Paints b, c and d are set in PlayerPrefs and g and h in Controller, as each script reads
		// them. Choice NN shows the texture field item_x_NN.
		PlayerPrefs.SetInt ("player_object_01_item_b", 3);
		PlayerPrefs.SetInt ("player_object_01_item_c", 5);
		PlayerPrefs.SetInt ("player_object_01_item_d", 7);
		Controller.player_object_01_item_g = 4;
		Controller.player_object_01_item_h = 9;
		Engine.Run (0.1f);

		Assert.Equal (new[] { "item_b_03", "item_c_05", "item_d_07", "item_g_04", "item_h_09" }, new[] { "Body", "Stripes", "Wheels", "Seats", "Roof" }.Select (Paint));
	}

	[Fact]
	public void Paint_holds_during_a_race_and_on_a_challenger ()
	{
		Scenes.Garage ();
		// A roof on an object named Challenger keeps item_h_01 whatever the player chose.
		Scenes.Paint<item_h_Update> ("Challenger_Roof", new GameObject ("Challenger"));
		Engine.Run (0.2f);
		Controller.player_object_01_item_h = 2;
		foreach (char paint in "bcd") PlayerPrefs.SetInt ("player_object_01_item_" + paint, 2);
		Engine.Run (0.1f);
		Assert.Equal (new[] { "item_h_02", "item_h_01", "item_b_02" }, new[] { "Roof", "Challenger_Roof", "Body" }.Select (Paint));

		// Once play starts, new choices no longer show. Paints stay at 2, and the seats, never
		// chosen, stay at item_g_01.
		Controller.can_play = true;
		Controller.player_object_01_item_h = 6;
		Controller.player_object_01_item_g = 6;
		foreach (char paint in "bcd") PlayerPrefs.SetInt ("player_object_01_item_" + paint, 6);
		Engine.Run (0.1f);
		Assert.Equal (new[] { "item_h_02", "item_g_01", "item_b_02", "item_c_02", "item_d_02" }, new[] { "Roof", "Seats", "Body", "Stripes", "Wheels" }.Select (Paint));
	}

	static string Paint (string piece)
	{
		return GameObject.Find (piece).GetComponent<Renderer> ().material.mainTexture.name;
	}

	[Fact]
	public void The_car_shows_exactly_the_chosen_part ()
	{
		Scenes.Garage ();
		Engine.Run (0.2f);
		// With no saved choice, part 01 of each kind shows.
		Assert.Equal (new[] { "item_e_01", "item_f_01" }, Shown_Parts ());

		Controller.player_object_01_item_e = 5;
		Controller.player_object_01_item_f = 5;
		Engine.Run (0.2f);
		Assert.Equal (new[] { "item_e_05", "item_f_05" }, Shown_Parts ());

		// Going back to 1 hides part 05 again.
		Controller.player_object_01_item_f = 1;
		Engine.Run (0.2f);
		Assert.Equal (new[] { "item_e_05", "item_f_01" }, Shown_Parts ());

		Controller.player_object_01_item_f = 5;
		Engine.Run (0.2f);
		// Going from 5 straight to 2 shows item_f_02 alone.
		Controller.player_object_01_item_f = 2;
		Engine.Run (0.2f);
		Assert.Equal (new[] { "item_e_05", "item_f_02" }, Shown_Parts ());
	}

	static string[] Shown_Parts ()
	{
		// Only part objects start with item_, as the paint pieces have names such as Body.
		return Engine.scene.Where (o => o.name.StartsWith ("item_") && o.activeSelf).Select (o => o.name).ToArray ();
	}

	[Fact]
	public void Music_plays_the_saved_track_and_Sound_Update_plays_and_saves_another ()
	{
		Scenes.Garage ();
		Engine.Frame (0.02f);
		AudioSource music = GameObject.Find ("Music").GetComponent<AudioSource> ();
		// With nothing saved, track 1 is loaded and played once the first frame has run.
		Assert.Equal ("audio_01", music.clip.name);
		Assert.True (music.isPlaying);

		Sound_Controller.sound = 3;
		Click ("Music", "Sound_Update");
		Assert.Equal ("audio_03", music.clip.name);
		Assert.Equal (3, PlayerPrefs.GetInt ("sound"));

		// A new scene reloads the saved track 3.
		Engine.New_Scene ();
		Scenes.Garage ();
		Engine.Frame (0.02f);
		Assert.Equal ("audio_03", GameObject.Find ("Music").GetComponent<AudioSource> ().clip.name);
	}

	[Fact]
	public void Controller_loads_the_saved_progress_when_a_scene_starts ()
	{
		// Set true beforehand to show that Controller's Awake clears them.
		Controller.can_play = true;
		Controller.paused = true;
		PlayerPrefs.SetInt ("money", 1234);
		PlayerPrefs.SetInt ("level_gamemode_02", 5);
		int item = 1;
		// Parts e to m get 2 to 8.
		foreach (char part in "efghklm") PlayerPrefs.SetInt ("player_object_01_item_" + part, ++item);
		Scenes.Garage ();

		Assert.Equal (1234, Controller.money);
		Assert.Equal (new[] { 2, 3, 4, 5, 6, 7, 8 }, Chosen_Parts ());
		// Missing levels read as 0 and become 1; the saved 5 stays.
		Assert.Equal (new[] { 1, 5, 1 }, new[] { Controller.level_gamemode_01, Controller.level_gamemode_02, Controller.level_gamemode_03 });
		Assert.False (Controller.can_play);
		Assert.False (Controller.paused);
	}
}
