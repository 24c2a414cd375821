// Stand-in for the Unity engine, not a rebuild: the host's part. It keeps the scene's objects, runs
// frames as the engine would (Awake when added, Start before the first Update, Update, the
// coroutines whose wait is over, then what was destroyed goes) and takes key presses. What a
// script prints, and what it throws, goes to the standard error as the engine's log.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resume_at;
			public int last_frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly HashSet<KeyCode> keys_down = new HashSet<KeyCode> ();
		internal static readonly HashSet<KeyCode> keys_up = new HashSet<KeyCode> ();
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly List<GameObject> doomed = new List<GameObject> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static double time;
		static int frame_count;

		// The objects of the scene, active or not.
		public static IReadOnlyList<GameObject> scene { get { return objects; } }

		// Empties the scene, as a game does when it loads the next one; saved settings stay.
		public static void New_Scene ()
		{
			objects.Clear ();
			routines.Clear ();
			doomed.Clear ();
			keys_down.Clear ();
			keys_up.Clear ();
		}

		// A new start of the host: an empty scene, no saved settings, time at normal speed.
		public static void Reset ()
		{
			New_Scene ();
			PlayerPrefs.values.Clear ();
			Time.timeScale = 1;
		}

		// The key goes down, or up, in the next frame.
		public static void Key_Down (KeyCode key) { keys_down.Add (key); }
		public static void Key_Up (KeyCode key) { keys_up.Add (key); }

		// Runs frames of 0.02 s for about this many seconds.
		public static void Run (float seconds)
		{
			for (int frames = (int) Math.Round (seconds / 0.02f); frames > 0; frames--) Frame (0.02f);
		}

		public static void Frame (float seconds)
		{
			frame_count++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;

			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject game_object in objects.ToArray ())
				foreach (Component component in game_object.components) if (component is MonoBehaviour script) scripts.Add (script);
			foreach (MonoBehaviour script in scripts)
			{
				if (script.started || !Running (script)) continue;
				script.started = true;
				Call (script, "Start");
			}
			foreach (MonoBehaviour script in scripts) if (script.started && Running (script)) Call (script, "Update");

			// A routine on an object that went inactive stops; one whose wait is over goes on.
			foreach (Routine routine in routines.ToArray ())
			{
				if (!routine.owner.gameObject.active_in_hierarchy) routines.Remove (routine);
				else if (routine.last_frame < frame_count && routine.resume_at <= time + 0.0001) Step (routine);
			}

			foreach (GameObject gone in doomed)
				foreach (GameObject game_object in objects.ToArray ()) if (Under (game_object.transform, gone.transform)) game_object.destroyed = true;
			doomed.Clear ();
			objects.RemoveAll (game_object => game_object.destroyed);
			routines.RemoveAll (routine => routine.owner.gameObject.destroyed);

			keys_down.Clear ();
			keys_up.Clear ();
		}

		static bool Running (MonoBehaviour script)
		{
			return script.enabled && script.gameObject.active_in_hierarchy;
		}

		static bool Under (Transform transform, Transform root)
		{
			for (; transform != null; transform = transform.parent) if (transform == root) return true;
			return false;
		}

		internal static void Destroy (GameObject game_object)
		{
			if (!doomed.Contains (game_object)) doomed.Add (game_object);
		}

		internal static void Awake (Component component)
		{
			if (component is MonoBehaviour script) Call (script, "Awake");
		}

		// Finds the method by name whatever its access; one that returns IEnumerator runs as a
		// coroutine. A script without it is passed over.
		internal static void Call (MonoBehaviour script, string method_name)
		{
			string key = script.GetType ().FullName + "." + method_name;
			if (!methods.TryGetValue (key, out MethodInfo method))
			{
				for (Type type = script.GetType (); method == null && type != typeof (MonoBehaviour); type = type.BaseType)
					method = type.GetMethod (method_name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = method;
			}
			if (method == null) return;
			try
			{
				if (method.Invoke (script, null) is IEnumerator routine) Start_Routine (script, routine);
			}
			catch (TargetInvocationException e)
			{
				Log_Exception (key, e.InnerException);
			}
		}

		internal static void Start_Routine (MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add (routine);
			Step (routine);
		}

		static void Step (Routine routine)
		{
			try
			{
				routine.last_frame = frame_count;
				if (!routine.steps.MoveNext ())
				{
					routines.Remove (routine);
					return;
				}
				WaitForSeconds wait = routine.steps.Current as WaitForSeconds;
				routine.resume_at = time + (wait == null ? 0 : wait.seconds);
			}
			catch (Exception e)
			{
				routines.Remove (routine);
				Log_Exception (routine.owner.GetType ().FullName + " coroutine", e);
			}
		}

		static void Log_Exception (string where, Exception e)
		{
			Log (where + ": " + e.GetType ().Name + ": " + e.Message);
		}

		internal static void Log (string message)
		{
			Console.Error.WriteLine (message);
		}
	}
}
