/*
 * Holds a reference to a shield GameObject; its Update does nothing.
 */
using UnityEngine;

public class Shield : MonoBehaviour {

	public GameObject shield;

	void Update () 
	{
		
	}
}
