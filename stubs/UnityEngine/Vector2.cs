// Stand-in for UnityEngine.Vector2 (the Unity engine can't be had here).
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float anX, float aY)
		{
			x = anX;
			y = aY;
		}
	}
}
