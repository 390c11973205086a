// Stand-in for UnityEngine.WrapMode (the Unity engine can't be had here).
namespace UnityEngine
{
	public enum WrapMode
	{
		Once = 1,
		Loop = 2
	}
}
