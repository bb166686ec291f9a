/*
 * Models one training session as a map from trained attribute type to a TrainingsWert that holds
 * the planned rounds and the rolled result. A unit is built or copied with an entry for each of
 * the first sixteen attribute types, and then its round counts are set.
 * CalculateTrainingsAuswirkung then rolls each round against a success threshold and writes the
 * outcomes into the entries. The summary getters and text builders read those results. Save and
 * Load write and rebuild the whole map through LoadClass.
 */
using System.Collections.Generic;
using System;


using UnityEngine;

public class Trainingseinheit
{

    public enum TrainingsEinheitTyp
    {
        frei,
        KonditionLocker,
        KonditionNormal,
        KonditionStark,
        Krafttraining,
        Jogging,
        Kopfballtraining,
        Fernschuesse,
        StrafraumSituationen,
        Sprints,
        Spielsituationen,
        Zweikampf,
        Abwehrverhalten,
        Passspiel,
        Technik,
        Angriffsverhalten,
        Spielsysteme,
        Trainingsspiel,
        Spielspass,
        Spritzigkeit,
        Elfmeter,
        Freistoesse,
        Eckbaelle,
        Koordination,
        schwerpunktTraining
    }

    private TrainingsEinheitTyp m_typ;

    /// <summary>
    /// Holds one entry per attribute type, and every method here finds entries by type key; callers
    /// given this map through getTrainingsAuswirkung share the same instance.
    /// </summary>
    protected System.Collections.Generic.Dictionary<TrainingsWert.TrainingsWertTyp, TrainingsWert> m_TrainingsAuswirkungen = new System.Collections.Generic.Dictionary<TrainingsWert.TrainingsWertTyp, TrainingsWert>();

    public Trainingseinheit(TrainingsEinheitTyp newTyp)
    {
        m_typ = newTyp;

        ClearTrainingsAuswirkungen();
    }

    public void CopyTrainingseinheit(Trainingseinheit tempTrainingseinheit)
    {
        // Only the type and the round counts are taken from the source; clearing first sets every
        // result back to zero instead of copying the source's results.
        m_typ = tempTrainingseinheit.m_typ;

        ClearTrainingsAuswirkungen();

        copyTrainingsRunden(tempTrainingseinheit);

    }

    public void ClearTrainingsAuswirkungen()
    {
        m_TrainingsAuswirkungen.Clear();

        // Indices 0 to 15 cover Torinstinkt through Zufaellig, so Spezialfaehigkeit gets no entry
        // and the setters and getters treat it as missing.
        for (int i = 0; i < 16; i++)
        {
            m_TrainingsAuswirkungen.Add((TrainingsWert.TrainingsWertTyp) i, new TrainingsWert((TrainingsWert.TrainingsWertTyp) i, 0));
        }

    }

    //------------------------------------ Setzen ----------------------------------
    public void setTrainingsRunden(TrainingsWert.TrainingsWertTyp typ, sbyte neuerWert)
    {


        // A type without an entry, such as Spezialfaehigkeit, is silently ignored.
        m_TrainingsAuswirkungen.TryGetValue(typ, out TrainingsWert temp);


        if (temp != null)
        {
            temp.setRunden(neuerWert);
        }
        

    }
    public void copyTrainingsRunden(Trainingseinheit tempTrainingseinheit)
    {

        TrainingsWert.TrainingsWertTyp newtyp;

        for (int i = 0; i < 16; i++)
        {

            newtyp = (TrainingsWert.TrainingsWertTyp) i;

            m_TrainingsAuswirkungen.TryGetValue(newtyp, out TrainingsWert temp);


            if (temp != null)
            {
                // Anderen TrainingswertTyp abfragen
                tempTrainingseinheit.m_TrainingsAuswirkungen.TryGetValue(newtyp, out TrainingsWert temp2);


                if (temp2 != null)
                {
                    // Rounds are copied only for types that exist in both maps, so entries missing
                    // on either side keep their current count.
                    temp.setRunden(temp2.getRundenAnzahl());
                }
            }
        }


    }

    //------------------------------------ Holen ----------------------------------

    public TrainingsWert getFeld(TrainingsWert.TrainingsWertTyp typ)
    {
        
        m_TrainingsAuswirkungen.TryGetValue(typ, out TrainingsWert temp);

        if (temp != null)
        {
            return temp;
        }

        // Callers must handle null for types without an entry; getResultatWertVonFeld instead
        // reports 0 for them.
        return null;
    }

