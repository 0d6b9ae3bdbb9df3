// Stand-in for the engine's frame loop and scene loading, which the engine runs itself and which
// the host (the example) drives here: Step runs one frame, SceneBuilder builds a scene by build
// index, PressKey and axes pass input on. Not the engine's API; only its behaviour as the scripts
// see it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameSeconds = 0.02f;

		public static readonly List<GameObject> objects = new List<GameObject>();
		public static Action<int> SceneBuilder;
		public static TextWriter Log = Console.Error;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> keysPressed = new HashSet<KeyCode>();

		class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float due;
			public float repeat;
			public bool cancelled;
		}

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float until;
			public long frame;
		}

		static readonly PriorityQueue<Invocation, (float, long)> invokes = new PriorityQueue<Invocation, (float, long)>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static long sequence;
		static long frameCount;
		static AsyncOperation loading;

		public static void PressKey(KeyCode key) { keysPressed.Add(key); }

		public static void Report(string line) { Log.WriteLine(line); }

		// Builds scene index in place of the current one.
		public static void LoadScene(int index)
		{
			foreach (GameObject go in objects)
				MarkDestroyed(go);
			objects.Clear();
			invokes.Clear();
			routines.Clear();
			destroys.Clear();
			loading = null;
			Application.loadedLevel = index;
			SceneBuilder(index);
		}

		// Takes an object (a prefab) out of the scene: it is neither updated nor found until
		// Instantiate copies it.
		public static void KeepOutOfScene(GameObject go)
		{
			objects.Remove(go);
			for (int i = 0; i < go.transform.childCount; i++)
				KeepOutOfScene(go.transform.GetChild(i).gameObject);
		}

		public static void Step()
		{
			frameCount++;
			// Each Step is a fixed 0.02 s: realtimeSinceStartup gains that unscaled and deltaTime
			// is it times timeScale, unlike Unity, where both follow the real frame time.
			Time.realtimeSinceStartup += FrameSeconds;
			Time.deltaTime = FrameSeconds * Time.timeScale;
			Time.time += Time.deltaTime;
			keysDown.Clear();
			keysDown.UnionWith(keysPressed);
			keysPressed.Clear();

			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
						if (mb.enabled)
							scripts.Add(mb);
			foreach (MonoBehaviour mb in scripts)
			{
				if (!mb.started && Runs(mb))
				{
					mb.started = true;
					// An IEnumerator Start is only created here and never run, unlike Unity, which
					// runs such a Start as a coroutine.
					Call(mb, "Start");
				}
			}
			foreach (MonoBehaviour mb in scripts)
				if (mb.started && Runs(mb))
					Call(mb, "Update");

			RunInvokes();
			RunRoutines();
			RunDestroys();
			keysDown.Clear();
			AdvanceLoad();
		}

		static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy; }

		internal static void AddInvoke(MonoBehaviour target, string method, float delay, float repeat)
		{
			invokes.Enqueue(new Invocation { target = target, method = method, due = Time.time + delay, repeat = repeat }, (Time.time + delay, sequence++));
		}

		internal static bool IsInvoking(MonoBehaviour target, string method)
		{
			foreach ((Invocation inv, (float, long) key) in invokes.UnorderedItems)
				if (inv.target == target && inv.method == method && !inv.cancelled)
					return true;
			return false;
		}

		internal static void CancelInvoke(MonoBehaviour target, string method)
		{
			foreach ((Invocation inv, (float, long) key) in invokes.UnorderedItems)
				if (inv.target == target && inv.method == method)
					inv.cancelled = true;
		}

		static void RunInvokes()
		{
			while (invokes.TryPeek(out Invocation inv, out (float due, long seq) key) && key.due <= Time.time)
			{
				invokes.Dequeue();
				if (inv.target.destroyed || inv.cancelled)
					continue;
				if (inv.repeat >= 0)
				{
					inv.due += Math.Max(inv.repeat, FrameSeconds);
					invokes.Enqueue(inv, (inv.due, sequence++));
				}
				Call(inv.target, inv.method);
			}
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (Resume(r))
				routines.Add(r);
		}

		static bool Resume(Routine r)
		{
			bool more;
			try
			{
				more = r.body.MoveNext();
			}
			catch (Exception e)
			{
				ReportException(r.owner, "coroutine", e);
				return false;
			}
			if (more)
			{
				r.frame = frameCount;
				// Any yielded value other than WaitForSeconds waits one frame here, whereas Unity
				// waits for a yielded coroutine or IEnumerator to finish first.
				r.until = r.body.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
			}
			return more;
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (r.frame < frameCount && Time.time >= r.until && !Resume(r))
					routines.Remove(r);
			}
		}

		internal static void ScheduleDestroy(Object obj, float delay) { destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay)); }

		static void RunDestroys()
		{
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
			{
				if (d.Value > Time.time)
					continue;
				destroys.Remove(d);
				if (d.Key is GameObject go)
				{
					if (go.transform.parent != null)
						go.transform.parent = null;
					MarkDestroyed(go);
				}
				else if (d.Key is Component c)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			objects.RemoveAll(go => go.destroyed);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			for (int i = 0; i < go.transform.childCount; i++)
				MarkDestroyed(go.transform.GetChild(i).gameObject);
		}

		internal static AsyncOperation RequestLoad(int index)
		{
			Report("LoadLevelAsync " + index);
			loading = new AsyncOperation { sceneIndex = index };
			return loading;
		}

		// A load takes four frames whether time runs or not, then the new scene replaces the old.
		static void AdvanceLoad()
		{
			if (loading == null)
				return;
			loading.progress = Math.Min(1, loading.progress + 0.25f);
			if (loading.progress < 1)
				return;
			int index = loading.sceneIndex;
			LoadScene(index);
			Report("scene " + index + " loaded");
		}

		// Calls a method of a script by name, private ones too; an exception is reported with the
		// script and method, and the frame goes on.
		public static bool Call(MonoBehaviour mb, string method)
		{
			MethodInfo m = Find(mb.GetType(), method, BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return false;
			try
			{
				m.Invoke(mb, null);
			}
			catch (TargetInvocationException e)
			{
				ReportException(mb, method, e.InnerException);
			}
			return true;
		}

		public static MethodInfo Find(Type type, string method, BindingFlags visibility)
		{
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(method, visibility | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (m != null)
					return m;
			}
			return null;
		}

		static void ReportException(MonoBehaviour mb, string method, Exception e)
		{
			Report("Exception in " + mb.GetType().Name + "." + method + ": " + e.GetType().Name + ": " + e.Message);
		}

		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(original, null, map);
			foreach (Object o in map.Values)
			{
				if (!(o is Component c) || c is Transform)
					continue;
				// Only a field that holds an engine object itself is pointed at its copy; objects
				// held in arrays or lists still point into the original, whereas Unity's
				// Instantiate remaps those too.
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue(c) is Object v && map.TryGetValue(v, out Object mapped))
							f.SetValue(c, mapped);
			}
			return copy;
		}

		static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(parent == null ? original.name + "(Clone)" : original.name);
			copy.tag = original.tag;
			copy.SetActive(original.activeSelf);
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			copy.transform.parent = parent;
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component c in original.components)
			{
				if (c is Transform)
					continue;
				Component cc = (Component)c.ShallowCopy();
				cc.gameObject = copy;
				if (cc is MonoBehaviour mb)
					mb.started = false;
				copy.components.Add(cc);
				map[c] = cc;
			}
			for (int i = 0; i < original.transform.childCount; i++)
				CloneTree(original.transform.GetChild(i).gameObject, copy.transform, map);
			return copy;
		}
	}
}
