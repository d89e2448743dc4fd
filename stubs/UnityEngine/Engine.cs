// Stand-in for the Unity engine's player loop: it sends the messages (Awake, OnEnable, Start,
// Update, LateUpdate, OnDisable) by name, runs coroutines, advances time in fixed frames,
// destroys objects at the end of the frame and loads scenes. The host (example/) builds each
// scene in code through buildScene and drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Builds the scene of a build index; set by the host.</summary>
		public static Action<int> buildScene;
		public static string[] sceneNames = new string[0];
		public static float frameStep = 0.02f;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Behaviour> behaviours = new List<Behaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static int? pendingScene;
		internal static Scene activeScene;

		static int building;
		static List<GameObject> built = new List<GameObject>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Runs one frame: Start, Update, coroutines, LateUpdate, then the end of frame.</summary>
		public static void Step()
		{
			// Time advances by a fixed frameStep scaled by timeScale, not by measured time as in
			// Unity, and no FixedUpdate or physics step runs: with frameStep 0.02 and timeScale
			// 0.5, each frame adds 0.01 seconds.
			Time.frameCount++;
			Time.deltaTime = frameStep * Time.timeScale;
			Time.now += Time.deltaTime;

			foreach (Behaviour b in behaviours.ToArray())
				if (b.isOn && !b.started && !b.destroyed)
				{
					b.started = true;
					Send(b, "Start");
				}
			foreach (Behaviour b in behaviours.ToArray())
				if (b.isOn && b.started && !b.destroyed)
					Send(b, "Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (!c.done && c.frame < Time.frameCount && Ready(c))
					Resume(c);
			foreach (Behaviour b in behaviours.ToArray())
				if (b.isOn && b.started && !b.destroyed)
					Send(b, "LateUpdate");

			keysDown.Clear();
			EndOfFrame();
		}

		/// <summary>Runs frames for that much time.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / frameStep);
			for (int i = 0; i < frames; i++)
				Step();
		}

		/// <summary>Holds the key down for the next frame and runs it.</summary>
		public static void Press(KeyCode key)
		{
			keysDown.Add(key);
			Step();
		}

		/// <summary>Takes a hierarchy built in code out of the scene: it becomes a prefab that
		/// nothing finds and that gets no messages; with a path, Resources.Load returns it.</summary>
		public static void Prefab(GameObject root, string resourcePath = null)
		{
			foreach (GameObject g in Hierarchy(root))
			{
				g.isPrefab = true;
				objects.Remove(g);
				built.Remove(g);
				foreach (Component c in g.components)
					if (c is Behaviour)
						behaviours.Remove((Behaviour)c);
			}
			if (resourcePath != null)
				Resources.prefabs[resourcePath] = root;
		}

		/// <summary>Forgets every object and resets time: a fresh start for a new run.</summary>
		public static void Reset()
		{
			foreach (GameObject g in objects)
			{
				g.destroyed = true;
				foreach (Component c in g.components)
					c.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			keysDown.Clear();
			Resources.prefabs.Clear();
			pendingScene = null;
			activeScene = new Scene();
			Time.now = 0;
			Time.frameCount = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
		}

		internal static void Created(GameObject g)
		{
			objects.Add(g);
			if (building > 0)
				built.Add(g);
		}

		internal static void Added(Component c)
		{
			if (c is Behaviour)
				behaviours.Add((Behaviour)c);
			if (building == 0 && c is Behaviour)
				UpdateState((Behaviour)c, c.gameObject.activeInHierarchy);
		}

		/// <summary>Brings every behaviour under g in line with whether it is now active.</summary>
		internal static void Refresh(GameObject g)
		{
			if (building > 0 || g.isPrefab)
				return;
			bool active = g.activeInHierarchy;
			foreach (Component c in g.components.ToArray())
				if (c is Behaviour)
					UpdateState((Behaviour)c, active);
			if (!active)
				StopCoroutines(c => c.owner.gameObject == g);
			foreach (Transform child in g.transform.children.ToArray())
				Refresh(child.gameObject);
		}

		internal static void UpdateState(Behaviour b, bool active)
		{
			if (building > 0 || b.destroyed || b.gameObject.isPrefab)
				return;
			if (active && !b.awoken)
			{
				b.awoken = true;
				Send(b, "Awake");
			}
			bool on = active && b.enabledState && !b.destroyed && b.gameObject.activeInHierarchy;
			if (on && !b.isOn)
			{
				b.isOn = true;
				Send(b, "OnEnable");
			}
			else if (!on && b.isOn)
			{
				b.isOn = false;
				Send(b, "OnDisable");
			}
		}

		/// <summary>Calls a message by name, private methods included, if the type has it.</summary>
		internal static void Send(Component target, string method, params object[] args)
		{
			MethodInfo m = Method(target.GetType(), method, args.Length);
			if (m == null)
				return;
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		internal static MethodInfo Method(Type type, string name, int argCount)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, name + argCount), out m))
				return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argCount);
			methods[(type, name + argCount)] = m;
			return m;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				c.done = true;
				return c;
			}
			coroutines.Add(c);
			Resume(c);
			return c;
		}

		static void StopCoroutines(Predicate<Coroutine> which)
		{
			foreach (Coroutine c in coroutines.FindAll(which))
				c.done = true;
			coroutines.RemoveAll(which);
		}

		static bool Ready(Coroutine c)
		{
			if (c.waitFor is WaitForSeconds)
				return Time.now >= c.resumeAt - 1e-6;
			if (c.waitFor is WaitUntil)
				return ((WaitUntil)c.waitFor).predicate();
			// Any other yielded value, such as null, a nested IEnumerator or another Coroutine,
			// just resumes on the next frame, whereas Unity runs a yielded IEnumerator as a nested
			// coroutine and waits for it to finish.
			return true;
		}

		static void Resume(Coroutine c)
		{
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more)
			{
				c.done = true;
				coroutines.Remove(c);
				return;
			}
			c.waitFor = c.routine.Current;
			c.frame = Time.frameCount;
			if (c.waitFor is WaitForSeconds)
				c.resumeAt = Time.now + ((WaitForSeconds)c.waitFor).seconds;
		}

		static IEnumerable<GameObject> Hierarchy(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToArray())
				foreach (GameObject g in Hierarchy(child.gameObject))
					yield return g;
		}

		static void EndOfFrame()
		{
			while (destroyQueue.Count > 0)
			{
				Object[] queue = destroyQueue.ToArray();
				destroyQueue.Clear();
				foreach (Object o in queue)
					DestroyNow(o);
			}
			if (pendingScene != null)
			{
				int index = pendingScene.Value;
				pendingScene = null;
				LoadScene(index);
			}
			PlayerPrefs.SaveIfChanged();
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed)
				return;
			if (o is GameObject)
			{
				GameObject g = (GameObject)o;
				if (g.activeInHierarchy)
				{
					g.active = false;
					Refresh(g);
				}
				// OnDisable is sent above, but no behaviour here ever gets the OnDestroy message
				// that Unity sends when an object is destroyed.
				foreach (GameObject child in Hierarchy(g).ToList())
				{
					foreach (Component c in child.components)
						Forget(c);
					child.destroyed = true;
					objects.Remove(child);
				}
				g.transform.SetParent(null);
				return;
			}
			Component comp = (Component)o;
			if (comp is Behaviour)
			{
				Behaviour b = (Behaviour)comp;
				b.enabledState = false;
				UpdateState(b, comp.gameObject.activeInHierarchy);
			}
			Forget(comp);
			comp.gameObject.components.Remove(comp);
		}

		static void Forget(Component c)
		{
			c.destroyed = true;
			if (c is Behaviour)
				behaviours.Remove((Behaviour)c);
			StopCoroutines(x => x.owner == c);
		}

		internal static void LoadScene(int index)
		{
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.keepOnLoad).ToList())
				DestroyNow(g);
			activeScene = new Scene { buildIndex = index, name = index < sceneNames.Length ? sceneNames[index] : "Scene" + index };
			Debug.Log("-- scene " + index + " (" + activeScene.name + ") loaded");
			Build(() => buildScene(index));
		}

		/// <summary>Builds objects without messages, then wakes those that are part of the scene.</summary>
		static List<GameObject> Build(Action build)
		{
			building++;
			List<GameObject> before = built;
			built = new List<GameObject>();
			try
			{
				build();
			}
			finally
			{
				building--;
			}
			List<GameObject> made = built;
			built = before;
			foreach (GameObject g in made.ToList())
				if (!g.isPrefab && !g.destroyed && g.transform.parent == null)
					Refresh(g);
			return made;
		}

		/// <summary>Instantiate: clones the hierarchy, pointing every reference into it at the clone.</summary>
		internal static GameObject Clone(GameObject source, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			GameObject root = null;
			Build(() =>
			{
				foreach (GameObject g in Hierarchy(source))
				{
					GameObject copy = new GameObject(g == source ? g.name + "(Clone)" : g.name);
					copy.tag = g.tag;
					copy.active = g.active;
					copy.transform.localPosition = g.transform.localPosition;
					copy.transform.rotation = g.transform.rotation;
					copy.transform.localEulerAngles = g.transform.localEulerAngles;
					if (g != source)
						copy.transform.SetParent((Transform)map[g.transform.parent]);
					map[g] = copy;
					map[g.transform] = copy.transform;
					foreach (Component c in g.components)
						if (!(c is Transform))
						{
							Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
							copy.Attach(cc);
							behavioursAdd(cc);
							map[c] = cc;
						}
				}
				foreach (KeyValuePair<Object, Object> pair in map)
					if (pair.Key is Component && !(pair.Key is Transform))
						CopyFields((Component)pair.Key, (Component)pair.Value, map);
				root = (GameObject)map[source];
				root.transform.position = position;
				root.transform.rotation = rotation;
			});
			return root;
		}

		static void behavioursAdd(Component c)
		{
			if (c is Behaviour)
				behaviours.Add((Behaviour)c);
		}

		/// <summary>
		/// As in Unity, only public and [SerializeField] fields are copied, but a public
		/// [NonSerialized] field is copied too, and a List or serializable class is shared with the
		/// original instead of copied as Unity does; only arrays get a fresh copy.
		/// </summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour)
				((Behaviour)to).enabledState = ((Behaviour)from).enabledState;
			for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.IsPublic || f.IsDefined(typeof(SerializeField)))
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (o != null && map.ContainsKey(o))
				return map[o];
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			UnityEngine.Events.UnityEventBase e = value as UnityEngine.Events.UnityEventBase;
			if (e != null)
				return e.CopyWith(target => (Object)Remap(target, map));
			return value;
		}
	}
}
