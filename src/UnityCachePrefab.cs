/*
 * Keeps one component and its GameObject alive across scene loads and hands out its menu and
 * character detail objects through static getters.
 */
using UnityEngine;

public class UnityCachePrefab : MonoBehaviour
{
    public static UnityCachePrefab instance;

    /// <summary>
    /// NonSerialized, so it is never filled from the scene and must be assigned in code.
    /// </summary>
    [System.NonSerialized] public GameObject menu;
    public GameObject charDetailWindow;

    public UnityCachePrefab()
    {
    }

    private void Awake()
    {
        instance = this;
        UnityEngine.Object.DontDestroyOnLoad(instance);
        UnityEngine.Object.DontDestroyOnLoad(gameObject);
    }

    public static GameObject GetMenuInCache()
    {
        return instance.menu;
    }

    public static GameObject GetCharDetailInCache()
    {
        if (instance == null || instance.charDetailWindow == null)
        {
            return null;
        }
        return instance.charDetailWindow;
    }
}
