/*
 * Stores the four neighbouring rooms of a grid position. From them it derives which sides have a
 * neighbour, which neighbours open back toward this position, and an order of neighbours for
 * moving toward a target room. That order uses Manhattan distance on posX/posY. Ties are broken by
 * looking one step further, through DungeonService, at each candidate's own neighbours among a
 * given list of available rooms.
 */
using UnityEngine;
using System.Collections.Generic;

public class AdjacenteRooms
{
	public Room roomUp;
	public Room roomRight;
	public Room roomBottom;
	public Room roomLeft;

	public AdjacenteRooms ()
	{
	}

	public CellWays getWays ()
	{
		return new CellWays () {
			top = roomUp != null,
			right = roomRight != null,
			bottom = roomBottom != null,
			left = roomLeft != null
		};
	}

	/// <summary>
	/// A side counts as open only when the neighbour exists and has the exit facing back here; for
	/// example, the room above must allow going bottom.
	/// </summary>
	public CellWays getOpenWays ()
	{
		return new CellWays () {
			top = roomUp != null && roomUp.canGoBottom (),
			right = roomRight != null && roomRight.canGoLeft (),
			bottom = roomBottom != null && roomBottom.canGoTop (),
			left = roomLeft != null && roomLeft.canGoRight ()
		};
	}

	/// <summary>
	/// The list order is right, up, bottom, left, and empty sides are skipped, so a room with no
	/// neighbours gives an empty list.
	/// </summary>
	public List<Room> getAdjacentRoomList ()
	{
		List<Room> roomList = new List<Room> ();
		if (roomRight != null) {
			roomList.Add (roomRight);
		}
		if (roomUp != null) {
			roomList.Add (roomUp);
		}
		if (roomBottom != null) {
			roomList.Add (roomBottom);
		}
		if (roomLeft != null) {
			roomList.Add (roomLeft);
		}
		return roomList;
	}

	/// <summary>
	/// this order is for the aim to go to the target room, but with the right odrer
	/// </summary>
	public List<Room> getAdjacentRoomListOrByDistanceToRoom (Room targetRoom, List<Room> availableRooms)
	{

		List<Room> adjacentRooms = getAdjacentRoomList ();
		List<Room> roomListByDistance = new List<Room> ();

		// This is a selection sort: each pass picks the nearest remaining neighbour, removes it
		// and appends it, so the loop runs once per neighbour.
		while (adjacentRooms.Count > 0) {
			Room closestRoom = null;
			int closestDistance = 999;

			foreach (Room adjRoom in adjacentRooms) {
				int distanceToTarget = System.Math.Abs (adjRoom.posX - targetRoom.posX) + System.Math.Abs (adjRoom.posY - targetRoom.posY);
				if (closestRoom == null) {
					closestRoom = adjRoom;
					closestDistance = distanceToTarget;
				} else {
					if (distanceToTarget < closestDistance) {
						closestRoom = adjRoom;
						closestDistance = distanceToTarget;
					}
					if (distanceToTarget == closestDistance) {
						// 2 rooms are at the same distance, we need to take the best
						int bestDistanceOnAdjacenteRoom1 = getBestDistanceOnAdjacenteRooms (adjRoom, targetRoom, availableRooms);
						int bestDistanceOnAdjacenteRoom2 = getBestDistanceOnAdjacenteRooms (closestRoom, targetRoom, availableRooms);

						// On a tie the earlier candidate stays unless the new one has a strictly
						// nearer neighbour of its own; for example, two rooms both 3 away whose
						// best neighbours are 2 and 1 away pick the second.
						if (bestDistanceOnAdjacenteRoom1 < bestDistanceOnAdjacenteRoom2) {
							closestRoom = adjRoom;
							closestDistance = distanceToTarget;
						}
					}

				}
			}

			if (closestRoom != null) {
				adjacentRooms.Remove (closestRoom);
				roomListByDistance.Add (closestRoom);
			}
		}
		return roomListByDistance;
	}

	public int getBestDistanceOnAdjacenteRooms (Room room, Room targetRoom, List<Room> availableRooms)
	{
		AdjacenteRooms adjRoomsOfRoom = DungeonService.getAdajacentsRoomsForPosInList (room.posX, room.posY, availableRooms);
		List<Room> adjRoomsOfRoomList = adjRoomsOfRoom.getAdjacentRoomList ();

		// 999 is the starting value until a first neighbour is seen, so a room with no neighbours
		// in availableRooms returns 999 and loses any tie.
		int bestDistance = 999;

		foreach (Room adjRoom in adjRoomsOfRoomList) {
			int distanceToTarget = System.Math.Abs (adjRoom.posX - targetRoom.posX) + System.Math.Abs (adjRoom.posY - targetRoom.posY);

			if (bestDistance == 999) {
				bestDistance = distanceToTarget;
			} else if (distanceToTarget < bestDistance) {
				bestDistance = distanceToTarget;
			}
		}

		return bestDistance;
	}


}
