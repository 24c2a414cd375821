/*
 * Every 0.3 seconds toggles a warning image while the timer is under 10 seconds and hides it
 * otherwise. Each visible and hidden phase therefore lasts 0.3 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Timer_Warning : MonoBehaviour
{
	void Start ()
	{
		GetComponent<RawImage> ().enabled = false;
		StartCoroutine (Start_Blink ());
	}
	
	public IEnumerator Start_Blink ()
	{
		for (;;)
		{
			yield return new WaitForSeconds (0.3f);
			if (Timer_Controller.time < 10)
			{
				if (GetComponent<RawImage> ().enabled == true)
				{	
					GetComponent<RawImage> ().enabled = false;
				}
				else	GetComponent<RawImage> ().enabled = true;
			}
			else GetComponent<RawImage> ().enabled = false;
		}
	}
}
