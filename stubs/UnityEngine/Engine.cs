// Stand-in for Unity 4's engine runtime (not Unity API): the control surface the start and the tests drive, and the
// frame loop behind UnityEngine's stand-in types: messages by name through reflection, coroutines, plain physics,
// deferred Destroy, scene loading, Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

#pragma warning disable SYSLIB0050 // Unity's serialization rules: [NonSerialized], [Serializable]

namespace StandIn
{
	public static class Engine
	{
		public static Action<string> Report;
		public static string loadedLevelName;
		public static string PrefsFile;
		public static string ResourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
		public static float FixedStep = 0.02f;
		public static bool QuitCalled;
		public static Vector3 acceleration;	// the device's accelerometer (Input.acceleration); the start's `tilt` sets x

		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<GameObject> prefabs = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static double time;
		internal static double levelLoadTime;
		static int frame;
		internal static bool mouseDown;
		static bool pendingTap;
		static string guiPressed;
		static string pendingGui;
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		static readonly List<KeyValuePair<string, AsyncOperation>> loads = new List<KeyValuePair<string, AsyncOperation>>();
		static Dictionary<long, bool> pairs = new Dictionary<long, bool>();
		static readonly Dictionary<Collider, int> ids = new Dictionary<Collider, int>(ReferenceEqualityComparer.Instance);
		static int nextId;

		// ---------------------------------------------------------------- control surface

		public static void Emit(string line)
		{
			if (Report != null) Report(line);
		}

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		// Non-additive: destroys every object not kept by DontDestroyOnLoad first. Then build(), then "scene: NAME".
		public static void LoadScene(string name, bool additive = false)
		{
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				Emit("error: scene " + name + " is not registered");
				return;
			}
			if (!additive)
			{
				foreach (GameObject go in scene.ToArray())
					if (!go.destroyed && (object)go.transform.m_Parent == null && !go.dontDestroy) DestroyNow(go);
				loadedLevelName = name;
				levelLoadTime = time;
			}
			build();
			Emit("scene: " + name);
		}

		public static void Frame()
		{
			frame++;
			AwakeAndStart();
			// Each call runs exactly one FixedUpdate and one physics step and moves time on by
			// FixedStep, whereas Unity may run zero or several fixed steps per rendered frame.
			Broadcast("FixedUpdate");
			PhysicsStep();
			mouseDown = pendingTap;
			pendingTap = false;
			guiPressed = pendingGui;
			pendingGui = null;
			Broadcast("Update");
			StepCoroutines();
			Broadcast("LateUpdate");
			Broadcast("OnGUI");
			mouseDown = false;
			guiPressed = null;
			RunDestroys();
			while (loads.Count > 0)
			{
				KeyValuePair<string, AsyncOperation> l = loads[0];
				loads.RemoveAt(0);
				LoadScene(l.Key.Substring(1), l.Key[0] == '+');
				l.Value.done = true;
			}
			time += FixedStep;
		}

		public static void Frames(int n)
		{
			for (int i = 0; i < n; i++) Frame();
		}

		public static void WaitSeconds(float seconds)
		{
			double end = time + seconds - 1e-6;
			while (time < end) Frame();
		}

		public static void Tap()
		{
			pendingTap = true;
			Frame();
		}

		public static void PressGui(string caption)
		{
			pendingGui = caption;
			Frame();
		}

		// For GUI.Button: true when caption was pressed for this frame.
		public static bool GuiPressed(string caption)
		{
			return guiPressed != null && guiPressed == caption;
		}

		public static void Prefab(GameObject go)
		{
			go.transform.SetParentRaw(null);
			MakePrefab(go);
		}

