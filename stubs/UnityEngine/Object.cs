// Stand-in for the Unity engine, not a rebuild: the object, component and game object types, with
// only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string object_name;

		public virtual string name { get { return object_name; } set { object_name = value; } }

		// Takes effect at the end of the frame; the object goes with its children.
		public static void Destroy (Object obj)
		{
			if (obj is GameObject game_object) Engine.Destroy (game_object);
		}

		// An active copy of a game object, in the scene at the root, with copies of its components.
		public static T Instantiate<T> (T original) where T : Object
		{
			GameObject source = original as GameObject;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.components.Clear ();
			foreach (Component component in source.components)
			{
				Component clone = (Component) component.MemberwiseClone ();
				clone.game_object = copy;
				if (clone is MonoBehaviour script) script.started = false;
				copy.components.Add (clone);
			}
			copy.transform.parent = null;
			copy.transform.localPosition = source.transform.position;
			foreach (Component component in copy.components) Engine.Awake (component);
			return copy as T;
		}
	}

	public class Component : Object
	{
		internal GameObject game_object;

		public GameObject gameObject { get { return game_object; } }
		public Transform transform { get { return game_object.transform; } }
		public override string name { get { return game_object.name; } set { game_object.name = value; } }

		public T GetComponent<T> () where T : Component { return game_object.GetComponent<T> (); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the routine at once up to its first yield, then once its wait is over, frame by frame.
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Start_Routine (this, routine);
		}

		public static void print (object message)
		{
			Engine.Log (message == null ? "Null" : message.ToString ());
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool active_self = true;
		internal bool destroyed;

		public GameObject (string name)
		{
			this.name = name;
			Add (new Transform ());
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform> (); } }
		public bool activeSelf { get { return active_self; } }

		internal bool active_in_hierarchy
		{
			get { return active_self && !destroyed && (transform.parent == null || transform.parent.gameObject.active_in_hierarchy); }
		}

		public void SetActive (bool value) { active_self = value; }

		// A transform added to an object takes the place of the one it has, as a RectTransform does.
		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			if (component is Transform replacement)
			{
				Transform old = transform;
				replacement.parent = old.parent;
				replacement.localPosition = old.localPosition;
				replacement.localScale = old.localScale;
				foreach (GameObject other in Engine.objects) if (other.transform.parent == old) other.transform.parent = replacement;
				components.Remove (old);
			}
			Add (component);
			Engine.Awake (component);
			return component;
		}

		void Add (Component component)
		{
			component.game_object = this;
			components.Add (component);
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components) if (component is T found) return found;
			return null;
		}

		// Only active objects of the scene are found.
		public static GameObject Find (string name)
		{
			foreach (GameObject game_object in Engine.objects) if (game_object.name == name && game_object.active_in_hierarchy) return game_object;
			return null;
		}

		// Calls the named method on each script of the object; one that returns IEnumerator runs as a
		// coroutine. A script without it is passed over.
		public void SendMessage (string method_name, SendMessageOptions options)
		{
			foreach (Component component in components.ToArray ()) if (component is MonoBehaviour script) Engine.Call (script, method_name);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Transform parent;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform root { get { return parent == null ? this : parent.root; } }
	}

	public class RectTransform : Transform
	{
	}
}
