/*
 * Fills one recipe card with the crafted item's localized name, its text color theme, its sprite
 * and the required level. It then adds one ingredient row under nIList for each needed item.
 */
using UnityEngine;
using UnityEngine.UI;

public class RecipeView : MonoBehaviour {

    public Text nameCR;
    public Text nameL;
    public Image craftResultImage;

    public GameObject nIList;

    // Use this for initialization
    void Start () {
    
    }

    /*
     * loadRecipeInfo
     */
    public void loadRecipeInfo(Recipe recipe)
    {
        Item item = GameModel.Instance.getItem(recipe.craftResult.itemId);

        nameCR.text = string.Empty +Strings.Get(item.name);
        // Enchanted results get the blue text theme; all others get dark yellow.
        if(!item.isEnchanted)
            nameCR.GetComponent<TextWithColorTheme>().themeColor = TextThemeColor.DARK_YELLOW_TEXT;
        else
            nameCR.GetComponent<TextWithColorTheme>().themeColor = TextThemeColor.BLUE_TEXT;

        Sprite sprite = Resources.Load<Sprite>(item.getSpriteName());
        craftResultImage.sprite = sprite;
      
        nameL.text = string.Empty + recipe.lvlRequired;

        // Ingredient rows are only appended, so rows from an earlier call on this card stay.
        foreach (CraftItem neededItem in recipe.craftNeedList)
        {
            GameObject go = (GameObject)Instantiate(Resources.Load("prefabs/admin/neededItemViewer"));
            NeededItemView neededItemView = go.GetComponent<NeededItemView>();
            neededItemView.loadNeededItemInfo(neededItem);
            go.transform.SetParent(nIList.transform);
            // Reset after SetParent, which keeps world values by default, so each row sits at the
            // list origin at full size.
            go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);    
        }
    }
}
