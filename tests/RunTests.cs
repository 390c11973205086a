/*
 * These tests run the whole program across restarts. Play.Start(true) keeps the same PlayerPrefs
 * file, so what one run saves can be checked in the next. Tournament brackets are moved on through
 * GameData's update calls or by winning and losing matches. Count reads how often the host printed
 * a line since the last Play.Start, since each Start replaces the output writer; this is how ad
 * caching and interstitial displays are counted.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RunTests
{
	static int Count(string aText)
	{
		// Splitting "x A x A" on "A" gives three pieces, so two occurrences; occurrences that
		// overlap are not counted.
		return Play.output.ToString().Split(aText).Length - 1;
	}

	[Fact]
	public void StartUpLoadsTheSavedDataCachesTheAdsAndOpensTheMenu()
	{
		Play.Start();
		Assert.Equal(1, Engine.loadedLevel);
		// A new PlayerPrefs file already holds this target after startup, so startup writes the
		// default achievement data.
		Assert.Equal(25, PlayerPrefs.GetInt("_achievementWin 25 MatchesTarget"));
		GameData.gameTargetPoints = 501;
		GameData.gameDifficulty = "Hard";
		GameData.SetAndSaveData();
		GameData.UpdateAchievement("180 Expert");
		GameData.CreateNewTournamentData();
		// The restart keeps the file, so the values saved above must load back in.
		Play.Start(true);
		Assert.Equal(1, Engine.loadedLevel);
		Assert.Equal(501, GameData.gameTargetPoints);
		Assert.Equal("Hard", GameData.gameDifficulty);
		Assert.Equal(1, GameData.achievements.Find(tAchievement => tAchievement.achievementTitle == "180 Expert").progress);
		Assert.Equal(10, GameData.achievements.Find(tAchievement => tAchievement.achievementTitle == "180 Expert").target);
		Assert.Contains(GameData.playerName, GameData.tournamentBest16);
		Assert.Equal("True", GameData.tournamentInTournament);
		// Only output since the second Start is counted, so the startup caches the video once.
		Assert.Equal(1, Count("didCacheRewardedVideo: GameScreen"));
	}

	[Fact]
	public void ATournamentWinMovesThePlayerOnAndTheFinalWonRecordsTheWinner()
	{
		Play.Start();
		Play.Match("Tournament", 50, 1, 1);
		// Opponents are paired slots: slot 5 plays slot 4 (5 ^ 1), and its winner moves to best-8
		// slot 5 / 2 = 2.
		int tSlot = GameData.tournamentBest16.IndexOf(GameData.playerName);
		Assert.Equal("Easy", GameData.tournamentDifficulty);
		Assert.Equal(GameData.tournamentBest16[tSlot ^ 1], Play.Player(1).playerName);
		Assert.NotNull(GameObject.Find("Disco"));
		Play.Throw("Bull_25_Double");
		Assert.Equal(GameData.playerName, PlayerPrefs.GetString("_tournamentBest8-" + tSlot / 2));
		// In the quarter final, the best-8 slot 2 meets slot 3; "/" binds tighter than "^", so
		// tSlot / 2 ^ 1 is (tSlot / 2) ^ 1.
		Play.Run("frames 125;click TournamentMenu;frames 2;click Tournament;frames 130");
		Assert.Equal("Tournament Match - Quarter Final", Play.Text("TextGame"));
		Assert.Equal(GameData.tournamentBest8[tSlot / 2 ^ 1], Play.Player(1).playerName);
		Play.Run("click TournamentMenu;frames 2");
		// These calls move the bracket straight to the final, where the difficulty must be Extreme
		// rather than Easy.
		GameData.UpdateToBest4TournamentData();
		GameData.UpdateToBest2TournamentData();
		Play.Run("click Tournament;frames 130");
		Assert.Equal("Extreme", GameData.tournamentDifficulty);
		// With 50 points, one leg and one set, a single double bull wins the whole match.
		Play.Throw("Bull_25_Double");
		Assert.Equal(GameData.playerName, PlayerPrefs.GetString("_tournamentWinner"));
		Assert.Equal(1, GameData.achievements.Find(tAchievement => tAchievement.achievementTitle == "Tournament Winner").progress);
	}

	[Fact]
	public void ATournamentLossEndsIt()
	{
		Play.Start();
		GameData.CreateNewTournamentData();
		GameData.UpdateToBest8TournamentData();
		GameData.UpdateToBest4TournamentData();
		GameData.UpdateToBest2TournamentData();
		Play.Match("Tournament", 50, 1, 1);
		for (int i = 0; i < 3; i++)
		{
			// All three darts land 25 units off to the side and score nothing, so the CPU gets to
			// play and wins within the 500 frames.
			Play.ThrowAt(Play.Area("Board_0_Out") + new Vector3(25f, 0f, 0f));
		}
		Play.Run("frames 500");
		Assert.True(Play.Player(1).hasWonMatch);
		Assert.Equal("False", PlayerPrefs.GetString("_tournamentInTournament"));
	}

	[Fact]
	public void ANewBracketCanPutThePlayerInAnySlot()
	{
		Play.Start();
		bool[] tSlots = new bool[16];
		// Random is seeded with 7 in Play.Start, so these 300 brackets are the same on each run;
		// every one of the 16 slots must hold the player at least once.
		for (int i = 0; i < 300; i++)
		{
			GameData.CreateNewTournamentData();
			tSlots[GameData.tournamentBest16.IndexOf(GameData.playerName)] = true;
		}
		Assert.DoesNotContain(false, tSlots);
	}

	[Fact]
	public void ARewardedVideoGivesOneExtraDart()
	{
		Play.Start();
		Play.Match("Practice", 301, 2, 1);
		Play.Run("click ExtraDart");
		// Right after the click, dartsToThrow is still 3, but the fourth dart's sprite is shown
		// fully.
		Assert.Equal(3, Play.Player(0).dartsToThrow);
		Assert.Equal(1f, GameObject.Find("Dart4").GetComponent<UISprite>().alpha);
		Assert.False(Scripts.audioManager.music.mute);
		for (int i = 0; i < 4; i++)
		{
			Play.ThrowAt(Play.Area("Seg_20_Triple"));
		}
		Play.Run("frames 125");
		// Four triple 20s are scored in one turn: 301 - 240 = 61.
		Assert.Equal(61, Play.Player(0).points);
		Assert.NotNull(GameObject.Find("Pause"));
		// After the turn, the Pause button is back and the extra-dart offer is gone.
		Assert.Null(GameObject.Find("ExtraDart"));
	}

	[Fact]
	public void AResumeShowsAnInterstitialAtMostOnceIn30Seconds()
	{
		Play.Start();
		// The second resume comes at the same moment as the first, so it shows no interstitial but
		// logs that it is waiting.
		Play.Run("pause;resume;pause;resume");
		Assert.Equal(1, Count("didDisplayInterstitial: Default"));
		Assert.StartsWith("Waiting for delay", ChartboostAPI.logExtra);
		// After 1830 frames, the wait is over, and the next resume shows a second interstitial.
		Play.Run("frames 1830;pause;resume");
		Assert.Equal(2, Count("didDisplayInterstitial: Default"));
	}

	[Fact]
	public void BackToTheMenusThenANewMatchWithOneChartboostAPI()
	{
		Play.Start();
		Play.Run("click SingleMatch;frames 130;click Menu;frames 2");
		Assert.Equal(GameData.GameType.MENU, GameData.gameType);
		Assert.NotNull(GameObject.Find("MenuPanel"));
		Play.Run("click Practice;frames 130;click TournamentMenu;frames 2");
		Assert.Equal(GameData.GameType.MENUTOURNAMENT, GameData.gameType);
		Play.Run("click Practice;frames 130;click ExtraDart");
		// After three levels, exactly one ChartboostAPI component is left, and the extra dart
		// still works through it.
		Assert.Single(Engine.Scene().FindAll(tObject => tObject.GetComponent<ChartboostAPI>() != null));
		Assert.Equal(3, Play.Player(0).dartsToThrow);
	}

	[Fact]
	public void TheAchievementsPanelShowsOneBarPerAchievementEachTimeItOpens()
	{
		Play.Start();
		// The progress is written straight into the file, and the restart must load it.
		PlayerPrefs.SetInt("_achievementBeat A FriendProgress", 1);
		PlayerPrefs.Save();
		Play.Start(true);
		// Opening the panel three times must neither add boards nor repeat the bars: ten bars, one
		// for each achievement.
		Play.Run("click Achievements;click Achievements;click Achievements");
		Assert.Single(Engine.Scene().FindAll(tObject => tObject.name == "DartBoard_Prefab(Clone)"));
		List<GameObject> tBars = Engine.Scene().FindAll(tObject => tObject.name == "AchievementBar(Clone)");
		Assert.Equal(10, tBars.Count);
		Transform tBar = tBars.Find(tObject => tObject.transform.FindChild("Title").GetComponent<UILabel>().text == "Beat A Friend").transform;
		// Progress is shown as "progress / target", on the label named "Progres".
		Assert.Equal("1 / 1", tBar.FindChild("Progres").GetComponent<UILabel>().text);
		Assert.True(tBar.FindChild("Achieved").gameObject.activeSelf);
	}
}
