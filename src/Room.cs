/*
 * Models one dungeon grid cell: its position, its exits and its content (monster group, trap, key,
 * doors, dialogs, portal, switches, vase, secondary event). Its helpers read that content while
 * honouring the toggle-switch reveal state. Exits come from the RoomType found by index in
 * GameModel's roomTypeList, unless recalculateRoomType has stored an override built from the
 * dungeon's open ways. RoomType maps four exit flags to catalogue entries, Trap scales damage and
 * effect by level, and Treasure holds gold and drops. Equality and hashing use only the
 * coordinates, so rooms at the same position are interchangeable in sets and lookups.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using County.Hero.Player.Models;
using Facebook.Unity;
using County.Game.Common;
using County.Hero.Dungeons;

public class Room : System.ICloneable
{
	public bool isSecretRoom;
	public int numberOfKeyRequired = 1;

	public FightEventType fightEventType;
	public FightEventType fightEventTypeAddedByTrap;

	public ToggleSwitch toggleSwitch;
	public ToggleSwitchAction toggleSwitchActionLinked;
	public Portal portal;
	public int linkedToPortalId;
	public bool isRevealedByToggle;// this is not persistante : it will be always false for a new room !!
	/// <summary>
	/// Override exit layout set by recalculateRoomType; while non-null it takes priority over
	/// roomType in getRoomType, and cleanRoomTypeAfterReveal and cleanDynamicData clear it.
	/// </summary>
	private RoomType roomTypeAfterReveal;

	public bool isInRange;
	public bool managed;

	public VaseType vase;

	/// <summary>
	/// Both constructors set trapLevel to 1 and clear the trap-added fight event, so getFightEvent
	/// falls back to the room's own fightEventType.
	/// </summary>
	public Room ()
	{
		trapLevel = 1;
		groupReplacement = null;
		fightEventTypeAddedByTrap = FightEventType.NONE;

	}

	public Room (int posX, int posY)
	{
		this.posX = posX;
		this.posY = posY;
		trapLevel = 1;
		groupReplacement = null;
		fightEventTypeAddedByTrap = FightEventType.NONE;
	}


	public int posX {
		get;
		set;
	}

	public int posY {
		get;
		set;
	}

	/// <summary>
	/// Used as a position in GameModel.Instance.roomTypeList: getRoomType returns the element at
	/// this index.
	/// </summary>
	public int roomType {
		get;
		set;
	}

	public string roomImage {
		get;
		set;
	}

	public string customSkin {
		get;
		set;
	}

	public string customSoundOnCase {
		get;
		set;
	}

	/// <summary>
	/// When positive, getMonsterGroup replaces group with GameModel's group at this index and logs
	/// an error.
	/// </summary>
	public int monsterGroupId {
		get;
		set;
	}

	public Group group {
		get;
		set;
	}

	public GroupReplacement groupReplacement {
		get;
		set;
	}

	public int trapId {
		get;
		set;
	}

	public int trapLevel {
		get;
		set;
	}


	public bool isEntrance {
		get;
		set;
	}

	public bool hasKey {// with key
		get;
		set;
	}

	public bool hasDoor {
		get;
		set;
	}

	public bool hasMagicDoor {
		get;
		set;
	}

	public string password {
		get;
		set;
	}

	public bool hasTreasure {
		get;
		set;
	}

	public SignPanel signPanel {
		get;
		set;
	}

	public Dialog dialog {
		get;
		set;
	}

	public Dialog alternativeDialog {
		get;
		set;
	}

	public List<Dialog> alternativeDialogList {
		get;
		set;
	}

	public string imageDialog {
		get;
		set;
	}

	public SecondaryEvent secondaryEvent {
		get;
		set;
	}



	/// <summary>
	/// Shallow copy: reference members such as group, dialog and toggleSwitch are shared with the
	/// clone.
	/// </summary>
	public object Clone ()
	{
		return MemberwiseClone ();
	}

	/// <summary>
	/// Only coordinates take part, so two rooms with different content but equal posX/posY compare
	/// equal.
	/// </summary>
	public override bool Equals (object obj)
	{
		if (obj == null) {
			return false;
		}
		Room r = (Room)obj;
		return r.posX == posX && r.posY == posY;
	}

	/// <summary>
	/// For example, (2, 3) gives 2 × 999 + 3 = 2001; this matches Equals because both use only posX
	/// and posY.
	/// </summary>
	public override int GetHashCode ()
	{
		return posX * 999 + posY;
	}

	public override string ToString ()
	{
		return string.Format ("[Room: posX={0}, posY={1}, roomType={2}, roomImage={3}, customSkin={4}, isEntrance={5}, monsterGroupId={6}, group={7}, trapId={8}, trapLevel={9}, hasTreasure={10}, dialog={11}, imageDialog={12}]", posX, posY, roomType, roomImage, customSkin, isEntrance, monsterGroupId, group, trapId, trapLevel, hasTreasure, dialog, imageDialog);
	}


	public string coordsAsString ()
	{
		return posX + "/" + posY;
	}

	public string getOpenWaysInfo ()
	{
		return "top : " + canGoTop () + " left : " + canGoLeft () + " b : " + canGoBottom () + " r ; " + canGoRight ();
	}


	/// <summary>
	/// Manhattan distance: rooms at (1,1) and (4,3) are 3 + 2 = 5 apart.
	/// </summary>
	public int getDistanceToRoom (Room room)
	{
		return System.Math.Abs (posX - room.posX) + System.Math.Abs (posY - room.posY);
	}

	/// <summary>
	/// Logs and returns null when roomType is not a valid index into roomTypeList.
	/// </summary>
	public RoomType getRoomType ()
	{
		if (roomTypeAfterReveal != null) {
			return roomTypeAfterReveal;
		}

		if (GameModel.Instance.roomTypeList.Count <= roomType) {
			Debug.Log ("roomtype " + roomType + " not exist");
			return null;
		}

		return GameModel.Instance.roomTypeList.ElementAt (roomType);
	}

	public void cleanRoomTypeAfterReveal ()
	{
		this.roomTypeAfterReveal = null;
	}

	public void setRoomType (int newRoomType)
	{
		roomType = newRoomType;
	}

	/// <summary>
	/// Rooms linked to a toggle-switch action keep their stored layout. Otherwise the open ways
	/// DungeonModel reports for this position become the override layout, and roomType itself is
	/// left unchanged.
	/// </summary>
	public void recalculateRoomType ()
	{
		if (hasAToggleSwitchAction ()) {
			return;
		}

		CellWays cellWaysFromFacebook = DungeonModel.Instance.getOpenCellWaysOfPos (posX, posY);

		RoomType newRoomTypeAfterReveal = RoomType.getRoomTypeForAccess (cellWaysFromFacebook);
		this.roomTypeAfterReveal = newRoomTypeAfterReveal;
	}

	public bool canGoTop ()
	{
		return getRoomType ().top;
	}

	public bool canGoRight ()
	{
		return getRoomType ().right;
	}

	public bool canGoBottom ()
	{
		return getRoomType ().bottom;
	}

	public bool canGoLeft ()
	{
		return getRoomType ().left;
	}


	public int getNumberOfExit ()
	{
		int numberOfExits = 0;

		if (canGoLeft ()) {
			numberOfExits++;
		}

		if (canGoTop ()) {
			numberOfExits++;
		}

		if (canGoRight ()) {
			numberOfExits++;
		}

		if (canGoBottom ()) {
			numberOfExits++;
		}

		return numberOfExits;
	}

	/// <summary>
	/// Reads the current exits (override included), clears one side and stores the matching
	/// catalogue entry's roomId in roomType. For example, exits top and right with RIGHT closed
	/// look up the top-only type. An undefined direction leaves the room unchanged, and the
	/// override field is not touched.
	/// </summary>
	public void closeExit (CaseDirection direction)
	{
		CellWays cellWays = CellWays.cellWayFromRoom (this);
		cellWays.right = canGoRight ();
		cellWays.left = canGoLeft ();
		cellWays.bottom = canGoBottom ();
		cellWays.top = canGoTop ();
		switch (direction) {
		case CaseDirection.TOP:
			cellWays.top = false;
			break;
		case CaseDirection.BOTTOM:
			cellWays.bottom = false;
			break;
		case CaseDirection.LEFT:
			cellWays.left = false;
			break;
		case CaseDirection.RIGHT:
			cellWays.right = false;
			break;
		default:
			Debug.Log ("Error, direction " + direction + " not defined");
			return;
		}

		roomType = RoomType.getRoomTypeForAccess (cellWays).roomId;
	}


	/// <summary>
	/// Only a room whose linked action is of type NOTHING and not yet revealed is inaccessible.
	/// </summary>
	public bool isRoomAccessible ()
	{
		if (hasAToggleSwitchAction () && toggleSwitchActionLinked.toggleSwitchType == ToggleSwitchType.NOTHING && !isRevealedByToggle) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// HIDE_MONSTER_GROUP hides the group once revealed, and REVEAL_MONSTER_GROUP hides it until
	/// revealed. Otherwise a group exists when monsterGroupId is positive or group holds at least
	/// one positioned monster.
	/// </summary>
	public bool hasAGroup ()
	{
		if (hasAToggleSwitchAction ()) {
			// case group
			if (toggleSwitchActionLinked.toggleSwitchType == ToggleSwitchType.HIDE_MONSTER_GROUP && isRevealedByToggle) {
				return false;
			}

			if (toggleSwitchActionLinked.toggleSwitchType == ToggleSwitchType.REVEAL_MONSTER_GROUP && !isRevealedByToggle) {
				return false;
			}

		}
		return monsterGroupId > 0 || (group != null && group.monsterInPositionList.Count > 0);
	}

	/// <summary>
	/// A replacement whose condition the player meets wins. Otherwise an empty group is created on
	/// first access and kept on the room.
	/// </summary>
	public Group getMonsterGroup ()
	{
		if (groupReplacement != null && groupReplacement.doesPlayerRespectCondition ()) {
			return groupReplacement.group;
		}

		if (group == null) {
			group = new Group ();
		}

		if (monsterGroupId > 0) {
			Debug.LogError ("You shoudn't use this property anymore !!");
			group = GameModel.Instance.groupList.ElementAt (monsterGroupId);
		}

		return group;
	}

	/// <summary>
	/// Applies the same reveal rules as hasAGroup to HIDE_TRAP and REVEAL_TRAP; after that, a
	/// positive trapId means a trap.
	/// </summary>
	public bool hasATrap ()
	{
		if (hasAToggleSwitchAction ()) {
			// trap
			if (toggleSwitchActionLinked.toggleSwitchType == ToggleSwitchType.HIDE_TRAP && isRevealedByToggle) {
				return false;
			}

			if (toggleSwitchActionLinked.toggleSwitchType == ToggleSwitchType.REVEAL_TRAP && !isRevealedByToggle) {
				return false;
			}
		}
		return trapId > 0;
	}

	/// <summary>
	/// trapId must be a valid index into GameModel.Instance.trapList.
	/// </summary>
	public Trap getTrap ()
	{
		return GameModel.Instance.trapList.ElementAt (trapId);
	}

	/// <summary>
	/// With an alternative dialog, the room has a dialog when the initial one is still visible or
	/// the alternative meets its conditions. Without one, a sentence list on the initial dialog is
	/// enough.
	/// </summary>
	public bool hasADialog ()
	{
		if (alternativeDialog != null) {
			// gestion des criteres du dialogue !!
			// quand on a le dialogue alternatif
			// alors l'autre n'est plus visible !!
			if (isInitialDialogVisible () || hasAnAlternativeDialogRespectCondition ()) {
				return true;
			}
			return false;

		} else {
			return dialog != null && dialog.dialogSentenceList != null || hasAnAlternativeDialogRespectCondition ();
		}
	}

	public bool hasAnEventOnFight ()
	{
		return !(getFightEvent () == FightEventType.NONE);
	}


	/// <summary>
	/// A trap-added event overrides the room's own event until cleanDynamicData resets it to NONE.
	/// </summary>
	public FightEventType getFightEvent ()
	{
		if (fightEventTypeAddedByTrap != FightEventType.NONE) {
			return fightEventTypeAddedByTrap;
		}

		return fightEventType;
	}

	public bool isInitialDialogVisible ()
	{
		if (dialog == null || dialog.dialogSentenceList == null) {
			return false;
		}

		// si on a deja lu le dialogue alternatif
		// on ne doit plus avoir le premier dialogue
		if (alternativeDialog != null && PlayerModel.Instance.hasAlreadyReadDialog (alternativeDialog)) {
			return false;
		}

		return dialog.isDialogVisible ();
	}

	public bool hasAnAlternativeDialogRespectCondition ()
	{
		if (alternativeDialog == null || alternativeDialog.dialogSentenceList == null) {
			return false;
		}

		// si on a deja lu le dialogue initial
		// on ne doit plus avoir le dialogue alternatif
		if (dialog != null && PlayerModel.Instance.hasAlreadyReadDialog (dialog)) {
			return false;
		}

		return alternativeDialog.isDialogVisible ();
	}

	public bool hasReadAlternativeDialog ()
	{
		if (alternativeDialog == null || alternativeDialog.dialogSentenceList == null) {
			return false;
		}

		return alternativeDialog.doesPlayerHasReadThisDialog ();
	}


	public bool hasSecondaryEvent ()
	{
		return !(secondaryEvent == null);
	}

	/// <summary>
	/// A mechanism is any of door, key, sign panel, treasure, magic door or entrance; only the key
	/// check applies a reveal rule.
	/// </summary>
	public bool hasAMecanism ()
	{
		return hasADoor () || hasAKey () || hasASignPanel () || hasATreasure () || hasAMagicDoor () || isEntrance;
	}

	public bool hasAKey ()
	{
		if (hasAToggleSwitchAction () && toggleSwitchActionLinked.toggleSwitchType == ToggleSwitchType.REVEAL_KEY && !isRevealedByToggle) {
			return false;
		}
		return hasKey;
	}

	public bool hasADoor ()
	{
		return hasDoor;
	}

	public bool hasAMagicDoor ()
	{
		return hasMagicDoor;
	}

	public bool hasATreasure ()
	{
		return hasTreasure;
	}

	public bool hasAToggleSwitch ()
	{

		// A switch waiting for a REVEAL_SWITCH action counts as absent until revealed.
		if (hasAToggleSwitchAction () && toggleSwitchActionLinked.toggleSwitchType == ToggleSwitchType.REVEAL_SWITCH && !isRevealedByToggle) {
			return false;
		}

		return !(toggleSwitch == null);
	}

	public bool hasAToggleSwitchAction ()
	{
		return !(toggleSwitchActionLinked == null);
	}

	public bool isToogleActionValid ()
	{
		return getToggleActionErrorKey () == null;
	}

	/// <summary>
	/// Returns an error key naming what the linked action needs but the room lacks, or null when
	/// nothing is missing. REVEAL_SECRET_PASSAGE and unlisted types need nothing. The group check
	/// goes through getMonsterGroup, which may create or replace group.
	/// </summary>
	public string getToggleActionErrorKey ()
	{
		if (toggleSwitchActionLinked == null) {
			return null;
		}

		string errorKey = null;

		switch (toggleSwitchActionLinked.toggleSwitchType) {
		case ToggleSwitchType.REVEAL_SECRET_PASSAGE:
			return null;

		case ToggleSwitchType.HIDE_MONSTER_GROUP:
		case ToggleSwitchType.REVEAL_MONSTER_GROUP:
			if (getMonsterGroup ().monsterInPositionList.Count == 0) {
				errorKey = "NO_MONSTER_GROUP_IN_THIS_ROOM";
			}
			break;

		case ToggleSwitchType.HIDE_TRAP:
		case ToggleSwitchType.REVEAL_TRAP:
			if (trapId == 0) {
				errorKey = "NO_TRAP_IN_THIS_ROOM";
			}
			break;

		case ToggleSwitchType.REVEAL_KEY:
			if (!hasKey) {
				errorKey = "NO_KEY_IN_THIS_ROOM";
			}
			break;

		case ToggleSwitchType.REVEAL_SWITCH:
			if (toggleSwitch == null) {
				errorKey = "NO_SWITCH_IN_THIS_ROOM";
			}
			break;
		}

		return errorKey;
	}

	public bool hasAPortal ()
	{
		// la salle de destination vers le portail
		// n'a pas de portal object
		return portal != null || linkedToPortalId > 0;
	}

	/// <summary>
	/// The portal object's id takes priority over linkedToPortalId.
	/// </summary>
	public int getPortalId ()
	{
		if (portal != null) {
			return portal.portalId;
		}
		return linkedToPortalId;
	}

	public bool hasASignPanel ()
	{
		return !(signPanel == null);
	}

	/// <summary>
	/// Like isEmpty, but dialogs and a linked toggle-switch action do not count as blockers.
	/// </summary>
	public bool hasNothingBlockerInTheCase ()
	{
		return !isEntrance && !hasTreasure && !hasATrap () && !hasAGroup () && !hasADoor () && !hasAKey ()
		&& !hasSecondaryEvent () && !hasASignPanel () && !hasAToggleSwitch () && !hasAToggleSwitch ()
		&& !hasAPortal () && !hasAMagicDoor () && vase == VaseType.NONE;
	}

	public bool isEmpty ()
	{
		return !isEntrance && !hasTreasure && !hasATrap () && !hasAGroup () && !hasADialog () && !hasADoor () && !hasAKey ()
		&& !hasSecondaryEvent () && !hasASignPanel () && !hasAToggleSwitch () && !hasAToggleSwitch () && !hasAToggleSwitchAction ()
		&& !hasAPortal () && !hasAMagicDoor () && vase == VaseType.NONE;
	}

	/// <summary>
	/// Removes the trap and both group references, then resets runtime state through
	/// cleanDynamicData.
	/// </summary>
	public void clean ()
	{
		trapId = 0;
		monsterGroupId = 0;
		group = null;
		cleanDynamicData ();
	}

	/// <summary>
	/// Resets the override layout, the generated secondary event, the reveal flag and the
	/// trap-added fight event, and leaves the other content fields untouched.
	/// </summary>
	public void cleanDynamicData ()
	{
		roomTypeAfterReveal = null;
		secondaryEvent = null;
		isRevealedByToggle = false;
		fightEventTypeAddedByTrap = FightEventType.NONE;
	}

	/// <summary>
	/// A posX - room.posX of -1 means the target is one column to the right. Both rooms must then
	/// have the facing exits open, so this room must canGoRight and the target must canGoLeft. When
	/// neither coordinate differs by exactly one, the result is false.
	/// </summary>
	public bool hasAnAccessToRoom (Room room)
	{
		if (posX - room.posX == -1) {
			// target is on the right
			return canGoRight () && room.canGoLeft ();
		} else if (posX - room.posX == 1) {
			// target is on the left
			return canGoLeft () && room.canGoRight ();
		} else if (posY - room.posY == -1) {
			// target is on the top
			return canGoTop () && room.canGoBottom ();
		} else if (posY - room.posY == 1) {
			// target is on the bottom
			return canGoBottom () && room.canGoTop ();
		} else {
			return false;
		}
	}

	/// <summary>
	/// A custom skin is used if Resources.Load finds it under the theme folder. Otherwise the image
	/// is room_&lt;roomId&gt;_&lt;n&gt;, with n random in 1..count, and the count comes from the
	/// theme entry at index theme - 1 (theme 0 also uses index 0). For example, theme 2, roomId 5
	/// and 3 images give sprites/mapping/theme_2/room_5_k with k in 1..3.
	/// </summary>
	public void generateImage (Dungeon dungeon)
	{
		string prefix = "sprites/mapping/theme_" + dungeon.theme + "/";

		if (customSkin != null) {

			if ((Resources.Load (prefix + customSkin)) != null) {
				Debug.Log ("load custom skin : " + customSkin);
				roomImage = prefix + customSkin;
				return;
			} else {
				Debug.Log ("WARNING : custom skin not found : " + prefix + customSkin);
			}

		}

		int themeMin = 0;

		if (dungeon.theme > 0) {
			themeMin = (dungeon.theme - 1);
		}

		DungeonTheme dungeonTheme = GameModel.Instance.dungeonThemeList.ElementAt (themeMin);
		int nbImage = dungeonTheme.getNumberOfImageAvailableForRoomType (getRoomType ().roomId);

		int chooseImage = Random.Range (1, nbImage + 1); //choose a random number ramin image in file

		string image = "room_" + getRoomType ().roomId + "_" + chooseImage;
		roomImage = prefix + image;
	}

}

public class RoomType
{
	public RoomType ()
	{
	}

	public int roomId {
		get;
		set;
	}

	public bool top {
		get;
		set;
	}

	public bool right {
		get;
		set;
	}

	public bool bottom {
		get;
		set;
	}

	public bool left {
		get;
		set;
	}

	/// <summary>
	/// Returns the catalogue entry with the same exits plus the given side opened; an unlisted
	/// direction returns the entry matching the current exits.
	/// </summary>
	public RoomType getNewRoomTypeByOpenAccess (CaseDirection directionToOpen)
	{

		switch (directionToOpen) {
		case CaseDirection.TOP:
			return getRoomTypeForAccess (true, right, bottom, left);
		case CaseDirection.RIGHT:
			return getRoomTypeForAccess (top, true, bottom, left);
		case CaseDirection.BOTTOM:
			return getRoomTypeForAccess (top, right, true, left);
		case CaseDirection.LEFT:
			return getRoomTypeForAccess (top, right, bottom, true);
		default:
			return getRoomTypeForAccess (top, right, bottom, left);
		}
	}

	public int getNumberOfExit ()
	{
		int numberOfExits = 0;

		if (top) {
			numberOfExits++;
		}

		if (left) {
			numberOfExits++;
		}

		if (bottom) {
			numberOfExits++;
		}

		if (right) {
			numberOfExits++;
		}

		return numberOfExits;
	}

	/// <summary>
	/// Linear search for the first catalogue entry with exactly these four flags. With no match
	/// this overload logs and returns the element at index 14, the bool overload returns index 0,
	/// and getRoomTypeForPropositionWithAccess returns null.
	/// </summary>
	public static RoomType getRoomTypeForAccess (CellWays cellWays)
	{

		foreach (RoomType roomType in GameModel.Instance.roomTypeList) {
			if (roomType.top == cellWays.top && roomType.right == cellWays.right && roomType.bottom == cellWays.bottom && roomType.left == cellWays.left) {
				return roomType;
			}
		}

		Debug.LogError ("error, this room isn't find");
		return GameModel.Instance.roomTypeList.ElementAt (14);
	}


	public static RoomType getRoomTypeForPropositionWithAccess (CellWays cellWays)
	{

		foreach (RoomType roomType in GameModel.Instance.roomTypeList) {
			if (roomType.top == cellWays.top && roomType.right == cellWays.right && roomType.bottom == cellWays.bottom && roomType.left == cellWays.left) {
				return roomType;
			}
		}

		return null;
	}

	public static RoomType getRoomTypeForAccess (bool top, bool right, bool bottom, bool left)
	{

		foreach (RoomType roomType in GameModel.Instance.roomTypeList) {
			if (roomType.top == top && roomType.right == right && roomType.bottom == bottom && roomType.left == left) {
				return roomType;
			}
		}

		Debug.LogError ("error, this room isn't find");
		return GameModel.Instance.roomTypeList.ElementAt (0);
	}
}

public class Trap : ObjectWithCaract
{
	public Trap ()
	{
		animationId = 0;
		addFightEventOnGroup = FightEventType.NONE;
	}

	public int trapId {
		get;
		set;
	}

	public DamageType damageType {
		get;
		set;
	}

	public string name {
		get;
		set;
	}

	public int fxAnimationId {
		get;
		set;
	}

	public int target {
		get;
		set;
	}

	public bool singleActivation {
		get;
		set;
	}

	public int damage {
		get;
		set;
	}

	public int pl_damage {
		get;
		set;
	}

	public int effectId {
		get;
		set;
	}

	public int effectPourcent {
		get;
		set;
	}

	public int pl_effectPourcent {
		get;
		set;
	}

	public int animationId {
		get;
		set;
	}

	public bool specialCast {
		get;
		set;
	}

	public bool shootProjectiles {
		get;
		set;
	}

	public FightEventType addFightEventOnGroup {
		get;
		set;
	}

	public int themeMin {
		get;
		set;
	}

	public string customTriggerSound {
		get;
		set;
	}

	public string getSpritePath ()
	{
		return "sprites/traps/" + name;
	}

	public bool doesTrapApplyDamage ()
	{
		return damage > 0;
	}

	/// <summary>
	/// Reads the life, mana and stamina values inherited from ObjectWithCaract, not effectId.
	/// </summary>
	public bool doesTrapApplyEffect ()
	{
		return life != 0 || mana != 0 || stamina != 0;
	}

	/// <summary>
	/// Level 1 gives the base value; for example, damage 10 and pl_damage 4 at level 3 give 10 + 4
	/// × 2 = 18. getEffectPourcent scales the same way.
	/// </summary>
	public int getDamage (int level)
	{
		return damage + pl_damage * (level - 1);
	}

	public int getEffectPourcent (int level)
	{
		return effectPourcent + ((level - 1) * pl_effectPourcent);
	}
}

public class Treasure
{
	/// <summary>
	/// A new treasure starts at itemLevel 1 with an empty dropList.
	/// </summary>
	public Treasure ()
	{
		this.itemLevel = 1;
		dropList = new List<int> ();
	}

	public int gold {
		get;
		set;
	}

	public int numberOfItems {
		get;
		set;
	}

	public int itemLevel {
		get;
		set;
	}

	public List<int> dropList {
		get;
		set;
	}
}
