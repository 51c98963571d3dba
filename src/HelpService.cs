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

public static class HelpService
{
	public static void setHelpAsRead(string p0) { throw new System.NotImplementedException("HelpService.setHelpAsRead"); }
	public static bool hasReadHelp(string p0) { throw new System.NotImplementedException("HelpService.hasReadHelp"); }
}
