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

public class ObjectInOverlay
{
	public virtual void Update() { throw new System.NotImplementedException("ObjectInOverlay.Update"); }
	public virtual void OnMouseExit() { throw new System.NotImplementedException("ObjectInOverlay.OnMouseExit"); }
	public virtual void OnMouseOver() { throw new System.NotImplementedException("ObjectInOverlay.OnMouseOver"); }
	public virtual void OnRightClick() { throw new System.NotImplementedException("ObjectInOverlay.OnRightClick"); }
	public virtual void OnMouseUp() { throw new System.NotImplementedException("ObjectInOverlay.OnMouseUp"); }
}
