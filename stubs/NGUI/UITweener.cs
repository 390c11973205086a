// Stand-in for NGUI's UITweener (the NGUI interface library can't be had here): Play runs the tween over its duration, frame by frame.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float factor;
	float direction;

	public void Play(bool aForward)
	{
		direction = aForward ? 1f : -1f;
		factor = aForward ? 0f : 1f;
		Sample(factor);
	}

	void Update()
	{
		if (direction == 0f)
		{
			return;
		}
		factor = Mathf.Clamp(factor + direction * Time.deltaTime / duration, 0f, 1f);
		Sample(factor);
		if (factor == 0f || factor == 1f)
		{
			direction = 0f;
		}
	}

	protected abstract void Sample(float aFactor);
}
