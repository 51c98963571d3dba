/*
 * Covers the main menu bar, the back action, the demo new-game keys and the save on quit, the
 * pause menu and the escape menu. NewMenus spawns Strings before Menus. Click calls OnButtonClick
 * and then runs one frame before reading the active scene, because a Unity scene load completes
 * only on a later frame.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	static Menus NewMenus()
	{
		TestWorld.Fresh();
		EngineHost.Spawn("Strings");
		Menus menus = EngineHost.Spawn<Menus>();
		EngineHost.RunFrames(1);
		return menus;
	}

	static string Click(Menus menus, string scene)
	{
		menus.OnButtonClick(scene);
		EngineHost.RunFrames(1);
		return SceneManager.GetActiveScene().name;
	}

	[Fact]
	public void MenuBarMovesToTheChosenScene()
	{
		Menus menus = NewMenus();
		Assert.Same(menus, PlayerModel.Instance.menusInstance);
		Assert.Equal("CraftScene", Click(menus, "CraftScene"));
	}

	[Fact]
	public void MenuBarGatesRefuseWithTheirMessageAndStay()
	{
		// Friends and arena refuse with the demo message and profile refuses silently. Shop
		// refuses with the general message until currentQuestNumber is 1, and an unknown target
		// reuses that message. Every refusal stays on Main, with currentScene left at MenuScene.
		Menus menus = NewMenus();
		Text info = menus.infoContainer.infoText;
		Assert.Equal("Main", Click(menus, "FriendsScene"));
		Assert.Equal(Strings.Get("FEATURE_NOT_AVAILABLE_IN_DEMO"), info.text);
		// The text is cleared between clicks so each check sees only the latest message, which
		// also lets the silent profile refusal be told apart.
		info.text = "";
		Assert.Equal("Main", Click(menus, "ArenaScene"));
		Assert.Equal(Strings.Get("FEATURE_NOT_AVAILABLE_IN_DEMO"), info.text);
		info.text = "";
		Assert.Equal("Main", Click(menus, "ProfileScene"));
		Assert.Equal("", info.text);
		Assert.Equal("Main", Click(menus, "ShopScene"));
		Assert.Equal(Strings.Get("FEATURE_NOT_AVAILABLE"), info.text);
		info.text = "";
		Assert.Equal("Main", Click(menus, "NOT_AVAILABLE"));
		Assert.Equal(Strings.Get("FEATURE_NOT_AVAILABLE"), info.text);
		Assert.Equal("MenuScene", PlayerModel.Instance.currentScene);
		Assert.True(menus.menuPanel.activeSelf);
		// ESCAPE_MENU toggles menuPanel instead of changing scene: two clicks hide it and then
		// show it again.
		Click(menus, "ESCAPE_MENU");
		Assert.False(menus.menuPanel.activeSelf);
		Click(menus, "ESCAPE_MENU");
		Assert.True(menus.menuPanel.activeSelf);
		PlayerModel.Instance.player.currentQuestNumber = 1;
		Assert.Equal("ShopScene", Click(menus, "ShopScene"));
	}

	[Fact]
	public void NewGameCampaignStartsTheFirstQuestRun()
	{
		Menus menus = NewMenus();
		Assert.Equal("ExplorationScene", Click(menus, "CampaignScene"));
	}

	[Fact]
	public void SceneWithMenuPutsTheMenuUnderItsContainerAndBackGoesToMenu()
	{
		TestWorld.Fresh();
		EngineHost.Spawn("SoundHelper");
		EngineHost.Spawn("UnityCachePrefab");
		GameObject container = EngineHost.Spawn("menuContainer#menuContainer");
		EngineHost.Spawn<SceneWithMenu>();
		// SceneWithMenu puts exactly one Menus under menuContainer and caches the menu in
		// UnityCachePrefab. Pad B then goes back to MenuScene.
		Assert.Single(container.transform.Cast<Transform>(), t => t.gameObject.GetComponents<Menus>().Length == 1);
		Assert.NotNull(UnityCachePrefab.GetMenuInCache());
		EngineHost.RunFrames(1);
		EngineHost.PressPad("B");
		EngineHost.RunFrames(1);
		Assert.Equal("MenuScene", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void BackIsRefusedOverHelpWhenDisabledAndTwiceWithin2Seconds()
	{
		TestWorld.Fresh();
		EngineHost.Spawn("SoundHelper");
		SceneWithBack scene = EngineHost.Spawn<SceneWithBack>();
		// The back scene is kept across loads, so the same component can still be called after the
		// first back succeeds.
		UnityEngine.Object.DontDestroyOnLoad(scene.gameObject);
		GameObject help = EngineHost.Spawn("help#helpWindow");
		// Order matters. An open help window refuses back, and so does the disabled flag. With
		// back enabled and shouldBackToCampaign set, back reaches CampaignScene and clears the
		// flag. An immediate second back is refused by the 2-second guard.
		scene.Back();
		Assert.Equal("Main", SceneManager.GetActiveScene().name);
		help.SetActive(false);
		scene.isBackEnabled = false;
		scene.Back();
		Assert.Equal("Main", SceneManager.GetActiveScene().name);
		scene.isBackEnabled = true;
		PlayerModel.Instance.shouldBackToCampaign = true;
		scene.Back();
		Assert.Equal("CampaignScene", SceneManager.GetActiveScene().name);
		Assert.False(PlayerModel.Instance.shouldBackToCampaign);
		scene.Back();
		Assert.Equal("CampaignScene", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void DemoCtrlF5StartsANewGameAndQuitSavesWithBackup()
	{
		string dir = TestWorld.Fresh();
		EngineHost.Spawn<GenericScene>();
		PlayerModel.Instance.player.gold = 999;
		// Quit writes player.json and a copy under backup. Ctrl+F5 then restarts at SplashScene
		// with a new player whose gold is 50, not the 999 just set.
		EngineHost.Quit();
		Assert.True(File.Exists(Path.Combine(dir, "player.json")));
		Assert.True(File.Exists(Path.Combine(dir, "backup", "player.json")));
		EngineHost.PressKeys(KeyCode.LeftControl, KeyCode.F5);
		EngineHost.RunFrames(1);
		Assert.Equal("SplashScene", SceneManager.GetActiveScene().name);
		Assert.Equal(50, PlayerModel.Instance.player.gold);
	}

	[Fact]
	public void PauseMenuOpensOnceUnderCanvasRoutesThroughMenusAndClosesOnB()
	{
		Menus menus = NewMenus();
		CloseButton closeButton = EngineHost.Spawn<CloseButton>();
		// OpenPause is called twice to show that only one PauseMenu is created under Canvas.
		closeButton.OpenPause();
		closeButton.OpenPause();
		EngineHost.RunFrames(1);
		PauseMenu[] pauseMenus = GameObject.Find("Canvas").transform.Cast<Transform>().SelectMany(t => t.gameObject.GetComponents<PauseMenu>()).ToArray();
		PauseMenu pauseMenu = Assert.Single(pauseMenus);
		Assert.All(pauseMenu.notAuthorizedInNoNetworkButtonList, button => Assert.False(button.activeSelf));
		// Opening a scene from pause goes through Menus, so a refused friends scene shows the demo
		// message in the menu bar and leaves the loading mask on.
		pauseMenu.OpenScene("FriendsScene");
		EngineHost.RunFrames(1);
		Assert.Equal(Strings.Get("FEATURE_NOT_AVAILABLE_IN_DEMO"), menus.infoContainer.infoText.text);
		Assert.True(pauseMenu.loadingMask.activeSelf);
		EngineHost.PressPad("B");
		EngineHost.RunFrames(1);
		Assert.False(pauseMenu.gameObject.activeSelf);
	}

	[Fact]
	public void EscapeMenuHidesAndLocksTheOnlineButtonsOfTheBuild()
	{
		TestWorld.Fresh();
		EscapeMenu escapeMenu = EngineHost.Spawn<EscapeMenu>();
		EngineHost.RunFrames(1);
		// In this build, profile and friends are hidden, friends and achievements are locked, and
		// quit stays usable and unlocked. The escape menu also names itself as the object the
		// raycast detector ignores.
		Assert.False(escapeMenu.profileButton.activeSelf);
		Assert.False(escapeMenu.friendsButton.activeSelf);
		Assert.True(escapeMenu.friendsButton.GetComponent<CustomButton>().isLocked);
		Assert.True(escapeMenu.achievementsButton.GetComponent<CustomButton>().isLocked);
		Assert.True(escapeMenu.quitButton.activeSelf);
		Assert.False(escapeMenu.quitButton.GetComponent<CustomButton>().isLocked);
		Assert.Same(escapeMenu.gameObject, escapeMenu.gameObjectToIgnoreInRaycastDetector);
	}
}
