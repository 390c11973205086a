// Stand-in for NGUI's TweenAlpha (the NGUI interface library can't be had here): from and to on the widget's alpha.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void Sample(float aFactor)
	{
		GetComponent<UIWidget>().alpha = Mathf.Lerp(from, to, aFactor);
	}
}
