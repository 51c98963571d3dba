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

public class Unk_ExplorationMain_explorationMap
{
	public virtual Cell getCellAtPos(int posX, int posY) { throw new System.NotImplementedException("Unk_ExplorationMain_explorationMap.getCellAtPos"); }
}
