/*
 * Loads the scene named by the static nextSceneToReach, which must be set before this scene
 * starts. Weak mobile devices first force a garbage collection and unload unused assets, then wait
 * 0.3 seconds before the asynchronous load; other devices load at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class TransitionExploToFight : MonoBehaviour
{
	public static string nextSceneToReach = string.Empty;

	// Use this for initialization
	void Start ()
	{
		Debug.LogError ("TransitionExploToFight Start " + DateTime.Now);
		if (DevUtils.isMobile () && !DevUtils.isPowerfulDevice ()) {
			GC.Collect ();
			Resources.UnloadUnusedAssets ();

			if (nextSceneToReach.Equals ("ExplorationScene")) {
				Debug.LogError ("let's GC collect " + DateTime.Now);
			}

			Invoke ("launch", 0.3f);
		} else {
			Debug.LogError ("launch " + DateTime.Now);
			launch ();
		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	void launch ()
	{
		Debug.LogError ("launch scene : " + nextSceneToReach + " : " + DateTime.Now);
		SceneManager.LoadSceneAsync (nextSceneToReach);
	}
}
