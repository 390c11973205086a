// Stand-in for UnityEngine.Mathf (the Unity engine can't be had here).
namespace UnityEngine
{
	public static class Mathf
	{
		public const float Deg2Rad = (float)System.Math.PI / 180f;

		public static float Clamp(float aValue, float aMin, float aMax)
		{
			return aValue < aMin ? aMin : (aValue > aMax ? aMax : aValue);
		}

		public static int Clamp(int aValue, int aMin, int aMax)
		{
			return aValue < aMin ? aMin : (aValue > aMax ? aMax : aValue);
		}

		public static float Lerp(float aFrom, float aTo, float aT)
		{
			return aFrom + (aTo - aFrom) * Clamp(aT, 0f, 1f);
		}
	}
}
