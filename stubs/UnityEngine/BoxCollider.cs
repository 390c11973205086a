// Stand-in for UnityEngine.BoxCollider (the Unity engine can't be had here): center and size in its transform's space.
namespace UnityEngine
{
	public class BoxCollider : Component
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}
}
