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

public static class EarlyAccessFixShortcut
{
	public static void updateMelindaUnlocked() { throw new System.NotImplementedException("EarlyAccessFixShortcut.updateMelindaUnlocked"); }
	public static void updateNumberOfCharacters() { throw new System.NotImplementedException("EarlyAccessFixShortcut.updateNumberOfCharacters"); }
	public static bool GetTrash(InfoContainer infoContainer) { throw new System.NotImplementedException("EarlyAccessFixShortcut.GetTrash"); }
}
