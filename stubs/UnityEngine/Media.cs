// Stand-in for Unity's Animation, AudioSource, ParticleSystem, ParticleEmitter and Camera, and the
// plain types the scripts only name (Halo, Shader, Material). Nothing is drawn or heard: each keeps
// the state the scripts read back (what plays, for how long, at what volume and pitch).
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public float speed = 1f;
		internal float length;
	}

	/// <summary>Named clips with a length; a clip plays for its length divided by its speed, in game time.</summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
		string sPlaying;
		float fStarted;

		public AnimationState this[string name] { get { return clips[name]; } }

		public void AddClip(string name, float length) { clips[name] = new AnimationState { length = length }; }

		public bool Play(string animation)
		{
			sPlaying = animation;
			fStarted = Engine.fTime;
			return true;
		}

		public void Stop() { sPlaying = null; }

		public bool IsPlaying(string name) { return sPlaying == name && isPlaying; }

		public bool isPlaying
		{
			get { return sPlaying != null && (Engine.fTime - fStarted) * clips[sPlaying].speed < clips[sPlaying].length; }
		}
	}

	/// <summary>A looping source plays until stopped, another for its clip's length in real time.</summary>
	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool playOnAwake;
		public float length = 1f;
		bool bPlaying;
		float fStarted;

		void OnEnable() { if (playOnAwake) Play(); }

		public void Play()
		{
			bPlaying = true;
			fStarted = Engine.fRealTime;
		}

		public void Stop() { bPlaying = false; }

		public bool isPlaying { get { return bPlaying && (loop || Engine.fRealTime - fStarted < length); } }
	}

	/// <summary>Plays from Play (or from enabling, with playOnAwake) until Stop or its duration in game time.</summary>
	public class ParticleSystem : Behaviour
	{
		public bool playOnAwake = true;
		public float duration = float.PositiveInfinity;
		public float emissionRate = 10f;
		bool bPlaying;
		float fStarted;

		void OnEnable() { if (playOnAwake) Play(); }

		public void Play()
		{
			bPlaying = true;
			fStarted = Engine.fTime;
		}

		public void Stop() { bPlaying = false; }

		public bool isPlaying { get { return bPlaying && Engine.fTime - fStarted < duration; } }
	}

	public class ParticleEmitter : Component
	{
		public bool emit = true;
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { GameObject go = GameObject.FindGameObjectWithTag("MainCamera"); return go ? go.GetComponent<Camera>() : null; }
		}
	}

	public class Halo : Behaviour { }

	public class Shader : Object { }

	public class Material : Object { }
}
