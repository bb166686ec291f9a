/*
 * Sends log text to Unity's console, to a file under the game's welt/Content folder, or nowhere,
 * depending on the static LogState. The public wrappers only preset flags for LogFunktion, which
 * dispatches on LogState and hands file output to SaveLog. SaveLog turns the flags into a file
 * name and appends one line per call. The static constructor wipes the debug and error logs once,
 * while the CSV outputs are wiped only by their own Reset methods.
 */
using System.IO;
using System;
using UnityEngine;

public static class Deb
{
    /// <summary>
    /// Values outside 0 to 4 match no case, so nothing is shown or written, though LastDebug still
    /// grows.
    /// </summary>
    public static int LogState = 2;   //0--keine Ausgabe, 1--nur Unity, 2 bis 4--nur File
    /// <summary>
    /// Read only by the static constructor, which runs before any member of the class is first
    /// used.
    /// </summary>
    public static bool resetatstart = true;
    /// <summary>
    /// Applies only to lines with Aktion 0, so CSV rows never get a timestamp.
    /// </summary>
    public static bool datuman = true;
    /// <summary>
    /// Starts null, and concatenating null with a string yields the string, so the first append
    /// needs no check.
    /// </summary>
    public static string LastDebug;

    static Deb()
    {
        if (resetatstart)
        {
            ResetLog();
        }
    }

    public static void CoLog(string was)
    {
        Debug.Log(was);
    }
    public static void LogE(string was)
    {
        LogFunktion(was,true);
    }
    public static void Log(string was)
    {
        LogFunktion(was);
    }
    public static void LogLaden(string was)
    {
    }
    public static void LogFehler(string was)
    {
        // Aktion stays 0 here, so LogFehler writes to FehlerLog.txt, while LogAktionen writes
        // to Aktionen_DE.csv.
        LogFunktion(was,false,false,false,0,true);
    }
    /// <summary>
    /// Not added to LastDebug and, with Aktion 1, written without a timestamp.
    /// </summary>
    public static void LogAktionen(string was)
    {
        LogFunktion(was, false, false, false,1, false);
    }
    

    public static void LogFunktion(string was, bool eins = false, bool Laden = false, bool ConsoleGame = true, int Aktion = 0, bool Fehler = false)
    {
        switch (LogState)
        {
            case 1:
                Debug.Log(was);
                break;
            case 2:
                SaveLog(was, eins, Laden, Aktion, Fehler);
                break;
            case 3:
                SaveLog(was, eins, Laden, Aktion, Fehler);
                break;
            case 4:
                SaveLog(was, eins, Laden, Aktion, Fehler);
                break;
            case 0:
                break;
        }
        

        if (ConsoleGame)
        {
            // Only ever appended to in this class, so it grows for the life of the program.
            LastDebug = LastDebug + was + "\n";
        }
    }

    public static void ResetLog()
    {
        File.Delete(Application.dataPath + "/../welt/Content/" + "Debug_Log.txt");
        File.Delete(Application.dataPath + "/../welt/Content/" + "Debug_Log1.txt");
        File.Delete(Application.dataPath + "/../welt/Content/" + "Debug_LogLaden.txt");
        File.Delete(Application.dataPath + "/../welt/Content/" + "FehlerLog.txt");
    }
    public static void ResetAktionText()
    {
        File.Delete(Application.dataPath + "/../welt/Content/" + "Aktionen_DE.csv");
    }
    public static void ResetInterviewText()
    {
        File.Delete(Application.dataPath + "/../welt/Content/" + "Interview_DE.csv");
    }
    public static void ResetEventsText()
    {
        File.Delete(Application.dataPath + "/../welt/Content/" + "Events_DE.csv");
    }

    /// <summary>
    /// Flags are tested in a fixed order: Laden, eins, Aktion 1 to 3, Fehler, then the default. So
    /// eins plus Fehler lands in Debug_Log1.txt, and Aktion 4 lands in Debug_Log.txt without a
    /// timestamp.
    /// </summary>
    public static void SaveLog(string was, bool eins = false, bool Laden = false, int Aktion = 0, bool Fehler = false)
    {
        string datei;

        if (Laden)
        {
            datei = Application.dataPath + "/../welt/Content/" + "Debug_LogLaden.txt";
        }
        else if (eins)
        {
            datei = Application.dataPath + "/../welt/Content/" + "Debug_Log1.txt";
        }
        else if (Aktion == 1)
        {
            datei = Application.dataPath + "/../welt/Content/" + "Aktionen_DE.csv";
        }
        else if (Aktion == 2)
        {
            datei = Application.dataPath + "/../welt/Content/" + "Interview_DE.csv";
        }
        else if (Aktion == 3)
        {
            datei = Application.dataPath + "/../welt/Content/" + "Events_DE.csv";
        }
        else if (Fehler)
        {
            datei = Application.dataPath + "/../welt/Content/" + "FehlerLog.txt";
        }
        else
        {
            datei = Application.dataPath + "/../welt/Content/" + "Debug_Log.txt";
        }

        try
        {
            // Append mode creates the file when it is missing, and opening and closing per line
            // puts each entry on disk right away.
            System.IO.StreamWriter file = new System.IO.StreamWriter(datei, true);
            string was1 = "";
            if (datuman && Aktion == 0)
            {
                was1 = DateTime.Now.ToString() + " : " + was;
            }
            else
            {
                was1 = was;
            }
            
            file.WriteLine(was1);
            file.Close();
        }
        catch (Exception)
        {
            // A write failure is reported to the Unity console and the text itself is dropped.
            Debug.LogError("Problem Log Speichern");
        }
    }
}
