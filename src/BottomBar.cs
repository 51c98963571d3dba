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

public class BottomBar : MonoBehaviour
{
	public virtual void load(bool isCampaignScene) { throw new System.NotImplementedException("BottomBar.load"); }
	public bool isCampaignScene;
	public virtual void loadBlueprints() { throw new System.NotImplementedException("BottomBar.loadBlueprints"); }
}
