// Stand-in for the Unity engine, not a rebuild: the value types, time, input, saved settings,
// rendering and audio, with only the members that the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float) Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public static class Mathf
	{
		// Eases current toward target as a critically damped spring that settles in about smoothTime,
		// over this frame's Time.deltaTime; velocity carries over between frames.
		public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime)
		{
			double omega = 2 / smoothTime;
			double dt = Time.deltaTime;
			double offset = current - target;
			double decay = Math.Exp (-omega * dt);
			double step = (currentVelocity + omega * offset) * dt;
			currentVelocity = (float) ((currentVelocity - omega * step) * decay);
			return (float) (target + (offset + step) * decay);
		}
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random ();

		// The upper bound is excluded.
		public static int Range (int min, int max) { return generator.Next (min, max); }
	}

	public static class Time
	{
		// The frame's time times timeScale.
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		RightArrow,
		LeftArrow,
		Escape
	}

	public static class Input
	{
		// True only in the frame in which the key went down or up.
		public static bool GetKeyDown (KeyCode key) { return Engine.keys_down.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return Engine.keys_up.Contains (key); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int> ();

		// A missing key reads as 0.
		public static int GetInt (string key) { return values.TryGetValue (key, out int value) ? value : 0; }
		public static void SetInt (string key, int value) { values[key] = value; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		// Counts scaled time, so a time scale of 0 holds it.
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public enum SendMessageOptions
	{
		DontRequireReceiver
	}

	// Blank placeholders for art and sound; a name tells them apart.
	public class Texture : Object { }
	public class Sprite : Object { }
	public class AudioClip : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		Material own_material;

		public Material material { get { return own_material ?? (own_material = new Material ()); } }
	}

	// Plays nothing aloud: it keeps the clip, the volume and whether it plays.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;

		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}
}
