// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component, Transform,
// Behaviour, MonoBehaviour). Unity can't run here: this keeps its hierarchy, activation and messages
// in memory so the game's scripts run as they would in a scene. Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string m_name = "";
		internal bool m_destroyed;

		public string name
		{
			get { return this is Component c ? c.gameObject.m_name : m_name; }
			set { if (this is Component c) c.gameObject.m_name = value; else m_name = value; }
		}

		// A destroyed object compares equal to null, as in Unity.
		static bool IsNull(Object o) => ReferenceEquals(o, null) || o.m_destroyed;
		public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original) => Engine.Clone(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation);

		public static void Destroy(Object obj, float t = 0f)
		{
			if (t > 0f) Engine.s_doomed.Add((obj, Time.time + t));
			else Engine.DestroyNow(obj);
		}

		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

		public static T[] FindObjectsOfType<T>() where T : Object =>
			Engine.s_objects.Where(g => g.activeInHierarchy).SelectMany(g => g.m_components.OfType<T>()).ToArray();

		public static void DontDestroyOnLoad(Object target) => Engine.s_kept.Add(target is Component c ? c.gameObject : (GameObject)target);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_components = new List<Component>();
		internal bool m_activeSelf = true, m_live = true;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			Attach(new Transform());
			Engine.s_objects.Add(this);
		}

		public Transform transform => (Transform)m_components[0];
		public GameObject gameObject => this;
		public bool activeSelf => m_activeSelf;
		public bool activeInHierarchy => m_activeSelf && !m_destroyed && (transform.m_parent == null || transform.m_parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			m_activeSelf = value;
			Refresh();
		}

		public static GameObject Find(string name) => Engine.s_objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public T GetComponent<T>() => m_components.OfType<T>().FirstOrDefault();
		public Component GetComponent(Type type) => m_components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponentInChildren<T>() => GetComponent<T>() != null ? GetComponent<T>()
			: transform.m_children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			Attach(c);
			if (m_live && c is MonoBehaviour b) Wake(b);
			return c;
		}

		internal void Attach(Component c)
		{
			c.m_gameObject = this;
			m_components.Add(c);
		}

		static void Wake(MonoBehaviour b)
		{
			if (!b.m_awoken)
			{
				b.m_awoken = true;
				Engine.Send(b, "Awake");
			}
			if (b.enabled && b.gameObject.m_live) Engine.Send(b, "OnEnable");
		}

		// Sends Awake/OnEnable or OnDisable to this object and its children where being active in the
		// hierarchy changed since the last look.
		internal void Refresh()
		{
			bool now = activeInHierarchy;
			if (now != m_live)
			{
				m_live = now;
				foreach (MonoBehaviour b in m_components.OfType<MonoBehaviour>().ToArray())
				{
					if (m_live != now) break;
					if (now) Wake(b);
					else if (b.m_awoken && b.enabled)
					{
						Engine.Send(b, "OnDisable");
						Engine.s_routines.RemoveAll(r => r.m_owner == b);
					}
				}
			}
			foreach (Transform child in transform.m_children.ToArray()) child.gameObject.Refresh();
		}
	}

	public class Component : Object
	{
		internal GameObject m_gameObject;
		public GameObject gameObject => m_gameObject;
		public Transform transform => m_gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() => m_gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() => m_gameObject.GetComponentInChildren<T>();
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		internal Transform m_parent;
		internal readonly List<Transform> m_children = new List<Transform>();

		public Transform parent
		{
			get { return m_parent; }
			set
			{
				m_parent?.m_children.Remove(this);
				m_parent = value;
				value?.m_children.Add(this);
				gameObject.Refresh();
			}
		}

		public int childCount => m_children.Count;
		public Transform GetChild(int index) => m_children[index];
		public Vector3 forward => rotation * new Vector3(0f, 0f, 1f);
	}

	public class Behaviour : Component
	{
		bool m_enabled = true;
		public bool enabled
		{
			get { return m_enabled; }
			set
			{
				if (m_enabled == value) return;
				m_enabled = value;
				if (this is MonoBehaviour b && b.m_awoken && gameObject.m_live) Engine.Send(b, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken, m_started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { m_owner = this, m_routine = routine };
			Engine.s_routines.Add(c);
			Engine.Step(c);
			return c;
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class Coroutine
	{
		internal MonoBehaviour m_owner;
		internal IEnumerator m_routine;
		internal float m_wakeAt;
		internal int m_frame;
	}
}
