/*
 * The top-level menu controller. It registers itself as PlayerModel.Instance.menusInstance, lays
 * out its panels for mobile or desktop, and polls a notification service when the profile is saved
 * online. Each LateUpdate reads the active scene name to drive the right menu's collapse animator,
 * the bottom bar and panel visibility. reloadMenu runs on the first frame and whenever the scene
 * moves into or out of MenuScene. Navigation goes through OnButtonClick, which records origin and
 * target in PlayerModel and checks MenuService accessibility. It then switches now or deferred,
 * and launchScene may redirect the target.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine.UI;

public class Menus : MonoBehaviour
{
public GameObject leftMenu;
public RightMenu rightMenu;
public BottomBar bottomBar;
public Button settingsButton;
public GameObject menuPanel;
public InfoContainer infoContainer;
public MyTeamModal myTeamModal;
public GameObject newBannerOnFriends;
public GameObject newBannerOnTavern;
public bool initialLoaded;
public bool loadedShowLeftAndRightMenu;
private NotificationsService notificationService;
private void Start()
{
// Other panels, such as PauseMenu and TeamLoader, reach this instance through PlayerModel, so it
// is set first.
PlayerModel.Instance.menusInstance = this;
initialLoaded = false;
if (DevUtils.isMobile()) {
adaptMenuForMobile();
} else {
setMenuDefaultPosition();
}
if (PlayerModel.Instance.player.onlineProfile != null && PlayerModel.Instance.player.onlineProfile.savedOnline)
{
notificationService = new NotificationsService(getNotificationsSuccess, getNotificationsFailed);
notificationService.Start();
}
}
private void Update()
{
// Once Update reports true, the reference is cleared and the service is no longer polled.
// getNotificationsSuccess reads notificationService.response, so it has to run before this
// clearing.
if (notificationService != null && notificationService.Update())
{
notificationService = null;
}
}
private void LateUpdate()
{
bool isCampaignScene = SceneManager.GetActiveScene().name == "CampaignScene";
bool isMenuScene = SceneManager.GetActiveScene().name == "MenuScene";
// This is effectively isMenuScene, since one scene name cannot equal both values.
bool isShowingMenu = !isCampaignScene && isMenuScene;
// The bottom bar is reloaded in campaign mode only when it is not already in that mode.
if (!bottomBar.isCampaignScene && isCampaignScene) {
bottomBar.load(true);
}
if (isCampaignScene) {
rightMenu.gameObject.SetActive(true);
PlayerModel.Instance.menuCollapse = true;
rightMenu.GetComponent<Animator>().SetBool("isClosed", PlayerModel.Instance.menuCollapse);
}
if (isMenuScene) {
rightMenu.gameObject.SetActive(true);
PlayerModel.Instance.menuCollapse = false;
rightMenu.GetComponent<Animator>().SetBool("isClosed", PlayerModel.Instance.menuCollapse);
}
// A reload happens on the first frame and on each flip. For example, moving from MenuScene to
// CampaignScene flips the value to false and reloads with isCampaignScene true.
if (isShowingMenu != loadedShowLeftAndRightMenu || initialLoaded == false) {
initialLoaded = true;
loadedShowLeftAndRightMenu = isShowingMenu;
reloadMenu(isCampaignScene);
}
// Exploration overrides the panels every frame and returns early, so the start binding below never
// toggles the escape menu there.
if (SceneManager.GetActiveScene().name == "ExplorationScene") {
bottomBar.gameObject.SetActive(false);
leftMenu.gameObject.SetActive(false);
rightMenu.gameObject.SetActive(true);
settingsButton.gameObject.SetActive(false);
PlayerModel.Instance.menuCollapse = true;
rightMenu.GetComponent<Animator>().SetBool("isClosed", PlayerModel.Instance.menuCollapse);
return;
} else {
// While Ctrl, G and T are held, EarlyAccessFixShortcut.GetTrash runs each frame, and a true result
// reloads the menu in non-campaign mode.
if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
{
if (Input.GetKey(KeyCode.G) && Input.GetKey(KeyCode.T))
{
if (EarlyAccessFixShortcut.GetTrash(infoContainer))
{
reloadMenu(false);
}
}
}
}
if (RaycastDetector.isAnyPopupWithFocusOpened()) {
return;
}
if (PlayerBindings.Instance.bindings.start.WasPressed) {
checkEscapeMenu();
}
}
public void checkEscapeMenu()
{
// Opening is refused in exploration while a modal is open; closing is always allowed.
if (!menuPanel.activeSelf) {
if (SceneManager.GetActiveScene().name == "ExplorationScene" && PlayerModel.Instance.exploMain.isAnyModalOpen()) {
return;
}
menuPanel.SetActive(true);
} else {
menuPanel.SetActive(false);
}
}
public void getNotificationsSuccess()
{
// The raw response text is mapped from JSON with LitJson.
NotificationsObjects response = LitJson.JsonMapper.ToObject<NotificationsObjects>(notificationService.response);
loadNotification(response);
}
public void getNotificationsFailed()
{
Debug.LogError("can't get notification");
}
private void loadNotification(NotificationsObjects response)
{
if (response == null)
{
return;
}
bool containsInvitation = false;
bool containsMatchRequest = false;
if (response.invitations != null)
{
containsInvitation = response.invitations.Count > 0;
}
if (response.matchRequests != null)
{
// The tavern banner shows if there is any invitation or any match request where it is the player's
// turn.
foreach (FriendMatchRequest friendMatchRequest in response.matchRequests)
{
if (FriendMatchUtils.IsYourTurnToPlay(friendMatchRequest))
{
containsMatchRequest = true;
}
}
}
bool showFriendBanner = containsInvitation || containsMatchRequest;
newBannerOnTavern.SetActive(showFriendBanner);
}
public void reloadMenu(bool isCampaignScene)
{
leftMenu.SetActive(loadedShowLeftAndRightMenu);
rightMenu.gameObject.SetActive(loadedShowLeftAndRightMenu);
settingsButton.gameObject.SetActive(loadedShowLeftAndRightMenu);
bottomBar.gameObject.SetActive(true);
bottomBar.load(isCampaignScene);
GetComponent<Animator>().SetBool("isClosed", PlayerModel.Instance.menuCollapse);
}
public void OnButtonClick(string scene)
{
if (scene.Equals("ESCAPE_MENU"))
{
checkEscapeMenu();
return;
}
if (scene.Equals("ProfileScene") && DevUtils.IS_NETWORK_RESTRICTED)
{
return;
}
// The current scene is stored as the return target; launchScene may overwrite it with the
// requested scene.
PlayerModel.Instance.viewToReachAfterConfiguration = SceneManager.GetActiveScene().name;
PlayerModel.Instance.currentScene = scene;
MenuButtonType menuButtonType = MenuService.getMenuButtonTypeForScene(scene);
if (!MenuService.isButtonAccessible(menuButtonType))
{
infoContainer.showInfo(Strings.Get("FEATURE_NOT_AVAILABLE"));
return;
}
// When the menu is expanded, the switch is deferred with Invoke rather than run inside this call,
// and the menu is marked collapsed. applySceneSwitch reads currentScene when it eventually runs.
if (!PlayerModel.Instance.menuCollapse)
{
Invoke("applySceneSwitch", 0f);
PlayerModel.Instance.menuCollapse = true;
} else {
applySceneSwitch();
}
}
public void quitGame()
{
// The demo event wipes data and loads the splash scene instead of quitting.
if (DevUtils.IS_DEMO_EVENT) {
PlayerService.eraseAllDatas();
SceneTransition.LoadScene("SplashScene");
return;
}
Application.Quit();
}
private void applySceneSwitch()
{
launchScene(PlayerModel.Instance.currentScene);
}
private void launchScene(string scene)
{
// Unavailable targets reset currentScene to MenuScene so that later switches do not reuse the
// marker.
if (scene.Equals("NOT_AVAILABLE"))
{
infoContainer.showInfo(Strings.Get("FEATURE_NOT_AVAILABLE"));
PlayerModel.Instance.currentScene = "MenuScene";
return;
}
else if (scene.Equals("CampaignScene") && PlayerModel.Instance.player.currentQuestNumber == 0)
{
Quest quest = GameModel.Instance.GetQuestList().ElementAt(0);
DungeonService.BeginDungeon(quest);
SceneTransition.LoadScene("ExplorationScene");
return;
}
else if (scene.Equals("BuilderScene") || scene.Equals("FriendsScene") || scene.Equals("ArenaScene"))
{
// In demo builds only the builder opens; friends and arena show a notice instead.
if (DevUtils.IS_DEMO) {
if (scene.Equals("BuilderScene")) {
Debug.Log("Oh it's a demo ? Let's go !");
} else {
infoContainer.showInfo(Strings.Get("FEATURE_NOT_AVAILABLE_IN_DEMO"));
return;
}
} else if (!PlayerModel.Instance.player.onlineProfile.alreadySaved())
{
PlayerModel.Instance.viewToReachAfterConfiguration = scene;
SceneTransition.LoadScene("ProfileScene");
return;
}
}
SceneTransition.LoadScene(scene);
}
public void adaptMenuForMobile()
{
// The mobile layout enlarges the side menus and modal and moves the panels to fit.
rightMenu.GetComponent<RectTransform>().localScale = new Vector2(1.2f, 1.2f);
rightMenu.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -30f);
leftMenu.GetComponent<RectTransform>().localScale = new Vector2(1.2f, 1.2f);
leftMenu.GetComponent<RectTransform>().anchoredPosition = new Vector2(85.0f, 0f);
infoContainer.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
menuPanel.GetComponent<RectTransform>().localScale = new Vector2(1.0f, 1.0f);
myTeamModal.GetComponent<RectTransform>().localScale = new Vector2(1.4f, 1.4f);
settingsButton.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
settingsButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(-35f, -22f);
}
public void setMenuDefaultPosition()
{
rightMenu.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
rightMenu.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
leftMenu.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
leftMenu.GetComponent<RectTransform>().anchoredPosition = new Vector2(70, 20.0f);
infoContainer.GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 25f);
menuPanel.GetComponent<RectTransform>().localScale = new Vector2(0.7f, 0.7f);
myTeamModal.GetComponent<RectTransform>().localScale = new Vector2(1.1f, 1.1f);
settingsButton.GetComponent<RectTransform>().localScale = new Vector2(0.7f, 0.7f);
settingsButton.GetComponent<RectTransform>().anchoredPosition = new Vector2(-19.6f, -16.8f);
}
}
