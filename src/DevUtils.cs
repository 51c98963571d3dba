/*
 * Central build and platform configuration, plus assorted runtime helpers. Two selections,
 * buildType and buildTypeParams, feed a chain of static field initializers that derive every IS_*
 * flag. C# runs these initializers in textual order, so a field that reads one declared below it
 * sees that field's default value instead. The platform predicates return fixed constants, and
 * getCurrentPlatform, getPlatformString and the restriction flags combine them in priority order.
 * The remaining methods query the device, search the scene by tag and strip characters from
 * strings.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

/**
 * Collection des methodes utilitaires
 */
public class DevUtils
{
    public static int CHAR_SCALING = 100;

    /// <summary>
    /// When true, forces IS_DEBUG, IS_DEMO, IS_BETA and IS_DUNGEON_CREATOR_ONLY to false whatever
    /// buildType says. IS_DEMO_EVENT, IS_PROD and IS_SCREENSHOT ignore it.
    /// </summary>
    public static bool IS_PROD_SECURITY = false;


    /// <summary>
    /// Read by the IS_* initializers below and by the switches in getQuestLimitForBuildType and
    /// getDescriptionForBuildType.
    /// </summary>
    private static BuildType buildType = BuildType.DEMO_EVENT;
    
    /// <summary>
    /// Every private DLC and restriction flag below is a membership test against this value, and
    /// the flags are computed once. Assigning it at runtime therefore does not change them. With
    /// the current value, everyFeaturesUnlockAtStart is false and the other five flags are true.
    /// </summary>
    public static BuildTypeParams buildTypeParams = BuildTypeParams.DRM_FREE_ANDROID_NO_NETWORK;
    
    // droits DLC /version
    private static bool isDRMFree = buildTypeParams == BuildTypeParams.DRM_FREE_HUMBLE || buildTypeParams == BuildTypeParams.DRM_FREE_ANDROID_NO_NETWORK || buildTypeParams == BuildTypeParams.VANILLA || buildTypeParams == BuildTypeParams.TAPTAP;
    /// <summary>
    /// Besides feeding IS_DRM_FREE, this flag makes isConsole return true. That in turn turns off
    /// isPirateEnabled and isInfiniteDungeonEnabled, sets both network restriction flags and makes
    /// hasAGamePad return true.
    /// </summary>
    private static bool isDRMFreeOnlyWithGamePad = false;
    private static bool isDeluxeEdition = buildTypeParams == BuildTypeParams.CONNECT_2_MEDIA || buildTypeParams == BuildTypeParams.DRM_FREE_ANDROID_NO_NETWORK || buildTypeParams == BuildTypeParams.VANILLA || isWeb() || buildTypeParams == BuildTypeParams.TAPTAP || buildTypeParams == BuildTypeParams.DRM_FREE_HUMBLE;
    private static bool socialNetworkRestricted = buildTypeParams == BuildTypeParams.DRM_FREE_ANDROID_NO_NETWORK || buildTypeParams == BuildTypeParams.VANILLA || buildTypeParams == BuildTypeParams.CONNECT_2_MEDIA || buildTypeParams == BuildTypeParams.TAPTAP;
    private static bool everyFeaturesUnlockAtStart = buildTypeParams == BuildTypeParams.CONNECT_2_MEDIA || buildTypeParams == BuildTypeParams.VANILLA;
    private static bool isCrossPromoDisabled = buildTypeParams == BuildTypeParams.CONNECT_2_MEDIA || buildTypeParams == BuildTypeParams.DRM_FREE_ANDROID_NO_NETWORK || buildTypeParams == BuildTypeParams.VANILLA || buildTypeParams == BuildTypeParams.TAPTAP;
    private static bool reviewWindowDisabled = buildTypeParams == BuildTypeParams.CONNECT_2_MEDIA || buildTypeParams == BuildTypeParams.DRM_FREE_ANDROID_NO_NETWORK || buildTypeParams == BuildTypeParams.VANILLA || buildTypeParams == BuildTypeParams.TAPTAP || isDRMFree;

    public static bool isSkinEnabled = true;
    public static bool isPirateEnabled = true && !isConsole() && true;
    public static int numberOfDLCReleased = 3;

    
    public static bool TESTFAIRY_VERSION = false;

    public static bool isGamePadEnabled = true;

    public static bool isInfiniteDungeonEnabled = true && !isConsole() && true;

    // CLOUD
    public static bool SHOW_CLOUD_IN_SETTINGS = true;
    public static bool CLOUD_ENABLED_ON_MOBILE = true;
    public static string DR_CLOUD_SAVE_NAME = "DR_SAVE";


