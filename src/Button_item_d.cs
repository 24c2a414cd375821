/*
 * Records which of ten item_d choices the player picked, taking the number from the clicked
 * button's name and storing it under the player_object_01_item_d PlayerPrefs key.
 */
using UnityEngine;
using System;

[Serializable]
public class Button_item_d : MonoBehaviour
{
    /// <summary>
    /// For example button_07 stores 7; a name outside button_01 to button_10 stores nothing, yet
    /// the paint sound below still plays.
    /// </summary>
    public virtual void Set()
    {
        if (transform.name == "button_01")
            PlayerPrefs.SetInt("player_object_01_item_d", 1);
        if (transform.name == "button_02")
            PlayerPrefs.SetInt("player_object_01_item_d", 2);
        if (transform.name == "button_03")
            PlayerPrefs.SetInt("player_object_01_item_d", 3);
        if (transform.name == "button_04")
            PlayerPrefs.SetInt("player_object_01_item_d", 4);
        if (transform.name == "button_05")
            PlayerPrefs.SetInt("player_object_01_item_d", 5);
        if (transform.name == "button_06")
            PlayerPrefs.SetInt("player_object_01_item_d", 6);
        if (transform.name == "button_07")
            PlayerPrefs.SetInt("player_object_01_item_d", 7);
        if (transform.name == "button_08")
            PlayerPrefs.SetInt("player_object_01_item_d", 8);
        if (transform.name == "button_09")
            PlayerPrefs.SetInt("player_object_01_item_d", 9);
        if (transform.name == "button_10")
            PlayerPrefs.SetInt("player_object_01_item_d", 10);
        GameObject.Find("Audio_Controller").SendMessage("Audio_Paint", SendMessageOptions.DontRequireReceiver);
    }
}
