/*
 * Shows one of eight item_f objects, chosen by Controller.player_object_01_item_f, and keeps that
 * choice current. Start turns a stored 0 into 1, applies the choice once, and then launches
 * While_Update. While_Update reapplies the choice every 0.1 seconds for as long as it runs. Values
 * from 1 to 8 select item_f_01 to item_f_08. Any other value leaves every object's active state as
 * it was.
 */
using UnityEngine;
using System.Collections;

public class item_f_Update : MonoBehaviour {

	/// <summary>
	/// All eight references must be assigned in the inspector, since every branch calls SetActive
	/// on each of them.
	/// </summary>
	public GameObject item_f_01;
	public GameObject item_f_02;
	public GameObject item_f_03;
	public GameObject item_f_04;
	public GameObject item_f_05;
	public GameObject item_f_06;
	public GameObject item_f_07;
	public GameObject item_f_08;

	void Start () {

		// A value of 0 means no choice was made, so the first variant becomes the default; the
		// loop below does not repeat this, so a later 0 leaves the objects unchanged.
		if (Controller.player_object_01_item_f == 0) Controller.player_object_01_item_f = 1;

			// For example, a value of 3 activates item_f_03 and deactivates the other seven.
			if(Controller.player_object_01_item_f == 1){
				item_f_01.SetActive(true);
				item_f_02.SetActive(false);
				item_f_03.SetActive(false);
				item_f_04.SetActive(false);
				item_f_05.SetActive(false);
				item_f_06.SetActive(false);
				item_f_07.SetActive(false);
				item_f_08.SetActive(false);
			}
			// The branches are separate ifs rather than else-ifs, but at most one of them can
			// match a given value.
			if(Controller.player_object_01_item_f == 2){
				item_f_01.SetActive(false);
				item_f_02.SetActive(true);
				item_f_03.SetActive(false);
				item_f_04.SetActive(false);
				item_f_05.SetActive(false);
				item_f_06.SetActive(false);
				item_f_07.SetActive(false);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 3){
				item_f_01.SetActive(false);
				item_f_02.SetActive(false);
				item_f_03.SetActive(true);
				item_f_04.SetActive(false);
				item_f_05.SetActive(false);
				item_f_06.SetActive(false);
				item_f_07.SetActive(false);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 4){
				item_f_01.SetActive(false);
				item_f_02.SetActive(false);
				item_f_03.SetActive(false);
				item_f_04.SetActive(true);
				item_f_05.SetActive(false);
				item_f_06.SetActive(false);
				item_f_07.SetActive(false);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 5){
				item_f_01.SetActive(false);
				item_f_02.SetActive(false);
				item_f_03.SetActive(false);
				item_f_04.SetActive(false);
				item_f_05.SetActive(true);
				item_f_06.SetActive(false);
				item_f_07.SetActive(false);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 6){
				item_f_01.SetActive(false);
				item_f_02.SetActive(false);
				item_f_03.SetActive(false);
				item_f_04.SetActive(false);
				item_f_05.SetActive(false);
				item_f_06.SetActive(true);
				item_f_07.SetActive(false);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 7){
				item_f_01.SetActive(false);
				item_f_02.SetActive(false);
				item_f_03.SetActive(false);
				item_f_04.SetActive(false);
				item_f_05.SetActive(false);
				item_f_06.SetActive(false);
				item_f_07.SetActive(true);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 8){
				item_f_01.SetActive(false);
				item_f_02.SetActive(false);
				item_f_03.SetActive(false);
				item_f_04.SetActive(false);
				item_f_05.SetActive(false);
				item_f_06.SetActive(false);
				item_f_07.SetActive(false);
				item_f_08.SetActive(true);
			}
		
		// The coroutine's first pass runs right away, inside this same Start call, up to its first
		// yield.
		StartCoroutine(While_Update());
	}

	/// <summary>
	/// Polls instead of reacting to changes, so a new value written to
	/// Controller.player_object_01_item_f elsewhere shows up within about 0.1 seconds.
	/// </summary>
	IEnumerator While_Update () {
		while (true) {

			// Same mapping as in Start; each matching branch sets a full active pattern, so the
			// last state applied never leaves two variants visible.
			if(Controller.player_object_01_item_f == 1){
				item_f_01.SetActive(true);
				item_f_02.SetActive(false);
				item_f_03.SetActive(false);
				item_f_04.SetActive(false);
				item_f_05.SetActive(false);
				item_f_06.SetActive(false);
				item_f_07.SetActive(false);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 2){
				item_f_01.SetActive(false);
				item_f_02.SetActive(true);
				item_f_03.SetActive(false);
				item_f_04.SetActive(false);
				item_f_05.SetActive(false);
				item_f_06.SetActive(false);
				item_f_07.SetActive(false);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 3){
				item_f_01.SetActive(false);
				item_f_02.SetActive(false);
				item_f_03.SetActive(true);
				item_f_04.SetActive(false);
				item_f_05.SetActive(false);
				item_f_06.SetActive(false);
				item_f_07.SetActive(false);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 4){
				item_f_01.SetActive(false);
				item_f_02.SetActive(false);
				item_f_03.SetActive(false);
				item_f_04.SetActive(true);
				item_f_05.SetActive(false);
				item_f_06.SetActive(false);
				item_f_07.SetActive(false);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 5){
				item_f_01.SetActive(false);
				item_f_02.SetActive(false);
				item_f_03.SetActive(false);
				item_f_04.SetActive(false);
				item_f_05.SetActive(true);
				item_f_06.SetActive(false);
				item_f_07.SetActive(false);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 6){
				item_f_01.SetActive(false);
				item_f_02.SetActive(false);
				item_f_03.SetActive(false);
				item_f_04.SetActive(false);
				item_f_05.SetActive(false);
				item_f_06.SetActive(true);
				item_f_07.SetActive(false);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 7){
				item_f_01.SetActive(false);
				item_f_02.SetActive(false);
				item_f_03.SetActive(false);
				item_f_04.SetActive(false);
				item_f_05.SetActive(false);
				item_f_06.SetActive(false);
				item_f_07.SetActive(true);
				item_f_08.SetActive(false);
			}
			if(Controller.player_object_01_item_f == 8){
				item_f_01.SetActive(false);
				item_f_02.SetActive(false);
				item_f_03.SetActive(false);
				item_f_04.SetActive(false);
				item_f_05.SetActive(false);
				item_f_06.SetActive(false);
				item_f_07.SetActive(false);
				item_f_08.SetActive(true);
			}
			// The wait limits the check to ten times a second; the loop has no exit and ends only
			// when this GameObject is deactivated or destroyed.
			yield return new WaitForSeconds(0.1f);
		}
	}
}
