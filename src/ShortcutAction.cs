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

public enum ShortcutAction { MOVE_DOWN, MOVE_TOP, MOVE_LEFT, MOVE_RIGHT, SPELL_1, SPELL_2, SPELL_3, SKILL_1, SKILL_2, SKILL_3, SKILL_4, SKILL_5, SKILL_6, CAMERA_TOP, CAMERA_LEFT, CAMERA_DOWN, CAMERA_RIGHT }
