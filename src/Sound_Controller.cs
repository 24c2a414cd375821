/*
 * Plays one of four music clips chosen by the static sound value 1 to 4, kept in PlayerPrefs under
 * "sound".
 */
using UnityEngine;
using UnityEngine.UI;

public class Sound_Controller : MonoBehaviour
{
	public static int sound = 1;
	public AudioClip audio_01, audio_02, audio_03, audio_04;

	void Start()
	{
		sound = PlayerPrefs.GetInt ("sound");
		// GetInt gives 0 for a missing key, so a first launch uses clip 1.
		if (sound == 0) sound = 1;
		Sound_Update ();
	}

	/// <summary>
	/// Set sound before calling this. A value outside 1 to 4 replays the previous clip.
	/// </summary>
	public void Sound_Update ()
	{
		GetComponent<AudioSource> ().Stop ();

		if (sound == 1) GetComponent<AudioSource> ().clip = audio_01;
		if (sound == 2) GetComponent<AudioSource> ().clip = audio_02;
		if (sound == 3) GetComponent<AudioSource> ().clip = audio_03;
		if (sound == 4) GetComponent<AudioSource> ().clip = audio_04;

		GetComponent<AudioSource> ().Play ();

		PlayerPrefs.SetInt ("sound", sound);
	}
}
