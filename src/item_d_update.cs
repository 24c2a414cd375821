/// <summary>
/// Puts one of ten Inspector textures on this object's renderer, chosen by
/// Controller.player_object_01_item_d from 1 to 10. Start applies the choice once after a short
/// wait and then starts Update_Item. Update_Item re-applies it every 0.01 seconds, but only while
/// Controller.can_play is false, reloading the number from the PlayerPrefs key
/// player_object_01_item_d first. During play the texture is left as it was.
/// </summary>
[System.Serializable]
public class item_d_update : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture item_d_01;

	public UnityEngine.Texture item_d_02;

	public UnityEngine.Texture item_d_03;

	public UnityEngine.Texture item_d_04;

	public UnityEngine.Texture item_d_05;

	public UnityEngine.Texture item_d_06;

	public UnityEngine.Texture item_d_07;

	public UnityEngine.Texture item_d_08;

	public UnityEngine.Texture item_d_09;

	public UnityEngine.Texture item_d_10;

	private int material_number;

	[System.NonSerialized]
	public static int random_texture = 1;

	/// <summary>
	/// Start yields, so Unity runs it as a coroutine.
	/// </summary>
	public virtual System.Collections.IEnumerator Start()
	{
		// Resumes on a later frame, after other objects' Start methods of the starting frame have
		// run.
		yield return new UnityEngine.WaitForSeconds(0.01f);
		// A player_object of 0 is treated as 1 and written back to Controller.
		if (Controller.player_object == 0) Controller.player_object = 1;
		if (Controller.player_object == 1)
		{
			// Uses the in-memory Controller value, not PlayerPrefs. A value outside 1 to 10 keeps
			// the renderer's current texture. Renderer.material gives this renderer its own
			// material instance, so other objects sharing the material are not changed.
			if (Controller.player_object_01_item_d == 1) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_01;
			if (Controller.player_object_01_item_d == 2) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_02;
			if (Controller.player_object_01_item_d == 3) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_03;
			if (Controller.player_object_01_item_d == 4) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_04;
			if (Controller.player_object_01_item_d == 5) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_05;
			if (Controller.player_object_01_item_d == 6) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_06;
			if (Controller.player_object_01_item_d == 7) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_07;
			if (Controller.player_object_01_item_d == 8) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_08;
			if (Controller.player_object_01_item_d == 9) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_09;
			if (Controller.player_object_01_item_d == 10) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_10;
		}
		// Started only after the first texture is set, so the polling loop never runs before
		// Start's choice.
		StartCoroutine(Update_Item());
	}

	public virtual System.Collections.IEnumerator Update_Item()
	{
		for (; ; ) {
			// Waiting first means each pass, including the first, comes at least 0.01 seconds
			// after the previous one.
			yield return new UnityEngine.WaitForSeconds(0.01f);
			// While can_play is true the loop only waits, so a texture change saved during play
			// appears once can_play turns false.
			if (!Controller.can_play)
			{
				// A key never saved reads 0, which matches no branch below and leaves the texture
				// unchanged.
				Controller.player_object_01_item_d = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_d");
				if (Controller.player_object == 0) Controller.player_object = 1;
				if (Controller.player_object == 1)
				{
					if (Controller.player_object_01_item_d == 1) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_01;
					if (Controller.player_object_01_item_d == 2) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_02;
					if (Controller.player_object_01_item_d == 3) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_03;
					if (Controller.player_object_01_item_d == 4) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_04;
					if (Controller.player_object_01_item_d == 5) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_05;
					if (Controller.player_object_01_item_d == 6) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_06;
					if (Controller.player_object_01_item_d == 7) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_07;
					if (Controller.player_object_01_item_d == 8) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_08;
					if (Controller.player_object_01_item_d == 9) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_09;
					if (Controller.player_object_01_item_d == 10) GetComponent<UnityEngine.Renderer>().material.mainTexture = item_d_10;
				}
			}
		}
	}
}
