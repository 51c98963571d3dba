/*
 * Pages through pageList: loadPage hides every page and shows the one at currentPage, previousPage
 * stops at the first page, nextPage closes this object after the last one, and LateUpdate shows
 * the previous button only after page 0.
 */
using System.Linq;

using UnityEngine;

public class EndOfTheGame : MonoBehaviour {

	public System.Collections.Generic.List<GameObject> pageList;

	private int currentPage = 0;

	public GameObject previousButton;

	// Use this for initialization
	public void Start() {
		loadPage();
	}

	// Update is called once per frame
	public void LateUpdate() {
		previousButton.gameObject.SetActive(currentPage >= 1);
	}

	public void loadPage() {
		foreach (GameObject go in pageList) {
			go.SetActive(false);
		}
		pageList.ElementAt(currentPage).SetActive(true);
	}

	public void previousPage() {
		if (currentPage == 0) return;
		currentPage--;
		loadPage();
	}

	public void nextPage() {
		if (currentPage == pageList.Count - 1) {
			close();
			return;
		}
		currentPage++;
		loadPage();
	}

	public void close() {
		gameObject.SetActive(false);
	}

}
