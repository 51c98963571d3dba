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

public class MenuWithSelectableElements : MonoBehaviour
{
	public virtual void SetAsUnactive() { throw new System.NotImplementedException("MenuWithSelectableElements.SetAsUnactive"); }
	public virtual void LateUpdate() { throw new System.NotImplementedException("MenuWithSelectableElements.LateUpdate"); }
	public virtual void refreshSelectedElement() { throw new System.NotImplementedException("MenuWithSelectableElements.refreshSelectedElement"); }
	public virtual void ReloadNumberOfElements() { throw new System.NotImplementedException("MenuWithSelectableElements.ReloadNumberOfElements"); }
	public bool isActive;
	public virtual void Start() { throw new System.NotImplementedException("MenuWithSelectableElements.Start"); }
	public virtual void SetAsActive() { throw new System.NotImplementedException("MenuWithSelectableElements.SetAsActive"); }
	public GameObject gameObjectToIgnoreInRaycastDetector;
}
