/*
 * Holds every user action read from the actions file, sorts them into one list per category, and
 * builds per-user lists of the actions available right now. LoadAktionen reads the file into
 * LoadClass's static byte buffer, and Load parses it with NAktionen.Load using Typ 1, after which
 * AktionenAufteilen rebuilds the category lists. GetUserAktion filters one category's list by the
 * user's action lock and the prerequisite check, writing into the matching current list. Saving
 * serializes everything into LoadClass's save buffer, writes it out and re-sorts the categories.
 * imSpeichern marks a save or text export that is running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NutzerAktionen : MonoBehaviour
{
    /// <summary>
    /// Read from and written to the file ahead of the action count; NummerVergabe leaves it
    /// unchanged.
    /// </summary>
    public uint letzteNr = 0;

    public static NutzerAktionen instance = null;

    /// <summary>
    /// Set when a save or export starts and cleared when it ends. It is static, so all instances
    /// share it.
    /// </summary>
    public static bool imSpeichern = false;


    /// <summary>
    /// Static holder for GetUserAktion's result, reset only when that call clears its list.
    /// </summary>
    static int aktionsAnzahl = 0;

    /// <summary>
    /// Gives each action the id of its 1-based list position, so three actions get 1, 2 and 3
    /// whatever ids they held before. GetUserAktion passes m_id to the user's lock check, so
    /// renumbering changes which id each action is checked under.
    /// </summary>
    public void NummerVergabe()
    {
        for (int i = 0; i < m_Aktionen.Count; i++)
        {
            m_Aktionen[i].m_id = (uint)(i+1);
        }
    }

    /// <summary>
    /// Fills the first category's list fresh and fills the second category's list fresh unless it
    /// shares the first one's list. Returns the count for the first category only; 0 if the category has no
    /// case here.
    /// </summary>
    public int GetUserAktion(Nutzer tNutzer, Enums.Aktionskategorien Kategorie, Enums.Aktionskategorien zweiteKategorie)
    {
        GetUserAktion(tNutzer,Kategorie, true);
        // SpielerSympathie and MannschaftsSympathie both fill m_Aktionen_currentTeamSy. When both
        // arguments are among these two, the second call appends instead of clearing. Example:
        // SpielerSympathie with 2 eligible actions and MannschaftsSympathie with 3 gives one list
        // of 5, and the count returned below is 5. Passing the same sympathy category twice adds
        // its eligible actions twice.
        bool geteilteListe = (Kategorie == Enums.Aktionskategorien.SpielerSympathie || Kategorie == Enums.Aktionskategorien.MannschaftsSympathie)
            && (zweiteKategorie == Enums.Aktionskategorien.SpielerSympathie || zweiteKategorie == Enums.Aktionskategorien.MannschaftsSympathie);
        GetUserAktion(tNutzer, zweiteKategorie, !geteilteListe);

        int tAnzahl = 0;
        // Read after both fills, so for the shared sympathy list the count includes the second
        // category's entries.
        switch (Kategorie)
        {
            case Enums.Aktionskategorien.SocialMedia: tAnzahl = m_Aktionen_currentSMedia.Count; break;
            case Enums.Aktionskategorien.TrainerSymphatie: tAnzahl = m_Aktionen_currentTrainerSy.Count; break;
            case Enums.Aktionskategorien.FanSympathie: tAnzahl = m_Aktionen_currentFanSy.Count; break;
            case Enums.Aktionskategorien.PresseSympathie: tAnzahl = m_Aktionen_currentPresseSy.Count; break;
            case Enums.Aktionskategorien.MannschaftsHierachieVerein: tAnzahl = m_Aktionen_currentMannschaftsHierachieVerein.Count; break;
            case Enums.Aktionskategorien.MannschaftsHierachieNational: tAnzahl = m_Aktionen_currentMannschaftsHierachieNational.Count; break;
            case Enums.Aktionskategorien.SpielerSympathie: 
            case Enums.Aktionskategorien.MannschaftsSympathie:
                tAnzahl = m_Aktionen_currentTeamSy.Count; break;
            case Enums.Aktionskategorien.Beziehung: tAnzahl = m_Aktionen_currentBeziehung.Count; break;
            case Enums.Aktionskategorien.Erziehung: tAnzahl = m_Aktionen_currentErziehung.Count; break;
            case Enums.Aktionskategorien.Charakterbildung: tAnzahl = m_Aktionen_currentCharakter.Count; break;
        }
        return tAnzahl;
    }


    /// <summary>
    /// Adds each action of the category that is not locked for the user (the lock check returns 0)
    /// and passes CheckVoraussetzungen to that category's current list, then returns the list's
    /// count. With mitClear false the list keeps its entries and new ones are appended. For a
    /// category with no case, nothing changes: the return is 0 if mitClear is true, and otherwise
    /// whatever aktionsAnzahl the previous call left.
    /// </summary>
    public int GetUserAktion(Nutzer tNutzer, Enums.Aktionskategorien Kategorie, bool mitClear = true)
    {
        if (mitClear == true)
        {
            aktionsAnzahl = 0;
            switch (Kategorie)
            {
                // The two sympathy categories share one current list, so either of them clears it.
                case Enums.Aktionskategorien.SpielerSympathie:
                case Enums.Aktionskategorien.MannschaftsSympathie:
                    m_Aktionen_currentTeamSy.Clear(); break;
                case Enums.Aktionskategorien.PresseSympathie: m_Aktionen_currentPresseSy.Clear(); break;
                case Enums.Aktionskategorien.MannschaftsHierachieVerein: m_Aktionen_currentMannschaftsHierachieVerein.Clear(); break;
                case Enums.Aktionskategorien.MannschaftsHierachieNational: m_Aktionen_currentMannschaftsHierachieNational.Clear(); break;
                case Enums.Aktionskategorien.SocialMedia: m_Aktionen_currentSMedia.Clear(); break;
                case Enums.Aktionskategorien.TrainerSymphatie: m_Aktionen_currentTrainerSy.Clear(); break;
                case Enums.Aktionskategorien.FanSympathie: m_Aktionen_currentFanSy.Clear(); break;
                case Enums.Aktionskategorien.Beziehung: m_Aktionen_currentBeziehung.Clear(); break;
                case Enums.Aktionskategorien.Erziehung: m_Aktionen_currentErziehung.Clear(); break;
                case Enums.Aktionskategorien.Charakterbildung: m_Aktionen_currentCharakter.Clear(); break;
            }
        }
        

        switch (Kategorie)
        {
            case Enums.Aktionskategorien.SocialMedia:
                {
                    for (int i = 0; i < m_Aktionen_SMedia.Count; i++)
                    {
                        // The lock check comes first, so prerequisites are evaluated only for
                        // unlocked actions.
                        if (tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_SMedia[i].m_id) == 0)
                        {
                            if (m_Aktionen_SMedia[i].CheckVoraussetzungen(tNutzer) == true)
                            {
                                m_Aktionen_currentSMedia.Add(m_Aktionen_SMedia[i]);
                            }
                        }
                    }
                    // The count covers the whole current list, including entries kept when
                    // mitClear was false.
                    aktionsAnzahl = m_Aktionen_currentSMedia.Count;
                }
                break;
            case Enums.Aktionskategorien.TrainerSymphatie:
                {
                    for (int i = 0; i < m_Aktionen_TrainerSy.Count; i++)
                    {
                        if (tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_TrainerSy[i].m_id) == 0)
                        {
                            if (m_Aktionen_TrainerSy[i].CheckVoraussetzungen(tNutzer) == true)
                            {
                                m_Aktionen_currentTrainerSy.Add(m_Aktionen_TrainerSy[i]);
                            }
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentTrainerSy.Count;
                }
                break;
            case Enums.Aktionskategorien.FanSympathie:
                {
                    for (int i = 0; i < m_Aktionen_FanSy.Count; i++)
                    {
                        if (tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_FanSy[i].m_id) == 0)
                        {
                            if (m_Aktionen_FanSy[i].CheckVoraussetzungen(tNutzer) == true)
                            {
                                m_Aktionen_currentFanSy.Add(m_Aktionen_FanSy[i]);
                            }
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentFanSy.Count;
                }
                break;
            case Enums.Aktionskategorien.PresseSympathie:
                {
                    for (int i = 0; i < m_Aktionen_PresseSy.Count; i++)
                    {
                        if (tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_PresseSy[i].m_id) == 0)
                        {
                            if (m_Aktionen_PresseSy[i].CheckVoraussetzungen(tNutzer) == true)
                            {
                                m_Aktionen_currentPresseSy.Add(m_Aktionen_PresseSy[i]);
                            }
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentPresseSy.Count;
                }
                break;


            case Enums.Aktionskategorien.Charakterbildung:
                {
                    for (int i = 0; i < m_Aktionen_Charakter.Count; i++)
                    {
                        if (tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_Charakter[i].m_id) == 0)
                        {
                            // Only this category asks CheckVoraussetzungen for debug output.
                            if (m_Aktionen_Charakter[i].CheckVoraussetzungen(tNutzer,true) == true)
                            {
                                m_Aktionen_currentCharakter.Add(m_Aktionen_Charakter[i]);
                            }
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentCharakter.Count;
                }
                break;

            case Enums.Aktionskategorien.MannschaftsHierachieVerein:
                {
                    for (int i = 0; i < m_Aktionen_MannschaftsHierachieVerein.Count; i++)
                    {
                        if (tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_MannschaftsHierachieVerein[i].m_id) == 0)
                        {
                            if (m_Aktionen_MannschaftsHierachieVerein[i].CheckVoraussetzungen(tNutzer) == true)
                            {
                                m_Aktionen_currentMannschaftsHierachieVerein.Add(m_Aktionen_MannschaftsHierachieVerein[i]);
                            }
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentMannschaftsHierachieVerein.Count;
                }
                break;

            case Enums.Aktionskategorien.MannschaftsHierachieNational:
                {
                    for (int i = 0; i < m_Aktionen_MannschaftsHierachieNational.Count; i++)
                    {
                        if (tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_MannschaftsHierachieNational[i].m_id) == 0)
                        {
                            if (m_Aktionen_MannschaftsHierachieNational[i].CheckVoraussetzungen(tNutzer) == true)
                            {
                                m_Aktionen_currentMannschaftsHierachieNational.Add(m_Aktionen_MannschaftsHierachieNational[i]);
                            }
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentMannschaftsHierachieNational.Count;
                }
                break;

            // Player sympathy draws from m_Aktionen_SpielerSy but writes into the shared team
            // list.
            case Enums.Aktionskategorien.SpielerSympathie:
                {
                    for (int i = 0; i < m_Aktionen_SpielerSy.Count; i++)
                    {
                        if (tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_SpielerSy[i].m_id) == 0)
                        {
                            if (m_Aktionen_SpielerSy[i].CheckVoraussetzungen(tNutzer) == true)
                            {
                                m_Aktionen_currentTeamSy.Add(m_Aktionen_SpielerSy[i]);
                            }
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentTeamSy.Count;
                }
                break;

            // Team sympathy appends to the same current list that SpielerSympathie fills.
            case Enums.Aktionskategorien.MannschaftsSympathie:
                {
                    for (int i = 0; i < m_Aktionen_TeamSy.Count; i++)
                    {
                        if (tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_TeamSy[i].m_id) == 0)
                        {
                            if (m_Aktionen_TeamSy[i].CheckVoraussetzungen(tNutzer) == true)
                            {
                                m_Aktionen_currentTeamSy.Add(m_Aktionen_TeamSy[i]);
                            }
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentTeamSy.Count;
                }
                break;
            case Enums.Aktionskategorien.Beziehung:
                {
                    for (int i = 0; i < m_Aktionen_Beziehung.Count; i++)
                    {
                        if (tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_Beziehung[i].m_id) == 0)
                        {
                            if (m_Aktionen_Beziehung[i].CheckVoraussetzungen(tNutzer) == true)
                            {
                                m_Aktionen_currentBeziehung.Add(m_Aktionen_Beziehung[i]);
                            }
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentBeziehung.Count;
                }
                break;
            case Enums.Aktionskategorien.Erziehung:
                {
                    for (int i = 0; i < m_Aktionen_Erziehung.Count; i++)
                    {
                        if (tNutzer.m_Aktionen.AktionsSperreAktiv(m_Aktionen_Erziehung[i].m_id) == 0)
                        {
                            if (m_Aktionen_Erziehung[i].CheckVoraussetzungen(tNutzer) == true)
                            {
                                m_Aktionen_currentErziehung.Add(m_Aktionen_Erziehung[i]);
                            }
                        }
                    }
                    aktionsAnzahl = m_Aktionen_currentErziehung.Count;
                }
                break;
        }
        return aktionsAnzahl;
    }

    /// <summary>
    /// Resets LoadClass's read position before checking for the file, then reads all its bytes into
    /// LoadClass.fileBytes, sets ByteLaenge and parses them with Load. The read state is static, so
    /// no other load through LoadClass may run while this one is stepping. If the file is missing,
    /// nothing is parsed, m_Aktionen keeps its previous content, and the coroutine ends by yielding
    /// false instead of true.
    /// </summary>
    public IEnumerator LoadAktionen(int vers)
    {
        // Set here as well, so instance points at this object whenever loading has run.
        instance = this;
        string dataPath = Application.dataPath+ "/../welt/Config/Events/Aktionen";
        bool res = true;

        LoadClass.ByteZeiger = 0;
        if (System.IO.File.Exists(dataPath + ".gge"))
        {
            LoadClass.fileBytes = System.IO.File.ReadAllBytes(dataPath + ".gge");
            LoadClass.ByteLaenge = LoadClass.fileBytes.Length;

            yield return Load(vers);
        }
        else
        {
            res = false;
        }
        yield return res;
    }



    /// <summary>
    /// Reads letzteNr and a uint action count, then loads each action with Typ 1 so its texts go
    /// through AktionenSprache.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    {
        NAktionen neueAktion;
        
        // Cleared first, so calling Load again replaces the list rather than adding to it.
        m_Aktionen.Clear();

        letzteNr = LoadClass.LadeUInt("");
        uint zeile_anzahl = 0;
        zeile_anzahl = LoadClass.LadeUInt("");
        for (int i = 0; i < zeile_anzahl; i++)
        {
            neueAktion = new NAktionen();
            yield return neueAktion.Load(vers,1);
            m_Aktionen.Add(neueAktion);
        }

        yield return true;
        // Runs only when the coroutine resumes after the final yield, so until then the category
        // lists still hold the previous split.
        AktionenAufteilen();
    }

    /// <summary>
    /// Empties all eleven category lists and refills them from m_Aktionen by m_KatgorieEnum.
    /// Actions whose category matches no case stay only in m_Aktionen. The current lists are not
    /// touched, so they keep their entries until the next GetUserAktion.
    /// </summary>
    void AktionenAufteilen()
    {
        m_Aktionen_SMedia.Clear();
        m_Aktionen_TrainerSy.Clear();
        m_Aktionen_FanSy.Clear();
        m_Aktionen_TeamSy.Clear();
        m_Aktionen_SpielerSy.Clear();
        m_Aktionen_PresseSy.Clear();
        m_Aktionen_Charakter.Clear();
        m_Aktionen_MannschaftsHierachieVerein.Clear();
        m_Aktionen_MannschaftsHierachieNational.Clear();
        m_Aktionen_Beziehung.Clear();
        m_Aktionen_Erziehung.Clear();
        for (int i = 0; i < m_Aktionen.Count; i++)
        {
            NAktionen tAktion = m_Aktionen[i];
            switch (tAktion.m_KatgorieEnum)
            {
                case Enums.Aktionskategorien.SocialMedia:
                    m_Aktionen_SMedia.Add(tAktion);
                    break;
                case Enums.Aktionskategorien.TrainerSymphatie:
                    m_Aktionen_TrainerSy.Add(tAktion);
                    break;
                case Enums.Aktionskategorien.FanSympathie:
                    m_Aktionen_FanSy.Add(tAktion);
                    break;
                case Enums.Aktionskategorien.PresseSympathie:
                    m_Aktionen_PresseSy.Add(tAktion);
                    break;
                case Enums.Aktionskategorien.Charakterbildung:
                    m_Aktionen_Charakter.Add(tAktion);
                    break;
                case Enums.Aktionskategorien.MannschaftsHierachieVerein:
                    m_Aktionen_MannschaftsHierachieVerein.Add(tAktion);
                    break;
                case Enums.Aktionskategorien.MannschaftsHierachieNational:
                    m_Aktionen_MannschaftsHierachieNational.Add(tAktion);
                    break;
                case Enums.Aktionskategorien.MannschaftsSympathie:
                    m_Aktionen_TeamSy.Add(tAktion);
                    break;
                case Enums.Aktionskategorien.SpielerSympathie:
                    m_Aktionen_SpielerSy.Add(tAktion);
                    break;
                case Enums.Aktionskategorien.Beziehung:
                    m_Aktionen_Beziehung.Add(tAktion);
                    break;
                case Enums.Aktionskategorien.Erziehung:
                    m_Aktionen_Erziehung.Add(tAktion);
                    break;
            }
        }
    }

    public void StarteSaveAktionen(int welche, int vers = 0)
    {
        // Set before the coroutine starts; SaveAktionen clears it when it finishes.
        imSpeichern = true;
        StartCoroutine(SaveAktionen(vers));
    }


    /// <summary>
    /// Builds the save bytes through MakeSaveBytes, writes them over the actions file, then
    /// re-sorts the category lists so that edits made to m_Aktionen show up there.
    /// </summary>
    public IEnumerator SaveAktionen(int vers = 0)
    {
        yield return MakeSaveBytes();
        Save();

        string dataPath = Application.dataPath + "/../welt/Config/Events/Aktionen";
        // SaveDatei opens with FileMode.Create, which replaces any existing file.
        yield return SaveDatei(dataPath + ".gge");

        AktionenAufteilen();

        imSpeichern = false;
        yield return true;
    }

    public void StarteTextExport()
    {
        imSpeichern= true;
        StartCoroutine(TextExport());
    }

    /// <summary>
    /// Writes a header and then one semicolon-separated line per action through Deb.SaveLog, after
    /// Deb.ResetAktionText. With Alles set, the image and category name follow the button text, and
    /// each result's image follows its text. A row holds as many results as the action has, each
    /// ending in a semicolon, whatever the header lists; for example, the first action with two
    /// results gives "1;Button;R1;R2;" in the short form.
    /// </summary>
    public IEnumerator TextExport(bool Alles = false)
    {
        Deb.ResetAktionText();
        NAktionen tAktion;
        string tString = "";
        if (Alles == false)
        {
            tString = "No;ButtonText;Result1;Result2;Result3;Result4;Result5;";
        }
        else
        {
            tString = "No;ButtonText;Picture;Categorie;Result1;Picture1;Result2;Picture2;Result3;Picture3;Result4;Picture4;Result5;Picture5";
        }
        Deb.SaveLog(tString);

        for (int x = 0; x < m_Aktionen.Count; x++)
        {
            tAktion = m_Aktionen[x];
            // Row numbers are 1-based list positions, not m_id.
            tString = (x + 1).ToString() + ";";
            tString = tString + tAktion.m_ButtonText + ";";
            if (Alles == true)
            {
                tString = tString + tAktion.m_Bild + ";";
                tString = tString + tAktion.m_KatgorieEnum.ToString() + ";";
            }

            for (int i = 0; i < tAktion.m_Results.Count; i++)
            {
                tString = tString + tAktion.m_Results[i].m_Text + ";";
                if (Alles == true)
                {
                    tString = tString + tAktion.m_Results[i].m_Bild + ";";
                }
            }
            Deb.SaveLog(tString);
        }

        yield return null;
        // Cleared after the one-frame yield, ending the flag that StarteTextExport set.
        imSpeichern = false;
    }

    /// <summary>
    /// Allocates a 100,000,000-byte save buffer, resets the write position and steps Save to fill
    /// it. It then trims the array to saveFileByteZeiger, the length actually written, so the file
    /// gets only the bytes Save produced.
    /// </summary>
    IEnumerator MakeSaveBytes()
    {
        LoadClass.savefileBytes = new byte[100000000];
        LoadClass.saveFileByteZeiger = 0;
        yield return Save();
        System.Array.Resize(ref LoadClass.savefileBytes, LoadClass.saveFileByteZeiger);
        yield return true;
    }

    public IEnumerator SaveDatei(string AFile)
    {
        System.IO.FileStream s = System.IO.File.Open(AFile, System.IO.FileMode.Create);
        // The writer is used only for its BaseStream, so the raw bytes go out unchanged and the
        // UTF7 setting does not touch them. Closing the writer also closes the file stream.
        System.IO.StreamWriter x = new System.IO.StreamWriter(s, System.Text.Encoding.UTF7);
        x.BaseStream.Write(LoadClass.savefileBytes, 0, LoadClass.savefileBytes.Length);
        x.Close();

        yield return true;
    }


    /// <summary>
    /// Writes letzteNr, a uint action count and each action, the order in which Load reads them
    /// back.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {
        LoadClass.SaveUInt(letzteNr);

        uint Anzahl = (uint)m_Aktionen.Count;
        Debug.Log("Speichert " + Anzahl.ToString() + " Aktionen");
        LoadClass.SaveUInt(Anzahl);
        for (int i = 0; i < Anzahl; i++)
        {
            yield return m_Aktionen[i].Save();
        }

        yield return true;
    }



    /// <summary>
    /// Every loaded action in file order; the source for the category lists, numbering, export and
    /// saving.
    /// </summary>
    public List<NAktionen> m_Aktionen = new List<NAktionen>();

    /// <summary>
    /// Per-category lists rebuilt by AktionenAufteilen; they hold the same NAktionen objects as
    /// m_Aktionen.
    /// </summary>
    public List<NAktionen> m_Aktionen_SMedia = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_TrainerSy = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_FanSy = new List<NAktionen>();

    public List<NAktionen> m_Aktionen_PresseSy = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_Charakter = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_MannschaftsHierachieVerein = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_MannschaftsHierachieNational = new List<NAktionen>();

    public List<NAktionen> m_Aktionen_TeamSy = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_SpielerSy = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_Beziehung = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_Erziehung = new List<NAktionen>();

    /// <summary>
    /// Per-user lists filled by GetUserAktion; m_Aktionen_currentTeamSy serves both sympathy
    /// categories.
    /// </summary>
    public List<NAktionen> m_Aktionen_currentSMedia = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentTrainerSy = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentFanSy = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentPresseSy = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentCharakter = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentMannschaftsHierachieVerein = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentMannschaftsHierachieNational = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentTeamSy = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentBeziehung = new List<NAktionen>();
    public List<NAktionen> m_Aktionen_currentErziehung = new List<NAktionen>();
}
