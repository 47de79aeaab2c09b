// Unity engine stand-in (the engine is not rebuilt): scene objects and their components, with
// only the members that the scripts and the host use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		private string nom;

		public virtual string name
		{
			get => nom;
			set => nom = value;
		}

		/// <summary>
		/// Only null is false here; Unity also treats destroyed objects as false and equal to null.
		/// </summary>
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null);

		public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b);

		public static bool operator !=(Object a, Object b) => !ReferenceEquals(a, b);

		public override bool Equals(object other) => ReferenceEquals(this, other);

		public override int GetHashCode() => base.GetHashCode();
	}

	public class GameObject : Object
	{
		/// <summary>The objects of the loaded scene, in the order the host created them.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();

		public readonly List<Component> composants = new List<Component>();
		/// <summary>
		/// Any tag is accepted here; Unity throws for a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			AddComponent(typeof(Transform));
			scene.Add(this);
		}

		/// <summary>
		/// Exact name, first created wins; Unity skips inactive objects and reads '/' as a path.
		/// </summary>
		public static GameObject Find(string name) => scene.FirstOrDefault(o => o.name == name);

		public Component AddComponent(Type type)
		{
			Component composant = (Component)Activator.CreateInstance(type);
			composant.gameObject = this;
			composants.Add(composant);
			return composant;
		}

		public Component GetComponent(Type type) => composants.FirstOrDefault(type.IsInstanceOfType);

		public Transform transform => (Transform)GetComponent(typeof(Transform));

		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));

		public Collider collider => (Collider)GetComponent(typeof(Collider));

		public Camera camera => (Camera)GetComponent(typeof(Camera));

		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get => gameObject.name;
			set => gameObject.name = value;
		}

		public string tag => gameObject.tag;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public Transform transform => gameObject.transform;

		public Renderer renderer => gameObject.renderer;

		public Collider collider => gameObject.collider;

		public Camera camera => gameObject.camera;

		public AudioSource audio => gameObject.audio;
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value);
		}

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		/// <summary>
		/// A shared field here; Unity's getter copies the material for the renderer on first
		/// access.
		/// </summary>
		public Material material = new Material();
	}

	/// <summary>A box collider: a box of this size centred on the transform, turned with it.</summary>
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Camera : Behaviour
	{
		public int pixelWidth = 800;
		public int pixelHeight = 600;
		public float fieldOfView = 60;

		/// <summary>A ray from the camera through a viewport point (0..1 on each axis).</summary>
		public Ray ViewportPointToRay(Vector3 point)
		{
			float hauteur = (float)Math.Tan(fieldOfView * Math.PI / 360);
			float largeur = hauteur * pixelWidth / pixelHeight;
			Vector3 local = new Vector3((point.x * 2 - 1) * largeur, (point.y * 2 - 1) * hauteur, 1);
			// Starts at the camera's position here; Unity starts the ray on the near clip plane.
			return new Ray(transform.position, transform.rotation * local);
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;

		public void Play() => PlayOneShot(clip, volume);

		public void Stop() => Moteur.journal.Add("stop " + name);

		public void PlayOneShot(AudioClip clip) => PlayOneShot(clip, 1);

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip)
			{
				Moteur.journal.Add("sound " + clip.name + " " + Moteur.Nombre(volumeScale));
			}
		}
	}
}
