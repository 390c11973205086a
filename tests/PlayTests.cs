/*
 * Each test resets the program with Play.Start, starts a mode from the menu with Play.Match, then
 * throws either with the pointer (Play.Throw) or straight at an area's position (Play.ThrowAt).
 * Frames are advanced between steps so turns, bars and panels can change. The tests then read the
 * outcome from player fields, UILabel texts, the scene's objects and the Achievements list. Frame
 * counts such as 125 after a turn or 130 after a menu click are the waits these checks rely on.
 */
using UnityEngine;
using Xunit;

public class PlayTests
{
	[Fact]
	public void ADartScoresTheAreaItHits()
	{
		Play.Start();
		Play.Match("Practice", 301, 2, 1);
		Play.ThrowAt(Play.Area("Seg_20_Triple"));
		Play.ThrowAt(Play.Area("Seg_16_Double"));
		Play.ThrowAt(Play.Area("Bull_25_Double"));
		// Triple 20 scores 60, double 16 scores 32 and the double bull scores 50, so three darts
		// take 301 down to 159.
		Assert.Equal(301 - 60 - 32 - 50, Play.Player(0).points);
		// Waits for the next turn of the same player, so the points below start from 159.
		Play.Run("frames 125");
		// A dart 1.1 units right of the single bull's centre must still score 25, and a dart 25
		// units right of the board's centre must score nothing: 159 - 25 = 134.
		Play.ThrowAt(Play.Area("Bull_25_Single") + new Vector3(1.1f, 0f, 0f));
		Play.ThrowAt(Play.Area("DartBoard_Prefab(Clone)") + new Vector3(25f, 0f, 0f));
		Assert.Equal(159 - 25, Play.Player(0).points);
	}

	[Fact]
	public void APracticeTurnIsThrownWithThePointerWithThePlayersArmAndDarts()
	{
		Play.Start();
		GameData.playerArmTexture = 2;
		GameData.playerDartBase = 5;
		Play.Match("Practice", 301, 2, 1);
		Play.Throw("Seg_20_Triple");
		Assert.Equal("241", Play.Text("TextPoints"));
		Assert.Equal("60", Play.Text("PointsThisTurn"));
		// The arm texture index 2 is expected to show as the Arm3 material and the dart base 5 as
		// Dart5; "(Clone)" marks a material copied from the loaded one.
		Assert.Equal("Materials/Arm3_Material(Clone)", GameObject.Find("Arm").GetComponent<SkinnedMeshRenderer>().sharedMaterial.name);
		GameObject tDart = Engine.Scene().FindLast(tObject => tObject.name == "Dart_Prefab(Clone)");
		// A dart that has landed has no parent left.
		Assert.Null(tDart.transform.parent);
		Assert.Equal("Materials/Darts/Dart5_Material(Clone)", tDart.transform.FindChild("Dart").renderer.sharedMaterial.name);
	}

	/// <summary>
	/// Each case is a bust: 40 - 60 goes below zero, 61 - 60 leaves 1, which no double can finish,
	/// and 20 - 20 reaches zero without a double.
	/// </summary>
	[Theory]
	[InlineData(40, "Seg_20_Triple")]
	[InlineData(61, "Seg_20_Triple")]
	[InlineData(20, "Seg_20_Single")]
	public void ABustPutsThePointsBackAndEndsTheTurn(int aPoints, string anArea)
	{
		Play.Start();
		Play.Match("Practice", aPoints, 2, 1);
		Play.Throw(anArea);
		Assert.Equal(aPoints.ToString(), Play.Text("TextPoints"));
		Assert.NotNull(GameObject.Find("NoScoreBar(Clone)"));
		// After a bust, the game is in WAITFORDELAY, the same wait that follows a finished turn.
		Assert.Equal(GameManager.GameState.WAITFORDELAY, Scripts.gameManager.gameState);
		Assert.Equal(1, GameData.achievements.Find(tAchievement => tAchievement.achievementTitle == "Score No Score").progress);
	}

