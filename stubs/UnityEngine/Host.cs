// The host side of the engine stand-in: the part of the Unity player that the game's scripts never call.
// Tests and the start use it to run frames, use the mouse and keys, report contacts and read what the
// scripts asked of the application.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal static string activeScene = "";
		internal static List<string> openedUrls = new List<string>();
		internal static bool quitAsked;
		static GameObject pressed;

		/// <summary>Told the name of each scene that loads, so that it can build that scene's objects.</summary>
		public static Action<string> SceneLoaded;

		public static string ActiveScene { get { return activeScene; } }
		public static IReadOnlyList<string> OpenedUrls { get { return openedUrls; } }
		public static bool QuitAsked { get { return quitAsked; } }

		/// <summary>Forgets every object, timer, saved value and record; the game's own statics stay.</summary>
		public static void Reset(string scene = "")
		{
			Player.objects.Clear();
			Player.behaviours.Clear();
			Player.coroutines.Clear();
			Player.invokes.Clear();
			Player.destroyQueue.Clear();
			Player.kept.Clear();
			Player.frame = 0;
			Player.sceneToLoad = null;
			Time.now = 0;
			Time.deltaTime = 1f / 60f;
			activeScene = scene;
			openedUrls.Clear();
			quitAsked = false;
			pressed = null;
			SceneLoaded = null;
			PlayerPrefs.ints.Clear();
			Input.held.Clear();
			Input.mousePosition = Vector3.zero;
			Cursor.visible = true;
			Advertisements.Advertisement.shown = 0;
			ChartboostSDK.Chartboost.cached = ChartboostSDK.Chartboost.shown = 0;
		}

		public static void Step(int frames = 1)
		{
			for (int i = 0; i < frames; i++) Player.Frame();
		}

		public static void Seconds(float seconds) { Step((int)Math.Ceiling(seconds / Time.deltaTime - 1e-4)); }

		/// <summary>Runs frames until done() holds or the seconds run out; tells whether it held.</summary>
		public static bool RunUntil(Func<bool> done, float seconds = 60)
		{
			for (float t = 0; t < seconds && !done(); t += Time.deltaTime) Player.Frame();
			return done();
		}

		/// <summary>The object's components of that type, in the order they were added.</summary>
		public static T[] Components<T>(GameObject target) { return target.components.OfType<T>().ToArray(); }

		/// <summary>The screen point of a world point, through Camera.main.</summary>
		public static Vector3 ScreenPoint(Vector3 world) { return Camera.main.WorldToScreenPoint(world); }

		public static void Press(GameObject target) { Press(target, ScreenPoint(target.transform.position)); }

		public static void Press(GameObject target, Vector3 screen)
		{
			pressed = target;
			Input.mousePosition = screen;
			Mouse("OnMouseDown");
		}

		public static void MoveMouse(Vector3 screen)
		{
			Input.mousePosition = screen;
			Mouse("OnMouseDrag");
		}

		public static void Release()
		{
			Mouse("OnMouseUp");
			pressed = null;
		}

		public static void Click(GameObject target)
		{
			Press(target);
			Release();
		}

		/// <summary>Presses on the object, drags the mouse to the world point and lets go.</summary>
		public static void Drag(GameObject target, Vector3 world)
		{
			Press(target);
			MoveMouse(ScreenPoint(world));
			Release();
		}

		static void Mouse(string message)
		{
			if (!(pressed is null) && pressed.activeInHierarchy)
				foreach (MonoBehaviour b in pressed.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
					Player.Call(b, message);
			Player.EndOfFrame();
		}

		/// <summary>
		/// Reports that two objects touch: OnTriggerEnter, or OnTriggerEnter2D for 2D colliders, goes to
		/// the scripts of both, only while both colliders are enabled and neither object is scaled to zero
		/// on x or y (a collider with no area, as in the engine).
		/// </summary>
		public static void Touch(GameObject a, GameObject b)
		{
			if (!Contact<Collider>(a, b, "OnTriggerEnter")) Contact<Collider2D>(a, b, "OnTriggerEnter2D");
			Player.EndOfFrame();
		}

		static bool Contact<T>(GameObject a, GameObject b, string message) where T : Behaviour
		{
			T ca = a.components.OfType<T>().FirstOrDefault(), cb = b.components.OfType<T>().FirstOrDefault();
			if (ca is null || cb is null || !ca.isActiveAndEnabled || !cb.isActiveAndEnabled || Flat(a) || Flat(b)) return false;
			foreach (MonoBehaviour m in a.components.OfType<MonoBehaviour>().ToList()) Player.Call(m, message, cb);
			foreach (MonoBehaviour m in b.components.OfType<MonoBehaviour>().ToList()) Player.Call(m, message, ca);
			return true;
		}

		static bool Flat(GameObject go)
		{
			Vector3 s = go.transform.lossyScale;
			return s.x == 0 || s.y == 0;
		}

		public static void HoldKey(KeyCode key) { Input.held.Add(key); }

		public static void ReleaseKey(KeyCode key) { Input.held.Remove(key); }
	}
}
