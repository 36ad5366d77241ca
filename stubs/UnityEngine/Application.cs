// Stand-in for Unity's application, screen, input and saved-settings statics (not Unity's code). There is
// no process to end, no browser, no device: what the scripts ask for is recorded for the host and printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3, Landscape = 3 }

	public static class Application
	{
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(string name) { Player.sceneToLoad = name; }

		public static void OpenURL(string url)
		{
			Host.openedUrls.Add(url);
			Console.WriteLine("OpenURL: " + url);
		}

		public static void Quit()
		{
			Host.quitAsked = true;
			Console.WriteLine("Application.Quit asked");
		}
	}

	public static class Screen
	{
		public static int width = 960, height = 640;
		public static ScreenOrientation orientation;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey(KeyCode key) { return held.Contains(key); }
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }

		public static Scene GetActiveScene() { return new Scene { name = Host.activeScene }; }
	}
}

namespace UnityEngine.Advertisements
{
	/// <summary>Stand-in for Unity Ads: no ad can be fetched here, so none is ever ready.</summary>
	public static class Advertisement
	{
		public static bool isSupported { get { return true; } }
		public static string gameId { get; private set; }
		public static int shown { get; internal set; }

		public static void Initialize(string id)
		{
			gameId = id;
			Console.WriteLine("Unity Ads initialized: " + id);
		}

		public static bool IsReady() { return false; }

		public static void Show()
		{
			shown++;
			Console.WriteLine("Unity Ads shown");
		}
	}
}
