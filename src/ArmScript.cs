/*
 * Drives the first-person throwing arm. It registers itself in Scripts.armScript, builds a dart
 * from a prefab parented to the DartBone, and switches between a looping Idle animation and a
 * one-shot Throw animation. Arm and dart materials come from the first player's armTextureID and
 * dartMaterialID. ThrowAnimationDuration is filled in Start from the Throw clip and read by
 * DartScript.Init when a thrown dart is set up.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ArmScript : MonoBehaviour 
{
    public GameObject dart;
    public float ThrowAnimationDuration;
    public float ReleaseDartTime = 0.7f;
    
    /// <summary>
    /// Holds three instanced copies loaded in Awake; armTextureID indexes this list, so only IDs 0
    /// to 2 are valid.
    /// </summary>
    List<Material> armMaterial;
    Material dartMaterial;

    void Awake()
    {
        Scripts.armScript = this;
        
        armMaterial = new List<Material>();
        // Instantiate makes a per-object copy of each loaded material, so assigning them later
        // does not alter the material assets themselves.
        armMaterial.Add((Material)Instantiate(Resources.Load("Materials/Arm_Material", typeof(Material))));
        armMaterial.Add((Material)Instantiate(Resources.Load("Materials/Arm2_Material", typeof(Material))));
        armMaterial.Add((Material)Instantiate(Resources.Load("Materials/Arm3_Material", typeof(Material))));
    }

	// Use this for initialization
	void Start () 
    {
        dart = (GameObject)Instantiate(Resources.Load("Prefabs/Dart_Prefab", typeof(GameObject)));
        dart.transform.parent = GameObject.Find("DartBone").transform;
        dart.transform.localPosition = Vector3.zero;
        dart.transform.localRotation = Quaternion.Euler(-90, 0, 0);
        dart.transform.localScale = new Vector3(1, 1, 1);
        
        // Replaces any Inspector value with the real clip length, which DartScript.Init reads.
        ThrowAnimationDuration = animation.GetClip("Throw").length;
        
        // Has to come after the dart is created above, because UpdateDartMaterial writes to the
        // dart's renderer.
        UpdateDartMaterial();
        Idle();
	}

    public void Throw()
    {
        this.animation.wrapMode = WrapMode.Once;
        // Integer Random.Range excludes its maximum, so this picks ThrowArm1 or ThrowArm2; the
        // float range gives a pitch between 0.7 and 1.2.
        Scripts.audioManager.PlaySFX("ThrowArm"+UnityEngine.Random.Range(1, 3), 0.5f).pitch = 0.7f + UnityEngine.Random.Range(0, 0.5f);
        animation.Play("Throw");
    }

    public void HideDart()
    {
        dart.GetComponentInChildren<MeshRenderer>().enabled = false;
    }

    public void Idle()
    {
        // Shows the dart again, after HideDart hid it, before the Idle clip starts looping.
        dart.GetComponentInChildren<MeshRenderer>().enabled = true;
        animation.wrapMode = WrapMode.Loop;
        animation.Play("Idle");
    }

    public void Hide()
    {
        this.gameObject.SetActive(false);
    }
    public void Show()
    {        
        // Reapplies both materials from the first player's current IDs each time the arm is shown.
        UpdateArmMaterial();
        this.gameObject.SetActive(true);
        UpdateDartMaterial();
    }

    public void UpdateArmMaterial()
    {
        this.gameObject.transform.FindChild("Arm").GetComponent<SkinnedMeshRenderer>().sharedMaterial = armMaterial[Scripts.playerManager.players[0].armTextureID];
    }
    public void UpdateDartMaterial()
    {
        // Builds the path from the ID, so ID 3 loads "Materials/Darts/Dart3_Material". Each call
        // creates a new material instance and destroys the one before it.
        if (dartMaterial != null)
        {
            Destroy(dartMaterial);
        }
        dartMaterial = (Material)Instantiate(Resources.Load("Materials/Darts/Dart" + Scripts.playerManager.players[0].dartMaterialID.ToString() + "_Material", typeof(Material)));
        dart.GetComponentInChildren<MeshRenderer>().sharedMaterial = dartMaterial;
    }
}
