// Stand-in for UnityEngine.Quaternion (the Unity engine can't be had here): Euler angles in the engine's Z-X-Y order.
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float anX, float aY, float aZ, float aW)
		{
			x = anX;
			y = aY;
			z = aZ;
			w = aW;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(0f, 0f, 0f, 1f); }
		}

		static Quaternion Axis(float anX, float aY, float aZ, float anAngle)
		{
			float tHalf = anAngle * Mathf.Deg2Rad / 2f;
			float tSin = (float)Math.Sin(tHalf);
			return new Quaternion(anX * tSin, aY * tSin, aZ * tSin, (float)Math.Cos(tHalf));
		}

		/// <summary>
		/// Rotates about z, then x, then y.
		/// </summary>
		public static Quaternion Euler(float anX, float aY, float aZ)
		{
			return Axis(0f, 1f, 0f, aY) * Axis(1f, 0f, 0f, anX) * Axis(0f, 0f, 1f, aZ);
		}

		public Vector3 eulerAngles
		{
			get
			{
				float tSinX = Mathf.Clamp(-2f * (y * z - w * x), -1f, 1f);
				float tX = (float)Math.Asin(tSinX);
				float tY = (float)Math.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y));
				float tZ = (float)Math.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z));
				return new Vector3(Degrees(tX), Degrees(tY), Degrees(tZ));
			}
		}

		static float Degrees(float aRadians)
		{
			float tDegrees = aRadians / Mathf.Deg2Rad % 360f;
			return tDegrees < 0f ? tDegrees + 360f : tDegrees;
		}

		public static Quaternion Inverse(Quaternion q)
		{
			return new Quaternion(-q.x, -q.y, -q.z, q.w);
		}

		/// <summary>
		/// Looks along aForward with the world's up kept up, so there is no roll.
		/// </summary>
		public static Quaternion LookRotation(Vector3 aForward)
		{
			Vector3 tForward = aForward.normalized;
			return Euler(-(float)Math.Asin(tForward.y) / Mathf.Deg2Rad, (float)Math.Atan2(tForward.x, tForward.z) / Mathf.Deg2Rad, 0f);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x, a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion tResult = q * new Quaternion(v.x, v.y, v.z, 0f) * Inverse(q);
			return new Vector3(tResult.x, tResult.y, tResult.z);
		}
	}
}
