using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a dialog one sentence at a time. After the last sentence the modal hides itself and runs
/// endDialogAction.
/// </summary>
public class DialogModal : MonoBehaviour
{
	public Text sentenceText;
	public Action endDialogAction;

	private Dialog dialog;
	private int sentenceIndex;

	public void loadDialog(Dialog dialog, InfoContainer infoContainer)
	{
		this.dialog = dialog;
		sentenceIndex = 0;
		showSentence();
	}

	public void nextSentence()
	{
		sentenceIndex++;
		if (sentenceIndex < dialog.dialogSentenceList.Count) {
			showSentence();
			return;
		}
		gameObject.SetActive(false);
		if (endDialogAction != null) {
			endDialogAction();
		}
	}

	private void showSentence()
	{
		sentenceText.text = dialog.dialogSentenceList[sentenceIndex].getText();
	}
}
