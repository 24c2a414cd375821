using System.Collections;
using UnityEngine;

/// <summary>
/// Fires copies of its shot object from its own position while the shoot button is held.
/// </summary>
public class Weapon : MonoBehaviour
{
	public static bool shooting;
	public GameObject shot;
	public float fire_rate = 0.25f;

	IEnumerator Start ()
	{
		// Statics outlive a scene reload.
		shooting = false;
		for (;;)
		{
			if (shooting == true && Controller.can_play == true)
			{
				GameObject shot_copy = Instantiate (shot);
				shot_copy.transform.position = transform.position;
			}
			yield return new WaitForSeconds (fire_rate);
		}
	}
}
