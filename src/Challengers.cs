/*
 * Shows the challenger count as a whole number and removes its parent outside game mode 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Challengers : MonoBehaviour
{
	void Start ()
	{
		if (Canvas_GameMode.gamemode != 1)
		{
			Destroy (transform.parent.gameObject);
		}
	}
	
	void Update ()
	{
		GetComponent<Text> ().text = Challenger_Creator.challenger_number_show.ToString ("f0");
	}
}
