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

public class FriendInvitationRefuseService
{
	public string response;
	public virtual void Start() { throw new System.NotImplementedException("FriendInvitationRefuseService.Start"); }
	public FriendInvitationRefuseService(Action refuseInvitationSuccess, Action refuseInvitationError, string deviceId, Platform platform) {}
}
