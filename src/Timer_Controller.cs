/*
 * Counts down a game mode 2 time limit from 40 seconds, taking 0.1 off every 0.1 seconds while
 * play is allowed. At zero it stops play and spawns the score table once. A shade copy runs no
 * countdown and only displays the shared time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Timer_Controller : MonoBehaviour
{
	public static float time = 40;
	public static bool timesup;
	public GameObject player;
	public GameObject scoretable;
	public bool shade;

	void Start ()
	{
		time = 40;
		if (Canvas_GameMode.gamemode != 2) Destroy (transform.parent.gameObject);
		if (shade == false)
		{
			timesup = false;
			player = GameObject.Find ("Player");
			StartCoroutine (Time_Start ());
		}
	}

	public IEnumerator Time_Start ()
	{
		for (;;)
		{
			yield return new WaitForSeconds (0.1f);
			if (Controller.can_play == true)
			{
				// Float steps can leave time slightly off zero, so the end can come one tick late;
				// Update clamps what is shown.
				if (time > 0) time -= 0.1f;
				else if (timesup == false)
				{
					// timesup makes the ending fire once, even though the loop keeps running.
					timesup = true;
					if (Controller.can_play == true)
					{
						Controller.can_play = false;
						TimesUp ();
					}
				}
			}
		}
	}

	public void TimesUp  ()	
	{
		if (shade == false) Instantiate (scoretable);
	}

	void Update ()
	{
		if (time < 0) 	time = 0;
		// Keeps the shown time within 0 to 60.
		if (time > 60) time = 60;

		GetComponent<Text> ().text = time.ToString ("f0");
	}
}
