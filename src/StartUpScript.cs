using UnityEngine;

/// <summary>
/// Boot level. Its object lives for the whole run, so the ads' callbacks reach ChartboostAPI in
/// every level.
/// </summary>
public class StartUpScript : MonoBehaviour
{
	/// <summary>
	/// Loading level 0 again builds a new boot object. The one kept from before goes, so exactly
	/// one ChartboostAPI handles each callback, and the new one opens the menu.
	/// </summary>
	private void Awake()
	{
		if (Scripts.startUpScript != null)
		{
			Destroy(Scripts.startUpScript.gameObject);
		}
		Scripts.startUpScript = this;
		DontDestroyOnLoad(this.gameObject);
	}

	/// <summary>
	/// Once a run: the match settings, the achievements and the tournament, then the ads.
	/// </summary>
	private void Start()
	{
		if (GameData.gameLaunched)
		{
			return;
		}
		GameData.gameLaunched = true;
		GameData.gameTargetPoints = PlayerPrefs.GetInt("_gameTargetPoints", GameData.gameTargetPoints);
		GameData.gameTargetLegs = PlayerPrefs.GetInt("_gameTargetLegs", GameData.gameTargetLegs);
		GameData.gameTargetSets = PlayerPrefs.GetInt("_gameTargetSets", GameData.gameTargetSets);
		GameData.gameDifficulty = PlayerPrefs.GetString("_gameDifficulty", GameData.gameDifficulty);
		GameData.numberOfPlays = PlayerPrefs.GetInt("_numberOfPlays", GameData.numberOfPlays);
		GameData.InitAchievements();
		if (PlayerPrefs.HasKey("_achievement" + GameData.achievements[0].achievementTitle + "Target"))
		{
			GameData.LoadAchievementData();
		}
		else
		{
			GameData.SetupAchievementData();
			PlayerPrefs.Save();
		}
		GameData.LoadTournamentData();
		Scripts.chartboostAPI.StartUp();
	}
}
