/*
 * Starts an external program found in a given folder, with that folder as its working directory,
 * and logs the command, arguments and any failure through Deb.LogFehler. It returns true once
 * Start succeeds and does not wait for the program to finish.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Path = System.IO.Path;

public class ExeStarter
{

    public static bool StartExe(string path, string file, int Datensatz)
    {
        try
        {
            Process myProcess = new Process();
            Deb.LogFehler(path + "/" + file + "-" + Datensatz.ToString());
            myProcess.StartInfo.FileName = path + "/" + file;
            myProcess.StartInfo.WorkingDirectory = path;
            // For example, Datensatz 3 gives the argument "-3", while zero or less passes no
            // arguments.
            if (Datensatz >= 1)
            {
                myProcess.StartInfo.Arguments = "-" + Datensatz.ToString();
            }
            else
            {
                myProcess.StartInfo.Arguments = "";
            }
            Deb.LogFehler(myProcess.StartInfo.Arguments.ToString());
            
            myProcess.Start();
        }
        catch (Exception u)
        {
            Deb.LogFehler("Failed Starting "+u.ToString());
            return false;
        }
        return true;
    }

   
}
