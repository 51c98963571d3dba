/*
 * Places a corner close button by scene and platform, and in the six scenes DoesTheSceneIsAPause
 * lists it swaps the button for a pause container. Start fixes isPauseButton and the layout.
 * LateUpdate then re-applies the image, button and container state every frame. OpenPause builds a
 * single pause menu under the Canvas on first use and reactivates it afterwards.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using InControl;

public class CloseButton : MonoBehaviour {

	private System.Boolean isPauseButton = false;
	public GameObject pauseButtonContainer;

	private GameObject closeMenu = null;
	public Text buttonTextForConsole;

	private System.Boolean isCloseButtonDebug = true;

	// Use this for initialization
	protected void Start () {
		// Read once here; LateUpdate reuses this value for the object's whole life.
		isPauseButton = this.DoesTheSceneIsAPause ();

		if (DevUtils.isMobile ()) {
			// On mobile these five scenes get a larger button, scale 0.4 at offset (-70, -54);
			// every other case uses scale 0.2 at (-47, -27).
			if(SceneManager.GetActiveScene().name.Equals("ProfileScene")
				||  SceneManager.GetActiveScene().name.Equals("SettingsScene")
				||  SceneManager.GetActiveScene().name.Equals("LadderListScene")
				||  SceneManager.GetActiveScene().name.Equals("ManorScene")
				||  SceneManager.GetActiveScene().name.Equals("DungeonCreationScene")
			){
				this.gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-70, -54);
				this.gameObject.GetComponent<RectTransform> ().localScale = new Vector3 (0.4f, 0.4f, 1);
			} else {
				this.gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-47, -27);
				this.gameObject.GetComponent<RectTransform> ().localScale = new Vector3 (0.2f, 0.2f, 1);
			}
		} else {
			this.gameObject.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (-47, -27);
			this.gameObject.GetComponent<RectTransform> ().localScale = new Vector3 (0.2f, 0.2f, 1);
		}

		if (DevUtils.hasAGamePad () || DevUtils.isConsole()) {
			buttonTextForConsole.gameObject.SetActive(true);
		}
	} 

	// Update is called once per frame
	protected void LateUpdate () {
		// The image hides in pause scenes and whenever a gamepad or console is detected.
		GetComponent<Image> ().enabled = !this.isPauseButton && IsImageVisible();

		if (!DevUtils.isMobile ()) {
			// isCloseButtonDebug starts true and nothing here changes it, so off mobile the lines
			// below run only in the editor.
			if (!isCloseButtonDebug || !Application.isEditor) {
				return;
			}
		}

		GetComponent<Button> ().enabled = !this.isPauseButton;
		pauseButtonContainer.SetActive (this.isPauseButton);
	}

	public System.Boolean IsImageVisible(){
		bool value = !DevUtils.hasAGamePad () && !DevUtils.isConsole ();
		return value;
	}

	public void OpenPause(){
		// Instantiated only on the first call; later calls reactivate the same menu.
		if(closeMenu == null){
			closeMenu = (GameObject)Instantiate (Resources.Load ("prefabs/menus/pauseMenu"));
			closeMenu.transform.SetParent (GameObject.Find ("Canvas").transform);
			closeMenu.transform.localScale = new Vector3 (1, 1, 1);
			closeMenu.transform.localPosition = new Vector3 (0, 0, 0);
		}

		closeMenu.SetActive (true);
	}

	public bool DoesTheSceneIsAPause(){
		String sceneName = SceneManager.GetActiveScene ().name;
		String[] scenesNames = new string[]{ "CampaignScene","CraftScene","ShopScene", "FriendsScene", "BuilderScene", "ArenaScene" };
		foreach (string sceneName1 in scenesNames) {
			if (sceneName.Equals (sceneName1)) {
				return true;
			}
		}
		return false;
	}
}
