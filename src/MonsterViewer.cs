/*
 * Rebuilds the monster list on start. It first destroys earlier rows tagged "monsterViewer", then
 * creates, fills and parents one prefab card under list for each monster in the model.
 */
using UnityEngine;

public class MonsterViewer : MonoBehaviour {

    public GameObject list;

    // Use this for initialization
    void Start()
    {
        loadMList();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /*
     * loadMList
     */
    public void loadMList()
    {
        GameObject[] objs = GameObject.FindGameObjectsWithTag("monsterViewer");

        foreach (GameObject o in objs)
        {
            // Destroy takes effect at the end of the frame, so the old rows still exist while the
            // new ones are being created.
            Destroy(o);
        }

        foreach(Monster m in GameModel.Instance.monsterList)
        {
            GameObject go = (GameObject)Instantiate(Resources.Load("prefabs/admin/monsterViewer"));
            MonsterView monsterView = go.GetComponent<MonsterView>();
            monsterView.loadMonsterInfo(m);
            go.transform.SetParent(list.transform);
            go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            go.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        }
    }
}
