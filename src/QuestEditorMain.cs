/*
 * Lists quests as editable rows on start. loadList destroys existing rows tagged "questEditorRow"
 * and rebuilds from the heroic or the normal quest list, depending on isEditingHeroic. Changing
 * the flag therefore takes effect only on the next loadList call.
 */
using UnityEngine;
using System.Collections.Generic;

public class QuestEditorMain : MonoBehaviour {

    public GameObject list;
    public bool isEditingHeroic = false;

    // Use this for initialization
    void Start()
    {
        loadList();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /*
     * loadList
     */
    public void loadList()
    {
        GameObject[] objs = GameObject.FindGameObjectsWithTag("questEditorRow");

        foreach (GameObject o in objs)
        {
            Destroy(o);
        }

        if (isEditingHeroic)
        {
            loadForQuestList(GameModel.Instance.GetHeroicQuestList());
        }
        else
        {
            loadForQuestList(GameModel.Instance.GetQuestList());
        }
    }

    public void loadForQuestList(List<Quest> questList)
    {
        foreach (Quest quest in questList)
        {
            GameObject go = (GameObject)Instantiate(Resources.Load("prefabs/admin/questEditorRow"));
            // refreshInfos reads both linkedQuest and the dungeon passed to addDungeon, so both
            // must be assigned before it runs.
            QuestRowEditor questRowEditor = go.GetComponent<QuestRowEditor>();
            questRowEditor.addDungeon(quest.dungeon);
            questRowEditor.linkedQuest = quest;
            questRowEditor.refreshInfos();
            // Scale and position are reset after SetParent, which keeps world values by default.
            go.transform.SetParent(list.transform);
            go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        }
    }
}
