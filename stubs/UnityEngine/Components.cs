// Stand-in for the Unity engine (UnityEngine.dll): the built-in components and assets the scripts
// use. Nothing is drawn or played; each keeps the state the scripts set, readable by the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class GUIElement : Behaviour
	{
		/// <summary>Whether a screen point (pixels, y from the bottom) falls on this element.</summary>
		public bool HitTest(Vector3 screenPosition, Camera camera)
		{
			return HitTest(screenPosition);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			return ScreenRect().Contains(screenPosition);
		}

		internal virtual Rect ScreenRect()
		{
			return new Rect(0, 0, 0, 0);
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>Unity's rule: the element is placed by its position and scale in viewport units plus its pixel inset.</summary>
		internal override Rect ScreenRect()
		{
			Vector3 p = transform.position;
			Vector3 s = transform.localScale;
			float w = Screen.width;
			float h = Screen.height;
			return new Rect(p.x * w - s.x * w / 2 + pixelInset.x, p.y * h - s.y * h / 2 + pixelInset.y,
				s.x * w + pixelInset.width, s.y * h + pixelInset.height);
		}
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
		public Material material = new Material();
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material[] materials = { new Material() };

		public Material material
		{
			get { return materials[0]; }
			set { materials[0] = value; }
		}
	}

	public class Camera : Behaviour
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		/// <summary>The clips started with PlayOneShot, in order.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			oneShots.Add(clip);
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying = true;

		/// <summary>How many particles Emit has been asked for.</summary>
		public int emitted;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void Emit(int count)
		{
			emitted += count;
		}
	}

	/// <summary>A plain physics body: forces, gravity and drag change its velocity each fixed step; no solver.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1;
		public float drag;
		public bool useGravity = true;
		public bool isKinematic;
		public RigidbodyConstraints constraints;
		internal bool sleeping;
		internal Vector3 force;

		public void AddForce(Vector3 force)
		{
			this.force = this.force + force;
		}

		public void Sleep()
		{
			sleeping = true;
		}

		public void WakeUp()
		{
			sleeping = false;
		}

		internal void Step(float dt)
		{
			if (isKinematic || sleeping)
			{
				force = Vector3.zero;
				return;
			}
			velocity = velocity + force * (dt / mass);
			force = Vector3.zero;
			if (useGravity)
				velocity.y -= 9.81f * dt;
			velocity = velocity * System.Math.Max(0f, 1 - drag * dt);
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0)
				velocity.z = 0;
			transform.position = transform.position + velocity * dt;
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}
}
