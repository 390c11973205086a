// Stand-in for UnityEngine.Input (the Unity engine can't be had here): the state the host sets for each frame.
namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseButton;
		public static KeyCode key = KeyCode.None;
		static bool mouseButtonBefore;

		public static bool GetKey(KeyCode aKey)
		{
			return key == aKey;
		}

		public static bool GetMouseButton(int aButton)
		{
			return aButton == 0 && mouseButton;
		}

		public static bool GetMouseButtonUp(int aButton)
		{
			return aButton == 0 && !mouseButton && mouseButtonBefore;
		}

		internal static void EndFrame()
		{
			mouseButtonBefore = mouseButton;
			key = KeyCode.None;
		}
	}
}
