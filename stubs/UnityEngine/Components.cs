// Stand-in for the game engine's components and assets (UnityEngine): plain data the scripts read and
// write. Nothing is rendered and no sound is played; PlayOneShot prints a line instead.
namespace UnityEngine
{
	public class Material : Object
	{
		public Color color = Color.white;

		public Material(string name)
		{
			this.name = name;
		}
	}

	public class Texture2D : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;

		public void PlayOneShot(AudioClip clip)
		{
			Engine.log("sound: " + clip + " (" + name + ")");
		}
	}

	public class Light : Behaviour
	{
		public float intensity;
	}

	public class Projector : Behaviour
	{
		public float fieldOfView = 60;
	}

	public class GUIText : Behaviour
	{
		public string text = string.Empty;
		public int fontSize;
		public Vector2 pixelOffset;
		public Material material = new Material("font");
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
		public int fontSize;
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
	}

	/// <summary>
	/// No gravity and no collisions: a force changes the velocity (mass 1), which moves the transform.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force)
		{
			velocity = velocity + force * Time.deltaTime;
		}

		public void AddForce(float x, float y, float z)
		{
			AddForce(new Vector3(x, y, z));
		}
	}
}
