/*
 * An escape menu built on the selectable-element base. It picks which of its profile, friends,
 * achievements and quit buttons exist for the build and platform, and closes itself when the B
 * binding is pressed. Start runs the base setup and excludes this object from raycast detection.
 * It then adapts the buttons and turns gamepad navigation on only when a pad is present.
 * Recounting and highlighting come last, after button visibility is settled.
 */
using UnityEngine;
using InControl;
using SA.Common.Pattern;

public class EscapeMenu : MenuWithSelectableElements
{
public GameObject profileButton;
public GameObject friendsButton;
public GameObject achievementsButton;
public GameObject quitButton;
public void Start()
{
    base.Start();
    gameObjectToIgnoreInRaycastDetector = gameObject;
    AdaptButtonsToBuild();
    isActive = DevUtils.hasAGamePad();
    ReloadNumberOfElements();
    refreshSelectedElement();
}
public void AdaptButtonsToBuild()
{
// A menu without a friends button returns here, leaving every button as set in the scene.
if (friendsButton == null) {
return;
}
if (DevUtils.IS_NETWORK_RESTRICTED) {
profileButton.SetActive(false);
friendsButton.SetActive(false);
friendsButton.GetComponent<CustomButton>().isLocked = true;
achievementsButton.SetActive(false);
achievementsButton.GetComponent<CustomButton>().isLocked = true;
// On network-restricted builds, quit is shown and unlocked only on mobile; on desktop it is hidden
// and locked.
quitButton.SetActive(DevUtils.isMobile());
quitButton.GetComponent<CustomButton>().isLocked = !DevUtils.isMobile();
} else if (DevUtils.isMobile()) {
friendsButton.SetActive(true);
achievementsButton.SetActive(true);
quitButton.SetActive(true);
} else {
// On non-mobile builds the profile button is hidden on consoles, and achievements stay hidden and
// locked.
profileButton.SetActive(!DevUtils.isConsole());
friendsButton.SetActive(true);
friendsButton.GetComponent<CustomButton>().isLocked = false;
achievementsButton.SetActive(false);
achievementsButton.GetComponent<CustomButton>().isLocked = true;
quitButton.SetActive(true);
quitButton.GetComponent<CustomButton>().isLocked = false;
}
}
public void LateUpdate()
{
base.LateUpdate();
if (PlayerBindings.Instance.bindings.B.WasPressed)
{
Close();
}
}
public void Close()
{
this.gameObject.SetActive(false);
}
public void openSuccess()
{
Singleton<UM_GameServiceManager>.Instance.ShowAchievementsUI();
}
}
