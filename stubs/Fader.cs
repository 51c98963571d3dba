// SKELETON
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using InControl;
using Steamworks;
using SA.Common.Models;
using SA.IOSNative.GameKit;
using Object = UnityEngine.Object;

public static class Fader
{
	public static void SetupAsSquaredFader(int p0) { throw new System.NotImplementedException("Fader.SetupAsSquaredFader"); }
	public static void SetupAsStripesFader(int p0) { throw new System.NotImplementedException("Fader.SetupAsStripesFader"); }
	public static void SetupAsDefaultFader() { throw new System.NotImplementedException("Fader.SetupAsDefaultFader"); }
	public static ScreenFader Instance;
}

public class ScreenFader : MonoBehaviour
{
	public virtual ScreenFader FadeIn(float delay) { throw new System.NotImplementedException("ScreenFader.FadeIn"); }
	public virtual ScreenFader LoadLevel(string sceneName) { throw new System.NotImplementedException("ScreenFader.LoadLevel"); }
	public virtual ScreenFader FadeOut(float delay) { throw new System.NotImplementedException("ScreenFader.FadeOut"); }
	public virtual void StopAllFadings() { throw new System.NotImplementedException("ScreenFader.StopAllFadings"); }
}

public class SquaredScreenFader : ScreenFader
{
	public SquaredScreenFader.Direction direction;
	public enum Direction { VERTICAL_DOWN }
}

public class StripeScreenFader : ScreenFader
{
	public StripeScreenFader.Direction direction;
	public enum Direction { HORIZONTAL_OUT }
}
