using UnityEngine;
using System.Collections.Generic;

public class PlayerManager : MonoBehaviour
{
	public List<PlayerController> players = new List<PlayerController>();

	/// <summary>
	/// Index in players of the one whose turn it is.
	/// </summary>
	public int currentPlayer;

	private void Awake()
	{
		Scripts.playerManager = this;
	}

	/// <summary>
	/// aType "PLAYER" is a person, who throws with the aimpoint and wears the chosen arm and darts;
	/// "CPU" plays by itself.
	/// </summary>
	public void AddPlayer(string aName, string aType)
	{
		GameObject tObject = new GameObject(aName);
		tObject.transform.parent = this.transform;
		PlayerController tPlayer = tObject.AddComponent<PlayerController>();
		tPlayer.playerName = aName;
		tPlayer.playerNumber = this.players.Count + 1;
		tPlayer.isCPU = aType == "CPU";
		if (!tPlayer.isCPU)
		{
			tPlayer.armTextureID = GameData.playerArmTexture;
			tPlayer.dartMaterialID = GameData.playerDartBase;
		}
		this.players.Add(tPlayer);
	}

	public void CurrentPlayerMakeTurn()
	{
		this.players[this.currentPlayer].MakeTurn();
	}

	public void NextPlayer()
	{
		this.currentPlayer = (this.currentPlayer + 1) % this.players.Count;
	}

	public bool HasAPlayerWonTheMatch()
	{
		foreach (PlayerController tPlayer in this.players)
		{
			if (tPlayer.hasWonMatch)
			{
				return true;
			}
		}
		return false;
	}

	public void DeleteAllPlayersDarts()
	{
		foreach (PlayerController tPlayer in this.players)
		{
			tPlayer.DeleteDarts();
		}
	}
}
