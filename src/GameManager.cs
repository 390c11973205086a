/*
 * Runs one dart match scene: Start adds players and spawns the stage, arm, board and a hidden aim
 * point for GameData.gameType, and Update drives a small state machine. After a lead-in of about
 * two seconds it asks PlayerManager for the current player's turn and waits in PLAYERTURN until
 * PlayerTurnFinished is called. It then counts down the given delay and either ends the match or
 * clears darts and starts the next turn. While GameData.paused is set, the state machine does not
 * advance.
 */
using System;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public GameObject dartStage;

	public GameObject dartBoard;

	public GameObject aimpoint;

	public GameObject arm;

	private float preStartGameDelay;

	private float delay;

	/// <summary>
	/// Starts in PREGAMESTART so the delay set in Start runs before the first turn.
	/// </summary>
	public GameManager.GameState gameState = GameManager.GameState.PREGAMESTART;

	private void Awake()
	{
		// Set in Awake so it is in place before any Start in the scene runs.
		Scripts.gameManager = this;
	}

	private void Start()
	{
		// Only PRACTICE adds a single player; MENU and MENUTOURNAMENT match no case, so no players
		// are added and dartStage stays unset.
		switch (GameData.gameType)
		{
		case GameData.GameType.PRACTICE:
			Scripts.playerManager.AddPlayer(GameData.playerName, "PLAYER");
			this.dartStage = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/GarageStage_Prefab", typeof(GameObject)));
			this.dartStage.transform.position = new Vector3(0f, -68f, 176f);
			break;
		case GameData.GameType.SINGLEMATCH:
			Scripts.playerManager.AddPlayer(GameData.playerName, "PLAYER");
			Scripts.playerManager.AddPlayer(GameData.gameDifficulty + " CPU", "CPU");
			Scripts.audioManager.PlaySFX("CrowdSmall", 0.65f, -1);
			this.dartStage = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/BarStage_Prefab", typeof(GameObject)));
			this.dartStage.transform.position = new Vector3(0f, -68f, 176f);
			break;
		case GameData.GameType.TOURNAMENT:
			Scripts.playerManager.AddPlayer(GameData.playerName, "PLAYER");
			Scripts.playerManager.AddPlayer(GameData.tournamentCurrentCPU, "CPU");
			Scripts.audioManager.PlaySFX("CrowdMedium", 0.65f, -1);
			this.dartStage = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/ChampionshipStage_Prefab", typeof(GameObject)));
			this.dartStage.transform.position = new Vector3(0f, -68f, 176f);
			break;
		case GameData.GameType.TWOPLAYER:
			Scripts.playerManager.AddPlayer(GameData.playerName + " 1", "PLAYER");
			Scripts.playerManager.AddPlayer(GameData.playerName + " 2", "PLAYER");
			this.dartStage = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/BarStage_Prefab", typeof(GameObject)));
			this.dartStage.transform.position = new Vector3(0f, -68f, 176f);
			break;
		}
		this.arm = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/arm_Prefab", typeof(GameObject)));
		this.arm.transform.position = new Vector3(0f, -60f, 115f);
		Scripts.armScript.UpdateArmMaterial();
		this.dartBoard = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/DartBoard_Prefab", typeof(GameObject)));
		this.dartBoard.transform.position = new Vector3(0f, 20f, 170f);
		this.aimpoint = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Aimpoint_Prefab", typeof(GameObject)));
		this.aimpoint.SetActive(false);
		Scripts.interfaceScript.interfacePanel.SetActive(true);
		// Turns the tournament disco particles off at the start; other game types skip the lookup.
		this.DisableDisco();
		this.preStartGameDelay = 2f;
	}

	private void Update()
	{
		// GetKey is true on every frame the key is held; P sets pause and Q clears it, and holding
		// both leaves it cleared because Q is checked last.
		if (Input.GetKey(KeyCode.P))
		{
			GameData.paused = true;
		}
		if (Input.GetKey(KeyCode.Q))
		{
			GameData.paused = false;
		}
		if (GameData.paused)
		{
			return;
		}
		switch (this.gameState)
		{
		case GameManager.GameState.PREGAMESTART:
			// With the 2 seconds set in Start, this stage lasts about two seconds of unpaused
			// frames.
			this.preStartGameDelay -= Time.deltaTime;
			if (this.preStartGameDelay <= 0f)
			{
				this.preStartGameDelay = 0f;
				this.gameState = GameManager.GameState.NONE;
			}
			break;
		case GameManager.GameState.NONE:
			// The turn is started once, then PLAYERTURN does nothing until PlayerTurnFinished
			// switches the state to WAITFORDELAY.
			Scripts.playerManager.CurrentPlayerMakeTurn();
			this.gameState = GameManager.GameState.PLAYERTURN;
			break;
		case GameManager.GameState.WAITFORDELAY:
			this.delay -= Time.deltaTime;
			if (this.delay <= 0f)
			{
				this.delay = 0f;
				// The win check comes only after the delay, so the last throw stays in view for
				// that long before the game over panel appears.
				if (Scripts.playerManager.HasAPlayerWonTheMatch())
				{
					this.gameState = GameManager.GameState.GAMEOVER;
					Scripts.interfaceScript.interfacePanel.SetActive(false);
					Scripts.interfaceScript.gameOverPanel.SetActive(true);
				}
				else
				{
					Scripts.playerManager.DeleteAllPlayersDarts();
					Scripts.armScript.Show();
					this.gameState = GameManager.GameState.NONE;
				}
			}
			break;
		case GameManager.GameState.PLAYERTURN:
			break;
		case GameManager.GameState.GAMEOVER:
			break;
		}
	}

	public void BackToMenu()
	{
		GameData.gameType = GameData.GameType.MENU;
		Scripts.interfaceScript.LoaderPanel.SetActive(true);
		Application.LoadLevel(0);
	}

	public void BackToTournamentMenu()
	{
		GameData.gameType = GameData.GameType.MENUTOURNAMENT;
		Scripts.interfaceScript.LoaderPanel.SetActive(true);
		Application.LoadLevel(0);
	}

	/// <summary>
	/// Ends a turn: hides the arm and starts the WAITFORDELAY countdown in Update; a delay of 0 or
	/// less moves on at the next unpaused frame.
	/// </summary>
	public void PlayerTurnFinished(float aDelay)
	{
		Scripts.armScript.Hide();
		this.delay = aDelay;
		this.gameState = GameManager.GameState.WAITFORDELAY;
	}

	/// <summary>
	/// Emission turns on only in TOURNAMENT, but the DisableDisco call 2 seconds later is scheduled
	/// for every game type, and each call schedules its own, so the first pending one ends them
	/// all.
	/// </summary>
	public void EnableDisco()
	{
		if (GameData.gameType == GameData.GameType.TOURNAMENT)
		{
			// Needs an active scene object named Disco, since GameObject.Find looks only at active
			// objects.
			ParticleSystem[] discoParticles = GameObject.Find("Disco").GetComponentsInChildren<ParticleSystem>();
			for (int i = 0; i < discoParticles.Length; i++)
			{
				discoParticles[i].enableEmission = true;
			}
		}
		base.Invoke("DisableDisco", 2f);
	}

	public void DisableDisco()
	{
		if (GameData.gameType == GameData.GameType.TOURNAMENT)
		{
			ParticleSystem[] discoParticles = GameObject.Find("Disco").GetComponentsInChildren<ParticleSystem>();
			for (int i = 0; i < discoParticles.Length; i++)
			{
				discoParticles[i].enableEmission = false;
			}
		}
	}

	/// <summary>
	/// Numbering starts at 1, as in GameData.GameType.
	/// </summary>
	public enum GameState
	{
		PLAYERTURN = 1,

		PREGAMESTART,

		NONE,

		WAITFORDELAY,

		GAMEOVER
	}
}
