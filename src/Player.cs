using UnityEngine;

/// <summary>
/// The player's car, the object named Player. Turns the input flags of Buttons into speed and
/// lane changes; Player_Position eases the car to its lane.
/// </summary>
public class Player : MonoBehaviour
{
	public static float speed;
	public float top_speed = 50;
	public float top_speed_turbo = 80;
	public float acceleration = 10;
	public float brake_force = 30;
	bool turn_right_held;
	bool turn_left_held;

	void Start ()
	{
		speed = 0;
		Distance_Controller.distance = 0;
		Turbo_Score_Controller.turbo_score = 0;
	}

	void Update ()
	{
		if (Controller.can_play == true)
		{
			// Turbo raises the top speed while its bar has fuel left; without it a higher speed
			// falls back to the top.
			float top = top_speed;
			bool turbo = Buttons.turbo == true && Buttons.turbo_fill > 0;
			if (turbo) top = top_speed_turbo;
			if (Buttons.accelerate == true) speed += acceleration*Time.deltaTime;
			if (Buttons.brake == true) speed -= brake_force*Time.deltaTime;
			if (speed > top) speed = top;
			if (speed < 0) speed = 0;

			float metres = speed*Time.deltaTime;
			transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z + metres);
			Distance_Controller.distance += metres;
			if (turbo) Turbo_Score_Controller.turbo_score += metres;

			// One lane a press, however long it is held.
			if (Buttons.turn_right && !turn_right_held && Player_Position.position < 4) Player_Position.position++;
			if (Buttons.turn_left && !turn_left_held && Player_Position.position > 1) Player_Position.position--;
		}
		turn_right_held = Buttons.turn_right;
		turn_left_held = Buttons.turn_left;
	}
}
