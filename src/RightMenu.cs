/*
 * A right-side team panel extending TeamLoader. Start loads the team into the slots, picks the
 * mobile or desktop animator controller, then applies the collapse state. In LateUpdate the Y
 * binding opens the first living character's inventory. That is ignored while a focus popup is
 * open or the exploration view is moving.
 */
using UnityEngine;
using InControl;
using UnityEngine.UI;

public class RightMenu : TeamLoader
{
public Button manageButton;
private void Start()
{
loadTeam();
if (DevUtils.isMobile()) {
adaptCollapseForMobile();
} else {
setCollapseDefaultPosition();
}
// Set after the controller is chosen, since a new controller resets the parameters.
base.GetComponent<Animator>().SetBool("isClosed", PlayerModel.Instance.menuCollapse);
}
private void Update()
{
}
private void LateUpdate()
{
if (RaycastDetector.isAnyPopupWithFocusOpened()) {
return;
}
if (PlayerModel.Instance.exploMain != null && PlayerModel.Instance.exploMain.isMoving) {
return;
}
if (PlayerBindings.Instance.bindings.Y.WasPressed) {
openInventoryOfFirstCharacterAlive();
}
}
public void openInventoryOfFirstCharacterAlive()
{
// Dead warriors are skipped and only the first living one is opened; if all are dead, nothing
// happens.
foreach (CharMenuInfo charMenuInfo in charMenuInfoList) {
if (charMenuInfo.warrior.isDead()) {
continue;
}
charMenuInfo.OnMouseUp();
break;
}
}
public void adaptCollapseForMobile()
{
// Assigning a controller replaces the animator's parameters, which is why Start sets isClosed
// afterwards.
GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("animations/right_menu_mobile");
}
public void setCollapseDefaultPosition()
{
GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("animations/right_menu");
}
}
