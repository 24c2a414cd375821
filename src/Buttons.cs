/*
 * Holds the driving input as static flags that other scripts read without a reference; on-screen
 * buttons set them through the paired Start/Stop methods and the arrow keys set the turn flags in
 * Update. It also drains and draws a turbo reserve while turbo is held. Start resets every flag,
 * since static fields keep their values across scene loads, and removes the shoot button outside
 * game mode 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buttons : MonoBehaviour
{
	public static bool accelerate = false;
	public static bool brake = false;
	public static bool turn_right = false;
	public static bool turn_left = false;
	public static bool turbo = false;
	public GameObject fill;
	/// <summary>
	/// Turbo reserve from 0 (empty) to 1 (full), drawn as the vertical scale of fill.
	/// </summary>
	public static float turbo_fill = 1;
	public GameObject button_shoot;

	void Start()
	{
		accelerate = false;
		brake = false;
		turn_right = false;
		turn_left = false;
		turbo = false;
		turbo_fill = 1;

		if (Canvas_GameMode.gamemode != 1)
		{
			Destroy(button_shoot.gameObject);
		}
	}

	public void Accelerate_Start()
	{
		accelerate = true;
	}

	public void Accelerate_Stop()
	{
		accelerate = false;
	}

	public void Brake_Start()
	{
		brake = true;
	}

	public void Brake_Stop()
	{
		brake = false;
	}

	public void Turn_Right_Start()
	{
		turn_right = true;
	}

	public void Turn_Right_Stop()
	{
		turn_right = false;
	}

	public void Turn_Left_Start()
	{
		turn_left = true;
	}

	public void Turn_Left_Stop()
	{
		turn_left = false;
	}

	public void Shoot_Start()
	{
		Weapon.shooting = true;
	}

	public void Shoot_Stop()
	{
		Weapon.shooting = false;
	}

	public void Turbo_Start()
	{
		turbo = true;
		// Turbo also accelerates, and releasing it clears accelerate even if the accelerate button
		// is still held.
		accelerate = true;
		GetComponent <AudioSource>().Play();
	}

	public void Turbo_Stop()
	{
		turbo = false;
		accelerate = false;
		GetComponent <AudioSource>().Stop();
	}

	void Update()
	{
		if (Input.GetKeyDown(KeyCode.RightArrow)) Turn_Right_Start();
		if (Input.GetKeyUp(KeyCode.RightArrow)) Turn_Right_Stop();

		if (Input.GetKeyDown(KeyCode.LeftArrow)) Turn_Left_Start();
		if (Input.GetKeyUp(KeyCode.LeftArrow)) Turn_Left_Stop();

		fill.GetComponent <RectTransform>().localScale = new Vector3(1,turbo_fill,1);

		if (turbo)
		{
			// Draining 0.1 per second, a full reserve lasts about 10 seconds of turbo.
			if (turbo_fill > 0) turbo_fill -= 0.1f*Time.deltaTime;
			if (turbo_fill > 0) GetComponent <AudioSource>().volume = 1;
		}

		// Clamping after the drain stops a last step below zero from shrinking the bar past empty,
		// and mutes the turbo sound once it is spent.
		if (turbo_fill <= 0) GetComponent <AudioSource>().volume = 0;
		if (turbo_fill <= 0) turbo_fill = 0;
		if (turbo_fill > 1) turbo_fill = 1;
	}
}
