/*
 * Provides localized text from a single object that survives scene loads. Load reads the English
 * table as the fallback, plus the table for the current language. getCurrentLanguage picks that
 * language from a forced editor value, the player setting, the platform or the system language.
 * Get tries the current table, then English, then returns the key in angle brackets. Update
 * reloads the current table when the chosen language changes.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;

public class Strings : MonoBehaviour 
{
    /// <summary>
    /// Set by the first Awake. While it is null, Get returns "$key$"; the other static methods use
    /// it directly.
    /// </summary>
    private static Strings instance;

    private Dictionary<string, string>  defaultStrings;
    private Dictionary<string, string>  strings;
    private bool loaded = false;

    /// <summary>
    /// Language of the table in strings, set by LoadLang. It stays empty until the first load,
    /// which keeps Update from reloading too early.
    /// </summary>
    private string loadedLang = "";

    /// <summary>
    /// In the editor, a non-null value overrides every other language choice.
    /// </summary>
    public static string forcedStringForScreenshot = null;

    void Awake () {
        // A later copy destroys its own object, so the first instance keeps serving lookups.
        if (instance == null) {
            loaded = false;
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    public static Dictionary<string, string> availableLanguages = new Dictionary<string, string>()
    {
        { SystemLanguage.English.ToString(), "English" },
        { SystemLanguage.French.ToString(), "Français" },
        { SystemLanguage.German.ToString(), "Deutsch" },
        { SystemLanguage.Chinese.ToString(), "简体中文" },
        { "Traditional Chinese", "繁體中文" },
        { SystemLanguage.Japanese.ToString(), "日本語" },
        { SystemLanguage.Russian.ToString(), "Pусский" },
        { SystemLanguage.Italian.ToString(), "Italiano" },
        { SystemLanguage.Spanish.ToString(), "Español" },
        { SystemLanguage.Portuguese.ToString(), "português" },
        { SystemLanguage.Ukrainian.ToString(), "український" },
        { SystemLanguage.Korean.ToString(), "한국어" }
    };

    void Start () {
        // This removes the entry from the shared static dictionary, so it stays gone for the rest
        // of the run.
        if (DevUtils.isAndroid() && !DevUtils.IS_DRM_FREE) {
            availableLanguages.Remove (SystemLanguage.Chinese.ToString ());
        }
        Load();   
    }
    void Update () {
        // Polled every frame. A reload happens only once a table has been loaded and the current
        // language (the preference, else the system language) differs from it.
        if (loadedLang != null && !loadedLang.Equals (string.Empty) && loadedLang != getCurrentLanguage ()) {
            instance.strings = instance.LoadLang (getCurrentLanguage (), false);
        }
    }

    private string GetString(string key)
    {
        if (strings == null) {
            Load ();
        }
        // On mobile, for example, "HELP_DESKTOP" is looked up as "HELP_MOBILE".
        if (key.Contains ("_DESKTOP") && DevUtils.isMobile()) {
            key = key.Replace ("_DESKTOP", "_MOBILE");
        }
        string str = string.Empty;
        if (strings.ContainsKey (key)) {
            str = strings [key];
        } else if (defaultStrings.ContainsKey (key)) {
            // In the editor, a key missing only from the current language shows as "MISSING_" plus
            // the key, so gaps are visible.
            if (Application.isEditor) {
                str = "MISSING_" + key;
            } else {
                str = defaultStrings [key];
            }
        } else {
            str = "<" + key + ">";
        }
        // Lines are split at '\n' only, so a file line "KEY=\r" yields "\r", which is treated as
        // empty here.
        if (string.IsNullOrEmpty (str) || (str.Length == 1 && (str.Equals ("\n") || str.Equals ("\r")))) {
            Debug.Log ("load default text for " + key);
            if (Application.isEditor) {
                str = "<"+key+">";
            } else {
                str = defaultStrings.ContainsKey (key) ? defaultStrings [key] : "<" + key + ">";
            }
        } 
        return str;
    }

    public static string getCurrentLanguage()
    {
        if (Application.isEditor && forcedStringForScreenshot != null) {
            return forcedStringForScreenshot;
        }

        try {
            // A stored preference wins even if it is not in availableLanguages.
            if(PlayerModel.Instance.settings != null && PlayerModel.Instance.settings.preferedLanguage != null)
                return PlayerModel.Instance.settings.preferedLanguage; 

            if (DevUtils.isWeb())
                return SystemLanguage.English.ToString();

            string systemLanguage = Application.systemLanguage.ToString();
            if (systemLanguage == SystemLanguage.ChineseTraditional.ToString()) {
                systemLanguage = "Traditional Chinese";
                return systemLanguage;
            } else if (systemLanguage == SystemLanguage.ChineseSimplified.ToString()) {
                systemLanguage = "Chinese";
                return systemLanguage;
            } else {
                foreach (KeyValuePair<string, string> entry in availableLanguages) {
                    if (systemLanguage.Contains (entry.Key)) {
                        return entry.Key;
                    }                
                }
            }
            if (!availableLanguages.ContainsKey(systemLanguage))
                return SystemLanguage.English.ToString();

            return systemLanguage;
        } catch (System.Exception e) {
            Debug.Log ("exception " + e);
            FeedbackRequest feedbackRequest = new FeedbackRequest ("Impossible to get the current language : " + e.StackTrace, 0, null, "automatic_feedback");
            FeedbackService feedbackService = new FeedbackService (null, null, feedbackRequest);
            feedbackService.Start ();
            return SystemLanguage.English.ToString ();
        }
    }

    public static void reloadForLang(string lang)
    {
        // English reuses the fallback table without reading the file again, and leaves loadedLang
        // unchanged.
        if (lang == SystemLanguage.English.ToString())
            instance.strings = instance.defaultStrings;
        else
            instance.strings = instance.LoadLang(lang, false);
    }

    public static void forceReload()
    {
        // Clearing the flag first makes Load reread both tables instead of returning early.
        instance.loaded = false;
        instance.Load();
    }
    private void Load()
    {
        if (loaded) {
            return;
        }
        defaultStrings = LoadLang(SystemLanguage.English.ToString(), true);
        strings = LoadLang(getCurrentLanguage(), false);

        loaded = true;
       
    }

    private Dictionary<string, string> LoadLang(string lang, bool defaultString)
    {
        // Only non-fallback loads record loadedLang, which Update compares with the current
        // language.
        if(!defaultString)
            loadedLang = lang;
        Dictionary<string, string> dictionary = new Dictionary<string, string>();
        TextAsset textAsset = (TextAsset)Resources.Load("strings/"+lang, typeof(TextAsset));
        if (textAsset != null)
        {
            // Each line is split at every '='. The key is the text before the first '=', and the
            // value is only the text up to the next '='; lines without '=' are skipped. For
            // example, "A=b=c" stores A as "b".
            string[] lines = textAsset.text.Split('\n');
            foreach (string line in lines)
            {
                string[] split = line.Split('=');
                if (split.Length >= 2)
                {
                    // The first occurrence of a key wins; later ones are only logged.
                    if (dictionary.ContainsKey(split[0]))
                    {
                        Debug.Log("duplicate key : " + split[0]);
                    }
                    else
                    {
                        dictionary.Add(split[0], split[1]);
                    }
                }
            }    
        }
        else
        {
            // A missing file yields an empty table, so lookups fall through to the fallback table
            // or to "<key>".
            Debug.LogError("file not found : strings/"+lang);
        }
        return dictionary;
    }


    public static string Get(string key)
    {
        if (instance == null)
        {
            return "$"+key+"$";
        }
        return instance.GetString(key);
    }
    public static Dictionary<string, string> GetDictionaryForTesting(string lang)
    {
        // Passing true leaves loadedLang untouched, so loading a table for tests does not trigger
        // a reload in Update.
        return instance.LoadLang(lang, true);
    }
    public static Dictionary<string, string> GetDictionaryOldForTesting(string lang)
    {
        return instance.LoadLang("old/"+lang, true);
    }
}
