/*
 * Shows the level of the current game mode. The level is read once at start, and any other mode
 * keeps 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level_Controller : MonoBehaviour
{
	private int level = 1;
	
	void Start ()
	{
		if (Canvas_GameMode.gamemode == 1) level = Controller.level_gamemode_01;
		if (Canvas_GameMode.gamemode == 2) level = Controller.level_gamemode_02;
		if (Canvas_GameMode.gamemode == 3) level = Controller.level_gamemode_03;
	}

	void Update ()
	{
		GetComponent<Text> ().text = level.ToString ("f0");
	}
}
