/*
 * Gives the game's main components one static place to be found: components store themselves here,
 * as GameManager does in Awake, and others such as GameData and GameManager call through these
 * fields. A field stays null until its component has stored itself.
 */
using UnityEngine;

public class Scripts : MonoBehaviour
{
	public static ChartboostAPI chartboostAPI;

	public static StartUpScript startUpScript;

	public static AudioManager audioManager;

	public static MenuPanel menuPanel;

	public static ProfilePanel profilePanel;

	public static GameManager gameManager;

	public static PlayerManager playerManager;

	public static AimpointScript aimpointScript;

	public static InterfaceScript interfaceScript;

	public static SetupMatchPanel setupMatchPanel;

	public static ArmScript armScript;

	public static CameraScript cameraScript;
}
