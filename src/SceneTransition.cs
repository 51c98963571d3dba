/*
 * Static scene loaders. Each frees unused assets and forces a garbage collection, except the
 * square fade, which skips both. They load directly on devices not counted as powerful and on
 * Android. Elsewhere they run a Fader chain of FadeIn, LoadLevel and FadeOut.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class SceneTransition : GenericScene {

	public static SquaredScreenFader squareFader;
	public static StripeScreenFader stripShader;

	public static void LoadSceneAsync(string sceneName){
		// Loads directly with SceneManager.LoadScene, without any fade.
		SceneManager.LoadScene (sceneName);
	}

	public static void LoadScene(string sceneName){
		Resources.UnloadUnusedAssets ();
		GC.Collect ();

		if (!DevUtils.isPowerfulDevice ()) {
			LoadSceneAsync (sceneName);
			return;
		}
		// Powerful devices continue into the faded overload with a 0.4 second FadeIn.
		LoadScene (sceneName,0.4f);
	}

	public static void LoadScene(string sceneName,float fadeDelay){

		Resources.UnloadUnusedAssets ();
		GC.Collect ();

		if (!DevUtils.isPowerfulDevice ()) {
			LoadSceneAsync (sceneName);
			return;
		}

		if (DevUtils.isAndroid ()) {
			SceneManager.LoadScene (sceneName);
			return;
		}

		Debug.Log ("DEBUG 5.6: LoadScene");

		// Running fades are stopped before the fader is reconfigured and chained: FadeIn over
		// fadeDelay, LoadLevel, then a 0.2 second FadeOut.
		Fader.Instance.StopAllFadings ();
		Fader.SetupAsDefaultFader ();
		Fader.Instance.FadeIn (fadeDelay).LoadLevel (sceneName).FadeOut (0.2f);
	}

	public static void LoadSceneWithStripFade(string sceneName){

		Resources.UnloadUnusedAssets ();
		GC.Collect ();

		if (!DevUtils.isPowerfulDevice ()) {
			LoadSceneAsync (sceneName);
			return;
		}

		if (DevUtils.isAndroid ()) {
			SceneManager.LoadScene (sceneName);
			return;
		}
		Debug.Log ("DEBUG 5.6: LoadSceneWithStripFade");

		Fader.Instance.StopAllFadings ();

		Fader.SetupAsStripesFader (30);
		// The cast relies on SetupAsStripesFader having made Fader.Instance a StripeScreenFader;
		// the square variant relies on the same for SquaredScreenFader.
		stripShader = (StripeScreenFader)Fader.Instance;
		stripShader.direction = StripeScreenFader.Direction.HORIZONTAL_OUT;
		Fader.Instance.FadeIn (0.3f).LoadLevel (sceneName).FadeOut (0.2f);
	}

	public static void LoadSceneWithSquareFade(string sceneName){
		if (!DevUtils.isPowerfulDevice ()) {
			LoadSceneAsync (sceneName);
			return;
		}

		if (DevUtils.isAndroid ()) {
			SceneManager.LoadScene (sceneName);
			return;
		}

		Fader.Instance.StopAllFadings ();

		Fader.SetupAsSquaredFader (30);
		squareFader = (SquaredScreenFader)Fader.Instance;
		squareFader.direction = SquaredScreenFader.Direction.VERTICAL_DOWN;
		Fader.Instance.FadeIn (0.3f).LoadLevel (sceneName).FadeOut (0.2f);
	}

}
