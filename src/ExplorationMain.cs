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

public class ExplorationMain
{
	public Unk_ExplorationMain_explorationMap explorationMap;
	public GameObject skillsBarDetailedForGamePad;
	public GameObject skillsBar;
	public SpriteImageCaching imageCaching;
	public virtual void sendErrorToServer(string message) { throw new System.NotImplementedException("ExplorationMain.sendErrorToServer"); }
	public bool isMoving;
	public virtual bool isAnyModalOpen() { throw new System.NotImplementedException("ExplorationMain.isAnyModalOpen"); }
	public virtual void ShowLoadingMask() { throw new System.NotImplementedException("ExplorationMain.ShowLoadingMask"); }
	public virtual void saveError() { throw new System.NotImplementedException("ExplorationMain.saveError"); }
	public virtual void saveSuccess() { throw new System.NotImplementedException("ExplorationMain.saveSuccess"); }
	public MatchResultService matchResultService;
}
