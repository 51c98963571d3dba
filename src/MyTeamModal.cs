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

public class MyTeamModal : MonoBehaviour
{
	public virtual void showWithAnimation() { throw new System.NotImplementedException("MyTeamModal.showWithAnimation"); }
	public virtual void loadTeam() { throw new System.NotImplementedException("MyTeamModal.loadTeam"); }
}
