using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One player of the match: points, legs and sets, a turn of three darts and the x01 rules for each
/// dart that lands. A person throws with the aimpoint; a CPU aims and throws by itself.
/// </summary>
public class PlayerController : MonoBehaviour
{
	public string playerName;

	/// <summary>
	/// 1-based, as InterfacePanel counts players.
	/// </summary>
	public int playerNumber;

	public bool isCPU;

	public int armTextureID;

	public int dartMaterialID;

	public int points;

	public int legs;

	public int sets;

	/// <summary>
	/// The darts left after the one in hand: 2 at a turn's start, -1 once the last is thrown. The
	/// panel shows one more.
	/// </summary>
	public int dartsToThrow;

	public bool hasExtraDart;

	public bool hasWonMatch;

	private int targetPoints;

	private int targetLegs;

	private int targetSets;

	private int turnStartPoints;

	private int pointsThisTurn;

	private Vector3 target;

	private float cpuDelay = -1f;

	private List<GameObject> darts = new List<GameObject>();

	private InterfacePanel panel
	{
		get { return Scripts.interfaceScript.interfacePanelScript; }
	}

	private void Awake()
	{
		bool tTournament = GameData.gameType == GameData.GameType.TOURNAMENT;
		this.targetPoints = tTournament ? GameData.tournamentTargetPoints : GameData.gameTargetPoints;
		this.targetLegs = tTournament ? GameData.tournamentTargetLegs : GameData.gameTargetLegs;
		this.targetSets = tTournament ? GameData.tournamentTargetSets : GameData.gameTargetSets;
		this.points = this.targetPoints;
	}

	private void Start()
	{
		this.panel.SetScoreOfPlayer(this.playerNumber, this.points);
		this.panel.SetLegsOfPlayer(this.playerNumber, this.legs);
		this.panel.SetSetsOfPlayer(this.playerNumber, this.sets);
	}

	/// <summary>
	/// A CPU throws a second after it took aim, so the camera can follow the aimpoint.
	/// </summary>
	private void Update()
	{
		if (GameData.paused || this.cpuDelay < 0f)
		{
			return;
		}
		this.cpuDelay -= Time.deltaTime;
		if (this.cpuDelay < 0f)
		{
			this.Throw(this.target);
		}
	}

	public void MakeTurn()
	{
		this.dartsToThrow = 2;
		this.turnStartPoints = this.points;
		this.pointsThisTurn = 0;
		this.panel.SetTurnOfPlayer(this.playerNumber);
		this.panel.SetDartsOfPlayer(this.dartsToThrow + 1);
		this.panel.PointsThisTurn.text = "0";
		this.NextDart();
	}

	private void NextDart()
	{
		Scripts.armScript.Idle();
		if (this.isCPU)
		{
			this.panel.HideButtons();
			this.panel.HideExtraDartButton();
			this.panel.HideCheckout();
			this.target = this.CPUTarget();
			Scripts.gameManager.aimpoint.transform.position = this.target;
			this.cpuDelay = 1f;
			return;
		}
		Scripts.gameManager.aimpoint.SetActive(true);
		this.panel.ShowButtons();
		if (!this.hasExtraDart)
		{
			this.panel.ShowExtraDartButton();
		}
		string[] tRoute = this.CheckoutRoute(this.points, this.dartsToThrow + 1);
		if (tRoute != null)
		{
			this.panel.ShowCheckout(tRoute[0], tRoute[1], tRoute[2]);
		}
		else
		{
			this.panel.HideCheckout();
		}
	}

	/// <summary>
	/// The arm throws; at its release the dart flies from the held dart to aTarget.
	/// </summary>
	public void Throw(Vector3 aTarget)
	{
		this.target = aTarget;
		Scripts.armScript.Throw();
		this.Invoke("ReleaseDart", Scripts.armScript.ReleaseDartTime);
	}

