// Stand-in for the Unity engine's cameras, animation, audio and drawing: they keep the state that
// the scripts set and read, and render or play nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera camera = go.GetComponent<Camera>();
					if (camera != null && camera.enabled)
					{
						return camera;
					}
				}
				return null;
			}
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float w = Screen.width * rect.width, h = Screen.height * rect.height;
			float tan = (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			float x = (local.x / (local.z * tan * w / h) + 1) / 2 * w + rect.x * Screen.width;
			float y = (local.y / (local.z * tan) + 1) / 2 * h + rect.y * Screen.height;
			return new Vector3(x, y, local.z);
		}
	}

	public class Animator : Behaviour
	{
		public SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			bool value;
			return bools.TryGetValue(name, out value) && value;
		}
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		public string name;
		public float normalizedTime;
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		public List<AnimationState> states = new List<AnimationState>();
		public AnimationState playing;

		public void AddClip(AnimationClip clip, string newName)
		{
			// The clip is ignored: Tick advances normalizedTime by speed per second, so at speed 1
			// every state ends in one second, while Unity advances it by the clip's length.
			states.Add(new AnimationState { name = newName });
		}

		public AnimationState this[string name]
		{
			get { return states.Find(s => s.name == name); }
		}

		public bool Play()
		{
			return Play(states[0].name);
		}

		public bool Play(string animation)
		{
			playing = this[animation];
			return playing != null;
		}

		internal override void Tick()
		{
			if (playing != null)
			{
				playing.normalizedTime = Mathf.Clamp01(playing.normalizedTime + playing.speed * Time.deltaTime);
			}
		}
	}

	public class AudioClip : Object
	{
		public float length;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		float left;

		public bool isPlaying
		{
			get { return left > 0; }
		}

		public void Play()
		{
			left = clip == null ? 0 : clip.length;
		}

		internal override void Tick()
		{
			left -= EngineHost.FrameTime;
		}

		/// <summary>
		/// Plays nothing here, while Unity spawns a temporary audio source that plays the clip at
		/// that point.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1)
		{
		}
	}

	public class LineRenderer : Component
	{
		public Material material;
		Vector3[] points = new Vector3[0];

		public int positionCount
		{
			get { return points.Length; }
		}

		public void SetColors(Color start, Color end)
		{
		}

		public void SetWidth(float start, float end)
		{
		}

		public void SetVertexCount(int count)
		{
			System.Array.Resize(ref points, count);
		}

		public void SetPosition(int index, Vector3 position)
		{
			points[index] = position;
		}

		public Vector3 GetPosition(int index)
		{
			return points[index];
		}
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		public Material(Shader shader)
		{
		}
	}

	public class Texture : Object
	{
	}

	public class ParticleSystem : Component
	{
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text)
		{
			// Never reports a click here, while Unity returns true on the frame the button is
			// clicked.
			return false;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
		}
	}
}
