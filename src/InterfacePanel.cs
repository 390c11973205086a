/*
 * Builds and drives the in-game darts scoreboard. On first enable it stacks one bar per player
 * under a top bar, fills in the mode and target text, and places a turn indicator on player 1.
 * After that, game code calls the public methods with 1-based player numbers to update labels,
 * move the indicator, flash short-lived overlays, messages and achievements, dim dart icons and
 * toggle checkout and buttons. Awake registers the component on Scripts.interfaceScript, but the
 * bar list only exists after Init, so per-player calls need the panel to have been enabled once.
 * Methods that touch player bars or spawn overlays return early while the component is disabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class InterfacePanel : MonoBehaviour {
	
	//Prefabs
	public GameObject CenterBar;
	public GameObject TopBar;
	public GameObject PlayerBar;
	public GameObject BottomBar;
	public GameObject TurnIndicator;
	public GameObject TopLeftAnchor;
	public UILabel PointsThisTurn;
	public GameObject Checkout;
	public GameObject Message;
	public GameObject PointsMessage;
	public GameObject FadeOutWhite;
	public GameObject PlayerButtons;
	public GameObject GameShotBar;
	public GameObject SetShotBar;
	public GameObject NoScoreBar;
	public GameObject Achievement;
	
	public UISprite Dart1;
	public UISprite Dart2;
	public UISprite Dart3;
	public UISprite Dart4;
	
	public GameObject ExtraDartButton;
	public GameObject PauseButton;
	
	/// <summary>
	/// Read once in Init, so players added or removed later get no bar.
	/// </summary>
	private int playerCount;
	
	private GameObject pTurnIndicator;
	private Vector3 pTurnIndicatorTargetPosition;
	
	/// <summary>
	/// Index i holds the bar of player i+1, which is why every per-player method indexes with
	/// aPlayer - 1. It stays null until Init runs.
	/// </summary>
	private List<GameObject> PlayerBars;
	
	/// <summary>
	/// Keeps OnEnable from running Init again, which would duplicate the bars, turn indicator and
	/// applause on every re-enable.
	/// </summary>
	private bool initialized;
	
	void Awake ()
	{
		Scripts.interfaceScript.interfacePanelScript = this;
	}
	
	void OnEnable () {
		if (!initialized) {
			Init ();
		}
	}
	
	private void Init () {
		Scripts.audioManager.PlaySFX ("Applause1");
		
		initialized = true;
		
		playerCount = Scripts.playerManager.players.Count;
		
		PlayerBars = new List <GameObject>();
		
		//Position the top bar during animation
		TopBar.transform.localPosition = Vector3.zero;
		
		for (int i = 0; i < playerCount; i++) {
			GameObject playerBar = Instantiate (PlayerBar) as GameObject;
			playerBar.transform.parent = TopBar.transform.parent;
			// Bars step down 34 units from a 28 offset. With 3 players they sit at y = -28, -62
			// and -96.
			playerBar.transform.localPosition = new Vector3 (0, -(28 + i * 34));
			playerBar.transform.localScale = new Vector3 (1, 1, 1);
			
			//Set name
			playerBar.transform.FindChild ("TextPlayerName").GetComponent <UILabel> ().text = Scripts.playerManager.players[i].playerName;
			
			PlayerBars.Add (playerBar);
		}
		
		//Position the bottom bar during animation
		BottomBar.transform.localPosition = new Vector3 (0, -(playerCount * 34 + 28));
		
		//Set game mode subtitle
		string gameModeString = "Game Mode";
		
		// Game types not listed keep the "Game Mode" default.
		switch (GameData.gameType)
		{
			case GameData.GameType.PRACTICE:
				gameModeString = "Practice";
				break;
			case GameData.GameType.SINGLEMATCH:
				gameModeString = "Single Match";
				break;
			case GameData.GameType.TOURNAMENT:
				string tournamentRoundText = "Best 16";

				// Only these three difficulty strings change the round name. Any other value, null
				// included, keeps "Best 16".
				switch (GameData.tournamentDifficulty)
				{
					case "Medium":
						tournamentRoundText = "Quarter Final";
						break;
					case "Hard":
						tournamentRoundText = "Semi Final";
						break;
					case "Extreme":
						tournamentRoundText = "Final";
						break;
				}
				
				gameModeString = "Tournament Match - " + tournamentRoundText;
				break;
		}
		
		BottomBar.transform.FindChild ("TextGame").GetComponent <UILabel> ().text = gameModeString;
		
		//Scale WhiteBar's accoring to the number of players
		TopBar.transform.FindChild ("WhiteBar").localScale = new Vector3 (400, (playerCount + 1) * 34 + 28, 1);
		// The background grows with the player count. For 3 players it is 400 by 164, and the
		// shadow is 402 by 168, 2 wider and 4 taller.
		TopBar.transform.FindChild ("WhiteBarShadow").localScale = new Vector3 (402, (playerCount + 1) * 34 + 32, 1);
		
		//Set game type
		if (GameData.gameType == GameData.GameType.TOURNAMENT) {
			// Tournaments show the tournament targets, while every other game type shows the plain
			// game targets.
			TopBar.transform.FindChild ("TextGameMode").GetComponent <UILabel> ().text = GameData.tournamentTargetSets + " Sets, " + GameData.tournamentTargetLegs + " Legs";
		} else {
			TopBar.transform.FindChild ("TextGameMode").GetComponent <UILabel> ().text = GameData.gameTargetSets + " Sets, " + GameData.gameTargetLegs + " Legs";
		}
		
		//Instantiate the turn indicator
		pTurnIndicator = Instantiate (TurnIndicator) as GameObject;
		// Shares the player bars' parent, so copying a bar's world position later puts the
		// indicator exactly on it.
		pTurnIndicator.transform.parent = TopBar.transform.parent;
		pTurnIndicator.transform.localScale = new Vector3 (1, 1, 1);
		
		//Set the turn for the first player
		SetTurnOfPlayer (1);
	}
	
	/// <summary>
	/// Dims all four icons to 0.25, then lights the first aDarts of them. For aDarts = 2, Dart1 and
	/// Dart2 show at 1 and Dart3 and Dart4 stay at 0.25. Zero or negative leaves all dimmed, and
	/// anything from 4 upward lights all four. Unlike the per-player methods, it runs even when the
	/// component is disabled.
	/// </summary>
	public void SetDartsOfPlayer (int aDarts) {
		Debug.Log ("Show number of darts: " + aDarts);
		
		//All off
		Dart1.alpha = 0.25f;
		Dart2.alpha = 0.25f;
		Dart3.alpha = 0.25f;
		Dart4.alpha = 0.25f;
		
		//All on
		switch (aDarts) {
			case 1:
				Dart1.alpha = 1;
				break;
			case 2:
				Dart1.alpha = 1;
				Dart2.alpha = 1;
				break;
			case 3:
				Dart1.alpha = 1;
				Dart2.alpha = 1;
				Dart3.alpha = 1;
				break;
			case 4:
				Dart1.alpha = 1;
				Dart2.alpha = 1;
				Dart3.alpha = 1;
				Dart4.alpha = 1;
				break;
		}
		
		if (aDarts >= 4) {
			Dart1.alpha = 1;
			Dart2.alpha = 1;
			Dart3.alpha = 1;
			Dart4.alpha = 1;
		}
	}
	
	public void ShowExtraDartButton () {
		ExtraDartButton.SetActive (true);
	}
	
	public void HideExtraDartButton () {
		ExtraDartButton.SetActive (false);
	}
	
	public void SetTurnOfPlayer (int aPlayer) {
		// aPlayer is 1-based. A value outside 1..playerCount makes the list index throw.
		if (!enabled) { return; }
		
		// Copies the world position rather than the local one, which lines up because both objects
		// share a parent.
		pTurnIndicator.transform.position = PlayerBars[aPlayer - 1].transform.position;
		
		Scripts.audioManager.PlaySFX ("PlayerSwitch", 0.3f);
	}
	
	public void SetScoreOfPlayer (int aPlayer, int aScore) {
		if (!enabled) { return; }
		
		PlayerBars[aPlayer-1].transform.FindChild ("TextPoints").GetComponent<UILabel>().text = aScore.ToString();
	}
	
	public void SetLegsOfPlayer (int aPlayer, int aLegs) {
		if (!enabled) { return; }
		
		PlayerBars[aPlayer-1].transform.FindChild ("TextLegs").GetComponent<UILabel>().text = aLegs.ToString();
	}

	public void SetSetsOfPlayer (int aPlayer, int aSets) {
		if (!enabled) { return; }
		
		PlayerBars[aPlayer-1].transform.FindChild ("TextSets").GetComponent<UILabel>().text = aSets.ToString();
	}
	
	public void PutGameShotForPlayer (int aPlayer) {
		if (!enabled) { return; }
		
		Scripts.audioManager.PlaySFX ("LegWonJingle");
		Scripts.audioManager.PlaySFX ("Applause2");
		
		// A temporary highlight placed over the winner's bar, removed after 1.5 seconds. The
		// set-shot version below works the same way.
		GameObject gameShotBar = Instantiate (GameShotBar) as GameObject;
		gameShotBar.transform.parent = TopBar.transform.parent;
		gameShotBar.transform.localScale = new Vector3 (1, 1, 1);
		gameShotBar.transform.position = PlayerBars[aPlayer-1].transform.position;
		
		Destroy (gameShotBar, 1.5f);
	}
	
	public void PutSetShotForPlayer (int aPlayer) {
		if (!enabled) { return; }

		Scripts.audioManager.PlaySFX ("LegWonJingle");
		Scripts.audioManager.PlaySFX ("Applause2");
		
		GameObject setShotBar = Instantiate (SetShotBar) as GameObject;
		setShotBar.transform.parent = TopBar.transform.parent;
		setShotBar.transform.localScale = new Vector3 (1, 1, 1);
		setShotBar.transform.position = PlayerBars[aPlayer-1].transform.position;
		
		Destroy (setShotBar, 1.5f);
	}

	public void PutNoScoreForPlayer (int aPlayer) {
		if (!enabled) { return; }

		// Same overlay pattern as the shots, but silent.
		GameObject noScoreBar = Instantiate (NoScoreBar) as GameObject;
		noScoreBar.transform.parent = TopBar.transform.parent;
		noScoreBar.transform.localScale = new Vector3 (1, 1, 1);
		noScoreBar.transform.position = PlayerBars[aPlayer-1].transform.position;
		
		Destroy (noScoreBar, 1.5f);
	}
	
	public void ShowFadeOutWhite () {
		if (!enabled) { return; }

		GameObject fadeOutWhite = Instantiate (FadeOutWhite) as GameObject;
		// Parented to this panel with no position or scale set, so it keeps the prefab's own
		// transform values.
		fadeOutWhite.transform.parent = transform;
		
		Destroy (fadeOutWhite, 1.5f);
	}
	
	public void ShowPoints (int aPoints) {
		if (!enabled) { return; }
		
		//Instantiate a new message
		GameObject pointsMessage = Instantiate (PointsMessage) as GameObject;
		pointsMessage.transform.parent = CenterBar.transform;
		pointsMessage.transform.localPosition = new Vector3 (0, -170, 0);
		pointsMessage.transform.localScale = new Vector3 (1, 1, 1);
		
		//Set text for new message
		pointsMessage.transform.FindChild ("Points").GetComponent<UILabel>().text = aPoints.ToString () + " Points";
		
		//Animate the fade in
		TweenAlpha [] tweenAlphaObjects = pointsMessage.GetComponentsInChildren <TweenAlpha>();
		
		foreach (TweenAlpha tweenAlphaObject in tweenAlphaObjects)
			tweenAlphaObject.Play (true);
		
		//Destroy the message
		Destroy (pointsMessage, 3f);
	}
	
	public void ShowMessage (string aTitle, string aMessage) {
		if (!enabled) { return; }

		//Instantiate a new message
		GameObject gameShotMessage = Instantiate (Message) as GameObject;
		gameShotMessage.transform.parent = CenterBar.transform;
		gameShotMessage.transform.localPosition = new Vector3 (0, -170, 0);
		gameShotMessage.transform.localScale = new Vector3 (1, 1, 1);
		
		//Set text for new message
		gameShotMessage.transform.FindChild ("Title").GetComponent<UILabel>().text = aTitle;
		gameShotMessage.transform.FindChild ("Message").GetComponent<UILabel>().text = aMessage;
		
		//Animate the fade in
		TweenAlpha [] tweenAlphaObjects = gameShotMessage.GetComponentsInChildren <TweenAlpha>();

		foreach (TweenAlpha tweenAlphaObject in tweenAlphaObjects)
		    tweenAlphaObject.Play (true);
		    
		//Destroy the message
		Destroy (gameShotMessage, 3f);
	}
	
	public void ShowAchievement (string anAchievement) {
		if (!enabled) { return; }

		GameObject achievement = Instantiate (Achievement) as GameObject;
		// Attaches to the TopLeftAnchor child of the always-on panel, not to this panel's
		// TopLeftAnchor field, so the achievement stays visible outside this panel.
		achievement.transform.parent = Scripts.interfaceScript.alwaysOnPanel.transform.FindChild ("TopLeftAnchor").transform;
		achievement.transform.localScale = new Vector3 (1, 1, 1);
		
		//Set text for achievement
		achievement.transform.FindChild ("AchievementName").GetComponent<UILabel>().text = anAchievement;
		
		//Animate the fade in
		TweenPosition [] tweenPositionObjects = achievement.GetComponentsInChildren <TweenPosition>();

		// Position tweens slide the achievement in. It is destroyed after 4 seconds whether or not
		// the tweens have finished.
		foreach (TweenPosition tweenPositionObject in tweenPositionObjects)
			tweenPositionObject.Play (true);
		
		//Remove it after 4 seconds
		Destroy (achievement, 4f);
	}
	
	/// <summary>
	/// Has no enabled check. The panel stays shown with its three texts until HideCheckout is
	/// called.
	/// </summary>
	public void ShowCheckout (string aText1, string aText2, string aText3) {
		Checkout.SetActive (true);
		
		Checkout.transform.FindChild ("Text1").GetComponent <UILabel> ().text = aText1;
		Checkout.transform.FindChild ("Text2").GetComponent <UILabel> ().text = aText2;
		Checkout.transform.FindChild ("Text3").GetComponent <UILabel> ().text = aText3;
	}
	
	public void HideCheckout () {
		Checkout.SetActive (false);
	}

	public void HideButtons () {
		ExtraDartButton.SetActive (false);
		PauseButton.SetActive (false);
	}
	
	/// <summary>
	/// Only the pause button comes back. The extra dart button reappears only through
	/// ShowExtraDartButton.
	/// </summary>
	public void ShowButtons () {
		PauseButton.SetActive (true);
	}
}
