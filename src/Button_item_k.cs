/*
 * Set records item_k as player object 01's item, persists it, and asks the audio controller to
 * play a tune.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;


[Serializable]
public class Button_item_k : MonoBehaviour
{
  public int item_k;

  public Button_item_k()
  {
    item_k = 1;
  }

  public virtual void Set()
  {
    if (Controller.player_object == 1)
    {
      Controller.player_object_01_item_k = item_k;
    }
    // This save runs even when player_object isn't 1, rewriting the stored value unchanged.
    PlayerPrefs.SetInt("player_object_01_item_k", Controller.player_object_01_item_k);
    GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", SendMessageOptions.DontRequireReceiver);
  }
}
