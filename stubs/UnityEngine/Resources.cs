// Stand-in for UnityEngine.Resources (the Unity engine can't be had here): prefabs are the host's placeholders; a material or a sound is a blank one named after its path.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Resources
	{
		static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		public static Object Load(string aPath, Type aType)
		{
			if (aType == typeof(Material))
			{
				return new Material { name = aPath };
			}
			if (aType == typeof(AudioClip))
			{
				return new AudioClip { name = aPath, length = 1f };
			}
			return prefabs[aPath];
		}

		/// <summary>
		/// Not in the Unity API: the host registers a prefab template, which leaves the scene.
		/// </summary>
		public static GameObject Add(string aPath, GameObject aTemplate)
		{
			aTemplate.template = true;
			Engine.roots.Remove(aTemplate);
			prefabs[aPath] = aTemplate;
			return aTemplate;
		}
	}
}
