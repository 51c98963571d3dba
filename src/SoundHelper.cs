/*
 * Keeps one persistent sound player across scene loads. It holds the click clip used by every
 * SoundPlayer, and each frame it sets its volume to a third of the sound setting.
 */
using UnityEngine;

public class SoundHelper : SoundPlayer
{
	private static SoundHelper instance = null;
	private float rateForSound = 3;

	public AudioClip clicAudioClip;

	public static SoundHelper Instance { get { return instance; } }

	void Awake()
	{
		// A later copy destroys its own object. The error is logged only when that object is not
		// named soundHelper.
		if (instance != null && instance != this)
		{
			if (!gameObject.name.Equals("soundHelper"))
			{
				Debug.LogError("WTF ?? You put a SoundHelper ?? Check you probably wanted to put a SoundPlayer on gameObject : " + gameObject.name);
			}
			Destroy(this.gameObject);
			return;
		}
		instance = this;
		loadSettingForSounds();
		// SoundPlayer.play reads this clip for every button_click, so SoundHelper.Instance must
		// exist before any click sound plays.
		clicAudioClip = Resources.Load<AudioClip>("sounds/button_click");
		DontDestroyOnLoad(this.gameObject);
	}

	void LateUpdate()
	{
		audioSource.enabled = PlayerModel.Instance.settings.soundEnable;
		audioSource.volume = PlayerModel.Instance.settings.soundVolume / rateForSound;
	}
}
