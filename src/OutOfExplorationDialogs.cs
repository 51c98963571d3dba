using System.Collections.Generic;

public static class OutOfExplorationDialogs
{
	/// <summary>
	/// The first key gives the dialog id MANOR_DIALOG, the one QuestDetailWindow marks as viewed.
	/// </summary>
	public static Dialog getDialogForManor()
	{
		Dialog dialog = new Dialog();
		dialog.dialogSentenceList.Add(new DialogSentence(0, "char_0_face", "MANOR_DIALOG_1", null, false));
		dialog.dialogSentenceList.Add(new DialogSentence(1, "char_1_face", "MANOR_DIALOG_2", null, false));
		return dialog;
	}
}
