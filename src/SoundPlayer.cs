/*
 * Plays named clips from the sounds resource folder on the object's AudioSource, at a quarter of
 * the sound volume. Playback respects the player's sound-enabled setting. Playback goes through
 * Invoke of playAudio by name, so it can be delayed.
 */
using UnityEngine;

public class SoundPlayer : AudioHelper
{
	protected float soundReduceRate = 4;

	public void Start()
	{
		base.Start();
		loadAudioSource();
		// Needs the AudioSource found on the line above; if none was found, this call throws.
		loadSettingForSounds();
	}

	public void loadAudioSource()
	{
		if (audioSource == null)
		{
			if (GetComponent<AudioSource>() == null)
			{
				Debug.LogError("Error : this component doesn't have an audio clip");
				return;
			}
			audioSource = GetComponent<AudioSource>();
		}
	}

	public void loadSettingForSounds()
	{
		// A spatialBlend of 0 makes the sound fully 2D, so distance does not change it.
		audioSource.spatialBlend = 0;
		audioSource.volume = (PlayerModel.Instance.settings.soundVolume / soundReduceRate);
		audioSource.enabled = PlayerModel.Instance.settings.soundEnable;
	}

	public void play(string soundName)
	{
		play(soundName, 0, false);
	}

	public void playWithLoop(string soundName)
	{
		play(soundName, 0, true);
	}

	public void play(string soundName, float delay, bool loop)
	{
		// When sound is off, nothing is recorded or played.
		if (!PlayerModel.Instance.settings.soundEnable)
			return;

		if (soundName == null)
		{
			Debug.LogError("soundName is null !!");
			return;
		}

		// This is recorded before the clip is checked, so a missing clip still changes
		// currentPlaying.
		currentPlaying = soundName;

		if (audioSource == null)
		{
			audioSource = GetComponent<AudioSource>();
			if (audioSource == null)
			{
				Debug.LogError("sound audio source not define");
				return;
			}
		}

		if (soundName.Equals("button_click"))
		{
			audioSource.clip = SoundHelper.Instance.clicAudioClip;
			this.Invoke("playAudio", delay);
			return;
		}

		audioSource.loop = loop;
		AudioClip audioClip = Resources.Load<AudioClip>("sounds/" + soundName);
		if (audioClip == null)
		{
			Debug.LogError("clip not found with name : sounds/" + soundName);
			return;
		}

		audioSource.clip = audioClip;
		this.Invoke("playAudio", delay);
	}
}
