/*
 * Creates names, a competence byte and a packed birth value for new persons, reusing names of
 * players already in the nation's squads. GetRandomFunktionaer gets the names from GetRandomName,
 * then derives competence from DSStaerke and the birth value from Zeit.Jahr. GetRandomName samples
 * a random league, club and squad player of nation separately for surname, KName and first name.
 * It falls back to the syllable name of GetZusName when the nation has no leagues or when the
 * surname or first-name search runs out of attempts. nation must be set before either method is
 * called.
 */
using System;

/* Aus den bereits im Spiel gennanten Größ Pers Namen werden dann neue größ Pers Namen erstellt.
*/
public class NationNamen
{
    public Nation nation;
    public bool GetRandomFunktionaer(ref string Name, ref string Vorname, ref byte Kompetenz, ref uint Geburtstag, ref float DSStaerke, bool Trainer = false)
    {
        string KName = "";

        ushort Nationalitaet = 0;
        var Kompetenzwert = 0;
        var Kompetenzwert2 = 0;
        byte Monat = 0;

        // Nationalitaet and KName are locals here, so only the names leave this method and the
        // nationality that was found is dropped.
        if (GetRandomName(ref Vorname, ref KName, ref Name, ref Nationalitaet) == false)
        {
            Vorname = "";
            Name = "";
        }

        /////////Kompetenz
        Kompetenzwert = (UnityEngine.Random.Range(0, 1) * 5) - 2;
        // Range(0, 1) with int arguments excludes its upper bound and returns 0, so the value is
        // DSStaerke truncated toward zero minus 2, clamped to 1..10; DSStaerke 7.9 gives 7 - 2 =
        // 5, and 2.5 gives 0, which is raised to 1.
        Kompetenzwert = Kompetenzwert + (int)DSStaerke;
        if (Kompetenzwert > 10)
        {
            Kompetenzwert = 10;
        }
        else if (Kompetenzwert < 1)
        {
            Kompetenzwert = 1;
        }
        if (Trainer)
        {
            // Trainers get a second value: Range(1, 9) gives 1..8, so after the shift and the
            // subtraction it lies between 8 and 120.
            Kompetenzwert2 = UnityEngine.Random.Range(1, 9) << 4;
            Kompetenzwert2 = Kompetenzwert2 - 8;
            if (Kompetenzwert2 < 0)
            {
                Kompetenzwert2 = 0;
            }
            // The competence above is at most 10 and fits the low four bits; the trainer value is
            // shifted by four more bits and ORed above them, and the byte cast then keeps only the
            // low eight bits.
            Kompetenzwert = Kompetenzwert | Kompetenzwert2 << 4;
        }
        Kompetenz = (byte)Kompetenzwert;
        ///////Geburtstag
        Kompetenzwert = 25 + UnityEngine.Random.Range(0, 40);
        // Kompetenzwert is reused as an age of 25..64, since Range excludes its int upper bound;
        // when Zeit.Jahr is larger than the age, Abs gives Jahr minus age as the birth year.
        Kompetenzwert = Kompetenzwert - Zeit.Jahr;
        Kompetenzwert = Math.Abs(Kompetenzwert);
        Monat = (byte)UnityEngine.Random.Range(0, 12);
        // Monat is still 0..11, so it indexes the day table directly; the +1 makes the month's
        // last day reachable, and Monat++ afterwards turns the month into 1..12.
        byte Tag = (byte)UnityEngine.Random.Range(1, Kalender_H.s_Tage_der_Monate[Monat] + 1);
        Monat++;
        // Packs year * 65536 + month * 256 + day, with the year masked to 16 bits; month 5 and day
        // 9 add 1289 to the year part.
        long Geburtstagwert = ((Kompetenzwert & 65535) << 16) + (Monat << 8) + Tag;
        Geburtstag = (uint)Geburtstagwert;
        return true;
    }
    public bool GetRandomName(ref string Vorname, ref string KName, ref string Name, ref ushort Nationalitaet, bool frei = false)
    {
        Nationalitaet = nation.m_LandID;
        if (frei == true)
        {
            KName = "";
            GetZusName(ref Vorname, ref Name);
            return true;
        }
        Liga liga;
        Verein dVerein;
        Spieler spieler;
        bool bInland = false;
        bool win = false;
        bool error_retry = false;
        int zufallNation, AnzahlLigen;
        int RetryCounter = 0;

        ////////////////Name ////////////////////
        while (win == false)
        {
            // With more than one league, a 6-in-10 draw sets bInland. Once true it stays true for
            // later attempts, because only the single-league branch clears it, and while it is
            // true the player's nationality is not checked.
            if (nation.m_Ligen.Count > 1)
            {
                if (UnityEngine.Random.Range(0, 10) < 6)
                {
                    bInland = true;
                }
            }
            else
            {
                bInland = false;
            }
            AnzahlLigen = nation.m_Ligen.Count;
            if (AnzahlLigen == 0)
            {
                Nationalitaet = nation.m_LandID;
                KName = "";
                GetZusName(ref Vorname, ref Name);
                return true;
            }
            zufallNation = UnityEngine.Random.Range(0, AnzahlLigen);
            liga = nation.m_Ligen[zufallNation];
            AnzahlLigen = liga.m_Mannschaften.Count;
            // Leagues with fewer than two clubs and squads with fewer than six players end the
            // attempt as a miss.
            if (AnzahlLigen < 2)
            {
                error_retry = true;
            }
            if (error_retry == false)
            {
                zufallNation = UnityEngine.Random.Range(0, AnzahlLigen);
                dVerein = liga.m_Mannschaften[zufallNation];
                AnzahlLigen = dVerein.m_mannschaft.m_Kader.Count;
                if (AnzahlLigen < 6)
                {
                    error_retry = true;
                }
                if (error_retry == false)
                {
                    zufallNation = UnityEngine.Random.Range(0, AnzahlLigen);
                    spieler = dVerein.m_mannschaft.m_Kader[zufallNation];
                    if ((spieler.m_NationID[0] == nation.m_LandID || bInland == true) && spieler.m_Name.Length > 0)
                    {
                        Name = spieler.m_Name;
                        Nationalitaet = spieler.m_NationID[0];
                        win = true;
                    }
                }
            }
            RetryCounter++;
            error_retry = false;
            // After 50 misses the whole identity comes from GetZusName, not just the surname.
            if (RetryCounter >= 50)
            {
                Nationalitaet = nation.m_LandID;
                KName = "";
                GetZusName(ref Vorname, ref Name);
                return true;
            }
        }
        /////////////////Kname
        RetryCounter = 0;
        win = false;
        error_retry = false;
        while (win == false)
        {
            AnzahlLigen = nation.m_Ligen.Count;
            if (AnzahlLigen == 0)
            {
                Nationalitaet = nation.m_LandID;
                KName = "";
                GetZusName(ref Vorname, ref Name);
                return true;
            }
            zufallNation = UnityEngine.Random.Range(0, AnzahlLigen);
            liga = nation.m_Ligen[zufallNation];
            AnzahlLigen = liga.m_Mannschaften.Count;
            if (AnzahlLigen == 0)
            {
                error_retry = true;
            }
            if (error_retry == false)
            {
                zufallNation = UnityEngine.Random.Range(0, AnzahlLigen);
                dVerein = liga.m_Mannschaften[zufallNation];
                AnzahlLigen = dVerein.m_mannschaft.m_Kader.Count;
                if (AnzahlLigen == 0)
                {
                    error_retry = true;
                }
                if (error_retry == false)
                {
                    zufallNation = UnityEngine.Random.Range(0, AnzahlLigen);
                    spieler = dVerein.m_mannschaft.m_Kader[zufallNation];
                    if (spieler.m_KName.Length > 0)
                    {
                        KName = spieler.m_KName;
                        win = true;
                    }
                }
            }
            RetryCounter++;
            error_retry = false;
            // With a threshold of 1, the KName search makes a single attempt of any nationality;
            // on a miss KName stays empty and the first-name search still runs.
            if (RetryCounter >= 1 && win == false)
            {
                KName = "";
                win = true;
            }
        }
        ///////////////////Vorname

        RetryCounter = 0;
        win = false;
        error_retry = false;
        // The first name is taken from a player of any nationality; if 50 attempts miss,
        // GetZusName replaces the surname found above as well.
        while (win == false)
        {
            AnzahlLigen = nation.m_Ligen.Count;
            if (AnzahlLigen == 0)
            {
                Nationalitaet = nation.m_LandID;
                KName = "";
                GetZusName(ref Vorname, ref Name);
                return true;
            }
            zufallNation = UnityEngine.Random.Range(0, AnzahlLigen);
            liga = nation.m_Ligen[zufallNation];
            AnzahlLigen = liga.m_Mannschaften.Count;
            if (AnzahlLigen == 0)
            {
                error_retry = true;
            }
            if (error_retry == false)
            {
                zufallNation = UnityEngine.Random.Range(0, AnzahlLigen);
                dVerein = liga.m_Mannschaften[zufallNation];
                AnzahlLigen = dVerein.m_mannschaft.m_Kader.Count;
                if (AnzahlLigen == 0)
                {
                    error_retry = true;
                }
                if (error_retry == false)
                {
                    zufallNation = UnityEngine.Random.Range(0, AnzahlLigen);
                    spieler = dVerein.m_mannschaft.m_Kader[zufallNation];
                    if (spieler.m_Vorname.Length > 0)
                    {
                        Vorname = spieler.m_Vorname;
                        win = true;
                    }
                }
            }
            RetryCounter++;
            error_retry = false;
            if (RetryCounter >= 50)
            {
                Nationalitaet = nation.m_LandID;
                KName = "";
                GetZusName(ref Vorname, ref Name);
                return true;
            }
        }
        return true;
    }
    public void GetZusName(ref string Vorname, ref string Name)
    {
        // Range(0, 90) gives indices 0 to 89, ending at "Gusto", so entries of s_typVornamen from
        // "Bettina" on are never drawn here.
        var zufallNation = UnityEngine.Random.Range(0, 90);
        Vorname = Nation_H.s_typVornamen[zufallNation];
        zufallNation = UnityEngine.Random.Range(0, 30);
        Name = "";
        // The surname joins a start, a middle and an end syllable, e.g. "Ba" + "de" + "novic"
        // gives "Badenovic".
        Name = Name + Nation_H.s_NNSilbenS[zufallNation];
        zufallNation = UnityEngine.Random.Range(0, 30);
        Name = Name + Nation_H.s_NNSilben1[zufallNation];
        zufallNation = UnityEngine.Random.Range(0, 30);
        Name = Name + Nation_H.s_NNSilbenE[zufallNation];
    }
}