	private void ReleaseDart()
	{
		Transform tHeldDart = Scripts.armScript.dart.transform;
		GameObject tDart = (GameObject)Instantiate(Resources.Load("Prefabs/Dart_Prefab", typeof(GameObject)));
		tDart.GetComponent<DartScript>().Init(tHeldDart.position, tHeldDart.rotation, this.target, 0.5f, 2f, this);
		this.darts.Add(tDart);
		Scripts.armScript.HideDart();
		this.dartsToThrow--;
		this.panel.SetDartsOfPlayer(this.dartsToThrow + 1);
	}

	/// <summary>
	/// A bust (below 0, exactly 1, or 0 without a double or the bull) puts the points back to the
	/// turn's start and ends the turn; 0 on a double or the bull wins the leg.
	/// </summary>
	public void GetDartResult(int aScore, bool aDoubleOrBull)
	{
		this.Achievement("My First Dart", true);
		this.Achievement("20 Triple 20", aScore == 60);
		this.Achievement("Hit The Bull", aScore == 50);
		this.Achievement("Double 10 Maniac", aScore == 20 && aDoubleOrBull);
		int tPoints = this.points - aScore;
		this.pointsThisTurn += aScore;
		if (tPoints < 0 || tPoints == 1 || (tPoints == 0 && !aDoubleOrBull))
		{
			this.points = this.turnStartPoints;
			this.panel.SetScoreOfPlayer(this.playerNumber, this.points);
			this.panel.PutNoScoreForPlayer(this.playerNumber);
			this.Achievement("Score No Score", true);
			this.EndTurn(false);
			return;
		}
		this.points = tPoints;
		this.panel.SetScoreOfPlayer(this.playerNumber, this.points);
		this.panel.PointsThisTurn.text = this.pointsThisTurn.ToString();
		if (this.points == 0)
		{
			this.WinLeg();
			this.EndTurn(true);
		}
		else if (this.dartsToThrow >= 0)
		{
			this.NextDart();
		}
		else
		{
			this.Achievement("180 Expert", this.pointsThisTurn == 180);
			this.EndTurn(true);
		}
	}

	/// <summary>
	/// At the target legs the set is won and everyone's legs go back to 0; at the target sets the
	/// match is won. Otherwise everyone starts the next leg at the target points.
	/// </summary>
	private void WinLeg()
	{
		this.panel.PutGameShotForPlayer(this.playerNumber);
		this.Achievement("170 Checkout", this.turnStartPoints == 170);
		this.legs++;
		if (this.legs >= this.targetLegs)
		{
			this.panel.PutSetShotForPlayer(this.playerNumber);
			this.sets++;
			this.panel.SetSetsOfPlayer(this.playerNumber, this.sets);
			foreach (PlayerController tPlayer in Scripts.playerManager.players)
			{
				tPlayer.legs = 0;
				this.panel.SetLegsOfPlayer(tPlayer.playerNumber, 0);
			}
			if (this.sets >= this.targetSets)
			{
				this.WinMatch();
				return;
			}
			this.panel.ShowMessage("Set Won", this.playerName);
		}
		this.panel.SetLegsOfPlayer(this.playerNumber, this.legs);
		foreach (PlayerController tPlayer in Scripts.playerManager.players)
		{
			tPlayer.points = this.targetPoints;
			this.panel.SetScoreOfPlayer(tPlayer.playerNumber, tPlayer.points);
		}
		this.panel.ShowFadeOutWhite();
		Scripts.gameManager.EnableDisco();
	}

	/// <summary>
	/// In a tournament a person's win moves the bracket on by the round just played, and a loss
	/// ends the tournament.
	/// </summary>
	private void WinMatch()
	{
		this.hasWonMatch = true;
		this.panel.ShowMessage("Match Won", this.playerName);
		if (GameData.gameType == GameData.GameType.TWOPLAYER)
		{
			this.Achievement("Beat A Friend", true);
		}
		else if (GameData.gameType != GameData.GameType.PRACTICE)
		{
			this.Achievement("Win 25 Matches", true);
		}
		if (GameData.gameType != GameData.GameType.TOURNAMENT)
		{
			return;
		}
		if (this.isCPU)
		{
			GameData.ResetTournamentData();
			PlayerPrefs.Save();
			return;
		}
		switch (GameData.tournamentDifficulty)
		{
		case "Easy":
			GameData.UpdateToBest8TournamentData();
			break;
		case "Medium":
			GameData.UpdateToBest4TournamentData();
			break;
		case "Hard":
			GameData.UpdateToBest2TournamentData();
			break;
		case "Extreme":
			GameData.UpdateToWinnerTournamentData();
			break;
		}
	}

