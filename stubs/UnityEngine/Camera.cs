// Stand-in for UnityEngine.Camera (the Unity engine can't be had here): a fixed 800x600 screen.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		const float WIDTH = 800f;
		const float HEIGHT = 600f;
		public float fieldOfView = 60f;

		/// <summary>
		/// This returns the camera of the first active object, with no tag check and no enabled
		/// check, unlike Unity, which looks for an enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject tObject in Engine.Scene())
				{
					Camera tCamera = tObject.GetComponent<Camera>();
					if (tCamera != null && tObject.activeInHierarchy)
					{
						return tCamera;
					}
				}
				return null;
			}
		}

		float HalfHeight()
		{
			return (float)System.Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f);
		}

		public Ray ScreenPointToRay(Vector3 aPoint)
		{
			Vector3 tLocal = new Vector3((aPoint.x / WIDTH * 2f - 1f) * HalfHeight() * WIDTH / HEIGHT, (aPoint.y / HEIGHT * 2f - 1f) * HalfHeight(), 1f);
			return new Ray(transform.position, transform.rotation * tLocal);
		}

		public Vector3 WorldToScreenPoint(Vector3 aPoint)
		{
			Vector3 tLocal = Quaternion.Inverse(transform.rotation) * (aPoint - transform.position);
			float tX = tLocal.x / tLocal.z / (HalfHeight() * WIDTH / HEIGHT);
			float tY = tLocal.y / tLocal.z / HalfHeight();
			return new Vector3((tX + 1f) / 2f * WIDTH, (tY + 1f) / 2f * HEIGHT, tLocal.z);
		}
	}
}