	[Fact]
	public void LegsAndTheMatchAreWonOnADouble()
	{
		Play.Start();
		// With 32 to go, double 16 finishes the leg; the points then go back to 32 for the next
		// leg.
		Play.Match("Practice", 32, 2, 1);
		Play.Throw("Seg_16_Double");
		Assert.Equal("1", Play.Text("TextLegs"));
		Assert.Equal("32", Play.Text("TextPoints"));
		Assert.NotNull(GameObject.Find("GameShotBar(Clone)"));
		Play.Run("frames 125");
		Play.Throw("Seg_16_Double");
		// Two legs win a set, so the legs count resets to 0; with one set as the target, the match
		// ends after the wait.
		Assert.Equal("1", Play.Text("TextSets"));
		Assert.Equal("0", Play.Text("TextLegs"));
		Assert.NotNull(GameObject.Find("SetShotBar(Clone)"));
		Play.Run("frames 125");
		Assert.NotNull(GameObject.Find("GameOverPanel"));
		Assert.Null(GameObject.Find("InterfacePanel"));
	}

	[Fact]
	public void ACPUPlaysItsTurnByItself()
	{
		Play.Start();
		// In SingleMatch, player 1 plays by itself: its turn starts after the wait, and no Pause
		// button is shown during it.
		Play.Match("SingleMatch", 301, 2, 1);
		Play.Throw("Seg_20_Triple");
		Play.Throw("Seg_20_Triple");
		Play.Throw("Seg_20_Triple");
		Play.Run("frames 125");
		Assert.Equal(1, Scripts.playerManager.currentPlayer);
		Assert.Null(GameObject.Find("Pause"));
		Play.Run("frames 420");
		// After 420 frames, the CPU's three darts lie on the board with no parent, and the turn is
		// back with player 0.
		Assert.Equal(3, Engine.Scene().FindAll(tObject => tObject.name == "Dart_Prefab(Clone)" && tObject.transform.parent == null).Count);
		Assert.True(Play.Player(1).points < 301);
		Assert.Equal(0, Scripts.playerManager.currentPlayer);
	}

	[Fact]
	public void TwoPlayersTakeTurns()
	{
		Play.Start();
		Play.Match("TwoPlayer", 301, 2, 1);
		Play.Throw("Seg_20_Triple");
		Play.Throw("Seg_20_Triple");
		Play.Throw("Seg_20_Triple");
		Play.Run("frames 125");
		Play.Throw("Seg_20_Single");
		// Player 0 threw three triple 20s (301 - 180 = 121), and player 1 threw one single 20 (301
		// - 20 = 281).
		Assert.Equal(121, Play.Player(0).points);
		Assert.Equal(281, Play.Player(1).points);
		GameObject tSecondBar = Engine.Scene().FindAll(tObject => tObject.name == "PlayerBar(Clone)")[1];
		Assert.Equal("Player 2", tSecondBar.transform.FindChild("TextPlayerName").GetComponent<UILabel>().text);
		// The turn indicator sits at the height of the bar of the player whose turn it is.
		Assert.Equal(tSecondBar.transform.position.y, GameObject.Find("TurnIndicator(Clone)").transform.position.y);
	}

	[Fact]
	public void TheCameraFollowsTheAimpointAndZoomsWhileAiming()
	{
		Play.Start();
		Play.Match("Practice", 301, 2, 1);
		Camera tCamera = Camera.main;
		Play.Run("point Seg_20_Triple;down;frames 60");
		float tZoomedIn = tCamera.fieldOfView;
		Assert.True(tZoomedIn < 50f);
		// While aiming, the camera's height follows the aimpoint's height times 0.4, within 0.2.
		Assert.Equal(Play.Area("Aimpoint_Prefab(Clone)").y * 0.4f, tCamera.transform.position.y, 0.2f);
		Play.Run("up;frames 60");
		Assert.True(tCamera.fieldOfView > tZoomedIn + 5f);
	}