    public static bool fakeFight = true;

    public static bool DEBUG_GAMEPAD = false;


    // HASH
    public static string currentVersionNumber = "1.4.3";
    public static string API_LEVEL = "2.0";

    public static string STEAM_HASH = "steamV" + currentVersionNumber + "#STEAM_HASH_SECRET";

    public static string ANDROID_HASH = "android-TapTap";
    public static string IOS_HASH = "iOSv1.3.22#IOS_HASH_SECRET";

    public static string ANDROID_FREE_HASH = "android-DRM-FREE-HUMBLE";

    public static string WEB_HASH = "web-001";
    public static string DRM_FREE_HASH = "drmfree-nonetwork";


    // QUEST LIMIT
    private static int DEMO_LIMIT = 3;
    private static int DEMO_LIMIT_IN_EVENT = 1;
    private static int BETA_LIMIT = 6;
        

    // BUILD TYPE ACCESSOR
    public static bool IS_DEBUG = UnityEngine.Application.isEditor && !IS_PROD_SECURITY && buildType == BuildType.DEBUG;
    /// <summary>
    /// Both demo kinds count as a demo. With DEMO_EVENT selected, this is true unless
    /// IS_PROD_SECURITY is set, while IS_DEMO_EVENT stays true either way.
    /// </summary>
    public static bool IS_DEMO = (buildType == BuildType.DEMO || buildType == BuildType.DEMO_EVENT) && !IS_PROD_SECURITY;
    public static bool IS_DEMO_EVENT = buildType == BuildType.DEMO_EVENT;
    public static bool IS_BETA = buildType == BuildType.BETA && !IS_PROD_SECURITY;
    public static bool IS_PROD = buildType == BuildType.PROD;
    public static bool IS_DUNGEON_CREATOR_ONLY = buildType == BuildType.DUNGEON_CREATOR_TESTING && !IS_PROD_SECURITY;
    public static bool IS_SCREENSHOT = buildType == BuildType.SCREENSHOT;

    public static bool IS_DRM_FREE = isDRMFree || isDRMFreeOnlyWithGamePad;
    public static bool IS_F2P = buildTypeParams == BuildTypeParams.F2P;
    public static bool IS_C2M_BUILD = buildTypeParams == BuildTypeParams.CONNECT_2_MEDIA || buildTypeParams == BuildTypeParams.VANILLA;

    /// <summary>
    /// With the current selections this is true twice over: through IS_DEMO and through the
    /// no-network variant.
    /// </summary>
    public static bool IS_NETWORK_RESTRICTED = IS_DEMO || isConsole() || buildTypeParams == BuildTypeParams.DRM_FREE_ANDROID_NO_NETWORK || isWeb();
    public static bool IS_SOCIAL_NETWORK_RESTRICTED = socialNetworkRestricted || isWeb() || isConsole();

    public static bool IS_EVERY_FEATURES_UNLOCK_AT_START = everyFeaturesUnlockAtStart;
    public static bool IS_ALL_SKINS_AVAILABLE = isDeluxeEdition;
    public static bool IS_CROSSPROMO_DISABLED = isCrossPromoDisabled;
    public static bool IS_ASK_REVIEW_DISABLED = reviewWindowDisabled;

    /// <summary>
    /// Requires an Android PROD build that is neither DRM-free nor one excluded variant. The
    /// current DEMO_EVENT selection makes it false.
    /// </summary>
    public static bool NEED_CHECK_LICENCE = isAndroid() && IS_PROD && !IS_DRM_FREE && !(buildTypeParams == BuildTypeParams.CONNECT_2_MEDIA);

    


    /// <summary>
    /// Maps buildType to the number of playable quests: 3 for DEMO, 1 for DEMO_EVENT, 6 for BETA
    /// and 70 for PROD. Any other kind, such as DEBUG or SCREENSHOT, gets 999. The current
    /// selection yields 1.
    /// </summary>
    public static int getQuestLimitForBuildType()
    {
        if (DevUtils.IsOnHackedAndroidVersion())
        {
            if (!isMobile())
            {
                return 3;
            }

        }

        switch (DevUtils.buildType)
        {
            case BuildType.DEMO:
                return DEMO_LIMIT;
            case BuildType.DEMO_EVENT:
                return DEMO_LIMIT_IN_EVENT;
            case BuildType.BETA:
                return BETA_LIMIT;
            case BuildType.PROD:
                return 70;
            default:
                return 999;

        }
    }


