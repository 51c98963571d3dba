/*
 * Loads game data from JSON text assets under Resources using LitJson. OpenFile is the shared
 * entry point and returns null for a missing asset. Most loaders pass its text straight to
 * JsonMapper and return the wrapped list. Items get a type code from their source file, quests are
 * read from numbered files until one is missing, and each crafter is joined to the recipe file
 * named after it.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;
using SydatiaWrapper;

public class JSONLoader
{
    /// <summary>
    /// Resources.Load paths are relative to a Resources folder and leave out the extension. The
    /// null returned for a missing asset is used by LoadQuests, LoadHeroicQuest and LoadRecipe to
    /// detect the end or absence of a file.
    /// </summary>
    public static System.String OpenFile(string filename)
    {
        TextAsset file = (TextAsset)Resources.Load(filename, typeof(TextAsset));
        if (file == null)
        {
            return null;
        }
        else
        {
            return file.ToString();
        }
    }


    /// <summary>
    /// Splits a JSON array body into object strings on ",{" and restores the "{" that Split removed
    /// from every piece after the first. For example, "{a},{b}" splits into ["{a}", "b}"] and then
    /// becomes ["{a}", "{b}"].
    /// </summary>
    public static List<string> ListOfElements(string jsonString)
    {
        List<string> ListOfElements = new List<string>();
        string[] separatingStrings = { ",{" };
        List<string> items = jsonString.Split(separatingStrings, System.StringSplitOptions.RemoveEmptyEntries).ToList();
        int index = 1;
        foreach (string element in items)
        {
            if (index > 1)
            {
                ListOfElements.Add("{" + element);
            }
            else
            {
                ListOfElements.Add(element);
            }
            index++;
        }
        return ListOfElements;
    }
    /// <summary>
    /// Parses the test match file into an OnlineMatch and discards the result.
    /// </summary>
    public static void test()
    {
        OnlineMatch match = LitJson.JsonMapper.ToObject<OnlineMatch>(OpenFile("jsons/test_match"));
    }

    public static List<Classe> LoadClasses()
    {
        ClasseList classes = LitJson.JsonMapper.ToObject<ClasseList>(OpenFile("jsons/classes"));
        return classes.classeList;
    }

    public static List<Skill> LoadSkills()
    {
        SkillList skills = LitJson.JsonMapper.ToObject<SkillList>(OpenFile("jsons/skills"));
        return skills.skillList;
    }

    /// <summary>
    /// The name picks the file: for example, name "x" reads jsons/talents/talents_x.
    /// </summary>
    public static List<Talent> LoadTalents(string name)
    {
        TalentList talentList = LitJson.JsonMapper.ToObject<TalentList>(OpenFile("jsons/talents/talents_" + name));
        return talentList.talentList;
    }

    public static List<Spell> LoadSpells()
    {
        SpellList skills = LitJson.JsonMapper.ToObject<SpellList>(OpenFile("jsons/spells"));
        return skills.spellList;
    }

    public static List<Effect> LoadEffects()
    {
        EffectList effects = LitJson.JsonMapper.ToObject<EffectList>(OpenFile("jsons/effects"));
        return effects.effectList;
    }

    public static List<IABehaviour> LoadIABehaviourList()
    {
        IABehaviourList iABehaviour = LitJson.JsonMapper.ToObject<IABehaviourList>(OpenFile("jsons/IA/IABehaviours"));
        return iABehaviour.list;
    }

    /// <summary>
    /// Each source file sets a type code on its items: 2 for equipment, 3 for resources and 1 for
    /// potions. Items keep that order: equipment, then resources, then potions.
    /// </summary>
    public static List<Item> LoadItems()
    {
        List<Item> listAllItems = new List<Item>();

        /* Equipements */
        ItemList equipmentCollection = LitJson.JsonMapper.ToObject<ItemList>(OpenFile("jsons/items/equipements"));
        foreach (Item item in equipmentCollection.itemList)
        {
            item.type = 2;
        }
        listAllItems.AddRange(equipmentCollection.itemList);


        /* Ressources */
        ItemList resourceCollection = LitJson.JsonMapper.ToObject<ItemList>(OpenFile("jsons/items/resources"));
        foreach (Item item in resourceCollection.itemList)
        {
            item.type = 3;
        }
        listAllItems.AddRange(resourceCollection.itemList);

        /* Potions */
        ItemList potionCollection = LitJson.JsonMapper.ToObject<ItemList>(OpenFile("jsons/items/potions"));
        foreach (Item item in potionCollection.itemList)
        {
            item.type = 1;
        }
        listAllItems.AddRange(potionCollection.itemList);

        List<Item> list = new List<Item>();
        // Each item is refreshed and compared with those seen so far. A repeat, as judged by Item
        // equality, is logged with its id and name.
        foreach (Item item in listAllItems)
        {
            item.refresh();
            if (!list.Contains(item))
            {
                list.Add(item);
            }
            else
            {
                Debug.Log("ERROR : DUPLICATE ID ITEM : " + item.item_id + " with name : " + item.name);
            }
        }

        return listAllItems;
    }

    /// <summary>
    /// Reads quest-0, quest-1 and so on, stopping at the first missing number, so a gap hides every
    /// later quest. At most 999 files (0 to 998) are read. Each quest has its secondary events
    /// cleared as it loads.
    /// </summary>
    public static List<Quest> LoadQuests()
    {
        QuestList questList = new QuestList();
        questList.questList = new List<Quest>();
        for (int i = 0; i < 999; i++)
        {
            string fileContents = OpenFile("jsons/quests/quest-" + i);
            if (fileContents == null)
            {
                return questList.questList;
            }
            Quest quest = LitJson.JsonMapper.ToObject<Quest>(fileContents);
            quest.clearSecondaryEvent();
            questList.questList.Add(quest);
        }
        return questList.questList;
    }

    /// <summary>
    /// Uses the same numbering and stopping rule as LoadQuests, reading from the heroic folder.
    /// </summary>
    public static List<Quest> LoadHeroicQuests()
    {
        QuestList questList = new QuestList();
        questList.questList = new List<Quest>();
        for (int i = 0; i < 999; i++)
        {
            string fileContents = OpenFile("jsons/heroic/quest-" + i);
            if (fileContents == null)
            {
                return questList.questList;
            }
            Quest quest = LitJson.JsonMapper.ToObject<Quest>(fileContents);
            quest.clearSecondaryEvent();
            questList.questList.Add(quest);
        }
        return questList.questList;
    }


    /// <summary>
    /// Unlike the list loaders, a missing file here is logged as an error and the method returns
    /// null, which callers have to handle.
    /// </summary>
    public static Quest LoadHeroicQuest(int questId)
    {
        string fileContents = OpenFile("jsons/heroic/quest-" + questId);
        if (fileContents == null)
        {
            Debug.LogError("heroic quest " + questId + " not found");
            return null;
        }
        Quest quest = LitJson.JsonMapper.ToObject<Quest>(fileContents);
        quest.clearSecondaryEvent();
        return quest;
    }

    public static List<RoomType> LoadRoomTypes()
    {
        RoomTypeList roomTypes = LitJson.JsonMapper.ToObject<RoomTypeList>(OpenFile("jsons/mapping/roomtypes"));
        return roomTypes.roomTypeList;
    }

    public static List<InspectableElement> LoadInspectableElements()
    {
        InspectableElementList list = LitJson.JsonMapper.ToObject<InspectableElementList>(OpenFile("jsons/inspectable_elements"));
        return list.inspectableElementList;
    }

    public static List<Group> LoadGroups()
    {
        GroupList list = LitJson.JsonMapper.ToObject<GroupList>(OpenFile("jsons/groups"));
        return list.groupList;
    }

    public static List<Monster> LoadMonsters()
    {
        MonsterList list = LitJson.JsonMapper.ToObject<MonsterList>(OpenFile("jsons/monsters"));
        return list.monsterList;
    }

    public static List<Trap> loadTraps()
    {
        TrapList list = LitJson.JsonMapper.ToObject<TrapList>(OpenFile("jsons/traps"));
        return list.trapList;
    }

    public static List<Achievement> loadAchievements()
    {
        AchievementList list = LitJson.JsonMapper.ToObject<AchievementList>(OpenFile("jsons/achievements"));
        return list.achievementList;
    }

    /// <summary>
    /// Each crafter's recipes come from a file named after the crafter. Each recipe is stamped with
    /// that crafter's id.
    /// </summary>
    public static List<Crafter> loadCrafters()
    {
        CrafterList crafterList = LitJson.JsonMapper.ToObject<CrafterList>(OpenFile("jsons/crafting/crafters"));
        foreach (Crafter crafter in crafterList.crafterList)
        {
            crafter.recipeList = LoadRecipe(crafter.name);
            foreach (Recipe recipe in crafter.recipeList)
            {
                recipe.crafterId = crafter.id;
            }
        }
        return crafterList.crafterList;
    }

    public static List<string> loadUsablePNJ()
    {
        UsablePNJList pnjList = LitJson.JsonMapper.ToObject<UsablePNJList>(OpenFile("jsons/creation/usable_pnj"));
        return pnjList.usablePNJList;
    }


    /// <summary>
    /// A missing recipe file logs an error and returns an empty list, so loadCrafters still gets a
    /// list to iterate. The file is opened twice: once to test that it exists and once to parse it.
    /// </summary>
    public static List<Recipe> LoadRecipe(string crafterName)
    {
        if(OpenFile("jsons/crafting/" + crafterName) == null)
        {
            Debug.LogError("jsons/crafting/" + crafterName + " not exist !!!");
            return new List<Recipe>();
        }
        RecipeList list = LitJson.JsonMapper.ToObject<RecipeList>(OpenFile("jsons/crafting/" + crafterName));
        return list.recipeList;
    }
}
