/*
 * Holds the game's shared settings and progress as static fields and moves them to and from
 * PlayerPrefs. Tournament state is a bracket of name lists sized 16, 8, 4 and 2 plus a winner:
 * CreateNewTournamentData seeds it, the UpdateTo methods fill each round from the one before, and
 * LoadTournamentData reads it back by the same keys. Achievements are title, target and progress
 * records keyed in PlayerPrefs by title. InitAchievements must build the list before
 * LoadAchievementData, which reads values only for titles already in it. UpdateAchievement
 * advances one entry, announces it when it completes and saves the whole list.
 */
using UnityEngine;
using System.Collections.Generic;
using ChartboostSDK;

public class GameData : MonoBehaviour
{
	/// <summary>
	/// One achievement: progress counts up toward target, and the entry counts as complete when the
	/// two are equal.
	/// </summary>
	public struct AchievementStruct
	{
		public string achievementTitle;
		public int target;
		public int progress;
	}

	/// <summary>
	/// Numbering starts at 1, so default(GameType) is 0 and matches no member.
	/// </summary>
	public enum GameType

	{
		MENU = 1,

		MENUTOURNAMENT,

		PRACTICE,

		SINGLEMATCH,

		TOURNAMENT,

		TWOPLAYER,
	};

	public static string version = "1.0";

	public static int playerCount = 2;

	public static int gameTargetPoints = 301;

	public static int gameTargetLegs = 2;

	public static int gameTargetSets = 1;

	public static int tournamentTargetPoints = 501;

	public static int tournamentTargetLegs = 3;

	public static int tournamentTargetSets = 2;

	/// <summary>
	/// Name given to the CPU opponent when GameManager starts a TOURNAMENT match.
	/// </summary>
	public static string tournamentCurrentCPU = string.Empty;

	public static string gameDifficulty = "Medium";

	public static string tournamentDifficulty = "Easy";

	public static string playerName = "Player";

	public static bool gameLaunched;

	public static int playerDartFlight = 3;

	public static int playerThrowStyle = 1;

	public static int playerDartBase = 3;

	public static int gamesPlayed;

	/// <summary>
	/// Held as the text "True" or "False" because it is stored with PlayerPrefs.SetString and read
	/// back as text by LoadTournamentData.
	/// </summary>
	public static string tournamentInTournament = "False";

	public static bool muteAllSound;

	/// <summary>
	/// Set and cleared by the P and Q keys in GameManager.Update, which skips all match logic while
	/// it is true.
	/// </summary>
	public static bool paused;

	public static int numberOfPlays;

	public static int playerArmTexture;

	/// <summary>
	/// Chooses the scene setup in GameManager.Start and whether AchievementsPanel shows its
	/// spinning board; BackToMenu and BackToTournamentMenu set it before loading scene 0.
	/// </summary>
	public static GameData.GameType gameType = GameData.GameType.MENU;

	/// <summary>
	/// Bracket rounds: indexes (0,1), (2,3) and so on form pairs, and the name kept from pair k
	/// goes to slot k of the next smaller list.
	/// </summary>
	public static List<string> tournamentBest16;

	public static List<string> tournamentBest8;

	public static List<string> tournamentBest4;

	public static List<string> tournamentBest2;

	public static string tournamentWinner;

	/// <summary>
	/// Null until InitAchievements runs.
	/// </summary>
	public static List<GameData.AchievementStruct> achievements;

