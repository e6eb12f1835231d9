// Stands in for the Unity engine: the player loop that Unity runs. Frames send the scripts' messages, move
// Rigidbody2Ds and raise triggers, carry out Destroy and LoadLevel; the start and the tests call it to run the game.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		public static Action<int> LevelBuilder;
		internal static List<GameObject> roots = new List<GameObject>();
		internal static HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static List<Object> destroying = new List<Object>();
		internal static float clock;
		static int? level;
		static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		public static void Clear()
		{
			foreach (var r in roots)
				Kill(r);
			roots.Clear();
			kept.Clear();
			destroying.Clear();
			touching.Clear();
			level = null;
		}

		// A prefab: kept out of the hierarchy, so that only its copies get messages.
		public static GameObject Prefab(GameObject go)
		{
			roots.Remove(go);
			return go;
		}

		internal static void Load(int n) => level = n;

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - FrameTime / 2; t += FrameTime)
				Frame();
		}

		// A frame; input, when given, comes after Update, as Unity's event system handles it.
		public static void Frame(Action input = null)
		{
			var all = new List<Component>();
			foreach (var r in roots.ToArray())
				all.AddRange(Active(r));
			// Awake and Start wait for the next frame, while Unity calls Awake during AddComponent
			// or Instantiate on an active object.
			foreach (var c in all)
				if (!c.awoken)
				{
					c.awoken = true;
					Send(c, "Awake");
				}
			foreach (var c in all)
				if (!c.started && c.gameObject.activeInHierarchy)
				{
					c.started = true;
					Send(c, "Start");
				}
			Time.deltaTime = FrameTime * Time.timeScale;
			clock += Time.deltaTime;
			if (Time.timeScale > 0)
			{
				Each(all, "FixedUpdate");
				Physics(all);
			}
			// Unlike Unity, messages reach behaviours whose enabled is false; only inactive or
			// destroyed components are skipped.
			Each(all, "Update");
			if (input != null)
				Try(() => { input(); return true; });
			// Each coroutine step lasts one frame whatever it yields, unlike Unity, where a
			// WaitForSeconds delays the next step.
			foreach (var c in all)
				if (c is MonoBehaviour m && c.gameObject.activeInHierarchy)
					foreach (var routine in m.coroutines.ToArray())
						if (!Try(() => routine.MoveNext()))
							m.coroutines.Remove(routine);
			// Only GameObjects are removed here; a destroyed component is ignored, unlike Unity,
			// which removes it.
			foreach (var o in destroying.ToArray())
				if (o is GameObject go)
				{
					if (go.transform.parent == null)
						roots.Remove(go);
					else
						go.transform.parent.children.Remove(go.transform);
					Kill(go);
				}
			destroying.Clear();
			if (level is int n)
			{
				level = null;
				foreach (var r in roots.ToArray())
					if (!kept.Contains(r))
					{
						roots.Remove(r);
						Kill(r);
					}
				LevelBuilder(n);
			}
		}

		public static void PointerEnter(GameObject go)
		{
			foreach (var c in go.components.ToArray())
				if (c is IPointerEnterHandler h)
					Try(() => { h.OnPointerEnter(new PointerEventData()); return true; });
		}

		public static void PointerExit(GameObject go)
		{
			foreach (var c in go.components.ToArray())
				if (c is IPointerExitHandler h)
					Try(() => { h.OnPointerExit(new PointerEventData()); return true; });
		}

		// The components of an object and its children, depth first, while they are active.
		internal static List<Component> Active(GameObject o, List<Component> all = null)
		{
			all ??= new List<Component>();
			if (o.activeSelf)
			{
				all.AddRange(o.components);
				foreach (var c in o.transform.children.ToArray())
					Active(c.gameObject, all);
			}
			return all;
		}

		static void Kill(GameObject o)
		{
			o.destroyed = true;
			foreach (var c in o.components)
				c.destroyed = true;
			foreach (var c in o.transform.children)
				Kill(c.gameObject);
		}

		static void Each(List<Component> all, string message)
		{
			foreach (var c in all)
				if (c.gameObject.activeInHierarchy && !c.destroyed)
					Send(c, message);
		}

		static void Send(Component c, string message, params object[] args)
		{
			var m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				Try(() => m.Invoke(c, args));
		}

		static bool Try(Func<object> f)
		{
			try
			{
				return f() is bool b ? b : true;
			}
			catch (Exception e)
			{
				if (e is TargetInvocationException)
					e = e.InnerException;
				Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + e.TargetSite?.DeclaringType?.Name + "." + e.TargetSite?.Name + ")");
				return false;
			}
		}

		/// <summary>
		/// Bodies move only by their velocity, with none of the gravity Unity gives a Rigidbody2D
		/// by default, and overlaps raise only OnTriggerEnter2D whether or not a collider is a
		/// trigger; no exit or stay message is sent.
		/// </summary>
		static void Physics(List<Component> all)
		{
			foreach (var c in all)
				if (c is Rigidbody2D rb && c.gameObject.activeInHierarchy)
					rb.transform.position = new Vector3(rb.transform.position.x + rb.velocity.x * Time.deltaTime, rb.transform.position.y + rb.velocity.y * Time.deltaTime, rb.transform.position.z);
			var boxes = all.FindAll(c => c is BoxCollider2D && c.gameObject.activeInHierarchy && !c.destroyed).ConvertAll(c => (BoxCollider2D)c);
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider2D a = boxes[i], b = boxes[j];
					if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null)
						continue;
					if (!Overlap(a, b))
						touching.Remove((a, b));
					else if (touching.Add((a, b)))
					{
						foreach (var c in a.gameObject.components.ToArray())
							Send(c, "OnTriggerEnter2D", b);
						foreach (var c in b.gameObject.components.ToArray())
							Send(c, "OnTriggerEnter2D", a);
					}
				}
		}

		static bool Overlap(BoxCollider2D a, BoxCollider2D b)
		{
			float ax = a.transform.position.x + a.offset.x, ay = a.transform.position.y + a.offset.y;
			float bx = b.transform.position.x + b.offset.x, by = b.transform.position.y + b.offset.y;
			return Math.Abs(ax - bx) < (a.size.x + b.size.x) / 2 && Math.Abs(ay - by) < (a.size.y + b.size.y) / 2;
		}

		internal static GameObject Copy(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			var copy = Copy(original, map, original.name + "(Clone)");
			foreach (var c in map.Values)
				if (c is Component && !(c is Transform))
				for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object o && map.TryGetValue(o, out var to))
							f.SetValue(c, to);
			return copy;
		}

		static GameObject Copy(GameObject o, Dictionary<Object, Object> map, string name)
		{
			var copy = new GameObject(name, false) { tag = o.tag };
			copy.SetActive(o.activeSelf);
			map[o] = copy;
			map[o.transform] = copy.transform;
			copy.transform.position = o.transform.position;
			copy.transform.rotation = o.transform.rotation;
			copy.transform.sizeDelta = o.transform.sizeDelta;
			foreach (var c in o.components)
				if (c != o.transform)
				{
					var k = c.Copy();
					k.gameObject = copy;
					k.awoken = k.started = false;
					if (k is MonoBehaviour m)
						m.coroutines = new List<IEnumerator>();
					copy.components.Add(k);
					map[c] = k;
				}
			foreach (var child in o.transform.children)
				Copy(child.gameObject, map, child.gameObject.name).transform.SetParent(copy.transform, false);
			return copy;
		}
	}
}
