// Stand-in for the game engine's object model (UnityEngine), written for this project's scripts; it is
// not the engine. Only the members the scripts call are here; Engine.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Unlike Unity, this stub ignores the rotation and casts the original to GameObject, so
		/// passing a component throws InvalidCastException; Unity applies the rotation and clones
		/// the component's whole object.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.instantiate((GameObject)original, position);
		}

		public static void Destroy(Object target)
		{
			Engine.destroy(target);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).keep_on_load = true;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (var game_object in Engine.objects)
				found.AddRange(game_object.components.FindAll(type.IsInstanceOfType));
			return found.ToArray();
		}

		/// <summary>
		/// Gives the bare name, where Unity's Object.ToString adds the type in parentheses after
		/// it.
		/// </summary>
		public override string ToString()
		{
			return name;
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool keep_on_load;
		public bool destroyed;
		public readonly bool in_scene;
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool in_scene)
		{
			this.name = name;
			this.in_scene = in_scene;
			transform = (Transform)attach(new Transform());
			if (in_scene)
				Engine.objects.Add(this);
		}

		internal Component attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			var component = attach((Component)Activator.CreateInstance(typeof(T)));
			if (in_scene && !Engine.loading)
				Engine.awake(component);
			return (T)component;
		}

		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public void SendMessage(string method_name, object value = null)
		{
			Engine.send(this, method_name, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.Find(game_object => game_object.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool removed;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Transform transform { get { return gameObject.transform; } }

		public Renderer renderer { get { return gameObject.renderer; } }

		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }

		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }

		public Light light { get { return gameObject.GetComponent<Light>(); } }

		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}

		internal Component copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.start_coroutine(this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		Vector3 euler_angles;

		/// <summary>Kept in 0..360 on each axis, as the engine reports them.</summary>
		public Vector3 eulerAngles
		{
			get { return euler_angles; }
			set { euler_angles = new Vector3(wrap(value.x), wrap(value.y), wrap(value.z)); }
		}

		static float wrap(float angle)
		{
			return ((angle % 360) + 360) % 360;
		}

		/// <summary>Adds the angles; enough for the single-axis turns the scripts make.</summary>
		public void Rotate(float x, float y, float z)
		{
			eulerAngles = euler_angles + new Vector3(x, y, z);
		}

		/// <summary>Moves along the world axes.</summary>
		public void Translate(float x, float y, float z)
		{
			// Unity's Translate with three floats defaults to the object's own axes; this stub
			// always adds in world axes, and the two agree only while the object is unrotated.
			position = position + new Vector3(x, y, z);
		}

		public void LookAt(Transform target)
		{
			var offset = target.position - position;
			var flat = Math.Sqrt(offset.x * offset.x + offset.z * offset.z);
			eulerAngles = new Vector3((float)(-Math.Atan2(offset.y, flat) * 180 / Math.PI), (float)(Math.Atan2(offset.x, offset.z) * 180 / Math.PI), 0);
		}
	}
}
