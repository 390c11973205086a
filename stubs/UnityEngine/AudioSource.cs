// Stand-in for UnityEngine.AudioSource (the Unity engine can't be had here): plays nothing, but keeps its settings and how long it plays.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public bool mute;
		float startTime = -1f;

		public void Play()
		{
			startTime = Time.time;
		}

		public bool isPlaying
		{
			get { return startTime >= 0f && clip != null && (loop || Time.time - startTime < clip.length); }
		}
	}
}
