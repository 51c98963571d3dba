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

public class FriendInvitationAcceptService
{
	public string response;
	public virtual void Start() { throw new System.NotImplementedException("FriendInvitationAcceptService.Start"); }
	public FriendInvitationAcceptService(Action acceptInvitationSuccess, Action acceptInvitationError, string deviceId, Platform platform) {}
}
