// Stand-in for the Unity engine (UnityEngine): the components the scripts touch. Not Unity; each
// holds the state that the scripts set and read, and the host sets what Unity would (visibility).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName(string name) { return state == name; }
	}

	// The current state is the one last played, until its object is deactivated (GameObject.SetActive).
	public class Animator : Behaviour
	{
		public bool applyRootMotion;
		string state = "";
		public void Play(string stateName) { state = stateName; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { state = state }; }
	}

	// Legacy animation: each clip lasts length seconds, and a queued clip plays when the one before ends.
	public class Animation : Behaviour
	{
		public float length = 1f;
		List<string> clips = new List<string>();
		double start;

		public void Play(string clip) { clips = new List<string> { clip }; start = Engine.time; }
		public void PlayQueued(string clip)
		{
			if (playing() == null) Play(clip); else clips.Add(clip);
		}
		public bool IsPlaying(string clip) { return playing() == clip; }
		string playing()
		{
			int i = (int)((Engine.time - start) / length);
			return i < clips.Count ? clips[i] : null;
		}
	}

	public class AudioClip : Object
	{
		public float length = 1f;
	}

	// A disabled source plays nothing; a clip plays for its length.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		bool playing;
		double start;
		public void Play()
		{
			if (!enabled) return;
			playing = true;
			start = Engine.time;
		}
		public void Stop() { playing = false; }
		public bool isPlaying { get { return playing && (clip == null || time < clip.length); } }
		public float time { get { return playing ? (float)(Engine.time - start) : 0f; } }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public int particleCount;
		public void Play() { isPlaying = true; }
		public void Emit(int count) { particleCount += count; }
	}

	public class Renderer : Component
	{
		// Set by the host, as Unity's culling would.
		public bool isVisible;
		public Material material = new Material();
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public float aspect = 16f / 9f;
		public static Camera main
		{
			get { return GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
		}
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public RigidbodyConstraints constraints;
		public bool freezeRotation;
	}

	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;
		public float speed = 3.5f;
		public bool isStopped;
		public void Stop() { isStopped = true; }
		public void Resume() { isStopped = false; }
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}
}
