/*
 * Manages keyboard shortcuts stored as a list on PlayerModel.Instance.settings. Lookups go through
 * Get, which rebuilds the whole list from the initShortcuts defaults whenever an action is
 * missing. A shortcut is either one key, or key1 plus key2 where key1 is a modifier. The press
 * checks read Unity's Input each frame, and both SaveOrEditShortcut and initShortcuts persist
 * through settings.Save.
 */
using UnityEngine;
using System.Collections.Generic;

public class ShortcutsService
{
	public ShortcutsService()
	{
	}


    public static List<PlayerShortcut> GetShortcutList()
    {
        return PlayerModel.Instance.settings.shortcutList;
    }


    /// <summary>
    /// The first pass searches the current list. On a miss, initShortcuts replaces the entire list,
    /// dropping every customized binding, and the search repeats. Returns null only if the default
    /// set also lacks the action.
    /// </summary>
    public static PlayerShortcut Get(ShortcutAction action)
    {
        foreach (PlayerShortcut shortcut in GetShortcutList())
        {
            if (shortcut.action == action)
            {
                return shortcut;
            }
        }

        initShortcuts();
        foreach (PlayerShortcut shortcut in GetShortcutList())
        {
            if (shortcut.action == action)
            {
                return shortcut;
            }
        }

        return null;
    }


    /// <summary>
    /// Looks the action up through Get, which may first reset the list, then copies the new keys
    /// into the stored entry. The incoming object itself is added only when no entry exists.
    /// Settings are saved in both cases.
    /// </summary>
    public static void SaveOrEditShortcut(PlayerShortcut shortcut)
    {
        PlayerShortcut oldShortcut = ShortcutsService.Get(shortcut.action);
            

        if (oldShortcut != null)
        {
            int index = PlayerModel.Instance.settings.shortcutList.IndexOf(oldShortcut);

            oldShortcut.key1 = shortcut.key1;
            oldShortcut.key2 = shortcut.key2;

            if(index != -1)
            {
                PlayerModel.Instance.settings.shortcutList[index] = oldShortcut;
            }
        }
        else
        {
            PlayerModel.Instance.settings.shortcutList.Add(shortcut);
        }
        PlayerModel.Instance.settings.Save();
    }


    /// <summary>
    /// Reports a clash with any stored shortcut, including the one for the same action. A match on
    /// a non-modifier key1 clashes whatever key2 is. When the new key1 is in Shortcut.CTRL_KEYS, a
    /// clash needs an equal key2 whether or not key1 matches. So modifier M plus A clashes with any
    /// stored X plus A.
    /// </summary>
    public static bool Exist(PlayerShortcut shortcut)
    {
        foreach (PlayerShortcut currentShortcut in GetShortcutList())
        {
            if (shortcut.key1 == currentShortcut.key1)
            {
                if (Shortcut.CTRL_KEYS.Contains(shortcut.key1))
                {
                    if (shortcut.key2 == currentShortcut.key2)
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else if (Shortcut.CTRL_KEYS.Contains(shortcut.key1))
            {
                if (shortcut.key2 == currentShortcut.key2)
                {
                    return true;
                }
            }
        }
        
        return false;
    }

    /// <summary>
    /// Fires on the frame key1 is released. A two-key shortcut also needs key2 released in that
    /// same frame. If Get returns null, reading key1 throws.
    /// </summary>
    public static bool doesShortcutPressedByPlayer(ShortcutAction shortcutAction)
    {
        PlayerShortcut shortcut = ShortcutsService.Get(shortcutAction);
        if (Input.GetKeyUp(shortcut.key1))
        {
            if (shortcut.key2 != KeyCode.None)
            {
                if (Input.GetKeyUp(shortcut.key2))
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Held variant: true on every frame key1 is down and, when key2 is set, key2 is down too.
    /// </summary>
    public static bool doesShortcutPressedInContinueByPlayer(ShortcutAction shortcutAction)
    {
        PlayerShortcut shortcut = ShortcutsService.Get(shortcutAction);
        if (Input.GetKey(shortcut.key1))
        {
            if (shortcut.key2 != KeyCode.None)
            {
                if (Input.GetKey(shortcut.key2))
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// Builds the default bindings. Arrows move the character, a modifier plus a letter casts
    /// spells 1 to 3, keypad digits trigger skills 1 to 6, and four letters move the camera.
    /// Single-key entries leave key2 unset, and the press checks compare it with KeyCode.None.
    /// </summary>
    public static void initShortcuts()
    {
        List<PlayerShortcut> shortcuts = new List<PlayerShortcut>();

        PlayerShortcut shortcut;

        // character move

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.MOVE_DOWN;
        shortcut.key1 = KeyCode.DownArrow;
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.MOVE_TOP;
        shortcut.key1 = KeyCode.UpArrow;
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.MOVE_LEFT;
        shortcut.key1 = KeyCode.LeftArrow;
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.MOVE_RIGHT;
        shortcut.key1 = KeyCode.RightArrow;
        shortcuts.Add(shortcut);





        // spells

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.SPELL_1;
        shortcut.key1 = KeyCode.LeftShift;
        shortcut.key2 = KeyCode.A;
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.SPELL_2;
        shortcut.key1 = KeyCode.LeftShift;
        shortcut.key2 = KeyCode.Z;
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.SPELL_3;
        shortcut.key1 = KeyCode.LeftShift;
        shortcut.key2 = KeyCode.E;
        shortcuts.Add(shortcut);


        // skills

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.SKILL_1;
        shortcut.key1 = KeyCode.Keypad1;
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.SKILL_2;
        shortcut.key1 = KeyCode.Keypad2;
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.SKILL_3;
        shortcut.key1 = KeyCode.Keypad3;
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.SKILL_4;
        shortcut.key1 = KeyCode.Keypad4;
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.SKILL_5;
        shortcut.key1 = KeyCode.Keypad5;
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.SKILL_6;
        shortcut.key1 = KeyCode.Keypad6;
        shortcuts.Add(shortcut);

       // camera move

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.CAMERA_TOP;
        // On a French system the up and left camera keys become Z and Q instead of W and A. Down
        // and right stay S and D either way.
        if (Application.systemLanguage.Equals(SystemLanguage.French))
        {
            shortcut.key1 = KeyCode.Z;
        }
        else
        {
            shortcut.key1 = KeyCode.W;
        }
        
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.CAMERA_LEFT;
        if (Application.systemLanguage.Equals(SystemLanguage.French))
        {
            shortcut.key1 = KeyCode.Q;
        }
        else
        {
            shortcut.key1 = KeyCode.A;
        }
        
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.CAMERA_DOWN;
        shortcut.key1 = KeyCode.S;
        shortcuts.Add(shortcut);

        shortcut = new PlayerShortcut();
        shortcut.action = ShortcutAction.CAMERA_RIGHT;
        shortcut.key1 = KeyCode.D;
        shortcuts.Add(shortcut);


        // saving

        PlayerModel.Instance.settings.shortcutList = shortcuts;
        // The new list replaces the old one wholesale, so any customized binding is lost, and it
        // is saved at once.
        PlayerModel.Instance.settings.Save();

    }

}
