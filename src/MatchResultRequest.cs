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

namespace SydatiaWrapper
{
public class MatchResultRequest
{
	public Team team;
	public int result;
	public virtual void fillWithOnlineProfile(OnlineProfile onlineProfile) { throw new System.NotImplementedException("MatchResultRequest.fillWithOnlineProfile"); }
	public int matchId;
}
}
