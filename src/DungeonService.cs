using System.Collections.Generic;

/// <summary>
/// Starts the runs (campaign, workshop, friend match) and answers room-grid questions. The y axis
/// grows upward: the room above (x, y) is at (x, y + 1).
/// </summary>
public static class DungeonService
{
	/// <summary>
	/// The campaign run of a quest, or of its heroic version when DungeonModel.isHeroic is set and
	/// that version exists. The caller loads the scene.
	/// </summary>
	public static void BeginDungeon(Quest quest)
	{
		if (DungeonModel.Instance.isHeroic) {
			Quest heroicQuest = GameModel.Instance.GetHeroicQuest(quest.number);
			if (heroicQuest != null) {
				quest = heroicQuest;
			}
		}
		DungeonModel.Instance.createDungeonInstance(quest);
		PlayerModel.Instance.dungeonLoaded = true;
	}

	public static void BeginWorkshopDungeon(Dungeon dungeonSavedInWorkshop, ulong workshopItemId, string text)
	{
		beginOtherDungeon(dungeonSavedInWorkshop, DungeonType.WORKSHOP);
		DungeonModel.Instance.workshopDungeonId = workshopItemId;
		DungeonModel.Instance.workshopDungeonName = text;
		SceneTransition.LoadScene("ExplorationScene");
	}

	public static void BeginFriendMatch(OnlineMatch match)
	{
		DungeonModel.Instance.match = match;
		beginOtherDungeon(match.friend.dungeon, DungeonType.FRIEND_MATCH);
		SceneTransition.LoadScene("ExplorationScene");
	}

	private static void beginOtherDungeon(Dungeon dungeon, DungeonType dungeonType)
	{
		DungeonModel model = DungeonModel.Instance;
		model.isHeroic = false;
		model.currentQuest = null;
		model.manorSelected = null;
		model.instantiateDungeon(dungeon);
		model.dungeonType = dungeonType;
		PlayerModel.Instance.dungeonLoaded = true;
	}

	public static Room getRoomForPositions(int posX, int posY, List<Room> roomList)
	{
		foreach (Room room in roomList) {
			if (room.posX == posX && room.posY == posY) {
				return room;
			}
		}
		return null;
	}

	public static AdjacenteRooms getAdajacentsRoomsForPosInList(int posX, int posY, List<Room> availableRooms)
	{
		return new AdjacenteRooms() {
			roomUp = getRoomForPositions(posX, posY + 1, availableRooms),
			roomRight = getRoomForPositions(posX + 1, posY, availableRooms),
			roomBottom = getRoomForPositions(posX, posY - 1, availableRooms),
			roomLeft = getRoomForPositions(posX - 1, posY, availableRooms)
		};
	}

	/// <summary>
	/// Grid steps (Manhattan distance) from the room to the treasure of the current dungeon.
	/// </summary>
	public static int getDistanceToTreasure(Room room)
	{
		return room.getDistanceToRoom(DungeonModel.Instance.dungeon.getTreasureRoom());
	}
}
