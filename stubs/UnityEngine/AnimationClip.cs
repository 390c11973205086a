// Stand-in for UnityEngine.AnimationClip (the Unity engine can't be had here): a name and a length.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length;
	}
}
