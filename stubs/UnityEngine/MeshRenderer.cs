// Stand-in for UnityEngine.MeshRenderer (the Unity engine can't be had here).
namespace UnityEngine
{
	public class MeshRenderer : Renderer
	{
	}
}
