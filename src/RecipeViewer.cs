/*
 * Shows the recipes of one crafter at a time, with a list box for picking the crafter. Start loads
 * the first crafter's recipes, then fills the list box. Picking an entry destroys the rows tagged
 * "recipeViewer" and builds one card for each recipe of the chosen crafter.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class RecipeViewer : MonoBehaviour {

    public GameObject list;
    public ListBox filterListBox;

    // Use this for initialization
    void Start()
    {
        // ElementAt(0) throws if the crafter list is empty.
        loadRecipeForCrafter(GameModel.Instance.crafterList.ElementAt(0));
        loadFilterList();
    }

    void Update()
    {

    }

    public void loadFilterList()
    {
        List<int> ints = new List<int>();
        List<string> strings = new List<string>();
        List<Sprite> sprites = new List<Sprite>();

        int startIndex = 0;
        int index = 0;

        // The three arrays are parallel: crafter i becomes option i, with value i.
        foreach (Crafter crafter in GameModel.Instance.crafterList)
        {

            string name = crafter.name;
            Sprite sprite = Resources.Load<Sprite>("sprites/items/filter/" + name);
            // A missing sprite is logged, but null is still added so the three arrays stay
            // aligned.
            if (sprite == null)
            {
                Debug.LogError("sprite not found : "+"sprites/items/filter/" + name);
            }

            ints.Add(index);
            strings.Add(Strings.Get(name));
            sprites.Add(sprite);
            index++;

        }

        filterListBox.optionInts = ints.ToArray();
        filterListBox.optionStrings = strings.ToArray();
        filterListBox.optionSprites = sprites.ToArray();
        filterListBox.onValueChanged = itemFilterChanged;
        // Index 0 matches the crafter that Start has already loaded.
        filterListBox.SetSelectedIndex(startIndex);
    }

    public void itemFilterChanged(ListBox aListBox)
    {
        Debug.Log("new filter = " + aListBox.valueInt);
        // valueInt equals the crafter's position, because the option values were 0, 1, 2 and so
        // on.
        Crafter crafter = GameModel.Instance.crafterList.ElementAt(aListBox.valueInt);
        loadRecipeForCrafter(crafter);
    }

    /*
     * loadRecipeForCrafter
     */
    public void loadRecipeForCrafter(Crafter crafter)
    {
        GameObject[] objs = GameObject.FindGameObjectsWithTag("recipeViewer");

        foreach (GameObject o in objs)
        {
            Destroy(o);
        }

        foreach (Recipe recipe in crafter.recipeList)
        {
            GameObject go = (GameObject)Instantiate(Resources.Load("prefabs/admin/recipeViewer"));
            RecipeView recipeView = go.GetComponent<RecipeView>();
            recipeView.loadRecipeInfo(recipe);
            go.transform.SetParent(list.transform);
            // Cards are shrunk to 70 percent in x and y.
            go.transform.localScale = new Vector3(0.7f, 0.7f, 1.0f);
            go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

        }
    }

    public void onValueChange(int index)
    {
        // Works like itemFilterChanged but takes the position directly.
        loadRecipeForCrafter(GameModel.Instance.crafterList.ElementAt(index));
    }
}
