/*
 * Keeps the game's user settings in one persistent component. On its first Start it becomes the
 * static instance, survives scene loads and reads its values from PlayerPrefs keys P0 to P21; any
 * later copy destroys its own GameObject. After loading, it applies frame rate and quality, fits
 * the windowed resolution to the screen, sets the resolution and switches the debug flags.
 * SavePrefs writes one value back under the same key scheme. MacheAutosave shifts the numbered
 * autosave files one slot along.
 */
using System;
using System.IO;
using UnityEngine;

public class Einstellungen : MonoBehaviour
{    
    public int MusikLautstaerke = 20;
    private int m_TagTempo = 20;
    /// <summary>
    /// The setter clamps to 0..100, so 150 becomes 100 and -5 becomes 0. It passes the clamped
    /// value to SpielerTagStatemachine on every set, including the set done in LoadPrefs.
    /// </summary>
    public int TagTempo
    {
        get
        {
            return m_TagTempo;
        }
        set
        {
            if (value < 0)
            {
                m_TagTempo = 0;
            }
            else if (value > 100)
            {
                m_TagTempo = 100;
            }
            else
            {
                m_TagTempo = value;
            }
            SpielerTagStatemachine.setWirkungsWartezeitProzent(m_TagTempo);
        }
    }
    public int TickerSpeed = 5;
    public int EffekteLautstaerke = 20;
    public int Autosave = 1;
    public int Qualitaet = 3;    
    public int Aufloesung = 1;
    public int DebugMode = 0;    
    public int mailVerwahrDauer = 7;
    /// <summary>
    /// Only the first Start sets this. Any later Einstellungen destroys its GameObject, so code
    /// that goes through instance always sees the first one.
    /// </summary>
    public static Einstellungen instance;
    
    // True-False Parameter
    public bool TSprachwahl ;
    public bool TVollbild;
    public bool TMusik;
    public bool TEffekte;
    public bool TEigene;
    public bool TSpieltagszeitung = true;
    public bool TTorshow = true;
    public bool TUntertitel = true;
    public bool TSimArt = true;
    public bool TUserData = true;
    public int currenteDB;
    public int TTutorial;
    // Names for TTutorial steps whose tutorial popup in the office closes on Escape (see
    // TutorialDialog.PaintPhase): start, free places, and the first tournament screens.
    public static class TutorialTypes { public const int HauptMenu = 0, LvlIntro = 2, Sonderfarben = 12, Forum1 = 13, Forum2 = 14; }
    public int TAnleitung = 1;
    /// <summary>
    /// Mirrors DebugMode: changeDebugMode sets it true for any nonzero mode and false for 0.
    /// </summary>
    public static bool Testrunning = false;

    void Awake()
    {
    }


    void Start()
    {
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);