    /// <summary>
    /// Both demo kinds share the label DEMO, and PROD gets an empty label. A kind missing from the
    /// switch logs an error and also returns an empty string, so an empty result alone does not
    /// tell PROD from an unknown kind.
    /// </summary>
    public static string getDescriptionForBuildType()
    {

        switch (DevUtils.buildType)
        {
            case BuildType.DEBUG:
                return "DEBUG";
            case BuildType.DEMO:
                return "DEMO";
            case BuildType.DEMO_EVENT:
                return "DEMO";
            case BuildType.BETA:
                return "EARLY ACCESS";
            case BuildType.PROD:
                return "";
        }

        Debug.LogError("no description for buildtype : " + DevUtils.buildType);
        return "";

    }


    public static bool isInChinese()
    {
        return Strings.getCurrentLanguage() == SystemLanguage.Chinese.ToString();
    }
    
    public static bool isEditorDebug()
    {
        return Application.isEditor;
    }



    /// <summary>
    /// Checks run in priority order and the first match wins: web, then DRM-free, standalone, iOS,
    /// and Android split by IS_F2P. With the current constants IS_DRM_FREE is true, so this returns
    /// DRM_FREE even though isAndroid is also true.
    /// </summary>
    public static Platform getCurrentPlatform()
    {
        if (isWeb())
        {
            return Platform.WEB;
        }
        if (IS_DRM_FREE)
        {
            return Platform.DRM_FREE;
        }
        if (DevUtils.isStandAlone())
        {
            return Platform.STEAM;
        }
        if (DevUtils.isIOS())
        {
            return Platform.IOS;
        }
        if (DevUtils.isAndroid())
        {
            if (IS_F2P)
            {
                return Platform.ANDROID_FREE;
            }
            else
            {
                return Platform.ANDROID;
            }

        }
        Debug.LogError("PLATFORM UNKNOW");
        return Platform.UNKNOWN;
    }

    /// <summary>
    /// Unlike getCurrentPlatform, this checks IS_DEMO first, ignores DRM-free and tests web last.
    /// It currently returns DEMO.
    /// </summary>
    public static string getPlatformString()
    {
        if (IS_DEMO)
        {
            return "DEMO";
        }

        if (DevUtils.isStandAlone())
        {
            return "STEAM";
        }
        if (DevUtils.isIOS())
        {
            return "IOS";
        }
        if (DevUtils.isAndroid())
        {
            return "ANDROID";
        }
        if (DevUtils.isWeb())
        {
            return "WEB";
        }
        Debug.LogError("PLATFORM UNKNOW");
        return "UNKNOW";
    }
    
    public static bool isMobile()
    {
        return true;
    }

    public static bool isPhone()
    {
        return !isTablet();
    }

    public static bool isTablet()
    {
        return DeviceDiagonalSizeInInches() > 6.5f;
    }

    /// <summary>
    /// Converts pixel sizes to inches with Screen.dpi and applies Pythagoras; isTablet treats
    /// anything above 6.5 inches as a tablet. Example: 1080 x 1920 pixels at 440 dpi gives about
    /// 2.45 x 4.36 inches, a diagonal of about 5.0, so a phone. If dpi reports 0, the divisions
    /// give infinity and the device counts as a tablet.
    /// </summary>
    public static float DeviceDiagonalSizeInInches()
    {
        float screenWidth = Screen.width / Screen.dpi;
        float screenHeight = Screen.height / Screen.dpi;
        float diagonalInches = Mathf.Sqrt(Mathf.Pow(screenWidth, 2) + Mathf.Pow(screenHeight, 2));

        return diagonalInches;
    }



    public static bool isIOS()
    {
        return false;
    }

    public static bool isAndroid()
    {
        return true;
    }

    public static bool isWeb()
    {
        return false;
    }



    public static bool IsOnHackedAndroidVersion()
    {
        if (IS_DRM_FREE) return false;
        return false;
    }

    /// <summary>
    /// Reads the static int field SDK_INT of android.os.Build$VERSION through raw JNI calls. It
    /// only works when running on Android.
    /// </summary>
    public static int GetAndroidSDKLevel()
    {
        IntPtr clazz = AndroidJNI.FindClass("android.os.Build$VERSION");
        IntPtr fieldID = AndroidJNI.GetStaticFieldID(clazz, "SDK_INT", "I");
        int sdkLevel = AndroidJNI.GetStaticIntField(clazz, fieldID);
        return sdkLevel;
    }

    public static bool isStandAlone()
    {
        return false;
    }

    public static bool isConsole()
    {
        if(isDRMFreeOnlyWithGamePad)
        {
            return true;
        }
        return false;
    }

    public static bool isPS4()
    {
        return false;
    }

    public static bool isXBOXONE()
    {
        return false;
    }

