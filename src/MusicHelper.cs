using UnityEngine;

/// <summary>
/// Plays the menu, fight and exploration tracks that MusicManager names; survives scene loads.
/// </summary>
public class MusicHelper : AudioHelper
{
	public static MusicHelper Instance;

	void Awake()
	{
		if (Instance != null && Instance != this)
		{
			Destroy(gameObject);
			return;
		}
		Instance = this;
		DontDestroyOnLoad(gameObject);
	}

	/// <summary>
	/// A track of the same type and theme keeps playing; otherwise a new one of that type starts.
	/// </summary>
	public void play(MusicType musicType, int theme)
	{
		if (MusicManager.doesCurrentMusicIsType(musicType, theme))
		{
			return;
		}
		Start();
		string musicName = MusicManager.generateMusic(musicType, theme);
		AudioClip audioClip = Resources.Load<AudioClip>("sounds/musics/" + musicName);
		if (audioClip == null)
		{
			Debug.LogError("music not found : sounds/musics/" + musicName);
			return;
		}
		currentPlaying = musicName;
		audioSource.clip = audioClip;
		audioSource.loop = true;
		audioSource.volume = PlayerModel.Instance.settings.musicVolume;
		audioSource.enabled = PlayerModel.Instance.settings.musicEnable;
		playAudio();
	}
}
