/*
 * These tests run scenes other than the match, through the host's level and pointer commands. The
 * first drags the aimpoint on level 3 and then clicks elsewhere to shoot a dart. The second checks
 * that a scrolling label's texture offset keeps growing with time.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
	[Fact]
	public void CameraTestDragsTheAimpointAndShootsADart()
	{
		Play.Start();
		Play.Run("level 3;point Aimpoint_Prefab(Clone)");
		// The pointer starts on the aimpoint and is moved 3 to the right, so pressing and
		// releasing drags the aimpoint rather than throwing.
		Input.mousePosition += new Vector3(3f, 0f, 0f);
		Play.Run("down;frames 60;up");
		Assert.True(GameObject.Find("Aimpoint_Prefab(Clone)").transform.position.x > 1f);
		Assert.Null(GameObject.Find("Dart_Prefab(Clone)"));
		// A press and release away from the aimpoint shoots a dart.
		Play.Run("mouse 450 250;down;up");
		Assert.NotNull(GameObject.Find("Dart_Prefab(Clone)"));
	}

	[Fact]
	public void ScrollingLabelOffsetGrowsWithTime()
	{
		Play.Start();
		Material tMaterial = GameObject.Find("ScrollLabel").GetComponent<MeshRenderer>().sharedMaterial;
		Play.Run("frames 60");
		float tOffset = tMaterial.GetTextureOffset("_MainTex").x;
		Play.Run("frames 60");
		// Each block of 60 frames must add more than 0.09 to the offset.
		Assert.True(tOffset > 0.09f);
		Assert.True(tMaterial.GetTextureOffset("_MainTex").x > tOffset + 0.09f);
	}
}
