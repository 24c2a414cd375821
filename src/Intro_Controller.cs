using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Intro_Controller : MonoBehaviour
{
	public GameObject camera_01, camera_02, canvas_buttons;

	IEnumerator Start ()
	{
		// The control buttons stay hidden for the first three seconds; then the race begins.
		canvas_buttons.SetActive (false);
		yield return new WaitForSeconds (3);
		canvas_buttons.SetActive (true);
		Controller.can_play = true;
	}
}
