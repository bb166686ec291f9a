/*
 * Zeiteintrag holds one day-planner entry: a type code, a duration, a cost, a date, and two
 * parallel lists of effect types and effect strengths. After construction, initZeiteintrag sets
 * the scalar fields and addWirkung appends effects, keeping both lists in step. getTypString,
 * getResultstring and getDatumString turn that state into display text through Sprache's localized
 * text tables. Save and Load are coroutines that write and read the same fields in the same order
 * through LoadClass, so any change to one must be mirrored in the other.
 */
using System.Collections;
using System.Collections.Generic; 
using System;
using WirkungsArt = Wirk_H.WirkungsArt;
 

public class Zeiteintrag
{
    //Wenn Spieler ein zusätzliches Training am Abend macht kommt dieser Eintrag in den tagesplaner
 
    private int ZeiteintragTyp ;
    
    /// <summary>
    /// The setter is private, so only this class changes the type: the constructor, initZeiteintrag
    /// and Load.
    /// </summary>
    public int m_ZeiteintragTyp {
        get {
            return ZeiteintragTyp;
        }
        private set
        {
            ZeiteintragTyp = value;
        }
    }

    private int dauer;
    /// <summary>
    /// Set only through initZeiteintrag or Load; outside code can read it but not change it.
    /// </summary>
    public int m_dauer {
        get {
            return dauer;
        }
    }

    private int kosten;
    public int m_Kosten
    {
        get
        {
            return kosten;
        }
    }

    //Mehrere Wirkungen 
    public List<uint> WirkungsTyp = new List<uint>();
    /// <summary>
    /// Entry i holds the strength of effect WirkungsTyp[i]; both lists are public, so code that
    /// adds to one directly must add to the other to keep the indexes aligned.
    /// </summary>
    public List<float> WirkungsGrad = new List<float>();

    /// <summary>
    /// Until initZeiteintrag or Load runs, the date stays day 1, month 1, year 1970.
    /// </summary>
    private ushort m_Tag = 1;
    private ushort m_Monat = 1;
    private ushort m_Jahr = 1970;


    /// <summary>
    /// Type -999 matches no case in getTypString, so an entry that has not been initialized gets an
    /// empty label; the lists are created again here, replacing the field initializers.
    /// </summary>
    public Zeiteintrag(){ m_ZeiteintragTyp =- 999;
    
        this.WirkungsTyp = new List<uint>();
        this.WirkungsTyp.Clear();

        this.WirkungsGrad = new List<float>();
        this.WirkungsGrad.Clear();

        kosten = 0;
    }

    /// <summary>
    /// Effects are not touched here; call addWirkung afterwards for each one.
    /// </summary>
    public void initZeiteintrag(int neuerTyp, int neueDauer, int neueKosten, ushort neuerTag,ushort neuerMonat, ushort neuesJahr) {
        m_ZeiteintragTyp = neuerTyp;
        dauer = neueDauer;
        kosten = neueKosten;

        m_Tag = neuerTag;
        m_Monat = neuerMonat;
        m_Jahr = neuesJahr;
    }

    /// <summary>
    /// Appends to both lists together, so type and strength share one index.
    /// </summary>
    public void addWirkung(uint neueWirkung, float neuerWirkungsGrad) {
        this.WirkungsTyp.Add(neueWirkung);
        this.WirkungsGrad.Add(neuerWirkungsGrad);
    }

