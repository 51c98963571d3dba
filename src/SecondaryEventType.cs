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

namespace County.Hero.Player.Models
{
public enum SecondaryEventType { RESOURCE, BUFF, POTION, ITEM, HEAL, WATER, DRUNK_EFFECT, DEBUFF, DAMAGE_DEBUFF, POISON, MANA_HEAL, STAMINA_HEAL, MONSTERS }
}
