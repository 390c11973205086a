// Stand-in for NGUI's TweenPosition (the NGUI interface library can't be had here): from and to on the local position.
using UnityEngine;

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float aFactor)
	{
		transform.localPosition = Vector3.Lerp(from, to, aFactor);
	}
}
