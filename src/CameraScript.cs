/*
 * Makes the camera follow the aimpoint. Each frame its base position eases toward 40 percent of
 * the aimpoint's x and y while keeping its own z. It looks at a point 150 units ahead, and that
 * point eases along in the same way. ZoomInToAimpoint and ZoomOutFromAimpoint flip a flag that
 * steers the field of view toward 45 degrees or back to 60.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour 
{
    Vector3 originalPosition;
    Vector3 offset;
    Vector3 finalOffset;
    float offsetDelay;
    public bool ZoomToAimpoint;
    
    Vector3 originalLookAtPosition;
    Vector3 lookatPosition;

    void Awake()
    {
        Scripts.cameraScript = this;
    }

    void Start()
    {
        originalPosition = transform.position;
        lookatPosition = transform.position + transform.forward * 150;
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (GameData.paused) return;
        if (Scripts.gameManager == null) return;
        if (Scripts.gameManager.aimpoint == null) return;
        // Example: an aimpoint at x 10 gives a target x of 4; at 60 fps the factor is about 0.17,
        // so the camera closes about 17 percent of the gap per frame.
        originalPosition = Vector3.Lerp(originalPosition, new Vector3(Scripts.gameManager.aimpoint.transform.position.x * 0.4f, Scripts.gameManager.aimpoint.transform.position.y * 0.4f, originalPosition.z), Time.deltaTime*10) ;
        this.transform.position = originalPosition;
        this.transform.position += finalOffset;

        if (ZoomToAimpoint)
        {
            // These lerps use Time.timeScale instead of deltaTime, so they move a fixed share per
            // frame and stop when timeScale is 0.
            transform.camera.fieldOfView = Mathf.Lerp(transform.camera.fieldOfView, 45, Time.timeScale * 0.04f);
            lookatPosition = Vector3.Lerp(lookatPosition, originalPosition + Vector3.forward * 150, Time.timeScale * 0.08f);
        }
        else
        {
            transform.camera.fieldOfView = Mathf.Lerp(transform.camera.fieldOfView, 60, Time.timeScale * 0.01f);
            lookatPosition = Vector3.Lerp(lookatPosition, originalPosition + Vector3.forward * 150, Time.timeScale * 0.08f);
        }
        transform.LookAt(lookatPosition);
	}

    public void ZoomInToAimpoint()
    {
        ZoomToAimpoint = true;
    }
    public void ZoomOutFromAimpoint()
    {
        ZoomToAimpoint = false;
    }
}
