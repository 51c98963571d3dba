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

public enum ToggleSwitchType { NOTHING, HIDE_MONSTER_GROUP, REVEAL_MONSTER_GROUP, HIDE_TRAP, REVEAL_TRAP, REVEAL_KEY, REVEAL_SWITCH, REVEAL_SECRET_PASSAGE }
