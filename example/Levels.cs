// The host's levels, built as the game's scenes would hold them: the objects, their components and the
// fields the scene sets. The engine wakes them once a level is built.
using UnityEngine;

/// <summary>
/// Each public method builds one level. Host.Start registers them as Boot, Menu, Game and
/// CameraTest, so they are levels 0 to 3.
/// </summary>
public class Levels
{
	/// <summary>
	/// Both helpers pass straight through to Prefabs, so scene objects and prefab templates are
	/// built the same way.
	/// </summary>
	static GameObject Make(string aName, GameObject aParent)
	{
		return Prefabs.Make(aName, aParent);
	}

	static UILabel Label(string aName, GameObject aParent, string aText)
	{
		return Prefabs.Label(aName, aParent, aText);
	}

	/// <summary>
	/// Loads a template that Prefabs.Build registered under aPath. Host.Start builds the templates
	/// before the first level, so every path used here is already there.
	/// </summary>
	static GameObject Prefab(string aPath)
	{
		return (GameObject)Resources.Load(aPath, typeof(GameObject));
	}

	/// <summary>
	/// Level 0 is a single object. StartUpScript keeps it through later loads and removes an older
	/// copy when this level is loaded again.
	/// </summary>
	public static void Boot()
	{
		GameObject tBoot = Make("StartUp", null);
		tBoot.AddComponent<ChartboostAPI>();
		tBoot.AddComponent<StartUpScript>();
		tBoot.AddComponent<GameData>();
	}