            LoadPrefs();
        }

        // Any tutorial step below 90, including one just loaded, is reset to 1. Values of 90 or
        // more survive a restart.
        if (TTutorial < 90)
        {
            TTutorial = 1 ;
        }
    }
    /// <summary>
    /// Each setting uses the key "P" plus a fixed index, matching SavePrefs(index, value), and a
    /// missing key falls back to the given default. For the flag keys any nonzero int counts as
    /// true, and only 0 gives false.
    /// </summary>
    public void LoadPrefs()
    {
        Resolution[] resolutions = Screen.resolutions;

        MusikLautstaerke = PlayerPrefs.GetInt("P0", 20);
        // This goes through the property, so the loaded tempo is clamped and forwarded. Its
        // default of 30 differs from the field initializer of 20.
        TagTempo = PlayerPrefs.GetInt("P1", 30);
        EffekteLautstaerke = PlayerPrefs.GetInt("P2", 100);
        // Demo builds default autosave to 0 and full builds to 3. A stored value wins in both
        // cases.
        if (Game.istDemo)
        {
            Autosave = PlayerPrefs.GetInt("P3", 0);
        }
        else
        {
            Autosave = PlayerPrefs.GetInt("P3", 3);
        }
        Qualitaet = PlayerPrefs.GetInt("P4", 3);
        DebugMode = PlayerPrefs.GetInt("P5", 0);
        // The default is the last entry of Screen.resolutions. A stored index past the end is cut
        // back: with 6 modes, a stored 9 becomes 5.
        Aufloesung = PlayerPrefs.GetInt("P6", resolutions.Length - 1);
        if (Aufloesung > resolutions.Length - 1)
        {           
            Aufloesung = resolutions.Length - 1;
        }
        // TSprachwahl
        if (PlayerPrefs.GetInt("P7", 1) == 0)
        {
            TSprachwahl = false;
        }
        else
        {
            TSprachwahl = true ;
        }
        // TVollbild
        if (PlayerPrefs.GetInt("P8", 1) == 0)
        {
            TVollbild = false;
        }
        else
        {
            TVollbild = true;
        }
        // TMusik
        if (PlayerPrefs.GetInt("P9", 1) == 0)
        {
            TMusik = false;
        }
        else
        {
            TMusik = true;
        }
        // TEffekte
        if (PlayerPrefs.GetInt("P10", 1) == 0)
        {
            TEffekte = false;
        }
        else
        {
            TEffekte = true;
        }
        // P11 is the only flag here that defaults to 0, so TEigene starts false.
        if (PlayerPrefs.GetInt("P11", 0) == 0)
        {
            TEigene = false;
        }
        else
        {
            TEigene = true;
        }
        this.currenteDB = PlayerPrefs.GetInt("P12", 0);
        // The database index is also copied into Nutzer_H.currentDatabase.
        Nutzer_H.currentDatabase = this.currenteDB;

        this.mailVerwahrDauer = PlayerPrefs.GetInt("P13", 7);
        //TSpieltagszeitung 
        if (PlayerPrefs.GetInt("P14", 1) == 0)
        {
            TSpieltagszeitung = false;
        }
        else
        {
            TSpieltagszeitung = true;
        }
        // TTorshow
        if (PlayerPrefs.GetInt("P15", 1) == 0)
        {
            TTorshow = false;
        }
        else
        {
            TTorshow = true;
        }
        // TUntertitel
        if (PlayerPrefs.GetInt("P16", 1) == 0)
        {
            TUntertitel = false;
        }
        else
        {
            TUntertitel = true;
        }
        // TSimArt
        if (PlayerPrefs.GetInt("P17", 1) == 0)
        {
            TSimArt = false;
        }
        else
        {
            TSimArt = true;
        }
        // TUserData
        if (PlayerPrefs.GetInt("P18", 1) == 0)
        {
            TUserData = false;
        }
        else
        {
            TUserData = true;
        }

        TickerSpeed = PlayerPrefs.GetInt("P19", 5);
        TTutorial = PlayerPrefs.GetInt("P20", 1);
        TAnleitung = PlayerPrefs.GetInt("P21", 1);
        // CheckFensterAufloesung runs before changeResolution so that a lowered Aufloesung is the
        // index that gets applied.
        changeQuality();       
        
        CheckFensterAufloesung();
        changeResolution();
        changeDebugMode();
    }

    /// <summary>
    /// Shifts the five autosave slots one step older. Autosave4 is removed by a move to temp.sav
    /// and a delete, then 3 moves to 4, 2 to 3, 1 to 2 and Autosave to 1. Working down from the
    /// oldest slot means each target name is already free, since File.Move throws when the
    /// destination exists. Afterwards Autosave.sav no longer exists. An exception stops the
    /// remaining moves and is logged.
    /// </summary>
    public void MacheAutosave()
    {                        
        string path0 = Application.dataPath + "/../save/Autosave.sav";
        string path1 = Application.dataPath + "/../save/Autosave1.sav";
        string path2 = Application.dataPath + "/../save/Autosave2.sav";
        string path3 = Application.dataPath + "/../save/Autosave3.sav";
        string path4 = Application.dataPath + "/../save/Autosave4.sav";
        string temppath = Application.dataPath + "/../save/temp.sav";
        try
        {
            if (File.Exists(path4))
            {
                File.Move(path4, temppath);
                File.Delete(temppath);                
            }
            if (File.Exists(path3))
            {
                File.Move(path3, path4);
            }
            if (File.Exists(path2))
            {
                File.Move(path2, path3);
            }
            if (File.Exists(path1))
            {
                File.Move(path1, path2);
            }
            if (File.Exists(path0))
            {
                File.Move(path0, path1);
            }
        }
        catch (Exception ex)
        {
            Deb.LogLaden("Probleme beim Lade der Binär-Datei Welt.hwl - " + ex.ToString());
            Deb.LogFehler("Probleme beim Lade der Binär-Datei Welt.hwl - " + ex.ToString());
        }      
    }

    /// <summary>
    /// Demo builds always end up with DebugMode 0. A nonzero mode turns LevelControll.Vorladen off
    /// and Testrunning on; zero does the reverse.
    /// </summary>
    public void changeDebugMode()
    {
        if (Game.istDemo)  //Kein Debugmodus in der Demo
        {
            DebugMode = 0;
        }
        if(DebugMode!=0)
        {
            LevelControll.Vorladen = false;
            Einstellungen.Testrunning = true;
        }
        else
        {
            LevelControll.Vorladen = true;
            Einstellungen.Testrunning = false;
        }
    }
    

    /// <summary>
    /// Only the PlayerPrefs key is written, for example welcher 4 gives "P4". The field and the
    /// applied setting are left unchanged.
    /// </summary>
    public void SavePrefs(int welcher, int Wert)
    {
        PlayerPrefs.SetInt("P" + welcher.ToString(), Wert);
    }
    
    /// <summary>
    /// Applies the Screen.resolutions entry at index Aufloesung with that entry's own refresh rate,
    /// in full screen when TVollbild is set. Aufloesung must be a valid index into the array.
    /// </summary>
    public void changeResolution()
    {
        Resolution[] resolutions = Screen.resolutions;
        Screen.SetResolution(resolutions[Aufloesung].width, resolutions[Aufloesung].height, TVollbild, resolutions[Aufloesung].refreshRate);
    }

    /// <summary>
    /// Works only in windowed mode. It steps Aufloesung down while the chosen mode is wider or
    /// taller than the current Screen.width and Screen.height, and never goes below 0. For example,
    /// at index 4 with 2560x1440 on a 1920x1080 window, it tries 3, then 2, and stops at the first
    /// mode that fits.
    /// </summary>
    public void CheckFensterAufloesung()
    {
        if (TVollbild == false)
        {
           Resolution[] resolutions = Screen.resolutions;
           if (Aufloesung > 0 && (resolutions[Aufloesung].width > Screen.width || resolutions[Aufloesung].height > Screen.height))
           {
               Aufloesung--;
               if (Aufloesung > 0)
                   CheckFensterAufloesung();
           }
       }        
    }

    /// <summary>
    /// Maps Qualitaet 0..3 to a vSync and frame-rate pair, then sets the Unity quality level in
    /// reverse order, so 3 picks level 0 and 0 picks level 3. A value outside 0..3 skips the switch
    /// but still reaches SetQualityLevel as 3 minus that value.
    /// </summary>
    public void changeQuality()
    {
        switch (Qualitaet)
        {
            case 0:
            QualitySettings.vSyncCount = 0;
            Application.targetFrameRate = 30;
            break;
            case 1:
            QualitySettings.vSyncCount = 0;
            Application.targetFrameRate = 60;
            break;
            case 2:
            QualitySettings.vSyncCount = 2;
            Application.targetFrameRate = 30;
            break;
            case 3:
            QualitySettings.vSyncCount = 1;
            Application.targetFrameRate = 60;
            break;
        }
        QualitySettings.SetQualityLevel(3 - Qualitaet, true);
    }
}