    public static bool isSwitch()
    {
        return false;
    }


    /// <summary>
    /// Checks run in order. A console always has a pad, and isGamePadEnabled can veto one. The
    /// editor debug flag can force one. Otherwise InControl must list devices, with an active
    /// device not named None.
    /// </summary>
    public static bool hasAGamePad()
    {

        if (DevUtils.isConsole())
        {
            return true;
        }

        if (!isGamePadEnabled)
        {
            return false;
        }

        if (Application.isEditor && DEBUG_GAMEPAD)
        {
            return true;
        }

        if (InControl.InputManager.Devices == null)
        {
            return false;
        }

        if(InControl.InputManager.ActiveDevice.Name.Equals("None"))
        {
            return false;
        }

        return (InControl.InputManager.Devices.Count > 0);
    }
    

    /// <summary>
    /// True only for a standalone, non-demo, non-DRM-free build outside one excluded variant. It is
    /// currently false because isStandAlone returns false.
    /// </summary>
    public static bool shouldUseSteam()
    {
        return isStandAlone() && !IS_DEMO && !isDRMFree && !(buildTypeParams == BuildTypeParams.SNAIL_STONES);
    }

    /// <summary>
    /// Needs both restriction flags off and a mobile or standalone platform. The current network
    /// restriction makes it false.
    /// </summary>
    public static bool isSupportingShareTools()
    {
        return !IS_SOCIAL_NETWORK_RESTRICTED && !IS_NETWORK_RESTRICTED && ( isMobile() || isStandAlone() );
    }

    /// <summary>
    /// Returns false in the editor and true on non-mobile platforms. On mobile the RAM ceiling is
    /// 900 MB for iOS and 2048 MB for Android. A device at or below the ceiling fails, but only
    /// when graphicsMemorySize is positive, and a single-core device also fails. Example: an
    /// Android phone with 2048 MB fails, while one with 3072 MB and four cores passes.
    /// </summary>
    public static bool isPowerfulDevice()
    {
        if (Application.isEditor)
        {
            return false;
        }

        if (!isMobile())
        {
            return true;
        }

        int RAMLimitation = 0;
        if (isIOS())
        {
            RAMLimitation = 900;
        }
        if (isAndroid())
        {
            RAMLimitation = 2048;
        }


        if (SystemInfo.graphicsMemorySize > 0 && SystemInfo.systemMemorySize <= RAMLimitation)
        {
            return false;
        }
        if (SystemInfo.processorCount > 0 && SystemInfo.processorCount < 2)
        {
            Debug.Log("Bad device detected proc core");
            return false;
        }

        return true;
    }


    
    /// <summary>
    /// Returns at once outside the editor. Otherwise it sets the quest number and records every
    /// lower id as finished. For example, 3 saves QuestFinished for quests 0, 1 and 2, each with 0
    /// as the second argument.
    /// </summary>
    public static void setCurrentQuestId(int newQuestId)
    {
        if (!Application.isEditor)
        {
            return;
        }

        PlayerModel.Instance.player.currentQuestNumber = newQuestId;

        for (int i = 0; i < newQuestId; i++)
        {
            PlayerService.saveQuestFinished(new QuestFinished(i, 0));
        }

    }

    
    
    /// <summary>
    /// True as soon as any helpWindow-tagged object is active itself. activeSelf ignores the state
    /// of its parents.
    /// </summary>
    public static bool hasAnyHelpModalOpen()
    {
        GameObject[] helpWindows = GameObject.FindGameObjectsWithTag("helpWindow");
        foreach (GameObject helpWindow in helpWindows)
        {
            if (helpWindow.activeSelf)
            {
                return true;
            }   
        }
        
        return false;
    }

    public static bool isFeedbackWindowOpen()
    {
        GameObject[] feedbackWindows = GameObject.FindGameObjectsWithTag("feedbackWindow");
        foreach (GameObject feedbackWindow in feedbackWindows)
        {
            if (feedbackWindow.activeSelf)
            {
                return true;
            }
        }

        return false;

    }

    public static void closeAllTooltips()
    {
        GameObject[] tooltips = GameObject.FindGameObjectsWithTag("hoverInformation");
        foreach(GameObject tooltip in tooltips)
        {
            tooltip.SetActive(false);
        }
    }


    /// <summary>
    /// Removes every character other than ASCII letters, digits, underscore and dot, so "a b-c.1"
    /// becomes "abc.1". Regex.Replace throws ArgumentNullException for a null str.
    /// </summary>
    public static string RemoveSpecialCharacters(string str) {
        return Regex.Replace(str, "[^a-zA-Z0-9_.]+", string.Empty);
    }

}
