using UnityEngine;
using System.Collections.Generic;

public class AudioManager : MonoBehaviour
{
	public AudioSource music;

	private bool muteSFX;

	private List<AudioSource> sources = new List<AudioSource>();

	private void Awake()
	{
		Scripts.audioManager = this;
	}

	/// <summary>
	/// Plays "Sounds/aName" on a new source. With aLoops -1 it loops until the level ends;
	/// otherwise the source goes when the clip ends.
	/// </summary>
	public AudioSource PlaySFX(string aName, float aVolume = 1f, int aLoops = 0)
	{
		GameObject tObject = new GameObject("SFX " + aName);
		tObject.transform.parent = this.transform;
		AudioSource tSource = tObject.AddComponent<AudioSource>();
		tSource.clip = (AudioClip)Resources.Load("Sounds/" + aName, typeof(AudioClip));
		tSource.volume = aVolume;
		tSource.loop = aLoops == -1;
		tSource.mute = this.muteSFX;
		tSource.Play();
		if (!tSource.loop)
		{
			Destroy(tObject, tSource.clip.length);
		}
		this.sources.Add(tSource);
		return tSource;
	}

	public void MuteSFX(bool aMute)
	{
		this.muteSFX = aMute;
		foreach (AudioSource tSource in this.sources)
		{
			if (tSource != null)
			{
				tSource.mute = aMute;
			}
		}
	}

	public void MuteMusic(bool aMute)
	{
		this.music.mute = aMute;
	}
}
