// Stand-in for UnityEngine.AudioClip (the Unity engine can't be had here): a blank clip of a length.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
	}
}
