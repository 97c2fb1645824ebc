// Stand-ins for Unity's built-in components (Collider2D, Renderer, SpriteRenderer, Sprite,
// Animator, AudioSource, AudioListener, ParticleSystem, Camera, Rect): plain state holders, no
// rendering, sound or physics engine; Collider2D is an axis-aligned box.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		/// <summary>The box the scene sets, in the object's own units; it scales with the object.</summary>
		public Vector2 size = new Vector2(1, 1);

		internal void Bounds(out Vector2 min, out Vector2 max)
		{
			Vector3 p = go.tr.position, s = go.tr.lossyScale;
			float w = System.Math.Abs(size.x * s.x) / 2, h = System.Math.Abs(size.y * s.y) / 2;
			min = new Vector2(p.x - w, p.y - h);
			max = new Vector2(p.x + w, p.y + h);
		}

		internal bool Contains(Vector2 point)
		{
			Bounds(out Vector2 min, out Vector2 max);
			return point.x >= min.x && point.x <= max.x && point.y >= min.y && point.y <= max.y;
		}

		internal bool Overlaps(Collider2D other)
		{
			Bounds(out Vector2 a0, out Vector2 a1);
			other.Bounds(out Vector2 b0, out Vector2 b1);
			return a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y;
		}
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
	}

	public class Sprite : Object
	{
		public Sprite(string name = "Sprite") { this.name = name; }
		public Texture2D texture { get; private set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite(texture.width + "x" + texture.height) { texture = texture }; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Animator : Behaviour
	{
		/// <summary>Every trigger set, in order, for the host to read.</summary>
		public readonly List<string> triggers = new List<string>();
		public float speed { get; set; } = 1;
		public void SetTrigger(string name) { triggers.Add(name); }
		internal override Component Copy()
		{
			Animator a = new Animator { enabled = enabled, speed = speed };
			a.triggers.AddRange(triggers);
			return a;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public float volume { get; set; } = 1;
		/// <summary>Game time at which the last Play or PlayDelayed starts the sound.</summary>
		public float playTime { get; private set; } = -1;
		public void Play() { PlayDelayed(0); }
		public void PlayDelayed(float delay) { isPlaying = true; playTime = Time.time + delay; }
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
	}

	public class ParticleSystem : Component
	{
		public bool loop { get; set; } = true;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && !go.destroyed && go.GetComponent<Camera>() is Camera c) return c;
				return null;
			}
		}

		/// <summary>Screen and world coincide here: the screen point is the world point.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) { return position; }
	}
}
