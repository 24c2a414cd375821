/*
 * Each frame eases the object's x toward one of four inspector-set x values chosen by the static
 * position, keeping y and z.
 */
using UnityEngine;

public class Player_Position : MonoBehaviour //This script is for the movement system
{
	public float position_01;
	public float position_02;
	public float position_03;
	public float position_04;
	/// <summary>
	/// SmoothDamp rewrites this by ref each frame as the current x speed; all four targets share
	/// it, so lane switches keep momentum.
	/// </summary>
	public float yVelocity = 0.3F;
	public float smoothTime = 0.3F;

	/// <summary>
	/// Static, so every instance follows one lane; values outside 1 to 4 leave the object still.
	/// </summary>
	public static int position = 2;

	void Update () 
	{
		if(position == 1)
		{
			float x = Mathf.SmoothDamp(transform.position.x, position_01, ref yVelocity, smoothTime);
			transform.position = new Vector3(x, transform.position.y, transform.position.z);
		}
		if(position == 2)
		{
			float x = Mathf.SmoothDamp(transform.position.x, position_02, ref yVelocity, smoothTime);
			transform.position = new Vector3(x, transform.position.y, transform.position.z);
		}
		if(position == 3)
		{
			float x = Mathf.SmoothDamp(transform.position.x, position_03, ref yVelocity, smoothTime);
			transform.position = new Vector3(x, transform.position.y, transform.position.z);
		}
		if(position == 4)
		{
			float x = Mathf.SmoothDamp(transform.position.x, position_04, ref yVelocity, smoothTime);
			transform.position = new Vector3(x, transform.position.y, transform.position.z);
		}
	}
}