    /// <summary>
    /// Codes not listed in the switch, including the constructor's -999, fall through and return
    /// the empty string; codes 0 and 1 produce the same label.
    /// </summary>
    public string getTypString()
    {
        string result = "";

        switch (this.m_ZeiteintragTyp)
        {
            case 0:
                result = Sprache.Text(403) + " " + Sprache.Text(405);//[PreTraining] [Technik]
                break;
            case 1:
                result = Sprache.Text(403) + " " + Sprache.Text(405);//[PreTraining] [Technik]
                break;
            case 2:
                result = Sprache.Text(403) + " " + Sprache.Text(406);//[PreTraining] [Psyche]
                break;
            case 3:
                result = Sprache.Text(407);//[Spielzeit]
                break;
            case 4:
                result = Sprache.Text(408)+" "+ Sprache.Text(409);//[PostTraining] [Technik]
                break;
            case 5:
                result = Sprache.Text(408)+" "+ Sprache.Text(410);//[PostTraining] [Psyche]
                break;
            case 6:
                result = Sprache.Text(411);//[Schlafen]
                break;
            case 7:
                result = Sprache.Text(412);//[Frei]
                break;
            case 8:
                result = Sprache.Text(413);//[WaitForSouls]
                break;
            case 9:
                result = Sprache.Text(414);//[arbeiten]
                break;
            case 10:
                result = Sprache.Text(415);//[arbeiten2]
                break;
            case 11:
                result = Sprache.Text(416);//[Buero]
                break;
            case 12:
                result = Sprache.Text(417);//[Privat]
                break;
            case 13:
                result = Sprache.Text(418);//[Bank]
                break;
            case 14:
                result = Sprache.Text(419);//[Kosmetik]
                break;

            // Codes from 1001 upward are combined from one or two text entries, joined by a single
            // space.
            case 1001: result = Sprache.Text(669) + " " + Sprache.Text(1867); break;//[Event] [Helfen]
            case 1002: result = Sprache.Text(669) + " " + Sprache.Text(125); break;  //[Event / Geschäftstermin]
            case 1006: result = Sprache.Text(141) + " " + Sprache.Text(1543); break; // [Freundschaftsspiel GEGNER]
            case 1007: result = Sprache.Text(347) + " " + Sprache.Text(351); break; //[Nebenjob Bäcker] 
            case 1008: result = Sprache.Text(349) + " " + Sprache.Text(473); break; //[Nebenjob Kellner] 
            case 1009: result = Sprache.Text(1869); break; // [Sportsgeilen Heini mit Muckis lynchen]
            case 1010: result = Sprache.Text(1395); break; // [Social Media Datenschutz-Seminar]
            case 1011: result = Sprache.Text(1394); break; // [Sportpsychologisches Coaching]
            case 1012: result = Sprache.Text(1868); break; // [Kinderzeit]
            case 1013: result = Sprache.Text(1870); break; // [Typisch männlich]
            case 1014: result = Sprache.Text(1682); break; // [Partnerzeit]
            case 1015: result = Sprache.Text(2050); break; // [Familientreffen]
            // This label ends in two spaces, so it is not trimmed like the others.
            case 1016: result = Sprache.Text(679) + "  "; break; //[Betreuung]


            case 9999:
                result = Sprache.Text(420);//[Sonntagstraining]
                break;
            case 1003:
                result = Sprache.Text(183) + " " + Sprache.Text(635);//[Lazy Training] [Taktik]
                break;
            case 1004:
                result = Sprache.Text(596) + " " + Sprache.Text(635);//[Intensiv Taktik]
                break;
            case 1005:
                result = Sprache.Text(2051) + " " + Sprache.Text(635);//[Präventions Taktik]
                break;
            case 1017:
                // Reads from the second text table (Text2), not Text, so the number 126 refers to
                // a different entry.
                result = Sprache.Text2(126);//[Meeting]
                break;
            case 1018:
                result = Sprache.Text(252);//[Sonderschicht]
                break;
        }

        return result;
    }

