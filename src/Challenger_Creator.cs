using System.Collections;
using UnityEngine;

/// <summary>
/// Game mode 1: makes challengers at its own position during the race and counts them for the
/// HUD.
/// </summary>
public class Challenger_Creator : MonoBehaviour
{
	public static int challenger_number_show;
	public GameObject challenger;
	public float wait = 3;

	IEnumerator Start ()
	{
		challenger_number_show = 0;
		if (Canvas_GameMode.gamemode != 1) yield break;
		for (;;)
		{
			yield return new WaitForSeconds (wait);
			if (Controller.can_play == true)
			{
				GameObject challenger_copy = Instantiate (challenger);
				challenger_copy.transform.position = transform.position;
				challenger_number_show++;
			}
		}
	}
}
