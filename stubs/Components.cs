// Stand-in for the engine's built-in components (Camera, Rigidbody, Collider, CapsuleCollider,
// AudioSource, AudioClip, Animator, Sprite, GUITexture) and the UI ones (UnityEngine.UI Text, Image,
// Slider). Nothing is drawn or heard: each keeps the state that is set on it, so a run can read
// what plays and what shows.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float fieldOfView = 60;

		// The enabled camera tagged "MainCamera" in an active object.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.objects)
				{
					Camera cam = go.GetComponent<Camera>();
					if (cam != null && cam.enabled && go.tag == "MainCamera" && go.activeInHierarchy)
						return cam;
				}
				return null;
			}
		}

		// Like the engine's, it also moves this camera to the other one's position and rotation.
		public void CopyFrom(Camera other)
		{
			transform.position = other.transform.position;
			transform.rotation = other.transform.rotation;
			rect = other.rect;
			fieldOfView = other.fieldOfView;
		}
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
		public bool isKinematic;

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void MovePosition(Vector3 position) { transform.position = position; }
	}

	// Every collider is a sphere of its radius around its transform's position.
	public class Collider : Component
	{
		public bool enabled = true;
		public float radius = 0.5f;
	}

	public class CapsuleCollider : Collider
	{
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public bool isPaused { get; private set; }
		public int oneShotsPlayed { get; private set; }
		public string lastOneShot { get; private set; }

		public void Play()
		{
			isPlaying = true;
			isPaused = false;
		}

		public void Stop()
		{
			isPlaying = false;
			isPaused = false;
		}

		public void Pause()
		{
			if (isPlaying)
				isPaused = true;
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			oneShotsPlayed++;
			lastOneShot = clip == null ? null : clip.name;
		}
	}

	public class Animator : Behaviour
	{
		public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

		public string state { get; private set; }

		public void Play(string stateName) { state = stateName; }

		public void SetBool(string name, bool value) { parameters[name] = value; }
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = string.Empty;
		public Color color = Color.white;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}
