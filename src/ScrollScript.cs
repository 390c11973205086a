/*
 * Scrolls the main texture of this object's UILabel material at scrollX and scrollY units per
 * second, taking the offset from Time.time instead of adding to it each frame.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour
{
	public float scrollX;

	public float scrollY;

	private void Update()
	{
		float x = Time.time * this.scrollX;
		float y = Time.time * this.scrollY;
		// sharedMaterial is the material asset itself, so every object using it scrolls as well.
		base.gameObject.GetComponent<UILabel>().renderer.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(x, y));
	}
}
