// Stand-in for UnityEngine.Material (the Unity engine can't be had here): a blank one that keeps its texture offsets.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string aName, Vector2 anOffset)
		{
			offsets[aName] = anOffset;
		}

		public Vector2 GetTextureOffset(string aName)
		{
			Vector2 tOffset;
			offsets.TryGetValue(aName, out tOffset);
			return tOffset;
		}
	}
}
