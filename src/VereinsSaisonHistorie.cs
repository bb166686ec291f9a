/*
 * Holds one player's statistics for one club in one season: the club id, a day and month, the
 * league placing and rank, the country, and appearances, goals and assists for league, cup and
 * European games. spiel, tor and assist raise counters during play, with index 0 for league, 1 for
 * cup and 2 for European games. setLigaPlatzUndRang pulls placing and rank from the world data on
 * creation and at season end. getInfoString builds display columns, Save and Load persist all
 * fields in a fixed order, and fakeSaisonHistorie fills the counters randomly.
 */
using UnityEngine;
using System.Collections;
using System.Runtime.CompilerServices;

public class VereinsSaisonHistorie
{
    public ushort m_VereinsID;
    /// <summary>
    /// Day and month given to the constructor. In this class they are only saved and loaded, and
    /// fakeSaisonHistorie sets both to 0.
    /// </summary>
    ushort m_monat;
    ushort m_tag;
    /// <summary>
    /// League table position. getInfoString shows position 1 differently from all others.
    /// </summary>
    public ushort m_platzZuSaisonEnde;
    /// <summary>
    /// Copied from the league's m_Rang. Together with position 1, rank 1 picks the title text in
    /// getInfoString.
    /// </summary>
    public byte m_Rang;
    public ushort landID;
    public byte m_verliehen;
    public ushort m_Saisontore;
    public ushort m_Europapokaltore;
    public ushort m_Pokaltore;

    public ushort m_SaisonAssists;
    public ushort m_AssistsEU;
    public ushort m_PokalAssists;

    /// <summary>
    /// Appearance counters: league and European use bytes, cup uses a ushort, and Save and Load
    /// keep these widths.
    /// </summary>
    public byte m_Einsaetze;
    public byte m_EinsaetzeEU;
    public ushort m_EinsaetzePokal;

    /// <summary>
    /// Records placing, rank and country from the current table right away.
    /// </summary>
    public VereinsSaisonHistorie(ushort vereinsID, ushort tag, ushort monat)
    {
        m_VereinsID = vereinsID;
        m_tag = tag;
        m_monat = monat;
        setLigaPlatzUndRang(false);
    }
    /// <summary>
    /// Leaves every field at 0, for Load or fakeSaisonHistorie to fill.
    /// </summary>
    public VereinsSaisonHistorie()
    {

    }
    /// <summary>
    /// Zeroes only the goal, assist and appearance counters. Club, date, placing, rank and country
    /// stay.
    /// </summary>
    public void Reset()
    {
        m_Saisontore = 0;
        m_Europapokaltore = 0;
        m_Pokaltore = 0;
        m_SaisonAssists = 0;
        m_AssistsEU = 0;
        m_PokalAssists = 0;
        m_Einsaetze = 0;
        m_EinsaetzeEU = 0;
        m_EinsaetzePokal = 0;
    }
    /// <summary>
    /// Takes the placing from the league's GetTabellenplatzAlt instead of the current table.
    /// </summary>
    public void Saisonende()
    {
        setLigaPlatzUndRang(true);
    }
    /// <summary>
    /// Looks up club and league by club id. If either is missing, rank, placing and country keep
    /// their old values.
    /// </summary>
    void setLigaPlatzUndRang(bool alt)
    {
        Verein v = Welt_Search.getVereinMitUID(m_VereinsID);
        Liga l = Welt_Search.getLigaFuerVereinMitUID(m_VereinsID);
        if (v != null && l != null)
        {
            m_Rang = l.m_Rang;
            if (alt) { m_platzZuSaisonEnde = (ushort)l.GetTabellenplatzAlt(v); } else { m_platzZuSaisonEnde = (ushort)l.GetTabellenplatz(v); }
            landID = l.m_Nation.m_LandID;
        }
    }

    /// <summary>
    /// 0 counts a league game, 1 a cup game, 2 a European game; any other value is ignored. The
    /// byte counters wrap to 0 after 255 in an unchecked context.
    /// </summary>
    public void spiel(int welches)
    {
        switch (welches)
        {
            case 0:
                m_Einsaetze++;
                break;
            case 1:
                m_EinsaetzePokal++;
                break;
            case 2:
                m_EinsaetzeEU++;
                break;
        }
    }

