/*
 * Race-scene tests that load a race in one of the three game modes, advance the engine by frames
 * or seconds, and drive it through held keys and `Click`, which sends the named handler message to
 * a named object. Each test then checks the statics the scripts share, such as speed, lane, turbo
 * fill, play state and timer, along with the HUD objects. Most tests use the base `Race` helper,
 * which waits past the 3 s intro. The base constructor resets the engine and the statics, so each
 * test starts at lane 2 in a fresh scene.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Race_Tests : Scene_Test
{
	/// <summary>
	/// The key is held for one 0.02 s frame and released for another, so the scripts see one down
	/// and one up for each call.
	/// </summary>
	static void Press (KeyCode key)
	{
		Engine.Key_Down (key);
		Engine.Frame (0.02f);
		Engine.Key_Up (key);
		Engine.Frame (0.02f);
	}

	[Fact]
	public void Intro_hides_the_control_buttons_for_3_s_then_the_race_begins ()
	{
		// `Scenes.Race` is used instead of `Race` because `Race` would already run 3.1 s. This
		// test needs to look just before and just after the 3 s mark.
		Scenes.Race (2);
		Engine.Run (2.9f);
		Assert.Null (GameObject.Find ("Canvas_Buttons"));
		Assert.False (Controller.can_play);
		Engine.Run (0.2f);
		Assert.NotNull (GameObject.Find ("Canvas_Buttons"));
		Assert.True (Controller.can_play);
	}

	[Fact]
	public void Accelerate_and_the_arrow_keys_drive_the_car_along_its_lanes ()
	{
		Race (2);
		Transform player = GameObject.Find ("Player").transform;
		Click ("Canvas_Buttons", "Accelerate_Start");
		// Speed rising steadily from 0 to 10 over the second averages 5, which is why z lands near
		// 5.
		Engine.Run (1);
		Assert.InRange (Player.speed, 9.9f, 10.1f);
		Assert.InRange (player.position.z, 4.9f, 5.2f);

		Engine.Key_Down (KeyCode.RightArrow);
		Engine.Run (2);
		Assert.True (Buttons.turn_right);
		// Holding the key for 2 s still moves only one lane: from 2 to 3, with x about 1.
		Assert.Equal (3, Player_Position.position);
		Assert.InRange (player.position.x, 0.9f, 1.1f);
		Engine.Key_Up (KeyCode.RightArrow);
		// The flag clears only after a frame has run with the key up.
		Engine.Frame (0.02f);
		Assert.False (Buttons.turn_right);

		Click ("Canvas_Buttons", "Accelerate_Stop");
		Click ("Canvas_Buttons", "Brake_Start");
		Engine.Run (2);
		// Braking for 2 s from about 10 ends at exactly 0, not below it.
		Assert.Equal (0, Player.speed);
	}

	[Fact]
	public void Each_press_moves_one_lane_within_1_to_4 ()
	{
		Race (2);
		// From lane 2, three left presses stop at lane 1. Five right presses from lane 1 stop at
		// lane 4.
		for (int press = 0; press < 3; press++) Press (KeyCode.LeftArrow);
		Assert.Equal (1, Player_Position.position);
		for (int press = 0; press < 5; press++) Press (KeyCode.RightArrow);
		Assert.Equal (4, Player_Position.position);
	}

	[Fact]
	public void Turbo_drains_its_bar_with_its_sound_raises_the_top_speed_and_mutes_when_empty ()
	{
		Race (2);
		AudioSource sound = GameObject.Find ("Canvas_Buttons").GetComponent<AudioSource> ();
		Click ("Canvas_Buttons", "Turbo_Start");
		Engine.Run (2);
		Assert.True (sound.isPlaying);
		Assert.Equal (1, sound.volume);
		// Two seconds of turbo leave 0.8, about 0.1 per second, and the Turbo_Fill bar's height
		// follows the static.
		Assert.InRange (Buttons.turbo_fill, 0.79f, 0.81f);
		Assert.InRange (GameObject.Find ("Turbo_Fill").transform.localScale.y, 0.79f, 0.81f);

		// With turbo on, speed 79 rises to 80 and no further.
		Player.speed = 79;
		Engine.Run (0.2f);
		Assert.Equal (80, Player.speed);

		// At about 0.1 per second, 0.05 runs out within the second. The empty bar then mutes the
		// sound and drops speed to 50.
		Buttons.turbo_fill = 0.05f;
		Engine.Run (1);
		Assert.Equal (0, Buttons.turbo_fill);
		Assert.Equal (0, sound.volume);
		Assert.Equal (50, Player.speed);

		Click ("Canvas_Buttons", "Turbo_Stop");
		Assert.False (sound.isPlaying);
		// Stopping turbo also clears the accelerate flag.
		Assert.False (Buttons.accelerate);
	}

	[Fact]
	public void Holding_shoot_fires_shots_from_the_car ()
	{
		Race (1);
		Click ("Canvas_Buttons", "Shoot_Start");
		Engine.Run (1);
		// A range is used so frame timing can give a few more or fewer shots. Every shot sits at x
		// -1, the car's x in lane 2.
		int shots = Count ("Shot(Clone)");
		Assert.InRange (shots, 3, 5);
		Assert.All (Engine.scene.Where (o => o.name == "Shot(Clone)"), shot => Assert.InRange (shot.transform.position.x, -1.01f, -0.99f));

		Click ("Canvas_Buttons", "Shoot_Stop");
		Engine.Run (1);
		// No new shots appear after stopping, and the existing ones remain.
		Assert.Equal (shots, Count ("Shot(Clone)"));
	}

	[Fact]
	public void Escape_pauses_only_a_running_race_and_opens_one_menu ()
	{
		Scenes.Race (2);
		// At 1 s the intro is still on, so Escape must neither pause nor open a menu.
		Engine.Run (1);
		Press (KeyCode.Escape);
		Assert.Equal (0, Count ("Pause_Menu(Clone)"));
		Assert.Equal (1, Time.timeScale);

		Engine.Run (2.1f);
		Press (KeyCode.Escape);
		Assert.Equal (0, Time.timeScale);
		Assert.True (Controller.paused);
		Assert.False (Controller.can_play);
		// This click comes while `can_play` is false. The count of 1 below shows it opened nothing
		// and only the second click made a menu.
		Click ("Canvas_Pause", "Pause");
		Controller.can_play = true;
		Click ("Canvas_Pause", "Pause");
		Assert.Equal (1, Count ("Pause_Menu(Clone)"));

		// Time scale 0 holds the timer and the fuel, even in play.
		float time = Timer_Controller.time;
		float fuel = GameObject.Find ("Fuel").transform.localScale.y;
		Engine.Run (2);
		Assert.Equal (time, Timer_Controller.time);
		Assert.Equal (fuel, GameObject.Find ("Fuel").transform.localScale.y);
	}

	[Fact]
	public void Fuel_drains_and_when_empty_ends_play_with_one_score_table ()
	{
		Race (1);
		Transform fuel = GameObject.Find ("Fuel").transform;
		// 0.7 after 10 s is a drain of about 0.03 per second, so the tank empties within the 35 s
		// run.
		Engine.Run (10);
		Assert.InRange (fuel.localScale.y, 0.69f, 0.71f);
		Engine.Run (25);
		Assert.Equal (0, fuel.localScale.y);
		Assert.False (Controller.can_play);
		Assert.Equal (1, Count ("Score_Table_Restart(Clone)"));

		// Play is re-enabled to check that an empty tank does not spawn a second score table.
		Controller.can_play = true;
		Engine.Run (0.5f);
		Assert.Equal (1, Count ("Score_Table_Restart(Clone)"));
	}

	[Fact]
	public void Fuel_Add_refills_0_4_after_half_a_second_up_to_a_full_tank ()
	{
		Race (2);
		Transform fuel = GameObject.Find ("Fuel").transform;
		fuel.localScale = new Vector3 (1, 0.5f, 1);
		// The refill is held for half a second. At 0.4 s the level is still about 0.5, and at 0.6
		// s it is about 0.9, which is 0.5 plus 0.4.
		Click ("Fuel", "Fuel_Add");
		Engine.Run (0.4f);
		Assert.InRange (fuel.localScale.y, 0.48f, 0.5f);
		Engine.Run (0.2f);
		Assert.InRange (fuel.localScale.y, 0.88f, 0.9f);
		// From about 0.9, another 0.4 is capped at a full tank of 1.
		Click ("Fuel", "Fuel_Add");
		Engine.Run (0.6f);
		Assert.InRange (fuel.localScale.y, 0.98f, 1);
	}

	[Fact]
	public void Timer_counts_down_40_s_of_race_and_at_0_ends_play_with_one_score_table ()
	{
		Scenes.Race (2);
		// A `Timer_Shade` child with its own `Text` and a shade-flagged `Timer_Controller` is
		// added, so both displays can be checked.
		GameObject shade = Scenes.Child ("Timer_Shade", GameObject.Find ("Timer"));
		shade.AddComponent<Text> ();
		shade.AddComponent<Timer_Controller> ().shade = true;
		Engine.Run (8.1f);
		// At 8.1 s, about 3 s went to the intro and about 5.1 s to the countdown, so 40 falls to
		// about 34.9.
		Assert.InRange (Timer_Controller.time, 34.85f, 35.15f);
		Assert.Equal ("35", Text ("Timer_Text"));
		Assert.Equal ("35", Text ("Timer_Shade"));

		// 0.3 s left runs out inside the 0.5 s run.
		Timer_Controller.time = 0.3f;
		Engine.Run (0.5f);
		Assert.False (Controller.can_play);
		Assert.Equal ("0", Text ("Timer_Text"));
		Assert.Equal (1, Count ("Score_Table(Clone)"));

		Controller.can_play = true;
		Engine.Run (0.5f);
		Assert.Equal (1, Count ("Score_Table(Clone)"));
	}

	[Fact]
	public void Timer_is_clamped_to_0_to_60_and_its_warning_blinks_under_10_s ()
	{
		Race (2);
		RawImage warning = GameObject.Find ("Timer_Warning").GetComponent<RawImage> ();
		Assert.False (warning.enabled);
		// 75 is displayed as 60 and -3 as 0.
		Timer_Controller.time = 75;
		Engine.Frame (0.02f);
		Assert.Equal ("60", Text ("Timer_Text"));
		Timer_Controller.time = -3;
		Engine.Frame (0.02f);
		Assert.Equal ("0", Text ("Timer_Text"));

		Timer_Controller.time = 50;
		Engine.Run (0.6f);
		Assert.False (warning.enabled);
		// Four samples 0.3 s apart below 10 s must catch the warning both on and off.
		Timer_Controller.time = 8;
		List<bool> shown = new List<bool> ();
		for (int blink = 0; blink < 4; blink++)
		{
			Engine.Run (0.3f);
			shown.Add (warning.enabled);
		}
		Assert.Contains (true, shown);
		Assert.Contains (false, shown);
	}

	[Fact]
	public void Distance_to_the_checkpoint_shows_in_metres ()
	{
		Race (2);
		// The checkpoint starts 400 m ahead, so moving the car to z 100 leaves 300 m.
		Assert.Equal ("400m", Text ("Distance_To_CheckPoint"));
		GameObject.Find ("Player").transform.position = new Vector3 (-1, 0, 100);
		Engine.Run (0.25f);
		Assert.Equal ("300m", Text ("Distance_To_CheckPoint"));
	}

	[Fact]
	public void Progress_bar_moves_by_speed_over_level_times_60_and_asks_once_for_the_final_checkpoint ()
	{
		PlayerPrefs.SetInt ("level_gamemode_03", 2);
		Scenes.Race (3);
		// Listeners are attached before the run so they record every message.
		var creator_02 = Listen ("CheckPoint_Final_Creator_GameMode_02");
		var creator_03 = Listen ("CheckPoint_Final_Creator_GameMode_03");
		Engine.Run (3.1f);
		Transform bar = GameObject.Find ("Progress_Bar").transform;
		Player.speed = 30;
		Engine.Run (2);
		Assert.InRange (bar.localPosition.x, 4.7f, 5.3f);

		// Putting the bar just under 200 lets it cross during the run. Exactly one request goes to
		// the mode 3 creator and none to the mode 2 one.
		bar.localPosition = new Vector3 (199.9f, 0, 0);
		Engine.Run (2);
		Assert.Equal (new[] { "Create_ChecPoint_Final" }, creator_03);
		Assert.Empty (creator_02);
	}

	[Fact]
	public void Race_position_is_first_while_the_car_is_level_with_or_ahead_of_the_challenger ()
	{
		Race (3);
		Image position = GameObject.Find ("Position_Image").GetComponent<Image> ();
		Transform player = GameObject.Find ("Player").transform;
		Assert.Equal ("position_02", position.sprite.name);
		// At z 120 the car counts as level with the challenger, and at 119.9 it counts as behind.
		player.position = new Vector3 (-1, 0, 120);
		Engine.Frame (0.02f);
		Assert.Equal ("position_01", position.sprite.name);
		player.position = new Vector3 (-1, 0, 119.9f);
		Engine.Frame (0.02f);
		Assert.Equal ("position_02", position.sprite.name);
	}

	[Fact]
	public void Hud_shows_distance_turbo_score_and_the_level_of_the_mode_rounded ()
	{
		// Only the mode 3 level, 7, is shown in a mode 3 race.
		PlayerPrefs.SetInt ("level_gamemode_01", 3);
		PlayerPrefs.SetInt ("level_gamemode_02", 5);
		PlayerPrefs.SetInt ("level_gamemode_03", 7);
		Race (3);
		Transform player = GameObject.Find ("Player").transform;
		Click ("Canvas_Buttons", "Accelerate_Start");
		Engine.Run (2);
		float turbo_from = player.position.z;
		Click ("Canvas_Buttons", "Turbo_Start");
		Engine.Run (2);
		float turbo_to = player.position.z;
		Click ("Canvas_Buttons", "Turbo_Stop");
		Click ("Canvas_Buttons", "Brake_Start");
		Engine.Run (4);
		// Distance is the car's z, and the turbo score is the z covered while turbo was on, both
		// shown with no decimals.
		Assert.Equal (new[] { player.position.z.ToString ("f0"), (turbo_to - turbo_from).ToString ("f0"), "7" },
			new[] { "Distance", "Turbo_Score", "Level" }.Select (Text));

		// The next race starts from 0 again.
		Engine.New_Scene ();
		Race (3);
		Assert.Equal (new[] { "0", "0" }, new[] { "Distance", "Turbo_Score" }.Select (Text));
	}

	[Fact]
	public void Challengers_are_made_during_a_mode_1_race_and_counted_on_the_hud ()
	{
		Scenes.Race (1);
		Engine.Run (2.9f);
		Assert.Equal (0, Count ("Challenger_Car(Clone)"));
		// By 10.1 s three challengers exist, and the HUD count matches.
		Engine.Run (7.2f);
		Assert.Equal (3, Count ("Challenger_Car(Clone)"));
		Assert.Equal (3, Challenger_Creator.challenger_number_show);
		Assert.Equal ("3", Text ("Challengers_Text"));
	}

	[Fact]
	public void The_game_mode_decides_which_hud_parts_and_controls_stay ()
	{
		string[] parts = { "Button_Shoot", "Challengers", "Timer", "Progress", "Position" };
		// Each row is one mode, from 1 to 3, and each column follows the order of `parts`.
		bool[][] kept =
		{
			new[] { true, true, false, false, false },
			new[] { false, false, true, true, false },
			new[] { false, false, false, true, true },
		};
		for (int mode = 1; mode <= 3; mode++)
		{
			// Each mode gets a new scene, so objects left from the previous mode cannot be found.
			Engine.New_Scene ();
			Race (mode);
			Assert.Equal (kept[mode - 1], parts.Select (part => GameObject.Find (part) != null));
			Assert.Equal (mode == 1 ? 1 : 0, Count ("Challenger_Car(Clone)"));
		}
	}
}
