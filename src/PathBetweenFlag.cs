/*
 * Hides the first six children at start. In the editor outside Play mode, it shows them again when
 * done is set. The animator triggers play the path reveal either animated or already finished.
 */
using UnityEngine;

[ExecuteInEditMode]
public class PathBetweenFlag : SoundPlayer {

	public bool done;

	void Start() {
		base.Start();
		for (int i = 0; i <= 5; i++) {
			transform.GetChild(i).gameObject.SetActive(false);
		}
	}

	void Update() {
		if (done && Application.isEditor && !Application.isPlaying) {
			for (int i = 0; i <= 5; i++) {
				transform.GetChild(i).gameObject.SetActive(true);
			}
		}
	}

	public void showPathWithAnimation() {
		GetComponent<Animator>().SetTrigger("launchPath");
	}

	public void showPathDone() {
		GetComponent<Animator>().SetTrigger("pathDone");
	}

	public void playSoundPath(string sound) {
		play("campaign/path");
	}
}
