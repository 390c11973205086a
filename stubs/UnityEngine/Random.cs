// Stand-in for UnityEngine.Random (the Unity engine can't be had here): seedable.
namespace UnityEngine
{
	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed
		{
			set { generator = new System.Random(value); }
		}

		public static int Range(int aMin, int aMax)
		{
			return aMax <= aMin ? aMin : generator.Next(aMin, aMax);
		}

		public static float Range(float aMin, float aMax)
		{
			// Both ends can come out, as in the engine.
			return aMin + generator.Next(0, 1000001) / 1000000f * (aMax - aMin);
		}
	}
}
