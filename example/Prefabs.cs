// The host's prefab placeholders, under the paths the game loads them from: just the children and
// components that the game's scripts look up. No art: the game's meshes and materials are not here.
using UnityEngine;

public class Prefabs
{
	/// <summary>
	/// A null parent leaves the object at the scene's top level, where Host's screen command lists
	/// its position.
	/// </summary>
	public static GameObject Make(string aName, GameObject aParent)
	{
		GameObject tObject = new GameObject(aName);
		if (aParent != null)
		{
			tObject.transform.parent = aParent.transform;
		}
		return tObject;
	}

	public static UILabel Label(string aName, GameObject aParent, string aText)
	{
		UILabel tLabel = Make(aName, aParent).AddComponent<UILabel>();
		tLabel.text = aText;
		return tLabel;
	}

	/// <summary>
	/// Registers a new object with Resources under aPath, named by the path's last part:
	/// "UI/Message" gives "Message".
	/// </summary>
	static GameObject Template(string aPath)
	{
		return Resources.Add(aPath, new GameObject(aPath.Substring(aPath.LastIndexOf('/') + 1)));
	}

	/// <summary>
	/// Adds a thin box collider in the board's local space, turned about z by anAngle degrees.
	/// </summary>
	static void Box(string aName, GameObject aBoard, Vector3 aPosition, float anAngle, Vector3 aSize)
	{
		GameObject tArea = Make(aName, aBoard);
		tArea.transform.localPosition = aPosition;
		tArea.transform.localRotation = Quaternion.Euler(0f, 0f, anAngle);
		tArea.AddComponent<BoxCollider>().size = aSize;
	}

	/// <summary>
	/// FadeOutWhite fades from 1 to 0, while the message labels fade in from 0 to 1.
	/// </summary>
	static void Fading(UIWidget aWidget, float aFrom, float aTo)
	{
		TweenAlpha tTween = aWidget.gameObject.AddComponent<TweenAlpha>();
		tTween.from = aFrom;
		tTween.to = aTo;
	}

	public static void Build()
	{
		GameObject tArm = Template("Prefabs/arm_Prefab");
		tArm.AddComponent<ArmScript>();
		Animation tAnimation = tArm.AddComponent<Animation>();
		tAnimation.clips.Add(new AnimationClip { name = "Idle", length = 2f });
		tAnimation.clips.Add(new AnimationClip { name = "Throw", length = 1f });
		Make("Arm", tArm).AddComponent<SkinnedMeshRenderer>();
		Make("DartBone", tArm).transform.localPosition = new Vector3(8f, 15f, 5f);

		GameObject tDart = Template("Prefabs/Dart_Prefab");
		tDart.AddComponent<DartScript>();
		Make("Dart", tDart).AddComponent<MeshRenderer>();
		Template("Prefabs/DartShadow_Prefab");

		GameObject tAimpoint = Template("Prefabs/Aimpoint_Prefab");
		tAimpoint.transform.position = new Vector3(0f, 20f, 170f);
		tAimpoint.AddComponent<AimpointScript>();
		tAimpoint.AddComponent<BoxCollider>().size = new Vector3(4f, 4f, 4f);

		// A box for each scoring area, clockwise from 20 at the top, over rings of a real board's
		// proportions; the bull in the middle and a backboard behind them for a miss.
		GameObject tBoard = Template("Prefabs/DartBoard_Prefab");
		// The board numbers run clockwise from the top. tRadii holds the ring edges, so ring r
		// spans tRadii[r] to tRadii[r + 1], e.g. 9.9 to 10.7 for the triple.
		int[] tNumbers = { 20, 1, 18, 4, 13, 6, 10, 15, 2, 17, 3, 19, 7, 16, 8, 11, 14, 9, 12, 5 };
		string[] tRings = { "Single", "Triple", "Single", "Double" };
		float[] tRadii = { 1.6f, 9.9f, 10.7f, 16.2f, 17f };
		for (int i = 0; i < tNumbers.Length; i++)
		{
			// The angle of segment i from the x axis: 20 at i 0 sits at 90 degrees, 6 at i 5 sits
			// at 0 degrees, and each next number is 18 degrees further clockwise.
			float tAngle = (90f - i * 18f) * Mathf.Deg2Rad;
			for (int r = 0; r < tRings.Length; r++)
			{
				// The middle of the ring, e.g. (9.9 + 10.7) / 2 = 10.3 for the triple. 0.317 is
				// about 2·tan 9°, so the box spans the 18-degree wedge's width there, 3.27 for the
				// triple.
				float tMiddle = (tRadii[r] + tRadii[r + 1]) / 2f;
				Vector3 tPosition = new Vector3((float)System.Math.Cos(tAngle) * tMiddle, (float)System.Math.Sin(tAngle) * tMiddle, 0f);
				// Turning by -i·18 degrees points the box's y axis along its radius, so the ring's
				// depth lies along y. The names follow Seg_number_ring, which CPUTarget rebuilds
				// to find its targets.
				Box("Seg_" + tNumbers[i] + "_" + tRings[r], tBoard, tPosition, -i * 18f, new Vector3(tMiddle * 0.317f, tRadii[r + 1] - tRadii[r], 0.2f));
			}
		}
		Box("Bull_25_Double", tBoard, Vector3.zero, 0f, new Vector3(1.27f, 1.27f, 0.2f));
		// The bull boxes and the backboard lie at z 0, 0.2 and 1, one behind another, and the
		// 60-wide backboard covers the whole board.
		Box("Bull_25_Single", tBoard, new Vector3(0f, 0f, 0.2f), 0f, new Vector3(3.2f, 3.2f, 0.2f));
		Box("Board_0_Out", tBoard, new Vector3(0f, 0f, 1f), 0f, new Vector3(60f, 60f, 1f));

		Template("Prefabs/GarageStage_Prefab");
		Template("Prefabs/BarStage_Prefab");
		// Only the championship stage gets children: a Disco object with two particle systems.
		GameObject tDisco = Make("Disco", Template("Prefabs/ChampionshipStage_Prefab"));
		Make("Lights1", tDisco).AddComponent<ParticleSystem>();
		Make("Lights2", tDisco).AddComponent<ParticleSystem>();

		GameObject tPlayerBar = Template("UI/PlayerBar");
		foreach (string tName in new string[] { "TextPlayerName", "TextPoints", "TextLegs", "TextSets" })
		{
			Label(tName, tPlayerBar, string.Empty);
		}
		Template("UI/TurnIndicator").AddComponent<UISprite>();
		Label("Text", Template("UI/GameShotBar"), "Game Shot");
		Label("Text", Template("UI/SetShotBar"), "Set Shot");
		Label("Text", Template("UI/NoScoreBar"), "No Score");
		GameObject tFade = Template("UI/FadeOutWhite");
		Fading(tFade.AddComponent<UISprite>(), 1f, 0f);
		GameObject tMessage = Template("UI/Message");
		Fading(Label("Title", tMessage, string.Empty), 0f, 1f);
		Fading(Label("Message", tMessage, string.Empty), 0f, 1f);
		Fading(Label("Points", Template("UI/PointsMessage"), string.Empty), 0f, 1f);
		GameObject tAchievement = Template("UI/Achievement");
		Label("AchievementName", tAchievement, string.Empty);
		TweenPosition tSlide = tAchievement.AddComponent<TweenPosition>();
		tSlide.from = new Vector3(0f, 60f, 0f);
		GameObject tBar = Template("UI/AchievementBar");
		Label("Title", tBar, string.Empty);
		Label("Progres", tBar, string.Empty);
		Label("Achieved", tBar, "Achieved");
	}
}
