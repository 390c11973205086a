using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The menu's buttons: each mode sets GameData.gameType and opens the game level.
/// </summary>
public class MenuPanel : MonoBehaviour
{
	public GameObject achievementsPanel;

	private void Awake()
	{
		Scripts.menuPanel = this;
	}

	public void Practice()
	{
		this.StartGame(GameData.GameType.PRACTICE);
	}

	public void SingleMatch()
	{
		this.StartGame(GameData.GameType.SINGLEMATCH);
	}

	public void TwoPlayer()
	{
		this.StartGame(GameData.GameType.TWOPLAYER);
	}

	/// <summary>
	/// A new bracket unless the player is in a running one. The round is the last bracket list
	/// that holds the player, and the opponent is the other name of the player's pair in it.
	/// </summary>
	public void Tournament()
	{
		if (GameData.tournamentInTournament != "True" || !string.IsNullOrEmpty(GameData.tournamentWinner))
		{
			GameData.CreateNewTournamentData();
		}
		List<string>[] tRounds = new List<string>[] { GameData.tournamentBest16, GameData.tournamentBest8, GameData.tournamentBest4, GameData.tournamentBest2 };
		string[] tDifficulties = new string[] { "Easy", "Medium", "Hard", "Extreme" };
		for (int i = 0; i < tRounds.Length; i++)
		{
			int tSlot = tRounds[i].IndexOf(GameData.playerName);
			if (tSlot >= 0)
			{
				GameData.tournamentDifficulty = tDifficulties[i];
				// Slots 2k and 2k+1 are a pair, so flipping the lowest bit gives the opponent.
				GameData.tournamentCurrentCPU = tRounds[i][tSlot ^ 1];
			}
		}
		this.StartGame(GameData.GameType.TOURNAMENT);
	}

	public void Achievements()
	{
		this.achievementsPanel.SetActive(!this.achievementsPanel.activeSelf);
	}

	private void StartGame(GameData.GameType aGameType)
	{
		GameData.gameType = aGameType;
		Application.LoadLevel(2);
	}
}