	/// <summary>
	/// Writes only these five values and then saves; tournament and achievement fields have their
	/// own save methods.
	/// </summary>
	public static void SetAndSaveData()
	{
		PlayerPrefs.SetInt("_gameTargetPoints", GameData.gameTargetPoints);
		PlayerPrefs.SetInt("_gameTargetLegs", GameData.gameTargetLegs);
		PlayerPrefs.SetInt("_gameTargetSets", GameData.gameTargetSets);
		PlayerPrefs.SetString("_gameDifficulty", GameData.gameDifficulty);
		PlayerPrefs.SetInt("_numberOfPlays", GameData.numberOfPlays);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Blanks every bracket slot and the winner, writes the blanks under the same keys
	/// LoadTournamentData reads, and marks no tournament in progress.
	/// </summary>
	public static void ResetTournamentData()
	{
		GameData.tournamentBest16 = new List<string>();
		GameData.tournamentBest8 = new List<string>();
		GameData.tournamentBest4 = new List<string>();
		GameData.tournamentBest2 = new List<string>();
		GameData.tournamentWinner = string.Empty;
		for (int i = 0; i < 16; i++)
		{
			GameData.tournamentBest16.Add(string.Empty);
		}
		for (int i = 0; i < 8; i++)
		{
			GameData.tournamentBest8.Add(string.Empty);
		}
		for (int i = 0; i < 4; i++)
		{
			GameData.tournamentBest4.Add(string.Empty);
		}
		for (int i = 0; i < 2; i++)
		{
			GameData.tournamentBest2.Add(string.Empty);
		}
		GameData.tournamentWinner = string.Empty;
		for (int i = 0; i < 16; i++)
		{
			PlayerPrefs.SetString("_tournamentBest16-" + i, GameData.tournamentBest16[i]);
		}
		for (int i = 0; i < 8; i++)
		{
			PlayerPrefs.SetString("_tournamentBest8-" + i, GameData.tournamentBest8[i]);
		}
		for (int i = 0; i < 4; i++)
		{
			PlayerPrefs.SetString("_tournamentBest4-" + i, GameData.tournamentBest4[i]);
		}
		for (int i = 0; i < 2; i++)
		{
			PlayerPrefs.SetString("_tournamentBest2-" + i, GameData.tournamentBest2[i]);
		}
		PlayerPrefs.SetString("_tournamentWinner", GameData.tournamentWinner);
		GameData.tournamentInTournament = "False";
		PlayerPrefs.SetString("_tournamentInTournament", GameData.tournamentInTournament);
	}

	public static void CreateNewTournamentData()
	{
		GameData.tournamentBest16 = new List<string>();
		GameData.tournamentBest8 = new List<string>();
		GameData.tournamentBest4 = new List<string>();
		GameData.tournamentBest2 = new List<string>();
		GameData.tournamentWinner = string.Empty;
		// Fifteen names, "CPU 1" to "CPU 15"; the player becomes the sixteenth entry below.
		for (int i = 0; i < 15; i++)
		{
			GameData.tournamentBest16.Add("CPU " + (i + 1));
		}
		// Inserting into 15 entries gives 16. The int overload of Random.Range excludes its upper
		// bound, so 16 lets the player land in any slot from 0 to 15.
		GameData.tournamentBest16.Insert(Random.Range(0, 16), GameData.playerName);
		for (int i = 0; i < 8; i++)
		{
			GameData.tournamentBest8.Add(string.Empty);
		}
		for (int i = 0; i < 4; i++)
		{
			GameData.tournamentBest4.Add(string.Empty);
		}
		for (int i = 0; i < 2; i++)
		{
			GameData.tournamentBest2.Add(string.Empty);
		}
		GameData.tournamentWinner = string.Empty;
		for (int i = 0; i < 16; i++)
		{
			PlayerPrefs.SetString("_tournamentBest16-" + i, GameData.tournamentBest16[i]);
		}
		for (int i = 0; i < 8; i++)
		{
			PlayerPrefs.SetString("_tournamentBest8-" + i, GameData.tournamentBest8[i]);
		}
		for (int i = 0; i < 4; i++)
		{
			PlayerPrefs.SetString("_tournamentBest4-" + i, GameData.tournamentBest4[i]);
		}
		for (int i = 0; i < 2; i++)
		{
			PlayerPrefs.SetString("_tournamentBest2-" + i, GameData.tournamentBest2[i]);
		}
		PlayerPrefs.SetString("_tournamentWinner", GameData.tournamentWinner);
		// Marks a tournament as in progress, stored as text alongside the bracket.
		GameData.tournamentInTournament = "True";
		PlayerPrefs.SetString("_tournamentInTournament", GameData.tournamentInTournament);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Fills the 8 quarter slots from the 16 by pairs: a pair holding the player sends the player
	/// on, and any other pair sends one of its two names at random, since Random.Range(i, i + 2)
	/// yields i or i + 1. For example, with the player at index 5, slot 2 (pair 4,5) gets the
	/// player and slot 0 gets index 0 or 1.
	/// </summary>
	public static void UpdateToBest8TournamentData()
	{
		int slot = 0;
		for (int i = 0; i < 16; i += 2)
		{
			// The player is written first and then replaced unless one of the pair equals
			// playerName, so matching depends on playerName being unchanged since the bracket was
			// built.
			GameData.tournamentBest8[slot] = GameData.playerName;
			if (GameData.tournamentBest16[i] != GameData.playerName && GameData.tournamentBest16[i + 1] != GameData.playerName)
			{
				GameData.tournamentBest8[slot] = GameData.tournamentBest16[Random.Range(i, i + 2)];
			}
			slot++;
		}
		for (int i = 0; i < 8; i++)
		{
			PlayerPrefs.SetString("_tournamentBest8-" + i, GameData.tournamentBest8[i]);
		}
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Same pairing rule as UpdateToBest8TournamentData, taking 8 names down to 4; pair (2,3) feeds
	/// slot 1.
	/// </summary>
	public static void UpdateToBest4TournamentData()
	{
		int slot = 0;
		for (int i = 0; i < 8; i += 2)
		{
			GameData.tournamentBest4[slot] = GameData.playerName;
			if (GameData.tournamentBest8[i] != GameData.playerName && GameData.tournamentBest8[i + 1] != GameData.playerName)
			{
				GameData.tournamentBest4[slot] = GameData.tournamentBest8[Random.Range(i, i + 2)];
			}
			slot++;
		}
		for (int i = 0; i < 4; i++)
		{
			PlayerPrefs.SetString("_tournamentBest4-" + i, GameData.tournamentBest4[i]);
		}
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Same rule again from 4 names down to 2: pairs (0,1) and (2,3) give the two finalists.
	/// </summary>
	public static void UpdateToBest2TournamentData()
	{
		int slot = 0;
		for (int i = 0; i < 4; i += 2)
		{
			GameData.tournamentBest2[slot] = GameData.playerName;
			if (GameData.tournamentBest4[i] != GameData.playerName && GameData.tournamentBest4[i + 1] != GameData.playerName)
			{
				GameData.tournamentBest2[slot] = GameData.tournamentBest4[Random.Range(i, i + 2)];
			}
			slot++;
		}
		for (int i = 0; i < 2; i++)
		{
			PlayerPrefs.SetString("_tournamentBest2-" + i, GameData.tournamentBest2[i]);
		}
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Records the player as winner without reading tournamentBest2, then counts the "Tournament
	/// Winner" achievement, which also saves all achievements.
	/// </summary>
	public static void UpdateToWinnerTournamentData()
	{
		GameData.tournamentWinner = GameData.playerName;
		PlayerPrefs.SetString("_tournamentWinner", GameData.tournamentWinner);
		PlayerPrefs.Save();
		GameData.UpdateAchievement("Tournament Winner");
	}

	/// <summary>
	/// Rebuilds every bracket list from the keys that the create and reset methods write; the loops
	/// fix the lengths at 16, 8, 4 and 2 whatever is stored.
	/// </summary>
	public static void LoadTournamentData()
	{
		GameData.tournamentBest16 = new List<string>();
		GameData.tournamentBest8 = new List<string>();
		GameData.tournamentBest4 = new List<string>();
		GameData.tournamentBest2 = new List<string>();
		GameData.tournamentWinner = string.Empty;
		for (int i = 0; i < 16; i++)
		{
			GameData.tournamentBest16.Add(PlayerPrefs.GetString("_tournamentBest16-" + i));
		}
		for (int i = 0; i < 8; i++)
		{
			GameData.tournamentBest8.Add(PlayerPrefs.GetString("_tournamentBest8-" + i));
		}
		for (int i = 0; i < 4; i++)
		{
			GameData.tournamentBest4.Add(PlayerPrefs.GetString("_tournamentBest4-" + i));
		}
		for (int i = 0; i < 2; i++)
		{
			GameData.tournamentBest2.Add(PlayerPrefs.GetString("_tournamentBest2-" + i));
		}
		GameData.tournamentWinner = PlayerPrefs.GetString("_tournamentWinner");
		GameData.tournamentInTournament = PlayerPrefs.GetString("_tournamentInTournament");
	}

	/// <summary>
	/// Builds ten achievements with zero progress in a fixed order, which is also the row order in
	/// AchievementsPanel. Titles are both the lookup keys for UpdateAchievement and part of the
	/// PlayerPrefs keys, so renaming one makes its saved progress unreadable.
	/// </summary>
	public static void InitAchievements()
	{
		GameData.achievements = new List<GameData.AchievementStruct>();
		GameData.AchievementStruct firstDart = default(GameData.AchievementStruct);
		firstDart.achievementTitle = "My First Dart";
		firstDart.target = 1;
		firstDart.progress = 0;
		GameData.achievements.Add(firstDart);
		GameData.AchievementStruct win25Matches = default(GameData.AchievementStruct);
		win25Matches.achievementTitle = "Win 25 Matches";
		win25Matches.target = 25;
		win25Matches.progress = 0;
		GameData.achievements.Add(win25Matches);
		GameData.AchievementStruct tournamentWin = default(GameData.AchievementStruct);
		tournamentWin.achievementTitle = "Tournament Winner";
		tournamentWin.target = 1;
		tournamentWin.progress = 0;
		GameData.achievements.Add(tournamentWin);
		GameData.AchievementStruct triple20 = default(GameData.AchievementStruct);
		triple20.achievementTitle = "20 Triple 20";
		triple20.target = 20;
		triple20.progress = 0;
		GameData.achievements.Add(triple20);
		GameData.AchievementStruct hitTheBull = default(GameData.AchievementStruct);
		hitTheBull.achievementTitle = "Hit The Bull";
		hitTheBull.target = 1;
		hitTheBull.progress = 0;
		GameData.achievements.Add(hitTheBull);
		GameData.AchievementStruct expert180 = default(GameData.AchievementStruct);
		expert180.achievementTitle = "180 Expert";
		expert180.target = 10;
		expert180.progress = 0;
		GameData.achievements.Add(expert180);
		GameData.AchievementStruct checkout170 = default(GameData.AchievementStruct);
		checkout170.achievementTitle = "170 Checkout";
		checkout170.target = 1;
		checkout170.progress = 0;
		GameData.achievements.Add(checkout170);
		GameData.AchievementStruct double10Maniac = default(GameData.AchievementStruct);
		double10Maniac.achievementTitle = "Double 10 Maniac";
		double10Maniac.target = 15;
		double10Maniac.progress = 0;
		GameData.achievements.Add(double10Maniac);
		GameData.AchievementStruct scoreNoScore = default(GameData.AchievementStruct);
		scoreNoScore.achievementTitle = "Score No Score";
		scoreNoScore.target = 1;
		scoreNoScore.progress = 0;
		GameData.achievements.Add(scoreNoScore);
		GameData.AchievementStruct beatAFriend = default(GameData.AchievementStruct);
		beatAFriend.achievementTitle = "Beat A Friend";
		beatAFriend.target = 1;
		beatAFriend.progress = 0;
		GameData.achievements.Add(beatAFriend);
	}

	/// <summary>
	/// Writes each entry under "_achievement" + title + "Target" and "Progress" without calling
	/// PlayerPrefs.Save; SaveAchievementData writes the same keys and then saves.
	/// </summary>
	public static void SetupAchievementData()
	{
		foreach (GameData.AchievementStruct achievement in GameData.achievements)
		{
			PlayerPrefs.SetInt("_achievement" + achievement.achievementTitle + "Target", achievement.target);
			PlayerPrefs.SetInt("_achievement" + achievement.achievementTitle + "Progress", achievement.progress);
		}
	}

	/// <summary>
	/// Replaces the list with values read by each existing title and keeps their order. A missing
	/// key reads as 0 for target too, which makes the entry count as complete, so the keys must
	/// exist first, as SetupAchievementData writes them.
	/// </summary>
	public static void LoadAchievementData()
	{
		List<GameData.AchievementStruct> list = new List<GameData.AchievementStruct>();
		for (int i = 0; i < GameData.achievements.Count; i++)
		{
			GameData.AchievementStruct item = default(GameData.AchievementStruct);
			item.target = PlayerPrefs.GetInt("_achievement" + GameData.achievements[i].achievementTitle + "Target");
			item.progress = PlayerPrefs.GetInt("_achievement" + GameData.achievements[i].achievementTitle + "Progress");
			item.achievementTitle = GameData.achievements[i].achievementTitle;
			list.Add(item);
		}
		GameData.achievements = list;
	}

	public static void SaveAchievementData()
	{
		foreach (GameData.AchievementStruct achievement in GameData.achievements)
		{
			PlayerPrefs.SetInt("_achievement" + achievement.achievementTitle + "Target", achievement.target);
			PlayerPrefs.SetInt("_achievement" + achievement.achievementTitle + "Progress", achievement.progress);
		}
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Adds one to the named achievement's progress unless it is already complete. Progress is
	/// clamped to 0..target, so with target 20 and progress 19 one call gives 20 and fires the
	/// popup and sound once, and later calls change nothing. An unknown name leaves every entry as
	/// it was, and the list is saved either way.
	/// </summary>
	public static void UpdateAchievement(string aName)
	{
		List<GameData.AchievementStruct> list = new List<GameData.AchievementStruct>();
		for (int i = 0; i < GameData.achievements.Count; i++)
		{
			// Entries are structs read from the list by value, so their fields cannot be set in
			// place; a copy is built and the new list replaces the old one.
			GameData.AchievementStruct item = default(GameData.AchievementStruct);
			item.target = GameData.achievements[i].target;
			item.progress = GameData.achievements[i].progress;
			item.achievementTitle = GameData.achievements[i].achievementTitle;
			if (item.achievementTitle == aName && item.progress != item.target)
			{
				item.progress++;
				item.progress = Mathf.Clamp(item.progress, 0, item.target);
				if (item.progress == item.target)
				{
					Scripts.interfaceScript.interfacePanelScript.ShowAchievement(item.achievementTitle);
					Scripts.audioManager.PlaySFX("Achievement", 1f, 0);
				}
			}
			list.Add(item);
		}
		GameData.achievements = list;
		GameData.SaveAchievementData();
	}

	/// <summary>
	/// Starts true so the first pause callback, taken as the start-up one, is used up without
	/// showing an ad.
	/// </summary>
	private static bool pAvoidStartUpPauseAndroid = true;

	/// <summary>
	/// After that first callback, each resume (aPaused false) shows a Chartboost interstitial;
	/// pauses do nothing.
	/// </summary>
	public static void OnApplicationPause(bool aPaused)
	{
		if (!GameData.pAvoidStartUpPauseAndroid)
		{
			if (!aPaused)
			{
				Scripts.chartboostAPI.ShowInterstitial(CBLocation.Default);
			}
		}
		else
		{
			GameData.pAvoidStartUpPauseAndroid = false;
		}
	}
}
