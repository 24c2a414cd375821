/// <summary>
/// Works the same way as the e-variant locker button, but keeps its own eight static flags under
/// the keys locker_item_f_01 to locker_item_f_08. A locker_03 button of this class and one of the
/// e-class are therefore owned separately. Start polls the saved flags each second and removes an
/// owned button. Unlock pays the 5000 price from Controller.money, marks the slot, saves every flag
/// plus the money, and removes the button.
/// </summary>
[System.Serializable]
public class Button_Locker_item_f : UnityEngine.MonoBehaviour
{
	private int locker_item_f;

	[System.NonSerialized]
	public static int locker_item_f_01;

	[System.NonSerialized]
	public static int locker_item_f_02;

	[System.NonSerialized]
	public static int locker_item_f_03;

	[System.NonSerialized]
	public static int locker_item_f_04;

	[System.NonSerialized]
	public static int locker_item_f_05;

	[System.NonSerialized]
	public static int locker_item_f_06;

	[System.NonSerialized]
	public static int locker_item_f_07;

	[System.NonSerialized]
	public static int locker_item_f_08;

	/// <summary>
	/// A float cost, so the int money balance is recomputed through a float subtraction and cast.
	/// </summary>
	private float price;

	public Button_Locker_item_f()
	{
		locker_item_f = 1;
		price = 5000;
	}

	public virtual System.Collections.IEnumerator Start()
	{
		// An endless one-second poll. Any key not yet saved reads as 0, meaning locked, so fresh
		// installs show every button.
		for (; ; ) {
			locker_item_f_01 = UnityEngine.PlayerPrefs.GetInt("locker_item_f_01");
			locker_item_f_02 = UnityEngine.PlayerPrefs.GetInt("locker_item_f_02");
			locker_item_f_03 = UnityEngine.PlayerPrefs.GetInt("locker_item_f_03");
			locker_item_f_04 = UnityEngine.PlayerPrefs.GetInt("locker_item_f_04");
			locker_item_f_05 = UnityEngine.PlayerPrefs.GetInt("locker_item_f_05");
			locker_item_f_06 = UnityEngine.PlayerPrefs.GetInt("locker_item_f_06");
			locker_item_f_07 = UnityEngine.PlayerPrefs.GetInt("locker_item_f_07");
			locker_item_f_08 = UnityEngine.PlayerPrefs.GetInt("locker_item_f_08");
			// Matching is by exact object name; an object with any other name stays, whatever the
			// flags hold.
			if (transform.name == "locker_01" && locker_item_f_01 == 1) Destroy(gameObject);
			if (transform.name == "locker_02" && locker_item_f_02 == 1) Destroy(gameObject);
			if (transform.name == "locker_03" && locker_item_f_03 == 1) Destroy(gameObject);
			if (transform.name == "locker_04" && locker_item_f_04 == 1) Destroy(gameObject);
			if (transform.name == "locker_05" && locker_item_f_05 == 1) Destroy(gameObject);
			if (transform.name == "locker_06" && locker_item_f_06 == 1) Destroy(gameObject);
			if (transform.name == "locker_07" && locker_item_f_07 == 1) Destroy(gameObject);
			if (transform.name == "locker_08" && locker_item_f_08 == 1) Destroy(gameObject);
			yield return new UnityEngine.WaitForSeconds(1);
		}
	}

	public virtual void Unlock()
	{
		// Example: 5000 money equals the price, so the check passes and leaves 0.
		if (Controller.money >= price)
		{
			Controller.money = (int)(Controller.money - price);
			UnityEngine.PlayerPrefs.SetInt("money", Controller.money);
			UnityEngine.GameObject.Find("Audio_Controller").SendMessage("Audio_Money", UnityEngine.SendMessageOptions.DontRequireReceiver);
			// The name picks the one flag to raise before all eight are persisted below, so
			// earlier purchases loaded by Start are written back unchanged.
			if (transform.name == "locker_01") locker_item_f_01 = 1;
			if (transform.name == "locker_02") locker_item_f_02 = 1;
			if (transform.name == "locker_03") locker_item_f_03 = 1;
			if (transform.name == "locker_04") locker_item_f_04 = 1;
			if (transform.name == "locker_05") locker_item_f_05 = 1;
			if (transform.name == "locker_06") locker_item_f_06 = 1;
			if (transform.name == "locker_07") locker_item_f_07 = 1;
			if (transform.name == "locker_08") locker_item_f_08 = 1;
			UnityEngine.PlayerPrefs.SetInt("locker_item_f_01", locker_item_f_01);
			UnityEngine.PlayerPrefs.SetInt("locker_item_f_02", locker_item_f_02);
			UnityEngine.PlayerPrefs.SetInt("locker_item_f_03", locker_item_f_03);
			UnityEngine.PlayerPrefs.SetInt("locker_item_f_04", locker_item_f_04);
			UnityEngine.PlayerPrefs.SetInt("locker_item_f_05", locker_item_f_05);
			UnityEngine.PlayerPrefs.SetInt("locker_item_f_06", locker_item_f_06);
			UnityEngine.PlayerPrefs.SetInt("locker_item_f_07", locker_item_f_07);
			UnityEngine.PlayerPrefs.SetInt("locker_item_f_08", locker_item_f_08);
			// The button disappears at frame end, taking its polling coroutine with it.
			Destroy(gameObject);
		}
		else
		{
			// The failure path only plays a sound and notifies the Shop object; nothing is saved.
			UnityEngine.GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", UnityEngine.SendMessageOptions.DontRequireReceiver);
			UnityEngine.GameObject.Find("Shop").SendMessage("Shop", UnityEngine.SendMessageOptions.DontRequireReceiver);
		}
	}
}
