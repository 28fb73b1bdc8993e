// Stand-in for the Unity engine (4.x API): the scene objects and the host's frame loop, with only
// the members that the game's scripts call. It renders nothing; a host builds the scene in code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual bool Alive { get { return !destroyed; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || !a.Alive;
			bool bNull = (object)b == null || !b.Alive;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Clones a GameObject with its children and the field values of its components; references
		// inside the clone point at the clone's own objects.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			Engine.cloning++;
			// Only a GameObject can be cloned here: a component passed as original fails this
			// cast, while Unity clones the component's GameObject and returns the matching
			// component. The rotation argument is ignored.
			GameObject clone = Clone((GameObject)original, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
				{
					for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
					{
						foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						{
							if (f.IsPublic || (t.Assembly == typeof(Object).Assembly && t != typeof(MonoBehaviour)))
							{
								f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
							}
						}
					}
				}
			}
			Engine.cloning--;
			clone.name = original.name + "(Clone)";
			clone.transform.position = position;
			Engine.Wake(clone);
			return clone;
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.active = source.active;
			go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localScale = source.transform.localScale;
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.components.Where(c => !(c is Transform)))
			{
				map[c] = go.Attach((Component)Activator.CreateInstance(c.GetType()));
			}
			foreach (Transform child in source.transform.children)
			{
				Clone(child.gameObject, go.transform, map);
			}
			return go;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object mapped;
			if (value is Object && map.TryGetValue((Object)value, out mapped))
			{
				return mapped;
			}
			Array array = value as Array;
			if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					copy.SetValue(Remap(array.GetValue(i), map), i);
				}
				return copy;
			}
			return value;
		}

		/// <summary>
		/// Destruction here is immediate and touches only GameObjects: a component passed in stays
		/// attached, and no OnDestroy or OnDisable is called. Unity removes a component passed to
		/// it, calls those methods, and delays destruction until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			if ((object)go != null)
			{
				go.Kill();
			}
		}

		/// <summary>
		/// Only a GameObject is accepted here; Unity also takes a component and keeps its
		/// GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keep;
		internal bool prefab;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			Engine.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Unlike in Unity, OnEnable runs only on the first activation, together with Awake, and
		/// hiding an object calls no OnDisable.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
			Engine.Wake(this);
		}

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		internal Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c));
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(r.type) == null)
				{
					AddComponent(r.type);
				}
			}
			Component c = Attach((Component)Activator.CreateInstance(type));
			Engine.Wake(this);
			return c;
		}

		public void SendMessage(string methodName)
		{
			Send(methodName, null, false, true);
		}

		public void SendMessage(string methodName, object value)
		{
			Send(methodName, value, true, true);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Send(methodName, null, false, options == SendMessageOptions.RequireReceiver);
		}

		void Send(string methodName, object value, bool hasValue, bool require)
		{
			// Messages are not sent to inactive objects.
			if (!activeInHierarchy)
			{
				return;
			}
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
			{
				received |= Engine.Call(b, methodName, value, hasValue);
			}
			if (!received && require)
			{
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal void Kill()
		{
			if (destroyed)
			{
				return;
			}
			destroyed = true;
			Engine.scene.Remove(this);
			if ((object)transform.parent != null)
			{
				transform.parent.children.Remove(transform);
			}
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.Kill();
			}
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
		}

		/// <summary>
		/// An unknown tag just finds nothing here (null, or an empty array below), whereas Unity
		/// throws for a tag not defined in the project.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.scene.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.scene.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		internal override bool Alive { get { return (object)gameObject != null && !gameObject.destroyed; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field: changing it calls neither OnEnable nor OnDisable, unlike Unity's
		/// enabled property on a MonoBehaviour.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		/// <summary>
		/// A name that matches no method of the script is dropped here without a message; Unity
		/// logs an error.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, time, -1);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Schedule(this, methodName, time, repeatRate);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		/// <summary>
		/// Only the parents' positions are added; Unity's world position also applies their
		/// rotation and scale.
		/// </summary>
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Keeps the world position, as in Unity.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				if ((object)parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if ((object)value != null)
				{
					value.children.Add(this);
				}
				position = world;
			}
		}
	}

	/// <summary>
	/// The host's part: plays frames, and resets the scene between runs.
	/// </summary>
	public static class Engine
	{
		internal class Timer
		{
			public MonoBehaviour target;
			public string method;
			public double due;
			public float repeat;
			public long order;
		}

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Timer> invokes = new List<Timer>();
		static long invokeCount;
		internal static double now;
		internal static int cloning;
		internal static bool mousePending, mouseDown;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public const float FrameTime = 1f / 60f;

		// A repeat below 0 runs the method once.
		internal static void Schedule(MonoBehaviour target, string method, float time, float repeat)
		{
			invokes.Add(new Timer { target = target, method = method, due = now + time, repeat = repeat, order = invokeCount++ });
		}

		/// <summary>Plays frames of 1/60 s for the given seconds of real time.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames; i++)
			{
				Time.deltaTime = FrameTime * Time.timeScale;
				mouseDown = mousePending;
				mousePending = false;
				foreach (GameObject go in scene.ToArray())
				{
					foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
					{
						if (b.enabled && go.activeInHierarchy)
						{
							if (!b.started)
							{
								b.started = true;
								Call(b, "Start", null, false);
							}
							Call(b, "Update", null, false);
						}
					}
				}
				// The frame ends at its time plus deltaTime; what is due by then runs now.
				now += Time.deltaTime;
				foreach (Timer t in invokes.Where(t => t.due <= now + 1e-6).OrderBy(t => t.due).ThenBy(t => t.order).ToArray())
				{
					invokes.Remove(t);
					if (t.target == null)
					{
						continue;
					}
					if (t.repeat >= 0)
					{
						t.due += t.repeat;
						invokes.Add(t);
					}
					Call(t.target, t.method, null, false);
				}
				mouseDown = false;
			}
		}

		/// <summary>Empties the scene, PlayerPrefs, timers and level, so that each run starts clean.</summary>
		public static void Reset()
		{
			foreach (GameObject go in scene.ToArray())
			{
				go.Kill();
			}
			invokes.Clear();
			PlayerPrefs.values.Clear();
			now = 0;
			Time.timeScale = 1f;
			Application.loadedLevelName = string.Empty;
			Application.internetReachability = NetworkReachability.NotReachable;
			mousePending = mouseDown = false;
			Input.mousePosition = new Vector3();
		}

		/// <summary>Takes an object out of the scene as a prefab asset; its clones are scene objects.</summary>
		public static GameObject Prefab(GameObject go)
		{
			go.prefab = true;
			scene.Remove(go);
			foreach (Transform child in go.transform.children)
			{
				Prefab(child.gameObject);
			}
			return go;
		}

		/// <summary>Presses the mouse at a screen point: GetMouseButtonDown(0) is true in the next frame.</summary>
		public static void MouseDown(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			mousePending = true;
		}

		// Awake and OnEnable run when an object first becomes active.
		internal static void Wake(GameObject go)
		{
			if (cloning > 0 || go.prefab || !go.activeInHierarchy)
			{
				return;
			}
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
			{
				if (!b.awoken)
				{
					b.awoken = true;
					Call(b, "Awake", null, false);
					Call(b, "OnEnable", null, false);
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				Wake(child.gameObject);
			}
		}

		// Calls a script's method by name, private ones too; what it throws is printed, as in Unity.
		internal static bool Call(MonoBehaviour b, string name, object value, bool hasValue)
		{
			string key = b.GetType().FullName + "." + name + hasValue;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (hasValue ? 1 : 0));
				}
				methods[key] = m;
			}
			if (m == null)
			{
				return false;
			}
			try
			{
				m.Invoke(b, hasValue ? new object[] { value } : null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException);
			}
			return true;
		}
	}
}
