/*
 * Shows one manor floor in the quest window. loadFloor sets the theme-based art for the floor,
 * doors and treasure room, then locks or unlocks the floor from the progress percent. The floor
 * whose threshold equals the progress is marked current. validateAction and loadLevel pass the
 * floor number to manorMain to start it, while isLocked comes from the base class.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManorFloorLevel : ButtonMenuSelectable {

	public Image floorImage;
	public Text floorText;

	public GameObject lockContainer;
	public Image closedDoor;
	public Image openedDoor;

	public Image treasureRoomImage1;
	public Image treasureRoomImage3;
	public Image treasureRoomImage5;

	public Image treasureImage;

	public Button enterButton;

	//1 = act1, 2=act2 etc
	public int theme = 1;

	/// <summary>
	/// Set by loadFloor and passed to launchLevel; it stays 1 until a floor is loaded.
	/// </summary>
	private int floor = 1;

	// Use this for initialization
	void Start() {
        base.Start();
    }

	// Update is called once per frame
	void Update() {

	}

	void LateUpdate() {
		base.LateUpdate();
		// With a gamepad, an unlocked floor shows its enter button only while it is selected. A
		// locked floor keeps the button hidden as lockFloor left it.
		if (!isLocked && DevUtils.hasAGamePad() && enterButton != null) {
			enterButton.gameObject.SetActive(isSelected);
		}
	}

	public void loadFloor(int floor, int pourcentAchieved) {

		this.floor = floor;
		floorImage.sprite = Resources.Load<Sprite>("sprites/campaign/manor/floors/theme_" + theme + "/Floor" + floor);
		closedDoor.sprite = Resources.Load<Sprite>("sprites/campaign/manor/floors/theme_" + theme + "/door_closed");
		openedDoor.sprite = Resources.Load<Sprite>("sprites/campaign/manor/floors/theme_" + theme + "/door_open");

		// Only the first treasure-room image is null-checked, so either all three are assigned or
		// none of them is.
		if (treasureRoomImage1 != null) {
			treasureRoomImage1.gameObject.SetActive(false);
			treasureRoomImage3.gameObject.SetActive(false);
			treasureRoomImage5.gameObject.SetActive(false);

			// Floors 1 and 2 use room 1, floors 3 and 4 use room 3, and floor 5 and above use room
			// 5.
			if (floor <= 2) {
				treasureRoomImage1.gameObject.SetActive(true);
				treasureRoomImage1.sprite = Resources.Load<Sprite>("sprites/campaign/manor/floors/theme_" + theme + "/TreasureRoom1");
			} else if (floor <= 4) {
				treasureRoomImage3.gameObject.SetActive(true);
				treasureRoomImage3.sprite = Resources.Load<Sprite>("sprites/campaign/manor/floors/theme_" + theme + "/TreasureRoom3");
			} else {
				treasureRoomImage5.gameObject.SetActive(true);
				treasureRoomImage5.sprite = Resources.Load<Sprite>("sprites/campaign/manor/floors/theme_" + theme + "/TreasureRoom5");
			}
		}

		if (floorText != null) {
			floorText.text = Strings.Get("FLOOR") + " " + floor;
		}

		// Each floor needs (floor-1)*20 percent. At 40%, floors 1 to 3 (needing 0, 20 and 40)
		// open, and floors 4 and 5 (needing 60 and 80) lock. Floor 0 is never locked.
		if (pourcentAchieved < (floor - 1) * 20 && floor != 0) {
			lockFloor();
			return;
		}

		unlockFloor();
		// An exact match marks the floor to play next: at 40%, only floor 3 becomes current.
		if (pourcentAchieved == (floor - 1) * 20) {
			setAsCurrentFloor();
		}
	}

	public void lockFloor() {
		isLocked = true;
		lockContainer.SetActive(true);
		closedDoor.gameObject.SetActive(true);
		openedDoor.gameObject.SetActive(false);
		if (enterButton != null) {
			enterButton.gameObject.SetActive(false);
		}
		treasureImage.sprite = Resources.Load<Sprite>("sprites/campaign/manor/treasure_closed");
	}

	public void unlockFloor() {
		isLocked = false;
		lockContainer.SetActive(false);
		closedDoor.gameObject.SetActive(false);
		openedDoor.gameObject.SetActive(true);
		if (enterButton != null) {
			enterButton.gameObject.SetActive(true);
		}

		treasureImage.sprite = Resources.Load<Sprite>("sprites/campaign/manor/treasure_open");
	}

	/// <summary>
	/// Runs after unlockFloor, so isLocked stays false and the enter button stays visible. Only the
	/// treasure sprite goes back to closed.
	/// </summary>
	public void setAsCurrentFloor() {
		lockContainer.SetActive(false);
		closedDoor.gameObject.SetActive(false);
		openedDoor.gameObject.SetActive(true);

		treasureImage.sprite = Resources.Load<Sprite>("sprites/campaign/manor/treasure_closed");
	}

	/// <summary>
	/// Overrides the base action hook so that confirming this entry launches its floor.
	/// </summary>
	public override void validateAction() {
		loadLevel();
	}

	public void loadLevel() {
		PlayerModel.Instance.manorMain.launchLevel(floor);
	}

}
