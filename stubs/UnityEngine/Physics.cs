// Stand-in for UnityEngine.Physics (the Unity engine can't be had here): rays against the active box colliders.
namespace UnityEngine
{
	public static class Physics
	{
		/// <summary>
		/// The nearest box in front of the ray's origin, by the slab test in the box's own space.
		/// </summary>
		public static bool Raycast(Ray aRay, out RaycastHit aHit)
		{
			aHit = new RaycastHit();
			aHit.distance = float.MaxValue;
			foreach (GameObject tObject in Engine.Scene())
			{
				BoxCollider tBox = tObject.GetComponent<BoxCollider>();
				if (tBox == null || !tObject.activeInHierarchy)
				{
					continue;
				}
				Quaternion tInverse = Quaternion.Inverse(tObject.transform.rotation);
				Vector3 tOrigin = tInverse * (aRay.origin - tObject.transform.position) - tBox.center;
				Vector3 tDirection = tInverse * aRay.direction;
				float[] tOrigins = { tOrigin.x, tOrigin.y, tOrigin.z };
				float[] tDirections = { tDirection.x, tDirection.y, tDirection.z };
				float[] tHalves = { tBox.size.x / 2f, tBox.size.y / 2f, tBox.size.z / 2f };
				float tNear = 0f;
				float tFar = float.MaxValue;
				for (int i = 0; i < 3; i++)
				{
					if (System.Math.Abs(tDirections[i]) < 1e-6f)
					{
						if (System.Math.Abs(tOrigins[i]) > tHalves[i])
						{
							tNear = float.MaxValue;
						}
						continue;
					}
					float tA = (-tHalves[i] - tOrigins[i]) / tDirections[i];
					float tB = (tHalves[i] - tOrigins[i]) / tDirections[i];
					tNear = System.Math.Max(tNear, System.Math.Min(tA, tB));
					tFar = System.Math.Min(tFar, System.Math.Max(tA, tB));
				}
				if (tNear <= tFar && tNear < aHit.distance)
				{
					aHit.distance = tNear;
					aHit.point = aRay.origin + aRay.direction * tNear;
					aHit.transform = tObject.transform;
				}
			}
			return aHit.transform != null;
		}
	}
}
