// Stand-in for Unity's built-in components (not Unity's code). There is no renderer, physics solver or
// sound device: each keeps the state the game's scripts set and read, for the host and the tests to see.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Behaviour
	{
		Material material;

		public int sortingOrder { get; set; }
		public Material sharedMaterial { get { return material ?? (material = new Material()); } set { material = value; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 offset;
			return offsets.TryGetValue(propertyName, out offset) ? offset : Vector2.zero;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
	}

	/// <summary>Plays until stopped; no particles are drawn.</summary>
	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public struct AnimatorStateInfo
	{
		public float length;
	}

	public class Animator : Behaviour
	{
		/// <summary>The current clip's length in seconds, which the host may set; 0 by default.</summary>
		public float clipLength;

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { length = clipLength }; }
	}

	public class Collider : Behaviour { }

	public class BoxCollider : Collider { }

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D { }

	public class Rigidbody : Component { }

	public class Rigidbody2D : Component
	{
		public float gravityScale { get; set; } = 1;
	}

	public class AudioClip : Object { }

	/// <summary>Plays from a call to Play until stopped.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public bool playOnAwake { get; set; }
		public float volume { get; set; } = 1;
		public bool isPlaying { get; private set; }
		/// <summary>How many times the source was started, for the host to read.</summary>
		public int plays { get; private set; }

		public void Play()
		{
			isPlaying = true;
			plays++;
		}

		public void Stop() { isPlaying = false; }
	}

	/// <summary>An orthographic camera over Screen.width x Screen.height.</summary>
	public class Camera : Behaviour
	{
		float aspectField = -1;

		public float orthographicSize { get; set; } = 5;
		public float aspect { get { return aspectField > 0 ? aspectField : (float)Screen.width / Screen.height; } set { aspectField = value; } }

		/// <summary>The camera of the object tagged MainCamera, else a placeholder "Main Camera" so tagged.</summary>
		public static Camera main
		{
			get
			{
				GameObject go = Player.objects.Find(o => !o.destroyed && o.tag == "MainCamera" && o.activeInHierarchy);
				if (go is null)
				{
					go = new GameObject("Main Camera");
					go.tag = "MainCamera";
				}
				return go.GetComponent<Camera>();
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float h = 2 * orthographicSize;
			return new Vector3(c.x + (p.x / Screen.width - 0.5f) * h * aspect, c.y + (p.y / Screen.height - 0.5f) * h, c.z + p.z);
		}

		internal Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float h = 2 * orthographicSize;
			return new Vector3(((p.x - c.x) / (h * aspect) + 0.5f) * Screen.width, ((p.y - c.y) / h + 0.5f) * Screen.height, p.z - c.z);
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Image : Behaviour
	{
		public Color color { get; set; } = Color.white;
	}
}
