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

public class FriendListService
{
	public FriendListService(Action loadFriendListSuccess, Action loadFriendListFail, List<string> p2) {}
	public string response;
	public virtual void Start() { throw new System.NotImplementedException("FriendListService.Start"); }
	public AsyncContainerManager containersManager;
}
