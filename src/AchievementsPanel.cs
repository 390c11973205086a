/*
 * Builds one UI row per entry in GameData.achievements under topAnchor each time the panel is
 * enabled, and destroys every row it made when the panel is disabled, so each opening shows the
 * list as it stands then. When the game type is MENU it also spawns a dart board prefab on enable,
 * spins it each frame and destroys it on disable. In that mode Update and OnDisable rely on
 * OnEnable having created the board.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class AchievementsPanel : MonoBehaviour
{
	public GameObject dartBoard;

	public GameObject AchievementBar;

	public GameObject topAnchor;

	/// <summary>
	/// Rows created by OnEnable, kept so OnDisable can destroy them and clear the list before the
	/// next opening.
	/// </summary>
	private List<GameObject> achievementBarList;

	private void Awake()
	{
		this.achievementBarList = new List<GameObject>();
	}

	private void OnEnable()
	{
		if (GameData.gameType == GameData.GameType.MENU)
		{
			this.dartBoard = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/DartBoard_Prefab", typeof(GameObject)));
			this.dartBoard.transform.position = new Vector3(0f, -15f, 35f);
		}
		float barY = -70f;
		foreach (GameData.AchievementStruct achievement in GameData.achievements)
		{
			// The step comes before placement, so the first row sits at -135 and each next one is
			// 65 units lower (-200, -265 and so on).
			barY -= 65f;
			GameObject bar = UnityEngine.Object.Instantiate(this.AchievementBar) as GameObject;
			this.achievementBarList.Add(bar);
			bar.transform.parent = this.topAnchor.transform;
			bar.transform.localPosition = new Vector3(30f, barY, 0f);
			bar.transform.localScale = new Vector3(1f, 1f, 1f);
			bar.transform.FindChild("Title").GetComponent<UILabel>().text = achievement.achievementTitle;
			bar.transform.FindChild("Progres").GetComponent<UILabel>().text = achievement.progress + " / " + achievement.target;
			// The achieved mark shows only on exact equality; UpdateAchievement clamps progress to
			// target, so progress does not pass it there.
			if (achievement.progress == achievement.target)
			{
				bar.transform.FindChild("Achieved").gameObject.SetActive(true);
			}
			else
			{
				bar.transform.FindChild("Achieved").gameObject.SetActive(false);
			}
		}
	}

	private void OnDisable()
	{
		foreach (GameObject bar in this.achievementBarList)
		{
			UnityEngine.Object.Destroy(bar);
		}
		this.achievementBarList.Clear();
		if (GameData.gameType == GameData.GameType.MENU)
		{
			UnityEngine.Object.Destroy(this.dartBoard);
		}
	}

	private void Update()
	{
		if (GameData.gameType == GameData.GameType.MENU)
		{
			this.dartBoard.transform.Rotate(0f, 0f, -(3f * Time.deltaTime));
		}
	}
}
