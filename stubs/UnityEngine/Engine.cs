// Stand-in for the Unity engine (UnityEngine): the host side that Unity's player loop would be.
// It runs frames (Awake, Start, Update, Invoke, coroutines, Destroy), reports contacts and
// records the scenes asked for. Not Unity; the example and the tests drive scenes through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static Dictionary<string, Object> prefabs = new Dictionary<string, Object>();
		static List<Call> calls = new List<Call>();
		static List<Routine> routines = new List<Routine>();
		static long sequence;
		static bool ending;

		public static double time;
		public static int frameCount;
		// Every scene that Application.LoadLevel asked for, in order.
		public static List<string> levels = new List<string>();
		public static bool reachable = true;
		public static bool quit;
		public static string openedURL;

		class Call { public MonoBehaviour target; public string method; public double due; public long order; }
		class Routine { public MonoBehaviour owner; public IEnumerator body; public object wait; public double until; public int frame; }

		// Starts afresh: an empty scene, time 0, and PlayerPrefs from the file given (none: kept in memory).
		public static void Reset(string prefsFile = null)
		{
			foreach (GameObject g in objects.ToList()) destroy(g);
			doomed.Clear(); prefabs.Clear(); calls.Clear(); routines.Clear(); levels.Clear();
			time = 0; frameCount = 0; ending = false; quit = false; reachable = true; openedURL = null;
			Application.dataPath = AppContext.BaseDirectory;
			RenderSettings.fog = false;
			PlayerPrefs.open(prefsFile);
		}

		// An asset that Resources.Load returns under this path; it leaves the scene.
		public static void Register(string path, GameObject prefab)
		{
			prefabs[path] = prefab;
			foreach (GameObject g in prefab.GetComponentsInChildren<Transform>().Select(t => t.gameObject)) objects.RemoveAll(o => ReferenceEquals(o, g));
		}

		public static void Run(float seconds, float dt = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / dt); i > 0; i--) Frame(dt);
		}

		public static void Frame(float dt = 0.02f)
		{
			time += dt;
			frameCount++;
			List<MonoBehaviour> live = behaviours();
			foreach (MonoBehaviour b in live.Where(b => !b.awoken))
			{
				if (!runs(b, false)) continue;
				b.awoken = true;
				// Awake waits for the next Frame here, whereas Unity calls it as soon as an active
				// object gets the component or is instantiated.
				Send(b, "Awake");
			}
			foreach (MonoBehaviour b in live.Where(b => !b.started))
			{
				if (!runs(b, true)) continue;
				b.started = true;
				Send(b, "Start");
			}
			foreach (MonoBehaviour b in live.Where(b => b.started)) if (runs(b, true)) Send(b, "Update");

			Call next;
			while ((next = calls.Where(c => c.due <= time).OrderBy(c => c.due).ThenBy(c => c.order).FirstOrDefault()) != null)
			{
				calls.Remove(next);
				if (next.target) Send(next.target, next.method);
			}
			foreach (Routine r in routines.ToList())
				if (r.frame < frameCount && ready(r)) step(r);
			endFrame();
		}

		static bool runs(MonoBehaviour b, bool needEnabled)
		{
			return b && b.gameObject.activeInHierarchy && (b.enabled || !needEnabled);
		}

		static List<MonoBehaviour> behaviours()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static void endFrame()
		{
			while (doomed.Count > 0)
			{
				Object o = doomed[0];
				doomed.RemoveAt(0);
				Component c = o as Component;
				if (c != null)
				{
					c.gameObject.components.RemoveAll(x => ReferenceEquals(x, c));
					c.destroyed = true;
				}
				else destroy((GameObject)o);
			}
			if (ending)
			{
				ending = false;
				foreach (GameObject g in objects.ToList()) destroy(g);
				calls.Clear();
				routines.Clear();
			}
			calls.RemoveAll(c => !c.target);
			routines.RemoveAll(r => !r.owner || !r.owner.gameObject.activeInHierarchy);
			// PlayerPrefs are written to the file at the end of every frame that changed one,
			// whereas Unity writes them on PlayerPrefs.Save or when the application quits.
			PlayerPrefs.Save();
		}

		/// <summary>
		/// No OnDisable or OnDestroy message is sent to the destroyed behaviours, unlike Unity,
		/// which calls OnDestroy on each of them.
		/// </summary>
		static void destroy(GameObject g)
		{
			foreach (Transform child in g.transform.children.ToList()) destroy(child.gameObject);
			g.transform.parent = null;
			foreach (Component c in g.components) c.destroyed = true;
			g.destroyed = true;
			objects.RemoveAll(o => ReferenceEquals(o, g));
		}

		internal static void endScene() { ending = true; }

		internal static void invoke(MonoBehaviour target, string method, float delay)
		{
			calls.Add(new Call { target = target, method = method, due = time + delay, order = sequence++ });
		}

		internal static void startCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			step(r);
		}

		// A download is done when made, so only a wait holds past the next frame.
		static bool ready(Routine r)
		{
			return !(r.wait is WaitForSeconds) || time >= r.until;
		}

		static void step(Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Debug.LogError(e); more = false; }
			if (!more) { routines.Remove(r); return; }
			r.wait = r.body.Current;
			r.frame = frameCount;
			WaitForSeconds w = r.wait as WaitForSeconds;
			if (w != null) r.until = time + w.seconds;
		}

		// Calls a message on a behaviour by name, private ones too; a throw is logged and the frame goes on.
		public static void Send(MonoBehaviour target, string message, params object[] args)
		{
			for (Type t = target.GetType(); t != null; t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == message && x.GetParameters().Length == args.Length);
				if (m == null) continue;
				try { m.Invoke(target, args); }
				catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
				return;
			}
		}

		static void sendAll(GameObject g, string message, object arg)
		{
			if (!g.activeInHierarchy) return;
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) Send(b, message, arg);
		}

		// A physics contact between a and b: each side gets OnCollisionEnter about the other.
		public static void Collide(GameObject a, GameObject b, Vector3 point, Vector3 normal)
		{
			sendAll(a, "OnCollisionEnter", new Collision { gameObject = b, contacts = new[] { new ContactPoint { point = point, normal = normal } } });
			sendAll(b, "OnCollisionEnter", new Collision { gameObject = a, contacts = new[] { new ContactPoint { point = point, normal = normal * -1 } } });
		}

		public static void Enter(GameObject a, GameObject b) { trigger(a, b, "OnTriggerEnter"); }
		public static void Exit(GameObject a, GameObject b) { trigger(a, b, "OnTriggerExit"); }

		static void trigger(GameObject a, GameObject b, string message)
		{
			// A side without a Collider gets one added, so trigger messages reach objects that
			// Unity, which sends them only between colliders, would leave out.
			sendAll(a, message, b.GetComponent<Collider>() ?? b.AddComponent<Collider>());
			sendAll(b, message, a.GetComponent<Collider>() ?? a.AddComponent<Collider>());
		}

		internal static void quitAll()
		{
			quit = true;
			foreach (MonoBehaviour b in objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList()) Send(b, "OnApplicationQuit");
		}
	}
}
