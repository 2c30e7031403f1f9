// Stand-in for the Unity player loop and scene manager. The host registers scenes, loads the first,
// runs frames and reports triggers; the game's behaviours get their messages as Unity would send them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Each RunFrame advances scaled time by exactly this much times Time.timeScale, unlike
		/// Unity, where a frame lasts as long as real time takes. At timeScale 1 this gives one
		/// FixedUpdate per frame.
		/// </summary>
		public const float FrameTime = 0.02f;

		static readonly Dictionary<int, string> sceneNames = new Dictionary<int, string>();
		static readonly Dictionary<int, Action> layouts = new Dictionary<int, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<(GameObject obj, Collider trigger)> triggers = new List<(GameObject, Collider)>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static bool layingOut;
		internal static bool inFrame;
		internal static int frame;
		internal static double scaledTime;
		static double fixedDebt;
		static int? requestedLevel;

		public static void RegisterScene(int index, string name, Action layout)
		{
			sceneNames[index] = name;
			layouts[index] = layout;
		}

		public static IEnumerable<GameObject> Objects
		{
			get { return objects.ToArray(); }
		}

		public static GameObject Find(string name)
		{
			return objects.LastOrDefault(o => o.name == name);
		}

		public static string SceneName(int index)
		{
			return sceneNames.TryGetValue(index, out string name) ? name : null;
		}

		internal static void RequestLoad(int index)
		{
			if (layouts.ContainsKey(index))
				requestedLevel = index;
			else
				Console.WriteLine("error: no scene at build index " + index);
		}

		internal static void RequestLoad(string name)
		{
			foreach (KeyValuePair<int, string> scene in sceneNames)
				if (scene.Value == name)
				{
					requestedLevel = scene.Key;
					return;
				}
			Console.WriteLine("error: no scene named " + name);
		}

		// Does what waits for the end of a host command: a requested scene load, then pending Starts.
		public static void Settle()
		{
			while (requestedLevel.HasValue)
			{
				int index = requestedLevel.Value;
				requestedLevel = null;
				Load(index);
			}
			RunStarts();
		}

		static void Load(int index)
		{
			foreach (GameObject obj in objects.ToArray())
				if (!obj.kept)
					Object.Destroy(obj);
			triggers.Clear();
			Application.loadedLevel = index;
			Console.WriteLine("scene: " + sceneNames[index]);
			int first = objects.Count;
			layingOut = true;
			try
			{
				layouts[index]();
			}
			finally
			{
				layingOut = false;
			}
			Wake(objects.Skip(first).ToList());
			foreach (GameObject kept in objects.Take(first).ToArray())
				Send(kept, "OnLevelWasLoaded", index);
		}

		// Awake for every behaviour on the active objects, then OnEnable for the enabled ones.
		internal static void Wake(List<GameObject> woken)
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject obj in woken)
				foreach (Component c in obj.components.ToArray())
					if (c is MonoBehaviour b && !b.awoken && obj.activeSelf && b)
					{
						b.awoken = true;
						behaviours.Add(b);
						Call(b, "Awake", null);
					}
			foreach (MonoBehaviour b in behaviours)
				if (b && b.enabled && b.gameObject.activeSelf)
					Call(b, "OnEnable", null);
		}

		internal static void Wake(MonoBehaviour b)
		{
			b.awoken = true;
			Call(b, "Awake", null);
			if (b && b.enabled && b.gameObject.activeSelf)
				Call(b, "OnEnable", null);
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour b in Live())
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start", null);
				}
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject obj in objects.ToArray())
				foreach (Component c in obj.components.ToArray())
					if (c is MonoBehaviour b && b && b.awoken && b.enabled && obj.activeSelf)
						yield return b;
		}

		static void Broadcast(string method)
		{
			foreach (MonoBehaviour b in Live())
				if (b.started)
					Call(b, method, null);
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++)
				RunFrame();
		}

		static void RunFrame()
		{
			inFrame = true;
			RunStarts();
			double step = FrameTime * Time.timeScale;
			scaledTime += step;
			fixedDebt += step;
			while (fixedDebt >= FrameTime - 1e-9)
			{
				fixedDebt -= FrameTime;
				Time.deltaTime = FrameTime;
				Broadcast("FixedUpdate");
				// Only obj's behaviours get the trigger messages here. Unity would also send them
				// to the trigger's own object, which in this stub is a bare zone holding just a
				// Collider.
				foreach ((GameObject obj, Collider trigger) in triggers.ToArray())
					if (obj && obj.activeSelf)
						Send(obj, "OnTriggerStay", trigger);
			}
			Time.deltaTime = (float)step;
			RunStarts();
			Broadcast("Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (!coroutines.Contains(c) || frame < c.readyFrame || scaledTime + 1e-9 < c.resumeAt)
					continue;
				if (!c.owner || !c.owner.gameObject.activeSelf || !c.Step())
					coroutines.Remove(c);
			}
			Broadcast("LateUpdate");
			Input.EndFrame();
			frame++;
			inFrame = false;
			Settle();
		}

		// The host's report that obj's collider entered a new trigger with the given tag.
		public static void EnterTrigger(GameObject obj, string tag)
		{
			GameObject zone = new GameObject(tag);
			zone.tag = tag;
			Collider trigger = zone.AddComponent<Collider>();
			triggers.Add((obj, trigger));
			Send(obj, "OnTriggerEnter", trigger);
		}

		public static bool ExitTrigger(GameObject obj, string tag)
		{
			int i = triggers.FindLastIndex(t => t.obj == obj && t.trigger.tag == tag);
			if (i < 0)
				return false;
			Collider trigger = triggers[i].trigger;
			triggers.RemoveAt(i);
			Send(obj, "OnTriggerExit", trigger);
			Object.Destroy(trigger.gameObject);
			return true;
		}

		// A message to every behaviour on the object, disabled ones included.
		internal static void Send(GameObject obj, string method, object value)
		{
			foreach (Component c in obj.components.ToArray())
				if (c is MonoBehaviour b && b)
					Call(b, method, value);
		}

		internal static void Call(MonoBehaviour b, string method, object value)
		{
			Type type = b.GetType();
			if (!methods.TryGetValue((type, method), out MethodInfo info))
			{
				info = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
					.Where(m => m.Name == method && m.GetParameters().Length <= 1)
					.OrderByDescending(m => m.GetParameters().Length)
					.FirstOrDefault();
				methods[(type, method)] = info;
			}
			if (info == null)
				return;
			object result;
			try
			{
				result = info.Invoke(b, info.GetParameters().Length == 1 ? new[] { value } : null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("exception: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + type.Name + "." + method);
				return;
			}
			if (result is IEnumerator routine)
				b.StartCoroutine(routine);
		}
	}
}