    /// <summary>
    /// Same indices as spiel: 0 league goals, 1 cup, 2 European.
    /// </summary>
    public void tor(int welches)
    {
        switch (welches)
        {
            case 0:
                m_Saisontore++;
                break;
            case 1:
                m_Pokaltore++;
                break;
            case 2:
                m_Europapokaltore++;
                break;
        }
    }
    /// <summary>
    /// Same indices as spiel, for assists.
    /// </summary>
    public void assist(int welches)
    {
        switch (welches)
        {
            case 0:
                m_SaisonAssists++;
                break;
            case 1:
                m_PokalAssists++;
                break;
            case 2:
                m_AssistsEU++;
                break;
        }
    }

    /// <summary>
    /// Returns an empty string when no nation is found for the club; otherwise, the name cut by
    /// KuerzenmitLeer at width 16.
    /// </summary>
    public string getNationNamenString()
    {
        string s = "";
        Nation n = null;
        int width = 16;
        //finde den verein
        n = Welt_Search.getNationFuerVereinMitUID(m_VereinsID);
        if (n != null)
        {
            s += StringHelper.KuerzenmitLeer(n.GetName(), width, false);
        }
        return s;
    }
    /// <summary>
    /// Same pattern as getNationNamenString, for the club's league.
    /// </summary>
    public string getLigaNamenString()
    {
        string s = "";
        Liga l = null;
        int width = 16;
        //finde den verein
        l = Welt_Search.getLigaFuerVereinMitUID(m_VereinsID);
        if (l != null)
        {
            s += StringHelper.KuerzenmitLeer(l.m_Name, width, false);

        }
        return s;
    }

    /// <summary>
    /// Same pattern, for the club itself.
    /// </summary>
    public string getVereinsNamenString()
    {
        string s = "";
        Verein v = null;
        int width = 16;
        //finde den verein
        v = Welt_Search.getVereinMitUID(m_VereinsID);
        if (v != null)
        {
            s += StringHelper.KuerzenmitLeer(v.m_Name, width, false);
        }
        return s;
    }

