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

public class FriendServiceImplementation : MonoBehaviour
{
	public MatchRefuseService matchRefuseService;
	public MatchContinueService matchContinueService;
	public MatchAcceptService matchAcceptService;
	public MatchPropositionService matchPropositionService;
	public FriendMatchHistoryService matchHistoryService;
	public FriendInvitationRefuseService refuseService;
	public FriendInvitationAcceptService acceptService;
	public FriendInvitationService friendInvitationService;
	public FriendListService friendListService;
	public virtual void Back() { throw new System.NotImplementedException("FriendServiceImplementation.Back"); }
	public virtual void LateUpdate() { throw new System.NotImplementedException("FriendServiceImplementation.LateUpdate"); }
	public virtual void Update() { throw new System.NotImplementedException("FriendServiceImplementation.Update"); }
	public bool isBackEnabled;
}
