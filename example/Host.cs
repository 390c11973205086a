// The console host: it does the Unity engine's part for the game's scripts. It builds the levels and the
// prefab placeholders, steps frames of 1/60 s, sets the input and reads commands, one a line, from
// standard input or from the file named as its argument.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public class Host
{
	public const float FRAME = 1f / 60f;

	public static void Main(string[] args)
	{
		TextReader tInput = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
		Start();
		string tLine;
		while ((tLine = tInput.ReadLine()) != null && Execute(tLine))
		{
		}
	}

	/// <summary>
	/// Enters level 0 and runs its first frame, in which ChartboostAPI opens the menu.
	/// </summary>
	public static void Start()
	{
		Prefabs.Build();
		Engine.levels.AddRange(new Action[] { Levels.Boot, Levels.Menu, Levels.Game, Levels.CameraTest });
		Engine.LoadLevel(0);
		Engine.Step(FRAME);
	}

	/// <summary>
	/// Runs one command; false for quit. An input (down, up, key, click) lasts one frame, which it runs.
	/// </summary>
	public static bool Execute(string aLine)
	{
		string[] tWords = aLine.Trim().Split(' ');
		Console.WriteLine("> " + aLine.Trim());
		switch (tWords[0])
		{
		case "frames":
			for (int i = int.Parse(tWords[1]); i > 0; i--)
			{
				Engine.Step(FRAME);
			}
			break;
		case "mouse":
			Input.mousePosition = new Vector3(Number(tWords[1]), Number(tWords[2]), 0f);
			break;
		case "point":
			Input.mousePosition = Camera.main.WorldToScreenPoint(GameObject.Find(tWords[1]).transform.position);
			Console.WriteLine("mouse " + Input.mousePosition);
			break;
		case "down":
		case "up":
			Input.mouseButton = tWords[0] == "down";
			Engine.Step(FRAME);
			break;
		case "key":
			Input.key = (KeyCode)Enum.Parse(typeof(KeyCode), tWords[1]);
			Engine.Step(FRAME);
			break;
		case "click":
			Click(tWords[1]);
			Engine.Step(FRAME);
			break;
		case "pause":
		case "resume":
			Engine.SendPause(tWords[0] == "pause");
			break;
		case "level":
			Engine.LoadLevel(int.Parse(tWords[1]));
			Engine.Step(FRAME);
			break;
		case "screen":
			Screen();
			break;
		case "quit":
			return false;
		default:
			Console.WriteLine("unknown command");
			break;
		}
		return true;
	}

	static float Number(string aWord)
	{
		return float.Parse(aWord, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The handlers that the scenes wire to their buttons.
	/// </summary>
	static void Click(string aButton)
	{
		switch (aButton)
		{
		case "Practice":
			Scripts.menuPanel.Practice();
			break;
		case "SingleMatch":
			Scripts.menuPanel.SingleMatch();
			break;
		case "Tournament":
			Scripts.menuPanel.Tournament();
			break;
		case "TwoPlayer":
			Scripts.menuPanel.TwoPlayer();
			break;
		case "Achievements":
			Scripts.menuPanel.Achievements();
			break;
		case "ExtraDart":
			Scripts.interfaceScript.ExtraDart();
			break;
		case "Menu":
			Scripts.gameManager.BackToMenu();
			break;
		case "TournamentMenu":
			Scripts.gameManager.BackToTournamentMenu();
			break;
		default:
			Console.WriteLine("no such button");
			break;
		}
	}

	/// <summary>
	/// What a player would see: the level, where each object of the scene's top level stands (and the
	/// camera's field of view), then every active label's text and sprite's alpha, by path.
	/// </summary>
	static void Screen()
	{
		Console.WriteLine("level " + Engine.loadedLevel);
		foreach (GameObject tObject in Engine.Scene())
		{
			UIWidget tWidget = tObject.GetComponent<UIWidget>();
			if (!tObject.activeInHierarchy)
			{
				continue;
			}
			if (tWidget == null)
			{
				Camera tCamera = tObject.GetComponent<Camera>();
				if (tObject.transform.parent == null)
				{
					Console.WriteLine(tObject.name + " at " + tObject.transform.position + (tCamera != null ? " field of view " + tCamera.fieldOfView.ToString("F1", CultureInfo.InvariantCulture) : string.Empty));
				}
				continue;
			}
			string tPath = tObject.name;
			for (Transform tParent = tObject.transform.parent; tParent != null; tParent = tParent.parent)
			{
				tPath = tParent.name + "/" + tPath;
			}
			UILabel tLabel = tWidget as UILabel;
			Console.WriteLine(tPath + ": " + (tLabel != null ? tLabel.text : "alpha " + tWidget.alpha.ToString(CultureInfo.InvariantCulture)));
		}
	}
}
