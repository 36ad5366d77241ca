// Stand-in for Unity's object model (not Unity's code): Object, GameObject, Component, Behaviour and
// MonoBehaviour, keeping the bookkeeping the game's scripts rely on. There is no scene file: the host
// makes the objects a scene would hold, and Find makes a blank placeholder for any other name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Takes the object or component out after the frame's updates.</summary>
		public static void Destroy(Object obj)
		{
			if (!(obj is null)) Player.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			Player.kept.Add(go.transform.root.gameObject);
		}

		/// <summary>A destroyed object compares equal to null, as in Unity.</summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o ? this == o : other is null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform transformField;
		bool active = true;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			transformField = new Transform { gameObject = this };
			components.Add(transformField);
			Player.objects.Add(this);
		}

		public Transform transform { get { return transformField; } }
		public string tag { get; set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			List<Behaviour> running = Player.Running(this);
			active = value;
			foreach (Behaviour b in running.Where(b => !b.isActiveAndEnabled)) Player.Call(b, "OnDisable");
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>Adds what RequireComponent names first; Awake runs at once.</summary>
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(need.type) is null) AddComponent(need.type);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is Behaviour b) Player.behaviours.Add(b);
			Player.Call(c, "Awake");
			return c;
		}

		/// <summary>
		/// A base type finds a derived one. One of the engine's or a plug-in's own component types is
		/// added when missing, as the scene's object would carry it; the game's own scripts never are.
		/// </summary>
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type)
		{
			Component found = components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
			if (found is null && type.Assembly == typeof(GameObject).Assembly && !type.IsAbstract) found = AddComponent(type);
			return found;
		}

		/// <summary>Calls the method of that name, public or private, on each script of an active object.</summary>
		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			if (!activeInHierarchy) return;
			bool received = false;
			foreach (Component c in components.ToList())
				received |= c is MonoBehaviour && Player.Call(c, methodName, value);
			if (!received) Console.WriteLine("SendMessage " + methodName + " has no receiver on " + name);
		}

		/// <summary>
		/// The first object of that name active in the hierarchy. With no scene file, a name that no
		/// active object has gets a blank placeholder object, which stands for the scene's object.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Player.objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy) ?? new GameObject(name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool enabledField = true;
		internal bool started;

		public bool enabled
		{
			get { return enabledField; }
			set
			{
				bool was = isActiveAndEnabled;
				enabledField = value;
				if (was && !isActiveAndEnabled) Player.Call(this, "OnDisable");
			}
		}

		public bool isActiveAndEnabled { get { return enabledField && !destroyed && gameObject.activeInHierarchy; } }

		/// <summary>What a component does on its first frame, before the first Update.</summary>
		internal virtual void FirstFrame() { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal override void FirstFrame() { Player.Call(this, "Start"); }

		public static void print(object message) { Debug.Log(message); }

		/// <summary>Runs to the first yield now; null waits a frame, WaitForSeconds simulated seconds.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Player.Resume(c);
			if (!c.done) Player.coroutines.Add(c);
			return c;
		}

		public void Invoke(string methodName, float time)
		{
			Player.invokes.Add(new Player.Pending { owner = this, method = methodName, at = Time.now + time });
		}
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal int frame;
		internal double resumeAt;
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type type) { this.type = type; }
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public sealed class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public sealed class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height) { }
	}

	/// <summary>The engine's frame loop and lists; the host drives it.</summary>
	internal static class Player
	{
		internal class Pending
		{
			internal MonoBehaviour owner;
			internal string method;
			internal double at;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Behaviour> behaviours = new List<Behaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static List<Object> destroyQueue = new List<Object>();
		internal static HashSet<GameObject> kept = new HashSet<GameObject>();
		internal static int frame;
		internal static string sceneToLoad;

		internal static List<Behaviour> Running(GameObject root)
		{
			return behaviours.Where(b => b.isActiveAndEnabled && (b.transform == root.transform || b.transform.IsChildOf(root.transform))).ToList();
		}

		/// <summary>Calls a method of that name declared on the type or a base type, if there is one.</summary>
		internal static bool Call(Component target, string methodName, object value = null)
		{
			for (Type t = target.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(x => x.Name == methodName && x.GetParameters().Length <= 1)
					.OrderBy(x => x.GetParameters().Length == (value == null ? 0 : 1) ? 0 : 1).FirstOrDefault();
				if (m == null) continue;
				object result;
				try
				{
					result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { value });
				}
				catch (TargetInvocationException e)
				{
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					throw;
				}
				if (result is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
				return true;
			}
			return false;
		}

		internal static void Resume(Coroutine c)
		{
			if (!c.routine.MoveNext())
			{
				c.done = true;
				return;
			}
			object y = c.routine.Current;
			c.frame = frame + 1;
			c.resumeAt = y is WaitForSeconds w ? Time.now + w.seconds : 0;
		}

		internal static void Frame()
		{
			frame++;
			Time.now += Time.deltaTime;
			foreach (Behaviour b in behaviours.ToList())
			{
				if (b.started || !b.isActiveAndEnabled) continue;
				b.started = true;
				b.FirstFrame();
			}
			foreach (Behaviour b in behaviours.ToList())
				if (b.started && b.isActiveAndEnabled) Call(b, "Update");
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.done) continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
				{
					c.done = true;
					continue;
				}
				if (frame >= c.frame && Time.now >= c.resumeAt - 1e-6) Resume(c);
			}
			coroutines.RemoveAll(c => c.done);
			foreach (Pending p in invokes.Where(p => Time.now >= p.at - 1e-6).ToList())
			{
				invokes.Remove(p);
				if (!p.owner.destroyed) Call(p.owner, p.method);
			}
			EndOfFrame();
		}

		/// <summary>Destroys what was asked for, then loads the scene that was asked for.</summary>
		internal static void EndOfFrame()
		{
			while (destroyQueue.Count > 0)
			{
				Object o = destroyQueue[0];
				destroyQueue.RemoveAt(0);
				if (o is GameObject go) DestroyNow(go);
				else if (o is Component c && !c.destroyed) DestroyNow(c);
			}
			if (sceneToLoad == null) return;
			string scene = sceneToLoad;
			sceneToLoad = null;
			kept.RemoveWhere(k => k.destroyed);
			foreach (GameObject go in objects.Where(o => o.transform.parent is null && !kept.Contains(o)).ToList()) DestroyNow(go);
			Host.activeScene = scene;
			Console.WriteLine("Scene loaded: " + scene);
			Host.SceneLoaded?.Invoke(scene);
		}

		static void DestroyNow(Component c)
		{
			if (c is Behaviour b && b.isActiveAndEnabled) Call(b, "OnDisable");
			c.destroyed = true;
			c.gameObject.components.Remove(c);
			if (c is Behaviour) behaviours.Remove((Behaviour)c);
		}

		static void DestroyNow(GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToList()) DestroyNow(child.gameObject);
			foreach (Component c in go.components.Where(c => !(c is Transform)).ToList()) DestroyNow(c);
			go.transform.parent = null;
			go.transform.destroyed = true;
			go.destroyed = true;
			objects.Remove(go);
		}
	}
}
