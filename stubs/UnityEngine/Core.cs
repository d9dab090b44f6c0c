// Stand-in for Unity 4's engine API (UnityEngine): Object, Component, Behaviour, MonoBehaviour, GameObject, Transform,
// HideInInspector. The frame loop, coroutines, physics and scene loading that drive them live in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		string m_Name = "";
		internal bool destroyed;

		public string name
		{
			get
			{
				Component c = this as Component;
				if (c != null) return (object)c.go != null ? c.go.name : m_Name;
				return m_Name;
			}
			set
			{
				Component c = this as Component;
				if (c != null && (object)c.go != null) c.go.name = value;
				else m_Name = value;
			}
		}

		// Like Unity: a destroyed object compares equal to null and is false.
		public static implicit operator bool(Object exists)
		{
			return (object)exists != null && !exists.destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = (object)x == null || x.destroyed;
			bool yNull = (object)y == null || y.destroyed;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if ((object)o == null && other != null) return false;
			return this == o;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			Engine.QueueDestroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			Engine.QueueDestroy(obj, t);
		}

		// Keeps the root object of target (and all below it) through non-additive scene loads.
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if ((object)go == null && target is Component) go = ((Component)target).go;
			if ((object)go == null) return;
			go.transform.root.go.dontDestroy = true;
		}

		public static Object Instantiate(Object original)
		{
			return Engine.Clone(original, false, new Vector3(), new Quaternion());
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Clone(original, true, position, rotation);
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }

		public Transform transform { get { return (object)go != null ? go.transform : null; } }

		public string tag
		{
			get { return go.tag; }
			set { go.tag = value; }
		}

		public Rigidbody rigidbody { get { return go.rigidbody; } }

		public Animation animation { get { return go.GetComponent<Animation>(); } }

		public ParticleEmitter particleEmitter { get { return go.GetComponent<ParticleEmitter>(); } }

		public T GetComponent<T>() where T : Component
		{
			return go.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			// Changing this sends no OnEnable or OnDisable message in this stub, unlike Unity,
			// which sends them when a script is switched on or off.
			set { m_Enabled = value; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_Awoken;
		internal bool m_Started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		// Unity 4's string form: the method by its name; only a coroutine started so can be stopped by name.
		public Coroutine StartCoroutine(string methodName)
		{
			return Engine.StartCoroutine(this, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Engine.StopCoroutine(this, methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly Transform m_Transform;
		internal bool m_ActiveSelf = true;
		internal bool dontDestroy;
		internal bool isPrefab;
		string m_Tag = "Untagged";
		int m_Layer;

		public GameObject(string name)
		{
			this.name = name;
			m_Transform = new Transform();
			m_Transform.go = this;
			components.Add(m_Transform);
			Engine.scene.Add(this);
		}

		public Transform transform { get { return m_Transform; } }

		public string tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}

		public int layer
		{
			get { return m_Layer; }
			set { m_Layer = value; }
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public bool activeSelf { get { return m_ActiveSelf; } }

		internal bool activeInHierarchy
		{
			get
			{
				for (Transform t = m_Transform; (object)t != null; t = t.m_Parent)
					if (!t.go.m_ActiveSelf) return false;
				return true;
			}
		}

		// Unity 3 name kept by Unity 4: reads activeInHierarchy, writes like SetActive.
		public bool active
		{
			get { return activeInHierarchy; }
			set { SetActive(value); }
		}

		public void SetActive(bool value)
		{
			// No OnDisable or OnEnable message goes to the object's scripts here, unlike Unity,
			// which sends them as the object is switched off or on.
			SetSelf(value);
			if (!value) Engine.StopInactiveCoroutines();
		}

		// Sets activeSelf on this object and every object below it.
		public void SetActiveRecursively(bool state)
		{
			SetTree(state);
			if (!state) Engine.StopInactiveCoroutines();
		}

		void SetTree(bool state)
		{
			SetSelf(state);
			foreach (Transform c in m_Transform.children.ToArray()) c.go.SetTree(state);
		}

		void SetSelf(bool value)
		{
			if (m_ActiveSelf == value) return;
			m_ActiveSelf = value;
			if (!isPrefab) Engine.Emit((value ? "on: " : "off: ") + name);
		}

		public T AddComponent<T>() where T : Component
		{
			// Awake is not called here, unlike Unity, which calls it at once on a script added to
			// an active object; in this stub the engine's next frame calls it.
			T c = (T)Activator.CreateInstance(typeof(T), true);
			c.go = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (Component c in components)
				if (c is T) list.Add((T)c);
			return list.ToArray();
		}

		// Calls the method on every MonoBehaviour of this (active) object, enabled or not, like Unity.
		public void SendMessage(string methodName)
		{
			Engine.SendMessage(this, methodName, null, false);
		}

		public void SendMessage(string methodName, object value)
		{
			Engine.SendMessage(this, methodName, value, true);
		}

		// The first active object with that name.
		public static GameObject Find(string name)
		{
			// Only whole names match here, unlike Unity, which also accepts a path such as
			// "parent/child".
			foreach (GameObject go in Engine.scene)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			// Any tag string is accepted and an unknown one gives null in this stub, unlike Unity,
			// which throws for a tag that is not defined.
			foreach (GameObject go in Engine.scene)
				if (go.m_Tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FindWithTag(tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in Engine.scene)
				if (go.m_Tag == tag && go.activeInHierarchy) list.Add(go);
			return list.ToArray();
		}
	}

	public class Transform : Component
	{
		internal Transform m_Parent;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 m_LocalPosition;
		internal Quaternion m_LocalRotation = Quaternion.Identity;
		internal Vector3 m_LocalScale = new Vector3(1f, 1f, 1f);

		// Like Unity: the object keeps its place in the world when its parent changes.
		public Transform parent
		{
			get { return m_Parent; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				Vector3 s = lossyScale;
				SetParentRaw(value);
				position = p;
				rotation = r;
				Vector3 ps = (object)m_Parent != null ? m_Parent.lossyScale : new Vector3(1f, 1f, 1f);
				m_LocalScale = new Vector3(Div(s.x, ps.x), Div(s.y, ps.y), Div(s.z, ps.z));
				if ((object)m_Parent != null && m_Parent.go.isPrefab && !go.isPrefab) Engine.MakePrefab(go);
			}
		}

		static float Div(float a, float b)
		{
			return b == 0f ? a : a / b;
		}

		internal void SetParentRaw(Transform value)
		{
			if ((object)m_Parent != null) m_Parent.children.Remove(this);
			m_Parent = value;
			if ((object)value != null) value.children.Add(this);
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while ((object)t.m_Parent != null) t = t.m_Parent;
				return t;
			}
		}

		public Vector3 localPosition
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set { m_LocalScale = value; }
		}

		internal Vector3 lossyScale
		{
			get
			{
				Vector3 s = m_LocalScale;
				for (Transform t = m_Parent; (object)t != null; t = t.m_Parent) s = Vector3.Scale(s, t.m_LocalScale);
				return s;
			}
		}

		public Vector3 position
		{
			get
			{
				if ((object)m_Parent == null) return m_LocalPosition;
				return m_Parent.position + Quaternion.Rotate(m_Parent.rotation, Vector3.Scale(m_Parent.lossyScale, m_LocalPosition));
			}
			set
			{
				if ((object)m_Parent == null) { m_LocalPosition = value; return; }
				Vector3 d = Quaternion.Rotate(m_Parent.rotation.Inverse(), Vector3.Sub(value, m_Parent.position));
				Vector3 ps = m_Parent.lossyScale;
				m_LocalPosition = new Vector3(Div(d.x, ps.x), Div(d.y, ps.y), Div(d.z, ps.z));
			}
		}

		public Quaternion rotation
		{
			get
			{
				if ((object)m_Parent == null) return m_LocalRotation;
				return Quaternion.Mul(m_Parent.rotation, m_LocalRotation).Norm();
			}
			set
			{
				value = value.Norm();
				if ((object)m_Parent == null) m_LocalRotation = value;
				else m_LocalRotation = Quaternion.Mul(m_Parent.rotation.Inverse(), value).Norm();
			}
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward
		{
			get { return Quaternion.Rotate(rotation, Vector3.forward); }
		}

		// Space.Self: along the object's own axes.
		public void Translate(Vector3 translation)
		{
			Translate(translation, Space.Self);
		}

		public void Translate(Vector3 translation, Space relativeTo)
		{
			// relativeTo is ignored: Space.World still moves along the object's own axes here,
			// unlike Unity, which moves along the world axes.
			position = position + Quaternion.Rotate(rotation, translation);
		}

		public void Rotate(Vector3 eulerAngles)
		{
			Rotate(eulerAngles, Space.Self);
		}

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			// relativeTo is ignored: Space.World still turns about the local axes here, unlike
			// Unity, which turns about the world axes.
			m_LocalRotation = Quaternion.Mul(m_LocalRotation, Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z)).Norm();
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}
}
