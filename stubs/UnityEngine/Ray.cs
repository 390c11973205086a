// Stand-in for UnityEngine.Ray (the Unity engine can't be had here).
namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		Vector3 rayDirection;

		public Ray(Vector3 anOrigin, Vector3 aDirection)
		{
			origin = anOrigin;
			rayDirection = aDirection.normalized;
		}

		public Vector3 direction
		{
			get { return rayDirection; }
			set { rayDirection = value.normalized; }
		}
	}
}
