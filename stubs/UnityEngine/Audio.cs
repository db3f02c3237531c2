// Stand-in for the Unity engine (UnityEngine): sound - clips, audio sources and the game object they are added to.
// Nothing is heard and no time passes for sound: a source plays its clip from Play until Stop or the next Play.
// The host (stubs/Player, tests) reads every source through StandIn.AudioSources.
using System.Collections.Generic;

namespace UnityEngine {
	public class AudioClip : Object {
	}

	public class Component : Object {
	}

	public class GameObject : Object {
		public GameObject(string name) { this.name = name; }
		public T AddComponent<T>() where T : Component, new() { T c = new T(); c.name = name; return c; }
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool mute;
		public bool isPlaying { get; private set; }

		public AudioSource() { StandIn.AudioSources.Add(this); }
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
	}

	public static partial class StandIn {
		// every source created, in order
		public static readonly List<AudioSource> AudioSources = new List<AudioSource>();
	}
}
