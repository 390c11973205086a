// Stand-in for UnityEngine.Behaviour (the Unity engine can't be had here): a component that can be enabled.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				isEnabled = value;
				Engine.Refresh(gameObject);
			}
		}
	}
}
