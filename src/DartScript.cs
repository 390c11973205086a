/*
 * Animates one thrown dart and works out its score. Init gives it the thrower's dart material, a
 * start pose and a target. It then casts a ray from origin to target, and the name of the collider
 * hit decides the score before the dart moves. Update flies the dart along a raised arc over half
 * a second. On arrival it reports the score once to the owning PlayerController, plays a hit
 * sound, attaches a shadow and switches to a short wiggle that fades out over 0.2 seconds.
 */
using UnityEngine;

public class DartScript : MonoBehaviour 
{

    /// <summary>
    /// FLYING until the arc completes, then HIT; the score is reported only on that change, so
    /// exactly once.
    /// </summary>
    enum DartState{FLYING = 1, HIT = 2}

    Vector3 origin;
    Vector3 target;
    Vector3 tRotationOffset;
    float duration;
    float time;
    float percentage;
    float height;
    float currentheight;
    Vector3 tOldPosition;

    DartState dartState;

    /// <summary>
    /// Stays 0 if the ray hits nothing or the second name part is not a number.
    /// </summary>
    int dartScore;
    bool hitDoubleOrBull;

    GameObject dartShadow;

    float ThrowAnimationTime;

    float wiggleOffset;
    float rollOffset;
    Quaternion HitRotation;

    PlayerController parentController;

	public void Init (Vector3 anOrigin, Quaternion anOrientation, Vector3 anTarget, float aDuration, float aHeight, PlayerController aParent) 
    {
        transform.FindChild("Dart").renderer.sharedMaterial = (Material)Instantiate(Resources.Load("Materials/Darts/Dart" + aParent.dartMaterialID.ToString() + "_Material", typeof(Material)));
        origin = anOrigin;
        target = anTarget;
	    duration = aDuration;
        duration = 0.5f;
        height = aHeight;        
        transform.rotation = anOrientation;
        // Tilts the dart back 40 degrees and adds a random roll of 0 to 90 degrees; Update eases
        // the tilt to 0 as the flight completes.
        transform.localRotation = Quaternion.Euler(-40, 0, transform.localEulerAngles.z + Random.Range(0.0f, 90.0f));
        transform.position = origin;
        

        //Hitcheck and calculate score
        RaycastHit tHit;
        if (Physics.Raycast(new Ray { origin = anOrigin, direction = anTarget - anOrigin }, out tHit))
        {
            // Collider names are split on underscores: the second part is the base number and the
            // third is the ring, so a name like Board_20_Triple scores 60. Every name needs a
            // second part, and a third when the number is positive, or indexing throws. Any other
            // ring word keeps the base number and leaves hitDoubleOrBull unchanged.
            string[] tHitName = tHit.transform.name.Split('_');
            int.TryParse(tHitName[1], out dartScore);
            if (dartScore > 0)
            {
                switch (tHitName[2])
                {
                    case "Single":
                        dartScore = dartScore * 1;
                        hitDoubleOrBull = false;
                        break;
                    case "Double":
                        dartScore = dartScore * 2;
                        hitDoubleOrBull = true;
                        break;
                    case "Triple":
                        dartScore = dartScore * 3;
                        hitDoubleOrBull = false;
                        break;
                }
            }
        }
        rollOffset = Random.Range(-45f, 45f);
        ThrowAnimationTime = Scripts.armScript.ThrowAnimationDuration;
        parentController = aParent;
        dartState = DartState.FLYING;
	}
	
	// Update is called once per frame
	void Update () 
    {
        // While paused, neither the flight time nor the countdown advances, so the flight resumes
        // where it stopped.
        if (GameData.paused) return;
        ThrowAnimationTime -= Time.deltaTime;
        switch (dartState)
        {
            case DartState.FLYING:
                time += Time.deltaTime;
                // Clamped so the dart ends exactly on target; at time 0.25 of a 0.5 duration,
                // percentage is 0.5.
                percentage = Mathf.Clamp(time / duration, 0, 1);
                if (percentage < 1)
                {
                    transform.Rotate(tRotationOffset);
                }
                if (percentage < 1)
                {

                    // Eases the pitch from -40 at launch to 0 at arrival; at percentage 0.5 it is
                    // -20.
                    transform.localRotation = Quaternion.Euler(-40 + (40 * percentage), transform.localEulerAngles.y, transform.localEulerAngles.z);
                }
                transform.position = Vector3.Lerp(origin, target, percentage);

                


                // (p - 1) * p is 0 at both ends and -0.25 at the midpoint, so subtracting it lifts
                // the dart mid-flight. Example: height 2 at p = 0.5 gives -0.5, raising the dart
                // by 0.5 units.
                currentheight = ((percentage - 1) * (percentage)) * height;
                transform.position -= new Vector3(0, currentheight, 0);


                tOldPosition = transform.position;
                if (percentage >= 1)
                {
                    // Called on the first frame percentage reaches 1, just before the state
                    // changes, so it never repeats.
                    parentController.GetDartResult(dartScore, hitDoubleOrBull);
                    
                    wiggleOffset = 0.2f;
                    HitRotation = transform.localRotation;
                    // Keeps the landed pitch and yaw with up to 6 degrees of jitter, and replaces
                    // the roll with rollOffset chosen in Init.
                    HitRotation = Quaternion.Euler(HitRotation.eulerAngles.x + UnityEngine.Random.Range(-6f, 6f), HitRotation.eulerAngles.y + UnityEngine.Random.Range(-6f, 6f), rollOffset);
                    Scripts.audioManager.PlaySFX("HitBoard" + UnityEngine.Random.Range(1, 3), 1.0f).pitch = 0.7f + UnityEngine.Random.Range(0, 0.5f);
                    // Parented to the dart so it moves with it; the HIT state re-pins its local
                    // position and world rotation every frame so the wiggle does not swing it.
                    dartShadow = (GameObject)Instantiate(Resources.Load("Prefabs/DartShadow_Prefab", typeof(GameObject)));
                    dartShadow.transform.position = transform.position;
                    dartShadow.transform.rotation = Quaternion.identity;
                    dartShadow.transform.parent = transform;

                    dartState = DartState.HIT;
                }
                break;
            case DartState.HIT:
                wiggleOffset -= Time.deltaTime;
                if (wiggleOffset <= 0)
                {
                    wiggleOffset = 0;
                }
                // The jitter of up to 20 degrees is scaled by wiggleOffset, so it is at most 4
                // degrees at impact and none once wiggleOffset reaches 0, leaving the dart at
                // HitRotation.
                transform.localRotation = Quaternion.Euler(HitRotation.eulerAngles.x + UnityEngine.Random.Range(-20f, 20f) * wiggleOffset, HitRotation.eulerAngles.y + UnityEngine.Random.Range(-20f, 20f) * wiggleOffset, HitRotation.eulerAngles.z);
                dartShadow.transform.localPosition = Vector3.zero;
                dartShadow.transform.rotation = Quaternion.identity;
                    break;
        }
	}
}
