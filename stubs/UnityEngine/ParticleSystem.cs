// Stand-in for UnityEngine.ParticleSystem (the Unity engine can't be had here).
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}
}
