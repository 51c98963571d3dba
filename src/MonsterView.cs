/*
 * Fills one monster card with the monster's localized name, its face sprite and three child lists
 * built from prefabs. Each drop rate, effect resistance and spell of the monster gets its own row
 * view. Each row loads its own data before it is parented under dList, rList or aList.
 */
using UnityEngine;
using UnityEngine.UI;

public class MonsterView : MonoBehaviour {

    public Text nameM;
    public Image monsterImage;

    public GameObject dList;
    public GameObject rList;
    public GameObject aList;

	// Use this for initialization
	void Start () {
	
	}

    /*
* loadMonsterInfo
*/
    public void loadMonsterInfo(Monster monster)
    {
        nameM.text = string.Empty + Strings.Get(monster.name);

        Sprite sprite = Resources.Load<Sprite>(monster.getFaceName());
        monsterImage.sprite = sprite;

        // This method only adds rows; nothing here removes rows left under the three lists by an
        // earlier call.
        foreach (DropRate drop in monster.dropRateList)
        {
            GameObject go = (GameObject)Instantiate(Resources.Load("prefabs/admin/dropViewer"));
            DropView dropView = go.GetComponent<DropView>();
            dropView.loadDropInfo(drop);
            // SetParent keeps the world transform by default, so scale and position are reset
            // afterwards. This places each row at its parent's origin at full size.
            go.transform.SetParent(dList.transform);
            go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        }

        foreach (int resist in monster.effectResistanceList)
        {
            GameObject go = (GameObject)Instantiate(Resources.Load("prefabs/admin/effectViewer"));
            EffectView effectView = go.GetComponent<EffectView>();
            // Resistances are always displayed at effect level 1.
            effectView.loadEffectInfo(resist, 1);
            go.transform.SetParent(rList.transform);
            go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        }

        foreach (int spell in monster.spellList)
        {
            GameObject go = (GameObject)Instantiate(Resources.Load("prefabs/admin/attackViewer"));
            AttackView attackView = go.GetComponent<AttackView>();
            attackView.loadAttackInfo(spell);
            go.transform.SetParent(aList.transform);
            go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        }
    }
}