	private void EndTurn(bool aShowPoints)
	{
		if (aShowPoints)
		{
			this.panel.ShowPoints(this.pointsThisTurn);
		}
		Scripts.playerManager.NextPlayer();
		Scripts.gameManager.PlayerTurnFinished(2f);
	}

	private void Achievement(string aName, bool aReached)
	{
		if (aReached && !this.isCPU)
		{
			GameData.UpdateAchievement(aName);
		}
	}

	public void DeleteDarts()
	{
		foreach (GameObject tDart in this.darts)
		{
			Destroy(tDart);
		}
		this.darts.Clear();
	}

	/// <summary>
	/// The treble 20 to score; the finishing double or the bull when it can finish; below 61 a
	/// single that leaves a double. The miss shrinks with the difficulty.
	/// </summary>
	private Vector3 CPUTarget()
	{
		string tArea = "Seg_20_Triple";
		if (this.points == 50)
		{
			tArea = "Bull_25_Double";
		}
		else if (this.points <= 40 && this.points % 2 == 0)
		{
			tArea = "Seg_" + (this.points / 2) + "_Double";
		}
		else if (this.points <= 60)
		{
			tArea = "Seg_" + (this.points > 40 ? this.points - 40 : 1) + "_Single";
		}
		float tMiss = 6f;
		switch (GameData.gameType == GameData.GameType.TOURNAMENT ? GameData.tournamentDifficulty : GameData.gameDifficulty)
		{
		case "Medium":
			tMiss = 3f;
			break;
		case "Hard":
			tMiss = 1.5f;
			break;
		case "Extreme":
			tMiss = 0.5f;
			break;
		}
		return GameObject.Find(tArea).transform.position + new Vector3(Random.Range(-tMiss, tMiss), Random.Range(-tMiss, tMiss), 0f);
	}

	/// <summary>
	/// The fewest darts, within aDarts and at most three, that end on a double or the bull, e.g.
	/// 100 gives T20, D20. Null when there is none.
	/// </summary>
	private string[] CheckoutRoute(int aPoints, int aDarts)
	{
		for (int tCount = 1; tCount <= aDarts && tCount <= 3; tCount++)
		{
			string[] tRoute = new string[] { string.Empty, string.Empty, string.Empty };
			if (this.FindRoute(aPoints, tCount, tRoute, 0))
			{
				return tRoute;
			}
		}
		return null;
	}

	private bool FindRoute(int aPoints, int aDarts, string[] aRoute, int anIndex)
	{
		if (aDarts == 1)
		{
			aRoute[anIndex] = aPoints == 50 ? "Bull" : "D" + aPoints / 2;
			return aPoints == 50 || (aPoints % 2 == 0 && aPoints >= 2 && aPoints <= 40);
		}
		for (int tScore = 60; tScore >= 1; tScore--)
		{
			string tThrow = ThrowName(tScore);
			if (tThrow != null && tScore < aPoints && this.FindRoute(aPoints - tScore, aDarts - 1, aRoute, anIndex + 1))
			{
				aRoute[anIndex] = tThrow;
				return true;
			}
		}
		return false;
	}

	private static string ThrowName(int aScore)
	{
		if (aScore <= 20)
		{
			return aScore.ToString();
		}
		if (aScore % 3 == 0)
		{
			return "T" + aScore / 3;
		}
		if (aScore % 2 == 0 && aScore <= 40)
		{
			return "D" + aScore / 2;
		}
		if (aScore == 25 || aScore == 50)
		{
			return aScore == 25 ? "25" : "Bull";
		}
		return null;
	}
}
