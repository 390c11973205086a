// Stand-in for UnityEngine.Animation (the Unity engine can't be had here): the clips the prefab gives, and which one plays.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public List<AnimationClip> clips = new List<AnimationClip>();
		public WrapMode wrapMode = WrapMode.Once;
		AnimationClip playing;
		float startTime;

		public AnimationClip GetClip(string aName)
		{
			foreach (AnimationClip tClip in clips)
			{
				if (tClip.name == aName)
				{
					return tClip;
				}
			}
			return null;
		}

		public bool Play(string aName)
		{
			playing = GetClip(aName);
			startTime = Time.time;
			return playing != null;
		}

		public bool IsPlaying(string aName)
		{
			return playing != null && playing.name == aName && (wrapMode == WrapMode.Loop || Time.time - startTime < playing.length);
		}
	}
}
