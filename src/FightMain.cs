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

public class FightMain
{
	public SpriteImageCaching imageCaching;
	public GameObject historyPanel;
	public GameObject fighterFullDetail;
	public GameObject exitDialog;
	public virtual void ShowLoadingMask() { throw new System.NotImplementedException("FightMain.ShowLoadingMask"); }
	public virtual void saveSuccess() { throw new System.NotImplementedException("FightMain.saveSuccess"); }
	public virtual void sendSaveError(string message) { throw new System.NotImplementedException("FightMain.sendSaveError"); }
}
