/*
 * Sells one locker slot for the item_h set and keeps it in step with saved progress. Every second,
 * Start copies the eight item_h purchase flags from PlayerPrefs into statics shared by every
 * instance. It destroys this object once the flag for its own name, locker_01 to locker_08, equals
 * 1. Unlock charges 5000 and persists both the new money and the flags, then removes the object.
 * With too little money it plays a refusal sound and sends the Shop object a message instead.
 */
using UnityEngine;
using System.Collections;

public class Button_Locker_item_h : MonoBehaviour {

	int locker_item_h = 1;
	/// <summary>
	/// Shared across instances; each flag is 0 until bought and 1 afterwards, and a PlayerPrefs key
	/// that was never saved reads back as 0.
	/// </summary>
	public static int locker_item_h_01;
	public static int locker_item_h_02;
	public static int locker_item_h_03;
	public static int locker_item_h_04;
	public static int locker_item_h_05;
	public static int locker_item_h_06;
	public static int locker_item_h_07;
	public static int locker_item_h_08;
	/// <summary>
	/// A float price, so the subtraction below is done in float and cast back to int before it is
	/// stored.
	/// </summary>
	float price = 5000;

	IEnumerator Start () {
		while (true) {
			
			locker_item_h_01 = PlayerPrefs.GetInt("locker_item_h_01");
			locker_item_h_02 = PlayerPrefs.GetInt("locker_item_h_02");
			locker_item_h_03 = PlayerPrefs.GetInt("locker_item_h_03");
			locker_item_h_04 = PlayerPrefs.GetInt("locker_item_h_04");
			locker_item_h_05 = PlayerPrefs.GetInt("locker_item_h_05");
			locker_item_h_06 = PlayerPrefs.GetInt("locker_item_h_06");
			locker_item_h_07 = PlayerPrefs.GetInt("locker_item_h_07");
			locker_item_h_08 = PlayerPrefs.GetInt("locker_item_h_08");
			
			// Destroy is deferred to the end of the frame, so the coroutine stops then together
			// with the object.
			if(transform.name == "locker_01" && locker_item_h_01 == 1) Destroy(gameObject);
			if(transform.name == "locker_02" && locker_item_h_02 == 1) Destroy(gameObject);
			if(transform.name == "locker_03" && locker_item_h_03 == 1) Destroy(gameObject);
			if(transform.name == "locker_04" && locker_item_h_04 == 1) Destroy(gameObject);
			if(transform.name == "locker_05" && locker_item_h_05 == 1) Destroy(gameObject);
			if(transform.name == "locker_06" && locker_item_h_06 == 1) Destroy(gameObject);
			if(transform.name == "locker_07" && locker_item_h_07 == 1) Destroy(gameObject);
			if(transform.name == "locker_08" && locker_item_h_08 == 1) Destroy(gameObject);
			
			yield return new WaitForSeconds(1);
		}
	}
	
	void Unlock () {
		if(Controller.money < price) {   GameObject.Find("Audio_Controller").SendMessage("Audio_Cant", SendMessageOptions.DontRequireReceiver);
			GameObject.Find("Shop").SendMessage("Shop", SendMessageOptions.DontRequireReceiver);
		} 
		else { 
			
			Controller.money = (int)(Controller.money - price);
			PlayerPrefs.SetInt("money", Controller.money);
			GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
			
			// A name outside locker_01 to locker_08 sets no flag, but money is still deducted and
			// the object still destroyed.
			if(transform.name == "locker_01") locker_item_h_01 = 1;
			if(transform.name == "locker_02") locker_item_h_02 = 1;
			if(transform.name == "locker_03") locker_item_h_03 = 1;
			if(transform.name == "locker_04") locker_item_h_04 = 1;
			if(transform.name == "locker_05") locker_item_h_05 = 1;
			if(transform.name == "locker_06") locker_item_h_06 = 1;
			if(transform.name == "locker_07") locker_item_h_07 = 1;
			if(transform.name == "locker_08") locker_item_h_08 = 1;
			
			// All eight keys are rewritten from the statics, so flags bought by other lockers this
			// session are saved as well.
			PlayerPrefs.SetInt("locker_item_h_01", locker_item_h_01);
			PlayerPrefs.SetInt("locker_item_h_02", locker_item_h_02);
			PlayerPrefs.SetInt("locker_item_h_03", locker_item_h_03);
			PlayerPrefs.SetInt("locker_item_h_04", locker_item_h_04);
			PlayerPrefs.SetInt("locker_item_h_05", locker_item_h_05);
			PlayerPrefs.SetInt("locker_item_h_06", locker_item_h_06);
			PlayerPrefs.SetInt("locker_item_h_07", locker_item_h_07);
			PlayerPrefs.SetInt("locker_item_h_08", locker_item_h_08);
			
			Destroy(gameObject);
		}
	}
}
