// Stand-in for UnityEngine.Application (the Unity engine can't be had here): a level loads at the end of the frame.
namespace UnityEngine
{
	public static class Application
	{
		public static void LoadLevel(int aLevel)
		{
			Engine.pendingLevel = aLevel;
		}
	}
}
