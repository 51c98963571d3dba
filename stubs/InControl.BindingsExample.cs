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

namespace BindingsExample
{
public class PlayerActions : PlayerActionSet
{
	public virtual void Load(string saveData) { throw new System.NotImplementedException("PlayerActions.Load"); }
	public virtual string Save() { throw new System.NotImplementedException("PlayerActions.Save"); }
	public static PlayerActions CreateWithDefaultBindings() { throw new System.NotImplementedException("PlayerActions.CreateWithDefaultBindings"); }
	public PlayerAction A;
	public PlayerAction B;
	public PlayerAction X;
	public PlayerAction Y;
	public PlayerAction start;
	public PlayerAction leftBumper;
	public PlayerAction rightBumper;
	public PlayerAction leftTrigger;
	public PlayerAction rightTrigger;
	public PlayerTwoAxisAction move;
	public PlayerTwoAxisAction rightMove;
}
}
