/*
 * Keeps a club's supporter state: fan type, financial surroundings, current and maximum turnout,
 * prestige and average attendance. Load and Save move it in three parts chosen by Teil, reading
 * and writing the same fields in the same order. The random Change methods step a level by one
 * within its bounds, PrestigeAendern damps gains near the top, GetZuschauerzahl derives attendance
 * from league level and turnout, and DSZuschauer folds each home game into the running average.
 */
using UnityEngine;

//Zur Verwaltung der Fans eines Vereins

public class Fans
{
    /// <summary>
    /// Fan type; getFanartString has text only for 1 to 7, so the constructor's 80 maps to an empty
    /// string.
    /// </summary>
    public byte m_FanArt;

    private byte finanz;

    /// <summary>
    /// Financial surroundings level, kept at most 9 by the setter; being private, it is changed
    /// only from inside this class, through ChangeWirtUmfeld or Load.
    /// </summary>
    public byte m_Finanz
    {
        get { return finanz; }
        private set 
        { 
            finanz = value;
            if (m_Finanz < 0)
            {
                m_Finanz = 0;
            }

            if (finanz > 9)
            {
                finanz = 9;
            }
        }
    }

    public byte m_Fanaufmax;
    /// <summary>
    /// Current turnout; ChangeFanAnzahl keeps it between 0 and m_Fanaufmax.
    /// </summary>
    public byte m_Fanauf;
    public string m_BezFans;
    public ushort m_Prestigepunkte;
    public byte m_Fanunterstuetzung;
    public long m_Zuschauerschnitt;

    /// <summary>
    /// Owning club; DSZuschauer reads and raises its home-game count, so it must be set before that
    /// is called.
    /// </summary>
    public Verein m_Verein;

    public Fans(Verein ver)
    {
        m_BezFans = "";
        m_FanArt = 80;  

        m_Finanz = 0;
        m_Fanaufmax = 1;
        m_Fanauf = 1;

        m_Prestigepunkte = 0;
        m_Fanunterstuetzung = 0;
        m_Zuschauerschnitt = 0;

        m_Verein = ver;
    }

    /// <summary>
    /// Any exception is logged and returned as false; fields read before the failure keep their new
    /// values.
    /// </summary>
    public bool Load(bool ob_alles, byte Teil, int vers = 0)
    {
        try
        {
            switch (Teil)
            {
                case 0:
                    m_BezFans = LoadClass.LadeString("m_BezFans");
                    m_FanArt = LoadClass.LadeByte("m_FanArt");

                    byte fanz = LoadClass.LadeByte("m_Finanz");

                    // A stored value above 9 is reset to 0, not clamped to 9 as the setter would
                    // do.
                    if (fanz > 9)
                    {
                        fanz = 0;                    
                    }
                    else if (fanz< 0)
                    {
                        fanz = 0;
                    }

                    m_Finanz = fanz;

                    m_Fanaufmax = LoadClass.LadeByte("m_Fanaufmax");
                    m_Fanauf = LoadClass.LadeByte("m_Fanauf");

                    break;

                case 1:
                    m_Prestigepunkte = LoadClass.LadeUShort("m_Prestigepunkte", true);
                    m_Fanunterstuetzung = LoadClass.LadeByte("m_Fanunterstuetzung");
                    break;

                case 2:
                    m_Zuschauerschnitt = LoadClass.LadeLongHBM("m_Zuschauerschnitt");

                    break;           
            }
        }

        catch (System.Exception ex)
        {
            Deb.LogLaden("Spielstand laden gescheitert Fans " + ex);
            return false;
        }

        return true;
    }

    /// <summary>
    /// An unknown Teil writes nothing and still returns true.
    /// </summary>
    public bool Save(bool ob_alles, byte Teil, int vers = 0)
    {
        switch (Teil)
        {
            case 0:
                LoadClass.SaveString(m_BezFans);
                LoadClass.SaveByte(m_FanArt);
                LoadClass.SaveByte(m_Finanz);
                LoadClass.SaveByte(m_Fanaufmax);
                LoadClass.SaveByte(m_Fanauf);

                break;

            case 1:
                LoadClass.SaveUShort(m_Prestigepunkte);
                LoadClass.SaveByte(m_Fanunterstuetzung);
                break;

            case 2:
                LoadClass.SaveLongHBM(m_Zuschauerschnitt);
                break;
            
        }

        return true;
    }