    /// <summary>
    /// Builds "strength label " for each effect whose strength is nonzero, in list order. The
    /// foreach converts each uint to WirkungsArt, and i indexes the matching strength. Example:
    /// types [Follower, Geld] with strengths [5, 0] give "5 " + Text(184) + " "; Geld is skipped
    /// because its strength is 0. The result keeps a trailing space, and it is empty when no effect
    /// has a nonzero strength.
    /// </summary>
    public string getResultstring() {
        string result = "";
        int i = 0;
        foreach (WirkungsArt wirk in this.WirkungsTyp)
        {

            float wirkstaerke = 0;
            // If WirkungsGrad is shorter than WirkungsTyp, the missing strength counts as 0, and
            // such an effect then adds no text.
            if (i < this.WirkungsGrad.Count)
                wirkstaerke = this.WirkungsGrad[i];

            // WirkungsArt values with no case here add nothing, the same as keine.
            switch (wirk) {
                case WirkungsArt.keine:    
                    result = result + "";
                    break;
                case WirkungsArt.Follower: 
                    // float.ToString follows the current culture, so 2.5 may appear as "2,5".
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text(184) +" "; }
                    break;
                case WirkungsArt.Spielersympahtie: 
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text(670) +" "; }
                    break;
                case WirkungsArt.Fansympahtie: 
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text(200) +" "; }
                    break;
                case WirkungsArt.Mediensympathie: 
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text(199) +" "; }
                    break;
                case WirkungsArt.Mannschaftssympathie: 
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text(643) +" "; }
                    break;
                case WirkungsArt.Schirisympathie: 
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text(673) +" "; }
                    break;
                case WirkungsArt.Trainersympathie: 
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text(178) +" "; }
                    break;
                case WirkungsArt.Aufstellungsbonus: 
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text(644) +" "; }
                    break;
                case WirkungsArt.Managersympathie: 
                    if (wirkstaerke != 0) result = result + wirkstaerke.ToString() + " "+ Sprache.Text(672) +" ";
                    break;
                case WirkungsArt.Fitness: 
                    if (wirkstaerke != 0) result = result + wirkstaerke.ToString() + " "+ Sprache.Text(86) +" ";
                    break;
                case WirkungsArt.Fame: 
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text(204) +" "; }
                break;
                case WirkungsArt.Partnerglueck: 
                    // Partnerglueck and Glueck take their labels from the Text2 table.
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text2(9) +" "; }
                break;
                case WirkungsArt.Glueck: 
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text2(10) +" "; }
                break;
                case WirkungsArt.Geld: 
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text(671) +" "; }
                break;
                case WirkungsArt.SponsorGehalt:
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text(674) +" "; }
                break;
                case WirkungsArt.Verletzungszeit:
                    if (wirkstaerke != 0) { result = result + wirkstaerke.ToString() + " "+ Sprache.Text(675) +" "; }
                break;
            }
            i++;
        }
        return result;

    }

    /// <summary>
    /// Pads day and month to two digits and leaves the year unpadded: day 3, month 7, year 5 gives
    /// "03.07.5".
    /// </summary>
    public string getDatumString() {
        string tag = m_Tag.ToString() + ".";
        if (m_Tag < 10) { tag = "0" + m_Tag.ToString() + "."; }

        string monat = m_Monat.ToString() + ".";
        if (m_Monat < 10) { monat = "0" + m_Monat.ToString() + "."; }
        return tag + monat + m_Jahr.ToString();    
    }


    /// <summary>
    /// Writes the type, duration and cost as ints, the date as three ushorts, then a count with the
    /// values of each list. Load reads in exactly this order. The only yield comes after all
    /// writes, so everything is written in the first step of the coroutine.
    /// </summary>
    public IEnumerator Save(int vers = 0) {
        
        LoadClass.SaveInt(this.m_ZeiteintragTyp);
        LoadClass.SaveInt(this.dauer);
        LoadClass.SaveInt(this.kosten);
        LoadClass.SaveUShort(this.m_Tag);
        LoadClass.SaveUShort(this.m_Monat);
        LoadClass.SaveUShort(this.m_Jahr);

        // Each list gets its own count, so lists of unequal length are restored as they were; Load
        // reads each count back as a byte.
        LoadClass.SaveByteAnzahl(this.WirkungsTyp.Count);
        foreach (uint tempWirkTyp in this.WirkungsTyp)
        {
            LoadClass.SaveUInt(tempWirkTyp);
        }

        LoadClass.SaveByteAnzahl(this.WirkungsGrad.Count);
        foreach (float tempWirkGrad in this.WirkungsGrad)
        {
            LoadClass.SaveFloat(tempWirkGrad);
        }
        
        yield return null;
    }

    /// <summary>
    /// Loaded effects are appended after any already in the lists, so on a freshly constructed
    /// instance the lists end up exactly as they were saved.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    {
        // Assigns through the private setter, replacing the -999 set by the constructor.
        this.m_ZeiteintragTyp = LoadClass.LadeInt("m_ZeiteintragTyp");
        this.dauer = LoadClass.LadeInt("m_dauer");
        this.kosten = LoadClass.LadeInt("m_kosten");
        
        this.m_Tag = LoadClass.LadeUShort("m_Tag", true);
        this.m_Monat = LoadClass.LadeUShort("m_Monat", true);
        this.m_Jahr = LoadClass.LadeUShort("m_Jahr", true);

        byte Anzahl = 0;
        // This count byte must be the one Save wrote with SaveByteAnzahl for WirkungsTyp; a count
        // of 0 skips the loop.
        Anzahl = LoadClass.LadeByte("");
        Deb.LogLaden("Lade WirkungsTyp Anzahl:" + Anzahl.ToString());
        for (int i = 0; i < Anzahl; i++)
        {
            this.WirkungsTyp.Add(LoadClass.LadeUInt("tempWirkTyp"));
        }

        // The second count belongs to WirkungsGrad and is read fresh; it does not have to equal
        // the first.
        Anzahl = 0;
        Anzahl = LoadClass.LadeByte("");
        Deb.LogLaden("Lade WirkungsGrad Anzahl:" + Anzahl.ToString());
        for (int i = 0; i < Anzahl; i++)
        {
            this.WirkungsGrad.Add(LoadClass.LadeFloat("tempWirkGrad"));
        }

        // Yields once, after every value has been read.
        yield return null;
    }
}
