/*
 * Appends timestamped lines to a text file built from Application.dataPath, but only while
 * loggerActive is true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Logger
{
	private static List<string> LogStrings = new List<string>();

	public static bool loggerActive = false;

	public static void Log(string infoString)
	{
		if (loggerActive)
		{
			if (LogStrings == null)
			{
				LogStrings = new List<string>();
			}
			LogStrings.Add(infoString);
			// A message is written immediately only when it is the sole queued entry. LogMessage
			// writes and removes the head entry, then recurses if exactly one entry remains.
			if (LogStrings.Count == 1)
			{
				LogMessage();
			}
		}
	}

	private static void LogMessage()
	{
		string LogS = LogStrings[0];
		string Uhrzeit = DateTime.Now.ToString("HH:mm:ss:fff");
		// The file name is joined straight onto dataPath with no separator, and append: true keeps
		// earlier lines.
		using (StreamWriter sw = new StreamWriter(Application.dataPath + "3D_Log.txt", append: true))
		{
			sw.WriteLine(Uhrzeit + ": " + LogS);
		}
		LogStrings.RemoveAt(0);
		if (LogStrings.Count == 1)
		{
			LogMessage();
		}
	}
}