    /// <summary>
    /// zuschauerberechnung des Stadions
    /// </summary>
    public int GetZuschauerzahl(int Ligastufe)
    {
        // Starts at 960000; each league level below the top scales it by 100/fw, with fw falling
        // 120 per level down to a floor of 150. Then each turnout step below 8 divides once more
        // by fw/100, with fw being 140 minus 6 per level, floor 125.
        int fw;

        int Zus = 960000;
        int Fan = Ligastufe;
        // Level 2 runs once with fw 450, giving 213333; level 3 uses 330, then 450. Zus only
        // shrinks, so Zus * 100 stays within int.
        while (Fan > 1)
        {
            Zus *= 100;
            fw = (570 - (Fan - 1) * 120);

            if (fw < 150)
            {
                fw = 150;
            }

            Zus /= fw;

            Fan--;
        }

        // Turnout 8 or more makes Fan negative and skips the loop; turnout 7 divides once, and
        // lower turnout divides more often.
        Fan = 7 - m_Fanauf;

        if (Fan > 7)
        {
            Fan = 7;
        }

        fw = 140 - (Ligastufe - 1) * 6;

        if (fw < 125)
        {
            fw = 125;
        }
        while (Fan >= 0)
        {
            Zus *= 100;
            Zus /= fw;
            Fan--;
        }

        // Example, level 1 with turnout 5: three divisions by 1.4 give 685714, 489795, 349853, and
        // the result is 5830.
        return Zus / 60; //MinutenAnpassung
    }

    public bool ChangeFanArt(byte Neu, int ProzentWS)
    {
        // Sets the new type only when RandN.Int(100) is below ProzentWS.
        if (RandN.Int(100) < ProzentWS)
        {
            m_FanArt = Neu;
            return true;
        }

        return false;
    }

    public bool ChangeFanAnzahl(int ProzentWS)
    {
        int i, j;

        // The sign of ProzentWS picks the direction, with zero counting as down, and its magnitude
        // is compared with RandN.Int(100). A step leaving 0..m_Fanaufmax is dropped and false
        // returned.
        if (ProzentWS > 0) { j = 1; } else { j = -1; }

        ProzentWS = System.Math.Abs(ProzentWS);

        if (RandN.Int(100) < ProzentWS)
        {
            i = m_Fanauf + j;
            if (i >= 0 && i <= m_Fanaufmax)
            {
                m_Fanauf = (byte)i;
                return true;
            }
        }

        return false;
    }

    public void ChangeFanAnsehen(int Change)
    {
        int erg, fanau, fanart;

        fanau = m_Fanauf;
        fanart = m_FanArt;

        erg = (11 - fanau) * 2;

        switch (fanart)
        {
            case 1:
                if (erg > 100)
                {
                    erg *= 12;
                    erg /= 10;
                }
                break;

            case 2:
                if (Change > 0)
                {
                    erg *= 12;
                    erg /= 10;
                }
                break;

            case 3:
                if (Change < 0)
                {
                    erg *= 13;
                    erg /= 10;
                }
                break;

            case 4:
                if (Change < 0)
                {
                    erg *= 8;
                    erg /= 10;
                }
                break;

            case 5:
                if (Change > 0)
                {
                    erg *= 8;
                    erg /= 10;
                }
                break;

            case 6:
                if (erg > 120)
                {
                    erg *= 14;
                    erg /= 10;
                }
                break;

            case 7:
                if (Change < 0)
                {
                    if (erg > 80)
                    {
                        erg *= 13;
                        erg /= 10;
                    }
                }
                break;
        }

        erg = RandN.Int(erg);
    }

