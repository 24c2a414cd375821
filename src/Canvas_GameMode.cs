using UnityEngine;

public class Canvas_GameMode : MonoBehaviour
{
	// 1: challengers and the shoot button, 2: against the clock, 3: against one challenger.
	public static int gamemode = 1;

	// Each mode button calls this with its mode, 1, 2 or 3.
	public void GameMode_Set (int mode)
	{
		gamemode = mode;
	}
}
