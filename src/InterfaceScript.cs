using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Holds the game level's panels. The interface panel and the game-over panel start inactive;
/// GameManager switches them.
/// </summary>
public class InterfaceScript : MonoBehaviour
{
	public InterfacePanel interfacePanelScript;

	public GameObject interfacePanel;

	public GameObject gameOverPanel;

	public GameObject LoaderPanel;

	public GameObject alwaysOnPanel;

	private void Awake()
	{
		Scripts.interfaceScript = this;
	}

	/// <summary>
	/// The ExtraDart button. Sound stays muted while the video plays; ChartboostAPI's reward
	/// handler unmutes it and adds the dart.
	/// </summary>
	public void ExtraDart()
	{
		Scripts.audioManager.MuteSFX(true);
		Scripts.audioManager.MuteMusic(true);
		Scripts.chartboostAPI.ShowRewardedVideo(CBLocation.GameScreen);
	}
}
