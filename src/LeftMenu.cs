/*
 * A vertical left-side menu driven by the move up and down bindings. Start counts the direct
 * children into numberOfElements and collects grandchildren carrying ButtonMenuSelectable into
 * childrenList. It then shows or locks builder, arena, tavern, settings and skin from the
 * network-restriction, console, mobile, skin and gamepad flags. currentSelectedItem wraps at both
 * ends and skips locked buttons. refreshSelectedElement then marks the one entry at that position
 * as selected. While a focus popup is open, input is ignored and only the highlight is refreshed.
 */
using InControl;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class LeftMenu : MonoBehaviour
{
public GameObject builderContainer;
public GameObject arenaContainer;
public GameObject tavernContainer;
public GameObject settingsContainer;
public GameObject skinContainer;
public GameObject skinNewBanner;
public MenuButton builderButton;
public MenuButton arenaButton;
public MenuButton tavernButton;
public MenuButton settingsButton;
public MenuButton skinButton;
private TwoAxisInputControl filteredDirection;
private int currentSelectedItem;
private int numberOfElements;
public List<Transform> childrenList = new List<Transform>();
public void Start()
{
// The index is used both as a direct-child position and as a childrenList position. These line up
// only when every child contributes exactly one selectable grandchild.
numberOfElements = 0;
foreach (Transform child in gameObject.transform) {
numberOfElements++;
foreach (Transform childChild in child.transform) {
if (childChild.GetComponent<ButtonMenuSelectable>() != null) {
childrenList.Add(childChild);
}
}
}
builderContainer.SetActive(!DevUtils.IS_NETWORK_RESTRICTED);
arenaContainer.SetActive(!DevUtils.IS_NETWORK_RESTRICTED);
tavernContainer.SetActive(!DevUtils.IS_NETWORK_RESTRICTED);
settingsContainer.SetActive(DevUtils.isConsole() || DevUtils.IS_NETWORK_RESTRICTED);
skinContainer.SetActive(DevUtils.isMobile() && DevUtils.isSkinEnabled);
if (skinNewBanner != null) {
skinNewBanner.SetActive(PlayerModel.Instance.player.ShouldDisplayNewOnSkinButton());
}
// Lock flags mirror the visibility rules above so that keyboard and pad navigation skip the hidden
// entries.
builderButton.isLocked = DevUtils.IS_NETWORK_RESTRICTED;
arenaButton.isLocked = DevUtils.IS_NETWORK_RESTRICTED;
tavernButton.isLocked = DevUtils.IS_NETWORK_RESTRICTED;
settingsButton.isLocked = !(DevUtils.isConsole() || DevUtils.IS_NETWORK_RESTRICTED);
skinButton.isLocked = DevUtils.hasAGamePad() || DevUtils.IS_NETWORK_RESTRICTED;
filteredDirection = new TwoAxisInputControl();
// Stick input counts as pressed only past half deflection.
filteredDirection.StateThreshold = 0.5f;
refreshSelectedElement();
}
public void LateUpdate()
{
// While a popup holds focus, the highlight is kept current but the menu does not move.
if (RaycastDetector.isAnyPopupWithFocusOpened()) {
refreshSelectedElement();
return;
}
InputDevice inputDevice = InputManager.ActiveDevice;
filteredDirection?.Filter(inputDevice.Direction, Time.deltaTime);
if (PlayerBindings.Instance.bindings.move.Up.WasPressed) {
selectPrevious();
}
if (PlayerBindings.Instance.bindings.move.Down.WasPressed) {
selectNext();
}
}
public void selectPrevious()
{
decreaseCurrentSelectedItem();
// Steps keep going while the landed button is locked. With 5 entries, starting at 0 with entry 4
// locked, the index goes 4 and then 3.
while (childrenList.ElementAt(currentSelectedItem).GetComponent<MenuButton>().isLocked) {
decreaseCurrentSelectedItem();
}
refreshSelectedElement();
}
private void decreaseCurrentSelectedItem()
{
currentSelectedItem--;
// Wraps to the end: from 0 with 5 elements, the next value is 4.
if (currentSelectedItem < 0) {
currentSelectedItem = numberOfElements - 1;
}
}
public void selectNext()
{
increaseCurrentSelectedItem();
while (childrenList.ElementAt(currentSelectedItem).GetComponent<MenuButton>().isLocked) {
increaseCurrentSelectedItem();
}
refreshSelectedElement();
}
private void increaseCurrentSelectedItem()
{
currentSelectedItem++;
// Wraps to the start: from 4 with 5 elements, the next value is 0.
if (currentSelectedItem >= numberOfElements) {
currentSelectedItem = 0;
}
}
public void refreshSelectedElement()
{
int i = 0;
// Every selectable is cleared and only the one at position i equal to currentSelectedItem is set.
// A child without its own ButtonMenuSelectable passes the selection to every selectable grandchild
// it holds.
foreach (Transform child in gameObject.transform) {
if (child.GetComponent<ButtonMenuSelectable>() == null) {
foreach (Transform childChild in child.transform) {
if (childChild.GetComponent<ButtonMenuSelectable>() != null) {
childChild.GetComponent<ButtonMenuSelectable>().isSelected = false;
if (i == currentSelectedItem) {
childChild.GetComponent<ButtonMenuSelectable>().isSelected = true;
}
}
}
} else {
child.GetComponent<ButtonMenuSelectable>().isSelected = false;
if (i == currentSelectedItem) {
child.GetComponent<ButtonMenuSelectable>().isSelected = true;
}
}
i++;
}
}
}