    public sbyte getResultatWertVonFeld(TrainingsWert.TrainingsWertTyp typ)
    {

        m_TrainingsAuswirkungen.TryGetValue(typ, out TrainingsWert temp);

        if (temp != null)
        {
            return temp.getResultat();
        }

        return 0;
    }

    public TrainingsEinheitTyp getTyp()
    {
        return m_typ;
    }

    //------------------------------------ Resultat 
    private void ResetTrainingsResultate()
    {
        
        foreach (KeyValuePair < TrainingsWert.TrainingsWertTyp, TrainingsWert> pair in m_TrainingsAuswirkungen)
        {
            m_TrainingsAuswirkungen.TryGetValue(pair.Key, out TrainingsWert temp);

            if (temp != null)
            {
                temp.ResetTrainingsResultate();
            }
        }
    }
    public void CalculateTrainingsAuswirkung(int trainingsbonus, Spieler gefallenSchuldner = null, bool mitDebug = false)
    {

        int anzahlRunden = 0;
        sbyte temp = 0;

        TrainingsWert tempFeld;

        bool negativ = false;

        // Results are zeroed before rolling, so each call replaces the previous outcome instead of
        // adding to it.
        ResetTrainingsResultate();

        if (mitDebug)
            Debug.Log("<color=green>--------------------------------------------------- CalculateTrainingsAuswirkung " + m_typ.ToString() + "---------------------------------------------------</color>");
        
        // Only the TrainingsWert objects are changed inside this loop, not the dictionary itself,
        // so writing during the enumeration is allowed.
        foreach (KeyValuePair<TrainingsWert.TrainingsWertTyp, TrainingsWert> pair in m_TrainingsAuswirkungen)
        {

            anzahlRunden = pair.Value.getRundenAnzahl();

            if (mitDebug && anzahlRunden != 0)
                Debug.Log("<color=orange>" + pair.Key.ToString() + " hat " + anzahlRunden.ToString() + " Runden</color>");

            // A negative round count means the same number of rolls, each success counting -1. For
            // example, -3 rounds give three rolls and a result between -3 and 0.
            if (anzahlRunden < 0)
            {
                negativ = true;
                anzahlRunden *= -1;
            }
            else
            {
                negativ = false;
            }

            // Nur etwas machen wenn keine Runden 0 wäre
            if (anzahlRunden != 0)
            {
                temp = 0;

                for (int runde = 0; runde < anzahlRunden; runde++)
                {

                    // Next(0, 100) yields 0 to 99, one independent roll per round.
                    int tempErfolgUndBonus = RandN.Randomizer.Next(0, 100);

                    if (mitDebug)
                        Debug.Log("<color=orange>tempErfolgUndBonus " + (tempErfolgUndBonus + trainingsbonus).ToString() + " trainingsbonus " + trainingsbonus.ToString() + " Wahrscheinlichkeit: " + SC_SettingTraining.trainingseinheitErfolgGrenze.ToString() + "</color>");

                    // The threshold rises by 2 per difficulty level. If the limit were 50 at
                    // difficulty 2, the threshold is 54; with a bonus of 10, a roll of 45 or more
                    // succeeds, which is 55 of the 100 values.
                    int tempBonus = SC_SettingTraining.trainingseinheitErfolgGrenze + (2 * Game.Schwierigkeitsgrad);

                    if (tempErfolgUndBonus + trainingsbonus > tempBonus)
                    {
                        if (!negativ)
                        {
                            // Positive Runde
                            temp++;
                            if (mitDebug)
                                Debug.Log("<color=orange>P Erfolg " + temp.ToString() + "</color>");
                        }
                        else
                        {
                            // negative Runde
                            temp--;
                            if (mitDebug)
                                Debug.Log("<color=orange>N Erfolg " + temp.ToString() + "</color>");
                        }
                    }
                    else
                    {
                        // Keine runde
                        if (mitDebug)
                            Debug.Log("<color=orange>Kein Erfolg</color>");
                    }

                }


                m_TrainingsAuswirkungen.TryGetValue(pair.Key, out tempFeld);

                if (tempFeld != null)
                {
                    if (mitDebug && temp != 0)
                        Debug.Log("<color=red>" + pair.Key.ToString() + " add " + temp.ToString() + " </color>");

                    // The round's net count is added to the result that was just reset, so after
                    // this call the entry holds only this call's outcome.
                    tempFeld.addToWert(temp, mitDebug);

                    if (mitDebug && temp != 0)
                        Debug.Log("<color=orange>" + tempFeld.getWirkungsString() + " </color>");
                }




            }
        }


    }
    public string getTrainingsEinheitWirkungString()
    {
        string result = "";

        foreach (KeyValuePair<TrainingsWert.TrainingsWertTyp, TrainingsWert> pair in m_TrainingsAuswirkungen)
        {
            result += pair.Value.getWirkungsString();
        }
        return result;
    }

