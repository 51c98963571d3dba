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

public class PlayerInfosCallback
{
	public PlayerInfosCallback(Action<PlayerInfos> p0, Action<string> p1) {}
	public virtual void success(PlayerInfos info) { throw new System.NotImplementedException("PlayerInfosCallback.success"); }
	public virtual void error(string p0) { throw new System.NotImplementedException("PlayerInfosCallback.error"); }
}
