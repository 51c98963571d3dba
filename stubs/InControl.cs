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

namespace InControl
{
public class InputDevice
{
	public TwoAxisInputControl Direction;
	public string Name;
}

public static class InputManager
{
	public static InputDevice ActiveDevice;
	public static List<InputDevice> Devices;
	public static event Action<InputDevice> OnActiveDeviceChanged;
}

public class OneAxisInputControl
{
	public bool WasPressed;
}

public class PlayerAction : OneAxisInputControl
{

}

public class PlayerActionSet
{

}

public class PlayerTwoAxisAction : TwoAxisInputControl
{

}

public class TwoAxisInputControl
{
	public virtual void Filter(TwoAxisInputControl twoAxisInputControl, float deltaTime) { throw new System.NotImplementedException("TwoAxisInputControl.Filter"); }
	public float StateThreshold;
	public OneAxisInputControl Right;
	public OneAxisInputControl Left;
	public OneAxisInputControl Down;
	public OneAxisInputControl Up;
}
}
