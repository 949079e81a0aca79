// Stand-in for the Unity host program: the scenes in build order, the frame loop (Awake, Start,
// Update, coroutines, Invoke, trigger contacts, destroys, scene loads) and the mouse. The example
// and the tests play the engine's part through its public calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// Unity's frame time varies; here every frame lasts exactly 1/60 s, so StepSeconds(1) runs
		/// 60 frames.
		/// </summary>
		public const float FrameTime = 1f / 60f;
		const double Tolerance = 1e-6;

		internal class Invocation
		{
			internal MonoBehaviour owner;
			internal string methodName;
			internal double at;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static double now;
		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static List<MonoBehaviour> building;
		static int frame, pendingScene = -1;

		/// <summary>
		/// Everything Debug.Log printed, and the errors logged for exceptions inside scripts.
		/// </summary>
		public static readonly List<string> Logs = new List<string>(), Errors = new List<string>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static string SceneName { get; private set; }

		public static void Reset()
		{
			objects.Clear(); destroyQueue.Clear(); coroutines.Clear(); invokes.Clear(); scenes.Clear();
			contacts.Clear(); Logs.Clear(); Errors.Clear(); OpenedUrls.Clear();
			now = 0; frame = 0; pendingScene = -1; building = null; SceneName = null;
			Input.mousePosition = Vector3.zero;
		}

		/// <summary>
		/// Registers the next scene in build order; build creates its objects.
		/// </summary>
		public static void AddScene(string name, Action build = null) { scenes.Add((name, build)); }

		internal static void LoadScene(string name) { LoadScene(scenes.FindIndex(s => s.name == name)); }

		internal static void LoadScene(int index)
		{
			if (index < 0 || index >= scenes.Count)
			{
				Debug.LogError("Scene " + index + " couldn't be loaded");
				return;
			}
			pendingScene = index;
		}

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++)
			{
				Frame();
			}
		}

		public static void StepSeconds(float seconds) { Step((int)Math.Round(seconds / FrameTime)); }

		/// <summary>
		/// Presses the mouse on the object, at its position.
		/// </summary>
		public static void Press(GameObject go)
		{
			Input.mousePosition = go.transform.position;
			Mouse(go, "OnMouseDown");
		}

		public static void DragTo(GameObject go, Vector3 point)
		{
			Input.mousePosition = point;
			Mouse(go, "OnMouseDrag");
		}

		public static void Release(GameObject go) { Mouse(go, "OnMouseUp"); }

		/// <summary>
		/// Unity picks the mouse target by a raycast under the cursor and repeats OnMouseDrag each
		/// frame while the button is held; here the caller names the object and each call sends one
		/// message, with no check of what lies in front.
		/// </summary>
		static void Mouse(GameObject go, string message)
		{
			Collider c = go.GetComponent<Collider>();
			if (!go.activeInHierarchy || c == null || !c.enabled)
			{
				return;
			}
			foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>().Where(mb => mb.enabled && !mb.destroyed))
			{
				Send(mb, message, new object[0]);
			}
		}

		internal static void Added(MonoBehaviour mb)
		{
			if (building != null)
			{
				building.Add(mb);
			}
			else if (mb.gameObject.activeInHierarchy)
			{
				Awake(mb);
			}
		}

		static void Awake(MonoBehaviour mb)
		{
			mb.awoken = true;
			Send(mb, "Awake", new object[0]);
		}

		internal static MethodInfo Method(Type type, string name, int parameters)
		{
			if (!methods.TryGetValue((type, name, parameters), out MethodInfo m))
			{
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
				}
				methods[(type, name, parameters)] = m;
			}
			return m;
		}

		/// <summary>
		/// Calls a script's message; an exception is logged and ends only this call.
		/// </summary>
		internal static void Send(MonoBehaviour mb, string methodName, object[] args)
		{
			MethodInfo m = Method(mb.GetType(), methodName, args.Length);
			if (m == null)
			{
				return;
			}
			try
			{
				if (m.Invoke(mb, args) is IEnumerator routine)
				{
					StartCoroutine(mb, routine, null);
				}
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void Advance(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext())
				{
					c.done = true;
					return;
				}
				c.wakeFrame = frame + 1;
				c.wakeTime = c.routine.Current is WaitForSeconds w ? now + w.seconds : 0;
			}
			catch (Exception e)
			{
				c.done = true;
				Debug.LogError(e);
			}
		}

		static bool Live(Component c) { return !c.destroyed && c.gameObject.activeInHierarchy; }

		static void Frame()
		{
			frame++;
			now += FrameTime;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour mb in behaviours.Where(mb => !mb.awoken && Live(mb)))
			{
				Awake(mb);
			}
			foreach (MonoBehaviour mb in behaviours.Where(mb => !mb.started && mb.enabled && Live(mb)))
			{
				mb.started = true;
				Send(mb, "Start", new object[0]);
			}
			foreach (MonoBehaviour mb in behaviours.Where(mb => mb.started && mb.enabled && Live(mb)))
			{
				Send(mb, "Update", new object[0]);
			}
			foreach (Coroutine c in coroutines.ToList())
			{
				if (!c.done && !Live(c.owner))
				{
					c.done = true;
				}
				if (!c.done && frame >= c.wakeFrame && now + Tolerance >= c.wakeTime)
				{
					Advance(c);
				}
			}
			coroutines.RemoveAll(c => c.done);
			foreach (Invocation i in invokes.Where(i => now + Tolerance >= i.at).ToList())
			{
				invokes.Remove(i);
				if (i.owner)
				{
					Send(i.owner, i.methodName, new object[0]);
				}
			}
			Triggers();
			foreach (Object o in destroyQueue.ToList())
			{
				Remove(o);
			}
			destroyQueue.Clear();
			if (pendingScene >= 0)
			{
				Open(pendingScene);
			}
		}

		/// <summary>
		/// Sends OnTriggerEnter to every script of both objects, disabled ones too, when two
		/// enabled boxes begin to overlap.
		/// </summary>
		static void Triggers()
		{
			List<BoxCollider> boxes = objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<BoxCollider>()).Where(b => b.enabled).ToList();
			HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
			{
				for (int j = i + 1; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					if (a.gameObject == b.gameObject || !Overlap(a, b))
					{
						continue;
					}
					touching.Add((a, b));
					if (!contacts.Contains((a, b)) && a.enabled && b.enabled && Live(a) && Live(b))
					{
						foreach (MonoBehaviour mb in a.gameObject.GetComponents<MonoBehaviour>())
						{
							Send(mb, "OnTriggerEnter", new object[] { b });
						}
						foreach (MonoBehaviour mb in b.gameObject.GetComponents<MonoBehaviour>())
						{
							Send(mb, "OnTriggerEnter", new object[] { a });
						}
					}
				}
			}
			contacts = touching;
		}

		/// <summary>
		/// Unity tests trigger contacts in 3D, needs a trigger collider and a Rigidbody on one
		/// side, and turns boxes with their objects; this test takes only x and y, ignores
		/// rotation, and any two overlapping enabled boxes count.
		/// </summary>
		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 pa = a.transform.position, pb = b.transform.position;
			Vector3 sa = Vector3.Scale(a.size, a.transform.lossyScale), sb = Vector3.Scale(b.size, b.transform.lossyScale);
			return Math.Abs(pa.x - pb.x) * 2 < Math.Abs(sa.x) + Math.Abs(sb.x)
				&& Math.Abs(pa.y - pb.y) * 2 < Math.Abs(sa.y) + Math.Abs(sb.y);
		}

		static void Remove(Object o)
		{
			if (o is GameObject go && !go.destroyed)
			{
				foreach (Transform child in go.transform.children.ToList())
				{
					Remove(child.gameObject);
				}
				go.transform.parent = null;
				go.destroyed = true;
				objects.Remove(go);
				go.components.ForEach(c => c.destroyed = true);
			}
			else if (o is Component c && !(c is Transform))
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		/// <summary>
		/// Unloads every root object not kept with DontDestroyOnLoad, with its children, then
		/// builds the scene; Awake runs once all of its objects exist.
		/// </summary>
		static void Open(int index)
		{
			pendingScene = -1;
			foreach (GameObject root in objects.Where(o => o.transform.parent == null && !o.kept).ToList())
			{
				Remove(root);
			}
			SceneName = scenes[index].name;
			building = new List<MonoBehaviour>();
			try
			{
				scenes[index].build?.Invoke();
			}
			finally
			{
				List<MonoBehaviour> built = building;
				building = null;
				foreach (MonoBehaviour mb in built.Where(mb => !mb.awoken && Live(mb)))
				{
					Awake(mb);
				}
			}
		}
	}
}
