/*
 * Aims a camera at a spawned aimpoint. Start places the aimpoint where a ray straight ahead from
 * the camera hits a collider. Holding the left mouse button over the aimpoint drags it toward the
 * cursor's hit point on the z = 0 plane, and LateUpdate turns the camera to face it. Releasing the
 * button casts a ray forward from the object named Dart and spawns a dart prefab at that origin if
 * something is hit.
 */
using UnityEngine;

public class CameraTestScript : MonoBehaviour 
{
    GameObject Aimpoint;
    Vector3 tOldLookat;
    float ArmAngle;

    /// <summary>
    /// Cleared while the cursor is dragging over the aimpoint, so releasing the button after a drag
    /// does not spawn a dart.
    /// </summary>
    bool canShoot = true;
	// Use this for initialization
	void Start () 
    {
        Aimpoint = (GameObject)Instantiate(Resources.Load("Prefabs/Aimpoint_Prefab", typeof(GameObject)));

        RaycastHit tHit;
        if (Physics.Raycast(new Ray() { origin = this.transform.position, direction = this.transform.forward }, out tHit))
        {
            Aimpoint.transform.position = tHit.point;
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        if(Input.GetMouseButtonUp(0))
        {
            if(canShoot)
            {
                Vector3 tOrigin = GameObject.Find("Dart").transform.position;

                RaycastHit tHit2;
                Ray tRay2 = this.camera.ScreenPointToRay(Input.mousePosition);
                // Only the Ray value is reused; its origin and direction are replaced, so the
                // mouse position has no effect on this ray.
                tRay2.origin = tOrigin;
                tRay2.direction = this.transform.forward;
                if (Physics.Raycast(tRay2, out tHit2))
                {
                    GameObject tDart;
                    tDart = (GameObject)Instantiate(Resources.Load("Prefabs/Dart_Prefab", typeof(GameObject)));
                    tDart.transform.position = tRay2.origin;
                    Vector3 tRotation = new Vector3(Random.Range(-5f, 5f), Random.Range(-5f, 5f), 0);
                }
            }
           
        }

        if(Input.GetMouseButton(0))
        {
            RaycastHit tHit;
            Ray tRay = this.camera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(tRay, out tHit))
            {
                if(tHit.transform.name.Contains("Aimpoint"))
                {
                    canShoot = false;
                    // Forces z to 0 and eases 3 * deltaTime of the remaining distance per frame.
                    Aimpoint.transform.position = Vector3.Lerp(Aimpoint.transform.position, 
                    new Vector3(tHit.point.x, tHit.point.y, 0), 3*Time.deltaTime);

                }
                else
                {
                    canShoot = true;
                }
            }
        }
	}

    void LateUpdate()
    {
        // LateUpdate runs after every Update, so the camera faces the aimpoint's position after
        // this frame's drag.
        this.transform.LookAt(Aimpoint.transform.position);
    }
}
