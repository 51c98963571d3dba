/*
 * Builds resource names for music tracks by type and theme, and checks what is currently playing.
 * Each type has a fixed track count. generateMusic picks one track at random and appends its
 * 1-based number to the type's prefix. Every method treats theme 5 as theme 1. Only FIGHT and
 * EXPLORATION put the theme into the name.
 */
using System;
using UnityEngine;

public class MusicManager
{
	private static int NB_MUSIC_MENU = 2;
	private static int NB_MUSIC_FIGHT = 1;
	private static int NB_MUSIC_BOSS = 1;
	private static int NB_EXPLO_THEME_1 = 2;
	private static int NB_EXPLO_THEME_2 = 2;
	private static int NB_EXPLO_THEME_3 = 2;
	private static int NB_EXPLO_THEME_4 = 2;
	private static int NB_MUSIC_CREATION = 1;

	public static int getNumberOfMusic(MusicType musicType, int theme)
	{
		if (theme == 5) theme = 1;

		switch (musicType)
		{
			case MusicType.MENU:
				return NB_MUSIC_MENU;
			case MusicType.FIGHT:
				return NB_MUSIC_FIGHT;
			case MusicType.BOSS:
				return NB_MUSIC_BOSS;
			case MusicType.EXPLORATION:
				// Only exploration depends on the theme. Themes 1 to 4 each have two tracks.
				switch (theme)
				{
					case 1:
						return NB_EXPLO_THEME_1;
					case 2:
						return NB_EXPLO_THEME_2;
					case 3:
						return NB_EXPLO_THEME_3;
					case 4:
						return NB_EXPLO_THEME_4;
					default:
						// An unknown exploration theme logs an error and falls through to return
						// 0.
						Debug.LogError("theme not manage for music");
						break;
				}
				break;
			case MusicType.DUNGEON_CREATION:
				return NB_MUSIC_CREATION;
		}
		// Reached for unhandled types and for unknown exploration themes.
		return 0;
	}

	public static string getPrefixForType(MusicType musicType, int theme)
	{
		if (theme == 5) theme = 1;
		switch (musicType)
		{
			case MusicType.MENU:
				// The MENU and DUNGEON_CREATION prefixes have no trailing separator, so the
				// generated names look like menu2 or dungeon_creation1.
				return "menu";
			case MusicType.FIGHT:
				return "fight_theme_" + theme + "_music_";
			case MusicType.BOSS:
				return "fight_boss_";
			case MusicType.EXPLORATION:
				return "exploration_theme_" + theme + "_music_";
			case MusicType.DUNGEON_CREATION:
				return "dungeon_creation";
			default:
				return "other";
		}
	}

	/// <summary>
	/// Passes theme 0, which only matters for FIGHT and EXPLORATION names.
	/// </summary>
	public static string generateMusic(MusicType musicType)
	{
		return generateMusic(musicType, 0);
	}

	public static string generateMusic(MusicType musicType, int theme)
	{
		if (theme == 5) theme = 1;
		int nbMusic = getNumberOfMusic(musicType, theme);
		if (nbMusic == 1)
		{
			return getPrefixForType(musicType, theme) + "1";
		}
		// Integer Range excludes its upper bound. For MENU, with 2 tracks, this picks 1 or 2,
		// giving menu1 or menu2.
		int idMusic = UnityEngine.Random.Range(1, nbMusic + 1);
		return getPrefixForType(musicType, theme) + idMusic;
	}

	public static bool doesCurrentMusicIsType(MusicType musicType)
	{
		return doesCurrentMusicIsType(musicType, 0);
	}

	public static bool doesCurrentMusicIsType(MusicType musicType, int theme)
	{
		if (theme == 5) theme = 1;
		// Returns false when no music helper exists or nothing has played yet.
		if (MusicHelper.Instance == null || MusicHelper.Instance.currentPlaying == null)
		{
			return false;
		}
		// Matches by substring, so any current name that contains the prefix counts as that type.
		return MusicHelper.Instance.currentPlaying.Contains(getPrefixForType(musicType, theme));
	}
}
