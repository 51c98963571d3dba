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

public enum BuildTypeParams { DRM_FREE_ANDROID_NO_NETWORK, DRM_FREE_HUMBLE, VANILLA, TAPTAP, CONNECT_2_MEDIA, F2P, SNAIL_STONES }
