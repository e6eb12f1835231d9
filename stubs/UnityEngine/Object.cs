// Stands in for the Unity engine: objects, components and the scene hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		static bool Alive(Object o) => !(o is null) && !o.destroyed;

		public static bool operator ==(Object a, Object b) => Alive(a) && Alive(b) ? ReferenceEquals(a, b) : !Alive(a) && !Alive(b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => base.Equals(o);
		public override int GetHashCode() => base.GetHashCode();

		public static T Instantiate<T>(T original) where T : Object
		{
			// Only a GameObject can be copied: a component passed here fails the cast, while Unity
			// copies its object and returns the copy's component.
			var kopya = Engine.Copy((GameObject)(Object)original);
			Engine.roots.Add(kopya);
			return (T)(Object)kopya;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var kopya = Instantiate(original);
			(kopya as GameObject).transform.position = position;
			(kopya as GameObject).transform.rotation = rotation;
			return kopya;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (var r in Engine.roots)
				foreach (var c in Engine.Active(r))
					if (type.IsInstanceOfType(c))
						return c;
			return null;
		}

		public static void Destroy(Object obj) => Engine.destroying.Add(obj);

		public static void DontDestroyOnLoad(Object target) => Engine.kept.Add((target as GameObject) ?? ((Component)target).gameObject);
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public RectTransform transform { get; }
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = new RectTransform { gameObject = this };
			components.Add(transform);
			if (inScene)
				Engine.roots.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		/// <summary>
		/// Only sets the flag: no OnEnable or OnDisable is sent, unlike Unity.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>()
		{
			foreach (var c in components)
				if (c is T t)
					return t;
			return default;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		// What Unity's serializer does for a script in a scene: public strings, lists and arrays start empty, not null.
		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.GetValue(c) == null && (f.FieldType == typeof(string) || f.FieldType.IsArray || f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)))
					f.SetValue(c, f.FieldType == typeof(string) ? "" : f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : Activator.CreateInstance(f.FieldType));
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			var parts = name.Split('/', StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length > 1)
			{
				GameObject o = Engine.roots.Find(r => r.name == parts[0] && r.activeSelf);
				for (int i = 1; i < parts.Length && o != null; i++)
					o = o.transform.children.Find(c => c.gameObject.name == parts[i] && c.gameObject.activeSelf)?.gameObject;
				return o;
			}
			foreach (var r in Engine.roots)
			{
				var o = FindIn(r, name);
				if (o != null)
					return o;
			}
			return null;
		}

		static GameObject FindIn(GameObject o, string name)
		{
			if (!o.activeSelf)
				return null;
			if (o.name == name)
				return o;
			foreach (var c in o.transform.children)
			{
				var found = FindIn(c.gameObject, name);
				if (found != null)
					return found;
			}
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public RectTransform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<IEnumerator> coroutines = new List<IEnumerator>();

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add(routine);
		}
	}

	public class Transform : Component
	{
		public Transform parent { get; private set; }
		internal readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// A plain field that ignores the parent: moving a parent leaves its children where they
		/// are, unlike Unity's world position.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (parent == null)
				Engine.roots.Remove(gameObject);
			else
				parent.children.Remove(this);
			parent = p;
			if (p == null)
				Engine.roots.Add(gameObject);
			else
				p.children.Add(this);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
}
