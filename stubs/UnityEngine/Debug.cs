// Stand-in for UnityEngine.Debug (the Unity engine can't be had here).
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object aMessage)
		{
			System.Console.WriteLine(aMessage);
		}
	}
}
