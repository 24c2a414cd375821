/// <summary>
/// Saves an item c choice from 1 to 10 under the PlayerPrefs key "player_object_01_item_c", picked
/// by this button object's name, then sends Audio_Paint to Audio_Controller.
/// </summary>
[System.Serializable]
public class Button_item_c : UnityEngine.MonoBehaviour
{
	public virtual void Set()
	{
		// Each name matches at most one branch. For example, "button_07" stores 7, while a name
		// that is not listed changes nothing.
		if (transform.name == "button_01")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_c", 1);
		}
		if (transform.name == "button_02")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_c", 2);
		}
		if (transform.name == "button_03")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_c", 3);
		}
		if (transform.name == "button_04")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_c", 4);
		}
		if (transform.name == "button_05")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_c", 5);
		}
		if (transform.name == "button_06")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_c", 6);
		}
		if (transform.name == "button_07")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_c", 7);
		}
		if (transform.name == "button_08")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_c", 8);
		}
		if (transform.name == "button_09")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_c", 9);
		}
		if (transform.name == "button_10")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_c", 10);
		}
		// The sound request is sent whether or not a value was stored. With DontRequireReceiver
		// there is no error if no component on Audio_Controller handles Audio_Paint.
		UnityEngine.GameObject.Find("Audio_Controller").SendMessage("Audio_Paint", UnityEngine.SendMessageOptions.DontRequireReceiver);
	}
}
