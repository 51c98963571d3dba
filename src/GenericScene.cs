/*
 * Base for scene controllers. Each frame outside the editor it checks for a lost console gamepad
 * and for Ctrl shortcuts. In demo builds these open a newsletter form, jump to a preloaded
 * DungeonCreationScene or reset the save; in other builds Ctrl+F opens a feedback form. A lost
 * gamepad freezes time behind a single disconnect window until InControl reports a new active
 * device. It also resets the cursor after every scene load and saves on quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using InControl;

public class GenericScene : MonoBehaviour {

	private GameObject pauseObject;

	protected void LateUpdate(){
		if (Application.isEditor) {
			return;
		}

		// On PS4 or Xbox One a missing gamepad shows the disconnect window, except on SplashScene.
		if (DevUtils.isPS4 () || DevUtils.isXBOXONE ()) {			
			if (!DevUtils.hasAGamePad ()) {
				if (!UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name.Equals ("SplashScene")) {
					ShowGamePadDisconnected ();
				}
			}
		}

		//feedback
		if (DevUtils.IS_DEMO) {
			if ((Input.GetKey (KeyCode.LeftControl) || Input.GetKey (KeyCode.RightControl))) {
				if (Input.GetKeyDown (KeyCode.N)) {
					OpenSubscribeToNewsletter ();
				}
			}
			if ((Input.GetKey (KeyCode.LeftControl) || Input.GetKey (KeyCode.RightControl))) {
				if (Input.GetKeyDown (KeyCode.F2)) {
					// Ctrl+F2 fills team, inventory, builder and quest data for the demo before
					// opening the dungeon editor.
					LevelDesignTestHelper.fullTeamDemoDungeonBuilder ();
					InventoryService.fakeInventory ();
					PlayerModel.Instance.builderInformations.loadForDemo ();


					PlayerModel.Instance.player.preloadWithQuests();

					SceneTransition.LoadScene ("DungeonCreationScene");
				}
			}
			if ((Input.GetKey (KeyCode.LeftControl) || Input.GetKey (KeyCode.RightControl))) {
				if (Input.GetKeyDown (KeyCode.F5)) {
					// Ctrl+F5 reinitializes and saves the player model, then restarts from
					// SplashScene.
					PlayerModel.Instance.FirstInitialization ();
					ShortcutsService.initShortcuts ();
					PlayerModel.Instance.saveAll ();
					SceneTransition.LoadScene ("SplashScene");
				}
			} 

		} else {
			if ((Input.GetKey (KeyCode.LeftControl) || Input.GetKey (KeyCode.RightControl))) {
				if (Input.GetKeyDown (KeyCode.F)) {
					OpenFeedbackForm ();
				}

			}
		}

	}

	public void ShowGamePadDisconnected(){
		// Keeps one window: while it exists, the repeated per-frame calls do nothing. Once
		// StopPause destroys it, Unity's overloaded null check treats the reference as null, so a
		// later disconnect opens a new one.
		if (pauseObject != null) {
			return;
		}

		pauseObject = (GameObject)Instantiate (Resources.Load ("prefabs/windows/GamePadDisconnectWindow"));
		Transform parentTransform = null;
		// A controller that is itself a Canvas hosts the window; otherwise the object named Canvas
		// does.
		if (GetComponent<Canvas> () == null) {
			parentTransform = GameObject.Find ("Canvas").transform;
		} else {
			parentTransform = this.transform;
		}
		pauseObject.transform.SetParent (parentTransform);
		pauseObject.transform.localScale = new Vector3 (1, 1, 1);
		pauseObject.transform.localPosition = new Vector3 (0, 0, -70);
	
		// Time stays frozen until StopPause restores a timeScale of 1 when InControl reports a
		// change of active device; StopPause then unsubscribes itself.
		Time.timeScale = 0;

		InputManager.OnActiveDeviceChanged += StopPause;
	}

	public void StopPause(InputDevice device){
		Debug.Log ("stop pause");
		InputManager.OnActiveDeviceChanged -= StopPause;
		Time.timeScale = 1;
		Destroy (pauseObject);
	}

	

	public void OpenSubscribeToNewsletter(){
		if (!DevUtils.IS_DEMO) {
			return;
		}

		Debug.Log ("show subscribe to newsletter");
		Transform parentTransform = GameObject.Find ("Canvas").transform;
		GameObject feedbackObject = (GameObject)Instantiate (Resources.Load ("prefabs/feedback/subscribeToNewsletter"));
		feedbackObject.transform.SetParent (parentTransform);
		feedbackObject.transform.localScale = new Vector3 (1, 1, 1);
		feedbackObject.transform.localPosition = new Vector3 (0, 0, 0);

	}

	public void OpenFeedbackForm(){
		Debug.Log ("show feedback");
		Transform parentTransform = GameObject.Find ("Canvas").transform;
		GameObject feedbackObject = (GameObject)Instantiate (Resources.Load ("prefabs/feedback/feedbackWindow"));
		feedbackObject.transform.SetParent (parentTransform);
		feedbackObject.transform.localScale = new Vector3 (1, 1, 1);
		feedbackObject.transform.localPosition = new Vector3 (0, 0, 0);
	}

	void OnEnable()
	{
		// Subscribed while enabled and removed in OnDisable, so a disabled or destroyed controller
		// gets no further scene-load callbacks.
		SceneManager.sceneLoaded += OnLevelFinishedLoading;
	}
	void OnDisable()
	{
		SceneManager.sceneLoaded -= OnLevelFinishedLoading;
	}

	void OnLevelFinishedLoading(Scene scene, LoadSceneMode mode)
	{
		CursorManager.SetDefaultCursor ();
	}



	void OnApplicationQuit()
	{
		// A save flagged as corrupted is never overwritten on quit.
		if (PlayerModel.Instance.SAVE_CORRUPTED) {
			return;
		}
		PlayerModel.Instance.saveAll ();
		PlayerModel.Instance.tryToUpdateBackup ();
		// Steam shutdown and removal of objects tagged deleteOnApplicationQuit run only in the
		// editor.
		if (!Application.isEditor) {
			return;
		}
		if ( DevUtils.shouldUseSteam() && Application.isEditor) {
			Debug.Log ("disconnect steam");
			Steamworks.SteamAPI.Shutdown ();
		}

		GameObject[] gameObjects = GameObject.FindGameObjectsWithTag ("deleteOnApplicationQuit");

		foreach (GameObject gameObject in gameObjects) {
			Destroy (gameObject);
		}

	}
}