    /// <summary>
    /// Returns one column of a two-column block: section 0 labels go with section 1 values, 2 with
    /// 3, and 4 with 5, one row per line. Club, league and continent are looked up once per call.
    /// Sections outside 0 to 5 yield an empty string.
    /// </summary>
    public string getInfoString(int abschnitt)
    {
        string s = "";
        Verein v = null;
        //finde den verein
        v = Welt_Search.getVereinMitUID(m_VereinsID);

        Liga l = Welt_Search.getLigaFuerVereinMitUID(m_VereinsID);

        Kontinent kont = null;
        kont = Welt_Search.getKontinentFuerVereinMitUID(m_VereinsID);

        
        int width = 16;

        switch (abschnitt)
        {
            // Row 1 is the club name, which section 1 answers with an empty row. A missing
            // continent is logged and replaced by text 597 in the label.
            case 0:
                s += StringHelper.KuerzenmitLeer(v.m_Name, width, false);
                s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(126), width, false) + ":";
                s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(798), width, false) + ":";
                s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1744), width, false) + ":";
                if (kont != null)
                {
                    s += "\n" + StringHelper.KuerzenmitLeer(kont.m_Name + "-" + Sprache.Text(1370) + " " + Sprache.Text(2066), width, false) + ":";
                }
                else
                {
                    Debug.Log("<color=red>Fehler, Kontinent nicht gefunden</color>");
                    s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(597) + "-" + Sprache.Text(1370) + " " + Sprache.Text(2066), width, false) + ":";
                }
                break;
            // Values: league name, then league, cup and European appearances. A missing league is
            // logged and leaves its row blank.
            case 1:
                s = s ?? "";
                if (l != null)
                {
                    s += "\n" + StringHelper.KuerzenmitLeer(l.m_Name, width, false);
                }
                else
                {
                    Debug.Log("<color=red>Fehler, Liga nicht gefunden</color>");
                    s += "\n";
                }
                
                s += "\n" + m_Einsaetze.ToString();
                s += "\n" + m_EinsaetzePokal.ToString();
                s += "\n" + m_EinsaetzeEU.ToString();
                break;
            // Labels for section 3: an empty first row, then four labels ending with the
            // continental competition.
            case 2:
                s = s ?? "";
                s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(2067), width, false) + ":";
                s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(741), width, false) + ":";
                s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1752), width, false) + ":";
                if (kont != null)
                {
                    s += "\n" + StringHelper.KuerzenmitLeer(kont.m_Name, width, false) + "-" + Sprache.Text(1370) + " " + Sprache.Text(741) + ":";
                }
                else
                {
                    Debug.Log("<color=red>Fehler, Kontinent nicht gefunden</color>");
                    s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(597) + "-" + Sprache.Text(1370)
                        + " " + Sprache.Text(741), width, false) + ":";
                }
                
                break;
            // Rank, then league, cup and European goals.
            case 3:
                s = s ?? "";
                s += "\n" + this.m_Rang.ToString();
                s += "\n" + m_Saisontore.ToString();
                s += "\n" + m_Pokaltore.ToString( );
                s += "\n" + m_Europapokaltore.ToString();
                break;
            // With position 1, the first label is a title text with no colon (605 when rank is 1,
            // else 1883), and section 5 leaves the matching value row blank. With position 3, it
            // is label 579 followed by the value 3.
            case 4:
                s = s ?? "";
                if (m_platzZuSaisonEnde!= 1)
                {
                    s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(579), width, false) + ":";
                }
                else
                {
                    if (this.m_Rang == 1)
                    {
                        s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(605), width, false);
                    }
                    else
                    {
                        s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1883), width, false);
                    }
                }
                s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(728), width, false) + ":";
                s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1747), width, false) + ":";
                if (kont != null)
                {
                    s += "\n" + StringHelper.KuerzenmitLeer(kont.m_Name + "-" + Sprache.Text(1370) + " " + Sprache.Text(728), width, false) + ":";
                }
                else
                {
                    Debug.Log("<color=red>Fehler, Kontinent nicht gefunden</color>");
                    s += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(597) + "-" + Sprache.Text(1370)
                        + " " + Sprache.Text(728), width, false) + ":";
                }
                break;
            case 5:
                s = s ?? "";
                if (m_platzZuSaisonEnde != 1)
                {
                    s += "\n" + this.m_platzZuSaisonEnde.ToString();
                }
                else { s += "\n"; }
                // Assists in the same league, cup, European order as the goals in section 3.
                s += "\n" + m_SaisonAssists.ToString();
                s += "\n" + m_PokalAssists.ToString();
                s += "\n" + m_AssistsEU.ToString();
                break;
        }
        return s;
    }
    /// <summary>
    /// Writes in the order Load reads: id, rank, country, position, day, month, three goal counts,
    /// three assist counts, then appearances as byte, byte and ushort.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {
        //Speicher VereinsID
        LoadClass.SaveUShort(m_VereinsID);
        //Speicher Rang
        LoadClass.SaveByte(m_Rang);
        //Speicher landID
        LoadClass.SaveUShort(landID);
        //Speicher ligaplatz
        LoadClass.SaveUShort(m_platzZuSaisonEnde);
        //Speicher tag
        LoadClass.SaveUShort(m_tag);
        //Speicher monat
        LoadClass.SaveUShort(m_monat);
        // Goals and assists are stored league, European, cup, unlike the league, cup, European
        // indices of tor and assist. Load reads the same stored order.
        LoadClass.SaveUShort(m_Saisontore);
        LoadClass.SaveUShort(m_Europapokaltore);
        LoadClass.SaveUShort(m_Pokaltore);
        LoadClass.SaveUShort(m_SaisonAssists);
        LoadClass.SaveUShort(m_AssistsEU);
        LoadClass.SaveUShort(m_PokalAssists);
        LoadClass.SaveByte(m_Einsaetze);
        LoadClass.SaveByte(m_EinsaetzeEU);
        LoadClass.SaveUShort(m_EinsaetzePokal);

        yield return null;
    }  

    /// <summary>
    /// Reads in Save's order. Changing either side alone shifts every later field.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    {
        m_VereinsID = LoadClass.LadeUShort("m_VereinsID", true);
        m_Rang = LoadClass.LadeByte("m_Rang");
        landID = LoadClass.LadeUShort("landID", true);
        m_platzZuSaisonEnde = LoadClass.LadeUShort("m_platzZuSaisonEnde", true);
        m_tag = LoadClass.LadeUShort("m_tag", true);
        m_monat = LoadClass.LadeUShort("m_monat", true);
        m_Saisontore = LoadClass.LadeUShort("m_Saisontore", true);
        m_Europapokaltore = LoadClass.LadeUShort("m_Europapokaltore", true);
        m_Pokaltore = LoadClass.LadeUShort("m_Pokaltore", true);

        m_SaisonAssists = LoadClass.LadeUShort("m_SaisonAssists", true);
        m_AssistsEU = LoadClass.LadeUShort("m_AssistsEU", true);
        m_PokalAssists = LoadClass.LadeUShort("m_PokalAssists", true);

        m_Einsaetze = LoadClass.LadeByte("m_Einsaetze");
        m_EinsaetzeEU = LoadClass.LadeByte("m_EinsaetzeEU");
        m_EinsaetzePokal = LoadClass.LadeUShort("m_EinsaetzePokal", true);
        yield return null;
    }

    /// <summary>
    /// Fills a random record: rank and country from the league if found, a position of 1 to 13, and
    /// a zero date. For each competition, appearances are 0 to 29. With no appearances, goals and
    /// assists are 0; otherwise each is 0 to 99, so 5 games may carry 80 goals.
    /// </summary>
    public void fakeSaisonHistorie(Nutzer pNutzer, VereinsSaisonHistorie vorsaisonHistorie = null)
    {
        int random = 0;
        //Setze alle Whete auf zufällige werte
        //finde Liga und Rang
        setLigaPlatzUndRang(false);

        // Overwrites the position just read from the table. Range excludes 14.
        random = UnityEngine.Random.Range(1, 14);
        m_platzZuSaisonEnde = (byte)random;

        m_tag = 0;
        m_monat = 0;

        random = UnityEngine.Random.Range(0, 30);
        m_Einsaetze = (byte)random;
        if (m_Einsaetze != 0)
        {
            random = UnityEngine.Random.Range(0, 100);
            m_Saisontore = (ushort)random;
            random = UnityEngine.Random.Range(0, 100);
            m_SaisonAssists = (ushort)random;
        }
        else
        {
            m_Saisontore = 0;
            m_SaisonAssists = 0;
        }
        random = UnityEngine.Random.Range(0, 30);
        m_EinsaetzePokal = (byte)random;
        if (m_EinsaetzePokal != 0)
        {
            random = UnityEngine.Random.Range(0, 100);
            m_Pokaltore = (ushort)random;
            random = UnityEngine.Random.Range(0, 100);
            m_PokalAssists = (ushort)random;
        }
        else
        {
            m_Pokaltore = 0;
            m_PokalAssists = 0;
        }

        random = UnityEngine.Random.Range(0, 30);
        m_EinsaetzeEU = (byte)random;
        if (m_EinsaetzeEU != 0)
        {
            random = UnityEngine.Random.Range(0, 100);
            m_Europapokaltore = (ushort)random;
            random = UnityEngine.Random.Range(0, 100);
            m_AssistsEU = (ushort)random;
        }
        else
        {
            m_Europapokaltore = 0;
            m_AssistsEU = 0;
        }
    }
    /// <summary>
    /// 0 returns league, 1 cup and 2 European appearances, the same indices as spiel. Any other
    /// value returns 0.
    /// </summary>
    public int getVereinsStatistiken(int welcher)
    {
        int wert = 0;
        switch (welcher)
        {
            case 0:
                wert = m_Einsaetze;
                break;
            case 1:
                wert = m_EinsaetzePokal;
                break;
            case 2:
                wert = m_EinsaetzeEU;
                break;
        }
        return wert;
    }
}
