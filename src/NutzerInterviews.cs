/*
 * Loads interview actions from a binary file, sorts them into four category lists (sport, private,
 * before-match and after-match), and picks interviews for a user. LoadAktionen reads the file into
 * LoadClass and sets the static instance, Load reads the interviews, and AktionenAufteilen sorts
 * them. GetUserAktion then builds per-user current lists from unlocked interviews whose
 * requirements are met, and GetGezielteAktion and GetRandomAktion choose from those current lists.
 * Saving fills the shared LoadClass.savefileBytes buffer and writes it back to the same file, with
 * the static imSpeichern flag true while a save or text export runs.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System.Text;

public class NutzerInterviews : MonoBehaviour
{
    /// <summary>
    /// All loaded interviews in file order. The category lists and the current lists hold
    /// references to these same objects.
    /// </summary>
    public List <NAktionen> m_Interviews = new List<NAktionen>();
    public List <NAktionen> m_Aktionen_sportInterview = new List<NAktionen>();
    public List <NAktionen> m_Aktionen_privatInterview = new List<NAktionen>();
    public List <NAktionen> m_Aktionen_VorSpielInterview = new List<NAktionen>();
    public List <NAktionen> m_Aktionen_NachSpielInterview = new List<NAktionen>();

    /// <summary>
    /// Per-user selections refilled by GetUserAktion. A call with mitClear empties all four of them
    /// before filling one.
    /// </summary>
    public List <NAktionen> m_Aktionen_currentsportInterview = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentprivatInterview = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentVorSpielInterview = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentNachSpielInterview = new List<NAktionen>();

    public uint letzteNr;

    public static NutzerInterviews instance;
    public static bool imSpeichern;

    /// <summary>
    /// Sets each interview's ID to its position plus 1, so the fourth interview gets 4. Lock
    /// lookups and GetGezielteAktion compare against these IDs, and letzteNr is left as it is.
    /// </summary>
    public void NummerVergabe()
    {
        for (int no = 0; no < m_Interviews.Count; no++) 
        {
            m_Interviews[no].m_id = (uint)(no + 1);
        }
    }

    // returns the latest interview of the right category with the right id
    public NAktionen GetGezielteAktion(Enums.Aktionskategorien Kategorie, int welche)
    {
        // Reads the lists of the static instance rather than this object, so it depends on
        // LoadAktionen having set instance. With duplicate IDs the last match in the list is
        // returned. No match, or an unhandled category, gives null with nothing logged.
        NAktionen temp = null;
        switch(Kategorie)
        {
            case Enums.Aktionskategorien.sportInterview:
                {
                    foreach (NAktionen item in instance.m_Aktionen_currentsportInterview)
                    {
                        if((int)item.m_id == welche)
                        {
                            temp = item;
                        }
                    }
                }break;
            case Enums.Aktionskategorien.privatInterview:
                {
                    foreach (NAktionen item in instance.m_Aktionen_currentprivatInterview)
                    {
                        if((int)item.m_id == welche)
                        {
                            temp = item;
                        }
                    }
                }break;
            case Enums.Aktionskategorien.vorSpielInterview:
                {
                    foreach (NAktionen item in instance.m_Aktionen_currentVorSpielInterview)
                    {
                        if((int)item.m_id == welche)
                        {
                            temp = item;
                        }
                    }
                }break;
            case Enums.Aktionskategorien.nachSpielInterview:
                {
                    foreach (NAktionen item in instance.m_Aktionen_currentNachSpielInterview)
                    {
                        if((int)item.m_id == welche)
                        {
                            temp = item;
                        }
                    }
                }break;
        }
        return temp;
    }

    // returns a interview of the right category randomly
    public NAktionen GetRandomAktion(Enums.Aktionskategorien Kategorie)
    {
        // Draws an index between min 0 and the chosen current list's Count through
        // RandN.Randomizer. The index is used only if it is below Count, otherwise null is
        // returned, as it is for any category not listed.
        NAktionen temp = null;
        int max = 0;
        int min = 0;
        int randNumber = 0;
        switch(Kategorie)
        {
            case Enums.Aktionskategorien.sportInterview:
                {
                    max = m_Aktionen_currentsportInterview.Count;
                    randNumber = RandN.Randomizer.Next(min, max);
                    if(randNumber < m_Aktionen_currentsportInterview.Count)
                    {
                        temp = m_Aktionen_currentsportInterview[randNumber];
                    }
                }break;
            case Enums.Aktionskategorien.privatInterview:
                {
                    max = m_Aktionen_currentprivatInterview.Count;
                    randNumber = RandN.Randomizer.Next(min, max);
                    if(randNumber < m_Aktionen_currentprivatInterview.Count)
                    {
                        temp = m_Aktionen_currentprivatInterview[randNumber];
                    }
                }break;
            case Enums.Aktionskategorien.vorSpielInterview:
                {
                    max = m_Aktionen_currentVorSpielInterview.Count;
                    randNumber = RandN.Randomizer.Next(min, max);
                    if(randNumber < m_Aktionen_currentVorSpielInterview.Count)
                    {
                        temp = m_Aktionen_currentVorSpielInterview[randNumber];
                    }
                }break;
            case Enums.Aktionskategorien.nachSpielInterview:
                {
                    max = m_Aktionen_currentNachSpielInterview.Count;
                    randNumber = RandN.Randomizer.Next(min, max);
                    if(randNumber < m_Aktionen_currentNachSpielInterview.Count)
                    {
                        temp = m_Aktionen_currentNachSpielInterview[randNumber];
                    }
                }break;
        }
        return temp;
    }

    public int GetUserAktion(Nutzer tNutzer, Enums.Aktionskategorien Kategorie, Enums.Aktionskategorien zweiteKategorie)
    {
        // Runs the first filter with clearing, which empties all four current lists, then adds
        // matches of zweiteKategorie without clearing. The returned count is that of Kategorie's
        // current list, and it is 0 for a category not handled in the switch.
        GetUserAktion(tNutzer, Kategorie);

        GetUserAktion(tNutzer, zweiteKategorie, false);

        int aktionsAnzahl = 0;

        switch (Kategorie)
        {
            case Enums.Aktionskategorien.sportInterview: aktionsAnzahl = m_Aktionen_currentsportInterview.Count; break;
            case Enums.Aktionskategorien.privatInterview: aktionsAnzahl = m_Aktionen_currentprivatInterview.Count; break;
            case Enums.Aktionskategorien.vorSpielInterview: aktionsAnzahl = m_Aktionen_currentVorSpielInterview.Count; break;
            case Enums.Aktionskategorien.nachSpielInterview: aktionsAnzahl = m_Aktionen_currentNachSpielInterview.Count; break;
        }
        return aktionsAnzahl;
    }
    
    /// <summary>
    /// Static, so one value is shared by every instance. With mitClear false and an unhandled
    /// category, the value from the previous call is returned, while mitClear true makes it 0.
    /// </summary>
    private static int aktionsAnzahl;
    public int GetUserAktion(Nutzer tNutzer, Enums.Aktionskategorien Kategorie, bool mitClear = true)
    {
        // Clears every current list, not only the one for Kategorie, so matches kept from an
        // earlier category are dropped.
        if(mitClear)
        {
            aktionsAnzahl = 0;
            m_Aktionen_currentsportInterview.Clear();
            m_Aktionen_currentprivatInterview.Clear();
            m_Aktionen_currentVorSpielInterview.Clear();
            m_Aktionen_currentNachSpielInterview.Clear();
        }
        // Each case adds an interview only when the user holds no active lock on its ID and
        // CheckVoraussetzungen accepts the user, then stores the count of that current list.
        switch (Kategorie)
        {
            case Enums.Aktionskategorien.sportInterview:
                {
                    for (int i = 0; i < m_Aktionen_sportInterview.Count; ++i) 
                    {
                        if(tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_sportInterview[i].m_id) == 0 && m_Aktionen_sportInterview[i].CheckVoraussetzungen(tNutzer))
                        {
                            m_Aktionen_currentsportInterview.Add(m_Aktionen_sportInterview[i]);
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentsportInterview.Count;
                }break;
            case Enums.Aktionskategorien.privatInterview:
                {
                    for (int i = 0; i < m_Aktionen_privatInterview.Count; ++i) 
                    {
                        if(tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_privatInterview[i].m_id) == 0 && m_Aktionen_privatInterview[i].CheckVoraussetzungen(tNutzer))
                        {
                            m_Aktionen_currentprivatInterview.Add(m_Aktionen_privatInterview[i]);
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentprivatInterview.Count;
                }break;
            case Enums.Aktionskategorien.vorSpielInterview:
                {
                    for (int i = 0; i < m_Aktionen_VorSpielInterview.Count; ++i) 
                    {
                        if(tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_VorSpielInterview[i].m_id) == 0 && m_Aktionen_VorSpielInterview[i].CheckVoraussetzungen(tNutzer))
                        {
                            m_Aktionen_currentVorSpielInterview.Add(m_Aktionen_VorSpielInterview[i]);
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentVorSpielInterview.Count;
                }break;
            case Enums.Aktionskategorien.nachSpielInterview:
                {
                    for (int i = 0; i < m_Aktionen_NachSpielInterview.Count; ++i) 
                    {
                        if(tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_NachSpielInterview[i].m_id) == 0 && m_Aktionen_NachSpielInterview[i].CheckVoraussetzungen(tNutzer))
                        {
                            m_Aktionen_currentNachSpielInterview.Add(m_Aktionen_NachSpielInterview[i]);
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentNachSpielInterview.Count;
                }break;
            default:
                {
                    Debug.Log("<color=red>GetUserAktion - Keine Kategorie fuer temp.m_KatgorieEnum: "+Kategorie+"</color>");
                }break;
        }
        return aktionsAnzahl;
    }

    public IEnumerator LoadAktionen(int vers)
    {
        // Resets the shared read pointer and loads the whole file into LoadClass. The last yielded
        // value is false when the file is missing, and the lists are then left unchanged.
        instance = this;
        string AFilename = "/../welt/Config/Events/Interview";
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
        // Reads letzteNr, then the interview count, then each interview from the shared LoadClass
        // buffer in the order Save writes them. The category lists are rebuilt after the last
        // interview has been read.
        m_Interviews.Clear();
        letzteNr = LoadClass.LadeUInt("");
        uint zeile_anzahl = 0;
        zeile_anzahl = LoadClass.LadeUInt("");
        for (int i = 0; i < zeile_anzahl; i++)
        {
            NAktionen neueAktion = new NAktionen();
            yield return neueAktion.Load(vers, 2);
            m_Interviews.Add(neueAktion);
        }

        yield return true;
        AktionenAufteilen();
    }

    private void AktionenAufteilen()
    {
        // Sorts every interview into the list for its category. An interview of any other category
        // is logged and kept only in m_Interviews.
        m_Aktionen_privatInterview.Clear();
        m_Aktionen_sportInterview.Clear();
        m_Aktionen_VorSpielInterview.Clear();
        m_Aktionen_NachSpielInterview.Clear();
        for (int i = 0; i < m_Interviews.Count; ++i) 
        {
            NAktionen temp = m_Interviews[i];

            switch(temp.m_KatgorieEnum)
            {
                case Enums.Aktionskategorien.privatInterview:
                    {
                        m_Aktionen_privatInterview.Add(temp);
                    }break;
                case Enums.Aktionskategorien.sportInterview:
                    {
                        m_Aktionen_sportInterview.Add(temp);
                    }break;
                case Enums.Aktionskategorien.vorSpielInterview:
                    {
                        m_Aktionen_VorSpielInterview.Add(temp);
                    }break;
                case Enums.Aktionskategorien.nachSpielInterview:
                    {
                        m_Aktionen_NachSpielInterview.Add(temp);
                    }break;
                default:
                    {
                        Debug.Log("<color=red>Keine Kategorie fuer temp.m_KatgorieEnum: "+temp.m_KatgorieEnum+"</color>");
                    }break;
            }
        }
    }

    public void StarteSaveAktionen(int welche, int vers = 0)
    {
        // imSpeichern is set here and cleared when SaveAktionen finishes.
        imSpeichern = true;
        StartCoroutine(SaveAktionen(welche, vers));
    }

    public IEnumerator SaveAktionen(int welche, int vers = 0)
    {
        // Builds the byte image through MakeSaveBytes, writes it over the interview file, then
        // re-sorts the category lists before clearing imSpeichern.
        yield return MakeSaveBytes();
        Save(vers);
        string AFilename = "/../welt/Config/Events/Interview";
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
        // Writes a semicolon-separated header, then one row per interview through Deb.SaveLog.
        // Each row holds the position plus 1 and the question from m_ButtonText, plus picture and
        // category with Alles, then each answer's text (and picture with Alles). The number of
        // answer columns follows m_Results.Count, so a row can differ in length from the header.
        NAktionen tempAktion;
        string Save = "";
        Deb.ResetInterviewText();
        if(!Alles)
        {
            Save = "No;Question;Answer1;Answer2;Answer3;Answer4;Answer5;";
        }
        else
        {
            Save = "No;Question;Picture;Categorie;Answer1;Picture1;Answer2;Picture2;Answer3;Picture3;Answer4;Picture4;Answer5;Picture5";
        }
        Deb.SaveLog(Save, false, false, 2, false);
        for (int i = 0; i < m_Interviews.Count; ++i) 
        {
            tempAktion = m_Interviews[i];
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
            Deb.SaveLog(Save, false, false, 2, false);
        }
        yield return null;
        imSpeichern = false;
    }
    IEnumerator MakeSaveBytes()
    {
        // Allocates 100,000,000 bytes, resets the write pointer and runs Save to fill the buffer.
        // The array is then shrunk to saveFileByteZeiger, so only the bytes written remain for
        // SaveDatei.
        LoadClass.savefileBytes = new Byte[100000000];
        LoadClass.saveFileByteZeiger = 0;
        yield return Save();
        Array.Resize(ref LoadClass.savefileBytes, LoadClass.saveFileByteZeiger);
        yield return true;
    }
    public IEnumerator SaveDatei(string AFile)
    {
        // The buffer goes straight to BaseStream, so the writer's encoding is not applied.
        // FileMode.Create overwrites any existing file.
        StreamWriter writer = new StreamWriter(File.Open(AFile, FileMode.Create), Encoding.UTF7);
        writer.BaseStream.Write(LoadClass.savefileBytes, 0, LoadClass.savefileBytes.Length);
        writer.Close();
        yield return true;
    }
    public IEnumerator Save(int vers = 0)
    {
        // Writes letzteNr, the interview count and each interview in list order, which is the
        // layout Load reads back.
        LoadClass.SaveUInt(letzteNr);
        uint Anzahl = (uint)m_Interviews.Count;
        LoadClass.SaveUInt(Anzahl);
        for (int i = 0; i < Anzahl; i++)
        {
            yield return m_Interviews[i].Save();
        }
        yield return true;
    }

}