	public static void Menu()
	{
		GameObject tMenu = Make("MenuPanel", null);
		// These labels only show text. Host's click command calls MenuPanel's handlers by its own
		// unspaced names, not through these labels.
		foreach (string tButton in new string[] { "Practice", "Single Match", "Tournament", "Two Player", "Achievements" })
		{
			Label(tButton, tMenu, tButton);
		}
		Make("ProfilePanel", null).AddComponent<ProfilePanel>();
		Make("SetupMatchPanel", null).AddComponent<SetupMatchPanel>();
		GameObject tAchievementsObject = Make("AchievementsPanel", null);
		// The panel is deactivated before its component is added. MenuPanel.Achievements flips
		// activeSelf, so the first click shows it.
		tAchievementsObject.SetActive(false);
		AchievementsPanel tAchievements = tAchievementsObject.AddComponent<AchievementsPanel>();
		tAchievements.AchievementBar = Prefab("UI/AchievementBar");
		tAchievements.topAnchor = Make("TopAnchor", tAchievementsObject);
		tMenu.AddComponent<MenuPanel>().achievementsPanel = tAchievementsObject;
		UILabel tScrolling = Label("ScrollLabel", null, "Darts");
		tScrolling.gameObject.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "ScrollMaterial" };
		tScrolling.gameObject.AddComponent<ScrollScript>().scrollX = 0.1f;
	}

	public static void Game()
	{
		GameObject tCamera = Make("Main Camera", null);
		// The camera sits at z 20, and AimpointScript casts its ray from this camera through the
		// pointer.
		tCamera.transform.position = new Vector3(0f, 0f, 20f);
		tCamera.AddComponent<Camera>();
		tCamera.AddComponent<CameraScript>();
		Make("GameManager", null).AddComponent<GameManager>();
		Make("PlayerManager", null).AddComponent<PlayerManager>();
		GameObject tAudio = Make("AudioManager", null);
		AudioSource tMusic = tAudio.AddComponent<AudioSource>();
		tMusic.clip = (AudioClip)Resources.Load("Sounds/Music", typeof(AudioClip));
		tMusic.loop = true;
		// The music starts and loops here. AudioManager only keeps the source so that MuteMusic
		// can silence it.
		tMusic.Play();
		tAudio.AddComponent<AudioManager>().music = tMusic;

		GameObject tInterfaceObject = Make("UI", null);
		InterfaceScript tInterface = tInterfaceObject.AddComponent<InterfaceScript>();
		GameObject tPanelObject = Make("InterfacePanel", tInterfaceObject);
		// The panel is inactive from the start, but its children and template fields are still set
		// while it is off.
		tPanelObject.SetActive(false);
		tInterface.interfacePanel = tPanelObject;
		InterfacePanel tPanel = tPanelObject.AddComponent<InterfacePanel>();
		tPanel.CenterBar = Make("CenterBar", tPanelObject);
		tPanel.TopBar = Make("TopBar", tPanelObject);
		Make("WhiteBar", tPanel.TopBar);
		Make("WhiteBarShadow", tPanel.TopBar);
		Label("TextGameMode", tPanel.TopBar, string.Empty);
		tPanel.BottomBar = Make("BottomBar", tPanelObject);
		Label("TextGame", tPanel.BottomBar, string.Empty);
		tPanel.TopLeftAnchor = Make("TopLeftAnchor", tPanelObject);
		// Starts at 0, the same text MakeTurn writes at the start of each turn.
		tPanel.PointsThisTurn = Label("PointsThisTurn", tPanelObject, "0");
		tPanel.Checkout = Make("Checkout", tPanelObject);
		// Hidden until NextDart finds a checkout route for a person. Its three labels hold the
		// route's steps, up to three.
		tPanel.Checkout.SetActive(false);
		Label("Text1", tPanel.Checkout, string.Empty);
		Label("Text2", tPanel.Checkout, string.Empty);
		Label("Text3", tPanel.Checkout, string.Empty);
		tPanel.PlayerButtons = Make("PlayerButtons", tPanelObject);
		// The button fields hold the labels' objects, so the panel can hide and show them as whole
		// objects.
		tPanel.ExtraDartButton = Label("ExtraDart", tPanel.PlayerButtons, "Extra Dart").gameObject;
		tPanel.PauseButton = Label("Pause", tPanel.PlayerButtons, "Pause").gameObject;
		tPanel.Dart1 = Make("Dart1", tPanelObject).AddComponent<UISprite>();
		tPanel.Dart2 = Make("Dart2", tPanelObject).AddComponent<UISprite>();
		tPanel.Dart3 = Make("Dart3", tPanelObject).AddComponent<UISprite>();
		tPanel.Dart4 = Make("Dart4", tPanelObject).AddComponent<UISprite>();
		tPanel.PlayerBar = Prefab("UI/PlayerBar");
		tPanel.TurnIndicator = Prefab("UI/TurnIndicator");
		tPanel.GameShotBar = Prefab("UI/GameShotBar");
		tPanel.SetShotBar = Prefab("UI/SetShotBar");
		tPanel.NoScoreBar = Prefab("UI/NoScoreBar");
		tPanel.FadeOutWhite = Prefab("UI/FadeOutWhite");
		tPanel.Message = Prefab("UI/Message");
		tPanel.PointsMessage = Prefab("UI/PointsMessage");
		tPanel.Achievement = Prefab("UI/Achievement");

		tInterface.gameOverPanel = Make("GameOverPanel", tInterfaceObject);
		tInterface.gameOverPanel.SetActive(false);
		Label("Title", tInterface.gameOverPanel, "Game Over");
		Label("Menu", tInterface.gameOverPanel, "Menu");
		Label("TournamentMenu", tInterface.gameOverPanel, "Tournament Menu");
		tInterface.LoaderPanel = Make("LoaderPanel", tInterfaceObject);
		tInterface.LoaderPanel.SetActive(false);
		Label("Text", tInterface.LoaderPanel, "Loading");
		tInterface.alwaysOnPanel = Make("AlwaysOnPanel", tInterfaceObject);
		// It has the same name as the interface panel's anchor. Only the parent tells them apart,
		// as Screen's paths show.
		Make("TopLeftAnchor", tInterface.alwaysOnPanel);
	}

	public static void CameraTest()
	{
		GameObject tCamera = Make("Main Camera", null);
		// Level 3 has no UI: a camera at z -150, a plain Dart object at z -60 and a copy of the
		// board template.
		tCamera.transform.position = new Vector3(0f, 0f, -150f);
		tCamera.AddComponent<Camera>();
		tCamera.AddComponent<CameraTestScript>();
		Make("Dart", null).transform.position = new Vector3(0f, -10f, -60f);
		// A copy, so the registered template stays unchanged for later loads.
		Object.Instantiate(Prefab("Prefabs/DartBoard_Prefab"));
	}
}
