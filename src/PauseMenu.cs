/*
 * A pause menu on the selectable-element base. Start hides the loading mask, shows friends off
 * mobile and achievements on mobile, and enables pad navigation when a pad exists. It also shows
 * the skin notice and hides every listed button on network-restricted builds. B closes it.
 * OpenScene delegates navigation to the shared Menus instance.
 */
using InControl;
using System.Collections.Generic;
using UnityEngine;
using SA.Common.Pattern;

public class PauseMenu : MenuWithSelectableElements
{
public GameObject friendsButton;
public GameObject achievementsButton;
public GameObject notifOnSkinContainer;
public List<GameObject> notAuthorizedInNoNetworkButtonList;
public GameObject loadingMask;
public void Start()
{
base.Start();
loadingMask.SetActive(false);
gameObjectToIgnoreInRaycastDetector = gameObject;
if (friendsButton != null) {
friendsButton.gameObject.SetActive(!DevUtils.isMobile());
// Achievements are toggled only when a friends button is also assigned.
if (achievementsButton != null) {
achievementsButton.gameObject.SetActive(DevUtils.isMobile());
}
}
isActive = DevUtils.hasAGamePad();
notifOnSkinContainer.SetActive(PlayerModel.Instance.player.ShouldDisplayNewOnSkinButton());
refreshSelectedElement();
if (DevUtils.IS_NETWORK_RESTRICTED) {
foreach (GameObject gameObjectNotAuthorized in notAuthorizedInNoNetworkButtonList) {
gameObjectNotAuthorized.SetActive(false);
}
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
public void OpenScene(string scene)
{
MenuButtonType menuButtonType = MenuService.getMenuButtonTypeForScene(scene);
// The mask appears only for targets MenuService calls accessible; for others OnButtonClick shows a
// notice instead.
if (loadingMask != null && MenuService.isButtonAccessible(menuButtonType)) {
loadingMask.SetActive(true);
}
PlayerModel.Instance.menusInstance.OnButtonClick(scene);
}
}
