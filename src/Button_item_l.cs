/*
 * Set stores item_l as player object 01's item, saves it to PlayerPrefs and triggers the
 * Audio_Tune sound.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;


[Serializable]
public class Button_item_l : MonoBehaviour
{
  public int item_l;

  public Button_item_l()
  {
    item_l = 1;
  }

  public virtual void Set()
  {
    if (Controller.player_object == 1)
    {
      Controller.player_object_01_item_l = item_l;
    }
    PlayerPrefs.SetInt("player_object_01_item_l", Controller.player_object_01_item_l);
    // DontRequireReceiver avoids an error when no script on Audio_Controller defines Audio_Tune.
    GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", SendMessageOptions.DontRequireReceiver);
  }
}
