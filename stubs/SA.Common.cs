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

namespace SA.Common.Models
{
public class Error
{
	public string Message;
}

public class Result
{
	public bool IsSucceeded;
	public Error Error;
}
}
