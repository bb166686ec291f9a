/*
 * Keeps a snapshot of a player's private life and finances for one season: nation, account
 * balance, relationship state, partner number, child count, strength and grade average, plus lists
 * of injury and illness ids. Saisonstart and Saisonende copy these values from a Nutzer, while
 * setKonto, updateBeziehung, Verletzung and Krankheit change single parts during the season.
 * getInfoString and the two list strings build newline-separated columns for display. Save and
 * Load write and read the fields in one fixed order. fakeSaisonHistorie fills the record with
 * random values, building on the previous season's record when one is given.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class PrivatSaisonHistorie
{
    byte m_NationID;
    long m_Konto;
    /// <summary>
    /// Relationship state in the range 0 to 3. getInfoString picks a label by it, and
    /// fakeSaisonHistorie only moves it one step up or back to 0.
    /// </summary>
    byte LP_verheiratet;
    /// <summary>
    /// Partner number. fakeSaisonHistorie sets it to 1..4 when a relationship starts and to 0 when
    /// one ends. getInfoString passes it to PrivatLeben.getFreundinVorname for display.
    /// </summary>
    byte LP_Nummer;
    /// <summary>
    /// Child count at snapshot time. Comparing it with the previous season's value tells
    /// getInfoString whether a child was added.
    /// </summary>
    byte LP_AnzahlKinder;
    public byte m_staerke;
    public float m_Notenschnitt;

    /// <summary>
    /// Ids stored for the season, both named through Verletzung_H.getAusfallgrundName. Injury ids
    /// from Verletzung() start at 1, and illness ids from Krankheit() start at 101.
    /// </summary>
    List<ushort> verletzungen = new List<ushort>();
    List<ushort> krankheiten = new List<ushort>();

    public long kontostand
    {
        get
        {
            return m_Konto;
        }       
    }

    public int krankheitsZahl
    {
        get
        {
            return krankheiten.Count;
        }
    }
    public int verletzungsZahl
    {
        get
        {
            return verletzungen.Count;
        }
    }

    /// <summary>
    /// The field initializers already create both lists, so here they are only emptied.
    /// </summary>
    public PrivatSaisonHistorie()
    {
        if (verletzungen == null) verletzungen = new List<ushort>();
        verletzungen.Clear();
        if (krankheiten == null) krankheiten = new List<ushort>();
        krankheiten.Clear();
    }
    /// <summary>
    /// Copies the Nutzer's current values at the start of a season. The injury and illness lists
    /// are left untouched, so clearing them is up to Reset.
    /// </summary>
    public void Saisonstart(Nutzer nutzer)
    {
        m_NationID = nutzer.m_NationID;
        m_Konto = nutzer.m_Konto;
        LP_verheiratet = nutzer.privatLeben.LP_verheiratet;
        LP_Nummer = nutzer.privatLeben.LP_Nummer;
        LP_AnzahlKinder = nutzer.privatLeben.LP_AnzahlKinder;
        m_staerke = nutzer.m_NutzerSpieler.getStaerke();
        m_Notenschnitt = nutzer.m_NutzerSpieler.stats.GetNotenschnitt();
    }
    /// <summary>
    /// Takes the same fields as Saisonstart, so whichever of the two runs last decides the stored
    /// values.
    /// </summary>
    public void Saisonende(Nutzer nutzer)
    { 
        m_NationID = nutzer.m_NationID;
        m_Konto = nutzer.m_Konto;
        LP_verheiratet = nutzer.privatLeben.LP_verheiratet;
        LP_Nummer = nutzer.privatLeben.LP_Nummer;
        LP_AnzahlKinder = nutzer.privatLeben.LP_AnzahlKinder;
        m_staerke = nutzer.m_NutzerSpieler.getStaerke();
        m_Notenschnitt = nutzer.m_NutzerSpieler.stats.GetNotenschnitt();
    }

    /// <summary>
    /// Empties both lists but keeps every other field.
    /// </summary>
    public void Reset()
    {
        if (verletzungen == null) verletzungen = new List<ushort>();
        verletzungen.Clear();
        if (krankheiten == null) krankheiten = new List<ushort>();
        krankheiten.Clear();
    }
    /// <summary>
    /// Appends without checking for duplicates, so the same id can appear several times, and each
    /// copy counts in verletzungsZahl.
    /// </summary>
    public void Verletzung(ushort welche)
    {
        if (verletzungen == null) verletzungen = new List<ushort>();
        verletzungen.Add(welche);
    }
    public void Krankheit(ushort welche)
    {
        if (krankheiten == null) krankheiten = new List<ushort>();
        krankheiten.Add(welche);
    }

    /// <summary>
    /// Overwrites only the balance. Relationship and list data stay as they are.
    /// </summary>
    public void setKonto(long neuerBetrag)
    {
        m_Konto = neuerBetrag;
    }
    /// <summary>
    /// Refreshes only the three relationship fields. Balance, nation and strength stay from the
    /// last full snapshot.
    /// </summary>
    public void updateBeziehung(Nutzer pNutzer)
    {
        LP_verheiratet = pNutzer.privatLeben.LP_verheiratet;
        LP_Nummer = pNutzer.privatLeben.LP_Nummer;
        LP_AnzahlKinder = pNutzer.privatLeben.LP_AnzahlKinder;
    }

    /// <summary>
    /// Returns one column of a two-column table. Even sections give label lines, the following odd
    /// section gives the matching values, and rows are separated by newlines so they line up.
    /// Labels go through KuerzenmitLeer with width 16. An abschnitt outside 0 to 5 yields an empty
    /// string.
    /// </summary>
    public string getInfoString(int abschnitt, Nutzer nutzer = null, PrivatSaisonHistorie vorjahrStatistik = null)
    {
        string s = "";
        int width = 16;

        switch (abschnitt)
        {
            // Labels: row 1 for the nation, row 2 for the relationship, row 3 for the balance. A
            // state above 3 adds no row 2.
            case 0: //zeige die Eigenschaften
                s += StringHelper.KuerzenmitLeer(Sprache.Text(37), width, false) + ":";
                switch (LP_verheiratet)
                {
                    case 0:
                        s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1711), width, false);
                        break;
                    case 1:
                        s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1119), width, false) + ":";
                        break;
                    case 2:
                        s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1120), width, false) + ":";
                        break;
                    case 3:
                        s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1121), width, false) + ":";
                        break;
                }
                s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1936), width, false);
                break;
                        
            case 1: //zeige die aktuellen Eigenschaften
                // Values for section 0's rows. Nationalitaeten is indexed directly with the stored
                // byte, so m_NationID must be a valid index.
                s += Welt_H.Nationalitaeten[m_NationID].m_Name;
                switch (LP_verheiratet)
                {
                    // No partner: an empty line keeps the balance on row 3.
                    case 0:
                        s += "\n";
                        break;
                    case 1:
                    case 2:                        
                    case 3:
                        s += "\n" + StringHelper.KuerzenmitLeer(PrivatLeben.getFreundinVorname(LP_Nummer), width, false);
                        break;
                }
                // The balance is formatted by HF.FormatGTZ and followed by a euro sign.
                s += "\n" + HF.FormatGTZ(m_Konto) + " €";
                break;

            // Starts with an empty row so the rows line up with section 3. The child label appears
            // only when a previous season is given and its child count was lower. The last row
            // labels the strength.
            case 2: //zeige die Verändderungs-Infos
                s = "";
                if (vorjahrStatistik != null)
                {
                    if (vorjahrStatistik.LP_AnzahlKinder < LP_AnzahlKinder)
                    {
                        s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(2068), width, false) + ":";
                    }
                    else
                        s += "\n" ;
                }
                else
                    s += "\n" ;
                s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(27), width, false) + ":";
                break;

            // Values for section 2. The new child's name comes from the last filled slot,
            // LP_AnzahlKinder - 1, of the Nutzer's name array, so nutzer must be passed whenever a
            // child was added. For example, 1 child last season and 2 now reads LP_Kindernamen[1].
            case 3: //zeige die Diffs an.
                s = "";
                if (vorjahrStatistik != null)
                {
                    if (vorjahrStatistik.LP_AnzahlKinder < LP_AnzahlKinder)
                    {
                        s += "\n" + StringHelper.KuerzenmitLeer(nutzer.privatLeben.LP_Kindernamen[LP_AnzahlKinder - 1], width, false);
                    }
                    else
                        s += "\n";
                }
                else
                    s += "\n";
                s += "\n" + m_staerke.ToString();
                break;

            // Sections 4 and 5 only return two empty rows.
            case 4:
                s = s ?? "";
                s += "\n" ;
                s += "\n" ;
                break;

            case 5:
                s = s ?? "";
                s += "\n" ;
                s += "\n" ;
                break;
        }
        return s;
    }
    /// <summary>
    /// One line per stored illness id. An empty list still yields a single newline, so the column
    /// keeps one row.
    /// </summary>
    public string getKrankheitString()
    {
        string s = "";
        if (krankheiten.Count > 0)
        {
            foreach (ushort item in krankheiten)
            {
                s += "\n" + Verletzung_H.getAusfallgrundName(item);
            }
        }
        else
        {
            s += "\n";
        }
        return s;
    }
    /// <summary>
    /// Same layout as getKrankheitString, for injuries.
    /// </summary>
    public string getVerletzungsString()
    {
        string s = "";
        if (verletzungen.Count > 0)
        {
            foreach (ushort item in verletzungen)
            {
                s += "\n" + Verletzung_H.getAusfallgrundName(item);
            }
        }
        else
        {
            s += "\n";
        }
        return s;
    }
    /// <summary>
    /// Writes the fields in the order Load reads them. Changing the order or a field's type here
    /// without the same change in Load misreads existing saves.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {
        //Speicher Nationalität
        LoadClass.SaveByte(m_NationID);
        //Speicher Kontostand
        LoadClass.SaveLongTK(m_Konto);
        //Speicher LP_verheiratet
        LoadClass.SaveByte(LP_verheiratet);
        //Speicher LP_Nummer
        LoadClass.SaveByte(LP_Nummer);
        //Speicher LP_AnzahlKinder
        LoadClass.SaveByte(LP_AnzahlKinder);
        //Speicher m_staerke
        LoadClass.SaveByte(m_staerke);
        //Speicher m_Notenschnitt
        LoadClass.SaveFloat(m_Notenschnitt);
        //Speicher verletzungen
        byte anzahl = 0;
        // The byte returned by SaveByteAnzahl, not the list's Count, bounds the loop.
        anzahl = LoadClass.SaveByteAnzahl(verletzungen.Count);
        Deb.LogLaden("Speichere Spieler - verletzungen Anzahl:" + anzahl.ToString());
        for (int i = 0; i < anzahl; i++)
        {
            LoadClass.SaveUShort(verletzungen[i]);
        }
        //Speicher krankheiten
        anzahl = LoadClass.SaveByteAnzahl(krankheiten.Count);
        for (int i = 0; i < anzahl; i++)
        {
            LoadClass.SaveUShort(krankheiten[i]);
        }
        // Only one yield, so the coroutine finishes after its first step.
        yield return null;
    }

    /// <summary>
    /// Reads in Save's order. The names passed to LoadClass do not change which value lands in
    /// which field; only the call order does.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    {
        m_NationID = LoadClass.LadeByte("nationalitaet");
        m_Konto = LoadClass.LadeLongTK("m_Konto");
        LP_verheiratet = LoadClass.LadeByte("LP_verheiratet");
        LP_Nummer = LoadClass.LadeByte("LP_Nummer");
        LP_AnzahlKinder = LoadClass.LadeByte("LP_AnzahlKinder");
        m_staerke = LoadClass.LadeByte("m_staerke");
        m_Notenschnitt = LoadClass.LadeFloat("m_Notenschnitt");
        byte anzahl = 0;
        // Loaded ids are appended to the current lists, so anything already in them stays in
        // front.
        anzahl = LoadClass.LadeByte(""); //Anzahl verletzungen
        ushort a = 0;
        for (int i = 0; i < anzahl; i++)
        {
            a = LoadClass.LadeUShort("verletzungen[" + i.ToString() + "]", true);
            verletzungen.Add(a);
        }
        anzahl = LoadClass.LadeByte(""); //Anzahl krankheiten
        a = 0;
        for (int i = 0; i < anzahl; i++)
        {
            a = LoadClass.LadeUShort("krankheiten[" + i.ToString() + "]", true);
            krankheiten.Add(a);
        }
        yield return true;
    }
    /// <summary>
    /// Generates a random record. With a previous season, it carries over nation and relationship
    /// data, shifts the balance and may move the relationship one step. Without one, it starts
    /// fresh. Strength, grade average and new injury and illness entries are rolled in both cases,
    /// and the lists are appended to, not cleared.
    /// </summary>
    public void fakeSaisonHistorie(Nutzer pNutzer, PrivatSaisonHistorie vorsaisonHistorie = null)
    {
        int random = 0;
        if (vorsaisonHistorie != null)
        {
            LP_verheiratet = vorsaisonHistorie.LP_verheiratet;
            LP_Nummer = vorsaisonHistorie.LP_Nummer;
            LP_AnzahlKinder = vorsaisonHistorie.LP_AnzahlKinder;

            // Unity's integer Range excludes the upper bound, so the balance moves by -200000 to
            // 199999.
            random = UnityEngine.Random.Range(-200000, 200000);
            m_NationID = vorsaisonHistorie.m_NationID;
            m_Konto = vorsaisonHistorie.m_Konto + random;

            switch (vorsaisonHistorie.LP_verheiratet)
            {
                // State 0: a roll of 51 to 99 (49 of 100) starts state 1 with partner 1 to 4.
                case 0:
                    random = UnityEngine.Random.Range(0, 100);
                    if (random > 50)
                    {
                        LP_verheiratet = 1;
                        LP_Nummer = (byte)(UnityEngine.Random.Range(1, 5));
                    }
                    break;
                // A roll above 40 advances to state 2. A roll below 10 ends the relationship and
                // resets the partner number. Rolls of 10 to 40 keep state 1.
                case 1:
                    random = UnityEngine.Random.Range(0, 100);
                    if (random > 40)
                    {
                        LP_verheiratet = 2;
                    }
                    else
                    {
                        if (random < 10)
                        {
                            LP_Nummer = 0;
                            LP_verheiratet = 0;
                        }
                    }
                    break;
                // Same pattern, with rolls of 51 to 99 advancing to state 3.
                case 2:
                    random = UnityEngine.Random.Range(0, 100);
                    if (random > 50)
                    {
                        LP_verheiratet = 3;
                    }
                    else
                    {

                        if (random < 10)
                        {
                            LP_Nummer = 0;
                            LP_verheiratet = 0;
                        }
                    }
                    break;
                // State 3: a roll of 71 to 99 adds a child if the Nutzer has fewer than 3;
                // otherwise a roll below 10 ends the relationship. The child gets the current
                // game-world day as birth date and a talent of 10 to 49. It is written at the old
                // count before both counts rise.
                case 3:
                    random = UnityEngine.Random.Range(0, 100);
                    if (random > 70 && pNutzer.privatLeben.LP_AnzahlKinder < 3)
                    {
                        DateTime dVergl = new DateTime((int)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr, (int)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat, (int)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag);
                        pNutzer.privatLeben.LP_KindGeburtsdatum[pNutzer.privatLeben.LP_AnzahlKinder] = Zeit.GetDatum(dVergl);
                        pNutzer.privatLeben.LP_KindTalent[pNutzer.privatLeben.LP_AnzahlKinder] = (byte)UnityEngine.Random.Range(10, 50);
                        pNutzer.privatLeben.LP_AnzahlKinder++;
                        LP_AnzahlKinder++;
                        //das Baby bekommt einen Namen aus der Nationalitätsliste
                        Nation n = Welt_H.SucheNation(pNutzer.m_NationID);
                        // Neo is the fallback first name when no nation is found or GetRandomName
                        // returns false.
                        string n1 = "Neo"; string nn = "";
                        ushort landid = n.m_LandID;
                        if (n != null)
                        {
                            if (n.namen.GetRandomName(ref n1, ref nn, ref nn, ref landid) == false)
                                n1 = "Neo";
                        }
                        else
                        {
                            n1 = "Neo";
                        }
                        // LP_AnzahlKinder - 1 is the slot just filled. The mother is recorded as
                        // the Nutzer's current partner number.
                        pNutzer.privatLeben.LP_Kindernamen[LP_AnzahlKinder - 1] = n1;
                        pNutzer.privatLeben.LP_KinderMuetter[LP_AnzahlKinder - 1] = pNutzer.privatLeben.LP_Nummer;
                    }
                    else
                    {
                        if (random < 10)
                        {
                            LP_Nummer = 0;
                            LP_verheiratet = 0;
                        }
                    }
                    break;
            }
        }
        else
        {
            // Fresh record: balance 2000 to 999999 and no children. A roll of 71 to 99 (29 of 100)
            // gives state 1 with partner 1 to 4.
            random = UnityEngine.Random.Range(2000, 1000000);
            m_NationID = pNutzer.m_NationID;
            m_Konto = random;

            random = UnityEngine.Random.Range(0, 100);
            if (random > 70)
            {
                LP_verheiratet = 1;
                LP_Nummer = (byte)(UnityEngine.Random.Range(1, 5));
            }
            else
            {
                LP_verheiratet = 0;
                LP_Nummer = 0;
            }
            LP_AnzahlKinder = 0;
        }

        // Strength is 0 to 99. The grade average is a roll of 100 to 599 divided by 100, giving
        // 1.00 to 5.99; for example, 237 gives 2.37.
        random = UnityEngine.Random.Range(0, 100);
        m_staerke = (byte)random;
        random = UnityEngine.Random.Range(100, 600);
        m_Notenschnitt = (float)(random / 100f);

        // 0 to 19 attempts each for injuries and illnesses. An attempt adds nothing when the
        // lookup returns a negative value.
        random = UnityEngine.Random.Range(0, 20);
        for (int i = 0; i < random; i++)
        {
            Verletzung();
        }
        random = UnityEngine.Random.Range(0, 20);
        for (int i = 0; i < random; i++)
        {
            Krankheit();
        }
    }
    /// <summary>
    /// A negative index from GetVerletzung adds nothing. Otherwise, 1 is added, so index 0 is
    /// stored as id 1.
    /// </summary>
    public void Verletzung()
    {
        //Zufällige verletzung
        int random2 = Verletzung_H.GetVerletzung();
        if (random2 >= 0) Verletzung((ushort)(random2 + 1));
    }
    /// <summary>
    /// A negative result from GetKrankheit adds nothing. Otherwise, index 0 is stored as 101.
    /// </summary>
    public void Krankheit()
    {
        //Zufällige Krankheit
        int random2 = Verletzung_H.GetKrankheit();
        if (random2 >= 0) Krankheit((ushort)(random2 + 101)); //Krankheiten in der Datenbank beginnen bei 101
    }
}
