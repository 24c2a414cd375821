/*
 * Shows the static turbo score as a whole number each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Turbo_Score_Controller : MonoBehaviour
{
	public static float turbo_score;
	public bool shade;

	void Update ()
	{
		GetComponent<Text>().text = turbo_score.ToString("f0");
	}
}
