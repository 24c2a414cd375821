/*
 * Only in game mode 3, ranks the player against the single challenger by z position. It then shows
 * the sprite for first or second place.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Position_Controller : MonoBehaviour
{
	public GameObject player, challenger;
	public static int position = 1;

	public Sprite position_01, position_02;

	IEnumerator Start ()
	{
		if (Canvas_GameMode.gamemode != 3) Destroy (transform.parent.gameObject);
		// Waiting briefly lets both cars exist before they are looked up by name.
		yield return new WaitForSeconds (0.02f);
		player = GameObject.Find ("Player");
		challenger = GameObject.Find ("Challenger");
	}
	
	void Update ()
	{
		// Until the lookup in Start has found both cars there is nothing to compare.
		if (player == null || challenger == null) return;
		// A tie in z counts as first place.
		if (player.transform.position.z >= challenger.transform.position.z) position = 1;
		if (player.transform.position.z < challenger.transform.position.z) position = 2;
		if (position == 1) GetComponent<Image> ().sprite = position_01;
		if (position == 2) GetComponent<Image> ().sprite = position_02;
	}
}
