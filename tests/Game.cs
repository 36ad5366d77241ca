using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>Starts each test on a fresh scene: the host reset and the game's statics at their first values.</summary>
static class Game
{
	static readonly List<KeyValuePair<FieldInfo, object>> statics = typeof(TriggerScript).Assembly.GetTypes()
		.Where(t => !t.ContainsGenericParameters)
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => new KeyValuePair<FieldInfo, object>(f, f.GetValue(null))).ToList();

	public static void Reset(string scene)
	{
		Host.Reset(scene);
		foreach (KeyValuePair<FieldInfo, object> s in statics) s.Key.SetValue(null, s.Value);
	}

	public static GameObject Make(string name, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>The level's camera, tagged MainCamera, and the music object with AudioScript.</summary>
	public static AudioScript Level(string scene, float cameraX = 0, string cameraName = "Camera")
	{
		Reset(scene);
		GameObject camera = Make(cameraName, cameraX, 0.82f, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return Make("Music").AddComponent<AudioScript>();
	}

	/// <summary>The sources AudioScript makes, in its order: 0 music, 1 click, 2 up, 3 down, 4 match, 5-9 praise, 10 truck, 11 stone, 12 bus idle.</summary>
	public static AudioSource[] Sounds(AudioScript audio) { return Host.Components<AudioSource>(audio.gameObject); }

	/// <summary>Drags the object onto the target and reports that they touch.</summary>
	public static void Drop(GameObject dragged, GameObject target)
	{
		Host.Drag(dragged, target.transform.position);
		Host.Touch(dragged, target);
	}

	public static int Praises(AudioScript audio) { return Sounds(audio).Skip(5).Take(5).Sum(s => s.plays); }
}
