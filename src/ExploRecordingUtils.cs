/*
 * A singleton, made on first access, that holds whether exploration is recording. StopRecord logs
 * only when a recording was on, and clears the flag in every case.
 */
using UnityEngine;

namespace SydatiaWrapper
{
public class ExploRecordingUtils
{
	private static ExploRecordingUtils instance;
	public bool isRecording;

	public static ExploRecordingUtils Instance
	{
		get
		{
			if (instance == null) {
				instance = new ExploRecordingUtils();
			}
			return instance;
		}
	}

	public void StopRecord()
	{
		if (isRecording) {
			Debug.Log("exploration recording stopped");
		}
		isRecording = false;
	}
}
}
