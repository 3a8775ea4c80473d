// Stand-in for the Unity engine: only the members that the game's scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class HideInInspector : Attribute {}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class GameObject {
		private readonly List<MonoBehaviour> components = new List<MonoBehaviour> ();
		public bool activeSelf { get; private set; } = true;

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			// Creates the component with new and calls no Awake, unlike Unity, which runs Awake
			// when a component is added.
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		public T GetComponent<T>() where T : class
		{
			foreach (MonoBehaviour component in components)
				if (component is T found)
					return found;
			return null;
		}
		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	public class MonoBehaviour {
		public GameObject gameObject { get; internal set; }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour {
		public string text;
	}
}
