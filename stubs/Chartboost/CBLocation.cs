// Stand-in for the Chartboost ads SDK's CBLocation (an ad service: a plain stand-in with no network): a named place in the game where an ad may show.
namespace ChartboostSDK
{
	public class CBLocation
	{
		public static CBLocation Default = new CBLocation("Default");
		public static CBLocation Startup = new CBLocation("Startup");
		public static CBLocation GameOver = new CBLocation("GameOver");
		public static CBLocation GameScreen = new CBLocation("GameScreen");
		string name;

		CBLocation(string aName)
		{
			name = aName;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
