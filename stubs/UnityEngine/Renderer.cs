// Stand-in for UnityEngine.Renderer (the Unity engine can't be had here).
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
	}
}
