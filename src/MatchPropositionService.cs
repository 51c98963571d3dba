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

public class MatchPropositionService
{
	public string response;
	public virtual void Start() { throw new System.NotImplementedException("MatchPropositionService.Start"); }
	public MatchPropositionService(Action matchPropositionSuccess, Action matchPropositionFailed, string deviceId, Platform platform, GameMode gameMode) {}
}
