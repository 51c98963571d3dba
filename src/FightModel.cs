/*
 * A lazily created singleton that holds the state of the current fight: turn order and the active
 * turn index, the monster group, history turns and the FightMain screen. Its checks tell callers
 * whether the active fighter is a hero and whether input should be accepted, based on open help
 * windows, dialogs and panels.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

public class FightModel
{
    /// <summary>
    /// Fighters in turn order. currentTurnIndex points into this list.
    /// </summary>
    public List<Fighter> turnList;
    public int currentTurnIndex;
    public int turnCycleNumber = 1;
    public bool showAllLifeBar;
    public float damagePercentOnMonsterGroup;
    public List<FightHistoryTurn> historyTurnList = new List<FightHistoryTurn>();
    public FightEventType fightEventType;
    private static FightModel instance = null;

    public FightMain fightMain { get; set; }
    public Group monsterGroup { get; set; }
    public bool emptyFight { get; set; }

    /*
	 * Singleton.
	 * */
    public static FightModel Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new FightModel();
            }

            return instance;
        }
    }

    /// <summary>
    /// Returns a new list with the same elements, so adding to or removing from it leaves
    /// historyTurnList unchanged.
    /// </summary>
    public List<FightHistoryTurn> getClonedHistoryList()
    {
        List<FightHistoryTurn> clonedList = new List<FightHistoryTurn>();

        foreach (FightHistoryTurn element in historyTurnList)
        {
            clonedList.Add(element);
        }
        return clonedList;
    }


    /**
     * Check if th current round is the character's turn.
     */

    public bool currentTurnIsCharacterTurn()
    {
        if (turnList == null)
        {
            return false;
        }
        // An index at or past Count is logged and treated as not the character's turn instead of
        // throwing.
        if(turnList.Count <= currentTurnIndex)
        {
            Debug.LogError("error on turn list");
            return false;
        }
        return !turnList.ElementAt(currentTurnIndex).isAMonster();
    }

    /// <summary>
    /// Input is blocked by any active object tagged helpWindow. When fightMain is set, it is also
    /// blocked by the exit dialog, an active cloned fighter detail panel or the history panel.
    /// </summary>
    public bool canInteract()
    {
        GameObject[] obj = GameObject.FindGameObjectsWithTag("helpWindow");
        foreach (GameObject gameObject in obj)
        {
            if (gameObject.activeSelf)
            {
                return false;
            }
        }


        if (fightMain != null)
        {
            if (fightMain.exitDialog.gameObject.activeSelf)
            {
                return false;
            }
            if (fightMain.fighterFullDetail != null && fightMain.fighterFullDetail.name.Contains("(Clone)")
                && fightMain.fighterFullDetail.gameObject.activeSelf)
            {
                return false;
            }
            if (fightMain.historyPanel != null && (fightMain.historyPanel.gameObject.activeSelf))
            {
                return false;
            }
            
        }

        return true;
    }

    /// <summary>
    /// Returns true as soon as any fighter in turnList has its dialog box active.
    /// </summary>
    public bool hasAnyDialogOpen() {
        foreach (Fighter fighter in turnList) {
            if (fighter.dialogBox.gameObject.activeSelf) {
                return true;
            }
        }
        return false;
    }
}
