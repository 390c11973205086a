// Stand-in for the Chartboost ads SDK's CBImpressionError (an ad service: a plain stand-in with no network).
namespace ChartboostSDK
{
	public enum CBImpressionError
	{
		NoAdFound
	}
}
