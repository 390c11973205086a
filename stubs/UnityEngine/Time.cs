// Stand-in for UnityEngine.Time (the Unity engine can't be had here): the host's frames set it.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1f;
		public static float realtimeSinceStartup;
	}
}
