/*
 * Shows the saved item b choice by putting one of ten textures, set in the inspector, on this
 * object's renderer. Start first sets Controller.player_object to 1 if it is 0 and applies the
 * current choice. It then starts Update_Item, which runs every 0.01 s. While Controller.can_play
 * is false, that loop reloads the value Button_item_b.Set saved and applies it again, so a new
 * pick shows at once. A texture is applied only while player_object is 1.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class item_b_Update : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture item_b_01;

	public UnityEngine.Texture item_b_02;

	public UnityEngine.Texture item_b_03;

	public UnityEngine.Texture item_b_04;

	public UnityEngine.Texture item_b_05;

	public UnityEngine.Texture item_b_06;

	public UnityEngine.Texture item_b_07;

	public UnityEngine.Texture item_b_08;

	public UnityEngine.Texture item_b_09;

	public UnityEngine.Texture item_b_10;

	private int material_number;

	[System.NonSerialized]
	public static int random_texture = 1;

	public virtual System.Collections.IEnumerator Start()
	{
		// The short wait means the Controller fields are read only after the other Start methods
		// of the same frame have run.
		yield return new UnityEngine.WaitForSeconds(0.01f);
		if (Controller.player_object == 0)
		{
			Controller.player_object = 1;
		}
		if (Controller.player_object == 1)
		{
			ApplyTexture();
		}
		StartCoroutine(Update_Item());
	}

	public virtual System.Collections.IEnumerator Update_Item()
	{
		while (true)
		{
			yield return new UnityEngine.WaitForSeconds(0.01f);
			if (!Controller.can_play)
			{
				// GetInt returns 0 when the key has never been saved. ApplyTexture then matches no
				// case and the texture stays as it was.
				Controller.player_object_01_item_b = UnityEngine.PlayerPrefs.GetInt("player_object_01_item_b");
				if (Controller.player_object == 0)
				{
					Controller.player_object = 1;
				}
				if (Controller.player_object == 1)
				{
					ApplyTexture();
				}
			}
		}
	}

	private void ApplyTexture()
	{
		// Only the values 1 to 10 change anything. For example, 3 picks item_b_03. Reading
		// material gives this renderer its own copy of the material, so other objects that share
		// it are not changed.
		if (Controller.player_object_01_item_b == 1)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = item_b_01;
		}
		if (Controller.player_object_01_item_b == 2)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = item_b_02;
		}
		if (Controller.player_object_01_item_b == 3)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = item_b_03;
		}
		if (Controller.player_object_01_item_b == 4)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = item_b_04;
		}
		if (Controller.player_object_01_item_b == 5)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = item_b_05;
		}
		if (Controller.player_object_01_item_b == 6)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = item_b_06;
		}
		if (Controller.player_object_01_item_b == 7)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = item_b_07;
		}
		if (Controller.player_object_01_item_b == 8)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = item_b_08;
		}
		if (Controller.player_object_01_item_b == 9)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = item_b_09;
		}
		if (Controller.player_object_01_item_b == 10)
		{
			GetComponent<UnityEngine.Renderer>().material.mainTexture = item_b_10;
		}
	}
}
