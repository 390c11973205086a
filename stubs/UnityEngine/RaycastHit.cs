// Stand-in for UnityEngine.RaycastHit (the Unity engine can't be had here).
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Vector3 point;
		public Transform transform;
		public float distance;
	}
}