	[Fact]
	public void PPausesATurnAndQResumesIt()
	{
		Play.Start();
		Play.Match("Practice", 301, 2, 1);
		// P is pressed 50 frames after the release, while the throw animation is still running.
		Play.Run("point Seg_20_Triple;down;frames 60;point Seg_20_Triple;frames 1;up;frames 50;key P");
		Assert.True(Scripts.armScript.animation.IsPlaying("Throw"));
		Vector3 tFlying = Engine.Scene().FindLast(tObject => tObject.name == "Dart_Prefab(Clone)").transform.position;
		Play.Run("frames 60");
		// While paused, the flying dart does not move and no points are counted.
		Assert.Equal(tFlying, Engine.Scene().FindLast(tObject => tObject.name == "Dart_Prefab(Clone)").transform.position);
		Assert.Equal(301, Play.Player(0).points);
		// After Q, the throw goes on and lands: 301 - 60 = 241.
		Play.Run("key Q;frames 40");
		Assert.Equal(241, Play.Player(0).points);
	}

	[Fact]
	public void AnAchievementReachedShowsItsPopupAndIsSaved()
	{
		Play.Start();
		Play.Match("Practice", 301, 2, 1);
		Play.Throw("Bull_25_Double");
		Assert.Contains(Engine.Scene(), tObject => tObject.name == "AchievementName" && tObject.GetComponent<UILabel>().text == "Hit The Bull");
		// Restarting with the same PlayerPrefs file shows that the progress was saved, not only
		// kept in memory.
		Play.Start(true);
		Assert.Equal(1, GameData.achievements.Find(tAchievement => tAchievement.achievementTitle == "Hit The Bull").progress);
	}

	[Fact]
	public void TheCheckoutRouteFitsTheDartsInHand()
	{
		Play.Start();
		Play.Match("Practice", 100, 2, 1);
		// With 100 left and three darts, the route is T20 D20 (60 + 40), and the third text is
		// empty.
		Assert.Equal("T20 D20 ", Play.Text("Text1") + " " + Play.Text("Text2") + " " + Play.Text("Text3"));
		Play.ThrowAt(Play.Area("Seg_20_Single"));
		// With 80 left and two darts, the route becomes T20 D10 (60 + 20).
		Assert.Equal("T20 D10 ", Play.Text("Text1") + " " + Play.Text("Text2") + " " + Play.Text("Text3"));
		Play.ThrowAt(Play.Area("Seg_20_Single"));
		// With 60 left and one dart, no checkout route is shown.
		Assert.Null(GameObject.Find("Checkout"));
		Play.ThrowAt(Play.Area("Seg_20_Single"));
		// After the third single 20, the turn's total of 60 is shown.
		Assert.Equal("60 Points", Play.Text("Points"));
	}

	[Fact]
	public void SoundEffectsEndOrLoopUntilTheLevelEndsAndMute()
	{
		Play.Start();
		Play.Match("SingleMatch", 301, 2, 1);
		Assert.Null(GameObject.Find("SFX Applause1"));
		// The crowd loop is already playing when the match starts, while no applause has been
		// played yet.
		AudioSource tCrowd = GameObject.Find("SFX CrowdSmall").GetComponent<AudioSource>();
		Assert.True(tCrowd.isPlaying);
		Scripts.audioManager.MuteSFX(true);
		Scripts.audioManager.MuteMusic(true);
		Assert.True(tCrowd.mute);
		Assert.True(Scripts.audioManager.music.mute);
		// A sound started while effects are muted starts muted.
		Assert.True(Scripts.audioManager.PlaySFX("Achievement").mute);
		Play.Run("click Menu;frames 2");
		// Leaving for the menu removes the looping crowd sound.
		Assert.Null(GameObject.Find("SFX CrowdSmall"));
	}
}
