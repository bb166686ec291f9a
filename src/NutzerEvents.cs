/*
 * Loads event actions from a binary file, sorts them into weekly and training category lists, and
 * picks events for a user from those lists. LoadAktionen sets the static instance and fills
 * LoadClass.fileBytes, and Load reads the events before AktionenAufteilen builds the category
 * lists. GetUserAktion filters a category into its current list using the user's locks and
 * requirements, and GetGezielteAktion and GetRandomAktion choose only from these current lists, so
 * they rely on GetUserAktion having run. Saving fills the shared LoadClass.savefileBytes buffer
 * and writes it to the same file, and the static imSpeichern flag stays true while a save or text
 * export coroutine runs.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class NutzerEvents : MonoBehaviour
{
    /// <summary>
    /// Every loaded event in file order. The category lists below hold references to these same
    /// objects.
    /// </summary>
    public List <NAktionen> m_Events = new List<NAktionen>();
    public List <NAktionen> m_Aktionen_WochenEvents = new List<NAktionen>();
    public List <NAktionen> m_Aktionen_TrainingsEvents = new List<NAktionen>();

    /// <summary>
    /// Per-user selections refilled by GetUserAktion. GetGezielteAktion and GetRandomAktion use
    /// only these lists.
    /// </summary>
    public List <NAktionen> m_Aktionen_currentWochenEvents = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentTrainingsEvents = new List<NAktionen>();

    public uint letzteNr;

    public static NutzerEvents instance;
    public static bool imSpeichern;

    /// <summary>
    /// Renumbers events by position starting at 1, so three events get IDs 1, 2 and 3. Lock lookups
    /// and GetGezielteAktion match on these IDs, and letzteNr is not changed here.
    /// </summary>
    public void NummerVergabe()
    {
        for (int no = 0; no < m_Events.Count; no++) 
        {
            m_Events[no].m_id = (uint)(no + 1);
        }
    }
    public int GetUserAktion(Nutzer tNutzer, Enums.Aktionskategorien Kategorie, Enums.Aktionskategorien zweiteKategorie)
    {
        // Fills the current list of Kategorie, clearing it first, then appends matches of
        // zweiteKategorie to that category's own list without clearing it. Only the count of
        // Kategorie's current list is returned, and any category other than the two handled gives
        // 0.
        GetUserAktion(tNutzer, Kategorie);

        GetUserAktion(tNutzer, zweiteKategorie, false);

        int aktionsAnzahl = 0;

        switch (Kategorie)
        {
            case Enums.Aktionskategorien.wochenEvents: aktionsAnzahl = m_Aktionen_currentWochenEvents.Count; break;
            case Enums.Aktionskategorien.trainingsEvents: aktionsAnzahl = m_Aktionen_currentTrainingsEvents.Count; break;
        }
        return aktionsAnzahl;
    }
    
    /// <summary>
    /// Static, so one value is shared by all instances. When Kategorie matches no case, the value
    /// left from the previous call is returned.
    /// </summary>
    private static int aktionsAnzahl;
    public int GetUserAktion(Nutzer tNutzer, Enums.Aktionskategorien Kategorie, bool mitClear = true)
    {
        switch (Kategorie)
        {
            case Enums.Aktionskategorien.wochenEvents:
                {
                    // mitClear clears only this category's current list, so a call with false
                    // appends new matches to whatever the list already holds.
                    if(mitClear)
                    {
                        aktionsAnzahl = 0;
                        m_Aktionen_currentWochenEvents.Clear();
                    }
                    for (int i = 0; i < m_Aktionen_WochenEvents.Count; ++i) 
                    {
                        // An event is offered only when the user has no active lock on its ID and
                        // its requirements are met.
                        if(tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_WochenEvents[i].m_id) == 0 && m_Aktionen_WochenEvents[i].CheckVoraussetzungen(tNutzer))
                        {
                            m_Aktionen_currentWochenEvents.Add(m_Aktionen_WochenEvents[i]);
                            Debug.Log("Add Wochenevents "+m_Aktionen_WochenEvents[i].m_ButtonText+", aktionsAnzahl: "+m_Aktionen_currentWochenEvents.Count);
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentWochenEvents.Count;
                }break;
            case Enums.Aktionskategorien.trainingsEvents:
                {
                    if(mitClear)
                    {
                        aktionsAnzahl = 0;
                        m_Aktionen_currentTrainingsEvents.Clear();
                    }
                    for (int i = 0; i < m_Aktionen_TrainingsEvents.Count; ++i) 
                    {
                        if(tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_TrainingsEvents[i].m_id) == 0 && m_Aktionen_TrainingsEvents[i].CheckVoraussetzungen(tNutzer))
                        {
                            m_Aktionen_currentTrainingsEvents.Add(m_Aktionen_TrainingsEvents[i]);
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentTrainingsEvents.Count;
                    Debug.Log("<color=orange>EVENTTEST - GetUserAktion trainingsEvents, aktionsAnzahl: "+aktionsAnzahl+"</color>");
                }break;
        }
        return aktionsAnzahl;
    }

    public IEnumerator LoadAktionen(int vers)
    {
        // Resets the shared read pointer and reads the whole file into LoadClass. The final
        // yielded value is false when the file is missing, and m_Events is then left untouched.
        instance = this;
        string AFilename = "/../welt/Config/Events/Events";
        string AFile = Application.dataPath + AFilename + ".gge";
        LoadClass.ByteZeiger=0;
        bool res = true;
        if(File.Exists(AFile))
        {
            LoadClass.fileBytes = File.ReadAllBytes(AFile);
            LoadClass.ByteLaenge = (int)LoadClass.fileBytes.Length;
            yield return Load(vers);
        }
        else
            res = false;
        yield return res;
    }

    public IEnumerator Load(int vers = 0)
    {
        // Reads letzteNr, then the event count, then that many events in sequence from the shared
        // LoadClass buffer, matching the order written by Save. The category lists are rebuilt
        // only after every event has been read.
        m_Events.Clear();
        letzteNr = LoadClass.LadeUInt("");
        uint zeile_anzahl = 0;
        zeile_anzahl = LoadClass.LadeUInt("");
        for (int i = 0; i < zeile_anzahl; i++)
        {
            NAktionen neueAktion = new NAktionen();
            yield return neueAktion.Load(vers, 3);
            m_Events.Add(neueAktion);
        }

        yield return true;
        AktionenAufteilen();
    }
    private void AktionenAufteilen()
    {
        // Rebuilds both category lists from m_Events. Events of any other category are left out of
        // both lists.
        m_Aktionen_TrainingsEvents.Clear();
        m_Aktionen_WochenEvents.Clear();
        for (int i = 0; i < m_Events.Count; ++i) 
        {
            NAktionen temp = m_Events[i];

            switch(temp.m_KatgorieEnum)
            {
                case Enums.Aktionskategorien.wochenEvents:
                    {
                        m_Aktionen_WochenEvents.Add(temp);
                    }break;

                case Enums.Aktionskategorien.trainingsEvents:
                    {
                        m_Aktionen_TrainingsEvents.Add(temp);
                    }break;
            }
        }
    }

    public void StarteSaveAktionen(int vers = 0)
    {
        // imSpeichern is set before the coroutine starts and is cleared at the end of
        // SaveAktionen.
        imSpeichern = true;
        StartCoroutine(SaveAktionen(vers));
    }

    public IEnumerator SaveAktionen(int vers = 0)
    {
        // Builds the byte image through MakeSaveBytes, writes it over the events file, then
        // rebuilds the category lists before clearing imSpeichern.
        yield return MakeSaveBytes();
        Save(vers);
        string AFilename = "/../welt/Config/Events/Events";
        string AFile = Application.dataPath + AFilename + ".gge";
        yield return SaveDatei(AFile);
        AktionenAufteilen();
        imSpeichern = false;
        yield return true;
    }

    public void StarteTextExport()
    {
        imSpeichern = true;
        StartCoroutine(TextExport());
    }
    public IEnumerator TextExport(bool Alles = false)
    {
        // Writes a semicolon-separated header and then one row per event through Deb.SaveLog, with
        // the row number being the list position plus 1. Alles adds picture and category columns.
        // Each row has one text column per result (plus a picture column with Alles), so its
        // length follows m_Results.Count rather than the header.
        NAktionen tempAktion;
        string Save = "";
        Deb.ResetEventsText();
        if(!Alles)
        {
            Save = "No;ButtonText;Result1;Result2;Result3;Result4;Result5;";
        }
        else
        {
            Save = "No;ButtonText;Picture;Categorie;Result1;Picture1;Result2;Picture2;Result3;Picture3;Result4;Picture4;Result5;Picture5";
        }
        Deb.SaveLog(Save, false, false, 3, false);
        for (int i = 0; i < m_Events.Count; ++i) 
        {
            tempAktion = m_Events[i];
            Save = ((i+1).ToString())+";";
            Save += tempAktion.m_ButtonText+";";
            if(Alles)
            {
                Save += tempAktion.m_Bild+";";
                Save += tempAktion.m_KatgorieEnum.ToString()+";";
            }
            for (int x = 0; x < tempAktion.m_Results.Count; ++x) 
            {
                Save += tempAktion.m_Results[x].m_Text+";";
                if(Alles)
                {
                    Save += tempAktion.m_Results[x].m_Bild+";";
                }
            }
            Deb.SaveLog(Save, false, false, 3, false);
        }
        yield return null;
        imSpeichern = false;
    }
    IEnumerator MakeSaveBytes()
    {
        // Allocates 100,000,000 bytes and resets the write pointer, then runs Save to fill the
        // buffer while saveFileByteZeiger advances. The array is then shrunk to exactly the bytes
        // written, so SaveDatei writes no unused tail.
        LoadClass.savefileBytes = new Byte[100000000];
        LoadClass.saveFileByteZeiger = 0;
        yield return Save();
        Array.Resize(ref LoadClass.savefileBytes, LoadClass.saveFileByteZeiger);
        yield return true;
    }
    public IEnumerator SaveDatei(string AFile)
    {
        // The bytes go straight to BaseStream, so the writer's text encoding is not applied to
        // them. FileMode.Create replaces any existing file.
        StreamWriter writer = new StreamWriter(File.Open(AFile, FileMode.Create), System.Text.Encoding.UTF7);
        writer.BaseStream.Write(LoadClass.savefileBytes, 0, LoadClass.savefileBytes.Length);
        writer.Close();
        yield return true;
    }
    public IEnumerator Save(int vers = 0)
    {
        // Writes letzteNr, the count and then each event, which is the layout Load reads back.
        LoadClass.SaveUInt(letzteNr);
        uint Anzahl = (uint)m_Events.Count;
        LoadClass.SaveUInt(Anzahl);
        Debug.Log("Speichert "+Anzahl+" Events");
        for (int i = 0; i < Anzahl; i++)
        {
            yield return m_Events[i].Save();
        }
        yield return true;
    }

    // returns the latest events of the right category with the right id
    public NAktionen GetGezielteAktion(Enums.Aktionskategorien Kategorie, int welche)
    {
        // Searches only the current weekly or training list that GetUserAktion filled, and with
        // duplicate IDs the last match wins. When nothing matches, the player's day state machine
        // is told the event is finished and null is returned. Other categories log a message and
        // return null.
        NAktionen temp = null;
        switch(Kategorie)
        {
            case Enums.Aktionskategorien.wochenEvents:
                {
                    foreach (NAktionen item in m_Aktionen_currentWochenEvents)
                    {
                        if((int)item.m_id == welche)
                        {
                            temp = item;
                        }
                    }
                    if(temp == null)
                    {
                        Debug.Log("<color=red>EVENTTEST - GetGezielteAktion, tempAktion null</color>");
                        Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().EventAbgeschlossen();
                    }
                }break;
            case Enums.Aktionskategorien.trainingsEvents:
                {
                    foreach (NAktionen item in m_Aktionen_currentTrainingsEvents)
                    {
                        if((int)item.m_id == welche)
                        {
                            temp = item;
                        }
                    }
                    if(temp == null)
                    {
                        Debug.Log("<color=red>EVENTTEST - GetGezielteAktion, tempAktion null</color>");
                        Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().EventAbgeschlossen();
                    }
                }break;

            default:
                {
                    Debug.Log("<color=red>GetGezielteAktion - Keine Kategorie fuer temp.m_KatgorieEnum: "+Kategorie+", VORERST NUR FUER EVENTS ANGELEGT, ALLES ANDERE WUERDE HIER NOCH NICHT FUNKTIONIEREN</color>");
                }break;
        }
        return temp;
    }

    // returns a event of the right category randomly
    public NAktionen GetRandomAktion(Enums.Aktionskategorien Kategorie)
    {
        // Draws an index from min 0 up to the current list's Count through RandN.Randomizer. The
        // index is used only when it is below Count, so any other draw gives null. Categories not
        // listed log a message and return null.
        NAktionen temp = null;
        int max = 0;
        int min = 0;
        int randNumber = 0;
        switch(Kategorie)
        {
            case Enums.Aktionskategorien.wochenEvents:
                {
                    max = m_Aktionen_currentWochenEvents.Count;
                    randNumber = RandN.Randomizer.Next(min, max);
                    if(randNumber < m_Aktionen_currentWochenEvents.Count)
                    {
                        temp = m_Aktionen_currentWochenEvents[randNumber];
                    }
                }break;
            case Enums.Aktionskategorien.trainingsEvents:
                {
                    max = m_Aktionen_currentTrainingsEvents.Count;
                    randNumber = RandN.Randomizer.Next(min, max);
                    if(randNumber < m_Aktionen_currentTrainingsEvents.Count)
                    {
                        temp = m_Aktionen_currentTrainingsEvents[randNumber];
                    }
                }break;

            default:
                {
                    Debug.Log("<color=red>GetRandomAktion - Keine Kategorie fuer temp.m_KatgorieEnum: "+Kategorie+", VORERST NUR FUER EVENTS ANGELEGT, ALLES ANDERE WUERDE HIER NOCH NICHT FUNKTIONIEREN</color>");
                }break;
        }
        return temp;
    }
}
