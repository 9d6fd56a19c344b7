// Stand-in for the Unity engine: only the members that src/ and the example call. It has no frames,
// so Destroy leaves an object where it is.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static Object Instantiate (Object original)
		{
			// Unlike Unity, which copies the whole hierarchy and its active state, the copy gets
			// only position, scale and shallow clones of the components, no children, and is
			// active even when the source is not.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source._components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy._components.Add(clone);
			}
			return copy;
		}

		public static void Destroy (Object obj) {}
		public static void Destroy (Object obj, float t) {}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component {}

	public class GameObject : Object {
		internal List<Component> _components = new List<Component>();
		public Transform transform = new Transform();
		public bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
			transform.gameObject = this;
		}

		public GameObject gameObject => this;
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () where T : Component => (T)_components.Find(c => c is T);

		// Runs the new component's Awake, as the engine does.
		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			_components.Add(component);
			typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}
	}

	public class Transform : Component {
		Transform _parent;
		List<Transform> _children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent {
			get => _parent;
			set {
				_parent?._children.Remove(this);
				_parent = value;
				value?._children.Add(this);
			}
		}

		public int childCount => _children.Count;
		public Transform GetChild (int index) => _children[index];
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public static class Random {
		static System.Random _random = new System.Random();
		public static int Range (int min, int max) => _random.Next(min, max);
		public static float Range (float min, float max) => min + (float)_random.NextDouble() * (max - min);
	}

	public class TextAsset : Object {
		public string text;
	}

	/// <summary>
	/// A missing resource throws here, where Unity's Load gives null.
	/// </summary>
	public static class Resources {
		// The file of that name, any extension, under the output's Resources folder.
		public static Object Load (string path) => new TextAsset {
			text = File.ReadAllText(Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*")[0])
		};
	}
}
