/*
 * Keeps one season's national-team record: the nation, a team level and the counters
 * m_Laenderspiele, m_Laenderspieltore and m_LaenderspielAssists. Saisonstart and Saisonende take
 * nation and level from a Nutzer, spiel, tor and assist add to the counters, and
 * fakeSaisonHistorie fills everything randomly. The two text methods resolve nationID through
 * Welt_Search for display, and Save and Load stream the five fields in one fixed order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NationalteamSaisonHistorie
{
    public ushort nationalTeam; //0= kein Nationalteam, 1= U19, 2= U21, 3= A Nationalteam

    public ushort nationID;
    /// <summary>
    /// m_Laenderspieltore is a ushort while the other two counters are bytes, and Save and Load use
    /// these same widths.
    /// </summary>
    public ushort m_Laenderspieltore;
    public byte m_LaenderspielAssists;
    public byte m_Laenderspiele;

    /// <summary>
    /// Sets level 3 whenever the Nutzer has a m_Nationalteam object and 0 otherwise; levels 1 and 2
    /// come only from fakeSaisonHistorie. The counters are not touched.
    /// </summary>
    public void Saisonstart(Nutzer nutzer)
    {
        nationID = nutzer.m_NationID;
        if (nutzer.m_Nationalteam != null)
        {
            nationalTeam = 3;
        }
        else
        {
            nationalTeam = 0;
        }
    }
    /// <summary>
    /// Re-reads nation and level from the Nutzer; a null Nutzer leaves everything as it was.
    /// </summary>
    public void Saisonende(Nutzer nutzer)
    {
        if (nutzer != null)
        {
            Saisonstart(nutzer);
        }
        
    }

    public void spiel()
    {
        m_Laenderspiele++;
    }
    public void tor()
    {
        m_Laenderspieltore++;
    }
    public void assist()
    {
        m_LaenderspielAssists++;
    }
    /// <summary>
    /// Clears the three counters but keeps nationID and nationalTeam.
    /// </summary>
    public void Reset()
    {
        m_Laenderspieltore = 0;
        m_LaenderspielAssists = 0;
        m_Laenderspiele = 0;
    }
    /// <summary>
    /// Returns the nation name, a space and a level label; if the nation lookup fails it logs and
    /// returns an empty string, and a level outside 0 to 3 adds no label.
    /// </summary>
    public string getNationalInfoString()
    {
        Nation tempNation = Welt_Search.getNationMitUID(nationID);
        string text = "";
        int maxLength = 16;
        if (tempNation != null)
        {
            text = StringHelper.KuerzenmitLeer(tempNation.GetName(), maxLength, false) + " ";
            if (nationalTeam == 0)
            {
                text += StringHelper.KuerzenmitLeer(Sprache.Text(2086), maxLength, false);
            }
            if (nationalTeam == 1)
            {
                text += StringHelper.KuerzenmitLeer("U19", maxLength, false);
            }
            if (nationalTeam == 2)
            {
                text += StringHelper.KuerzenmitLeer("U21", maxLength, false);
            }
            if (nationalTeam == 3)
            {
                text += StringHelper.KuerzenmitLeer(Sprache.Text(496), maxLength, false);
            }
        }
        else
        {
            Debug.Log("<color=red>Nation nicht gefunden</color>");
            text = "";
        }
        return (text);
    }
    /// <summary>
    /// Builds one of six two-row cells, with even sections as labels and odd sections as values.
    /// Sections 0 and 1 fill both rows, while 2 to 5 start with a newline so their single entry
    /// lands on the second row; for example, section 3 with 4 goals returns a newline followed by
    /// "4".
    /// </summary>
    public string getInfoString(int abschnitt)
    {
        Nation tempNation = Welt_Search.getNationMitUID(nationID);
        string text = "";
        int maxLength = 16;
        switch (abschnitt)
        {
            case 0:
                if (tempNation != null)
                {
                    text = StringHelper.KuerzenmitLeer(tempNation.GetName(), maxLength, false) + " ";
                }
                else
                {
                    Debug.Log("<color=red>Nation nicht gefunden</color>");
                    text = "";
                }
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(495), maxLength, false) + ":";
                break;
            case 1:
                if (nationalTeam == 0)
                {
                    text += StringHelper.KuerzenmitLeer(Sprache.Text(2086), maxLength, false);
                }
                if (nationalTeam == 1)
                {
                    text += StringHelper.KuerzenmitLeer("U19", maxLength, false);
                }
                if (nationalTeam == 2)
                {
                    text += StringHelper.KuerzenmitLeer("U21", maxLength, false);
                }
                if (nationalTeam == 3)
                {
                    text += StringHelper.KuerzenmitLeer(Sprache.Text(496), maxLength, false);
                }
                text += "\n" + m_Laenderspiele.ToString();
                break;
            case 2:
                text = "";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(741), maxLength, false) + ":";
                break;
            case 3:
                text = "";
                text += "\n" + m_Laenderspieltore.ToString();
                break;
            case 4:
                text = "";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(800), maxLength, false) + ":";
                break;
            case 5:
                text = "";
                text += "\n" + m_LaenderspielAssists.ToString();
                break;
        }
        return (text);
    }
    /// <summary>
    /// Writes the fields in the order Load reads them: nationalTeam, nationID and
    /// m_Laenderspieltore as ushort, the other two as byte.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {
        LoadClass.SaveUShort(nationalTeam);
        LoadClass.SaveUShort(nationID);
        LoadClass.SaveUShort(m_Laenderspieltore);
        LoadClass.SaveByte(m_LaenderspielAssists);
        LoadClass.SaveByte(m_Laenderspiele);
        yield return null;
    }
    public IEnumerator Load(int vers = 0)
    {
        nationalTeam = LoadClass.LadeUShort("nationalTeam", true);
        nationID = LoadClass.LadeUShort("nationID", true);
        m_Laenderspieltore = LoadClass.LadeUShort("m_Laenderspieltore", true);
        m_LaenderspielAssists = LoadClass.LadeByte("m_LaenderspielAssists");
        m_Laenderspiele = LoadClass.LadeByte("m_Laenderspiele");
        yield return null;
    }
    /// <summary>
    /// A roll above 50 on 0 to 99 (a 49% chance) gives a national team; the age used is the current
    /// age plus saison, e.g. 18 + 2 = 20 gives level 2, 19 gives 1 and 22 gives 3.
    /// </summary>
    public void fakeSaisonHistorie(Nutzer pNutzer, int saison)
    {
        //Nationaltam Einsätze

        int tempRandom = 0;
        //Nationalteam
        int tempAlter = pNutzer.m_NutzerSpieler.GetAlter() + saison;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50)
        {
            if (tempAlter <= 19)
            {
                nationalTeam = 1;
            }
            else
            if (tempAlter <= 21)
            {
                nationalTeam = 2;
            }
            else
            {
                nationalTeam = 3;
            }
        }
        else
        {
            nationalTeam = 0;
        }

        nationID = pNutzer.m_NationID;

        if (nationalTeam == 0)
        {
            m_Laenderspiele = 0;
            m_Laenderspieltore = 0;
            m_LaenderspielAssists = 0;
        }
        else
        {
            // Matches are drawn from 0 to 49. Only with at least one match are goals and assists
            // rolled, each independently from 0 to 49, so goals can exceed matches.
            tempRandom = Random.Range(0, 50);
            m_Laenderspiele = (byte)tempRandom;
            if (m_Laenderspiele > 0)
            {
                tempRandom = Random.Range(0, 50);
                m_Laenderspieltore = (byte)tempRandom;
                tempRandom = Random.Range(0, 50);
                m_LaenderspielAssists = (byte)tempRandom;
            }
            else
            {
                m_Laenderspieltore = 0;
                m_LaenderspielAssists = 0;
            }
        }
    }
}
