// Stand-in for UnityEngine.Object, GameObject and the component classes: only what the game and its host call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		internal bool kept;

		public static implicit operator bool(Object o)
		{
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aGone = !a, bGone = !b;
			if (aGone || bGone)
				return aGone && bGone;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && !this;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Unity adds the type in brackets after the name; this stub gives the name alone.
		/// </summary>
		public override string ToString()
		{
			return name;
		}

		// Clones a GameObject's name, tag and transform; a component gives the same component of the clone.
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original is Component c ? c.gameObject : (GameObject)(Object)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.tag = source.tag;
			clone.transform.position = source.transform.position;
			clone.transform.rotation = source.transform.rotation;
			if (original is Component)
				return (T)(Object)clone.GetComponent(original.GetType());
			return (T)(Object)clone;
		}

		public static void Destroy(Object obj)
		{
			// Destruction takes effect at once here, whereas Unity waits until after the current
			// update loop. OnDisable and OnDestroy are not sent either.
			if (!obj)
				return;
			if (obj is GameObject go)
			{
				go.Deactivate();
				foreach (Component c in go.components)
					c.destroyed = true;
				Engine.objects.Remove(go);
			}
			else if (obj is Component c)
				c.gameObject.components.Remove(c);
			obj.destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target is Component c ? c.gameObject : target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public bool activeSelf
		{
			get { return active && !destroyed; }
		}

		public void SetActive(bool value)
		{
			if (value == active)
				return;
			if (!value)
			{
				// Deactivating only drops the object's coroutines; Unity would also send
				// OnDisable.
				Deactivate();
				active = false;
				return;
			}
			active = true;
			if (!Engine.layingOut)
				Engine.Wake(new List<GameObject> { this });
		}

		internal void Deactivate()
		{
			Engine.coroutines.RemoveAll(r => r.owner.gameObject == this);
		}

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T), true);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			if (component is MonoBehaviour behaviour && !Engine.layingOut && activeSelf)
				Engine.Wake(behaviour);
			return component;
		}

		public T GetComponent<T>() where T : class
		{
			return GetComponent(typeof(T)) as T;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public Component[] GetComponents()
		{
			return components.ToArray();
		}

		/// <summary>
		/// A message with no receiver is silent here; Unity's default options log an error.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			Engine.Send(this, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				bool turnedOn = value && !isEnabled;
				// Turning a behaviour off sends no OnDisable here, unlike Unity.
				isEnabled = value;
				if (turnedOn && this is MonoBehaviour b && b.awoken && gameObject.activeSelf)
					Engine.Call(b, "OnEnable", null);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			if (coroutine.Step())
				Engine.coroutines.Add(coroutine);
			return coroutine;
		}

		public static void print(object message)
		{
			Console.WriteLine("log: " + message);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal System.Collections.IEnumerator routine;
		internal double resumeAt;
		internal int readyFrame;

		// Runs to the next yield; false once the routine has ended.
		internal bool Step()
		{
			try
			{
				if (!routine.MoveNext())
					return false;
			}
			catch (Exception e)
			{
				Console.WriteLine("exception: " + e.GetType().Name + ": " + e.Message + " in a coroutine of " + owner.GetType().Name);
				return false;
			}
			readyFrame = Engine.inFrame ? Engine.frame + 1 : Engine.frame;
			resumeAt = routine.Current is WaitForSeconds wait ? Engine.scaledTime + wait.seconds : 0;
			return true;
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
