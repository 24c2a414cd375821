/*
 * Pauses the game on Escape or a button call by setting the time scale to zero and spawning the
 * pause prefab.
 */
using UnityEngine;

public class Canvas_Pause_GamePlay : MonoBehaviour
{
	public GameObject pause;

	public void Pause ()	
	{
		// Requiring play and no pause keeps repeated presses from spawning a second pause object.
		if (Controller.paused == false && Controller.can_play == true)
		{
			Time.timeScale = 0;
			Controller.paused = true;
			Controller.can_play = false;
			Instantiate (pause);
		}
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			Pause ();
		}
	}
}
