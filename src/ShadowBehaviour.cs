using UnityEngine;

public class ShadowBehaviour : MonoBehaviour {

	public SpriteRenderer spriteWillBeShadowed;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The sprite is copied every frame so the shadow follows sprite changes.
		if (spriteWillBeShadowed != null && GetComponent<SpriteRenderer> () != null) {
			GetComponent<SpriteRenderer> ().sprite = spriteWillBeShadowed.sprite;
		}
	}
}