    public string getFanAufkommenString()
    {
        string ret = "";

        // Turnout 1 to 9 maps to localised text; any other value, including 0, gives an empty
        // string.
        switch (m_Fanauf)
        {
            case 1:
                ret = Sprache.Text(1809);
                break;

            case 2:
                ret = Sprache.Text(1810);
                break;

            case 3:
                ret = Sprache.Text(1811);
                break;

            case 4:
                ret = Sprache.Text(1812);
                break;

            case 5:
                ret = Sprache.Text(260);
                break;

            case 6:
                ret = Sprache.Text(1813);
                break;

            case 7:
                ret = Sprache.Text(1814);
                break;

            case 8:
                ret = Sprache.Text(1815);
                break;

            case 9:
                ret = Sprache.Text(1816);
                break;
        }

        return ret;
    }

    public string getFanartString()
    {
        string ret = "";

        switch (m_FanArt)
        {
            case 1:
                ret = Sprache.Text(1817);
                break;

            case 2:
                ret = Sprache.Text(1818);
                break;

            case 3:
                ret = Sprache.Text(1819);
                break;

            case 4 :
                ret = Sprache.Text(1820);
                break;

            case 5:
                ret = Sprache.Text(1821);
                break;

            case 6:
                ret = Sprache.Text(1117);
                break;

            case 7:
                ret = Sprache.Text(1822);
                break;


        }

        return ret;
    }

    public void PrestigeAendern(int PlusMinusZahl)
    {
        // Nothing changes for Verein_H.leerMannschaft. Gains above 1 are halved above 80, again
        // above 90 and again above 95 points, so +10 at 92 points becomes 2.
        if (this.m_Verein != Verein_H.leerMannschaft)
        {
            if (m_Prestigepunkte > 80)
            {
                if (PlusMinusZahl > 1)
                {
                    PlusMinusZahl /= 2;
                }
            }

            if (m_Prestigepunkte > 90)
            {
                if (PlusMinusZahl > 1)
                {
                    PlusMinusZahl /= 2;
                }
            }

            if (m_Prestigepunkte > 95)
            {
                if (PlusMinusZahl > 1)
                {
                    PlusMinusZahl /= 2;
                }
            }

            // A change below zero gives 0. Otherwise a negative value cast to ushort wraps, so
            // under unchecked arithmetic adding it still subtracts. Anything above 100 is cut to
            // 100.
            if (m_Prestigepunkte + PlusMinusZahl < 0)
            {
                m_Prestigepunkte = 0;
            }
            else
            {
                m_Prestigepunkte += (ushort)PlusMinusZahl;
            }

            if (m_Prestigepunkte < 0)
            {
                m_Prestigepunkte = 0;
                return;
            }
            else if (m_Prestigepunkte > 100)
            {
                m_Prestigepunkte = 100;
            }
        }
    }

    public bool ChangeWirtUmfeld(int ProzentWS)
    {
        int i, j;

        // Same draw as ChangeFanAnzahl, but it steps m_Finanz within 0 to 9.
        if (ProzentWS > 0) { j = 1; } else { j = -1; }

        ProzentWS = System.Math.Abs(ProzentWS);

        if (RandN.Int(100) < ProzentWS)
        {
            i = m_Finanz + j;
            if (i >= 0 && i <= 9)
            {
                m_Finanz = (byte)i;
                return true;
            }
        }

        return false;
    }

    public void DSZuschauer(int Anzahl)
    {
        // Rebuilds the old total as games times average, counts this game, adds its crowd and
        // divides again. For example, 4 games at 20000 plus 25000 gives 105000 / 5 = 21000. Call
        // it once per home game, since it raises m_Heimspiele itself.
        int erg = (int)(m_Verein.m_Heimspiele * m_Zuschauerschnitt);
        m_Verein.m_Heimspiele++;
        erg += Anzahl;

        if (m_Verein.m_Heimspiele != 0)
        {
            erg /= (int)m_Verein.m_Heimspiele;
        }

        m_Zuschauerschnitt = erg;
    }

}
