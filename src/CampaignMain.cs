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

public class CampaignMain
{
	public GameObject loadingMask;
	public SpriteImageCaching imageCaching;
	public GameObject dialogModal;
	public ConfirmDialog doYouWantToBuyExtension;
	public virtual void loadQuestInfo(Quest quest) { throw new System.NotImplementedException("CampaignMain.loadQuestInfo"); }
	public virtual void unselectAllFlag() { throw new System.NotImplementedException("CampaignMain.unselectAllFlag"); }
}
