// Stand-in for the Unity engine's player loop, and the small surface that the host drives it by
// (not Unity's): scenes registered by name in build order, the frame step, and the output line sink.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		/// <summary>
		/// Every frame advances game time by a fixed 1/60 s, scaled by timeScale, in this stub,
		/// unlike Unity, where deltaTime follows the real frame duration.
		/// </summary>
		public const float FrameTime = 1 / 60f;
		public static Action<string> Log = Console.WriteLine;
		internal static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static AsyncOperation loading;
		internal static string pending;
		internal static bool building;
		internal static int frame;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double time;
			public float repeat;
		}

		public static IList<GameObject> Objects
		{
			get { return objects; }
		}

		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		// Clears the run (objects, saved prefs, time, input), as a new install starts; the next step loads the scene.
		public static void Start(string scene)
		{
			foreach (GameObject go in objects.ToArray())
			{
				go.kept = false;
			}
			PlayerPrefs.values.Clear();
			// A fixed seed makes every run draw the same random numbers, unlike Unity, which seeds
			// its generator differently on each launch.
			Random.generator = new System.Random(1);
			Time.time = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Input.Clear();
			Physics.touching.Clear();
			frame = 0;
			pending = scene;
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--)
			{
				Step();
			}
		}

		public static void MakePrefab(GameObject go)
		{
			go.prefab = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children)
			{
				MakePrefab(child.gameObject);
			}
		}

		public static void Step()
		{
			if (Load())
			{
				return;
			}
			frame++;
			Input.NewFrame();
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			// FixedUpdate runs exactly once per frame here, just before Update, unlike Unity,
			// which runs it on its own fixed timestep, zero or several times per frame.
			if (!Phase("Start") || (Time.timeScale > 0 && !(Phase("FixedUpdate") && Physics.Step())) || !Phase("Update"))
			{
				return;
			}
			foreach (Invocation invocation in invokes.Where(i => i.time <= Time.time).OrderBy(i => i.time).ToArray())
			{
				if (pending != null)
				{
					return;
				}
				invokes.Remove(invocation);
				if (invocation.owner.destroyed)
				{
					continue;
				}
				if (invocation.repeat > 0)
				{
					invocation.time += invocation.repeat;
					invokes.Add(invocation);
				}
				Send(invocation.owner, invocation.method);
			}
			foreach (Coroutine coroutine in coroutines.ToArray())
			{
				if (pending != null)
				{
					return;
				}
				bool ready = coroutine.wait is WaitForSeconds ? Time.time >= coroutine.until : coroutine.wait is AsyncOperation ? ((AsyncOperation)coroutine.wait).isDone : frame > coroutine.frame;
				if (!coroutine.owner.gameObject.activeInHierarchy)
				{
					coroutines.Remove(coroutine);
				}
				else if (ready && coroutines.Contains(coroutine))
				{
					Advance(coroutine);
				}
			}
			if (!Phase("LateUpdate"))
			{
				return;
			}
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component component in go.components.ToArray())
				{
					component.Tick();
				}
			}
			if (loading != null)
			{
				if (loading.progress >= 0.9f)
				{
					loading.progress = 1;
					loading.isDone = true;
					pending = loading.scene;
				}
				else
				{
					// Async loads here advance a fixed 0.3 per frame and finish the frame after
					// reaching 0.9, unlike Unity, where progress follows the real load.
					loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
				}
			}
			foreach (KeyValuePair<Object, double> entry in destroyQueue.FindAll(e => e.Value <= Time.time))
			{
				destroyQueue.Remove(entry);
				DestroyNow(entry.Key);
			}
			Load();
		}

		static bool Phase(string message)
		{
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component component in go.components.ToArray())
				{
					if (pending != null)
					{
						return false;
					}
					Behaviour behaviour = component as Behaviour;
					if (behaviour == null || !behaviour.Live || behaviour.started != (message != "Start"))
					{
						continue;
					}
					if (message == "Start")
					{
						behaviour.started = true;
					}
					Send(behaviour, message);
				}
			}
			return pending == null;
		}

		static bool Load()
		{
			if (pending == null)
			{
				return false;
			}
			string name = pending;
			pending = null;
			loading = null;
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.kept && ReferenceEquals(go.transform.parent, null))
				{
					DestroyNow(go);
				}
			}
			invokes.RemoveAll(i => i.owner.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			destroyQueue.RemoveAll(e => e.Key.destroyed);
			int index = scenes.FindIndex(s => s.Key == name);
			if (index < 0)
			{
				Log("Scene '" + name + "' couldn't be loaded: it is not in the build");
				return true;
			}
			Application.loadedLevel = index;
			Application.loadedLevelName = name;
			Log("scene: " + name);
			int first = objects.Count;
			building = true;
			scenes[index].Value();
			building = false;
			foreach (GameObject go in objects.GetRange(first, objects.Count - first))
			{
				WakeAll(go);
			}
			return true;
		}

		static void WakeAll(GameObject go)
		{
			if (!go.activeInHierarchy)
			{
				return;
			}
			foreach (Component component in go.components.ToArray())
			{
				Behaviour behaviour = component as Behaviour;
				if (behaviour != null && !behaviour.awoken)
				{
					Wake(behaviour);
				}
			}
		}

		internal static void Wake(Behaviour behaviour)
		{
			behaviour.awoken = true;
			Send(behaviour, "Awake");
			if (behaviour.enabled && behaviour.gameObject.activeInHierarchy)
			{
				Send(behaviour, "OnEnable");
			}
		}

		internal static void Activation(GameObject go, bool on)
		{
			if (building || go.prefab)
			{
				return;
			}
			foreach (Component component in go.components.ToArray())
			{
				Behaviour behaviour = component as Behaviour;
				if (behaviour == null || behaviour.destroyed)
				{
					continue;
				}
				if (on && !behaviour.awoken)
				{
					Wake(behaviour);
				}
				else if (behaviour.awoken && behaviour.enabled)
				{
					Send(behaviour, on ? "OnEnable" : "OnDisable");
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.gameObject.active)
				{
					Activation(child.gameObject, on);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
			{
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component component = (Component)obj;
				Retire(component);
				component.gameObject.components.Remove(component);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				DestroyNow(child.gameObject);
			}
			foreach (Component component in go.components.ToArray())
			{
				Retire(component);
			}
			if (!ReferenceEquals(go.transform.parent, null))
			{
				go.transform.parent.children.Remove(go.transform);
			}
			go.destroyed = true;
			objects.Remove(go);
		}

		static void Retire(Component component)
		{
			Behaviour behaviour = component as Behaviour;
			if (behaviour != null && behaviour.Live)
			{
				Send(behaviour, "OnDisable");
			}
			if (behaviour != null && behaviour.awoken)
			{
				Send(behaviour, "OnDestroy");
			}
			component.destroyed = true;
		}

		// Calls a message by name whatever its access, with the arguments it takes; a script's
		// exception is printed as one line.
		internal static void Send(Component target, string message, params object[] args)
		{
			Type type = target.GetType();
			string key = type.FullName + "." + message;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = type; method == null && t != typeof(Component); t = t.BaseType)
				{
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name == message && (method == null || m.GetParameters().Length == args.Length))
						{
							method = m;
						}
					}
				}
				methods[key] = method;
			}
			if (method != null)
			{
				Guard(() => method.Invoke(target, method.GetParameters().Length == args.Length ? args : new object[0]));
			}
		}

		public static void Guard(Action action)
		{
			try
			{
				action();
			}
			catch (Exception e)
			{
				while (e is TargetInvocationException && e.InnerException != null)
				{
					e = e.InnerException;
				}
				string at = e.StackTrace == null ? "" : e.StackTrace.Split('\n')[0].Trim();
				Log(e.GetType().Name + ": " + e.Message.Replace('\n', ' ') + " " + at);
			}
		}

		internal static void Advance(Coroutine coroutine)
		{
			bool more = false;
			Guard(() => more = coroutine.routine.MoveNext());
			if (!more)
			{
				coroutines.Remove(coroutine);
				return;
			}
			coroutine.wait = coroutine.routine.Current;
			coroutine.frame = frame;
			WaitForSeconds wait = coroutine.wait as WaitForSeconds;
			if (wait != null)
			{
				coroutine.until = Time.time + wait.seconds;
			}
		}

		internal static GameObject Clone(GameObject original)
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			building = true;
			GameObject copy = Copy(original, map);
			building = false;
			foreach (KeyValuePair<object, object> pair in map)
			{
				Component from = pair.Key as Component;
				if (from == null || from is Transform)
				{
					continue;
				}
				for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				{
					foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						object value = field.GetValue(from);
						object mapped;
						field.SetValue(pair.Value, value != null && map.TryGetValue(value, out mapped) ? mapped : value);
					}
				}
				if (from is Behaviour)
				{
					((Behaviour)pair.Value).enabled = ((Behaviour)from).enabled;
				}
			}
			if (copy.active)
			{
				Activation(copy, true);
			}
			return copy;
		}

		static GameObject Copy(GameObject original, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(original.name, original.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			copy.tag = original.tag;
			copy.active = original.active;
			map[original] = copy;
			Transform t = copy.transform;
			t.localPosition = original.transform.localPosition;
			t.localRotation = original.transform.localRotation;
			t.localScale = original.transform.localScale;
			for (int i = 1; i < original.components.Count; i++)
			{
				map[original.components[i]] = copy.AddComponent(original.components[i].GetType());
			}
			foreach (Transform child in original.transform.children)
			{
				Copy(child.gameObject, map).transform.parent = t;
			}
			return copy;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public enum RuntimePlatform
	{
		OSXEditor,
		OSXPlayer,
		WindowsPlayer,
		WindowsEditor,
		IPhonePlayer,
		Android,
		LinuxPlayer,
		LinuxEditor,
		WebGLPlayer
	}

	public static class Application
	{
		/// <summary>
		/// The platform is a writable field fixed to LinuxPlayer in this stub, unlike Unity, where
		/// it is read-only and reports the running platform.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel;
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			EngineHost.pending = name;
		}

		public static void LoadLevel(int index)
		{
			EngineHost.pending = EngineHost.scenes[index].Key;
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			EngineHost.loading = new AsyncOperation { scene = name };
			return EngineHost.loading;
		}
	}

	public static class PlayerPrefs
	{
		internal static SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static IDictionary<string, object> All
		{
			get { return values; }
		}

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Get(key, defaultValue);
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			return Get(key, defaultValue);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Get(key, defaultValue);
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		/// <summary>
		/// Screen size is a fixed, writable 1920 by 1080 here, unlike Unity, where width and height
		/// are read-only and come from the display.
		/// </summary>
		public static int width = 1920;
		public static int height = 1080;
		public static int sleepTimeout;
	}
}
