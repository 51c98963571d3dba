/*
 * Builds the bench panel. In the exploration scene it shows only the notice and hides the
 * container; elsewhere it does the reverse. It then clears the container and spawns one
 * TrapResultOnChar row per warrior in the player's bench list. Each row is tagged, made switchable
 * and has both effect animators hidden. At the end the container's selectable menu recounts its
 * elements. Drops onto the panel are only logged.
 */
using UnityEngine;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
public class BenchManager : MonoBehaviour, IDropHandler
{
public GameObject noBenchInExplorationText;
public GameObject characterInBenchContainer;
private void Start()
{
loadBench();
}
private void Update()
{
}
private void LateUpdate()
{
}
public void loadBench()
{
// In exploration only the text shows; the bench container is hidden.
if (SceneManager.GetActiveScene().name == "ExplorationScene") {
noBenchInExplorationText.SetActive(true);
characterInBenchContainer.SetActive(false);
} else {
noBenchInExplorationText.SetActive(false);
characterInBenchContainer.SetActive(true);
}
// Previous rows are destroyed first so that calling loadBench again does not stack a second copy
// of every warrior.
foreach (Transform child in characterInBenchContainer.transform) {
Destroy(child.gameObject);
}
foreach (Warrior warrior in PlayerModel.Instance.bench.warriorList) {
GameObject characterInBench = (GameObject) Instantiate(Resources.Load("prefabs/team/TrapResultOnChar"));
characterInBench.transform.SetParent(characterInBenchContainer.transform);
// SetParent keeps the world transform by default, so the local scale is reset to make each row
// match the container's scale.
characterInBench.transform.localScale = new Vector3(1f, 1f, 1f);
characterInBench.GetComponent<TrapResultOnChar>().loadForWarrior(warrior);
characterInBench.tag = "characterInBench";
characterInBench.GetComponent<TrapResultOnChar>().switchable = true;
characterInBench.GetComponent<TrapResultOnChar>().permaEffectAnimator.gameObject.SetActive(false);
characterInBench.GetComponent<TrapResultOnChar>().trapFXAnimator.gameObject.SetActive(false);
}
characterInBenchContainer.GetComponent<MenuWithSelectableElements>().ReloadNumberOfElements();
}
public void OnDrop(PointerEventData eventData)
{
Debug.Log("Remove from team !");
}
}
