/*
 * In modes 2 and 3, moves a marker along a bar every 0.1 seconds by Player.speed divided by
 * variation. Higher levels therefore move it more slowly. When the marker passes x = 200, it asks
 * that mode's creator object once to create the final checkpoint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Progress_Bar_Player : MonoBehaviour
{
	public GameObject player;
	public float variation;
	public bool created;
	public GameObject checkpoint;

	IEnumerator Start ()
	{
		created = false;
		if (Canvas_GameMode.gamemode == 1) Destroy (transform.parent.gameObject);
		// For example, at level 2 variation is 120, so a speed of 60 moves the marker 0.5 units
		// per tick.
		if (Canvas_GameMode.gamemode == 2) variation = Controller.level_gamemode_02*60;
		if (Canvas_GameMode.gamemode == 3) variation = Controller.level_gamemode_03*60;
		created = false;
		yield return new WaitForSeconds (1);
		player = GameObject.Find ("Player");
		StartCoroutine (Progress_Bar ());
	}

	public IEnumerator Progress_Bar ()
	{
		
		for (;;)
		{
			print (GetComponent <RectTransform>().localPosition.x.ToString());
			yield return new WaitForSeconds(0.1f);

			// While play is stopped the marker holds its place.
			if (Controller.can_play == true) GetComponent<RectTransform> ().localPosition = new Vector3 (
				GetComponent<RectTransform> ().localPosition.x + Player.speed/variation,
				GetComponent<RectTransform> ().localPosition.y,
				GetComponent<RectTransform> ().localPosition.z);

			// created keeps the message to a single send. DontRequireReceiver means no error is
			// raised if the target has no such method.
			if (GetComponent <RectTransform>().localPosition.x > 200 && created == false)
			{
				created = true;
				if (Canvas_GameMode.gamemode == 2) GameObject.Find ("CheckPoint_Final_Creator_GameMode_02").SendMessage ("Create_ChecPoint_Final", SendMessageOptions.DontRequireReceiver);
				if (Canvas_GameMode.gamemode == 3) GameObject.Find ("CheckPoint_Final_Creator_GameMode_03").SendMessage ("Create_ChecPoint_Final", SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
