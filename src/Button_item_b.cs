/// <summary>
/// Saves an item b choice from 1 to 10 in PlayerPrefs, picked by the name of the button object this
/// script sits on, then asks Audio_Controller to play Audio_Paint. The saved value goes under the
/// "player_object_01_item_b" key, which item_b_Update reads back to choose a texture.
/// </summary>
[System.Serializable]
public class Button_item_b : UnityEngine.MonoBehaviour
{
	public virtual void Set()
	{
		// The names are distinct, so at most one branch runs. A name outside button_01 to
		// button_10 leaves the stored value as it was.
		if (transform.name == "button_01")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_b", 1);
		}
		if (transform.name == "button_02")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_b", 2);
		}
		if (transform.name == "button_03")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_b", 3);
		}
		if (transform.name == "button_04")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_b", 4);
		}
		if (transform.name == "button_05")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_b", 5);
		}
		if (transform.name == "button_06")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_b", 6);
		}
		if (transform.name == "button_07")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_b", 7);
		}
		if (transform.name == "button_08")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_b", 8);
		}
		if (transform.name == "button_09")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_b", 9);
		}
		if (transform.name == "button_10")
		{
			UnityEngine.PlayerPrefs.SetInt("player_object_01_item_b", 10);
		}
		print(transform.name);
		// The sound request is sent even when no button name matched. DontRequireReceiver means
		// there is no error if nothing on that object defines Audio_Paint.
		UnityEngine.GameObject.Find("Audio_Controller").SendMessage("Audio_Paint", UnityEngine.SendMessageOptions.DontRequireReceiver);
	}
}
