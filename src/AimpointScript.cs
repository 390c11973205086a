using UnityEngine;

/// <summary>
/// Shown only while a person aims. Holding the mouse button moves it to the board point under the
/// pointer and zooms the camera in; the release throws at it.
/// </summary>
public class AimpointScript : MonoBehaviour
{
	private void Awake()
	{
		Scripts.aimpointScript = this;
	}

	private void Update()
	{
		if (GameData.paused) return;
		if (Scripts.gameManager == null) return;
		if (Input.GetMouseButton(0))
		{
			// The pointer's ray meets the board's plane, so the aimpoint's own collider is no obstacle.
			Ray tRay = Camera.main.ScreenPointToRay(Input.mousePosition);
			float tDistance = (Scripts.gameManager.dartBoard.transform.position.z - tRay.origin.z) / tRay.direction.z;
			this.transform.position = tRay.origin + tRay.direction * tDistance;
			Scripts.cameraScript.ZoomInToAimpoint();
		}
		if (Input.GetMouseButtonUp(0))
		{
			Scripts.cameraScript.ZoomOutFromAimpoint();
			this.gameObject.SetActive(false);
			Scripts.playerManager.players[Scripts.playerManager.currentPlayer].Throw(this.transform.position);
		}
	}
}
