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

public enum RecommendedLevel { ALL_LEVEL, LVL_3_AND_BEFORE, LVL_3_TO_5, LVL_5_TO_7, LVL_7_TO_9, LVL_10 }
