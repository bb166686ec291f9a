/*
 * Records one season's honours: ten award flags, title counters and three card counts. They are
 * filled event by event through auszeichnung, karte, allstar, pokal and pokalNational, or all at
 * once with random values by fakeSaisonHistorie. getTitelAnzahl and hatTitel read the same state
 * back through a numeric code of their own, and getInfoString turns it into six text columns that
 * alternate between labels and values. Save and Load stream every field through LoadClass in one
 * fixed order. Reset clears the flags and card counts but leaves the title counters as they are.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AuszeichnungenSaisonHistorie
{
    /// <summary>
    /// Award flags: auszeichnung and allstar only ever set them to true, while Reset, Load and
    /// fakeSaisonHistorie may set them back to false; m_TorKoenig and m_SpielerdesJahres are
    /// public, the rest are read through getTitelAnzahl, hatTitel and getInfoString.
    /// </summary>
    public bool m_TorKoenig;
    private bool m_Weltfussballer;
    public bool m_SpielerdesJahres;
    private bool m_GoldenerSchuh;
    private bool m_EUFussballdesJahres;
    private bool m_Ballondor;
    private bool m_Wohltaetig1;
    private bool m_Wohltaetig2;
    private bool m_WeltAllstar;
    private bool m_Allstar;
    /// <summary>
    /// Title counters as bytes, 0 to 255; some are only ever set to 1 and others are incremented,
    /// depending on the code passed to pokal or pokalNational.
    /// </summary>
    public byte m_Europapokal = 0;
    public byte m_ChampLeague = 0;
    public byte m_LigaConference = 0;
    public byte m_Pokale = 0;
    public byte m_Ligapokal = 0;
    public byte m_Meisterschaften = 0;
    public byte m_euroScup = 0;
    public byte m_Scup = 0;
    public byte m_Weltmeister = 0;
    public byte m_Euromeister = 0;
    public byte m_NationsLeague = 0;
    public byte m_Olympia = 0;
    public byte m_Weltpokal = 0;
    /// <summary>
    /// Card counts, raised by one per karte call and cleared by Reset; a byte at 255 wraps to 0 on
    /// the next increment in C#'s default unchecked context.
    /// </summary>
    public byte m_rotKarte = 0;
    public byte m_gelbrotKarte = 0;
    public byte m_gelbeKarte = 0;

    /// <summary>
    /// The empty constructor leaves every flag false and every counter 0 until an event method,
    /// Load or fakeSaisonHistorie changes them.
    /// </summary>
    public AuszeichnungenSaisonHistorie()
    {
    }

    /// <summary>
    /// Clears the ten award flags and the three card counts; the title counters from m_Europapokal
    /// to m_Weltpokal keep their values.
    /// </summary>
    public void Reset()
    {
        m_TorKoenig = false;
        m_Weltfussballer = false;
        m_SpielerdesJahres = false;
        m_GoldenerSchuh = false;
        m_EUFussballdesJahres = false;
        m_Ballondor = false;
        m_Wohltaetig1 = false;
        m_Wohltaetig2 = false;
        m_WeltAllstar = false;
        m_Allstar = false;
        m_rotKarte = 0;
        m_gelbrotKarte = 0;
        m_gelbeKarte = 0;
    }
    /// <summary>
    /// Only codes 0 and 3 to 9 touch a field, so any other value leaves the record unchanged;
    /// calling twice with the same code has no further effect, since the flag is simply set to true
    /// again.
    /// </summary>
    public void auszeichnung(int welche)
    {
        /*
         * 0 = Torschützenkönig
         * 1 = Klub-Spieler des Jahres
         * 2 = Nationalteam - Spieler des Jahres
         * 3 = Weltfußballer
         * 4 = Spieler des Jahres
         * 5 = Goldener SChuh
         * 6 = EU-Fußballer des JAhres
         * 7 = Ballondor
         * 8 = Wohltätigkeit Stufe I
         * 9 = Wohltätigkeit Stufe II
         * */

        if (welche == 0)
        {
            m_TorKoenig = true;
        }
        if (welche == 3)
        {
            m_Weltfussballer = true;
        }
        if (welche == 4)
        {
            m_SpielerdesJahres = true;
        }
        if (welche == 5)
        {
            m_GoldenerSchuh = true;
        }
        if (welche == 6)
        {
            m_EUFussballdesJahres = true;
        }
        if (welche == 7)
        {
            m_Ballondor = true;
        }
        if (welche == 8)
        {
            m_Wohltaetig1 = true;
        }
        if (welche == 9)
        {
            m_Wohltaetig2 = true;
        }
    }
    /// <summary>
    /// Code 0 raises m_rotKarte, 1 raises m_gelbrotKarte and 2 raises m_gelbeKarte by one each
    /// call; any other code is ignored.
    /// </summary>
    public void karte(int welche)
    {
        if (welche == 0)
        {
            m_rotKarte += 1;
        }
        else
        if (welche == 1)
        {
            m_gelbrotKarte += 1;
        }
        else
        if (welche == 2)
        {
            m_gelbeKarte += 1;
        }
    }
    /// <summary>
    /// true sets m_WeltAllstar, false sets m_Allstar; neither call clears the other flag, so after
    /// one call of each both are true.
    /// </summary>
    public void allstar(bool international)
    {
        if (international == true)
        {
            m_WeltAllstar = true;
        }
        else
        {
            m_Allstar = true;
        }
    }
    /// <summary>
    /// Codes 0 to 3 set m_ChampLeague, m_Europapokal, m_LigaConference and m_Meisterschaften to 1,
    /// so repeating them keeps the value at 1, while codes 4 to 7 add 1 to m_Pokale, m_Ligapokal,
    /// m_euroScup and m_Scup. Example: pokal(4) twice leaves m_Pokale at 2, pokal(0) twice leaves
    /// m_ChampLeague at 1. Other codes change nothing.
    /// </summary>
    public void pokal(int welcher)
    {
        //0= championsleague
        //1 = europapokal
        //2 = liga Cup
        //3 = meisterschaften
        if (welcher == 0)
        {
            m_ChampLeague = 1;
        }
        else
        if (welcher == 1)
        {
            m_Europapokal = 1;
        }
        else
        if (welcher == 2)
        {
            m_LigaConference = 1;
        }

        else
        if (welcher == 3)
        {
            m_Meisterschaften = 1;
        }
        else
        if (welcher == 4)
        {
            m_Pokale += 1;
        }

        // A second if chain, independent of the one above; because welcher holds one value, at
        // most one branch across both chains runs.
        if (welcher == 5)
        {
            m_Ligapokal += 1;
        }
        else
        if (welcher == 6)
        {
            m_euroScup += 1;
        }
        else
        if (welcher == 7)
        {
            m_Scup += 1;
        }
    }
    /// <summary>
    /// Code 0 sets m_Weltmeister to 1 however often it is called; codes 1 to 4 add 1 to
    /// m_Euromeister, m_NationsLeague, m_Olympia and m_Weltpokal; other codes do nothing.
    /// </summary>
    public void pokalNational(int welcher)
    {
        //0= wm
        //1 = em
        //2 = NL

        if (welcher == 0)
        {
            m_Weltmeister = 1;
        }
        else
        if (welcher == 1)
        {
            m_Euromeister += 1;
        }
        else
        if (welcher == 2)
        {
            m_NationsLeague += 1;
        }
        else
        if (welcher == 3)
        {
            m_Olympia += 1;
        }
        else
        if (welcher == 4)
        {
            m_Weltpokal += 1;
        }
    }
    /// <summary>
    /// Builds one of six columns of a season table, each eight lines joined by newlines. Sections
    /// 0, 2 and 4 hold labels from Sprache.Text passed through StringHelper.KuerzenmitLeer with
    /// length 16 and a colon added; sections 1, 3 and 5 hold the matching values, so row n of
    /// section 1 belongs to row n of section 0, and so on. Any other section number returns an
    /// empty string. tempNutzer is dereferenced for every section, so it must not be null.
    /// </summary>
    public string getInfoString(int abschnitt, Nutzer tempNutzer)
    {
        string text = "";
        int maxLength = 16;
        // The continent of the Nutzer's nation chooses several labels; when the lookup returns
        // null, fixed texts replace the ones prefixed with the continent name.
        Kontinent tempKontinent = Welt_Search.getKontinentFuerNationMitUID(tempNutzer.m_NationID);
        switch (abschnitt)
        {
            case 0:
                text += StringHelper.KuerzenmitLeer(Sprache.Text(811), maxLength, false) + ":";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(812), maxLength, false) + ":";
                // The third label depends on which competition field equals 1, with m_ChampLeague
                // taking precedence over m_Europapokal; with neither, text 1572 is used.
                if (m_ChampLeague == 1)
                {
                    text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1568), maxLength, false) + ":";
                }
                else
                if (m_Europapokal == 1)
                {
                    // A found continent switches the Europapokal label to text 795; without one it
                    // falls back to text 1568, the same as for m_ChampLeague.
                    if (tempKontinent != null)
                    {
                        text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(795), maxLength, false) + ":";
                    }
                    else
                    {
                        text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1568), maxLength, false) + ":";
                    }
                }
                else
                {
                    text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1572), maxLength, false) + ":";
                }
                if (tempKontinent != null)
                {
                    text += "\n" + StringHelper.KuerzenmitLeer(tempKontinent.m_Name + "-" + Sprache.Text(2076), maxLength, false) + ":";
                }
                else
                {
                    text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1570), maxLength, false);
                }
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(606), maxLength, false) + ":";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(604), maxLength, false) + ":";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(820), maxLength, false) + ":";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(792), maxLength, false) + ":";
                break;
            case 1:
                // Value rows use one of two text ids: 1786 when the condition holds and 1785 when
                // it does not. The exceptions are the combined European row and the final card
                // count.
                if (m_TorKoenig)
                {
                    text += Sprache.Text(1786);
                }
                else
                {
                    text += Sprache.Text(1785);
                }
                if (m_SpielerdesJahres)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                // Row three shows text 1219 if any of m_ChampLeague, m_Europapokal or
                // m_LigaConference is exactly 1, and a dash otherwise; the three branches produce
                // the same text and differ only in which field triggered it.
                if (m_ChampLeague == 1)
                {
                    text += "\n" + Sprache.Text(1219);
                }
                else
                if (m_Europapokal == 1)
                {
                    text += "\n" + Sprache.Text(1219);
                }
                else
                    if (m_LigaConference == 1)
                {
                    text += "\n" + Sprache.Text(1219);
                }
                else
                {
                    text += "\n-";
                }
                // Counter rows test for > 0, so a count such as m_euroScup = 2 shows the same text
                // as 1.
                if (m_euroScup > 0)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                if (m_Weltmeister > 0)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                if (m_NationsLeague > 0)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                if (m_Wohltaetig1)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                // The last row is m_rotKarte printed as a number, for example "3", instead of one
                // of the two text ids.
                text += "\n" + m_rotKarte.ToString();
                break;
            case 2:
                // The second label column, paired row by row with section 3; its fifth row again
                // uses the continent name when one was found.
                text += StringHelper.KuerzenmitLeer(Sprache.Text(818), maxLength, false) + ":";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(815), maxLength, false) + ":";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1370), maxLength, false) + ":";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(750), maxLength, false) + ":";
                if (tempKontinent != null)
                {
                    text += "\n" + StringHelper.KuerzenmitLeer(tempKontinent.m_Name + "-" + Sprache.Text(605), maxLength, false) + ":";
                }
                else
                {
                    text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(138), maxLength, false) + ":";
                }
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1607), maxLength, false) + ":";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(821), maxLength, false) + ":";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(791), maxLength, false) + ":";
                break;
            case 3:
                // Values paired with section 2, in the order m_GoldenerSchuh, m_Weltfussballer,
                // m_Pokale, m_Ligapokal, m_Euromeister, m_Weltpokal, m_Wohltaetig2 and then the
                // m_gelbrotKarte count.
                if (m_GoldenerSchuh)
                {
                    text += Sprache.Text(1786);
                }
                else
                {
                    text += Sprache.Text(1785);
                }
                if (m_Weltfussballer)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                if (m_Pokale > 0)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                if (m_Ligapokal > 0)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                if (m_Euromeister > 0)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                if (m_Weltpokal > 0)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                if (m_Wohltaetig2)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                text += "\n" + m_gelbrotKarte.ToString();
                break;
            case 4:
                // The third label column: only rows 1, 2, 3, 5 and 8 carry labels, and the bare
                // newlines keep rows 4, 6 and 7 empty so section 5 lines up.
                text += StringHelper.KuerzenmitLeer(Sprache.Text(816), maxLength, false) + ":";
                if (tempKontinent != null)
                {
                    text += "\n" + StringHelper.KuerzenmitLeer(tempKontinent.m_Name + "-" + Sprache.Text(814), maxLength, false) + ":";
                }
                else
                {
                    text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1726), maxLength, false) + ":";
                }
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(2076), maxLength, false) + ":";
                text += "\n";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(883), maxLength, false) + ":";
                text += "\n";
                text += "\n";
                text += "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(793), maxLength, false) + ":";
                break;
            case 5:

                // Values for section 4 with blank rows in the same positions: m_Ballondor,
                // m_EUFussballdesJahres, m_Scup, blank, m_Olympia, two blanks, then the
                // m_gelbeKarte count.
                if (m_Ballondor)
                {
                    text += Sprache.Text(1786);
                }
                else
                {
                    text += Sprache.Text(1785);
                }
                if (m_EUFussballdesJahres)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                if (m_Scup > 0)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                text += "\n";
                if (m_Olympia > 0)
                {
                    text += "\n" + Sprache.Text(1786);
                }
                else
                {
                    text += "\n" + Sprache.Text(1785);
                }
                text += "\n";
                text += "\n";
                text += "\n" + m_gelbeKarte.ToString();
                break;
        }
        return (text);
    }
    /// <summary>
    /// A coroutine that writes every field through LoadClass: flags first, then cards, then titles.
    /// As an iterator its body runs only once the caller starts or steps it, so calling Save
    /// without iterating writes nothing. Save passes no key, so Load reads in exactly this order,
    /// and a field added to one must go at the same position in the other.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {
        LoadClass.SaveBool(m_TorKoenig);
        LoadClass.SaveBool(m_Weltfussballer);
        LoadClass.SaveBool(m_SpielerdesJahres);
        LoadClass.SaveBool(m_GoldenerSchuh);
        LoadClass.SaveBool(m_EUFussballdesJahres);
        LoadClass.SaveBool(m_Ballondor);
        LoadClass.SaveBool(m_Wohltaetig1);
        LoadClass.SaveBool(m_Wohltaetig2);
        // m_Allstar is written before m_WeltAllstar, the reverse of their declaration order, and
        // Load reads them in this same order.
        LoadClass.SaveBool(m_Allstar);
        LoadClass.SaveBool(m_WeltAllstar);
        LoadClass.SaveByte(m_rotKarte);
        LoadClass.SaveByte(m_gelbrotKarte);
        LoadClass.SaveByte(m_gelbeKarte);
        LoadClass.SaveByte(m_Europapokal);
        LoadClass.SaveByte(m_ChampLeague);
        LoadClass.SaveByte(m_LigaConference);
        LoadClass.SaveByte(m_Pokale);
        LoadClass.SaveByte(m_Ligapokal);
        LoadClass.SaveByte(m_euroScup);
        LoadClass.SaveByte(m_Scup);
        LoadClass.SaveByte(m_Meisterschaften);
        LoadClass.SaveByte(m_Weltmeister);
        LoadClass.SaveByte(m_Euromeister);
        LoadClass.SaveByte(m_NationsLeague);
        LoadClass.SaveByte(m_Olympia);
        LoadClass.SaveByte(m_Weltpokal);
        yield return null;
    }
    /// <summary>
    /// Reads the fields back in the order Save wrote them, passing a name string with each call; as
    /// with Save, nothing is read until the returned enumerator is advanced.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    {
        m_TorKoenig = LoadClass.LadeBool("torschuetzenkoenig");
        m_Weltfussballer = LoadClass.LadeBool("weltfussballer");
        m_SpielerdesJahres = LoadClass.LadeBool("spielerdesJahres");
        m_GoldenerSchuh = LoadClass.LadeBool("goldenerSchuh");
        m_EUFussballdesJahres = LoadClass.LadeBool("kontinentFussballerDesJahres");
        m_Ballondor = LoadClass.LadeBool("ballondor");
        m_Wohltaetig1 = LoadClass.LadeBool("wohltaeter1");
        m_Wohltaetig2 = LoadClass.LadeBool("wohltaeter2");
        m_Allstar = LoadClass.LadeBool("m_Allstar");
        m_WeltAllstar = LoadClass.LadeBool("m_WeltAllstar");
        m_rotKarte = LoadClass.LadeByte("m_rotKarte");
        m_gelbrotKarte = LoadClass.LadeByte("m_gelbrotKarte");
        m_gelbeKarte = LoadClass.LadeByte("m_gelbeKarte");
        m_Europapokal = LoadClass.LadeByte("m_Europapokal");
        m_ChampLeague = LoadClass.LadeByte("m_ChampLeague");
        m_LigaConference = LoadClass.LadeByte("m_LigaConference");
        m_Pokale = LoadClass.LadeByte("m_Pokale");
        m_Ligapokal = LoadClass.LadeByte("m_Ligapokal");
        m_euroScup = LoadClass.LadeByte("m_euroScup");
        m_Scup = LoadClass.LadeByte("m_Scup");
        m_Meisterschaften = LoadClass.LadeByte("m_Meisterschaften");
        m_Weltmeister = LoadClass.LadeByte("m_Weltmeister");
        m_Euromeister = LoadClass.LadeByte("m_Euromeister");
        m_NationsLeague = LoadClass.LadeByte("m_NationsLeague");
        m_Olympia = LoadClass.LadeByte("m_Olympia");
        m_Weltpokal = LoadClass.LadeByte("m_Weltpokal");
        yield return null;
    }
    /// <summary>
    /// Overwrites every field with random values, regardless of earlier state. Unity's integer
    /// Random.Range(0, 100) returns 0 to 99, so each test tempRandom &gt; 50 succeeds for 51 to 99:
    /// 49 of 100 values, a 49% chance. The local bool beside each roll starts false and is never
    /// changed, so only the roll decides.
    /// </summary>
    public void fakeSaisonHistorie()
    {
        int tempRandom = 0;
        #region Auszeichnungen

        //m_TorKoenig
        bool t = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !t)
        {
            m_TorKoenig = true;
        }
        else
        {
            m_TorKoenig = false;
        }

        //m_Weltfussballer
        bool w = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !w)
        {
            m_Weltfussballer = true;
        }
        else
        {
            m_Weltfussballer = false;
        }

        //m_SpielerdesJahres
        bool s = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !s)
        {
            m_SpielerdesJahres = true;
        }
        else
        {
            m_SpielerdesJahres = false;
        }

        //m_GoldenerSchuh
        bool g = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !g)
        {
            m_GoldenerSchuh = true;
        }
        else
        {
            m_GoldenerSchuh = false;
        }

        //m_EUFussballdesJahres
        bool e = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !e)
        {
            m_EUFussballdesJahres = true;
        }
        else
        {
            m_EUFussballdesJahres = false;
        }

        //m_Ballondor
        bool b = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !b)
        {
            m_Ballondor = true;
        }
        else
        {
            m_Ballondor = false;
        }

        //m_Wohltaetig1
        bool l = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !l)
        {
            m_Wohltaetig1 = true;
        }
        else
        {
            m_Wohltaetig1 = false;
        }

        //m_Wohltaetig2
        bool i = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !i)
        {
            m_Wohltaetig2 = true;
        }
        else
        {
            m_Wohltaetig2 = false;
        }

        //m_Allstar
        bool a = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !a)
        {
            m_Allstar = true;
        }
        else
        {
            m_Allstar = false;
        }

        //m_WeltAllstar
        bool ww = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !ww)
        {
            m_WeltAllstar = true;
        }
        else
        {
            m_WeltAllstar = false;
        }

        #region Karten
        //m_rotKarte 
        tempRandom = Random.Range(0, 10);
        // Random.Range(0, 10) yields 0 to 9, so each of the three card counts lies in that range.
        m_rotKarte = (byte)tempRandom;
        //m_gelbrotKarte 
        tempRandom = Random.Range(0, 10);
        m_gelbrotKarte = (byte)tempRandom;
        //m_gelbeKarte 
        tempRandom = Random.Range(0, 10);
        m_gelbeKarte = (byte)tempRandom;
        #endregion 
        #region  Titel
        //m_Europapokal 
        //m_ChampLeague 
        //m_LigaConference 

        tempRandom = Random.Range(0, 100);
        bool c = false;
        // The three European titles exclude each other. A 49% roll gives m_Europapokal; otherwise
        // a second roll gives m_ChampLeague; otherwise a third gives m_LigaConference. Overall
        // that is 0.49 for m_Europapokal, 0.51 × 0.49 ≈ 0.25 for m_ChampLeague, 0.51 × 0.51 × 0.49
        // ≈ 0.13 for m_LigaConference, and about 0.13 for none.
        if (tempRandom > 50 && !c)
        {
            m_Europapokal = 1;
            m_ChampLeague = 0;
            m_LigaConference = 0;
        }
        else
        {
            bool cc = false;
            m_Europapokal = 0;
            tempRandom = Random.Range(0, 100);
            if (tempRandom > 50 && !cc)
            {
                m_ChampLeague = 1;
                m_LigaConference = 0;
            }
            else
            {
                bool d = false;
                m_ChampLeague = 0;
                tempRandom = Random.Range(0, 100);
                if (tempRandom > 50 && !d)
                {
                    m_LigaConference = 1;
                }
                else
                {
                    m_LigaConference = 0;
                }
            }
        }

        //m_Pokale

        bool dd = false;
        // Each remaining title gets its own 49% roll and becomes 0 or 1, so fake data never holds
        // a title count above 1.
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !dd)
        {
            m_Pokale = 1;
        }
        else
        {
            m_Pokale = 0;
        }

        //m_Ligapokal 
        bool ll = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !ll)
        {
            m_Ligapokal = 1;
        }
        else
        {
            m_Ligapokal = 0;
        }

        //m_euroScup 
        bool ee = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !ee)
        {
            m_euroScup = 1;
        }
        else
        {
            m_euroScup = 0;
        }

        //m_Scup 
        bool ss = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !ss)
        {
            m_Scup = 1;
        }
        else
        {
            m_Scup = 0;
        }

        //m_Meisterschaften
        tempRandom = Random.Range(0, 100);
        bool m = false;
        if (tempRandom > 50 && !m)
        {
            m_Meisterschaften = 1;
        }
        else
        {
            m_Meisterschaften = 0;
        }

        //m_Weltmeister 
        bool ww2 = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !ww2)
        {
            m_Weltmeister = 1;
        }
        else
        {
            m_Weltmeister = 0;
        }

        //m_Euromeister
        bool mm = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !mm)
        {
            m_Euromeister = 1;
        }
        else
        {
            m_Euromeister = 0;
        }

        //m_NationsLeague 
        bool nn = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !nn)
        {
            m_NationsLeague = 1;
        }
        else
        {
            m_NationsLeague = 0;
        }

        //m_Olympia 
        bool oo = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !oo)
        {
            m_Olympia = 1;
        }
        else
        {
            m_Olympia = 0;
        }

        //m_Weltpokal
        bool pp = false;
        tempRandom = Random.Range(0, 100);
        if (tempRandom > 50 && !pp)
        {
            m_Weltpokal = 1;
        }
        else
        {
            m_Weltpokal = 0;
        }
        #endregion
        #endregion
    }
    /// <summary>
    /// Returns the count or flag behind a title code. Codes 0 to 12 return the byte counter widened
    /// to int, e.g. code 1 with m_Pokale = 2 returns 2. Codes 13 to 20, 22 and 23 return 1 when the
    /// flag is set and 0 otherwise, and any unlisted code returns 0. This numbering is separate
    /// from pokal's: pokal(0) sets m_ChampLeague, which is read here under code 3.
    /// </summary>
    public int getTitelAnzahl(int welcher)
    {
        int erg = 0;
        if (welcher == 0)
        {
            erg = m_Meisterschaften;
        }
        else
        if (welcher == 1)
        {
            erg = m_Pokale;
        }
        else
        if (welcher == 2)
        {
            erg = m_Ligapokal;
        }
        else
        if (welcher == 3)
        {
            erg = m_ChampLeague;
        }
        else
        if (welcher == 4)
        {
            erg = m_Europapokal;
        }
        else
        if (welcher == 5)
        {
            erg = m_LigaConference;
        }
        else
        if (welcher == 6)
        {
            erg = m_Scup;
        }
        else
        if (welcher == 7)
        {
            erg = m_euroScup;
        }
        else
        if (welcher == 8)
        {
            erg = m_Weltmeister;
        }
        else
        if (welcher == 9)
        {
            erg = m_Euromeister;
        }
        else
        if (welcher == 10)
        {
            erg = m_NationsLeague;
        }
        else
        if (welcher == 11)
        {
            erg = m_Weltpokal;
        }
        else
        if (welcher == 12)
        {
            erg = m_Olympia;
        }
        else
        if (welcher == 13)
        {
            if (m_TorKoenig == true)
            {
                erg = 1;
            }
        }
        else
        if (welcher == 14)
        {
            if (m_SpielerdesJahres == true)
            {
                erg = 1;
            }
        }
        else
        if (welcher == 15)
        {
            if (m_Allstar == true)
            {
                erg = 1;
            }
        }
        else
        if (welcher == 16)
        {
            if (m_EUFussballdesJahres == true)
            {
                erg = 1;
            }
        }
        else
        if (welcher == 17)
        {
            if (m_GoldenerSchuh == true)
            {
                erg = 1;
            }
        }
        else
        if (welcher == 18)
        {
            if (m_Weltfussballer == true)
            {
                erg = 1;
            }
        }
        else
        if (welcher == 19)
        {
            if (m_Ballondor == true)
            {
                erg = 1;
            }
        }
        else
        if (welcher == 20)
        {
            if (m_WeltAllstar == true)
            {
                erg = 1;
            }
        }
        else
        if (welcher == 22)
        {
            if (m_Wohltaetig1 == true)
            {
                erg = 1;
            }
        }
        else
        if (welcher == 23)
        {
            if (m_Wohltaetig2 == true)
            {
                erg = 1;
            }
        }

        return (erg);
    }
    /// <summary>
    /// Answers whether a title code is held. Codes 0 to 12 test the counter for non-zero, codes 13
    /// to 20 test the flags in the same order as getTitelAnzahl, and codes 21 and 22 test
    /// m_Wohltaetig1 and m_Wohltaetig2. Any other code returns false.
    /// </summary>
    public bool hatTitel(int welcher)
    {
        bool erg = false;
        if (welcher == 0)
        {
            if (m_Meisterschaften != 0)
            {
                erg = true;
            }
        }
        else
      if (welcher == 1)
        {
            if (m_Pokale != 0)
            {
                erg = true;
            }
        }
        else
     if (welcher == 2)
        {
            if (m_Ligapokal != 0)
            {
                erg = true;
            }
        }
        else
    if (welcher == 3)
        {
            if (m_ChampLeague != 0)
            {
                erg = true;
            }
        }
        else
   if (welcher == 4)
        {
            if (m_Europapokal != 0)
            {
                erg = true;
            }
        }
        else
  if (welcher == 5)
        {
            if (m_LigaConference != 0)
            {
                erg = true;
            }
        }
        else
if (welcher == 6)
        {
            if (m_Scup != 0)
            {
                erg = true;
            }
        }
        else
   if (welcher == 7)
        {
            if (m_euroScup != 0)
            {
                erg = true;
            }
        }
        else
   if (welcher == 8)
        {
            if (m_Weltmeister != 0)
            {
                erg = true;
            }
        }
        else
     if (welcher == 9)
        {
            if (m_Euromeister != 0)
            {
                erg = true;
            }
        }
        else
     if (welcher == 10)
        {
            if (m_NationsLeague != 0)
            {
                erg = true;
            }
        }
        else
     if (welcher == 11)
        {
            if (m_Weltpokal != 0)
            {
                erg = true;
            }
        }
        else
     if (welcher == 12)
        {
            if (m_Olympia != 0)
            {
                erg = true;
            }
        }
        else
     if (welcher == 13)
        {
            if (m_TorKoenig == true)
            {
                erg = true;
            }
        }
        else
     if (welcher == 14)
        {
            if (m_SpielerdesJahres == true)
            {
                erg = true;
            }
        }
        else
     if (welcher == 15)
        {
            if (m_Allstar == true)
            {
                erg = true;
            }
        }
        else
if (welcher == 16)
        {
            if (m_EUFussballdesJahres == true)
            {
                erg = true;
            }
        }
        else
if (welcher == 17)
        {
            if (m_GoldenerSchuh == true)
            {
                erg = true;
            }
        }
        else
if (welcher == 18)
        {
            if (m_Weltfussballer == true)
            {
                erg = true;
            }
        }
        else
if (welcher == 19)
        {
            if (m_Ballondor == true)
            {
                erg = true;
            }
        }
        else
if (welcher == 20)
        {
            if (m_WeltAllstar == true)
            {
                erg = true;
            }
        }
        else
if (welcher == 21)
        {
            if (m_Wohltaetig1 == true)
            {
                erg = true;
            }
        }
        else
if (welcher == 22)
        {
            if (m_Wohltaetig2 == true)
            {
                erg = true;
            }
        }

        return (erg);
    }
}
