/*
 * One editable quest row. QuestEditorMain calls addDungeon with the quest's dungeon, sets
 * linkedQuest, then calls refreshInfos to fill the inputs. editDungeon hands the dungeon to the
 * creation scene. save writes the edited treasure and theme back into the quest and exports it as
 * JSON. nameText, editButton and dungeonCreated come from MyDungeonPrefab.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;

using System.Collections.Generic;
using System.Linq;

public class QuestRowEditor : MyDungeonPrefab {

    public Quest linkedQuest;

    public InputField goldInput;
    public InputField itemInput;
    public InputField itemLevelInput;
    public InputField themeInput;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void LateUpdate()
    {
        // LateUpdate runs every frame after Update, so it replaces the label set by refreshInfos.
        // For example, quest 7 shows "7 - " followed by the text for QUEST_7_NAME.
        nameText.text = linkedQuest.number + " - " + Strings.Get("QUEST_" + linkedQuest.number + "_NAME");
    }

    public void addDungeon(Dungeon dungeon)
    {
        // A fresh wrapper holding only the dungeon; editDungeon later hands this wrapper to
        // DungeonModel.
        dungeonCreated = new DungeonCreated();
        dungeonCreated.dungeon = dungeon;
       
    }

    public void refreshInfos()
    {        
        nameText.GetComponent<Text>().text = Strings.Get("QUEST_"+linkedQuest.number);
        if (linkedQuest.isManor)
        {
            editButton.interactable = false;
        }
        // When there is no treasure, the four inputs keep their current text.
        if(linkedQuest!=null && linkedQuest.dungeon.treasure!=null)
        {
            goldInput.text = "" + linkedQuest.getGoldWin();
            itemInput.text = "" + linkedQuest.dungeon.treasure.numberOfItems;
            itemLevelInput.text = "" + linkedQuest.dungeon.treasure.itemLevel;
            themeInput.text = "" +linkedQuest.dungeon.theme;

            // A stored theme of 0 is displayed as "1", and save writes 1 back unless the input is
            // changed.
            if(linkedQuest.dungeon.theme == 0)
            {
                themeInput.text = "1";
            }
        }


        List<Room> allroom = new List<Room>();
        // This loop only logs rooms that appear twice, compared with Contains; the list it builds
        // is not used afterwards.
        foreach(Room r in linkedQuest.dungeon.roomList)
        {
            if (allroom.Contains(r))
            {
                Debug.Log("----- refresh quest : QUEST_" + linkedQuest.number);
                Debug.Log("big error : "+r.ToString());
                Debug.Log("compare : "+allroom.ElementAt(allroom.IndexOf(r)).ToString());
            }
            allroom.Add(r);
        }
        
        refreshDungeonInfos();
    }

    public void editDungeon()
    {
        DungeonModel.Instance.currentQuestModified = linkedQuest;
        List<Room> allroom = new List<Room>();
        // Duplicates are dropped, keeping each room's first occurrence, and the result then
        // replaces the wrapped dungeon's room list.
        foreach (Room r in linkedQuest.dungeon.roomList)
        {
            if (allroom.Contains(r))
            {
                Debug.Log("big error : " + r.ToString());
                Debug.Log("compare : " + allroom.ElementAt(allroom.IndexOf(r)).ToString());
            }
            else
            {
                allroom.Add(r);
            }
        }

        dungeonCreated.dungeon.roomList = allroom;

        DungeonModel.Instance.dungeonCreated = dungeonCreated;
        DungeonModel.Instance.dungeon = dungeonCreated.dungeon;
        SceneTransition.LoadScene("DungeonCreationScene");
    }

    public void save()
    {
        if (linkedQuest.dungeon.treasure == null)
        {
            linkedQuest.dungeon.treasure = new Treasure();
            
        }
        // int.Parse throws on empty or non-numeric text, which stops the method before anything is
        // written. The gold input is never read back.
        linkedQuest.dungeon.treasure.numberOfItems = int.Parse(itemInput.text);
        linkedQuest.dungeon.treasure.itemLevel = int.Parse(itemLevelInput.text);
        linkedQuest.dungeon.theme = int.Parse(themeInput.text);
        string json = JsonMapper.ToJson(linkedQuest);
        // For example, quest 12 is written to "quests_generated/quest-12.json".
        ContextWriter.WriteInFilePath(ContextWriter.getPathOfFile("quests_generated/quest-" + linkedQuest.number + ".json"), json);
    }
}
