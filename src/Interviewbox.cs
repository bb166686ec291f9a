/*
 * Holds a player's pending interview offers and the per-category pools of question ids that
 * Interview.initFragen draws from. Offers enter through receiveInterview, which
 * InitInterviewAngebote and Spontaninterview call. They leave through deleteInterview,
 * removeInterview, or deleteOldInterviews once more than 14 days old. Each category keeps a free
 * and an asked id list: reshuffleFragen refills free and empties asked, getFreieFrage picks from
 * free without removing, and FrageGestellt moves the picked id to asked. Save and Load persist the
 * offers and the sport and private pools in one fixed order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;

public class Interviewbox
{
    /// <summary>
    /// Set to true whenever an offer is added or loaded.
    /// </summary>
    private bool newInterviews;

    public List<Interview> m_Interviews = new List<Interview>();

    /// <summary>
    /// Each category has a free and an asked list of action ids. FrageGestellt moves an id from
    /// free to asked, and reshuffleFragen empties both before refilling free.
    /// </summary>
    private List<uint> freieSportFragen = new List<uint>();
    private List<uint> gestellteSportFragen = new List<uint>();
    private List<uint> freiePrivatFragen = new List<uint>();
    private List<uint> gestelltePrivatFragen = new List<uint>();
    private List<uint> freieVorSpielFragen = new List<uint>();
    private List<uint> gestellteVorSpielFragen = new List<uint>();
    private List<uint> freieNachSpielFragen = new List<uint>();
    private List<uint> gestellteNachSpielFragen = new List<uint>();

    /// <summary>
    /// The field initializer already creates the list, so the box simply starts with no offers.
    /// </summary>
    public Interviewbox() { m_Interviews = new List<Interview>(); ClearInterviews(); }

    public int getInterviewCount()
    {
        return m_Interviews.Count;
    }

    public void ClearInterviews()
    {
        m_Interviews.Clear();
    }

    /// <summary>
    /// Refills all four pools in turn, making every question of each category free again.
    /// </summary>
    public void Saisonstart()
    {
        reshuffleFragen(Enums.Aktionskategorien.privatInterview);
        reshuffleFragen(Enums.Aktionskategorien.sportInterview);
        reshuffleFragen(Enums.Aktionskategorien.vorSpielInterview);
        reshuffleFragen(Enums.Aktionskategorien.nachSpielInterview);
    }

    /// <summary>
    /// Matches the id against each category's current action list rather than a stored category, so
    /// one call moves the id in every category whose list contains it. Remove does nothing when the
    /// id is not free, but Add still appends, so repeated calls can list an id as asked more than
    /// once.
    /// </summary>
    public void FrageGestellt(NAktionen gestellteFrage)
    {
        foreach (NAktionen temp in NutzerInterviews.instance.m_Aktionen_currentsportInterview)
        {
            if (gestellteFrage.m_id == temp.m_id)
            {
                freieSportFragen.Remove(gestellteFrage.m_id);
                gestellteSportFragen.Add(gestellteFrage.m_id);
            }
        }

        foreach (NAktionen temp in NutzerInterviews.instance.m_Aktionen_currentprivatInterview)
        {
            if (gestellteFrage.m_id == temp.m_id)
            {
                freiePrivatFragen.Remove(gestellteFrage.m_id);
                gestelltePrivatFragen.Add(gestellteFrage.m_id);
            }
        }

        foreach (NAktionen temp in NutzerInterviews.instance.m_Aktionen_currentVorSpielInterview)
        {
            if (gestellteFrage.m_id == temp.m_id)
            {
                freieVorSpielFragen.Remove(gestellteFrage.m_id);
                gestellteVorSpielFragen.Add(gestellteFrage.m_id);
            }
        }

        foreach (NAktionen temp in NutzerInterviews.instance.m_Aktionen_currentNachSpielInterview)
        {
            if (gestellteFrage.m_id == temp.m_id)
            {
                freieNachSpielFragen.Remove(gestellteFrage.m_id);
                gestellteNachSpielFragen.Add(gestellteFrage.m_id);
            }
        }
    }

    /// <summary>
    /// Returns a random free id without removing it. Callers must pass the chosen action to
    /// FrageGestellt, or the same id can be drawn again. Returns -99 for an empty pool or an
    /// unknown category.
    /// </summary>
    public int getFreieFrage(Enums.Aktionskategorien fragenKategorie)
    {
        int min = 0, max = 0;
        int rueckgabe = -99;

        switch (fragenKategorie)
        {
            case Enums.Aktionskategorien.sportInterview:
                max = freieSportFragen.Count - 1;
                if (max >= 0)
                {
                    // The int Random.Range excludes its upper bound, hence max + 1. With 4 free
                    // ids, max is 3 and the index is 0 to 3.
                    rueckgabe = UnityEngine.Random.Range(min, max + 1);
                    rueckgabe = (int)freieSportFragen[rueckgabe];
                }
                break;
            case Enums.Aktionskategorien.privatInterview:
                max = freiePrivatFragen.Count - 1;
                if (max >= 0)
                {
                    rueckgabe = UnityEngine.Random.Range(min, max + 1);
                    rueckgabe = (int)freiePrivatFragen[rueckgabe];
                }
                break;
            case Enums.Aktionskategorien.vorSpielInterview:
                max = freieVorSpielFragen.Count - 1;
                if (max >= 0)
                {
                    rueckgabe = UnityEngine.Random.Range(min, max + 1);
                    rueckgabe = (int)freieVorSpielFragen[rueckgabe];
                }
                break;
            case Enums.Aktionskategorien.nachSpielInterview:
                max = freieNachSpielFragen.Count - 1;
                if (max >= 0)
                {
                    rueckgabe = UnityEngine.Random.Range(min, max + 1);
                    rueckgabe = (int)freieNachSpielFragen[rueckgabe];
                }
                break;
            default:
                Debug.Log("<color=red>getFreieFrage - Keine Kategorie fuer temp.m_KatgorieEnum: " + fragenKategorie.ToString() + "</color>");
                break;
        }

        return rueckgabe;
    }

    /// <summary>
    /// Counts free ids only. Unknown categories are logged and counted as 0.
    /// </summary>
    public int getFreieFrageAnzahl(Enums.Aktionskategorien fragenKategorie)
    {
        int max = 0;

        switch (fragenKategorie)
        {
            case Enums.Aktionskategorien.sportInterview:
                max = freieSportFragen.Count;
                break;
            case Enums.Aktionskategorien.privatInterview:
                max = freiePrivatFragen.Count;
                break;
            case Enums.Aktionskategorien.vorSpielInterview:
                max = freieVorSpielFragen.Count;
                break;
            case Enums.Aktionskategorien.nachSpielInterview:
                max = freieNachSpielFragen.Count;
                break;
            default:
                Debug.Log("<color=red>reshuffleFragen - Keine Kategorie fuer temp.m_KatgorieEnum: " + fragenKategorie.ToString() + "</color>");
                break;
        }

        return max;
    }

    /// <summary>
    /// Empties the asked list, asks NutzerInterviews for the current player's actions in this
    /// category, then copies every id of its current list into free. Afterwards every question of
    /// that list is available again.
    /// </summary>
    public void reshuffleFragen(Enums.Aktionskategorien fragenKategorie)
    {
        switch (fragenKategorie)
        {
            case Enums.Aktionskategorien.sportInterview:
                gestellteSportFragen.Clear();
                freieSportFragen.Clear();
                NutzerInterviews.instance.GetUserAktion(Game.getcurrentPlayer(), Enums.Aktionskategorien.sportInterview, true);
                foreach (NAktionen temp in NutzerInterviews.instance.m_Aktionen_currentsportInterview)
                {
                    freieSportFragen.Add(temp.m_id);
                }
                break;
            case Enums.Aktionskategorien.privatInterview:
                gestelltePrivatFragen.Clear();
                freiePrivatFragen.Clear();
                NutzerInterviews.instance.GetUserAktion(Game.getcurrentPlayer(), Enums.Aktionskategorien.privatInterview, true);
                foreach (NAktionen temp3 in NutzerInterviews.instance.m_Aktionen_currentprivatInterview)
                {
                    freiePrivatFragen.Add(temp3.m_id);
                }
                break;
            case Enums.Aktionskategorien.vorSpielInterview:
                gestellteVorSpielFragen.Clear();
                freieVorSpielFragen.Clear();
                NutzerInterviews.instance.GetUserAktion(Game.getcurrentPlayer(), Enums.Aktionskategorien.vorSpielInterview, true);
                foreach (NAktionen temp5 in NutzerInterviews.instance.m_Aktionen_currentVorSpielInterview)
                {
                    freieVorSpielFragen.Add(temp5.m_id);
                }
                break;
            case Enums.Aktionskategorien.nachSpielInterview:
                gestellteNachSpielFragen.Clear();
                freieNachSpielFragen.Clear();
                NutzerInterviews.instance.GetUserAktion(Game.getcurrentPlayer(), Enums.Aktionskategorien.nachSpielInterview, true);
                foreach (NAktionen temp7 in NutzerInterviews.instance.m_Aktionen_currentNachSpielInterview)
                {
                    freieNachSpielFragen.Add(temp7.m_id);
                }
                break;
            default:
                Debug.Log("<color=red>reshuffleFragen - Keine Kategorie fuer temp.m_KatgorieEnum: " + fragenKategorie.ToString() + "</color>");
                break;
        }
    }

    /// <summary>
    /// Returns null for an index at or past the end. welche must not be negative.
    /// </summary>
    public Interview getInterviewAt(int welche)
    {
        if (welche < m_Interviews.Count)
        {
            return m_Interviews[welche];
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Creates an offer when Random.Range(0, 100) + bonus exceeds 70. With bonus 0 only rolls 71–99
    /// pass (29 in 100), with bonus 30 rolls 41–99 pass, and a bonus of 71 or more always passes.
    /// Returns whether an offer was created.
    /// </summary>
    public bool Spontaninterview(Nutzer m_Nutzer, int bonus = 0, Enums.interviewArt thema = Enums.interviewArt.zufall)
    {
        bool rueckgabe = false;

        if (UnityEngine.Random.Range(0, 100) + bonus > 70)
        {
            // Random kind value 0 to 4, replaced by thema unless thema is zufall.
            uint interviewArt = (uint)UnityEngine.Random.Range(0, 5);

            if (thema != Enums.interviewArt.zufall)
            {
                interviewArt = (uint)thema;
            }
            receiveInterview((Enums.interviewArt)interviewArt);
            rueckgabe = true;
        }

        return rueckgabe;
    }

    public void InitInterviewAngebote(Nutzer m_Nutzer)
    {
        // Roughly a 50% chance each week of an interview offer.
        if (UnityEngine.Random.Range(0, 100) > 50)
        {
            // Kind value 0 to 2. It is compared below directly with each offer's numeric
            // m_InterviewType, and a match means no new offer is made.
            uint interviewArt = (uint)UnityEngine.Random.Range(0, 3);
            bool neuartig = true;

            //Checken ob es die Art schon gibt
            foreach (Interview temp in m_Interviews)
            {
                if (temp.m_InterviewType == interviewArt)
                {
                    neuartig = false;
                }
            }

            if (neuartig)
            {
                // receiveInterview appends, so the new offer is the last element and is read back
                // right after.
                receiveInterview((Enums.interviewArt)interviewArt);

                //Mail abschicken
                Interview tempInterview = getInterviewAt((m_Interviews.Count) - 1);
                string[] infoStrings = new string[3];
                infoStrings[0] = tempInterview.zeitungsname;
                infoStrings[1] = tempInterview.reporterName;
                infoStrings[2] = tempInterview.thema;
                // The mail gets newspaper, reporter and topic, in that order.
                m_Nutzer.m_Mailbox.receiveMail(10, infoStrings);

                m_Nutzer.TNachrichtText = m_Nutzer.TNachrichtText + Sprache.Text(1957) + "\n\n";
            }
            else
            {
                Debug.Log("Bereits Anfrage vorhanden");
            }
        }
    }

    /// <summary>
    /// Always marks the offer as new, whatever isNew says.
    /// </summary>
    public void receiveInterview(Enums.interviewArt InterviewTyp, int newInterviewTag = -99, uint newInterviewJahr = 999, bool isNew = true)
    {
        Interview tempInterview = new Interview(InterviewTyp, newInterviewTag, newInterviewJahr, isNew);
        tempInterview.isNew = true;
        m_Interviews.Add(tempInterview);
        newInterviews = true;
    }

    public void deleteInterview(int welche)
    {
        if (welche < m_Interviews.Count)
        {
            m_Interviews.RemoveAt(welche);
        }
    }

    /// <summary>
    /// Collects offers first and removes them afterwards, because removing from m_Interviews inside
    /// its own foreach would throw. An offer goes once the world day is more than 14 past its day:
    /// on world day 30, an offer from day 15 (gap 15) is removed and one from day 16 (gap 14) is
    /// kept.
    /// </summary>
    public void deleteOldInterviews()
    {
        int welttag;
        int interviewTag;

        List<Interview> deletingList = new List<Interview>();
        deletingList.Clear();
        bool wasDeleted = false;

        welttag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;

        foreach (Interview temp in m_Interviews)
        {
            interviewTag = temp.m_InterviewTag;

            if ((welttag - interviewTag) > 14)
            {
                deletingList.Add(temp);
                wasDeleted = true;
            }
        }

        foreach (Interview temp in deletingList)
        {
            m_Interviews.Remove(temp);
        }

        if (wasDeleted)
        {
            // The dialog selection is reset only when at least one offer was removed, since
            // remaining offers may now sit at different indices.
            PCDialog_Presse.GetInstance().ResetSelection();
        }
    }

    /// <summary>
    /// True as soon as any offer has isNew set, and false for an empty list.
    /// </summary>
    public bool checkNewInterviews()
    {
        bool rueckgabe = false;

        foreach (Interview temp in m_Interviews)
        {
            if (temp.isNew)
            {
                rueckgabe = true;
                break;
            }
        }

        return rueckgabe;
    }

    public void removeInterview(Interview removedInterview)
    {
        m_Interviews.Remove(removedInterview);
    }

    //Save / Load
    public IEnumerator Save(int vers = 0)
    {
        // The count is stored in one byte, so the list must stay under 256 offers for Load to read
        // back the same number.
        LoadClass.SaveByte((byte)m_Interviews.Count);
        foreach (Interview m_Interview in m_Interviews)
        {
            m_Interview.Save(vers);
        }

        byte count;

        count = 0;
        // The loop writes as many ids as the returned count, keeping the stored count and the ids
        // in step.
        count = LoadClass.SaveByteAnzahl(freieSportFragen.Count);
        for (int index = 0; index < count; index++)
        {
            LoadClass.SaveUInt(freieSportFragen[index]);
        }

        count = 0;
        count = LoadClass.SaveByteAnzahl(freiePrivatFragen.Count);
        for (int index = 0; index < count; index++)
        {
            LoadClass.SaveUInt(freiePrivatFragen[index]);
        }

        count = 0;
        count = LoadClass.SaveByteAnzahl(gestellteSportFragen.Count);
        for (int index = 0; index < count; index++)
        {
            LoadClass.SaveUInt(gestellteSportFragen[index]);
        }

        count = 0;
        count = LoadClass.SaveByteAnzahl(gestelltePrivatFragen.Count);
        for (int index = 0; index < count; index++)
        {
            LoadClass.SaveUInt(gestelltePrivatFragen[index]);
        }

        yield return true;
    }

    /// <summary>
    /// Reads the stream in the order Save writes it. The count reads use an empty key but depend
    /// only on that order.
    /// </summary>
    public void Load(int vers = 0)
    {
        m_Interviews.Clear();
        int intervieCount = LoadClass.LadeByte("m_Interviews.Count");

        for (int index = 0; index < intervieCount; index++)
        {
            // The parameterless constructor skips the random roll and RestoreInterview.
            // Interview.Load then sets the type and rebuilds the rest from it.
            Interview nInterview = new Interview();
            nInterview.Load(vers);
            // Like receiveInterview, loading marks every offer as new.
            nInterview.isNew = true;
            m_Interviews.Add(nInterview);
            newInterviews = true;
        }

        // Only the sport and private pools are read back. The pre- and post-game pools keep their
        // current contents until reshuffleFragen refills them.
        gestelltePrivatFragen.Clear();
        gestellteSportFragen.Clear();
        freiePrivatFragen.Clear();
        freieSportFragen.Clear();

        byte count;
        uint uintRead;

        count = 0;
        count = LoadClass.LadeByte("");
        uintRead = 0;
        for (int index = 0; index < count; index++)
        {
            uintRead = LoadClass.LadeUInt("freieSportFragen[" + index + "]");
            freieSportFragen.Add(uintRead);
        }

        count = 0;
        count = LoadClass.LadeByte("");
        uintRead = 0;
        for (int index = 0; index < count; index++)
        {
            uintRead = LoadClass.LadeUInt("freiePrivatFragen[" + index + "]");
            freiePrivatFragen.Add(uintRead);
        }

        count = 0;
        count = LoadClass.LadeByte("");
        uintRead = 0;
        for (int index = 0; index < count; index++)
        {
            uintRead = LoadClass.LadeUInt("gestellteSportFragen[" + index + "]");
            gestellteSportFragen.Add(uintRead);
        }

        count = 0;
        count = LoadClass.LadeByte("");
        uintRead = 0;
        for (int index = 0; index < count; index++)
        {
            uintRead = LoadClass.LadeUInt("gestelltePrivatFragen[" + index + "]");
            gestelltePrivatFragen.Add(uintRead);
        }
    }
}
