using UnityEngine;

/// <summary>
/// The saved progress that the other scripts share: money, the player's object and its part
/// choices, and the level of each game mode.
/// </summary>
public class Controller : MonoBehaviour
{
	public static int money;
	public static int player_object;
	public static int player_object_01_item_b;
	public static int player_object_01_item_c;
	public static int player_object_01_item_d;
	public static int player_object_01_item_e;
	public static int player_object_01_item_f;
	public static int player_object_01_item_g;
	public static int player_object_01_item_h;
	public static int player_object_01_item_k;
	public static int player_object_01_item_l;
	public static int player_object_01_item_m;
	public static bool can_play;
	public static bool paused;
	public static int level_gamemode_01;
	public static int level_gamemode_02;
	public static int level_gamemode_03;

	void Awake ()
	{
		// Statics outlive a scene reload, so every scene starts out of play, before any Start.
		can_play = false;
		paused = false;

		// The paints (b, c, d) are read back from PlayerPrefs by their own scripts.
		money = PlayerPrefs.GetInt ("money");
		player_object_01_item_e = PlayerPrefs.GetInt ("player_object_01_item_e");
		player_object_01_item_f = PlayerPrefs.GetInt ("player_object_01_item_f");
		player_object_01_item_g = PlayerPrefs.GetInt ("player_object_01_item_g");
		player_object_01_item_h = PlayerPrefs.GetInt ("player_object_01_item_h");
		player_object_01_item_k = PlayerPrefs.GetInt ("player_object_01_item_k");
		player_object_01_item_l = PlayerPrefs.GetInt ("player_object_01_item_l");
		player_object_01_item_m = PlayerPrefs.GetInt ("player_object_01_item_m");

		// A missing key reads as 0; the first level is 1.
		level_gamemode_01 = PlayerPrefs.GetInt ("level_gamemode_01");
		level_gamemode_02 = PlayerPrefs.GetInt ("level_gamemode_02");
		level_gamemode_03 = PlayerPrefs.GetInt ("level_gamemode_03");
		if (level_gamemode_01 == 0) level_gamemode_01 = 1;
		if (level_gamemode_02 == 0) level_gamemode_02 = 1;
		if (level_gamemode_03 == 0) level_gamemode_03 = 1;
	}
}
