// Stand-in for UnityEngine.Vector3 (the Unity engine can't be had here).
namespace UnityEngine
{
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float anX, float aY, float aZ)
		{
			x = anX;
			y = aY;
			z = aZ;
		}

		public Vector3(float anX, float aY) : this(anX, aY, 0f)
		{
		}

		public static Vector3 zero
		{
			get { return new Vector3(0f, 0f, 0f); }
		}

		public static Vector3 forward
		{
			get { return new Vector3(0f, 0f, 1f); }
		}

		public float magnitude
		{
			get { return (float)System.Math.Sqrt(x * x + y * y + z * z); }
		}

		public Vector3 normalized
		{
			// Only an exact zero length gives zero here; Unity already returns zero for lengths
			// below 1e-5.
			get { return magnitude > 0f ? this / magnitude : zero; }
		}

		public static Vector3 Lerp(Vector3 aFrom, Vector3 aTo, float aT)
		{
			return aFrom + (aTo - aFrom) * Mathf.Clamp(aT, 0f, 1f);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float aFactor)
		{
			return new Vector3(a.x * aFactor, a.y * aFactor, a.z * aFactor);
		}

		public static Vector3 operator /(Vector3 a, float aDivisor)
		{
			return new Vector3(a.x / aDivisor, a.y / aDivisor, a.z / aDivisor);
		}

		public override string ToString()
		{
			return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}
}
