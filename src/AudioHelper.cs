using UnityEngine;

public class AudioHelper : MonoBehaviour
{
	public AudioSource audioSource;
	public string currentPlaying;

	public void Start()
	{
		if (audioSource == null)
		{
			audioSource = GetComponent<AudioSource>();
		}
	}

	/// <summary>
	/// Called by name through Invoke once the clip is set.
	/// </summary>
	public void playAudio()
	{
		audioSource.Play();
	}
}
