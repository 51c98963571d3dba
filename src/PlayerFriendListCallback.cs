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

public class PlayerFriendListCallback
{
	public PlayerFriendListCallback(Action<List<PlatformFriend>> p0, Action<string> p1) {}
	public virtual void success(List<PlatformFriend> friends) { throw new System.NotImplementedException("PlayerFriendListCallback.success"); }
}
