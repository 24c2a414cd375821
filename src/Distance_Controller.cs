/*
 * Shows the shared static distance as a whole number each frame and looks up Player at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class Distance_Controller : MonoBehaviour
{
	public static float distance;
	public GameObject player;
	public bool shade;

	void Start ()
	{
		player = GameObject.Find ("Player");
	}
	
	void Update ()
	{
		GetComponent<Text>().text = distance.ToString("f0");
	}
}
