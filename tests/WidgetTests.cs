/*
 * Exercises the game's UI widgets against the engine host: localized string lookup, confirm and
 * info dialogs, paged end screens, linked help windows, a stat viewer, button, music and cursor
 * sounds and images, and a gamepad test screen. Each test starts with TestWorld.Fresh, so it gets
 * an empty scene and save folder and no leftover singletons. Components come from
 * EngineHost.Spawn, and the tests advance time with RunFrames wherever a reaction is expected on a
 * later frame. Tests run one at a time, which the process-wide LANG and console changes below
 * depend on.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class WidgetTests
{
	[Fact]
	public void StringsAnswerFromTheChosenTableWithFallbacksAndReload()
	{
		TestWorld.Fresh();
		PlayerModel.Instance.settings.preferedLanguage = "French";
		EngineHost.Spawn("Strings");
		EngineHost.RunFrames(1);
		Dictionary<string, string> french = Strings.GetDictionaryForTesting("French");
		Dictionary<string, string> english = Strings.GetDictionaryForTesting("English");
		Assert.NotEqual(english["FLOOR"], french["FLOOR"]);
		Assert.Equal(french["FLOOR"], Strings.Get("FLOOR"));
		// The desktop key is expected to answer with the French mobile entry's text.
		Assert.Equal(french["MENU_MOBILE"], Strings.Get("MENU_DESKTOP"));
		// A key missing from every table comes back wrapped in angle brackets.
		Assert.Equal("<NOPE>", Strings.Get("NOPE"));
		PlayerModel.Instance.settings.preferedLanguage = "German";
		// The preference change must be picked up within one frame, with English as the fallback
		// for German.
		EngineHost.RunFrames(1);
		Assert.Equal(english["FLOOR"], Strings.Get("FLOOR"));

		// Without a preference the system language stays.
		string lang = System.Environment.GetEnvironmentVariable("LANG");
		// LANG is process-wide, so the old value is kept above and restored in finally.
		System.Environment.SetEnvironmentVariable("LANG", "fr_FR.UTF-8");
		try
		{
			PlayerModel.Instance.settings.preferedLanguage = null;
			// With the preference cleared, a forced reload plus one frame is what makes the system
			// language apply.
			Strings.forceReload();
			EngineHost.RunFrames(1);
			Assert.Equal(french["FLOOR"], Strings.Get("FLOOR"));
		}
		finally
		{
			System.Environment.SetEnvironmentVariable("LANG", lang);
		}
	}

	[Fact]
	public void ConfirmDialogRunsTheActionOnConfirmOnly()
	{
		TestWorld.Fresh();
		EngineHost.Spawn("Strings");
		ConfirmDialog dialog = EngineHost.Spawn<ConfirmDialog>();
		GameObject label = new GameObject("label");
		label.AddComponent<Text>();
		label.AddComponent<I18NText>();
		// The label sits under the cancel button, so changeCancelTextKey can find its I18NText
		// among the children.
		label.transform.SetParent(dialog.cancelButton.transform);
		dialog.changeCancelTextKey("RANK");
		Assert.Equal("RANK", label.GetComponent<I18NText>().key);
		int confirmed = 0, cancelled = 0;
		dialog.load("CONFIRM_EXIT", () => confirmed++);
		Assert.Equal(Strings.Get("CONFIRM_EXIT"), dialog.contentText.text);
		// No cancelAction is set yet, so cancelling only hides the dialog and leaves the confirm
		// action unrun.
		dialog.cancel();
		Assert.Equal(0, confirmed);
		Assert.False(dialog.gameObject.activeSelf);
		dialog.load("FLOOR", "RANK", "ENTER", () => confirmed++);
		Assert.True(dialog.gameObject.activeSelf);
		Assert.Equal(Strings.Get("FLOOR"), dialog.contentText.text);
		Assert.Equal(Strings.Get("RANK"), dialog.cancelButton.GetComponentInChildren<Text>().text);
		Assert.Equal(Strings.Get("ENTER"), dialog.confirmButton.GetComponentInChildren<Text>().text);
		dialog.cancelAction = () => cancelled++;
		dialog.cancel();
		Assert.Equal((0, 1), (confirmed, cancelled));
		// Loading again replaces the confirm action; confirm is expected to run it once and hide
		// the dialog.
		dialog.load("FLOOR", () => confirmed++);
		dialog.confirm();
		Assert.Equal((1, 1), (confirmed, cancelled));
		Assert.False(dialog.gameObject.activeSelf);
	}

	[Fact]
	public void InfoDialogShowsItsTextAndRawTextOnAPlainLabel()
	{
		TestWorld.Fresh();
		EngineHost.Spawn("Strings");
		InfoDialog dialog = EngineHost.Spawn<InfoDialog>();
		dialog.load("FLOOR");
		Assert.Equal(Strings.Get("FLOOR"), dialog.contentText.text);
		// The new label carries no I18NText, so changeContentText must write the raw string as
		// given.
		dialog.contentText = new GameObject("label").AddComponent<Text>();
		dialog.changeContentText("raw");
		Assert.Equal("raw", dialog.contentText.text);
	}

	[Fact]
	public void PagesAndHelpWindowsMove()
	{
		TestWorld.Fresh();
		EndOfTheGame end = EngineHost.Spawn("EndOfTheGame:pageList=3").GetComponent<EndOfTheGame>();
		EngineHost.RunFrames(1);
		// Page index moves 0→1→0→1→2, ending on the last of the three pages.
		end.nextPage();
		end.previousPage();
		end.nextPage();
		end.nextPage();
		EngineHost.RunFrames(1);
		Assert.Equal(new[] { false, false, true }, end.pageList.Select(p => p.activeSelf));
		Assert.True(end.previousButton.activeSelf);
		// Going next from the last page closes the whole end screen.
		end.nextPage();
		Assert.False(end.gameObject.activeSelf);

		EngineHost.Spawn("SoundHelper");
		HelpWindow first = new GameObject("first").AddComponent<HelpWindow>();
		HelpWindow second = new GameObject("second").AddComponent<HelpWindow>();
		first.nextWindow = second;
		second.previousWindow = first;
		// The two windows link both ways, and only the first starts visible.
		second.gameObject.SetActive(false);
		HelpWindowButton button = new GameObject("button").AddComponent<HelpWindowButton>();
		// Under the second window, the button acts on that window.
		button.transform.SetParent(second.transform);
		first.next();
		Assert.Equal((false, true), (first.gameObject.activeSelf, second.gameObject.activeSelf));
		button.Previous();
		Assert.Equal((true, false), (first.gameObject.activeSelf, second.gameObject.activeSelf));
		first.next();
		// The second window has no nextWindow, so Next closes it and no help stays open.
		button.Next();
		Assert.False(RaycastDetector.isAnyHelpOpen());
	}

	[Fact]
	public void CaractViewerShowsTheValueWithEffectsAndItsHelpOnHover()
	{
		TestWorld.Fresh();
		EngineHost.Spawn("Strings");
		CaractViewer viewer = EngineHost.Spawn<CaractViewer>();
		// Only the life effect counts: 10 − 3 gives +7, and −3 / 10 gives −30%; the mana effect is
		// ignored.
		viewer.loadWithCaract(10, "life", true, new List<EffectApplied> { new EffectApplied { caract = "life", value = -3 }, new EffectApplied { caract = "mana", value = 4 } });
		Assert.Equal("+7 (-30%)", viewer.valueText.text);
		viewer.hover.SetActive(false);
		// Null event data is enough; the hover shows after one frame.
		viewer.OnPointerEnter(null);
		EngineHost.RunFrames(1);
		Assert.True(viewer.hover.activeSelf);
		Assert.Equal(Strings.Get("LifeDesc"), viewer.hoverText.text);
		viewer.OnPointerExit(null);
		Assert.False(viewer.hover.activeSelf);
	}

	[Fact]
	public void ButtonClickMusicAndCursorsPlayTheirResources()
	{
		TestWorld.Fresh();
		EngineHost.Spawn("SoundHelper");
		CustomButton button = EngineHost.Spawn<CustomButton>();
		EngineHost.RunFrames(1);
		// The button's single EventTrigger entry is invoked directly, and the click sound is
		// recorded after a frame.
		button.GetComponent<EventTrigger>().triggers.Single().callback.Invoke(null);
		EngineHost.RunFrames(1);
		Assert.Equal("button_click", button.audioSource.played.Single().name);

		MusicHelper music = EngineHost.Spawn<MusicHelper>();
		music.play(MusicType.EXPLORATION, 5);
		Assert.StartsWith("exploration_theme_1_music_", music.currentPlaying);
		Assert.True(MusicManager.doesCurrentMusicIsType(MusicType.EXPLORATION, 1));
		music.play(MusicType.EXPLORATION, 1);
		// A second exploration request while exploration is playing adds no new clip.
		Assert.Single(music.audioSource.played);
		music.play(MusicType.BOSS, 0);
		Assert.Equal("fight_boss_1", music.audioSource.played.Last().name);
		PlayerModel.Instance.settings.musicEnable = false;
		music.play(MusicType.DUNGEON_CREATION, 0);
		// With music disabled, the dungeon-creation request adds nothing, so the count stays at 2.
		Assert.Equal(2, music.audioSource.played.Count);

		CursorManager.LoadCursorForTool(CreationToolType.DRAW);
		Assert.Equal("draw_cursor", Cursor.texture.name);
	}

	[Fact]
	public void GamePadTestScreenLogsThePressedControl()
	{
		TestWorld.Fresh();
		EngineHost.Spawn<TestGamePadMain>();
		EngineHost.RunFrames(1);
		StringWriter log = new StringWriter();
		TextWriter output = System.Console.Out;
		// Console output is captured to read what the screen logs, and restored in finally.
		System.Console.SetOut(log);
		try
		{
			EngineHost.PressPad("A");
			EngineHost.RunFrames(1);
			EngineHost.PressPad("LeftBumper");
			EngineHost.RunFrames(1);
		}
		finally
		{
			System.Console.SetOut(output);
		}
		// Lines are split, trimmed and stripped of blanks, so each press is expected to log
		// exactly one line.
		Assert.Equal(new[] { "button A", "bumperLeft" }, log.ToString().Split('\n', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries));
	}
}
