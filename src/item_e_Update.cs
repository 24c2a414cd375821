/// <summary>
/// Shows one of eight Inspector child objects, item_e_01 to item_e_08, and hides the other seven,
/// chosen by Controller.player_object_01_item_e. Start applies the choice at once, treating 0 as 1,
/// then starts While_Update. While_Update repeats the same choice every 0.1 seconds. That is how a
/// new selection written by Button_item_e.Set appears on screen within about a tenth of a second
/// without any call into this class. All eight fields must be assigned, because each branch touches
/// every one of them.
/// </summary>
[System.Serializable]
public class item_e_Update : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Slot 1. It is also the choice when the Controller value is still 0.
	/// </summary>
	public UnityEngine.GameObject item_e_01;

	public UnityEngine.GameObject item_e_02;

	public UnityEngine.GameObject item_e_03;

	public UnityEngine.GameObject item_e_04;

	public UnityEngine.GameObject item_e_05;

	public UnityEngine.GameObject item_e_06;

	public UnityEngine.GameObject item_e_07;

	public UnityEngine.GameObject item_e_08;

	/// <summary>
	/// Runs once when the component starts and does not yield, so the first choice is visible on
	/// the first frame.
	/// </summary>
	public virtual void Start()
	{
		// Turns an unset value of 0 into slot 1. The change is made on Controller itself, so other
		// readers see 1 from then on.
		if (Controller.player_object_01_item_e == 0) Controller.player_object_01_item_e = 1;
		// At most one branch can match, because each compares the same value to a different
		// number. Example: value 3 turns item_e_03 on and the other seven off.
		if (Controller.player_object_01_item_e == 1)
		{
			item_e_01.SetActive(true);
			item_e_02.SetActive(false);
			item_e_03.SetActive(false);
			item_e_04.SetActive(false);
			item_e_05.SetActive(false);
			item_e_06.SetActive(false);
			item_e_07.SetActive(false);
			item_e_08.SetActive(false);
		}
		if (Controller.player_object_01_item_e == 2)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(true);
			item_e_03.SetActive(false);
			item_e_04.SetActive(false);
			item_e_05.SetActive(false);
			item_e_06.SetActive(false);
			item_e_07.SetActive(false);
			item_e_08.SetActive(false);
		}
		if (Controller.player_object_01_item_e == 3)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(false);
			item_e_03.SetActive(true);
			item_e_04.SetActive(false);
			item_e_05.SetActive(false);
			item_e_06.SetActive(false);
			item_e_07.SetActive(false);
			item_e_08.SetActive(false);
		}
		if (Controller.player_object_01_item_e == 4)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(false);
			item_e_03.SetActive(false);
			item_e_04.SetActive(true);
			item_e_05.SetActive(false);
			item_e_06.SetActive(false);
			item_e_07.SetActive(false);
			item_e_08.SetActive(false);
		}
		if (Controller.player_object_01_item_e == 5)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(false);
			item_e_03.SetActive(false);
			item_e_04.SetActive(false);
			item_e_05.SetActive(true);
			item_e_06.SetActive(false);
			item_e_07.SetActive(false);
			item_e_08.SetActive(false);
		}
		if (Controller.player_object_01_item_e == 6)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(false);
			item_e_03.SetActive(false);
			item_e_04.SetActive(false);
			item_e_05.SetActive(false);
			item_e_06.SetActive(true);
			item_e_07.SetActive(false);
			item_e_08.SetActive(false);
		}
		if (Controller.player_object_01_item_e == 7)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(false);
			item_e_03.SetActive(false);
			item_e_04.SetActive(false);
			item_e_05.SetActive(false);
			item_e_06.SetActive(false);
			item_e_07.SetActive(true);
			item_e_08.SetActive(false);
		}
		// A value above 8 or below 0 matches no branch, so every object keeps whatever active
		// state it had before.
		if (Controller.player_object_01_item_e == 8)
		{
			item_e_01.SetActive(false);
			item_e_02.SetActive(false);
			item_e_03.SetActive(false);
			item_e_04.SetActive(false);
			item_e_05.SetActive(false);
			item_e_06.SetActive(false);
			item_e_07.SetActive(false);
			item_e_08.SetActive(true);
		}
		// Started last, so the loop's first pass comes after Start's own pass. Running the same
		// choice twice in one frame changes nothing.
		StartCoroutine(While_Update());
	}

	/// <summary>
	/// The 0-to-1 default is not repeated here. If the value later becomes 0 again, the objects
	/// keep their last states.
	/// </summary>
	public virtual System.Collections.IEnumerator While_Update()
	{
		// Loops for as long as this component's coroutine runs. Each pass applies the current
		// value before yielding.
		for (; ; ) {
			// The choice is applied again on every pass, so an object switched on or off by other
			// code is reset within 0.1 seconds.
			if (Controller.player_object_01_item_e == 1)
			{
				item_e_01.SetActive(true);
				item_e_02.SetActive(false);
				item_e_03.SetActive(false);
				item_e_04.SetActive(false);
				item_e_05.SetActive(false);
				item_e_06.SetActive(false);
				item_e_07.SetActive(false);
				item_e_08.SetActive(false);
			}
			if (Controller.player_object_01_item_e == 2)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(true);
				item_e_03.SetActive(false);
				item_e_04.SetActive(false);
				item_e_05.SetActive(false);
				item_e_06.SetActive(false);
				item_e_07.SetActive(false);
				item_e_08.SetActive(false);
			}
			if (Controller.player_object_01_item_e == 3)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(false);
				item_e_03.SetActive(true);
				item_e_04.SetActive(false);
				item_e_05.SetActive(false);
				item_e_06.SetActive(false);
				item_e_07.SetActive(false);
				item_e_08.SetActive(false);
			}
			if (Controller.player_object_01_item_e == 4)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(false);
				item_e_03.SetActive(false);
				item_e_04.SetActive(true);
				item_e_05.SetActive(false);
				item_e_06.SetActive(false);
				item_e_07.SetActive(false);
				item_e_08.SetActive(false);
			}
			if (Controller.player_object_01_item_e == 5)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(false);
				item_e_03.SetActive(false);
				item_e_04.SetActive(false);
				item_e_05.SetActive(true);
				item_e_06.SetActive(false);
				item_e_07.SetActive(false);
				item_e_08.SetActive(false);
			}
			if (Controller.player_object_01_item_e == 6)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(false);
				item_e_03.SetActive(false);
				item_e_04.SetActive(false);
				item_e_05.SetActive(false);
				item_e_06.SetActive(true);
				item_e_07.SetActive(false);
				item_e_08.SetActive(false);
			}
			if (Controller.player_object_01_item_e == 7)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(false);
				item_e_03.SetActive(false);
				item_e_04.SetActive(false);
				item_e_05.SetActive(false);
				item_e_06.SetActive(false);
				item_e_07.SetActive(true);
				item_e_08.SetActive(false);
			}
			if (Controller.player_object_01_item_e == 8)
			{
				item_e_01.SetActive(false);
				item_e_02.SetActive(false);
				item_e_03.SetActive(false);
				item_e_04.SetActive(false);
				item_e_05.SetActive(false);
				item_e_06.SetActive(false);
				item_e_07.SetActive(false);
				item_e_08.SetActive(true);
			}
			// The tenth-of-a-second wait limits how often the eight SetActive calls run, and sets
			// the delay before a new selection shows.
			yield return new UnityEngine.WaitForSeconds(0.1f);
		}
	}
}
