// Stand-in for the Unity engine's built-in components that the game's scripts call. Nothing is drawn
// or heard: each prints what a player would see or hear.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	/// <summary>An orthographic camera looking along z.</summary>
	public sealed class Camera : Behaviour
	{
		public float orthographicSize = 5f;

		public static Camera main { get { return Engine.MainCamera(); } }

		float Scale { get { return Screen.height / (2f * orthographicSize); } }

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * Scale + Screen.width / 2f, (p.y - c.y) * Scale + Screen.height / 2f, p.z - c.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			Vector3 c = transform.position;
			return new Vector3((s.x - Screen.width / 2f) / Scale + c.x, (s.y - Screen.height / 2f) / Scale + c.y, c.z + s.z);
		}

		public Ray ScreenPointToRay(Vector3 s) { return new Ray(ScreenToWorldPoint(new Vector3(s.x, s.y, 0)), Vector3.forward); }
	}

	/// <summary>A box collider for raycasts, centred on the object.</summary>
	public class Collider : Component
	{
		public Vector2 size = new Vector2(1, 1);
	}

	/// <summary>A 2D box collider centred on the object.</summary>
	public class Collider2D : Component
	{
		public bool isTrigger;
		public Vector2 size = new Vector2(1, 1);

		internal bool Overlaps(Collider2D other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
		}
	}

	public sealed class Collision2D
	{
		public Collision2D(GameObject other) { gameObject = other; }

		public GameObject gameObject { get; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;

		/// <summary>A force over one physics step on a body of mass 1.</summary>
		public void AddForce(Vector3 force) { velocity += force * Engine.Step; }
	}

	public sealed class Animation : Behaviour
	{
		string playing;

		public bool isPlaying { get { return playing != null; } }

		/// <summary>
		/// This stub always returns true and accepts any name, while Unity's Animation.Play returns
		/// false when the object has no clip of that name.
		/// </summary>
		public bool Play(string animation)
		{
			playing = animation;
			Engine.Print("animation: " + animation + " on " + name);
			return true;
		}

		public void Stop(string animation)
		{
			if (playing == animation) playing = null;
			Engine.Print("animation stopped: " + animation + " on " + name);
		}

		internal override string Describe() { return "Animation " + (playing ?? "stopped"); }
	}

	public sealed class Animator : Behaviour
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0f; }

		/// <summary>
		/// This stub stores any name, while Unity's Animator keeps only the parameters its
		/// controller defines and warns on any other.
		/// </summary>
		public void SetFloat(string name, float value) { floats[name] = value; }
	}

	public sealed class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		bool playing;

		public void PlayOneShot(AudioClip clip)
		{
			Engine.Print(clip == null ? "error: PlayOneShot was called with a null AudioClip." : "sound: " + clip.name);
		}

		public void Play()
		{
			playing = true;
			Engine.Print("sound: " + (clip == null ? "(no clip)" : clip.name) + " playing on " + name);
		}

		public void Stop()
		{
			playing = false;
			Engine.Print("sound stopped on " + name);
		}

		internal override string Describe() { return playing ? "AudioSource playing " + clip?.name : null; }
	}

	public sealed class ParticleSystem : Component
	{
		public void Play() { Engine.Print("particles: " + name); }
	}

	public sealed class ParticleEmitter : Component
	{
		public void Emit(int count) { Engine.Print("particles: " + name + " x" + count); }
	}

	public sealed class ParticleRenderer : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set { if (on != value) Engine.Print("particles: " + name + (value ? " on" : " off")); on = value; }
		}

		internal override string Describe() { return "ParticleRenderer " + (on ? "on" : "off"); }
	}

	public sealed class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public sealed class SpriteRenderer : Component
	{
		public Sprite sprite;

		internal override string Describe() { return "SpriteRenderer " + sprite?.name; }
	}

	public sealed class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color;

		internal override string Describe() { return "GUITexture " + pixelInset.width + "x" + pixelInset.height + ", alpha " + color.a; }
	}
}

namespace UnityEngine.UI
{
	public sealed class Text : Behaviour
	{
		public string text;

		internal override string Describe() { return "Text '" + text + "'" + (enabled ? "" : " (hidden)"); }
	}

	public sealed class Scrollbar : Behaviour
	{
		float value;

		/// <summary>Kept within 0..1.</summary>
		public float size { get { return value; } set { this.value = Math.Max(0f, Math.Min(1f, value)); } }

		internal override string Describe() { return "Scrollbar size " + value; }
	}
}
