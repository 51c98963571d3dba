/*
 * Shows a win or lose star sprite, either at once through setSuccess or after a delay through
 * animationForSuccess.
 */
using UnityEngine;

public class StarObject : MonoBehaviour {

	private bool success;

	// Use this for initialization
	void Start() {

	}

	// Update is called once per frame
	void Update() {

	}

	public void animationForSuccess(bool success, float timer) {
		// Invoke cannot pass arguments, so the flag is kept in this field for startAnimation to
		// read.
		this.success = success;
		Invoke("startAnimation", timer);
	}

	private void startAnimation() {
		setSuccess(success);
	}

	public void setSuccess(bool success) {
		if (success) {
			GetComponent<UnityEngine.UI.Image>().sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/star_win");
		} else {
			GetComponent<UnityEngine.UI.Image>().sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/star_lose");
		}
	}
}
