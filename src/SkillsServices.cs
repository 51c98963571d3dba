/*
 * Tells whether a warrior's resistance list contains id 14, via resistToDrunk.
 */
using System;
using UnityEngine;
using System.Linq;

public class SkillsServices
{
    public SkillsServices()
    {
    }


    public static bool resistToDrunk(Warrior warrior)
    {
        return warrior.getResistanceList().Contains(14);
    }


}
