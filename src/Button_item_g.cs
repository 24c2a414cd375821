/*
 * Applies this button's inspector value as the chosen item_g variant, saves it to PlayerPrefs and
 * plays a confirmation sound.
 */
using UnityEngine;

public class Button_item_g : MonoBehaviour {
	
	public int item_g = 1;
	
	void Set () {
		Controller.player_object_01_item_g = item_g;
		PlayerPrefs.SetInt("player_object_01_item_g", Controller.player_object_01_item_g);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", SendMessageOptions.DontRequireReceiver);
	}
}
