/// <summary>
/// Sells one locker slot for 5000 money and removes its button once that slot is owned. Eight
/// static flags, shared by every instance of this class, mirror the PlayerPrefs keys
/// locker_item_e_01 to locker_item_e_08, where 1 means owned. The object's name, locker_01 to
/// locker_08, picks which flag a button belongs to. Start reloads the flags every second and
/// destroys a button whose flag is set. Unlock charges the price when money suffices, sets and
/// saves the flag, and destroys the button at once.
/// </summary>
[System.Serializable]
public class Button_Locker_item_e : UnityEngine.MonoBehaviour
{
	private int locker_item_e;

	[System.NonSerialized]
	public static int locker_item_e_01;

	[System.NonSerialized]
	public static int locker_item_e_02;

	[System.NonSerialized]
	public static int locker_item_e_03;

	[System.NonSerialized]
	public static int locker_item_e_04;

	[System.NonSerialized]
	public static int locker_item_e_05;

	[System.NonSerialized]
	public static int locker_item_e_06;

	[System.NonSerialized]
	public static int locker_item_e_07;

	[System.NonSerialized]
	public static int locker_item_e_08;

	/// <summary>
	/// Compared against and subtracted from Controller.money; it is a float, so Unlock casts the
	/// difference back to int.
	/// </summary>
	private float price;

	public Button_Locker_item_e()
	{
		locker_item_e = 1;
		price = 5000;
	}

	public virtual System.Collections.IEnumerator Start()
	{
		// Repeats once per second for the object's lifetime. PlayerPrefs.GetInt returns 0 for a
		// missing key, so a slot never bought reads as locked, and a flag saved elsewhere takes
		// effect within about a second.
		for (; ; ) {
			locker_item_e_01 = UnityEngine.PlayerPrefs.GetInt("locker_item_e_01");
			locker_item_e_02 = UnityEngine.PlayerPrefs.GetInt("locker_item_e_02");
			locker_item_e_03 = UnityEngine.PlayerPrefs.GetInt("locker_item_e_03");
			locker_item_e_04 = UnityEngine.PlayerPrefs.GetInt("locker_item_e_04");
			locker_item_e_05 = UnityEngine.PlayerPrefs.GetInt("locker_item_e_05");
			locker_item_e_06 = UnityEngine.PlayerPrefs.GetInt("locker_item_e_06");
			locker_item_e_07 = UnityEngine.PlayerPrefs.GetInt("locker_item_e_07");
			locker_item_e_08 = UnityEngine.PlayerPrefs.GetInt("locker_item_e_08");
			// Only the line matching this object's name can fire; a name outside locker_01 to
			// locker_08 is never destroyed here.
			if (transform.name == "locker_01" && locker_item_e_01 == 1) Destroy(gameObject);
			if (transform.name == "locker_02" && locker_item_e_02 == 1) Destroy(gameObject);
			if (transform.name == "locker_03" && locker_item_e_03 == 1) Destroy(gameObject);
			if (transform.name == "locker_04" && locker_item_e_04 == 1) Destroy(gameObject);
			if (transform.name == "locker_05" && locker_item_e_05 == 1) Destroy(gameObject);
			if (transform.name == "locker_06" && locker_item_e_06 == 1) Destroy(gameObject);
			if (transform.name == "locker_07" && locker_item_e_07 == 1) Destroy(gameObject);
			if (transform.name == "locker_08" && locker_item_e_08 == 1) Destroy(gameObject);
			yield return new UnityEngine.WaitForSeconds(1);
		}
	}

	public virtual void Unlock()
	{
		// Example: with 7200 money the check passes and 2200 is stored; with 4999 it fails and
		// nothing is charged.
		if (Controller.money >= price)
		{
			Controller.money = (int)(Controller.money - price);
			UnityEngine.PlayerPrefs.SetInt("money", Controller.money);
			UnityEngine.GameObject.Find("Audio_Controller").SendMessage("Audio_Money", UnityEngine.SendMessageOptions.DontRequireReceiver);
			// The flag is set before the saves below, so the purchase is written together with the
			// other seven flags as this class last loaded them.
			if (transform.name == "locker_01") locker_item_e_01 = 1;
			if (transform.name == "locker_02") locker_item_e_02 = 1;
			if (transform.name == "locker_03") locker_item_e_03 = 1;
			if (transform.name == "locker_04") locker_item_e_04 = 1;
			if (transform.name == "locker_05") locker_item_e_05 = 1;
			if (transform.name == "locker_06") locker_item_e_06 = 1;
			if (transform.name == "locker_07") locker_item_e_07 = 1;
			if (transform.name == "locker_08") locker_item_e_08 = 1;
			UnityEngine.PlayerPrefs.SetInt("locker_item_e_01", locker_item_e_01);
			UnityEngine.PlayerPrefs.SetInt("locker_item_e_02", locker_item_e_02);
			UnityEngine.PlayerPrefs.SetInt("locker_item_e_03", locker_item_e_03);
			UnityEngine.PlayerPrefs.SetInt("locker_item_e_04", locker_item_e_04);
			UnityEngine.PlayerPrefs.SetInt("locker_item_e_05", locker_item_e_05);
			UnityEngine.PlayerPrefs.SetInt("locker_item_e_06", locker_item_e_06);
			UnityEngine.PlayerPrefs.SetInt("locker_item_e_07", locker_item_e_07);
			UnityEngine.PlayerPrefs.SetInt("locker_item_e_08", locker_item_e_08);
			// Destroy takes effect at the end of the frame and also ends the Start loop for this
			// object.
			Destroy(gameObject);
		}
		else
		{
			// With too little money only the two messages are sent, and money and flags stay as
			// they were.
			UnityEngine.GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", UnityEngine.SendMessageOptions.DontRequireReceiver);
			UnityEngine.GameObject.Find("Shop").SendMessage("Shop", UnityEngine.SendMessageOptions.DontRequireReceiver);
		}
	}
}
