// Test helper: runs the host in this process as a fresh program, with its own PlayerPrefs file and a
// seeded Random, and reads what it prints.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
	public static StringWriter output;

	static Dictionary<FieldInfo, object> firstValues;

	/// <summary>
	/// Every static field of the game, the stand-ins and the host goes back to its first value, as in a
	/// new process (their first collections are all empty). The PlayerPrefs file stays if aKeepPrefs.
	/// </summary>
	public static void Start(bool aKeepPrefs = false)
	{
		string tPrefs = PlayerPrefs.path;
		if (firstValues == null)
		{
			firstValues = new Dictionary<FieldInfo, object>();
			foreach (Type tType in new Type[] { typeof(GameData), typeof(GameObject), typeof(Host) })
			{
				foreach (Type tStatic in tType.Assembly.GetTypes())
				{
					foreach (FieldInfo tField in tStatic.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (!tStatic.ContainsGenericParameters && !tField.IsLiteral && !tField.IsInitOnly)
						{
							firstValues[tField] = tField.GetValue(null);
						}
					}
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> tField in firstValues)
		{
			bool tCollection = tField.Value is ICollection && !(tField.Value is Array);
			tField.Key.SetValue(null, tCollection ? Activator.CreateInstance(tField.Value.GetType()) : tField.Value);
		}
		PlayerPrefs.path = aKeepPrefs ? tPrefs : Path.GetTempFileName();
		UnityEngine.Random.seed = 7;
		output = new StringWriter();
		Console.SetOut(output);
		Host.Start();
	}

	public static void Run(string aCommands)
	{
		foreach (string tCommand in aCommands.Split(';'))
		{
			Host.Execute(tCommand);
		}
	}

	/// <summary>
	/// A person's throw: aim with the pointer on the area while the camera settles, release, and wait
	/// for the dart to land.
	/// </summary>
	public static void Throw(string anArea)
	{
		Run("point " + anArea + ";down;frames 60;point " + anArea + ";frames 1;up;frames 80");
	}

	/// <summary>
	/// Starts a mode from the menu with the given targets, and waits for the first turn.
	/// </summary>
	public static void Match(string aMode, int aPoints, int aLegs, int aSets)
	{
		GameData.gameTargetPoints = GameData.tournamentTargetPoints = aPoints;
		GameData.gameTargetLegs = GameData.tournamentTargetLegs = aLegs;
		GameData.gameTargetSets = GameData.tournamentTargetSets = aSets;
		Run("click " + aMode + ";frames 130");
	}

	/// <summary>
	/// A throw of the current player straight at a point, without the pointer: the aimpoint hides as
	/// on a release.
	/// </summary>
	public static void ThrowAt(Vector3 aTarget)
	{
		Scripts.gameManager.aimpoint.SetActive(false);
		Player(Scripts.playerManager.currentPlayer).Throw(aTarget);
		Run("frames 80");
	}

	public static Vector3 Area(string anArea)
	{
		return GameObject.Find(anArea).transform.position;
	}

	public static PlayerController Player(int anIndex)
	{
		return Scripts.playerManager.players[anIndex];
	}

	public static string Text(string aPath)
	{
		return GameObject.Find(aPath).GetComponent<UILabel>().text;
	}
}
