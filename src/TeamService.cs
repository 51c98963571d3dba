/*
 * Manages the roster held in PlayerModel.Instance: a team of up to five warriors in slots 0 to 4,
 * and a bench. recruteCharacter creates a warrior, places it, refreshes the exploration UI and
 * saves. Lookups by class search the team first, then the bench. EquipItemOnWarrior and
 * UnequipItemOnWarrior move item ids between InventoryService and a warrior's equipement list,
 * resolving hand conflicts first and refreshing stats afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TeamService
{

    public TeamService()
    {
    }

    public static List<Warrior> GetWarriorList()
    {
        return PlayerModel.Instance.team.warriorList;
    }

    /// <summary>
    /// Active means any position other than 0, so a warrior in slot 0 is left out. An empty result
    /// is only logged.
    /// </summary>
    public static List<Warrior> GetActiveWarriorList()
    {
        List<Warrior> result = new List<Warrior>();
        foreach (Warrior warrior in PlayerModel.Instance.team.warriorList)
        {
            if (warrior.position != 0)
            {
                result.Add(warrior);
            }
        }

        if (result.Count == 0)
        {
            Debug.Log("ERROR : active warrior list is empty");
        }
        return result;
    }



    /// <summary>
    /// The overload chain defaults level to 1 and exp to 0.
    /// </summary>
    public static Warrior recruteCharacter(int classeId, int position)
    {
        return recruteCharacter(classeId, position, 1);
    }

    public static Warrior recruteCharacter(int classeId, int position, int level)
    {
        return recruteCharacter(classeId, position, level, 0);
    }

    /// <summary>
    /// Returns null, changing nothing, if the class is already on the team or bench. Otherwise the
    /// warrior joins the team, unless the team is full or position is -1, which both send it to the
    /// bench. A taken slot is swapped for a random free one. Class 3 also triggers an extra
    /// EarlyAccessFixShortcut update before everything is saved.
    /// </summary>
    public static Warrior recruteCharacter(int classeId, int position, int level, int exp)
    {
        if (doesTeamContainsChar(classeId))
        {
            Debug.LogError("Team ALREADY Contains Char !!!");
            return null;
        }

        Warrior warrior = new Warrior(classeId, level, position);
        // Stats are refreshed before exp is assigned. exp is set only when positive, so 0 or less
        // keeps the constructor's value.
        warrior.RefreshStats();
        if (exp > 0)
        {
            warrior.exp = exp;
        }
        if (!isTeamFull() && position != -1)
        {
            if (!isPositionFree(warrior.position))
            {
                warrior.position = getAFreePosition();
            }
            PlayerModel.Instance.team.warriorList.Add(warrior);

        }
        else
        {
            PlayerModel.Instance.bench.warriorList.Add(warrior);
        }

        if (PlayerModel.Instance.exploMain != null)
        {
            PlayerModel.Instance.exploMain.skillsBar.GetComponent<SkillsBar>().loadSkillsBar();
            PlayerModel.Instance.exploMain.skillsBarDetailedForGamePad.GetComponent<SkillsBar>().loadSkillsBar();
            PlayerModel.Instance.menusInstance.rightMenu.loadTeam();
        }

        EarlyAccessFixShortcut.updateNumberOfCharacters();

        if (classeId == 3)
        {
            EarlyAccessFixShortcut.updateMelindaUnlocked();
        }

        PlayerModel.Instance.saveAll();

        return warrior;
    }

    public static bool isTeamFull()
    {
        return PlayerModel.Instance.team.warriorList.Count == 5;
    }


    public static bool isPositionFree(int position)
    {
        foreach (Warrior warrior in PlayerModel.Instance.team.warriorList)
        {
            if (warrior.position == position)
            {
                return false;
            }
        }

        return true;
    }


    /// <summary>
    /// Starts from slots 0 to 4, removes each occupied one, then picks one at random. Random.Range
    /// excludes its max, so every remaining slot can be chosen. Example: slots 0 and 2 taken leaves
    /// {1, 3, 4}. With none left, ElementAt throws.
    /// </summary>
    public static int getAFreePosition()
    {
        List<int> positions = Enumerable.Range(0, 5).ToArray().ToList<int>();

        foreach (Warrior warrior in PlayerModel.Instance.team.warriorList)
        {
            positions.Remove(warrior.position);
        }
        return positions.ElementAt(UnityEngine.Random.Range(0, positions.Count));
    }

    public static bool doesTeamContainsChar(int classeId)
    {
        foreach (Warrior warrior in PlayerModel.Instance.team.warriorList)
        {
            if (warrior.classeId == classeId)
            {
                return true;
            }
        }
        foreach (Warrior warrior in PlayerModel.Instance.bench.warriorList)
        {
            if (warrior.classeId == classeId)
            {
                return true;
            }
        }
        return false;
    }

    public static Warrior GetWarriorOfClass(int classeId)
    {
        foreach (Warrior warrior in PlayerModel.Instance.team.warriorList)
        {
            if (warrior.classeId == classeId)
            {
                return warrior;
            }
        }
        foreach (Warrior warrior in PlayerModel.Instance.bench.warriorList)
        {
            if (warrior.classeId == classeId)
            {
                return warrior;
            }
        }
        return null;
    }

    /// <summary>
    /// A null warrior yields a new, unattached ItemOnChar with id 0, so callers can read itemId
    /// without a null check.
    /// </summary>
    public static ItemOnChar GetItemAtPlace(Place place, Warrior warrior)
    {

        if (warrior != null)
        {
            return warrior.GetItemAtPlace(place);
        }
        else
        {
            return new ItemOnChar(0, place);
        }
    }


    /// <summary>
    /// The item must exist, the warrior must be non-null, the item's type must be 2 and the warrior
    /// must accept it at place. Any failure logs and returns with nothing changed. Then conflicts
    /// are cleared in order, the entry is added and the item leaves the inventory.
    /// </summary>
    public static void EquipItemOnWarrior(int itemId, Warrior warrior, Place place)
    {
        if (GameModel.Instance.getItem(itemId) == null)
        {
            Debug.LogError("item : " + itemId + " not present in database");
            return;
        }

        if (warrior == null)
        {
            Debug.LogError("Impossible to equip, warrior is null !!!");
            return;
        }

        Item item = GameModel.Instance.getItem(itemId);
        if (item.type != 2)
        {
            Debug.LogError("item : " + itemId + " is not possible to equip");
            return;
        }

        ItemOnChar itemOnChar = TeamService.GetItemAtPlace(place, warrior);

        if (!warrior.canEquipItemAtPlace(item, place))
        {
            Debug.Log("impossible to equip " + item.name + " : bad place (" + place + ")");
            return;
        }
        if (itemOnChar.itemId != 0)
        {
            UnequipItemOnWarrior(place, warrior);
        }

        // Both ids are read after the target slot is cleared but before the two-handed rule runs.
        // Example: a two-handed weapon placed over a sword and shield returns the sword, then the
        // shield, and the bow rule is skipped.
        int weaponId = TeamService.GetItemAtPlace(Place.WEAPON, warrior).itemId;
        int leftHandID = TeamService.GetItemAtPlace(Place.LEFT_HAND, warrior).itemId;
        if (item.twoHandedWeapon)
        {
            int currentLeftHandItemId = TeamService.GetItemAtPlace(Place.LEFT_HAND, warrior).itemId;
            if (currentLeftHandItemId != 0)
            {
                UnequipItemOnWarrior(Place.LEFT_HAND, warrior);
            }
        }

        // A warrior with bow lover drops a weapon-type left-hand item when the new main weapon is
        // not a bow. A two-handed weapon has already freed the left hand above.
        if (place == Place.WEAPON && leftHandID != 0 && !item.twoHandedWeapon)
        {
            Item leftHandItem = GameModel.Instance.getItem(leftHandID);
            if (warrior.hasBowLover() && leftHandItem.place == Place.WEAPON && item.subCategory != SubCategory.bow)
            {
                UnequipItemOnWarrior(Place.LEFT_HAND, warrior);
            }
        }

        // Filling the left hand removes a two-handed main weapon, except for a bow lover who
        // already has a bow equipped.
        if (place == Place.LEFT_HAND && weaponId != 0)
        {
            
            Item weapon = GameModel.Instance.getItem(weaponId);
            bool unequipItem = false;
            if (weapon.twoHandedWeapon)
            {
                unequipItem = true;
            }

            if (warrior.hasBowLover() && warrior.hasEquippedABow())
            {
                unequipItem = false;
            }
            if (unequipItem)
            {
                Debug.Log("unequip " + weapon.name);
                UnequipItemOnWarrior(Place.WEAPON, warrior);
            }
        }

        itemOnChar.itemId = itemId;
        
        ItemOnChar itemToEquip = new ItemOnChar(item.item_id, place);

        warrior.equipement.Add(itemToEquip);

        // Pairs with InventoryService.AddItem in UnequipItemOnWarrior, so each equip or unequip
        // moves one item id between inventory and warrior.
        InventoryService.RemoveItem(itemId);

        if (PlayerModel.Instance.exploMain != null)
        {
            warrior.refreshInExploration();
        }
        else
        {
            warrior.RefreshStats();
        }
    }

    /// <summary>
    /// Removes the entry at place, returns its id to the inventory and zeroes it, then refreshes
    /// stats the same way as equipping.
    /// </summary>
    public static void UnequipItemOnWarrior(Place place, Warrior warrior)
    {

        ItemOnChar itemToRemove = TeamService.GetItemAtPlace(place, warrior);
        warrior.equipement.Remove(itemToRemove);

        InventoryService.AddItem(itemToRemove.itemId);
        itemToRemove.itemId = 0;

        if (PlayerModel.Instance.exploMain != null)
        {
            warrior.refreshInExploration();
        }
        else
        {
            warrior.RefreshStats();
        }
    }


    public static string getFaceOfClasse(int classeId)
    {
        // classeId is used as a list index, so ids must match classeList order.
        Classe classe = GameModel.Instance.classeList.ElementAt(classeId);

        return classe.getFaceName(0);
    }

    public static string getFaceForToken()
    {
        return TeamService.getLeader().getFaceName();
    }

    /// <summary>
    /// The leader is whoever holds slot 2, otherwise the first team member. An empty team makes
    /// ElementAt throw.
    /// </summary>
    public static Warrior getLeader()
    {
        foreach (Warrior warrior in PlayerModel.Instance.team.warriorList)
        {
            if (warrior.position == 2)
            {
                return warrior;
            }
        }
        return PlayerModel.Instance.team.warriorList.ElementAt(0);
    }
}
