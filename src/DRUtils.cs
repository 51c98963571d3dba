/*
 * Static game-data lookups and calendar checks. getNumberOfQuestPerTheme and getThemeForSkin map
 * small integer ids to fixed values through switch tables, and each has its own fallback for input
 * it does not list. IsAnniversaryDate and IsCurrentlyBundleling compare the device's local clock
 * with two hard-coded windows. CheckIfNeedSpecialEvent uses the first window to unlock three skin
 * packs on the player held by PlayerModel.Instance.
 */
using UnityEngine;
using System;

public class DRUtils
{
    public DRUtils()
    {
    }

    /// <summary>
    /// Returns the fixed quest count for themes 1 to 4; for example, theme 4 gives 21. Any other
    /// theme logs an error and returns 0, so a loop bounded by the result runs zero times.
    /// </summary>
    public static int getNumberOfQuestPerTheme(int theme)
    {
        int nbQuests = 0;
        switch (theme)
        {
            case 1:
                nbQuests = 10;
                break;
            case 2:
                nbQuests = 19;
                break;
            case 3:
                nbQuests = 19;
                break;
            case 4:
                nbQuests = 21;
                break;
            default:
                Debug.LogError("getNumberOfQuestPerTheme not implemented for theme : " + theme);
                break;
        }
        return nbQuests;
    }

    /// <summary>
    /// Each listed class and skin pair returns a fixed theme. Every pair that is not listed falls
    /// through to skinNumber + 1, including any skin of class 3 or of an unknown class. For
    /// example, class 0 skin 3 gives 5, while class 0 skin 0 is unlisted and gives 1. Class 5 skin
    /// 3 is also unlisted and gives 4.
    /// </summary>
    public static int getThemeForSkin(int classeId, int skinNumber)
    {
        switch (classeId)
        {
            case 0:
                if (skinNumber == 3)
                {
                    return 5;
                }
                break;
            case 1:
                switch (skinNumber)
                {
                    case 0:
                        return 1;
                    case 1:
                        return 4;
                }
                break;
            case 2:
                switch (skinNumber)
                {
                    case 0:
                        return 1;
                    case 1:
                        return 4;
                    case 2:
                        return 2;
                    case 3:
                        return 5;
                }
                break;
            case 4:                                                    
                switch (skinNumber)
                {
                    case 0:
                        return 2;
                    case 1:
                        return 3;
                    case 2:
                        return 4;
                    case 3:
                        return 5;

                }
                break;
            case 5:
                switch (skinNumber)
                {
                    case 0:
                        return 4;
                    case 1:
                        return 3;
                    case 2:
                        return 2;

                }
                break;
                
            case 6: //Melinda
                switch (skinNumber)
                {
                    case 0:
                        return 3;
                    case 1:
                        return 1;
                    case 2:
                        return 2;
                }
                break;
            case 7: //Silena
                switch (skinNumber)
                {
                    case 0:
                        return 4;
                    case 1:
                        return 1;
                    case 2:
                        return 2;
                }
                break;
            case 8: //Folken
                switch (skinNumber)
                {
                    case 0:
                        return 1;
                    case 1:
                        return 4;
                    case 2:
                        return 3;
                }
                break;
            case 9: //Gorbor
                switch (skinNumber)
                {
                    case 0:
                        return 3;
                    case 1:
                        return 1;
                    case 2:
                        return 4;
                }
                break;
            default:

                break;
        }
        return skinNumber + 1;
    }


    /// <summary>
    /// True when DateTime.Now, in local time, lies between the two parsed instants, with both ends
    /// included. Both bounds parse to midnight, so on the end day only that first instant still
    /// counts. Comparing Ticks gives the same result as comparing the DateTime values.
    /// </summary>
    public static bool IsAnniversaryDate()
    {
        DateTime start = DateTime.ParseExact("2017-09-03", "yyyy-MM-dd", null);
        DateTime end = DateTime.ParseExact("2017-09-12", "yyyy-MM-dd", null);
        if(DateTime.Now.Ticks >= start.Ticks)
        {
            if(DateTime.Now.Ticks <= end.Ticks)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Does nothing outside the window. Inside it, the method asks the skin manager to unlock three
    /// packs on every call, and it keeps no record of having done so already.
    /// </summary>
    public static void CheckIfNeedSpecialEvent()
    {
        if (IsAnniversaryDate()) // anniversary
        {
            PlayerModel.Instance.player.skinManager.UnlockSkin("unlock_all_skins");
            PlayerModel.Instance.player.skinManager.UnlockSkin("unlock_pack_2_skins");
            PlayerModel.Instance.player.skinManager.UnlockSkin("unlock_pack_3_skins");
        }
    }

    /// <summary>
    /// Runs the same inclusive midnight-to-midnight window test as IsAnniversaryDate, against a
    /// second pair of dates.
    /// </summary>
    public static bool IsCurrentlyBundleling()
    {
        DateTime start = DateTime.ParseExact("2017-10-04", "yyyy-MM-dd", null);
        DateTime end = DateTime.ParseExact("2017-11-04", "yyyy-MM-dd", null);
        if (DateTime.Now.Ticks >= start.Ticks)
        {
            if (DateTime.Now.Ticks <= end.Ticks)
            {
                return true;
            }
        }
        return false;
    }


}
