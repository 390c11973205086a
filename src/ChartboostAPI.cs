/*
 * Wraps the Chartboost SDK. It registers itself in Scripts.chartboostAPI, loads scene 1 as soon as
 * it starts, and offers calls to cache and show interstitials and rewarded videos. Interstitial
 * requests are limited to one per 30 seconds of real time. OnEnable subscribes a handler to each
 * SDK event and OnDisable removes the same set. Every handler logs through SpecialLog, and a
 * completed rewarded video grants the first player one extra dart.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartboostAPI : MonoBehaviour
{

    /// <summary>
    /// Seconds of real time that must pass between interstitial requests.
    /// </summary>
    public const float TIME_TILL_NEXT_AD = 30f;
    /// <summary>
    /// Static, so the last message outlives any instance; SpecialLog and the rate limiter in
    /// ShowInterstitial both overwrite logExtra.
    /// </summary>
    public static string log, logExtra;

    /// <summary>
    /// Starts at minus the delay so the first check passes at once: at 0.5 s since startup, 0.5 -
    /// (-30) = 30.5, which is greater than 30.
    /// </summary>
    public static float pTimeAdShown = -TIME_TILL_NEXT_AD;

    void Awake()
    {
        Scripts.chartboostAPI = this;
    }

    void Start()
    {
        // Switches to the scene at build index 1 when this object starts.
        Application.LoadLevel(1);
    }

    /// <summary>
    /// Asks the SDK to preload three interstitial locations and one rewarded video location, so
    /// later show calls have content ready.
    /// </summary>
    public void StartUp()
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
        Chartboost.cacheInterstitial(CBLocation.Startup);
        Chartboost.cacheInterstitial(CBLocation.GameOver);
        Chartboost.cacheRewardedVideo(CBLocation.GameScreen);
    }

	public void ShowInterstitial(CBLocation aLocation) {
        // realtimeSinceStartup ignores Time.timeScale, so pausing does not stall the delay.
        // Example: after a show at 40 s, a request at 65 s gives 25 > 30, which is false, so it is
        // skipped with a note in logExtra; at 71 s it goes through.
        if (Time.realtimeSinceStartup - pTimeAdShown > TIME_TILL_NEXT_AD) {
            // The time is stamped when the show is requested, not when the ad displays, so a
            // request that fails to load still starts the 30 second wait.
            pTimeAdShown = Time.realtimeSinceStartup;
            Chartboost.showInterstitial(aLocation);            
        } else {
            logExtra = "Waiting for delay: " + (Time.realtimeSinceStartup - pTimeAdShown) + " > " + TIME_TILL_NEXT_AD;
        }
	}
    
	public void ShowRewardedVideo(CBLocation aLocation) {
        // Not rate limited, unlike ShowInterstitial.
        Chartboost.showRewardedVideo(aLocation);
	}
    
    /// <summary>
    /// Unity calls OnEnable on activation and OnDisable on deactivation or destruction, so the
    /// handlers stay attached only while this component is enabled.
    /// </summary>
    void OnEnable()
    {
        Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
        Chartboost.didDismissInterstitial += didDismissInterstitial;
        Chartboost.didCloseInterstitial += didCloseInterstitial;
        Chartboost.didClickInterstitial += didClickInterstitial;
        Chartboost.didCacheInterstitial += didCacheInterstitial;
        Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
        Chartboost.didDisplayInterstitial += didDisplayInterstitial;
        
        Chartboost.didFailToLoadMoreApps += didFailToLoadMoreApps;
        Chartboost.didDismissMoreApps += didDismissMoreApps;
        Chartboost.didCloseMoreApps += didCloseMoreApps;
        Chartboost.didClickMoreApps += didClickMoreApps;
        Chartboost.didCacheMoreApps += didCacheMoreApps;
        Chartboost.shouldDisplayMoreApps += shouldDisplayMoreApps;
        Chartboost.didDisplayMoreApps += didDisplayMoreApps;
        
        Chartboost.didFailToRecordClick += didFailToRecordClick;
        
        Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
        Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
        Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
        Chartboost.didClickRewardedVideo += didClickRewardedVideo;
        Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
        Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
        Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;

        Chartboost.didCacheInPlay += didCacheInPlay;
        Chartboost.didFailToLoadInPlay += didFailToLoadInPlay;

        Chartboost.didPauseClickForConfirmation += didPauseClickForConfirmation;
        Chartboost.willDisplayVideo += willDisplayVideo;
    }
    
    /// <summary>
    /// Must remove exactly the handlers added in OnEnable, or the SDK's static events keep
    /// references to this component after it is disabled or destroyed.
    /// </summary>
    void OnDisable()
    {
        Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
        Chartboost.didDismissInterstitial -= didDismissInterstitial;
        Chartboost.didCloseInterstitial -= didCloseInterstitial;
        Chartboost.didClickInterstitial -= didClickInterstitial;
        Chartboost.didCacheInterstitial -= didCacheInterstitial;
        Chartboost.shouldDisplayInterstitial -= shouldDisplayInterstitial;
        Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
		
        Chartboost.didFailToLoadMoreApps -= didFailToLoadMoreApps;
		Chartboost.didDismissMoreApps -= didDismissMoreApps;
		Chartboost.didCloseMoreApps -= didCloseMoreApps;
		Chartboost.didClickMoreApps -= didClickMoreApps;
		Chartboost.didCacheMoreApps -= didCacheMoreApps;
		Chartboost.shouldDisplayMoreApps -= shouldDisplayMoreApps;
		Chartboost.didDisplayMoreApps -= didDisplayMoreApps;
        
        Chartboost.didFailToRecordClick -= didFailToRecordClick;
        
        Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
        Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
        Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
        Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
        Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
        Chartboost.shouldDisplayRewardedVideo -= shouldDisplayRewardedVideo;
        Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
        Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
        
        Chartboost.didCacheInPlay -= didCacheInPlay;
        Chartboost.didFailToLoadInPlay -= didFailToLoadInPlay;

        Chartboost.didPauseClickForConfirmation -= didPauseClickForConfirmation;
        Chartboost.willDisplayVideo -= willDisplayVideo;
    }
    
	void OnGUI()
	{
	}
	
	/// <summary>
	/// Writes to the Unity console and copies the text into logExtra, which therefore holds only
	/// the newest message.
	/// </summary>
	private void SpecialLog(string aString)
    {
        Debug.Log(aString);
        logExtra = aString;
    }
	
	#region Interstitial Delegate Functions
	void didFailToLoadInterstitial(CBLocation location, CBImpressionError error) {
		SpecialLog(string.Format("didFailToLoadInterstitial: {0} at location {1}", error, location));
	}
	
	void didDismissInterstitial(CBLocation location) {
		SpecialLog("didDismissInterstitial: " + location);
	}
	
	void didCloseInterstitial(CBLocation location) {
		SpecialLog("didCloseInterstitial: " + location);
	}
	
	void didClickInterstitial(CBLocation location) {
		SpecialLog("didClickInterstitial: " + location);
	}
	
	void didCacheInterstitial(CBLocation location) {
		SpecialLog("didCacheInterstitial: " + location);
	}
	
	/// <summary>
	/// Returning true lets the SDK show the interstitial; returning false would block interstitials
	/// at every location.
	/// </summary>
	bool shouldDisplayInterstitial(CBLocation location) {
		SpecialLog("shouldDisplayInterstitial: " + location);
		return true; // return false if you don't want to show it
	}
	
	void didDisplayInterstitial(CBLocation location) {
		SpecialLog("didDisplayInterstitial: " + location);
	}
	#endregion
	
	
	
	#region More Apps Delegate Functions
	void didFailToLoadMoreApps(CBLocation location, CBImpressionError error) {
		SpecialLog(string.Format("didFailToLoadMoreApps: {0} at location: {1}", error, location));
	}
	
	void didDismissMoreApps(CBLocation location) {
		SpecialLog(string.Format("didDismissMoreApps at location: {0}", location));
	}
	
	void didCloseMoreApps(CBLocation location) {
		SpecialLog(string.Format("didCloseMoreApps at location: {0}", location));
	}
	
	void didClickMoreApps(CBLocation location) {
		SpecialLog(string.Format("didClickMoreApps at location: {0}", location));
	}
	
	void didCacheMoreApps(CBLocation location) {
		SpecialLog(string.Format("didCacheMoreApps at location: {0}", location));
	}
	
	/// <summary>
	/// Returning true lets More Apps pages display at any location.
	/// </summary>
	bool shouldDisplayMoreApps(CBLocation location) {
		SpecialLog(string.Format("shouldDisplayMoreApps at location: {0}", location));
		return true; // return false if you don't want to show it
	}
	
	void didDisplayMoreApps(CBLocation location) {
		SpecialLog("didDisplayMoreApps: " + location);
	}
	#endregion
	
	
	
	
	#region Misc Delegate Functions
	void didFailToRecordClick(CBLocation location, CBImpressionError error) {
		SpecialLog(string.Format("didFailToRecordClick: {0} at location: {1}", error, location));
	}
	#endregion
	
	
	
	#region Rewarded Video Delegate Functions
	void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error) {
		SpecialLog(string.Format("didFailToLoadRewardedVideo: {0} at location {1}", error, location));
	}
	
	void didDismissRewardedVideo(CBLocation location) {
		SpecialLog("didDismissRewardedVideo: " + location);
	}
	
	void didCloseRewardedVideo(CBLocation location) {
		SpecialLog("didCloseRewardedVideo: " + location);
	}
	
	void didClickRewardedVideo(CBLocation location) {
		SpecialLog("didClickRewardedVideo: " + location);
	}
	
	void didCacheRewardedVideo(CBLocation location) {
		SpecialLog("didCacheRewardedVideo: " + location);
	}
	
	/// <summary>
	/// Always allows rewarded videos to display.
	/// </summary>
	bool shouldDisplayRewardedVideo(CBLocation location) {
		SpecialLog("shouldDisplayRewardedVideo: " + location);
        return true;
	}
	
	/// <summary>
	/// Runs when a rewarded video finishes. The SDK's reward amount is only logged; the first
	/// player always receives exactly one extra dart.
	/// </summary>
	void didCompleteRewardedVideo(CBLocation location, int reward) {
		SpecialLog(string.Format("didCompleteRewardedVideo: reward {0} at location {1}", reward, location));
        // Turns sound effects and music back on once the video is over.
        Scripts.audioManager.MuteSFX(false);
        Scripts.audioManager.MuteMusic(false);
        Scripts.playerManager.players[0].dartsToThrow++;
        Scripts.playerManager.players[0].hasExtraDart = true;
        // The panel is given dartsToThrow + 1, so if the increment above leaves 2, the panel shows
        // 3.
        Scripts.interfaceScript.interfacePanelScript.SetDartsOfPlayer(Scripts.playerManager.players[0].dartsToThrow + 1);
        // Together with hasExtraDart, hiding the button marks the extra dart as already granted.
        Scripts.interfaceScript.interfacePanelScript.HideExtraDartButton();
	}
	
	void didDisplayRewardedVideo(CBLocation location) {
		SpecialLog("didDisplayRewardedVideo: " + location);
	}
	
	void didCacheInPlay(CBLocation location) {
		SpecialLog("didCacheInPlay called: " + location);
	}
	
	void didFailToLoadInPlay(CBLocation location, CBImpressionError error) {
		SpecialLog(string.Format("didFailToLoadInPlay: {0} at location: {1}", error, location));
	}
	
	void didPauseClickForConfirmation() {
		SpecialLog("didPauseClickForConfirmation called");
	}
	
	void willDisplayVideo(CBLocation location) {
		SpecialLog("willDisplayVideo: " + location);
	}
	#endregion
}
