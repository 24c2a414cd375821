/*
 * Finds Player and CheckPoint by name, then every 0.2 seconds updates the static distance between
 * them and shows it in whole metres with an "m" suffix.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Distance_To_CheckPoint : MonoBehaviour
{
	public static float distance;
	public GameObject player;
	public static Transform checkpoint;

	IEnumerator Start()
	{
		// The name lookups run only after this delay, so objects spawned in the first frames can
		// be found.
		yield return new WaitForSeconds (0.1f); 
		player = GameObject.Find ("Player");
		checkpoint = GameObject.Find ("CheckPoint").transform;
		distance = Vector3.Distance(player.transform.position, checkpoint.transform.position);
		StartCoroutine (Check_Distance ());
	}

	public IEnumerator Check_Distance ()
	{
		for(;;)
		{
			yield return new WaitForSeconds (0.2f);
			distance = Vector3.Distance(player.transform.position, checkpoint.transform.position);
			GetComponent<Text>().text = distance.ToString("f0")+"m";
		}
	}
}
