// Stand-in for the Unity engine's runtime (not Unity's code): the start program registers scenes by
// name, and this builds and destroys their objects and runs the frames at a fixed time step: Awake,
// Start, Update, Invoke, coroutines and OnGUI, and the player's taps.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 1f / 32;
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		class Routine
		{
			public MonoBehaviour owner;
			public double due;
			public float repeat;
			public MethodInfo method;
			public IEnumerator steps;
		}

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase);
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static string pending;
		static bool building;
		static double time;

		public static string Scene { get; private set; }
		public static IEnumerable<MonoBehaviour> Scripts => objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList());

		public static void Reset()
		{
			foreach (GameObject o in objects.ToList()) Object.Destroy(o);
			scenes.Clear();
			routines.Clear();
			pending = Scene = null;
			time = 0;
		}

		public static void Register(string name, Action build) => scenes[name] = build;
		internal static bool Has(string name) => scenes.ContainsKey(name);

		// Application.LoadLevel: takes effect at the start of the next frame.
		internal static void Load(string name)
		{
			if (Has(name)) pending = name;
			else Console.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		// Destroys every object not kept, builds the scene, then wakes its active scripts.
		public static void Open(string name)
		{
			foreach (GameObject o in objects.ToList()) if (!o.kept) Object.Destroy(o);
			Scene = scenes.Keys.First(k => k.Equals(name, StringComparison.OrdinalIgnoreCase));
			Console.WriteLine("-- scene " + Scene);
			building = true;
			try { scenes[Scene](); }
			finally { building = false; }
			foreach (GameObject o in objects.ToList()) Wake(o);
		}

		internal static void Wake(GameObject o)
		{
			if (building || !o || !o.activeSelf) return;
			foreach (MonoBehaviour s in o.components.OfType<MonoBehaviour>().ToList())
				if (s && !s.awake)
				{
					s.awake = true;
					Call(s, "Awake");
				}
		}

		public static void Frame()
		{
			time += Step;
			if (pending != null)
			{
				string name = pending;
				pending = null;
				Open(name);
			}
			List<MonoBehaviour> live = Scripts.ToList();
			foreach (MonoBehaviour s in live)
				if (Runs(s) && !s.started)
				{
					s.started = true;
					if (Call(s, "Start") is IEnumerator steps) Resume(s, steps);
				}
			foreach (MonoBehaviour s in live) if (Runs(s) && s.started) Call(s, "Update");
			foreach (Routine r in routines.ToList())
			{
				if (!r.owner) routines.Remove(r);
				else if (r.due <= time + 1e-6)
				{
					if (r.steps != null || r.repeat <= 0) routines.Remove(r);
					if (r.steps != null) Resume(r.owner, r.steps);
					else
					{
						r.due += r.repeat;
						Guard(() => r.method.Invoke(r.owner, null));
					}
				}
			}
			foreach (MonoBehaviour s in live) if (Runs(s) && s.started) Call(s, "OnGUI");
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / Step); i++) Frame();
		}

		// A tap at screen pixel (x, y), origin bottom-left: a frame with the button down, then one with it up.
		public static void Tap(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.down = true;
			Frame();
			Input.down = false;
			Input.up = true;
			Frame();
			Input.up = false;
		}

		internal static void Schedule(MonoBehaviour owner, string name, float delay, float repeat)
		{
			MethodInfo m = owner.GetType().GetMethod(name, Any, Type.EmptyTypes);
			if (m == null) Console.WriteLine("Trying to Invoke method: " + owner.GetType().Name + "." + name + " couldn't be called.");
			else routines.Add(new Routine { owner = owner, due = time + delay, repeat = repeat, method = m });
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its time, a WWW (already
		// downloaded) a frame.
		internal static void Resume(MonoBehaviour owner, IEnumerator steps)
		{
			bool more = false;
			Guard(() => more = steps.MoveNext());
			if (!more) return;
			double wait = steps.Current is WaitForSeconds w ? w.seconds : Step / 2;
			routines.Add(new Routine { owner = owner, due = time + wait, steps = steps });
		}

		// A script's exception is printed and the game goes on, as in Unity.
		public static void Guard(Action action)
		{
			try { action(); }
			catch (Exception e)
			{
				if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}

		static bool Runs(MonoBehaviour s) => s && s.awake && s.enabled && s.gameObject.activeSelf;

		static object Call(MonoBehaviour s, string name)
		{
			MethodInfo m = s.GetType().GetMethod(name, Any, Type.EmptyTypes);
			object result = null;
			if (m != null) Guard(() => result = m.Invoke(s, null));
			return result;
		}
	}
}
