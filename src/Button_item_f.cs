/// <summary>
/// Set stores this button's item_f number for player object 1 and saves the current value,
/// whichever it is.
/// </summary>
[System.Serializable]
public class Button_item_f : UnityEngine.MonoBehaviour
{
	public int item_f;

	public Button_item_f()
	{
		item_f = 1;
	}

	public virtual void Set()
	{
		// When player_object is not 1 the value is left alone, and the save below rewrites the old
		// value.
		if (Controller.player_object == 1) Controller.player_object_01_item_f = item_f;
		UnityEngine.PlayerPrefs.SetInt("player_object_01_item_f", Controller.player_object_01_item_f);
		UnityEngine.GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", UnityEngine.SendMessageOptions.DontRequireReceiver);
	}
}
