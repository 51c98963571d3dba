/*
 * Persistent record of analytics keys and finished quest ids already sent. Both lists start empty,
 * so lookups and adds never hit null.
 */
using System.Collections.Generic;

public class AnalyticsInfos : LocalDataObject
{
	public List<string> alreadySentAnalytics;
	public List<int> alreadySentQuestFinished;

	public string STORAGE_FILE = "analyticsInfos.json";

	public AnalyticsInfos()
	{
		alreadySentAnalytics = new List<string>();
		alreadySentQuestFinished = new List<int>();
	}
}
