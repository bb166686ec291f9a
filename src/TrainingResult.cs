/*
 * Holds one training outcome for a player: four unit slots, the trainer's satisfaction, three
 * signed-byte values and an optional Spieler. Reset fills every slot with a free unit, so no slot
 * is ever null, and AddEinheit replaces one slot by index. getTraingsResultString joins the text
 * of the non-free units with a line naming the stored Spieler. Save and Load write and read the
 * slots first, then the scalar values, and Load turns the stored UID back into a Spieler.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
public class TrainingResult
{
    public TrainingsTag.TrainingsQualitaet m_TrainerZufriedenheit
    {
        get
        {
            return trainerZufriedenheit;
        }
        set
        {
            trainerZufriedenheit = value;
        }
    }

    /// <summary>
    /// Starts at normal and goes back to normal on each Reset.
    /// </summary>
    private TrainingsTag.TrainingsQualitaet trainerZufriedenheit = TrainingsTag.TrainingsQualitaet.normal;

    public sbyte m_spielerResultat
    {
        get
        { return spielerResultat; }
        set
        { spielerResultat = value; }
    }

    public sbyte m_bewertungsBonus
    {
        get
        { return bewertungsBonus; }
        set
        { bewertungsBonus = value; }
    }

    public sbyte m_fitnessAenderung
    {
        get
        { return fitnessAenderung; }
        set
        { fitnessAenderung = value; }
    }

    private sbyte spielerResultat;
    private sbyte bewertungsBonus;
    private sbyte fitnessAenderung;

    /// <summary>
    /// Always four slots, indexed 0 to 3. AddEinheit with any other index throws
    /// IndexOutOfRangeException.
    /// </summary>
    private Trainingseinheit[] trainingsEinheiten = new Trainingseinheit[4];
    private Spieler gefallenSchuldner;

    //Der Reset soll alle veränderlichen Variablen auf den Ursprungswert setzen
    public TrainingResult()
    {
        Reset();

    }

    public void Reset()
    {
        trainerZufriedenheit = TrainingsTag.TrainingsQualitaet.normal;

        for (int i = 0; i < 4; i++)
        {
            // Fills each slot with a free unit, so getTraingsResultString, Save and Load can call
            // methods on every slot without a null check.
            trainingsEinheiten[i] = new Trainingseinheit(Trainingseinheit.TrainingsEinheitTyp.frei);
        }

        gefallenSchuldner = null;
    }

    public void AddEinheit(int slot, Trainingseinheit tempTrainingsEinheit)
    {

        trainingsEinheiten[slot] = tempTrainingsEinheit;
    }

    public string getTraingsResultString()
    {
        string ResultString = "";


        for (int i = 0; i < 4; i++)
        {
            // Free units add no text, so a day with only free slots yields an empty string unless
            // a Spieler is set.
            if (trainingsEinheiten[i].getTyp() != Trainingseinheit.TrainingsEinheitTyp.frei)
                ResultString += trainingsEinheiten[i].getTraingsEinheitResultString();
        }

        if (gefallenSchuldner != null)
            ResultString += "\n\n\n" + Sprache.Text(333) + " " + gefallenSchuldner.GetName(false) + " " + Sprache.Text(334);

        return ResultString;
    }

    public void SetSchuldner(Spieler newSchuldner)
    {
        gefallenSchuldner = newSchuldner;
    }



    //##########################LOAD AND SAVE##################
    public void Save(bool ob_alles, int vers = 0)
    {
        //###NEUE TRAININGSEINHEITEN#########
        Dictionary<TrainingsWert.TrainingsWertTyp, TrainingsWert> helper = new Dictionary<TrainingsWert.TrainingsWertTyp, TrainingsWert>();
        helper.Clear();

        for (int i = 0; i <4  ; i++)
        {
            trainingsEinheiten[i].Save(ob_alles,vers:vers,mitDebug:false);
        }

        //check alte Save
        LoadClass.SavesByte(spielerResultat);
        LoadClass.SavesByte(bewertungsBonus);
        // The enum is stored as one byte and cast back in Load.
        LoadClass.SaveByte(Convert.ToByte(trainerZufriedenheit));

        // A flag byte says whether a UID follows; Load reads the UID only when the flag is true.
        if (gefallenSchuldner != null)
        {
            LoadClass.SaveByte(Convert.ToByte(true));
            LoadClass.SaveUInt(gefallenSchuldner.m_spielerUID);
        }
        else
        {
            LoadClass.SaveByte(Convert.ToByte(false));
        }

        LoadClass.SavesByte(m_fitnessAenderung);
    }

    public void Load(bool ob_alles, int vers = 0)
    {

        // Reset runs first so that each slot holds a unit object whose Load can be called, and so
        // the Spieler stays null when no flag is set.
        Reset();

        //Load neue Einheiten
        for (int i = 0; i < 4; i++)
        {

        trainingsEinheiten[i].Load(ob_alles,vers:vers,mitDebug:false);
        }


        //check alte Save
        spielerResultat = LoadClass.LadesByte("spielerResultat");
        bewertungsBonus = LoadClass.LadesByte("bewertungsBonus");
        trainerZufriedenheit = (TrainingsTag.TrainingsQualitaet)LoadClass.LadeByte("trainerZufriedenheit");

        if (Convert.ToBoolean(LoadClass.LadeByte("mitGefallen")))
        {
            uint erhalterUID;

            Spieler erhalterSpieler = null;


            erhalterUID = LoadClass.LadeUInt("gefallenSchuldner.m_spielerUID");


            // If no player with this UID exists, the reference stays null and the missing ID is
            // logged in red.
            erhalterSpieler = Welt_Search.getSpielermitUID(erhalterUID);

            if (erhalterSpieler != null)
            {
                gefallenSchuldner = erhalterSpieler;
            }
            else
            {
                gefallenSchuldner = null;
                Debug.Log("<color=red>Schuldner mit ID " + erhalterUID.ToString() + " nicht gefunden </color>");
            }

        }


        m_fitnessAenderung = LoadClass.LadesByte("m_fitnessAenderung");


    }


}
