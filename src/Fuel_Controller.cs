/*
 * Uses this bar's vertical scale as the fuel level from 0 to 1. While play is allowed it drains
 * 0.03 per second, so a full tank lasts about 33 seconds. At empty it stops play once and spawns
 * the score table.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Fuel_Controller : MonoBehaviour
{
	public bool finished;
	public GameObject scoretable_restart;

	void Start ()
	{
	}

	void Update ()
	{
		if (Controller.can_play == true)
		{
			GetComponent<RectTransform> ().localScale = new Vector3 (1, GetComponent<RectTransform> ().localScale.y - 0.03f*Time.deltaTime, 1);
		}
		if (GetComponent<RectTransform> ().localScale.y <= 0)
		{
			GetComponent<RectTransform> ().localScale = new Vector3 (1, 0, 1);
			// The scale stays at 0 every frame after running out, so finished lets the ending run
			// only once.
			if (Controller.can_play == true && finished == false)
			{
				Controller.can_play = false;
				finished = true;
				Finished ();
			}
		}

		if (GetComponent<RectTransform> ().localScale.y > 1)	GetComponent<RectTransform> ().localScale = new Vector3 (1, 1, 1);
	}

	/// <summary>
	/// Start this as a coroutine. After half a second it adds 0.4; at 0.8 this gives 1.2, which
	/// Update cuts to 1 on the next frame.
	/// </summary>
	public IEnumerator Fuel_Add ()
	{
		yield return new WaitForSeconds (0.5f);
		GetComponent<RectTransform> ().localScale = new Vector3 
		(
			GetComponent<RectTransform> ().localScale.x, 
			GetComponent<RectTransform> ().localScale.y + 0.4f,
			GetComponent<RectTransform> ().localScale.z
		);
	}

	public void Finished ()
	{
		Instantiate (scoretable_restart);
	}
}
