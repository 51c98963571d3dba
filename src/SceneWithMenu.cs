/*
 * On Awake, attaches the shared menu prefab, built once and kept in UnityCachePrefab, to every
 * object tagged menuContainer, and logs an error when none exists.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using InControl;
using UnityEngine.UI;

public class SceneWithMenu : SceneWithBack {

	public void Awake(){

		Boolean isLoadedMenu = false;

		foreach (GameObject menuContainer in GameObject.FindGameObjectsWithTag("menuContainer")) {
			menuContainer.SetActive (true);
			if (UnityCachePrefab.instance.menu == null) {
				UnityCachePrefab.instance.menu = (GameObject)Instantiate (Resources.Load ("prefabs/menu/menus"));
			} else {
				Debug.Log ("menu in cache, load fast");
			}
			// All containers share one cached instance, so with several tagged objects the menu
			// ends under the last container visited.
			GameObject savePlayerInfoObject = UnityCachePrefab.instance.menu;

			savePlayerInfoObject.transform.SetParent (menuContainer.transform);
			savePlayerInfoObject.transform.localScale = new Vector3 (1, 1, 1);

			RectTransform savePlayerInfoTransform = savePlayerInfoObject.GetComponent<RectTransform> ();
			// Zeroed offsets and sizeDelta make the menu's rect match its anchors inside the
			// container.
			savePlayerInfoTransform.offsetMin = new Vector2 (0, 0);
			savePlayerInfoTransform.offsetMax = new Vector2 (0, 0);
			savePlayerInfoTransform.sizeDelta = new Vector2 (0, 0);
			isLoadedMenu = true;
		}

		if (!isLoadedMenu) {
			Debug.LogError ("no menu container with tag menuContainer in view : "+SceneManager.GetActiveScene ().name);
		}
	}

	public void OnDestroy(){
	}
}
