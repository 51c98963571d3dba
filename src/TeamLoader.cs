/*
 * The base for panels showing a team in five CharMenuInfo slots and opening the character detail
 * window. loadTeam takes the dungeon team in exploration and the player's team elsewhere.
 * GetCharacterInformationWindow tries its own field first, then the cached prefab, and finally a
 * new instance under the Menus object. Each branch also stores the window on the right menu so
 * both share one instance. manageTeam shows its help once and then opens the team modal.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using InControl;
using UnityEngine.SceneManagement;
public class TeamLoader : MonoBehaviour
{
public GameObject helpManage;
public bool enableInteraction = true;
public EquipmentMain characterInformationWindow;
public List<CharMenuInfo> charMenuInfoList;
private Team team;
public void loadTeam()
{
if (SceneManager.GetActiveScene().name == "ExplorationScene") {
team = DungeonModel.Instance.team;
} else {
team = PlayerModel.Instance.team;
}
// The five slots are fixed, so charMenuInfoList needs at least five entries. With 3 warriors,
// slots 3 and 4 get null; warriors beyond the fifth are not shown.
for (int i = 0; i < 5; i++) {
if (team.warriorList.Count > i) {
charMenuInfoList.ElementAt(i).loadWithWarrior(team.warriorList.ElementAt(i));
} else {
charMenuInfoList.ElementAt(i).loadWithWarrior(null);
}
}
}
public bool IsCharacterWindowOpen()
{
// With no window assigned, the check reports closed rather than failing.
if (characterInformationWindow == null) {
return false;
}
return characterInformationWindow.gameObject.activeSelf;
}
public EquipmentMain GetCharacterInformationWindow()
{
if (characterInformationWindow != null) {
PlayerModel.Instance.menusInstance.rightMenu.characterInformationWindow = characterInformationWindow;
return characterInformationWindow;
}
if (UnityCachePrefab.GetCharDetailInCache() != null) {
characterInformationWindow = UnityCachePrefab.GetCharDetailInCache().GetComponent<EquipmentMain>();
PlayerModel.Instance.menusInstance.rightMenu.characterInformationWindow = characterInformationWindow;
return characterInformationWindow;
}
// This is the last resort: the window is instantiated under Menus at local (0, 20, 0), and its
// scale is reset after reparenting.
Debug.LogError("NO CACHING charDetailWindow, let's create");
GameObject characterInformationWindowGameObject = (GameObject) Instantiate(Resources.Load("prefabs/menus/characterDetailforBoth"));
characterInformationWindowGameObject.transform.SetParent(PlayerModel.Instance.menusInstance.gameObject.transform);
characterInformationWindowGameObject.transform.localPosition = new Vector3(0f, 20f, 0f);
characterInformationWindowGameObject.transform.localScale = new Vector3(1f, 1f, 1f);
characterInformationWindow = characterInformationWindowGameObject.GetComponent<EquipmentMain>();
PlayerModel.Instance.menusInstance.rightMenu.characterInformationWindow = characterInformationWindow;
return characterInformationWindow;
}
public void manageTeam()
{
// The help is marked read when first shown, so later calls open only the modal.
if (!HelpService.hasReadHelp("manage1")) {
helpManage.SetActive(true);
HelpService.setHelpAsRead("manage1");
}
PlayerModel.Instance.menusInstance.myTeamModal.loadTeam();
PlayerModel.Instance.menusInstance.myTeamModal.showWithAnimation();
}
}
