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

namespace SA.Common.Pattern
{
public class Singleton<T> : MonoBehaviour
{
	public static T Instance;
}
}
