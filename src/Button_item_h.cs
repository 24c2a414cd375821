/*
 * Sets the item_h variant from this button only while Controller.player_object is 1, yet always
 * saves the current value and plays a sound.
 */
using UnityEngine;

public class Button_item_h : MonoBehaviour {
	
	public int item_h = 1;
	
	void Set () {
		if(Controller.player_object == 1) Controller.player_object_01_item_h = item_h;
		
		PlayerPrefs.SetInt("player_object_01_item_h", Controller.player_object_01_item_h);
		GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", SendMessageOptions.DontRequireReceiver);
	}
}
