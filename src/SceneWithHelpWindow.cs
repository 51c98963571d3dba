/*
 * Adds a help window to the back-enabled scene base, shown and hidden by openHelp and closeHelp,
 * ignoring a missing window.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using InControl;
using UnityEngine.UI;

public class SceneWithHelpWindow : SceneWithBack {
	public GameObject helpWindow;

	public void Update(){
	}

	public void openHelp(){
		if (helpWindow == null) {
			return;
		}
		helpWindow.SetActive (true);
	}

	public void closeHelp(){
		if (helpWindow == null) {
			return;
		}
		helpWindow.SetActive (false);
	}

}
