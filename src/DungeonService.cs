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

public static class DungeonService
{
	public static Room getRoomForPositions(int posX, int posY, List<Room> roomList) { throw new System.NotImplementedException("DungeonService.getRoomForPositions"); }
	public static void BeginDungeon(Quest quest) { throw new System.NotImplementedException("DungeonService.BeginDungeon"); }
	public static void BeginFriendMatch(OnlineMatch match) { throw new System.NotImplementedException("DungeonService.BeginFriendMatch"); }
	public static int getDistanceToTreasure(Room room) { throw new System.NotImplementedException("DungeonService.getDistanceToTreasure"); }
	public static AdjacenteRooms getAdajacentsRoomsForPosInList(int posX, int posY, List<Room> availableRooms) { throw new System.NotImplementedException("DungeonService.getAdajacentsRoomsForPosInList"); }
	public static void BeginWorkshopDungeon(Dungeon dungeonSavedInWorkshop, ulong workshopItemId, string text) { throw new System.NotImplementedException("DungeonService.BeginWorkshopDungeon"); }
}
