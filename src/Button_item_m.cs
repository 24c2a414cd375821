/*
 * Set copies item_m into the shared Controller state for player object 01, saves it and plays a
 * tune.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;


[Serializable]
public class Button_item_m : MonoBehaviour
{
  public int item_m;

  /// <summary>
  /// This sets a default of 1, which a value serialized in the Unity inspector replaces.
  /// </summary>
  public Button_item_m()
  {
    item_m = 1;
  }

  public virtual void Set()
  {
    if (Controller.player_object == 1)
    {
      Controller.player_object_01_item_m = item_m;
    }
    PlayerPrefs.SetInt("player_object_01_item_m", Controller.player_object_01_item_m);
    GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", SendMessageOptions.DontRequireReceiver);
  }
}
