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

public static class LevelDesignTestHelper
{
	public static void fakeTeamOnlyElian() { throw new System.NotImplementedException("LevelDesignTestHelper.fakeTeamOnlyElian"); }
	public static Team fakeTeamTrailerInPyramides() { throw new System.NotImplementedException("LevelDesignTestHelper.fakeTeamTrailerInPyramides"); }
	public static Team fakeTeamTrailerAgainstMelinda() { throw new System.NotImplementedException("LevelDesignTestHelper.fakeTeamTrailerAgainstMelinda"); }
	public static Team fakeTeamTrailerFrankJungle() { throw new System.NotImplementedException("LevelDesignTestHelper.fakeTeamTrailerFrankJungle"); }
	public static void fullTeamDemoDungeonBuilder() { throw new System.NotImplementedException("LevelDesignTestHelper.fullTeamDemoDungeonBuilder"); }
}
