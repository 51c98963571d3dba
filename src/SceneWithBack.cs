/*
 * Scene base whose B binding goes to CampaignScene once after shouldBackToCampaign is set and to
 * MenuScene otherwise. Dungeon-creator-only builds go to DungeonCreationScene instead.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using InControl;
using UnityEngine.UI;

public class SceneWithBack : GenericScene {

	public Boolean isBackEnabled = true;
	public DateTime lastBackDateTime = DateTime.MinValue;

	public void LateUpdate(){
		base.LateUpdate ();

		if (((OneAxisInputControl)PlayerBindings.Instance.bindings.B).WasPressed) {
			Back ();
		}
	}

	public void Back(){

		if (RaycastDetector.isAnyPopupWithFocusOpened ()) {
			return;
		}

		if (RaycastDetector.isAnyHelpOpen()) {
			return;
		}

		if (!isBackEnabled) {
			return;
		}

		//prevent double click
		if ((DateTime.Now - lastBackDateTime).TotalSeconds < 2) {
			Debug.Log ("double click prevention");
			return;
		}
		// Only accepted presses restart the 2 second window: accepted at 0 s, a press at 1.5 s is
		// dropped above, one at 2 s passes, and the DateTime.MinValue start lets the first press
		// through.
		lastBackDateTime = DateTime.Now;

		if (DevUtils.IS_DUNGEON_CREATOR_ONLY) {
			// Autoriser de revenir au menu si le menu n'est plus accessible (trop long a charger sur consoles)
			SceneTransition.LoadScene("DungeonCreationScene");
			return;
		}

		SoundHelper.Instance.play("button_click");

		if(PlayerModel.Instance.shouldBackToCampaign){
			PlayerModel.Instance.shouldBackToCampaign = false;
			SceneTransition.LoadScene ("CampaignScene");
		} else {
			SceneTransition.LoadScene ("MenuScene");
		}
	}
}
