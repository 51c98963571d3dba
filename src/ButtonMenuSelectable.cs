// SKELETON
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SydatiaWrapper;
using GenericSave;
using County.Hero.Player.Models;
using County.Hero.Store.Models;
using County.Game.Common;
using County.Hero.Dungeons;
using FacebookFriendsParsing;
using LitJson;

public class ButtonMenuSelectable : MonoBehaviour
{
	public bool isLocked;
	public bool isSelected;
	public virtual void LateUpdate() { throw new System.NotImplementedException("ButtonMenuSelectable.LateUpdate"); }
	public virtual void play(string p0) { throw new System.NotImplementedException("ButtonMenuSelectable.play"); }
	public virtual void Start() { throw new System.NotImplementedException("ButtonMenuSelectable.Start"); }
	public virtual void validateAction() { throw new System.NotImplementedException("ButtonMenuSelectable.validateAction"); }
}