		public static List<GameObject> AllObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in scene) if (!go.destroyed) list.Add(go);
			return list;
		}

		public static GameObject FindAny(string name)
		{
			foreach (GameObject go in scene) if (!go.destroyed && go.name == name) return go;
			return null;
		}

		public static void Reset()
		{
			foreach (GameObject go in scene.ToArray()) if (!go.destroyed) DestroyNow(go);
			foreach (GameObject go in prefabs.ToArray()) if (!go.destroyed) DestroyNow(go);
			scene.Clear();
			prefabs.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			loads.Clear();
			pairs.Clear();
			ids.Clear();
			time = 0;
			levelLoadTime = 0;
			frame = 0;
			mouseDown = pendingTap = false;
			guiPressed = pendingGui = null;
			loadedLevelName = null;
			QuitCalled = false;
			acceleration = Vector3.zero;
			UnityEngine.Random.rng = new System.Random();
			PlayerPrefs.ResetMemory();
		}

		// ---------------------------------------------------------------- objects

		internal static void MakePrefab(GameObject go)
		{
			go.isPrefab = true;
			scene.Remove(go);
			if (!prefabs.Contains(go)) prefabs.Add(go);
			foreach (Transform c in go.transform.children) MakePrefab(c.go);
		}

		internal static void QueueDestroy(Object obj, float t)
		{
			if ((object)obj == null || obj.destroyed) return;
			destroyQueue.Add(new KeyValuePair<Object, double>(obj, time + t));
		}

		static void RunDestroys()
		{
			for (int i = 0; i < destroyQueue.Count; i++)
			{
				KeyValuePair<Object, double> d = destroyQueue[i];
				if (d.Value > time + 1e-6) continue;
				destroyQueue.RemoveAt(i--);
				if (d.Key.destroyed) continue;
				GameObject go = d.Key as GameObject;
				Component c = d.Key as Component;
				if ((object)go != null) DestroyNow(go);
				else if ((object)c != null && !(c is Transform))
				{
					if ((object)c.go != null) c.go.components.Remove(c);
					c.destroyed = true;
				}
				else d.Key.destroyed = true;
			}
		}

		static void DestroyNow(GameObject go)
		{
			foreach (Transform c in go.transform.children.ToArray()) DestroyNow(c.go);
			go.transform.SetParentRaw(null);
			// Objects go at once and without OnDisable or OnDestroy messages, unlike Unity, which
			// sends OnDestroy to the scripts of a destroyed object.
			go.destroyed = true;
			foreach (Component c in go.components) c.destroyed = true;
			if (go.isPrefab) prefabs.Remove(go);
			else scene.Remove(go);
		}

		internal static Object Clone(Object original, bool place, Vector3 position, Quaternion rotation)
		{
			GameObject src = original as GameObject;
			if ((object)src == null) src = ((Component)original).go;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject dst = CloneTree(src, null, map);
			dst.name = src.name + "(Clone)";
			if (place)
			{
				dst.transform.m_LocalPosition = position;
				dst.transform.m_LocalRotation = rotation.Norm();
			}
			else
			{
				dst.transform.m_LocalPosition = src.transform.position;
				dst.transform.m_LocalRotation = src.transform.rotation;
			}
			foreach (KeyValuePair<Object, Object> p in map)
				if (p.Key is Component && !(p.Key is Transform)) CopyFields(p.Key, p.Value, map);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject dst = new GameObject(src.name);
			map[src] = dst;
			dst.tag = src.tag;
			dst.layer = src.layer;
			dst.m_ActiveSelf = src.m_ActiveSelf;
			Transform st = src.transform, dt = dst.transform;
			map[st] = dt;
			dt.SetParentRaw(parent);
			dt.m_LocalPosition = st.m_LocalPosition;
			dt.m_LocalRotation = st.m_LocalRotation;
			dt.m_LocalScale = st.m_LocalScale;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = dst;
				dst.components.Add(n);
				map[c] = n;
			}
			foreach (Transform ch in st.children) CloneTree(ch.go, dt, map);
			return dst;
		}

		static readonly Assembly engineAssembly = typeof(Engine).Assembly;

		// Unity copies the serialized fields: for the game's scripts the public ones; for the engine's own types all
		// of their state. References into the cloned hierarchy point at the copies.
		static void CopyFields(Object src, Object dst, Dictionary<Object, Object> map)
		{
			for (Type t = src.GetType(); t != typeof(Object); t = t.BaseType)
			{
				if (t == typeof(Component) || t == typeof(MonoBehaviour)) continue;
				bool engineType = t.Assembly == engineAssembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsLiteral || f.IsNotSerialized) continue;
					// Private fields marked [SerializeField] are not copied here, unlike Unity,
					// which clones them along with the public ones.
					if (!engineType && (!f.IsPublic || !Serializable(f.FieldType))) continue;
					f.SetValue(dst, Remap(f.GetValue(src), map));
				}
			}
		}

		static bool Serializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsValueType && t.Assembly == engineAssembly) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && Serializable(t.GetGenericArguments()[0]);
			return (t.Attributes & TypeAttributes.Serializable) != 0 && !typeof(IEnumerable).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t);
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v == null) return null;
			Object o = v as Object;
			if ((object)o != null)
			{
				Object m;
				return map.TryGetValue(o, out m) ? m : o;
			}
			Array a = v as Array;
			if (a != null)
			{
				Array copy = (Array)a.Clone();
				if (!a.GetType().GetElementType().IsValueType)
					for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = (IList)v;
				IList copy = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in src) copy.Add(Remap(e, map));
				return copy;
			}
			return v;
		}

		// ---------------------------------------------------------------- messages

		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		static MethodInfo Find(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!methods.TryGetValue(type, out byName)) methods[type] = byName = new Dictionary<string, MethodInfo>();
			MethodInfo m;
			if (byName.TryGetValue(name, out m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethodDefinition) { m = mi; break; }
			byName[name] = m;
			return m;
		}

		// Calls the message if the behaviour has it; a returned IEnumerator runs as a coroutine. Script exceptions are
		// reported ("error: ...") and the frame goes on, as Unity logs them and goes on.
		static bool Invoke(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = Find(mb.GetType(), name);
			if (m == null) return false;
			try
			{
				object r = m.Invoke(mb, m.GetParameters().Length == 1 ? new object[] { arg } : null);
				IEnumerator e = r as IEnumerator;
				if (e != null) StartCoroutine(mb, e);
			}
			catch (TargetInvocationException ex)
			{
				Error(ex.InnerException ?? ex, mb.GetType().Name + "." + name);
			}
			catch (ArgumentException ex)
			{
				Error(ex, mb.GetType().Name + "." + name);
			}
			return true;
		}

		static void Error(Exception ex, string where)
		{
			string at = "";
			if (ex.StackTrace != null)
			{
				string first = ex.StackTrace.Split('\n')[0].Trim();
				at = " " + first;
			}
			Emit("error: " + ex.GetType().Name + ": " + ex.Message + " (in " + where + ")" + at);
		}

		static void Broadcast(string name)
		{
			foreach (GameObject go in scene.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if ((object)mb == null || mb.destroyed || !mb.m_Enabled || !mb.m_Started) continue;
					if (go.destroyed || !go.activeInHierarchy) break;
					Invoke(mb, name, null);
				}
			}
		}

		static void AwakeAndStart()
		{
			// The 20-round cap has no match in Unity, which calls Awake as soon as a script is
			// added or instantiated; here Awake waits for this pass, and scripts created after the
			// last round wait one frame more.
			for (int round = 0; round < 20; round++)
			{
				bool any = false;
				foreach (GameObject go in scene.ToArray())
				{
					if (go.destroyed || !go.activeInHierarchy) continue;
					foreach (Component c in go.components.ToArray())
					{
						MonoBehaviour mb = c as MonoBehaviour;
						if ((object)mb == null || mb.destroyed || mb.m_Awoken) continue;
						mb.m_Awoken = true;
						any = true;
						Invoke(mb, "Awake", null);
					}
				}
				foreach (GameObject go in scene.ToArray())
				{
					if (go.destroyed || !go.activeInHierarchy) continue;
					foreach (Component c in go.components.ToArray())
					{
						MonoBehaviour mb = c as MonoBehaviour;
						if ((object)mb == null || mb.destroyed || !mb.m_Awoken || mb.m_Started || !mb.m_Enabled) continue;
						if (go.destroyed || !go.activeInHierarchy) break;
						mb.m_Started = true;
						any = true;
						Invoke(mb, "Start", null);
					}
				}
				if (!any) break;
			}
		}

		internal static void SendMessage(GameObject go, string name, object arg, bool hasArg)
		{
			if (go.destroyed || !go.activeInHierarchy) return;
			if (!Receive(go, name, arg)) Emit("error: SendMessage " + name + " has no receiver! (" + go.name + ")");
		}

		// An NGUI 3 button's event delegate with its argument: calls the method on the object's scripts whether the object
		// is shown or not (the button is, elsewhere).
		public static void CallDelegate(GameObject go, string name, object arg)
		{
			if (!Receive(go, name, arg)) Emit("error: event delegate " + name + " has no receiver! (" + go.name + ")");
		}

		static bool Receive(GameObject go, string name, object arg)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if ((object)mb == null || mb.destroyed) continue;
				if (Invoke(mb, name, arg)) received = true;
			}
			return received;
		}

		// ---------------------------------------------------------------- coroutines

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if ((object)owner.go == null || owner.destroyed || !owner.go.activeInHierarchy)
			{
				Emit("error: Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.routine = routine;
			co.lastStep = frame;
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, string name)
		{
			Coroutine co = StartCoroutine(owner, (IEnumerator)Find(owner.GetType(), name).Invoke(owner, null));
			if (co != null) co.name = name;
			return co;
		}

		internal static void StopCoroutine(MonoBehaviour owner, string name)
		{
			foreach (Coroutine co in coroutines)
				if (co.owner == owner && co.name == name) co.done = true;
		}

		static void Advance(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext())
				{
					co.done = true;
					return;
				}
			}
			catch (Exception ex)
			{
				co.done = true;
				Error(ex, co.owner.GetType().Name + " coroutine");
				return;
			}
			co.current = co.routine.Current;
			WaitForSeconds w = co.current as WaitForSeconds;
			if (w != null) co.resumeAt = time + w.seconds;
		}

		static readonly Dictionary<Type, PropertyInfo> isDoneProps = new Dictionary<Type, PropertyInfo>();

		// A yielded object waits: null a frame, WaitForSeconds game time, a Coroutine until it finished, an
		// AsyncOperation until its scene was loaded, any object with a public bool isDone (WWW) until that is true.
		static bool Ready(Coroutine co)
		{
			object w = co.current;
			if (w == null) return true;
			if (w is WaitForSeconds) return time >= co.resumeAt - 1e-6;
			Coroutine child = w as Coroutine;
			if (child != null) return child.done;
			PropertyInfo p;
			Type t = w.GetType();
			if (!isDoneProps.TryGetValue(t, out p))
			{
				p = t.GetProperty("isDone", BindingFlags.Instance | BindingFlags.Public);
				if (p != null && p.PropertyType != typeof(bool)) p = null;
				isDoneProps[t] = p;
			}
			return p == null || (bool)p.GetValue(w);
		}

		static bool Alive(Coroutine co)
		{
			MonoBehaviour o = co.owner;
			return !o.destroyed && (object)o.go != null && !o.go.destroyed && o.go.activeInHierarchy;
		}

		static void StepCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (!Alive(co)) { co.done = true; continue; }
				if (co.lastStep == frame || !Ready(co)) continue;
				co.lastStep = frame;
				Advance(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		// Unity stops an object's coroutines when it is deactivated.
		internal static void StopInactiveCoroutines()
		{
			foreach (Coroutine co in coroutines)
				if (!co.done && !Alive(co)) co.done = true;
		}

		// ---------------------------------------------------------------- scene loads

		internal static AsyncOperation QueueLoad(string name, bool additive)
		{
			AsyncOperation op = new AsyncOperation();
			loads.Add(new KeyValuePair<string, AsyncOperation>((additive ? "+" : "-") + name, op));
			return op;
		}

		// ---------------------------------------------------------------- physics

		static int Id(Collider c)
		{
			int id;
			if (!ids.TryGetValue(c, out id)) ids[c] = id = ++nextId;
			return id;
		}

		static void PhysicsStep()
		{
			// Only enabled BoxColliders take part, and pairs are tested as boxes aligned with the
			// world axes; Unity handles every collider shape and pushes solid bodies apart, which
			// this step never does.
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (GameObject go in scene.ToArray())
			{
				if (go.destroyed || !go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					Rigidbody rb = c as Rigidbody;
					if ((object)rb != null && !rb.destroyed) rb.Step(FixedStep);
					BoxCollider bc = c as BoxCollider;
					if ((object)bc != null && !bc.destroyed && bc.enabled) boxes.Add(bc);
				}
			}

			Vector3[] centers = new Vector3[boxes.Count], halves = new Vector3[boxes.Count];
			for (int i = 0; i < boxes.Count; i++) boxes[i].Bounds(out centers[i], out halves[i]);
			Dictionary<long, bool> now = new Dictionary<long, bool>();
			List<KeyValuePair<Collider, Collider>> enter = new List<KeyValuePair<Collider, Collider>>();
			List<KeyValuePair<Collider, Collider>> stay = new List<KeyValuePair<Collider, Collider>>();
			Dictionary<int, BoxCollider> byId = new Dictionary<int, BoxCollider>();
			for (int i = 0; i < boxes.Count; i++) byId[Id(boxes[i])] = boxes[i];
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					Vector3 ca = centers[i], cb = centers[j], ha = halves[i], hb = halves[j];
					if (Math.Abs(ca.x - cb.x) >= ha.x + hb.x || Math.Abs(ca.y - cb.y) >= ha.y + hb.y || Math.Abs(ca.z - cb.z) >= ha.z + hb.z) continue;
					BoxCollider a = boxes[i], b = boxes[j];
					if ((object)a.attachedRigidbody == null && (object)b.attachedRigidbody == null) continue;
					int ia = Id(a), ib = Id(b);
					long key = ia < ib ? ((long)ia << 32) | (uint)ib : ((long)ib << 32) | (uint)ia;
					now[key] = true;
					KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(a, b);
					if (pairs.ContainsKey(key)) stay.Add(pair);
					else enter.Add(pair);
				}
			List<KeyValuePair<Collider, Collider>> exit = new List<KeyValuePair<Collider, Collider>>();
			foreach (long key in pairs.Keys)
			{
				if (now.ContainsKey(key)) continue;
				BoxCollider a, b;
				if (byId.TryGetValue((int)(key >> 32), out a) && byId.TryGetValue((int)(key & 0xffffffff), out b))
					exit.Add(new KeyValuePair<Collider, Collider>(a, b));
			}
			pairs = now;

			foreach (KeyValuePair<Collider, Collider> p in enter)
			{
				if (p.Key.isTrigger || p.Value.isTrigger) TriggerBoth(p.Key, p.Value, "OnTriggerEnter");
				else
				{
					// Solid pairs get only OnCollisionEnter here, with one contact at the midpoint
					// of the two transforms and a normal pointing from other to self; Unity also
					// sends OnCollisionStay and OnCollisionExit and reports the real contact
					// points.
					SendPhysics(p.Key, "OnCollisionEnter", MakeCollision(p.Key, p.Value));
					SendPhysics(p.Value, "OnCollisionEnter", MakeCollision(p.Value, p.Key));
				}
			}
			foreach (KeyValuePair<Collider, Collider> p in stay)
				if (p.Key.isTrigger || p.Value.isTrigger) TriggerBoth(p.Key, p.Value, "OnTriggerStay");
			foreach (KeyValuePair<Collider, Collider> p in exit)
				if (p.Key.isTrigger || p.Value.isTrigger) TriggerBoth(p.Key, p.Value, "OnTriggerExit");
		}

		static void TriggerBoth(Collider a, Collider b, string name)
		{
			SendPhysics(a, name, b);
			SendPhysics(b, name, a);
		}

		static Collision MakeCollision(Collider self, Collider other)
		{
			Vector3 cs = self.transform.position, co = other.transform.position;
			Rigidbody orb = other.attachedRigidbody;
			Collision col = new Collision();
			col.m_Transform = (object)orb != null ? orb.transform : other.transform;
			ContactPoint cp = new ContactPoint();
			cp.m_Point = new Vector3((cs.x + co.x) / 2f, (cs.y + co.y) / 2f, (cs.z + co.z) / 2f);
			Vector3 n = Vector3.Sub(cs, co).Normalized();
			cp.m_Normal = n.magnitude == 0f ? Vector3.up : n;
			cp.m_OtherCollider = other;
			col.m_Contacts = new ContactPoint[] { cp };
			return col;
		}

		// To the collider's object, and to the object of its Rigidbody when that is above it (compound collider).
		static void SendPhysics(Collider self, string name, object arg)
		{
			GameObject go = self.go;
			SendEnabled(go, name, arg);
			Rigidbody rb = self.attachedRigidbody;
			if ((object)rb != null && rb.go != go) SendEnabled(rb.go, name, arg);
		}

		static void SendEnabled(GameObject go, string name, object arg)
		{
			if (go.destroyed || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				// Skipping disabled scripts differs from Unity, which sends collision and trigger
				// messages to disabled MonoBehaviours too.
				if ((object)mb == null || mb.destroyed || !mb.m_Enabled) continue;
				Invoke(mb, name, arg);
			}
		}
	}
}
