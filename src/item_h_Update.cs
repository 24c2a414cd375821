/*
 * Gives this object's renderer one of ten item_h textures, chosen by
 * Controller.player_object_01_item_h, while Controller.player_object is 1. After a 0.1-second
 * delay Start applies the choice once. Update then reapplies it each frame whenever
 * Controller.can_play is false, unless this object's root is named Challenger. A value outside 1
 * to 10 leaves the texture unchanged.
 */
using UnityEngine;
using System.Collections;

public class item_h_Update : MonoBehaviour {

	public Texture item_h_01;
	public Texture item_h_02;
	public Texture item_h_03;
	public Texture item_h_04;
	public Texture item_h_05;
	public Texture item_h_06;
	public Texture item_h_07;
	public Texture item_h_08;
	public Texture item_h_09;
	public Texture item_h_10;
	int material_number;

	public static int random_texture = 1;

	IEnumerator Start () {
		// Gives 1 to 10, as the int overload of Random.Range excludes its upper bound; nothing in
		// this file reads the result.
		random_texture = Random.Range(1, 11);
		yield return new WaitForSeconds(0.1f);
			// Unlike in item_g_update, the 0-to-1 default comes before the player_object check, so
			// it applies even when player_object is not 1.
			if (Controller.player_object_01_item_h == 0) Controller.player_object_01_item_h = 1;
			if (Controller.player_object == 1){
			if (Controller.player_object_01_item_h == 1)  GetComponent<Renderer>().material.mainTexture = item_h_01;
			if (Controller.player_object_01_item_h == 2)  GetComponent<Renderer>().material.mainTexture = item_h_02;
			if (Controller.player_object_01_item_h == 3)  GetComponent<Renderer>().material.mainTexture = item_h_03;
			if (Controller.player_object_01_item_h == 4)  GetComponent<Renderer>().material.mainTexture = item_h_04;
			if (Controller.player_object_01_item_h == 5)  GetComponent<Renderer>().material.mainTexture = item_h_05;
			if (Controller.player_object_01_item_h == 6)  GetComponent<Renderer>().material.mainTexture = item_h_06;
			if (Controller.player_object_01_item_h == 7)  GetComponent<Renderer>().material.mainTexture = item_h_07;
			if (Controller.player_object_01_item_h == 8)  GetComponent<Renderer>().material.mainTexture = item_h_08;
			if (Controller.player_object_01_item_h == 9)  GetComponent<Renderer>().material.mainTexture = item_h_09;
			if (Controller.player_object_01_item_h == 10) GetComponent<Renderer>().material.mainTexture = item_h_10;
			}
	}

	void Update () {
		// The root-name test keeps objects under a Challenger hierarchy from following the
		// player's choice; Update has no 0 default, so a 0 here leaves the texture as it is.
		if (!Controller.can_play && transform.root.name != "Challenger" && Controller.player_object == 1){
			if (Controller.player_object_01_item_h == 1) GetComponent<Renderer>().material.mainTexture = item_h_01;
			if (Controller.player_object_01_item_h == 2) GetComponent<Renderer>().material.mainTexture = item_h_02;
			if (Controller.player_object_01_item_h == 3) GetComponent<Renderer>().material.mainTexture = item_h_03;
			if (Controller.player_object_01_item_h == 4) GetComponent<Renderer>().material.mainTexture = item_h_04;
			if (Controller.player_object_01_item_h == 5) GetComponent<Renderer>().material.mainTexture = item_h_05;
			if (Controller.player_object_01_item_h == 6) GetComponent<Renderer>().material.mainTexture = item_h_06;
			if (Controller.player_object_01_item_h == 7) GetComponent<Renderer>().material.mainTexture = item_h_07;
			if (Controller.player_object_01_item_h == 8) GetComponent<Renderer>().material.mainTexture = item_h_08;
			if (Controller.player_object_01_item_h == 9) GetComponent<Renderer>().material.mainTexture = item_h_09;
			if (Controller.player_object_01_item_h == 10) GetComponent<Renderer>().material.mainTexture = item_h_10;
		}
	}
}
