// Stand-in for the Chartboost ads SDK's Chartboost class (an ad service: a plain stand-in with no network).
// Caching marks a location cached; showing one never cached fails with no ad found; showing a cached one
// asks whether to display it, then displays it (a rewarded video is watched to the end), closes and
// dismisses it. The location stays cached, as the SDK caches again by itself.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
	public static class Chartboost
	{
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static event Action<CBLocation> didDismissInterstitial;
		public static event Action<CBLocation> didCloseInterstitial;
		public static event Action<CBLocation> didClickInterstitial;
		public static event Action<CBLocation> didCacheInterstitial;
		public static event Func<CBLocation, bool> shouldDisplayInterstitial;
		public static event Action<CBLocation> didDisplayInterstitial;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadMoreApps;
		public static event Action<CBLocation> didDismissMoreApps;
		public static event Action<CBLocation> didCloseMoreApps;
		public static event Action<CBLocation> didClickMoreApps;
		public static event Action<CBLocation> didCacheMoreApps;
		public static event Func<CBLocation, bool> shouldDisplayMoreApps;
		public static event Action<CBLocation> didDisplayMoreApps;
		public static event Action<CBLocation, CBImpressionError> didFailToRecordClick;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;
		public static event Action<CBLocation> didDismissRewardedVideo;
		public static event Action<CBLocation> didCloseRewardedVideo;
		public static event Action<CBLocation> didClickRewardedVideo;
		public static event Action<CBLocation> didCacheRewardedVideo;
		public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		public static event Action<CBLocation> didDisplayRewardedVideo;
		public static event Action<CBLocation> didCacheInPlay;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInPlay;
		public static event Action didPauseClickForConfirmation;
		public static event Action<CBLocation> willDisplayVideo;

		static List<string> cached = new List<string>();

		public static void cacheInterstitial(CBLocation aLocation)
		{
			cached.Add("Interstitial " + aLocation);
			Raise(didCacheInterstitial, aLocation);
		}

		public static void cacheRewardedVideo(CBLocation aLocation)
		{
			cached.Add("RewardedVideo " + aLocation);
			Raise(didCacheRewardedVideo, aLocation);
		}

		/// <summary>
		/// Every event here fires at once, inside the show call, unlike the SDK, whose callbacks
		/// come later from the native side.
		/// </summary>
		public static void showInterstitial(CBLocation aLocation)
		{
			if (!cached.Contains("Interstitial " + aLocation))
			{
				Raise(didFailToLoadInterstitial, aLocation);
			}
			else if (shouldDisplayInterstitial == null || shouldDisplayInterstitial(aLocation))
			{
				Raise(didDisplayInterstitial, aLocation);
				Raise(didCloseInterstitial, aLocation);
				Raise(didDismissInterstitial, aLocation);
			}
		}

		public static void showRewardedVideo(CBLocation aLocation)
		{
			if (!cached.Contains("RewardedVideo " + aLocation))
			{
				Raise(didFailToLoadRewardedVideo, aLocation);
			}
			else if (shouldDisplayRewardedVideo == null || shouldDisplayRewardedVideo(aLocation))
			{
				Raise(didDisplayRewardedVideo, aLocation);
				if (didCompleteRewardedVideo != null)
				{
					didCompleteRewardedVideo(aLocation, 1);
				}
				Raise(didCloseRewardedVideo, aLocation);
				Raise(didDismissRewardedVideo, aLocation);
			}
		}

		static void Raise(Action<CBLocation> anEvent, CBLocation aLocation)
		{
			if (anEvent != null)
			{
				anEvent(aLocation);
			}
		}

		static void Raise(Action<CBLocation, CBImpressionError> anEvent, CBLocation aLocation)
		{
			if (anEvent != null)
			{
				anEvent(aLocation, CBImpressionError.NoAdFound);
			}
		}
	}
}
