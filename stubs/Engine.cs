// Stand-in for the Unity engine's player loop (the host's side, not Unity's API): the host (the
// example or a test) registers the levels it builds, moves the mouse and runs frames on the loop's
// own clock. Each frame starts new scripts (Main, then Start), calls Update, LateUpdate and OnGUI,
// sends OnMouseExit, OnMouseOver and OnMouseUp to the collider under the mouse, then runs what is
// due: Invoke calls, coroutines and delayed Destroy. A script's exception is written out, as Unity
// logs it, and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 0.02f;
		const float slack = 0.001f;

		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>Every line written out, for the host to read back.</summary>
		public static readonly List<string> log = new List<string>();
		public static string level;
		internal static string pendingLevel;
		internal static int frame;

		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		static readonly List<Timer> timers = new List<Timer>();
		static Collider hovered;

		class Timer
		{
			public float due;
			public MonoBehaviour owner;
			public string method;
			public Action run;
		}

		/// <summary>Empties the scene, the clock and what the scripts changed of the engine's settings.</summary>
		public static void Reset()
		{
			objects.Clear();
			log.Clear();
			timers.Clear();
			levels.Clear();
			level = pendingLevel = null;
			hovered = null;
			frame = 0;
			Input.mousePosition = new Vector3();
			Input.leftButtonReleased = false;
			AudioListener.volume = 1;
			Screen.showCursor = true;
			Screen.width = 1280;
			Screen.height = 720;
			Screen.fullScreen = false;
		}

		public static void Say(string line)
		{
			Console.WriteLine(line);
			log.Add(line);
		}

		public static void AddLevel(string name, Action build) { levels[name] = build; }

		/// <summary>Clears the level and builds the one registered under that name; its scripts start on the next frame.</summary>
		public static void LoadLevel(string name)
		{
			objects.Clear();
			timers.Clear();
			hovered = null;
			levels[name]();
			level = name;
			Say("level: " + name);
		}

		internal static IEnumerable<GameObject> Active() { return objects.Where(o => o.active); }

		static bool Alive(Component c) { return c.gameObject.active && !c.gameObject.destroyed && c.gameObject.components.Contains(c); }

		static List<MonoBehaviour> Scripts() { return Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList(); }

		public static void Frame()
		{
			frame++;
			List<MonoBehaviour> starting = new List<MonoBehaviour>();
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
				if (Alive(script))
				{
					script.started = true;
					starting.Add(script);
					Call(script, "Main", new object[0]);
				}
			foreach (MonoBehaviour script in starting) Call(script, "Start", new object[0]);
			foreach (string message in new[] { "Update", "LateUpdate", "OnGUI" })
				foreach (MonoBehaviour script in Scripts())
					if (script.started && script.enabled && Alive(script)) Call(script, message, new object[0]);

			RaycastHit hit;
			Collider under = Physics.Raycast(new Ray(Input.mousePosition, new Vector3(0, 0, 1)), out hit) ? hit.collider : null;
			if (hovered != null && hovered != under) hovered.gameObject.SendMessage("OnMouseExit");
			hovered = under;
			if (under != null)
			{
				under.gameObject.SendMessage("OnMouseOver");
				if (Input.leftButtonReleased) under.gameObject.SendMessage("OnMouseUp");
			}
			Input.leftButtonReleased = false;

			Timer next;
			while ((next = timers.Where(t => t.due <= Time.time + slack).OrderBy(t => t.due).FirstOrDefault()) != null)
			{
				timers.Remove(next);
				if (next.owner == null || Alive(next.owner)) next.run();
			}

			if (pendingLevel != null)
			{
				string name = pendingLevel;
				pendingLevel = null;
				LoadLevel(name);
			}
		}

		/// <summary>Runs frames for that many seconds of the loop's clock.</summary>
		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / frameTime); i > 0; i--) Frame();
		}

		internal static void Schedule(float delay, MonoBehaviour owner, string method, Action run)
		{
			timers.Add(new Timer { due = Time.time + delay, owner = owner, method = method, run = run });
		}

		internal static void Cancel(MonoBehaviour owner, string method) { timers.RemoveAll(t => t.owner == owner && t.method == method); }

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			bool more;
			try { more = routine.MoveNext(); }
			catch (Exception e) { Say("exception: " + e); return; }
			if (more)
				Schedule(routine.Current is WaitForSeconds wait ? wait.seconds : frameTime / 2, owner, null, () => Step(owner, routine));
		}

		internal static void Destroy(Object obj, float delay)
		{
			if (delay > 0)
			{
				Schedule(delay, null, null, () => Destroy(obj, 0));
				return;
			}
			if (obj is GameObject gameObject)
			{
				gameObject.destroyed = true;
				objects.Remove(gameObject);
			}
			else if (obj is Component component)
				component.gameObject.components.Remove(component);
		}

		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		/// <summary>Calls a script's method by name, whatever its visibility, where it has one.</summary>
		internal static void Call(MonoBehaviour script, string name, object[] args)
		{
			(Type, string, int) key = (script.GetType(), name, args.Length);
			if (!methods.TryGetValue(key, out MethodInfo method))
				methods[key] = method = key.Item1.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args.Length);
			if (method == null) return;
			object[] values = method.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType)).ToArray();
			try { method.Invoke(script, values); }
			catch (TargetInvocationException e) { Say("exception: " + e.InnerException); }
		}

		/// <summary>The first active object with a script that has a method of that name, or null.</summary>
		public static GameObject Receiver(string method)
		{
			return Active().FirstOrDefault(o => o.components.OfType<MonoBehaviour>()
				.Any(s => s.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Any(m => m.Name == method)));
		}
	}
}
