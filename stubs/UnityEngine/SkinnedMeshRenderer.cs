// Stand-in for UnityEngine.SkinnedMeshRenderer (the Unity engine can't be had here).
namespace UnityEngine
{
	public class SkinnedMeshRenderer : Renderer
	{
	}
}