    /// <summary>
    /// Returns the live dictionary, not a copy, so changes made by the caller alter this unit.
    /// </summary>
    public Dictionary<TrainingsWert.TrainingsWertTyp, TrainingsWert> getTrainingsAuswirkung()
    {
        return m_TrainingsAuswirkungen;
    }


    // Runden

    public string getRundenString()
    {
        string result = "";

        int tempAnzahl = 0;
        
        foreach (KeyValuePair<TrainingsWert.TrainingsWertTyp, TrainingsWert> pair in m_TrainingsAuswirkungen)
        {
            tempAnzahl = pair.Value.getRundenAnzahl();

            if (tempAnzahl != 0)
            {
                // Uses the raw enum name rather than Training_Text, followed by Sprache.Text(248).
                result += pair.Key.ToString() + ": " + tempAnzahl.ToString() + " " + Sprache.Text(248) + "\n";
            }
        }
        return result;
    }







    /// <summary>
    /// Sums every entry's result, negatives included; the sum is kept in a signed byte.
    /// </summary>
    public sbyte getWirkung()
    {
        sbyte result = 0;

        foreach (KeyValuePair<TrainingsWert.TrainingsWertTyp, TrainingsWert> pair in m_TrainingsAuswirkungen)
        {
            sbyte temp = pair.Value.getResultat();

            result += temp;
        }


        return result;
    }

    /// <summary>
    /// Works like getWirkung, except that a negative Fitness result is left out. For example,
    /// Passspiel +2 and Fitness -1 give 1 from getWirkung but 2 here.
    /// </summary>
    public sbyte getResultat()
    {
        sbyte result = 0;

        foreach (KeyValuePair<TrainingsWert.TrainingsWertTyp, TrainingsWert> pair in m_TrainingsAuswirkungen)
        {
            sbyte temp = pair.Value.getResultat();

            // Fitness noch mit einberechnen in den anderen Punkten
            if (pair.Key != TrainingsWert.TrainingsWertTyp.Fitness)
            {
                result += temp;
            }
            else if (temp > 0)
            {
                result += temp;
            }
        }


        return result;
    }


    public string getTraingsEinheitResultString()
    {
        return Training_Text.getTrainingsEinheitTypAsString(getTyp()) + "\n" + getTrainingsEinheitWirkungString() + "\n";
    }



    public void Save(bool ob_alles, int vers = 0, bool mitDebug = false)
    {
        LoadClass.SaveByte(Convert.ToByte(m_typ));

        // The count is written as one byte before the entries so Load knows how many to read.
        LoadClass.SaveByte((byte)m_TrainingsAuswirkungen.Count);

        foreach (KeyValuePair<TrainingsWert.TrainingsWertTyp, TrainingsWert> pair in m_TrainingsAuswirkungen)
        {
            
            pair.Value.Save(ob_alles, vers);
        }
    }

    public void Load(bool ob_alles, int vers = 0, bool mitDebug = false)
    {
        m_typ = (TrainingsEinheitTyp)LoadClass.LadeByte("m_typ");


        int anzahl = LoadClass.LadeByte("m_mannschaftsKalenderAuswirkungen.Count");


        if (mitDebug)
            Debug.Log("<color=green>Laed Trainingseinheit mit " + anzahl.ToString() + " Eintraegen</color>");

        // The map is rebuilt only from the stream, so after loading it holds exactly the saved
        // entries, whether or not there are sixteen of them.
        m_TrainingsAuswirkungen.Clear();

        TrainingsWert tempTrainingsWert;

        TrainingsWert.TrainingsWertTyp typ = TrainingsWert.TrainingsWertTyp.Zufaellig;

        for (int i = 0; i < anzahl; i++)
        {
            tempTrainingsWert = new TrainingsWert();
            tempTrainingsWert.Load(ob_alles, vers);
            typ = tempTrainingsWert.getTyp();
            // Each entry is keyed by the type it loaded itself; two saved entries with the same
            // type would make Dictionary.Add throw.
            m_TrainingsAuswirkungen.Add(typ, tempTrainingsWert);
        }

        if (mitDebug)
            Debug.Log("<color=green>Hat Trainingseinheit " + m_typ.ToString() + " geladen bytes: " + LoadClass.ByteZeiger.ToString() + "</color>");
    }


}
