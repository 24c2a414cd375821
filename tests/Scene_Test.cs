using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new scene, cleared PlayerPrefs and fresh values of the statics that no
/// script resets.
/// </summary>
public abstract class Scene_Test
{
	protected Scene_Test ()
	{
		Engine.Reset ();
		Controller.player_object = 0;
		Player_Position.position = 2;
		Canvas_GameMode.gamemode = 1;
	}

	// A race in this mode, run until the intro has shown the control buttons.
	protected static void Race (int mode)
	{
		Scenes.Race (mode);
		Engine.Run (3.1f);
	}

	protected static T Add<T> (string name) where T : Component, new()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	protected static void Click (string name, string handler)
	{
		Click (GameObject.Find (name), handler);
	}

	protected static void Click (GameObject button, string handler)
	{
		button.SendMessage (handler, SendMessageOptions.DontRequireReceiver);
	}

	protected static int Count (string name)
	{
		return Engine.scene.Count (o => o.name == name);
	}

	protected static string Text (string name)
	{
		return GameObject.Find (name).GetComponent<Text> ().text;
	}

	// What the scripts send to the bare object of this name.
	protected static List<string> Listen (string name)
	{
		return (GameObject.Find (name) ?? new GameObject (name)).AddComponent<Heard> ().messages;
	}
}

/// <summary>
/// Stands on a bare object (Audio_Controller, Shop, a checkpoint creator) and records the messages
/// that the scripts send to it.
/// </summary>
public class Heard : MonoBehaviour
{
	public List<string> messages = new List<string> ();

	void Audio_Paint () { messages.Add ("Audio_Paint"); }
	void Audio_Tune () { messages.Add ("Audio_Tune"); }
	void Audio_Money () { messages.Add ("Audio_Money"); }
	void Audio_Cant () { messages.Add ("Audio_Cant"); }
	void Shop () { messages.Add ("Shop"); }
	void Create_ChecPoint_Final () { messages.Add ("Create_ChecPoint_Final"); }
}
