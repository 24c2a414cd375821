/// <summary>
/// Set writes this button's item_e number to Controller.player_object_01_item_e and saves it;
/// item_e_Update then shows the matching object.
/// </summary>
[System.Serializable]
public class Button_item_e : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Defaults to 1, but a value set in the Inspector replaces it.
	/// </summary>
	public int item_e;

	public Button_item_e()
	{
		item_e = 1;
	}

	public virtual void Set()
	{
		Controller.player_object_01_item_e = item_e;
		UnityEngine.PlayerPrefs.SetInt("player_object_01_item_e", Controller.player_object_01_item_e);
		UnityEngine.GameObject.Find("Audio_Controller").SendMessage("Audio_Tune", UnityEngine.SendMessageOptions.DontRequireReceiver);
		print(Controller.player_object_01_item_e.ToString());
	}
}
