// Stand-in for the part of Unity's player that the game never sees: it registers scenes and
// Resources prefabs, loads the first scene, steps frames with the given input and resets
// everything for a test. player/ and tests/ drive the engine through this class alone.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Every frame lasts exactly 1/30 s, so Time.time and Time.deltaTime follow the frame count
	/// rather than the clock, unlike a Unity player.
	/// </summary>
	public static class Host
	{
		public const float Step = 1f / 30f;

		internal class Pending { public MonoBehaviour owner; public string method; public float at, repeat; }

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static Dictionary<string, GameObject> resources = new Dictionary<string, GameObject>();
		internal static List<Action> resets = new List<Action>();
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static string pendingScene;
		internal static bool building;
		internal static long frame;

		/// <summary>Scripted random numbers for tests; the engine's Random.Range draws from it.</summary>
		public static System.Random random = new System.Random();
		/// <summary>The PlayerPrefs file, in the working directory unless set.</summary>
		public static string prefsFile = "PlayerPrefs.txt";
		public static bool quit;
		public static string scene { get; private set; }
		public static List<string> errors = new List<string>();
		/// <summary>Every object in play, active in the hierarchy.</summary>
		public static IEnumerable<GameObject> live { get { return objects.Where(o => o.activeInHierarchy).ToArray(); } }

		public static void AddScene(string name, Action build) { scenes[name] = build; }

		/// <summary>Builds a Resources prefab: what build makes is kept out of play as an asset.</summary>
		public static void AddResource(string path, Func<GameObject> build)
		{
			building = true;
			resources[path] = Asset(build());
			building = false;
		}

		/// <summary>Takes a hierarchy built for a scene out of play, as a prefab asset.</summary>
		public static GameObject Asset(GameObject go)
		{
			foreach (GameObject o in Hierarchy(go))
			{
				o.asset = true;
				objects.Remove(o);
				foreach (MonoBehaviour mb in o.components.OfType<MonoBehaviour>()) behaviours.Remove(mb);
			}
			return go;
		}

		public static void Load(string name)
		{
			pendingScene = name;
			LoadPending();
		}

		/// <summary>One frame of 1/30 s with the given input.</summary>
		public static void Frame(KeyCode key = KeyCode.None, Vector3? mouse = null, bool mouseUp = false)
		{
			Input.key = key;
			Input.held = mouse.HasValue;
			Input.up = mouseUp;
			if (mouse.HasValue) Input.mousePosition = mouse.Value;
			frame++;
			Time.time += Step;
			StartNew();
			foreach (MonoBehaviour mb in behaviours.ToArray())
				if (mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Lifecycle(mb, "Update");
			foreach (Pending p in invokes.ToArray())
			{
				if (!invokes.Contains(p) || p.at > Time.time) continue;
				if (p.repeat > 0) p.at += p.repeat; else invokes.Remove(p);
				if (p.owner.destroyed) { invokes.Remove(p); continue; }
				MethodInfo m = FindMethod(p.owner.GetType(), p.method);
				if (m == null) Debug.LogError("Trying to Invoke method: " + p.owner.GetType().Name + "." + p.method + " couldn't be called.");
				else Call(p.owner, m, null);
			}
			foreach (Coroutine co in coroutines.ToArray())
				if (!co.endOfFrame && co.frame < frame && Time.time >= co.wakeAt) Resume(co);
			foreach (Animation a in objects.ToArray().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Animation>()).ToArray())
				a.Advance(Step);
			foreach (Coroutine co in coroutines.ToArray())
				if (co.endOfFrame) Resume(co);
			coroutines.RemoveAll(c => c.done);
			DestroyPending();
			Input.key = KeyCode.None;
			Input.up = false;
			if (pendingScene != null) LoadPending();
		}

		/// <summary>Runs Start on the behaviours awake and enabled that have not started, as a frame begins.</summary>
		public static void StartNew()
		{
			for (int i = 0; i < behaviours.Count; i++)
			{
				MonoBehaviour mb = behaviours[i];
				if (mb.awoken && !mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
				{
					mb.started = true;
					Lifecycle(mb, "Start");
				}
			}
		}

		internal static void LoadPending()
		{
			string name = pendingScene;
			pendingScene = null;
			if (!scenes.TryGetValue(name, out Action build))
			{
				Debug.LogError("Level '" + name + "' couldn't be loaded");
				return;
			}
			foreach (GameObject o in objects.Where(o => o.transform.parentTransform == null && !o.keep).ToArray()) Object.Destroy(o);
			DestroyPending();
			scene = name;
			Console.WriteLine("[scene] " + name);
			building = true;
			int first = behaviours.Count;
			build();
			building = false;
			foreach (MonoBehaviour mb in behaviours.Skip(first).ToArray())
				if (!mb.awoken && mb.gameObject.activeInHierarchy) Awake(mb);
		}

		internal static void RequestScene(string name) { pendingScene = name; }

		/// <summary>Ends the run: every object, scene and service state goes; the save file is emptied
		/// unless keepSave, which reloads it as a new start of the program would.</summary>
		public static void Reset(bool keepSave = false)
		{
			foreach (GameObject o in objects.ToArray())
			{
				o.destroyed = true;
				foreach (Component c in o.components) c.destroyed = true;
			}
			objects.Clear(); behaviours.Clear(); invokes.Clear(); coroutines.Clear(); destroyQueue.Clear();
			resources.Clear(); scenes.Clear(); errors.Clear();
			foreach (Action reset in resets.ToArray()) reset();
			pendingScene = null; scene = null; quit = false; frame = 0; Time.time = 0;
			if (keepSave) PlayerPrefs.Reload(); else PlayerPrefs.DeleteAll();
		}

		internal static IEnumerable<GameObject> Hierarchy(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray())
				foreach (GameObject o in Hierarchy(child.gameObject)) yield return o;
		}

		internal static GameObject Clone(GameObject original)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			bool wasBuilding = building;
			building = true;
			GameObject root = CloneTree(original, null, map);
			Func<object, object> remap = null;
			remap = v =>
			{
				if (v is Object o) return map.TryGetValue(o, out object c) ? c : o;
				if (v is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
				{
					Array copy = (Array)arr.Clone();
					for (int i = 0; i < copy.Length; i++) copy.SetValue(remap(copy.GetValue(i)), i);
					return copy;
				}
				if (v is IList list && v.GetType().IsGenericType && !(v is Array))
				{
					IList copy = (IList)Activator.CreateInstance(v.GetType());
					foreach (object item in list) copy.Add(remap(item));
					return copy;
				}
				return v;
			};
			foreach (var pair in map.ToArray())
				if (pair.Key is Component c && !(c is Transform)) ((Component)pair.Value).CopyFrom(c, remap);
			foreach (var pair in map.ToArray())
				if (pair.Key is Transform t) ((Transform)pair.Value).CopyFrom(t, remap);
			building = wasBuilding;
			root.name = original.name + "(Clone)";
			if (!building && root.activeInHierarchy) AwakeAll(root);
			return root;
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(source.name) { active = source.active };
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.SetParent(parent);
			foreach (Component c in source.components)
				if (!(c is Transform)) map[c] = go.AddComponent(c.GetType());
			foreach (Transform child in source.transform.children) CloneTree(child.gameObject, go.transform, map);
			return go;
		}

		internal static void AwakeAll(GameObject go)
		{
			foreach (GameObject o in Hierarchy(go).ToArray())
				if (o.activeInHierarchy)
					foreach (MonoBehaviour mb in o.components.OfType<MonoBehaviour>().ToArray())
						if (!mb.awoken) Awake(mb);
		}

		internal static void Awake(MonoBehaviour mb)
		{
			mb.awoken = true;
			Lifecycle(mb, "Awake");
		}

		static void DestroyPending()
		{
			while (destroyQueue.Count > 0)
			{
				Object[] queue = destroyQueue.ToArray();
				destroyQueue.Clear();
				foreach (Object obj in queue)
				{
					if (obj.destroyed) continue;
					if (obj is GameObject go)
					{
						go.transform.SetParent(null);
						foreach (GameObject o in Hierarchy(go).ToArray())
						{
							foreach (Component c in o.components.ToArray()) Remove(c);
							o.destroyed = true;
							objects.Remove(o);
						}
					}
					else if (obj is Component c)
					{
						c.gameObject.components.Remove(c);
						Remove(c);
					}
					else obj.destroyed = true;
				}
			}
		}

		static void Remove(Component c)
		{
			c.destroyed = true;
			if (!(c is MonoBehaviour mb)) return;
			behaviours.Remove(mb);
			invokes.RemoveAll(p => p.owner == (object)mb);
			if (mb.awoken) Lifecycle(mb, "OnDestroy");
		}

		internal static void Resume(Coroutine co)
		{
			co.endOfFrame = false;
			if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; return; }
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more) { co.done = true; return; }
			co.frame = frame;
			co.wakeAt = co.routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			co.endOfFrame = co.routine.Current is WaitForEndOfFrame;
		}

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
			return methods[(type, name)] = found;
		}

		static void Lifecycle(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m != null && m.GetParameters().Length == 0) Call(mb, m, null);
		}

		internal static void Call(object target, MethodInfo m, object[] args)
		{
			if (args != null && args[0] == null && m.GetParameters()[0].ParameterType.IsValueType)
				args[0] = Activator.CreateInstance(m.GetParameters()[0].ParameterType);
			try { m.Invoke(target, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}

		static void Report(Exception e) { Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace); }
	}
}
