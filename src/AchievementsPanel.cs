using System;
using UnityEngine;
using System.Collections.Generic;

public class AchievementsPanel : MonoBehaviour
{
	public GameObject dartBoard;

	public GameObject AchievementBar;

	public GameObject topAnchor;

	private List<GameObject> achievementBarList;

	private void Awake()
	{
		this.achievementBarList = new List<GameObject>();
	}

	/// <summary>
	/// A new board and bar set is made on every enable; OnDisable must destroy them, or each reopen
	/// adds duplicates.
	/// </summary>
	private void OnEnable()
	{
		if (GameData.gameType == GameData.GameType.MENU)
		{
			this.dartBoard = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/DartBoard_Prefab", typeof(GameObject)));
			this.dartBoard.transform.position = new Vector3(0f, -15f, 35f);
		}
		float num = -70f;
		foreach (GameData.AchievementStruct current in GameData.achievements)
		{
			// Rows step down 65 units from -70, so the first row is at -135 and the tenth at -720.
			num -= 65f;
			GameObject gameObject = UnityEngine.Object.Instantiate(this.AchievementBar) as GameObject;
			this.achievementBarList.Add(gameObject);
			gameObject.transform.parent = this.topAnchor.transform;
			gameObject.transform.localPosition = new Vector3(30f, num, 0f);
			gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
			gameObject.transform.FindChild("Title").GetComponent<UILabel>().text = current.achievementTitle;
			// "Progres" must match the child's name in the prefab.
			gameObject.transform.FindChild("Progres").GetComponent<UILabel>().text = current.progress + " / " + current.target;
			if (current.progress == current.target)
			{
				gameObject.transform.FindChild("Achieved").gameObject.SetActive(true);
			}
			else
			{
				gameObject.transform.FindChild("Achieved").gameObject.SetActive(false);
			}
		}
	}

	private void OnDisable()
	{
		foreach (GameObject current in this.achievementBarList)
		{
			UnityEngine.Object.Destroy(current);
		}
		this.achievementBarList.Clear();
		if (GameData.gameType == GameData.GameType.MENU)
		{
			UnityEngine.Object.Destroy(this.dartBoard);
		}
	}

	/// <summary>
	/// Assumes OnEnable ran in MENU. The board exists only in that mode.
	/// </summary>
	private void Update()
	{
		if (GameData.gameType == GameData.GameType.MENU)
		{
			this.dartBoard.transform.Rotate(0f, 0f, -(3f * Time.deltaTime));
		}
	}
}
