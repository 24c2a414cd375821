/*
 * Gives this object's renderer one of ten item_g textures, chosen by
 * Controller.player_object_01_item_g, only when Controller.player_object is 1. Start waits 0.1
 * seconds, defaults a stored 0 to 1 and applies the texture. Update then reapplies it every frame
 * while Controller.can_play is false. Values outside 1 to 10 leave the current texture in place.
 */
using UnityEngine;
using System.Collections;

public class item_g_update : MonoBehaviour {

	public Texture item_g_01;
	public Texture item_g_02;
	public Texture item_g_03;
	public Texture item_g_04;
	public Texture item_g_05;
	public Texture item_g_06;
	public Texture item_g_07;
	public Texture item_g_08;
	public Texture item_g_09;
	public Texture item_g_10;
	int material_number;

	/// <summary>
	/// Static and shared by every instance; this file only assigns it.
	/// </summary>
	public static int random_texture = 1;

	IEnumerator Start () {
		// Random.Range with int bounds excludes the upper one, so this yields 1 to 10.
		random_texture = Random.Range(1, 11);
		// The choice is read after this delay, so the value applied is whatever other scripts have
		// set by the end of the first tenth of a second.
		yield return new WaitForSeconds(0.1f);
			if (Controller.player_object == 1){
				if (Controller.player_object_01_item_g == 0) Controller.player_object_01_item_g = 1;
				// Reading Renderer.material gives this renderer its own material instance, so the
				// texture change does not reach other objects sharing the material.
				if (Controller.player_object_01_item_g == 1)  GetComponent<Renderer>().material.mainTexture = item_g_01;
				if (Controller.player_object_01_item_g == 2)  GetComponent<Renderer>().material.mainTexture = item_g_02;
				if (Controller.player_object_01_item_g == 3)  GetComponent<Renderer>().material.mainTexture = item_g_03;
				if (Controller.player_object_01_item_g == 4)  GetComponent<Renderer>().material.mainTexture = item_g_04;
				if (Controller.player_object_01_item_g == 5)  GetComponent<Renderer>().material.mainTexture = item_g_05;
				if (Controller.player_object_01_item_g == 6)  GetComponent<Renderer>().material.mainTexture = item_g_06;
				if (Controller.player_object_01_item_g == 7)  GetComponent<Renderer>().material.mainTexture = item_g_07;
				if (Controller.player_object_01_item_g == 8)  GetComponent<Renderer>().material.mainTexture = item_g_08;
				if (Controller.player_object_01_item_g == 9)  GetComponent<Renderer>().material.mainTexture = item_g_09;
				if (Controller.player_object_01_item_g == 10) GetComponent<Renderer>().material.mainTexture = item_g_10;
			}
	}

	void Update () {
		// While can_play is true the texture stays as last set, so a change of choice only appears
		// when play is not active.
		if (!Controller.can_play && Controller.player_object == 1){
			if (Controller.player_object_01_item_g == 0) Controller.player_object_01_item_g = 1;
			if (Controller.player_object_01_item_g == 1) GetComponent<Renderer>().material.mainTexture = item_g_01;
			if (Controller.player_object_01_item_g == 2) GetComponent<Renderer>().material.mainTexture = item_g_02;
			if (Controller.player_object_01_item_g == 3) GetComponent<Renderer>().material.mainTexture = item_g_03;
			if (Controller.player_object_01_item_g == 4) GetComponent<Renderer>().material.mainTexture = item_g_04;
			if (Controller.player_object_01_item_g == 5) GetComponent<Renderer>().material.mainTexture = item_g_05;
			if (Controller.player_object_01_item_g == 6) GetComponent<Renderer>().material.mainTexture = item_g_06;
			if (Controller.player_object_01_item_g == 7) GetComponent<Renderer>().material.mainTexture = item_g_07;
			if (Controller.player_object_01_item_g == 8) GetComponent<Renderer>().material.mainTexture = item_g_08;
			if (Controller.player_object_01_item_g == 9) GetComponent<Renderer>().material.mainTexture = item_g_09;
			if (Controller.player_object_01_item_g == 10) GetComponent<Renderer>().material.mainTexture = item_g_10;
		}
	}
}
