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
using Object = UnityEngine.Object;

namespace UnityEngine.SceneManagement
{
public enum LoadSceneMode { NONE }

public struct Scene
{
	public string name;
}

public static class SceneManager
{
	public static AsyncOperation LoadSceneAsync(string sceneName) { throw new System.NotImplementedException("SceneManager.LoadSceneAsync"); }
	public static void LoadScene(string sceneName) { throw new System.NotImplementedException("SceneManager.LoadScene"); }
	public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
	public static Scene GetActiveScene() { throw new System.NotImplementedException("SceneManager.GetActiveScene"); }
}
}
