/*
 * Builds and runs a season calendar of WeltTag days from 1 July to 30 June. FuelleJahrestage
 * creates the days and groups them by weekday, by month, into 53 Monday-to-Sunday Woche slots and
 * into vorsaisonWoche. FuelleRahmenKalender then stamps each week with TagArt values.
 * FillLigaSpiele and FillPokalpiele use those values to pin Liga and Pokal matchdays to Wednesdays
 * and Saturdays, and matches are then spread onto neighbouring days. At play time nextTag moves
 * aktTag and aktWoche, and the Berechnen methods play the current day's matches and close finished
 * matchdays. The weekday lists must exist before any frame is stamped, and LadenFuellen repeats
 * the whole build after a load.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

/// <summary>
/// Each day object lives in Jahrestag, and the weekday lists, month lists and Woche slots hold
/// references to those same objects. A TagArt written through Samstage[3] is therefore visible
/// through Jahrestag and through the matching Woche. Days before the first Monday appear only in
/// Jahrestag, the month lists and vorsaisonWoche. The synthesized June and July filler days exist
/// only inside Woche objects.
/// </summary>
public class WeltKalender    //Jahr=365 Tage
{
	private Welt m_Welt;

    /// <summary>
    /// Holds every season day in order, from 1 July of Zeit.SaisonJahr[0] to 30 June of
    /// Zeit.SaisonJahr[1]. FuelleJahrestage sets each entry's Welttag to its own index, so a
    /// match's jahresTag can be used directly as Jahrestag[jahresTag]. The length is 365, or 366
    /// when February gets 29 days.
    /// </summary>
    public List<WeltTag> Jahrestag = new List<WeltTag>(); //Wochentage von 365 Saisontagen [0]=Montag...

    /// <summary>
    /// These lists are filled only from the first Monday on, so entry i of each list belongs to
    /// week i of m_Wochen. FuelleStandartJahr and FuelleKatarJahr rely on this alignment when they
    /// write Dienstage[cW] and its siblings by week number.
    /// </summary>
    public List<WeltTag> Sonntage = new List<WeltTag>(); //Wochentage von 365 Saisontagen [0]=Montag...
    public List<WeltTag> Montage = new List<WeltTag>(); //Wochentage von 365 Saisontagen [0]=Montag...
    public List<WeltTag> Dienstage = new List<WeltTag>(); //Wochentage von 365 Saisontagen [0]=Montag...
    public List<WeltTag> Mittwoche = new List<WeltTag>(); //Wochentage von 365 Saisontagen [0]=Montag...
    public List<WeltTag> Donnerstage = new List<WeltTag>(); //Wochentage von 365 Saisontagen [0]=Montag...
    public List<WeltTag> Freitage = new List<WeltTag>(); //Wochentage von 365 Saisontagen [0]=Montag...
    public List<WeltTag> Samstage = new List<WeltTag>(); //Wochentage von 365 Saisontagen [0]=Montag...

    /// <summary>
    /// ResetMonatsKalender refills these lists from Jahrestag, each in date order. Januar to Juni
    /// hold days of SaisonJahr[1], and Juli to Dezember hold days of SaisonJahr[0].
    /// </summary>
    public List<WeltTag> Januar = new List<WeltTag>();
    public List<WeltTag> Februar = new List<WeltTag>();
    public List<WeltTag> Maerz = new List<WeltTag>();
    public List<WeltTag> April = new List<WeltTag>();
    public List<WeltTag> Mai = new List<WeltTag>();
    public List<WeltTag> Juni = new List<WeltTag>();
    public List<WeltTag> Juli = new List<WeltTag>();
    public List<WeltTag> August = new List<WeltTag>();
    public List<WeltTag> September = new List<WeltTag>();
    public List<WeltTag> Oktober = new List<WeltTag>();
    public List<WeltTag> November = new List<WeltTag>();
    public List<WeltTag> Dezember = new List<WeltTag>();

	/// <summary>
	/// LigaSpieleBerechnen and PokalSpieleBerechnen set result flags on its m_WeltTagStatemachine,
	/// and Load sets gehaltsPopupGesehen on its player-day state machine.
	/// </summary>
	public WeekStateMachine weekStateMachine;

    /// <summary>
    /// Week with index -1 that holds 1 July and the real days up to the first Sunday, preceded by
    /// synthesized June days of the year before, so the season starts inside a full
    /// Monday-to-Sunday week. FuelleJahrestage rebuilds it for every season. getWoche and
    /// AktWocheGetWelttagNummer return it when aktWoche is -1.
    /// </summary>
    Woche vorsaisonWoche;
    /// <summary>
    /// There are 53 fixed week slots, filled from the first Monday on. A day past the 53rd week
    /// lands in no slot but is still added to its weekday list.
    /// </summary>
    Woche[] m_Wochen = new Woche[53];

    /// <summary>
    /// Index in Jahrestag of the first Monday of the season. FuelleJahrestage sets it and Save
    /// stores it, and in the first season aktTag starts here. Example: if 1 July is a Thursday, the
    /// first Monday is 5 July and the value is 4.
    /// </summary>
    public int montagsVerschiebung = 0;

    /// <summary>
    /// Index into m_Wochen of the current week, or -1 while vorsaisonWoche is current. nextTag
    /// raises it each time it reaches a Monday.
    /// </summary>
    public int aktWoche = 0;

    /// <summary>
    /// Index into Jahrestag. nextTag wraps it back to 0 after the last entry.
    /// getaktTagGetDatumString and getaktJahr check its range, while most other readers index with
    /// it directly.
    /// </summary>
    int aktTag = 0; //0 bis 364  (365=Tage im Jahr)

	/// <summary>
	/// Week numbers (m_Wochen indexes) that the frame fillers list while stamping Laenderspiel or
	/// LaenderspielFreund weeks. istLaenderspielNomination compares aktWoche against them.
	/// </summary>
	public List<int> LaenderspielWochen = new List<int>();

    /// <summary>
    /// Set to true at the end of SetzeFeiertag, the last step of FuelleRahmenKalender. FillKalender
    /// clears it before building, and LadenFuellen clears it after building.
    /// </summary>
    public bool saisonbeginnAbgeschlossen = false;

    /// <summary>
    /// Unchecked pass-through to aktTag; a value outside Jahrestag's range is stored as given.
    /// </summary>
    public int m_aktTag {
        get { return aktTag; }
        set { aktTag = value; }
    }

    /// <summary>
    /// Kinds of day written into WeltTag.KalenderRahmen, KalenderSonder and KalenderFeier.
    /// FindePokalSpieltag accepts a day when either KalenderRahmen or KalenderSonder holds the
    /// wanted kind, and FindeSpieltag reads KalenderRahmen alone. HeiligAbend, Weihnachten,
    /// Silverster and Neujahr are written only into KalenderFeier by SetzeFeiertag.
    /// </summary>
    public enum TagArt
    {
        frei = 0,
        Laenderspiel,
        LaenderspielFreund,
        Laenderturnier,
        Championsliga,
        LigaKern,
        Liga,
        LigaNur2,
        LigaNur1,
        LigaEng,
        LigaBig,
        Pokal,
        PokalLiga,
        Olympia,
        SuperCup,
        UEFASuperCup,
        KlubWM,
        AfrikaCup,
        Relegation,
        VorSaison,
        HeiligAbend,
        Weihnachten,
        Silverster,
        Neujahr,
        PreisEU,
        PreisWelt
    }

    /// <summary>
    /// Creates the 53 Woche objects, each with its own index, and clears the lists. No day exists
    /// until FillKalender or LadenFuellen runs. Until FuelleJahrestage runs, getMonat and
    /// getMonatstag answer from the static fallback values whenever the shared initialised flag is
    /// false.
    /// </summary>
    public WeltKalender(Welt w)
    {
        m_Welt = w;

		weekStateMachine = new WeekStateMachine();

		for (var i = 0; i < m_Wochen.Length; i++)
		{
			m_Wochen[i] = new Woche(i);
		}

        Nullstellen();
    }

    /// <summary>
    /// Rebuilds all twelve month lists from Jahrestag. VerteileLigaSpieledesTages and LadenFuellen
    /// call it at their end. Jahrestag is walked from index 0 upward, so each month list comes out
    /// sorted by date, and nothing is listed twice after a rebuild.
    /// </summary>
    public void ResetMonatsKalender()
    {
        Januar.Clear();
        Februar.Clear();
        Maerz.Clear();
        April.Clear();
        Mai.Clear();
        Juni.Clear();
        Juli.Clear();
        August.Clear();
        September.Clear();
        Oktober.Clear();
        November.Clear();
        Dezember.Clear();

        WeltTag tempTag = null;

        for (int i = 0; i < Jahrestag.Count; i++)
        {
            tempTag = Jahrestag[i];

            ZumMonatskalender(tempTag);
        }
    }

    /// <summary>
    /// Files one day under its 1-based Monat. A value outside 1 to 12 falls into the default branch
    /// and is dropped. Calling this twice for the same day lists the day twice, which is why
    /// ResetMonatsKalender clears the lists first.
    /// </summary>
    public void ZumMonatskalender(WeltTag tempTag)
    {
        switch (tempTag.Monat)
        {
            case 1: Januar.Add(tempTag); break;
            case 2: Februar.Add(tempTag); break;
            case 3: Maerz.Add(tempTag); break;
            case 4: April.Add(tempTag); break;
            case 5: Mai.Add(tempTag); break;
            case 6: Juni.Add(tempTag); break;
            case 7: Juli.Add(tempTag); break;
            case 8: August.Add(tempTag); break;
            case 9: September.Add(tempTag); break;
            case 10: Oktober.Add(tempTag); break;
            case 11: November.Add(tempTag); break;
            case 12: Dezember.Add(tempTag); break;

            default: break;
        }
    }

    /// <summary>
    /// Calls RemoveAll on Jahrestag, the weekday lists and the month lists, then puts the cursor on
    /// day 0 of week 0. The Woche slots, vorsaisonWoche, LaenderspielWochen and montagsVerschiebung
    /// are left as they were. FuelleJahrestage calls this first, so every build starts from index
    /// 0.
    /// </summary>
    public void Nullstellen()
    {
        Jahrestag.RemoveAll();
        Sonntage.RemoveAll();
        Montage.RemoveAll();
        Dienstage.RemoveAll();
        Mittwoche.RemoveAll();
        Donnerstage.RemoveAll();
        Freitage.RemoveAll();
        Samstage.RemoveAll();
        Januar.RemoveAll();
        Februar.RemoveAll();
        Maerz.RemoveAll();
        April.RemoveAll();
        Mai.RemoveAll();
        Juni.RemoveAll();
        Juli.RemoveAll();
        August.RemoveAll();
        September.RemoveAll();
        Oktober.RemoveAll();
        November.RemoveAll();
        Dezember.RemoveAll();

        aktTag = 0;
        aktWoche = 0;
    }

    /// <summary>
    /// Kalender_H.GetWochentag counts from Sunday = 0, matching the DayOfWeek comparisons elsewhere
    /// in this class. The shift maps that count to Monday = 0. Example: a Wednesday gives cDay 3
    /// and tDay 2, and a Sunday gives cDay 0 and tDay 6. nextTag asks for the Monday-based value to
    /// spot the start of a week.
    /// </summary>
    public int getAktWochentag(bool montagsbasiert = false)
    {
        int cDay = 0;
        int tDay = 0;

        cDay = Kalender_H.GetWochentag(Jahrestag.GetAt(aktTag).Tag, Jahrestag.GetAt(aktTag).Monat, Jahrestag.GetAt(aktTag).Jahr);

        if (cDay == 0)
            tDay = 6;
        else
            tDay = cDay - 1;

        if (montagsbasiert)
            return tDay;

        return cDay;
    }

    /// <summary>
    /// Sunday-based weekday (0 = Sunday) of any Jahrestag index. There is no range check on
    /// checkTag.
    /// </summary>
    public int getWochentag(int checkTag)
    {
        return Kalender_H.GetWochentag(Jahrestag.GetAt(checkTag).Tag, Jahrestag.GetAt(checkTag).Monat, Jahrestag.GetAt(checkTag).Jahr);
    }

    /// <summary>
    /// Returns the Welttag in slot checkTag (0 = Monday to 6 = Sunday) of the current week, using
    /// vorsaisonWoche while aktWoche is -1. The synthesized June filler days carry Welttag 0, so
    /// their slots also answer 0.
    /// </summary>
    public int AktWocheGetWelttagNummer(int checkTag)
    {
        if (aktWoche == -1)
        {
            return vorsaisonWoche.getTag(checkTag).Welttag;
        }
        return m_Wochen[aktWoche].getTag(checkTag).Welttag;
    }

    /// <summary>
    /// Scans all 53 weeks slot by slot, comparing each with the Jahrestag entry using ==, and
    /// returns the index of the week that holds it. Days before the first Monday sit in no m_Wochen
    /// slot, so they fall through to 0, the same answer as week 0.
    /// </summary>
    public int GetAktWochevonTag(int checkTagNr)
    {
        WeltTag checkTag = Jahrestag[checkTagNr];

        for (int w = 0; w < m_Wochen.Length; w++)
        {
            for (int d = 0; d < 7; d++)
            {
                if (m_Wochen[w].getTag(d) == checkTag)
                {
                    return w;
                }
            }
        }
        return 0; // wird nicht passieren
    }

    /// <summary>
    /// Static, so shared by every calendar instance. OnStartjahr and ClearJahrestage clear
    /// initialised, and FuelleJahrestage sets it once the days exist.
    /// </summary>
    static int fallbackMonat = 0;
    static int fallbackTag = 0;
    static int fallbackJahr = 0;
    static bool initialised = false;
    /// <summary>
    /// Prepares a new start year before any day is built. Until FuelleJahrestage sets initialised
    /// again, getMonat returns 6 and getMonatstag returns 7.
    /// </summary>
    public static void OnStartjahr(ushort dJahr)
    {
        initialised = false;
        fallbackJahr = dJahr;
        fallbackTag = 7;
        fallbackMonat = 6;
    }

    /// <summary>
    /// Returns the 1-based month of the current day, or fallbackMonat while initialised is false.
    /// </summary>
    public int getMonat()
    {
        if (initialised)
        {
            return Jahrestag.GetAt(aktTag).Monat;
        }
        return fallbackMonat;
    }

    /// <summary>
    /// Returns the day of month of the current day, or fallbackTag while initialised is false.
    /// </summary>
    public int getMonatstag()
    {
        if (initialised)
        {
            return Jahrestag.GetAt(aktTag).Tag;
        }
        return fallbackTag;
    }

    /// <summary>
    /// Returns the current week object, which is vorsaisonWoche while aktWoche is -1.
    /// </summary>
    public Woche getWoche()
    {
        return getWoche(aktWoche);
    }

    /// <summary>
    /// Maps -1 to vorsaisonWoche and any other value straight into m_Wochen, so only -1 to 52 are
    /// valid.
    /// </summary>
    public Woche getWoche(int welche)
    {
        if (welche == -1)
        {
            return vorsaisonWoche;
        }
        return m_Wochen[welche];
    }

    public int getAktWochenNummer()
    {
        return aktWoche;
    }

    /// <summary>
    /// No range check on welcher; the format flags are passed straight to WeltTag.GetDatumString.
    /// </summary>
    public string getTagGetDatumString(int welcher)
    {
        return Jahrestag.GetAt(welcher).GetDatumString(true, true);
    }

    /// <summary>
    /// Returns an empty string instead of indexing when Jahrestag is empty or aktTag lies outside
    /// it, as happens before the days are built.
    /// </summary>
    public string getaktTagGetDatumString()
    {
        if (Jahrestag.Count <= 0)
            return "";

        if (aktTag < 0)
            return "";

        if (aktTag >= Jahrestag.Count)
            return "";

        return Jahrestag.GetAt(aktTag).GetDatumString(true, true);
    }
    /// <summary>
    /// Empties only Jahrestag and clears initialised, so month and day queries fall back to the
    /// static values. The weekday lists, month lists and Woche slots still hold the old day
    /// objects.
    /// </summary>
    public void ClearJahrestage()
    {
        Jahrestag.Clear();
        initialised = false;
    }

    /// <summary>
    /// Returns the year of the current day, or 0 under the same guards as getaktTagGetDatumString.
    /// The guards are needed because getAktJahrestag indexes Jahrestag without checking.
    /// </summary>
    public uint getaktJahr()
    {
        if (Jahrestag.Count <= 0)
            return 0;

        if (aktTag < 0)
            return 0;

        if (aktTag >= Jahrestag.Count)
            return 0;

        return getAktJahrestag().Jahr;
    }

    /// <summary>
    /// Only the upper bound is checked; the short text itself comes from the WeltTag.
    /// </summary>
    public string getTagGetDatumStringKurz(int welcher)
    {
        if (welcher < Jahrestag.Count)
            return Jahrestag.GetAt(welcher).getTagGetDatumStringKurz();
        else
            return "";
    }

    /// <summary>
    /// Indexes Jahrestag directly, so callers need aktTag inside the list.
    /// </summary>
    public WeltTag getAktJahrestag()
    {
        return Jahrestag[aktTag];
    }

    /// <summary>
    /// Maps the current month to an Enums.Wechselfenster value. July and August give
    /// erstesWechselfenster, January gives zweitesWechselfenster, February to June give
    /// naechsteSaison, and September to December give wechselStop. Example: month 3 returns
    /// naechsteSaison. Every branch overwrites the starting value.
    /// </summary>
    public Enums.Wechselfenster getWechselfenster()
    {
        int dMonat = Jahrestag.GetAt(aktTag).Monat;
        Enums.Wechselfenster tempWechsel = Enums.Wechselfenster.erstesWechselfenster;

        if (dMonat >= 7 && dMonat < 9)
            tempWechsel = Enums.Wechselfenster.erstesWechselfenster;
        else if (dMonat == 1)
            tempWechsel = Enums.Wechselfenster.zweitesWechselfenster;
        else if (dMonat > 1 && dMonat < 7)
            tempWechsel = Enums.Wechselfenster.naechsteSaison;
        else
            tempWechsel = Enums.Wechselfenster.wechselStop;

        return tempWechsel;
    }

    /// <summary>
    /// Compares with Equals against vorsaisonWoche first, so any day placed there reports -1. It
    /// then compares against m_Wochen and returns the week index of the first hit. A day found
    /// nowhere also gives -1, so this value alone cannot tell vorsaisonWoche from a missing day.
    /// Empty slots are skipped through the null check.
    /// </summary>
    public int getWochenNummerZumTag(WeltTag checkTag, bool zweitesSaisonjahr)
    {
        WeltTag cTag = new WeltTag();

        for (int i = 0; i < 7; i++)
        {
            cTag = vorsaisonWoche.getTag(i);
            if (cTag != null && cTag.Equals(checkTag))
                return -1;
        }

        for (int w = 0; w < m_Wochen.Length; w++)
        {
            for (int i = 0; i < 7; i++)
            {
                cTag = m_Wochen[w].getTag(i);
                if (cTag != null && cTag.Equals(checkTag))
                    return w;
            }
        }
        return -1;
    }

    /// <summary>
    /// Finds the day by month and day alone, ignoring the year, and returns its Welttag. Within one
    /// season each month-and-day pair occurs once, so the first hit is the only one. A pair the
    /// season lacks, such as 29 February in a 365-day season, returns 999.
    /// </summary>
    public ushort getNummerZumTag(WeltTag checkTag)
    {
        WeltTag cTag = new WeltTag();

        for (int i = 0; i < Jahrestag.Count; i++)
        {
            cTag = Jahrestag.GetAt(i);
            if (cTag.Monat == checkTag.Monat && cTag.Tag == checkTag.Tag)
                return cTag.Welttag;
        }
        return 999;
    }

    /// <summary>
    /// Turns a day into its Woche through getWochenNummerZumTag. A negative week number gives
    /// vorsaisonWoche, or m_Wochen[letzteWochennummer - 1] when zweitesSaisonjahr is set.
    /// </summary>
    public Woche getWocheZumTag(WeltTag checkTag, bool zweitesSaisonjahr = false)
    {
        int dWoche = getWochenNummerZumTag(checkTag, zweitesSaisonjahr);

        if (dWoche < 0)
        {
            if (zweitesSaisonjahr)
                return m_Wochen[letzteWochennummer - 1];
            return vorsaisonWoche;
        }

        return m_Wochen[dWoche];
    }

    /// <summary>
    /// Compares positions in Jahrestag rather than dates, so a range may cross New Year. Each of
    /// the three days is found by month and day, and one without a match keeps position 0. Both
    /// bounds are inclusive. Example: pruefTag 1 Oct (92), start 1 Aug (31) and end 31 Dec (183)
    /// give true. Start 1 Dec (153) and end 1 Feb (215) contain 10 Jan (193).
    /// </summary>
    public bool tagLiegtinZeitraum(WeltTag pruefTag, WeltTag startTag, WeltTag endTag)
    {
        WeltTag cTag = new WeltTag();
        int cTagNr = 0;
        int sTagNr = 0;
        int eTagNr = 0;

        for (int i = 0; i < Jahrestag.Count; i++)
        {
            cTag = Jahrestag.GetAt(i);
            if (cTag.Monat == pruefTag.Monat && cTag.Tag == pruefTag.Tag)
                cTagNr = i;
            if (cTag.Monat == startTag.Monat && cTag.Tag == startTag.Tag)
                sTagNr = i;
            if (cTag.Monat == endTag.Monat && cTag.Tag == endTag.Tag)
                eTagNr = i;
        }

        if (cTagNr >= sTagNr && cTagNr <= eTagNr)
            return true;

        return false;
    }

    /// <summary>
    /// True only on 30 June while Zeit.Jahr equals SaisonJahr[1], so a 30 June in the other year
    /// does not count.
    /// </summary>
    public bool istLetzterSaisonTag()
    {
        WeltTag aTag = getAktJahrestag();

        if (aTag.Monat == 6 && aTag.Tag == 30 && Zeit.Jahr == Zeit.SaisonJahr[1])
            return true;

        return false;
    }

    /// <summary>
    /// True only on 1 July while Zeit.Jahr equals SaisonJahr[0].
    /// </summary>
    public bool istErsterSaisonTag()
    {
        WeltTag aTag = getAktJahrestag();

        if (aTag.Monat == 7 && aTag.Tag == 1 && Zeit.Jahr == Zeit.SaisonJahr[0])
            return true;

        return false;
    }

    /// <summary>
    /// Moves the cursor one day, then checks the new day's weekday, so aktWoche rises on arrival at
    /// each Monday. A season with a filled vorsaisonWoche starts at aktWoche -1, so the first
    /// Monday brings it to 0 and aktWoche stays aligned with m_Wochen. When aktTag wraps to 0,
    /// aktWoche is not reset here. Game.NutzerNeuerTag runs last, when the cursor already points at
    /// the new day.
    /// </summary>
    public void nextTag()
    {
        aktTag++;

        // aktTag wraps back to 0 once it goes past the last day in the list.
        if (aktTag >= Jahrestag.Count)
            aktTag = 0;

        if (getAktWochentag(true) == 0)
            aktWoche++;

        Game.NutzerNeuerTag();
    }

	/// <summary>
	/// Writes aktTag, aktWoche and montagsVerschiebung in that order; Load reads the same three
	/// values back.
	/// </summary>
	public void Save(bool ob_alles, int vers = 0)
	{
		LoadClass.SaveInt(aktTag);
		LoadClass.SaveInt(aktWoche);
        LoadClass.SaveInt(montagsVerschiebung);
	}

	/// <summary>
	/// Coroutine that restores the cursor and montagsVerschiebung, calls Urlaub_H.InitUrlaubH, sets
	/// gehaltsPopupGesehen and yields once. LadenFuellen runs FuelleJahrestage, which sets aktTag
	/// and aktWoche again, so values restored here are overwritten by any later LadenFuellen call.
	/// </summary>
	public IEnumerator Load(bool ob_alles, int vers = 0)
	{
		aktTag = LoadClass.LadeInt("aktTag");
		aktWoche = LoadClass.LadeInt("aktWoche");
        montagsVerschiebung = LoadClass.LadeInt("montagsVerschiebung");

        Urlaub_H.InitUrlaubH();

		weekStateMachine.getSpielerTagStatemachine().gehaltsPopupGesehen = true;
		yield return true;
	}

    #region FuelleKalender

    /// <summary>
    /// Builds a season from scratch: new list instances, then the days for SaisonJahr[0], then the
    /// week frame and the fixed dates, then Urlaub_H. Because the list objects are replaced, any
    /// outside reference to an old list keeps the old days. The result is FuelleJahrestage's, which
    /// is true only when a first season start was moved forward to the first Monday.
    /// </summary>
    public bool FillKalender()
    {
        saisonbeginnAbgeschlossen = false;

        //++++++++++++++++++++ Listen vom Jahrestag/wochen fuellen
        Jahrestag = new List<WeltTag>();

        Sonntage = new List<WeltTag>();
        Montage = new List<WeltTag>();
        Dienstage = new List<WeltTag>();
        Mittwoche = new List<WeltTag>();
        Donnerstage = new List<WeltTag>();
        Freitage = new List<WeltTag>();
        Samstage = new List<WeltTag>();

        Januar = new List<WeltTag>();
        Februar = new List<WeltTag>();
        Maerz = new List<WeltTag>();
        April = new List<WeltTag>();
        Mai = new List<WeltTag>();
        Juni = new List<WeltTag>();
        Juli = new List<WeltTag>();
        August = new List<WeltTag>();
        September = new List<WeltTag>();
        Oktober = new List<WeltTag>();
        November = new List<WeltTag>();
        Dezember = new List<WeltTag>();

        bool ret = FuelleJahrestage(Zeit.SaisonJahr[0]);

        FuelleRahmenKalender(Zeit.SaisonJahr[0]);

        Urlaub_H.InitUrlaubH();

        return ret;
    }

    /// <summary>
    /// Picks FuelleKatarJahr when StartJahr is 2022 and FuelleStandartJahr otherwise, then runs
    /// SetzeFeiertag. Both layouts index the weekday lists by week number, so FuelleJahrestage must
    /// have run first.
    /// </summary>
    public void FuelleRahmenKalender(int StartJahr)
    {
        if (StartJahr == 2022)
            FuelleKatarJahr();
        else
            FuelleStandartJahr();

        SetzeFeiertag();
    }




    //Danach wird pro WeltKalender die Spiele auf Tage verteilen durchgefuehrt
    public void FillPokalpiele(int SpieltagAnzahl, Pokal pPokal)
    {
        // Gives each Pokal matchday one candidate day from FillMatchdayPokal whose TagArt fits the
        // cup type. It stores the day in the matchday and removes the day from the candidates, so
        // the next matchday gets a different one. Superpokal, SuperpokPLF and the types of the
        // second branch take the earliest fitting days in matchday order. Type 1 does this for all
        // but its last four matchdays. Any other type fills from the latest fitting day backwards.
        PokalSpielTag tempSpieltag = null;
        WeltTag tempTag = null;

        List<WeltTag> Matchday = new List<WeltTag>();

        FillMatchdayPokal(SpieltagAnzahl, ref Matchday, pPokal);

        if (pPokal.m_Pokaltyp == (int)Enums.Pokaltyp.Superpokal ||
            pPokal.m_Pokaltyp == (int)Enums.Pokaltyp.SuperpokPLF)
        {
            for (int j = 0; j < SpieltagAnzahl; j++)
            {
                tempSpieltag = pPokal.Pokalpieltage[j];
                //nach oben suchen
                int w = FindePokalSpieltag(Matchday, pPokal, true);

                // FindePokalSpieltag returns -1 when no fitting candidate is left. The method then
                // returns after logging, and matchdays handled before this point keep their days.
                if (w < 0)
                {
                    Deb.LogFehler("-!!!!!!!!-- Fehler im Pokal" + pPokal.m_Name + " Spieltag: " + SpieltagAnzahl);
                    Deb.LogFehler("!!!!!!!!! Spieltag konnte nicht verteilt werden - das darf nicht vorkommen!");
                    return;
                }

                // alle Spiele an dem Tag entfernen
                tempTag = Matchday[w];

                // Spiele mit Tag fuellen!
                FuellePokalSpieltagsListe(tempSpieltag, tempTag);

                Matchday.RemoveAt(w); // der Tag muss an einem neuen Spieltag wieder neu berechnet werden
            }
        }
        else if (pPokal.m_Pokaltyp == (int)Enums.Pokaltyp.Relegation ||
                 pPokal.m_Pokaltyp == (int)Enums.Pokaltyp.Pokal ||
                 pPokal.m_Pokaltyp == 2 ||
                 pPokal.m_Pokaltyp == (int)Enums.Pokaltyp.KlubWM ||
                 pPokal.m_Pokaltyp == (int)Enums.Pokaltyp.Qualiturnier ||
                 pPokal.m_Pokaltyp == (int)Enums.Pokaltyp.Afrika)
        {
            for (int j = 0; j < SpieltagAnzahl; j++)
            {
                tempSpieltag = pPokal.Pokalpieltage[j];
                //nach oben suchen
                int w = FindePokalSpieltag(Matchday, pPokal, true);

                if (w < 0)
                {
                    Deb.LogFehler("-!!!!!!!!-- Fehler im Pokal" + pPokal.m_Name + " Spieltag: " + SpieltagAnzahl);
                    Deb.LogFehler("!!!!!!!!! Spieltag konnte nicht verteilt werden - das darf nicht vorkommen!");
                    return;
                }

                // alle Spiele an dem Tag entfernen
                tempTag = Matchday[w];

                // Spiele mit Tag fuellen!
                FuellePokalSpieltagsListe(tempSpieltag, tempTag);

                Matchday.RemoveAt(w); // der Tag muss an einem neuen Spieltag wieder neu berechnet werden
            }
        }
        else if (pPokal.m_Pokaltyp == 1)
        {
            // Type 1 is split in two passes. Its first SpieltagAnzahl - 4 matchdays go forward
            // onto the earliest fitting days. The last four go backward onto the latest ones, with
            // the candidate list rebuilt between the passes. Example: with 13 matchdays, matchdays
            // 0 to 8 take the first nine fitting days, and matchdays 12, 11, 10 and 9 take the
            // last four.
            Matchday.RemoveAll();
            FillMatchdayPokal(SpieltagAnzahl, ref Matchday, pPokal);

            int HinspielAnzahl = SpieltagAnzahl - 4; //das sind die letzten 4

            // With fewer than five matchdays, one still goes forward. Example: 3 matchdays give
            // HinspielAnzahl -1, which becomes 1, so matchday 0 goes forward and matchdays 2 and 1
            // go backward.
            if (HinspielAnzahl < 1)
                HinspielAnzahl = 1;

            //nach oben suchen
            for (int j = 0; j < (HinspielAnzahl); j++)
            {
                tempSpieltag = pPokal.Pokalpieltage[j];
                //nach oben suchen
                int w = FindePokalSpieltag(Matchday, pPokal, true);

                if (w < 0)
                {
                    Deb.LogFehler("-!!!!!!!!-- Fehler im Pokal" + pPokal.m_Name + " Spieltag: " + SpieltagAnzahl);
                    Deb.LogFehler("!!!!!!!!! Spieltag konnte nicht verteilt werden - das darf nicht vorkommen!");
                    return;
                }

                // alle Spiele an dem Tag entfernen
                tempTag = Matchday[w];

                // Spiele mit Tag fuellen!
                FuellePokalSpieltagsListe(tempSpieltag, tempTag);

                Matchday.RemoveAt(w); // der Tag muss an einem neuen Spieltag wieder neu berechnet werden
            }

            // Rebuilt so that days taken in the forward pass are offered again in the backward
            // pass.
            Matchday.RemoveAll();
            FillMatchdayPokal(SpieltagAnzahl, ref Matchday, pPokal);

            //nach unten suchen
            for (int j = (SpieltagAnzahl - 1); j >= (HinspielAnzahl); j--)
            {
                tempSpieltag = pPokal.Pokalpieltage[j];
                //nach unten suchen
                int w = FindePokalSpieltag(Matchday, pPokal);

                if (w < 0)
                {
                    Deb.LogFehler("-!!!!!!!!-- Fehler im Pokal" + pPokal.m_Name + " Spieltag: " + SpieltagAnzahl);
                    Deb.LogFehler("!!!!!!!!! Spieltag konnte nicht verteilt werden - das darf nicht vorkommen!");
                    return;
                }

                // alle Spiele an dem Tag entfernen
                tempTag = Matchday[w];

                // Spiele mit Tag fuellen!
                FuellePokalSpieltagsListe(tempSpieltag, tempTag);

                Matchday.RemoveAt(w); // der Tag muss an einem neuen Spieltag wieder neu berechnet werden
            }
        }
        else
        {
            //nach unten suchen
            for (int j = (SpieltagAnzahl - 1); j >= 0; j--)
            {
                // The last matchday is handled first, and the backward search returns the latest
                // fitting day still in the list. The final matchday therefore ends up on the
                // latest fitting day.
                tempSpieltag = pPokal.Pokalpieltage[j];
                //nach unten suchen
                int w = FindePokalSpieltag(Matchday, pPokal);

                if (w < 0)
                {
                    Deb.LogFehler("-!!!!!!!!-- Fehler im Pokal" + pPokal.m_Name + " Spieltag: " + SpieltagAnzahl);
                    Deb.LogFehler("!!!!!!!!! Spieltag konnte nicht verteilt werden - das darf nicht vorkommen!");
                    return;
                }

                // alle Spiele an dem Tag entfernen
                tempTag = Matchday[w];

                // Spiele mit Tag fuellen!
                FuellePokalSpieltagsListe(tempSpieltag, tempTag);

                Matchday.RemoveAt(w); // der Tag muss an einem neuen Spieltag wieder neu berechnet werden
            }
        }
    }


    /// <summary>
    /// Links a Pokal matchday to a day: the day's Welttag goes into jahresTag, and the matchday is
    /// added to m_PokalSpielTage. FuellePokalSpieleListe later moves the individual matches onto
    /// this day and its neighbours.
    /// </summary>
    void FuellePokalSpieltagsListe(PokalSpielTag tSpieltag, WeltTag cTag)
    {
        tSpieltag.jahresTag = cTag.Welttag;
        cTag.m_PokalSpielTage.Add(tSpieltag);
    }

    //Danach wird pro WeltKalender die Spiele auf Tage verteilen durchgefuehrt
    public void FillLigaSpiele(int SpieltagAnzahl, Liga pLiga)
    {
        // Places a Liga's matchdays on FillMatchday candidates. The last matchday goes first, and
        // each one takes the latest remaining day whose KalenderRahmen fits the category chosen
        // below. Afterwards VerteileLigaSpieledesTages moves some matches to adjacent days. A
        // failed search logs, pauses the editor through Debug.Break and returns without that
        // spreading step.
        LigaSpieltag tempSpieltag = null;
        WeltTag tempTag = null;

        List<WeltTag> Matchday = new List<WeltTag>(); // Liste von den STandardspieltagen

        // Up to 26 matchdays use Saturdays only, and more use Wednesdays and Saturdays. The
        // category number chosen next is compared with Enums.LigaTagArt members in FindeSpieltag.
        // Through the chain: 41 or more matchdays give 3, 38 to 40 give 2, 33 or 34 give 1 if
        // m_Rang exceeds 1 and 0 otherwise, 35 to 37 give 2, 27 to 32 give 4, and up to 26 give 5.
        FillMatchday(SpieltagAnzahl, ref Matchday);

        //0 samstag 1 m/s 2 frei
        int TagArtLiga = 0;

        //Die Liga entscheidet ueber den Tag

        //wenn 41 Spieltage - Abendspiele am WE
        if (SpieltagAnzahl > 40)
            TagArtLiga = 3; //auf jeden Fall Samstag

        //wenn 38 Spieltage - Abendspiele am WE
        else if (SpieltagAnzahl > 37)
            TagArtLiga = 2; //auf jeden Fall Samstag

        //wenn 34 / 33 Liga und Faktor>0 Abendspiele am WE
        else if (SpieltagAnzahl > 32 && SpieltagAnzahl < 35)
        {
            if (pLiga.m_Rang > 1)
                TagArtLiga = 1;
            else
                TagArtLiga = 0;
        }
        else if (SpieltagAnzahl > 32)
            TagArtLiga = 2;

        //wenn 28 Spieltage - keine Abendspiele am WE
        else if (SpieltagAnzahl > 26)
            TagArtLiga = 4;

        //wenn 16-22 Spieltage - keine Abendspiele am WE
        else
            TagArtLiga = 5;

        //nach unten suchen
        for (int j = SpieltagAnzahl - 1; j >= 0; j--)
        {
            // Matchdays run backwards and FindeSpieltag also searches backwards, and each used day
            // is removed. The last matchday therefore pairs with the latest fitting day, the one
            // before it with the next latest, and so on.
            tempSpieltag = pLiga.Spieltage[j];
            //nach oben suchen
            int w = FindeSpieltag(Matchday, TagArtLiga);

            if (w < 0)
            {
                Deb.LogFehler(SpieltagAnzahl + "Spieltage " + TagArtLiga + "Samstage" + w + "-!!!!!!!!-- Fehler in Liga" + pLiga.m_Name + " " + pLiga.m_Nation.GetName() + " Spieltag: " + SpieltagAnzahl);
                Deb.LogFehler("!!!!!!!!! Spieltag konnte nicht verteilt werden - das darf nicht vorkommen!");
                UnityEngine.Debug.Break();
                return;
            }

            // alle Spiele an dem Tag entfernen
            tempTag = Matchday[w];

            // Spiele mit Tag fuellen!
            FuelleLigaSpieleListe(tempSpieltag, tempTag);

            Matchday.RemoveAt(w); // der Tag muss an einem neuen Spieltag wieder neu berechnet werden
        }

        // Spiele eines Tages verteilen
        VerteileLigaSpieledesTages(SpieltagAnzahl, pLiga);
    }

    /// <summary>
    /// True when aktWoche equals one of the LaenderspielWochen entries. Neither layout lists -1, so
    /// this is false while vorsaisonWoche is current.
    /// </summary>
    public bool istLaenderspielNomination()
    {
        for (int i = 0; i < LaenderspielWochen.Count; i++)
        {
            if (aktWoche == LaenderspielWochen[i])
                return true;
        }
        return false;
    }


    /// <summary>
    /// For every matchday except the last, moves a few matches off the main day, which is read from
    /// the first match's jahresTag. Only matchdays with more than three matches change. One random
    /// match always moves a day earlier. On a Wednesday two more distinct matches also move
    /// earlier. On a Saturday one other match moves a day later, plus a second one when there are
    /// at least five. Example: nine Saturday matches leave one on Friday, six on Saturday and two
    /// on Sunday.
    /// </summary>
    void VerteileLigaSpieledesTages(int SpieltagAnzahl, Liga pLiga)
    {
        LigaSpieltag tempSpieltag = null;
        LigaSpiel tempSpiel = null;

        //nach unten suchen
        for (int i = 0; i < SpieltagAnzahl - 1; i++)
        {
            tempSpieltag = pLiga.Spieltage[i];
            int sSpiele = tempSpieltag.m_dSpiele.Count;
            // Sunday-based weekday of the matchday's day, compared with DayOfWeek values below.
            int wTag = Jahrestag[tempSpieltag.m_dSpiele[0].jahresTag].GetWochentag();

            int tauschS1 = -1;
            int tauschS2 = -1;
            int tauschS3 = -1;
            int tauschF1 = -1;
            int tauschF2 = -1;

            if (sSpiele > 3)
            {
                tauschS1 = RandN.Int(sSpiele);

                if (wTag == (int)DayOfWeek.Wednesday)
                {
                    tauschS2 = RandN.Int(sSpiele);

                    // Each loop redraws until the index differs from those already chosen, so no
                    // match is moved twice.
                    while (tauschS2 == tauschS1)
                        tauschS2 = RandN.Int(sSpiele);

                    tauschS3 = RandN.Int(sSpiele);

                    while (tauschS3 == tauschS1 || tauschS3 == tauschS2)
                        tauschS3 = RandN.Int(sSpiele);
                }
                else if (wTag == (int)DayOfWeek.Saturday)
                {
                    tauschF1 = RandN.Int(sSpiele);

                    if (tauschF1 == tauschS1)
                    {
                        while (tauschF1 == tauschS1)
                        {
                            tauschF1 = RandN.Int(sSpiele);
                        }
                    }

                    if (sSpiele >= 5)
                    {
                        tauschF2 = RandN.Int(sSpiele);

                        while (tauschF1 == tauschF2 || tauschF2 == tauschS1)
                            tauschF2 = RandN.Int(sSpiele);
                    }
                }
            }

            for (int j = 0; j < sSpiele; j++)
            {
                tempSpiel = tempSpieltag.m_dSpiele[j];

                if (j == tauschS1 && tauschS1 >= 0)
                {
                    VerteileLigaSpiel(tempSpiel, -1);
                }
                if (j == tauschS2 && tauschS2 >= 0)
                {
                    VerteileLigaSpiel(tempSpiel, -1);
                }
                if (j == tauschS3 && tauschS3 >= 0)
                {
                    VerteileLigaSpiel(tempSpiel, -1);
                }
                if (j == tauschF1 && tauschF1 >= 0)
                {
                    VerteileLigaSpiel(tempSpiel, 1);
                }
                if (j == tauschF2 && tauschF2 >= 0)
                {
                    VerteileLigaSpiel(tempSpiel, 1);
                }
            }
        }

        ResetMonatsKalender(); // Monatskalender wird nach jedem Starttag neu berechnet
    }

    /// <summary>
    /// Moves one Liga match vor places in Jahrestag, -1 for a day earlier and +1 for a day later.
    /// The new index is computed as a ushort. The match is taken out of the old day's m_LigaSpiele
    /// and added to the new day's, and jahresTag then gets the new day's Welttag, which equals its
    /// index. Example: a match at index 100 with vor 1 ends at index 101.
    /// </summary>
    void VerteileLigaSpiel(LigaSpiel tSpiel, int vor)
    {
        ushort tempTagursprung = tSpiel.jahresTag;
        ushort tempTag = (ushort)(tSpiel.jahresTag + vor);

        tSpiel.jahresTag = tempTag;

        WeltTag tempWeltTag = null;
        WeltTag tempWeltTagVor = null;

        tempWeltTag = Jahrestag[tempTag];
        tempWeltTagVor = Jahrestag[tempTagursprung];

        for (int i = 0; i < tempWeltTagVor.m_LigaSpiele.Count; i++)
        {
            if (tempWeltTagVor.m_LigaSpiele[i] == tSpiel)
            {
                tempWeltTagVor.m_LigaSpiele.RemoveAt(i);
                tempWeltTag.m_LigaSpiele.Add(tSpiel);

                tSpiel.jahresTag = tempWeltTag.Welttag;
            }
        }
    }

    /// <summary>
    /// Attaches the saved Liga matches of one day during LadenFuellen; the work is done in
    /// SetzeAlleLigaSpiel.
    /// </summary>
    void LadeLigaSpielVerteilung(int derTag)
    {
        WeltTag tempTag = Jahrestag[derTag];

        SetzeAlleLigaSpiel(tempTag);
    }

    /// <summary>
    /// Attaches the saved Pokal matches of one day during LadenFuellen; the work is done in
    /// SetzeAllePokalSpiel.
    /// </summary>
    void LadePokalSpielVerteilung(int derTag)
    {
        WeltTag tempTag = Jahrestag[derTag];

        SetzeAllePokalSpiel(tempTag);
    }

    /// <summary>
    /// Plays the current day's Liga matches through the day object, then ends every Liga matchday
    /// whose matches are all played. The state-machine flag is set only after that check.
    /// </summary>
    public void LigaSpieleBerechnen()
    {
        Jahrestag[aktTag].LigaSpieleBerechnen();

        PruefeSpieltagsEnde();

		weekStateMachine.m_WeltTagStatemachine.spielAbgeschlossenLiga = true;
    }

	/// <summary>
	/// Same sequence for Pokal matches: play the day, close finished Pokal matchdays, then set the
	/// flag.
	/// </summary>
	public void PokalSpieleBerechnen()
    {
        Jahrestag[aktTag].PokalSpieleBerechnen();

        PruefePokalSpieltagsEnde();

		weekStateMachine.m_WeltTagStatemachine.spielAbgeschlossenPokal = true;
    }

    /// <summary>
    /// Ends a Pokal matchday once all its matches are played. It first walks m_natPokale and
    /// m_Relegationen of every Nation, then for each continent the m_Europapokale, supercup,
    /// tournaments, qualifications and test series. m_ClubWeltmeisterschaft and m_Weltmeisterschaft
    /// belong to the Welt but are checked inside the continent loop, once per continent. Apart from
    /// m_natPokale, m_Relegationen and m_Europapokale, only entries with m_Aktiviert set are looked
    /// at.
    /// </summary>
    void PruefePokalSpieltagsEnde()
    {
        Kontinent tempKontinent;
        Nation tempLand;
        Pokal tempPokal;
        PokalSpielTag tempSpieltag;

        // nationale Pokale
        for (int k = 0; k < Main.instance.GetSpielewelt().m_Kontinente.Count; k++)
        {
            tempKontinent = Main.instance.GetSpielewelt().m_Kontinente[k];
            for (int i = 0; i < tempKontinent.m_Nationen.Count; i++)
            {
                tempLand = tempKontinent.m_Nationen[i];
                for (int j = 0; j < tempLand.m_natPokale.Count; j++)
                {
                    tempPokal = tempLand.m_natPokale[j];
                    tempSpieltag = tempPokal.GetCurrentSpieltag();
                    if (tempSpieltag != null &&
                        tempSpieltag.AlleSpieleGespielt())
                    {
                        tempPokal.SpieltagBeenden();
                    }
                }

                for (int j = 0; j < tempLand.m_Relegationen.Count; j++)
                {
                    tempPokal = tempLand.m_Relegationen[j];
                    tempSpieltag = tempPokal.GetCurrentSpieltag();
                    if (tempSpieltag != null &&
                        tempSpieltag.AlleSpieleGespielt())
                    {
                        tempPokal.SpieltagBeenden();
                    }
                }
            }
        }


        // internationale Pokale
        for (int k = 0; k < Main.instance.GetSpielewelt().m_Kontinente.Count; k++)
        {
            tempKontinent = Main.instance.GetSpielewelt().m_Kontinente[k];

            for (int j = 0; j < tempKontinent.m_Europapokale.Count; j++)
            {
                tempPokal = tempKontinent.m_Europapokale[j];
                tempSpieltag = tempPokal.GetCurrentSpieltag();
                if (tempSpieltag != null &&
                    tempSpieltag.AlleSpieleGespielt())
                {
                    tempPokal.SpieltagBeenden();
                }
            }

            tempPokal = tempKontinent.m_Supercup;

            if (tempPokal != null && tempPokal.m_Aktiviert)
            {
                tempSpieltag = tempPokal.GetCurrentSpieltag();
                if (tempSpieltag != null &&
                    tempSpieltag.AlleSpieleGespielt())
                {
                    tempPokal.SpieltagBeenden();
                }
            }

            Welt w = Main.instance.GetSpielewelt();
            tempPokal = w.m_ClubWeltmeisterschaft;

            if (tempPokal != null && tempPokal.m_Aktiviert)
            {
                tempSpieltag = tempPokal.GetCurrentSpieltag();
                if (tempSpieltag != null &&
                    tempSpieltag.AlleSpieleGespielt())
                {
                    tempPokal.SpieltagBeenden();
                }
            }

            tempPokal = w.m_Weltmeisterschaft;

            if (tempPokal != null && tempPokal.m_Aktiviert)
            {
                tempSpieltag = tempPokal.GetCurrentSpieltag();
                if (tempSpieltag != null &&
                    tempSpieltag.AlleSpieleGespielt())
                {
                    tempPokal.SpieltagBeenden();
                }
            }

            tempPokal = tempKontinent.m_KonTurnier;

            if (tempPokal != null && tempPokal.m_Aktiviert)
            {
                tempSpieltag = tempPokal.GetCurrentSpieltag();
                if (tempSpieltag != null &&
                    tempSpieltag.AlleSpieleGespielt())
                {
                    tempPokal.SpieltagBeenden();
                }
            }

            tempPokal = tempKontinent.m_NationKonTurnier;

            if (tempPokal != null && tempPokal.m_Aktiviert)
            {
                tempSpieltag = tempPokal.GetCurrentSpieltag();
                if (tempSpieltag != null &&
                    tempSpieltag.AlleSpieleGespielt())
                {
                    tempPokal.SpieltagBeenden();
                }
            }

            // Only the Nationalmannschaft and Verein entries of m_Qualifikationen are checked
            // here, while SetzeAllePokalSpiel walks every entry.
            tempPokal = tempKontinent.m_Qualifikationen[(int)Enums.QualifikationType.Nationalmannschaft];

            if (tempPokal != null && tempPokal.m_Aktiviert)
            {
                tempSpieltag = tempPokal.GetCurrentSpieltag();
                if (tempSpieltag != null &&
                    tempSpieltag.AlleSpieleGespielt())
                {
                    tempPokal.SpieltagBeenden();
                }
            }

            tempPokal = tempKontinent.m_Qualifikationen[(int)Enums.QualifikationType.Verein];

            if (tempPokal != null && tempPokal.m_Aktiviert)
            {
                tempSpieltag = tempPokal.GetCurrentSpieltag();
                if (tempSpieltag != null &&
                    tempSpieltag.AlleSpieleGespielt())
                {
                    tempPokal.SpieltagBeenden();
                }
            }

            tempPokal = tempKontinent.m_NTTests;

            if (tempPokal != null && tempPokal.m_Aktiviert)
            {
                tempSpieltag = tempPokal.GetCurrentSpieltag();
                if (tempSpieltag != null &&
                    tempSpieltag.AlleSpieleGespielt())
                {
                    tempPokal.SpieltagBeenden();
                }
            }

            tempPokal = tempKontinent.m_VTTests;

            if (tempPokal != null && tempPokal.m_Aktiviert)
            {
                tempSpieltag = tempPokal.GetCurrentSpieltag();
                if (tempSpieltag != null &&
                    tempSpieltag.AlleSpieleGespielt())
                {
                    tempPokal.SpieltagBeenden();
                }
            }
        }
    }

    /// <summary>
    /// Same check for the m_Ligen of every Nation, using the zero-based current matchday.
    /// </summary>
    void PruefeSpieltagsEnde()
    {
        Kontinent tempKontinent;
        Nation tempLand;
        Liga tempLiga;
        LigaSpieltag tempSpieltag;

        // nationale Ligen
        for (int k = 0; k < Main.instance.GetSpielewelt().m_Kontinente.Count; k++)
        {
            tempKontinent = Main.instance.GetSpielewelt().m_Kontinente[k];
            for (int i = 0; i < tempKontinent.m_Nationen.Count; i++)
            {
                tempLand = tempKontinent.m_Nationen[i];
                for (int j = 0; j < tempLand.m_Ligen.Count; j++)
                {
                    tempLiga = tempLand.m_Ligen[j];
                    tempSpieltag = tempLiga.GetCurrentSpieltagBasisNull();
                    if (tempSpieltag != null &&
                        tempSpieltag.AlleSpieleGespielt())
                    {
                        tempLiga.SpieltagBeenden();
                    }
                }
            }
        }
    }



    /// <summary>
    /// Scans every match of every Liga in the world and adds to this day those whose jahresTag
    /// equals its Welttag. LadenFuellen calls this once per day, so the full set of Liga matches is
    /// scanned once for each day of the season.
    /// </summary>
    void SetzeAlleLigaSpiel(WeltTag JahresTag)
    {
        Kontinent tempKontinent = null;
        Nation tempLand = null;
        Liga tempLiga = null;
        LigaSpieltag tempSpieltag = null;
        LigaSpiel tempSpiel = null;

        //0.nach unten suchen
        for (int k = 0; k < Main.instance.GetSpielewelt().m_Kontinente.Count; k++)
        {
            tempKontinent = Main.instance.GetSpielewelt().m_Kontinente[k];
            for (int i = 0; i < tempKontinent.m_Nationen.Count; i++)
            {
                tempLand = tempKontinent.m_Nationen[i];
                for (int j = 0; j < tempLand.m_Ligen.Count; j++)
                {
                    tempLiga = tempLand.m_Ligen[j];
                    for (int n = 0; n < tempLiga.Spieltage.Count; n++)
                    {
                        tempSpieltag = tempLiga.Spieltage[n];
                        for (int spiele = 0; spiele < tempSpieltag.m_dSpiele.Count; spiele++)
                        {
                            tempSpiel = tempSpieltag.m_dSpiele[spiele];
                            if (tempSpiel.jahresTag == JahresTag.Welttag)
                                JahresTag.m_LigaSpiele.Add(tempSpiel);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Reattaches Pokal matches to one day after a load. It walks m_natPokale and m_Relegationen of
    /// every Nation, then per continent m_Europapokale, every m_Qualifikationen entry, the
    /// continental tournaments including m_U21KonTurnier and m_U19KonTurnier, m_Supercup and the
    /// test series. The Welt's own competitions follow once, outside the continent loop.
    /// </summary>
    void SetzeAllePokalSpiel(WeltTag JahresTag)
    {
        Kontinent tempKontinent = null;
        Nation tempNation = null;
        Pokal tempPokal = null;

        //0.nach unten suchen
        for (int k = 0; k < Main.instance.GetSpielewelt().m_Kontinente.Count; k++)
        {
            tempKontinent = Main.instance.GetSpielewelt().m_Kontinente[k];
            //nationale
            for (int i = 0; i < tempKontinent.m_Nationen.Count; i++)
            {
                tempNation = tempKontinent.m_Nationen[i];

                for (int j = 0; j < tempNation.m_natPokale.Count; j++)
                {
                    tempPokal = tempNation.m_natPokale[j];

                    FillPokalspielTagenachLaden(tempPokal, JahresTag);
                }
                for (int j = 0; j < tempNation.m_Relegationen.Count; j++)
                {
                    tempPokal = tempNation.m_Relegationen[j];

                    FillPokalspielTagenachLaden(tempPokal, JahresTag);
                }
            }
        }

        for (int k = 0; k < Main.instance.GetSpielewelt().m_Kontinente.Count; k++)
        {
            tempKontinent = Main.instance.GetSpielewelt().m_Kontinente[k];

            //europapokale
            for (int i = 0; i < tempKontinent.m_Europapokale.Count; i++)
            {
                tempPokal = tempKontinent.m_Europapokale[i];
                FillPokalspielTagenachLaden(tempPokal, JahresTag);
            }

            //Kontinentpokale
            for (int i = 0; i < tempKontinent.m_Qualifikationen.Count; i++)
            {
                tempPokal = tempKontinent.m_Qualifikationen[i];

                FillPokalspielTagenachLaden(tempPokal, JahresTag);
            }


            tempPokal = tempKontinent.m_KonTurnier;
            FillPokalspielTagenachLaden(tempPokal, JahresTag);


            tempPokal = tempKontinent.m_NationKonTurnier;
            FillPokalspielTagenachLaden(tempPokal, JahresTag);

            tempPokal = tempKontinent.m_U21KonTurnier;
            FillPokalspielTagenachLaden(tempPokal, JahresTag);

            tempPokal = tempKontinent.m_U19KonTurnier;
            FillPokalspielTagenachLaden(tempPokal, JahresTag);

            tempPokal = tempKontinent.m_Supercup;
            FillPokalspielTagenachLaden(tempPokal, JahresTag);

            tempPokal = tempKontinent.m_NTTests;
            FillPokalspielTagenachLaden(tempPokal, JahresTag);

            tempPokal = tempKontinent.m_VTTests;
            FillPokalspielTagenachLaden(tempPokal, JahresTag);

        }
        Welt w = Main.instance.GetSpielewelt();
        tempPokal = w.m_Weltmeisterschaft;
        FillPokalspielTagenachLaden(tempPokal, JahresTag);

        tempPokal = w.m_Olympia;
        FillPokalspielTagenachLaden(tempPokal, JahresTag);

        tempPokal = w.m_U20Weltmeisterschaft;
        FillPokalspielTagenachLaden(tempPokal, JahresTag);

        tempPokal = w.m_U17Weltmeisterschaft;
        FillPokalspielTagenachLaden(tempPokal, JahresTag);

        tempPokal = w.m_ClubWeltmeisterschaft;
        FillPokalspielTagenachLaden(tempPokal, JahresTag);
    }

    /// <summary>
    /// Adds to m_PokalSpiele every match of the cup, from any of its matchdays, whose jahresTag
    /// equals the day's Welttag. The matchdays themselves are not attached to m_PokalSpielTage
    /// here.
    /// </summary>
    void FillPokalspielTagenachLaden(Pokal pPokal, WeltTag JahresTag)
    {
        PokalSpielTag tempSpieltag = null;
        PokalSpiel tempSpiel = null;

        //in der Liste aller Pokalspieltag
        for (int j = 0; j < pPokal.Pokalpieltage.Count; j++)
        {
            tempSpieltag = pPokal.Pokalpieltage[j];

            // jedes Pokalspiel in einem Spieltag
            for (int spiele = 0; spiele < tempSpieltag.m_dSpiele.Count; spiele++)
            {
                tempSpiel = tempSpieltag.m_dSpiele[spiele];
                if (tempSpiel.jahresTag == JahresTag.Welttag)
                    JahresTag.m_PokalSpiele.Add(tempSpiel);
            }
        }
    }

    /// <summary>
    /// Candidate days for Liga matchdays. Up to 26 matchdays use every Saturday. Above 26,
    /// Wednesday and Saturday of each week are added in turn (Wed 0, Sat 0, Wed 1, ...), which
    /// keeps the list in date order because both weekday lists start in the same week. Example: 34
    /// matchdays use the interleaved list.
    /// </summary>
    void FillMatchday(int SpieltagAnzahl, ref List<WeltTag> Matchday)
    {
        Matchday.RemoveAll();
        int Spielart = 0;

        //mehr als 26 Spieltage - auch unter der Woche
        if (SpieltagAnzahl > 26)
            Spielart = 1;
        //sonst nur am Samstag
        else
            Spielart = 0;

        switch (Spielart) //Alle Samstage!
        {
            case 0:  //Nur Samstags - 1 Mal pro Woche - []
                {
                    for (int i = 0; i < Samstage.Count; i++)
                    {
                        if (i < Samstage.Count)
                            Matchday.Add(Samstage[i]);
                    }
                    break;
                }
            case 1:  // 2 Mal pro Woche zu den Samstagen dazu [33]
                {
                    for (int i = 0; i < Samstage.Count; i++)
                    {
                        if (i < Mittwoche.Count)
                            Matchday.Add(Mittwoche[i]);
                        if (i < Samstage.Count)
                            Matchday.Add(Samstage[i]);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Candidate days for Pokal matchdays are always Wednesday and Saturday of each week in date
    /// order. When Game.IstTurnier() is true, Superpokal and SuperpokPLF also drop days before
    /// Turnier.m_Turnierstart.
    /// </summary>
    void FillMatchdayPokal(int SpieltagAnzahl, ref List<WeltTag> Matchday, Pokal pPokal)
    {
        Matchday.RemoveAll();

        if ((Game.IstTurnier() &&
            (pPokal.m_Pokaltyp == (int)Enums.Pokaltyp.Superpokal ||
             pPokal.m_Pokaltyp == (int)Enums.Pokaltyp.SuperpokPLF)))
        {
            for (int i = 0; i < Samstage.Count; i++)
            {
                if (i < Mittwoche.Count) 
                {
                    // The full date is compared with the tournament start. A candidate is kept
                    // only when it falls on or after that day.
                    if (new DateTime((int)Mittwoche[i].Jahr, Mittwoche[i].Monat, Mittwoche[i].Tag) >= Turnier.m_Turnierstart.Date)
                        Matchday.Add(Mittwoche[i]);
                }
                if (i < Samstage.Count)
                {
                    if (new DateTime((int)Samstage[i].Jahr, Samstage[i].Monat, Samstage[i].Tag) >= Turnier.m_Turnierstart.Date)
                        Matchday.Add(Samstage[i]);
                }
            }
        }
        else 
        {
            for (int i = 0; i < Samstage.Count; i++)
            {
                if (i < Mittwoche.Count)
                    Matchday.Add(Mittwoche[i]);
                if (i < Samstage.Count)
                    Matchday.Add(Samstage[i]);
            }
        }
    }

    // suche nach der Art des Spieltages
    int FindePokalSpieltag(List<WeltTag> Matchday, Pokal pPokal, bool vorwaerts = false)
    {
        // Returns the Matchday index of the first fitting day when searching forward, or the last
        // when searching backward, and -1 if none fits. A day fits when its KalenderRahmen or
        // KalenderSonder holds the TagArt tied to the cup type. Types without a case here never
        // match. The backward table has no Superpokal case, and FillPokalpiele searches Superpokal
        // only forward.
        WeltTag cTag;

        if (vorwaerts)
        {
            for (int w = 0; w < Matchday.Count; w++)
            {
                cTag = Matchday[w];
                //wenn Pokalrunde
                switch (pPokal.m_Pokaltyp)
                {
                    case (int)Enums.Pokaltyp.Ligapokal:
                        {
                            if (cTag.KalenderRahmen == TagArt.Pokal ||
                                cTag.KalenderSonder == TagArt.Pokal)
                                return w;
                            break;
                        }
                    case (int)Enums.Pokaltyp.Superpokal:
                        {
                            if (cTag.KalenderRahmen == TagArt.LigaBig ||
                                cTag.KalenderSonder == TagArt.LigaBig)
                                return w;
                            break;
                        }
                    case (int)Enums.Pokaltyp.SuperpokPLF:
                        {
                            if (cTag.KalenderRahmen == TagArt.LaenderspielFreund ||
                                cTag.KalenderSonder == TagArt.LaenderspielFreund)
                                return w;
                            
                            // SuperpokPLF also accepts Laenderspiel days when the world's
                            // GetQualiTurnier() returns 2.
                            if(Main.instance.GetSpielewelt().GetQualiTurnier()==2)
                            {
                                if (cTag.KalenderRahmen == TagArt.Laenderspiel ||
                                cTag.KalenderSonder == TagArt.Laenderspiel)
                                    return w;
                            }

                            break;
                        }
                    case (int)Enums.Pokaltyp.Qualiturnier:
                    case (int)Enums.Pokaltyp.Afrika:
                        {
                            if (cTag.KalenderRahmen == TagArt.Laenderspiel ||
                                cTag.KalenderSonder == TagArt.Laenderspiel)
                                return w;
                            break;
                        }
                    case (int)Enums.Pokaltyp.KlubWM:
                        {
                            if (cTag.KalenderRahmen == TagArt.KlubWM ||
                                cTag.KalenderSonder == TagArt.KlubWM)
                                return w;
                            break;
                        }
                    case (int)Enums.Pokaltyp.Turnier:
                    case (int)Enums.Pokaltyp.Gruppenturnier:
                    case (int)Enums.Pokaltyp.Kontinenturnier:
                        {
                            if (cTag.KalenderRahmen == TagArt.Laenderturnier ||
                                cTag.KalenderSonder == TagArt.Laenderturnier)
                                return w;
                            break;
                        }
                    case (int)Enums.Pokaltyp.Pokal:
                        {
                            if (cTag.KalenderRahmen == TagArt.PokalLiga ||
                                cTag.KalenderSonder == TagArt.PokalLiga)
                                return w;
                            break;
                        }
                    case (int)Enums.Pokaltyp.SuperCup:
                        {
                            if (cTag.KalenderRahmen == TagArt.SuperCup ||
                                cTag.KalenderSonder == TagArt.SuperCup)
                                return w;
                            break;
                        }
                    case 2:
                        {
                            if (cTag.KalenderRahmen == TagArt.UEFASuperCup ||
                                cTag.KalenderSonder == TagArt.UEFASuperCup)
                                return w;
                            break;
                        }
                    case 1:
                        {
                            if (cTag.KalenderRahmen == TagArt.Championsliga ||
                                cTag.KalenderSonder == TagArt.Championsliga)
                                return w;
                            break;
                        }
                    case 7:
                        {
                            if (cTag.KalenderRahmen == TagArt.Relegation ||
                                cTag.KalenderSonder == TagArt.Relegation)
                                return w;
                            break;
                        }
                }
            }
        }
        else
        {
            for (int w = (Matchday.Count - 1); w >= 0; w--)
            {
                cTag = Matchday[w];
                //wenn Pokalrunde
                switch (pPokal.m_Pokaltyp)
                {
                    case (int)Enums.Pokaltyp.Ligapokal:
                        {
                            if (cTag.KalenderRahmen == TagArt.Pokal ||
                                cTag.KalenderSonder == TagArt.Pokal)
                                return w;
                            break;
                        }
                    case (int)Enums.Pokaltyp.Pokal:
                        {
                            if (cTag.KalenderRahmen == TagArt.PokalLiga ||
                                cTag.KalenderSonder == TagArt.PokalLiga)
                                return w;
                            break;
                        }
                    case (int)Enums.Pokaltyp.SuperCup:
                        {
                            if (cTag.KalenderRahmen == TagArt.SuperCup ||
                                cTag.KalenderSonder == TagArt.SuperCup)
                                return w;
                            break;
                        }
                    case (int)Enums.Pokaltyp.Qualiturnier:
                    case (int)Enums.Pokaltyp.Afrika:
                        {
                            if (cTag.KalenderRahmen == TagArt.Laenderspiel ||
                                cTag.KalenderSonder == TagArt.Laenderspiel)
                                return w;
                            break;
                        }
                    case (int)Enums.Pokaltyp.SuperpokPLF:
                        {
                            if (cTag.KalenderRahmen == TagArt.LaenderspielFreund ||
                                cTag.KalenderSonder == TagArt.LaenderspielFreund)
                                return w;

                            if (Main.instance.GetSpielewelt().GetQualiTurnier() == 2)
                            {
                                if (cTag.KalenderRahmen == TagArt.Laenderspiel ||
                                cTag.KalenderSonder == TagArt.Laenderspiel)
                                    return w;
                            }

                            break;
                        }
                    case (int)Enums.Pokaltyp.KlubWM:
                        {
                            if (cTag.KalenderRahmen == TagArt.KlubWM ||
                                cTag.KalenderSonder == TagArt.KlubWM)
                                return w;
                            break;
                        }
                    case (int)Enums.Pokaltyp.Turnier:
                    case (int)Enums.Pokaltyp.Gruppenturnier:
                    case (int)Enums.Pokaltyp.Kontinenturnier:
                        {
                            if (cTag.KalenderRahmen == TagArt.Laenderturnier ||
                                cTag.KalenderSonder == TagArt.Laenderturnier)
                                return w;
                            break;
                        }
                    case 2:
                        {
                            if (cTag.KalenderRahmen == TagArt.UEFASuperCup ||
                                cTag.KalenderSonder == TagArt.UEFASuperCup)
                                return w;
                            break;
                        }
                    case 1:
                        {
                            if (cTag.KalenderRahmen == TagArt.Championsliga ||
                                cTag.KalenderSonder == TagArt.Championsliga)
                                return w;
                            break;
                        }
                    case 7:
                        {
                            if (cTag.KalenderRahmen == TagArt.Relegation ||
                                cTag.KalenderSonder == TagArt.Relegation)
                                return w;
                            break;
                        }
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Searches the candidates from the end for the latest day whose KalenderRahmen fits the
    /// category; KalenderSonder is ignored. ImmerSA takes LigaKern, Liga, LigaNur1, LigaNur2,
    /// LigaEng and LigaBig, and SAFr takes the same without LigaBig. AbendSpiele takes LigaKern,
    /// Liga and LigaNur1, and WCSpiele takes LigaKern, Liga and LigaNur2. SamFreit takes LigaKern
    /// and Liga, and ImmerSamSo only LigaKern. A Typ matching none of these returns -1.
    /// </summary>
    int FindeSpieltag(List<WeltTag> Matchday, int Typ)
    {
        WeltTag cTag;

        //0 samstag 1 m/s 2 frei
        for (int w = (Matchday.Count - 1); w >= 0; w--)
        {
            cTag = Matchday[w];
            //wenn 28 Spieltage Bundesliga
            if (Typ == (int)Enums.LigaTagArt.ImmerSA)
            {
                if (cTag.KalenderRahmen == TagArt.LigaKern ||
                    cTag.KalenderRahmen == TagArt.Liga ||
                    cTag.KalenderRahmen == TagArt.LigaNur1 ||
                    cTag.KalenderRahmen == TagArt.LigaNur2 ||
                    cTag.KalenderRahmen == TagArt.LigaEng ||
                    cTag.KalenderRahmen == TagArt.LigaBig)
                    return w;
            }
            //wenn 34 / 33 Liga und Faktor>0 Abendspiele am WE
            else if (Typ == (int)Enums.LigaTagArt.SAFr)
            {
                if (cTag.KalenderRahmen == TagArt.LigaKern ||
                    cTag.KalenderRahmen == TagArt.Liga ||
                    cTag.KalenderRahmen == TagArt.LigaNur1 ||
                    cTag.KalenderRahmen == TagArt.LigaNur2 ||
                    cTag.KalenderRahmen == TagArt.LigaEng)
                    return w;
            }
            else if (Typ == (int)Enums.LigaTagArt.AbendSpiele)
            {
                if (cTag.KalenderRahmen == TagArt.LigaKern ||
                    cTag.KalenderRahmen == TagArt.Liga ||
                    cTag.KalenderRahmen == TagArt.LigaNur1)
                {
                    return w;
                }
            }
            else if (Typ == (int)Enums.LigaTagArt.WCSpiele)
            {
                if (cTag.KalenderRahmen == TagArt.LigaKern ||
                    cTag.KalenderRahmen == TagArt.Liga ||
                    cTag.KalenderRahmen == TagArt.LigaNur2)
                {
                    return w;
                }
            }
            else if (Typ == (int)Enums.LigaTagArt.SamFreit)
            {
                if (cTag.KalenderRahmen == TagArt.LigaKern ||
                    cTag.KalenderRahmen == TagArt.Liga) //andere Ligen Umlegen
                {
                    return w;
                }
            }
            else if (Typ == (int)Enums.LigaTagArt.ImmerSamSo)
            {
                if (cTag.KalenderRahmen == TagArt.LigaKern)
                {
                    return w;
                }
            }
        }
        return -1;
    }

    #endregion FuelleKalender

    #region Jahreskalender
    /// <summary>
    /// Forwards to FuellediePokalSpieleListe.
    /// </summary>
    public void FuelleAllePokalSpieleListe(Pokal pPokal)
    {
        FuellediePokalSpieleListe(pPokal);
    }

    /// <summary>
    /// Spreads the matches of each Pokal matchday that is not fully played onto its day and the
    /// neighbouring days. Matchdays with no matches, or with jahresTag 0, are skipped.
    /// </summary>
    public void FuellediePokalSpieleListe(Pokal pPokal)
    {
        for (int j = 0; j < pPokal.Pokalpieltage.GetSize(); j++)
        {
            if (!pPokal.Pokalpieltage[j].AlleSpieleGespielt())
            {
                PokalSpielTag tempSpieltag = pPokal.Pokalpieltage[j];

                if (tempSpieltag.m_dSpiele.Count > 0 && tempSpieltag.jahresTag > 0)
                    FuellePokalSpieleListe(tempSpieltag, Jahrestag[tempSpieltag.jahresTag]);
            }
        }
    }

    /// <summary>
    /// Spreads a matchday around cTag. A match whose team istVereinBetroffen already reports on
    /// cTag goes to the day after. The first sTageAnzahl non-clashing matches go to the day before,
    /// and the rest stay on cTag. Afterwards the matchday entry is removed from cTag's
    /// m_PokalSpielTage. Both neighbours are read up front, so cTag needs a day before and after it
    /// in Jahrestag.
    /// </summary>
    public void FuellePokalSpieleListe(PokalSpielTag tSpieltag, WeltTag cTag)
    {
        WeltTag vorTag = Jahrestag[cTag.Welttag - 1];
        WeltTag nachTag = Jahrestag[cTag.Welttag + 1];

        int spieleAnz = tSpieltag.m_dSpiele.Count;

        // Number of matches moved to the day before: none under 2 matches, one for 2 or 3, two for
        // 4, three for 5 or 6, four for 7 to 11, and (n - 1) / 2 for 12 or more. Example: without
        // clashes, 16 matches put 7 on the day before and 9 on cTag, and 5 matches put 3 and 2.
        int sTageAnzahl = 0;

        //an wieviele Tage soll es verteilt werden
        //min 2 spiele dann 1 Tag frei
        if (spieleAnz < 2)
            sTageAnzahl = 0;
        //bei 2-3 Spielen laenger als 1 Tag
        else if (spieleAnz == 2 || spieleAnz == 3)
            sTageAnzahl = 1;
        //bei 4 Spielen laenger als 1 Tag
        else if (spieleAnz == 4)
            sTageAnzahl = 2;
        //bei 5-6 Spielen laenger als 1 Tag
        else if (spieleAnz < 7)
            sTageAnzahl = 3;
        else if (spieleAnz < 12)
            sTageAnzahl = 4;
        else if (spieleAnz >= 12)
            sTageAnzahl = ((spieleAnz - 1) / 2);

        // Pokal type 2 and KlubWM keep every non-clashing match on cTag.
        if (tSpieltag.pPokal.m_Pokaltyp == 2)
            sTageAnzahl = 0;

        if (tSpieltag.pPokal.m_Pokaltyp == (int)Enums.Pokaltyp.KlubWM)
            sTageAnzahl = 0;

        //+++++++ dieSpiele+++
        for (int s = 0; s < spieleAnz; s++)
        {
            //Doppelspiele werden auf die letzten Tag angesetzt
            if (VerhindereDoppelteSpiele(cTag, tSpieltag.m_dSpiele[s]))
            {
                // The clash test runs before the day-before count, so a match moved to the next
                // day does not use up a day-before place.
                tSpieltag.m_dSpiele[s].jahresTag = nachTag.Welttag;
                nachTag.m_PokalSpiele.Add(tSpieltag.m_dSpiele[s]);
                continue;
            }

            if (sTageAnzahl > 0)
            {
                tSpieltag.m_dSpiele[s].jahresTag = vorTag.Welttag;
                vorTag.m_PokalSpiele.Add(tSpieltag.m_dSpiele[s]);
                sTageAnzahl--;
            }
            else
            {
                tSpieltag.m_dSpiele[s].jahresTag = cTag.Welttag;
                cTag.m_PokalSpiele.Add(tSpieltag.m_dSpiele[s]);
            }
        }

        LoescheSpieltagvomTag(tSpieltag, cTag);
    }

    /// <summary>
    /// Puts all matches of a matchday on cTag without spreading, then removes the matchday entry
    /// from cTag.
    /// </summary>
    void PokalSpieleListeFill(PokalSpielTag tSpieltag, WeltTag cTag)
    {
        for (int s = 0; s < tSpieltag.m_dSpiele.Count; s++)
        {
            tSpieltag.m_dSpiele[s].jahresTag = cTag.Welttag;
            cTag.m_PokalSpiele.Add(tSpieltag.m_dSpiele[s]);
        }

        LoescheSpieltagvomTag(tSpieltag, cTag);
    }

    /// <summary>
    /// Removes only the first entry that is the same object as tSpieltag; any later duplicate
    /// stays.
    /// </summary>
    public static void LoescheSpieltagvomTag(PokalSpielTag tSpieltag, WeltTag cTag)
    {
        for (int p = 0; p < cTag.m_PokalSpielTage.Count; p++)
        {
            //wenn der Spieltag im Kalendertag vorhanden ist
            if (cTag.m_PokalSpielTage[p] == tSpieltag)
            {
                // auf dem ursprungstag entfernen
                cTag.m_PokalSpielTage.RemoveAt(p);
                break;
            }
        }
    }

    //Doppelspiele werden auf die letzten Tag angesetzt
    //Da soll das Liga oder Pokalspiel nicht zwischen zwei in der Liga oder Pokal passen
    public static bool VerhindereDoppelteSpiele(WeltTag cTag, PokalSpiel dSpiel)
    {
        // True when istVereinBetroffen reports the home or away team on cTag;
        // FuellePokalSpieleListe then moves the match to the next day.
        if (cTag.istVereinBetroffen(dSpiel.getHeimMannschaft()))
            return true;
        if (cTag.istVereinBetroffen(dSpiel.getAuswaertsMannschaft()))
            return true;

        return false;
    }

    /// <summary>
    /// Puts every match of a Liga matchday on cTag and sets its jahresTag to cTag's Welttag.
    /// VerteileLigaSpieledesTages later finds the day again through the first match.
    /// </summary>
    void FuelleLigaSpieleListe(LigaSpieltag tSpieltag, WeltTag cTag)
    {
        for (int s = 0; s < tSpieltag.m_dSpiele.Count; s++)
        {
            tSpieltag.m_dSpiele[s].jahresTag = cTag.Welttag;
            cTag.m_LigaSpiele.Add(tSpieltag.m_dSpiele[s]);
        }
    }
    #endregion Jahreskalender

    /// <summary>
    /// Default week layout. Each block writes the TagArt values of week cW at index cW of the
    /// weekday lists, so Dienstage[cW] is the Tuesday of m_Wochen[cW]. Within this class the
    /// schedulers read only Wednesdays and Saturdays, through FillMatchday and FillMatchdayPokal.
    /// Most weeks pair one midweek kind from Tuesday to Thursday with one weekend kind from Friday
    /// to Sunday. LaenderspielWochen is rebuilt alongside.
    /// </summary>
    public void FuelleStandartJahr()
    {
        LaenderspielWochen.Clear();

        // Only Mondays are reset here. Other weekdays keep their current values unless a block
        // below writes them, and days freshly built by FuelleJahrestage hold frei.
        for (int i = 0; i < Montage.Count; i++)
        {
            Montage[i].KalenderRahmen = TagArt.frei;
            Montage[i].KalenderSonder = TagArt.frei;
        }

        // vereinsfreier Lauf am Monatsanfang
        int cW = 0;

        // Week 0 is frei throughout, so neither finder accepts any of its days.
        cW = 0;
        Montage[cW].KalenderRahmen = TagArt.frei;
        Dienstage[cW].KalenderRahmen = TagArt.frei;
        Mittwoche[cW].KalenderRahmen = TagArt.frei;
        Donnerstage[cW].KalenderRahmen = TagArt.frei;
        Freitage[cW].KalenderRahmen = TagArt.frei;
        Samstage[cW].KalenderRahmen = TagArt.frei;
        Sonntage[cW].KalenderRahmen = TagArt.frei;

        // Week 1 is LigaBig throughout, which the ImmerSA category and the Superpokal search both
        // accept.
        cW = 1;
        Montage[cW].KalenderRahmen = TagArt.LigaBig;
        Dienstage[cW].KalenderRahmen = TagArt.LigaBig;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaBig;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaBig;
        Freitage[cW].KalenderRahmen = TagArt.LigaBig;
        Samstage[cW].KalenderRahmen = TagArt.LigaBig;
        Sonntage[cW].KalenderRahmen = TagArt.LigaBig;

        // Week 2 has PokalLiga on Wednesday and Saturday. Only the Pokal cup type looks for
        // PokalLiga, so no Liga matchday lands here.
        cW = 2;
        Montage[cW].KalenderRahmen = TagArt.frei;
        Dienstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Mittwoche[cW].KalenderRahmen = TagArt.PokalLiga;
        Donnerstage[cW].KalenderRahmen = TagArt.frei;
        Freitage[cW].KalenderRahmen = TagArt.PokalLiga;
        Samstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Sonntage[cW].KalenderRahmen = TagArt.PokalLiga;

        //Bundesliga Spielplan 18/19
        cW = 3;
        // Weeks 3 and 4 carry Olympia in KalenderSonder. No finder in this class looks for
        // Olympia, so KalenderRahmen alone decides what lands on these days.
        Dienstage[cW].KalenderRahmen = TagArt.Pokal;
        Mittwoche[cW].KalenderRahmen = TagArt.Pokal;
        Donnerstage[cW].KalenderRahmen = TagArt.frei;
        Freitage[cW].KalenderRahmen = TagArt.LigaNur2;
        Samstage[cW].KalenderRahmen = TagArt.LigaNur2;
        Sonntage[cW].KalenderRahmen = TagArt.LigaNur2;

        Dienstage[cW].KalenderSonder = TagArt.Olympia;
        Mittwoche[cW].KalenderSonder = TagArt.Olympia;
        Donnerstage[cW].KalenderSonder = TagArt.Olympia;
        Freitage[cW].KalenderSonder = TagArt.Olympia;
        Samstage[cW].KalenderSonder = TagArt.Olympia;
        Sonntage[cW].KalenderSonder = TagArt.Olympia;

        //Premier League
        cW = 4;
        Dienstage[cW].KalenderRahmen = TagArt.LigaEng;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaEng;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaEng;
        Freitage[cW].KalenderRahmen = TagArt.LigaNur2;
        Samstage[cW].KalenderRahmen = TagArt.LigaNur2;
        Sonntage[cW].KalenderRahmen = TagArt.LigaNur2;

        Dienstage[cW].KalenderSonder = TagArt.Olympia;
        Mittwoche[cW].KalenderSonder = TagArt.Olympia;
        Donnerstage[cW].KalenderSonder = TagArt.Olympia;
        Freitage[cW].KalenderSonder = TagArt.Olympia;
        Samstage[cW].KalenderSonder = TagArt.Olympia;
        Sonntage[cW].KalenderSonder = TagArt.Olympia;

        //DFB Pokal
        cW = 5;
        // In week 5, Wednesday is LigaEng with SuperCup in KalenderSonder, so it fits Liga
        // categories and the SuperCup type. Saturday is Pokal, which the Ligapokal type takes.
        Dienstage[cW].KalenderRahmen = TagArt.LigaEng;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaEng;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaEng;
        Freitage[cW].KalenderRahmen = TagArt.Pokal;
        Samstage[cW].KalenderRahmen = TagArt.Pokal;
        Sonntage[cW].KalenderRahmen = TagArt.Pokal;

        Mittwoche[cW].KalenderSonder = TagArt.SuperCup;

        //Einheitsspieltag 1
        cW = 6;
        Dienstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Mittwoche[cW].KalenderRahmen = TagArt.PokalLiga;
        Donnerstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        Mittwoche[cW].KalenderSonder = TagArt.SuperCup;

        //Bundesliga Europa Einheitsspieltag 1
        cW = 7;
        // Weeks 7 and 8 put UEFASuperCup into Wednesday's KalenderSonder, the kind that cup type 2
        // searches for.
        Dienstage[cW].KalenderRahmen = TagArt.LigaBig;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaBig;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaBig;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        Mittwoche[cW].KalenderSonder = TagArt.UEFASuperCup;

        //Einheitsspieltag Ligastart 
        cW = 8;
        Dienstage[cW].KalenderRahmen = TagArt.LigaKern;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaKern;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaKern;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        Mittwoche[cW].KalenderSonder = TagArt.UEFASuperCup;

        //kein Einheitsspieltag 
        LaenderspielWochen.Add(9);
        // Weeks listed in LaenderspielWochen here are Laenderspiel from Tuesday to Sunday, and the
        // Qualiturnier and Afrika types find them. Week 10 keeps Laenderspiel midweek but LigaKern
        // at the weekend, and it is not listed.
        cW = 9;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderspiel;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Freitage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Samstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderspiel;

        //Einheitsspieltag Sep 
        cW = 10;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderspiel;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Champions League
        cW = 11;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Sep 
        cW = 12;
        Dienstage[cW].KalenderRahmen = TagArt.LigaEng;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaEng;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaEng;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 13;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //UEFA NL Sep
        LaenderspielWochen.Add(14);
        cW = 14;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderspiel;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Freitage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Samstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderspiel;

        //Einheitsspieltag LigaStart
        cW = 15;
        Dienstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Mittwoche[cW].KalenderRahmen = TagArt.PokalLiga;
        Donnerstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Freitage[cW].KalenderRahmen = TagArt.Liga;
        Samstage[cW].KalenderRahmen = TagArt.Liga;
        Sonntage[cW].KalenderRahmen = TagArt.Liga;

        //Championsleague
        cW = 16;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Okt 
        cW = 17;
        Dienstage[cW].KalenderRahmen = TagArt.Pokal;
        Mittwoche[cW].KalenderRahmen = TagArt.Pokal;
        Donnerstage[cW].KalenderRahmen = TagArt.Pokal;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Champions League
        cW = 18;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //UEFA NL Nov
        LaenderspielWochen.Add(19);
        cW = 19;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderspiel;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Freitage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Samstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderspiel;

        //UEFA NL Nov
        cW = 20;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderspiel;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Okt 
        cW = 21;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Nov
        cW = 22;
        Dienstage[cW].KalenderRahmen = TagArt.Liga;
        Mittwoche[cW].KalenderRahmen = TagArt.Liga;
        Donnerstage[cW].KalenderRahmen = TagArt.Liga;
        Freitage[cW].KalenderRahmen = TagArt.Liga;
        Samstage[cW].KalenderRahmen = TagArt.Liga;
        Sonntage[cW].KalenderRahmen = TagArt.Liga;

        //Einheitsspieltag Nov
        cW = 23;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaEng;
        Samstage[cW].KalenderRahmen = TagArt.LigaEng;
        Sonntage[cW].KalenderRahmen = TagArt.LigaEng;

        //Europa einheitsspieltag Nov
        cW = 24;
        Dienstage[cW].KalenderRahmen = TagArt.LigaBig;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaBig;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaBig;
        Freitage[cW].KalenderRahmen = TagArt.LigaBig;
        Samstage[cW].KalenderRahmen = TagArt.LigaBig;
        Sonntage[cW].KalenderRahmen = TagArt.LigaBig;

        // The KlubWM type looks for the KlubWM in KalenderSonder, which covers the weekend of week
        // 24 and all of week 25. Week 24's LigaBig KalenderRahmen stays usable by Liga categories.
        Freitage[cW].KalenderSonder = TagArt.KlubWM;
        Samstage[cW].KalenderSonder = TagArt.KlubWM;
        Sonntage[cW].KalenderSonder = TagArt.KlubWM;

        //kein vereinsfreier Lauf Dez
        cW = 25;
        // In week 25, Tuesday is PreisEU, and Wednesday has frei in KalenderRahmen but KlubWM in
        // KalenderSonder. Saturday offers PokalLiga and KlubWM.
        Dienstage[cW].KalenderRahmen = TagArt.PreisEU;
        Mittwoche[cW].KalenderRahmen = TagArt.frei;
        Donnerstage[cW].KalenderRahmen = TagArt.frei;
        Freitage[cW].KalenderRahmen = TagArt.PokalLiga;
        Samstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Sonntage[cW].KalenderRahmen = TagArt.PokalLiga;

        Dienstage[cW].KalenderSonder = TagArt.KlubWM;
        Mittwoche[cW].KalenderSonder = TagArt.KlubWM;
        Donnerstage[cW].KalenderSonder = TagArt.KlubWM;
        Freitage[cW].KalenderSonder = TagArt.KlubWM;
        Samstage[cW].KalenderSonder = TagArt.KlubWM;
        Sonntage[cW].KalenderSonder = TagArt.KlubWM;

        // Lotto/Quali fuer DFB Pokal
        cW = 26;
        Dienstage[cW].KalenderRahmen = TagArt.Pokal;
        Mittwoche[cW].KalenderRahmen = TagArt.Pokal;
        Donnerstage[cW].KalenderRahmen = TagArt.Pokal;
        Freitage[cW].KalenderRahmen = TagArt.LigaNur1;
        Samstage[cW].KalenderRahmen = TagArt.LigaNur1;
        Sonntage[cW].KalenderRahmen = TagArt.LigaNur1;

        // Premier League
        cW = 27;
        Dienstage[cW].KalenderRahmen = TagArt.LigaEng;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaEng;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaEng;
        Freitage[cW].KalenderRahmen = TagArt.LigaNur1;
        Samstage[cW].KalenderRahmen = TagArt.LigaNur1;
        Sonntage[cW].KalenderRahmen = TagArt.LigaNur1;

        // Premier League 
        cW = 28;
        Dienstage[cW].KalenderRahmen = TagArt.LigaEng;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaEng;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaEng;
        Freitage[cW].KalenderRahmen = TagArt.Liga;
        Samstage[cW].KalenderRahmen = TagArt.Liga;
        Sonntage[cW].KalenderRahmen = TagArt.Liga;

        //DFB Pokal
        cW = 29;
        Dienstage[cW].KalenderRahmen = TagArt.Pokal;
        Mittwoche[cW].KalenderRahmen = TagArt.Pokal;
        Donnerstage[cW].KalenderRahmen = TagArt.Pokal;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Jan 
        cW = 30;
        Dienstage[cW].KalenderRahmen = TagArt.Liga;
        Mittwoche[cW].KalenderRahmen = TagArt.Liga;
        Donnerstage[cW].KalenderRahmen = TagArt.Liga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Premier League
        cW = 31;
        Dienstage[cW].KalenderRahmen = TagArt.LigaEng;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaEng;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaEng;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 32;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Feb 
        cW = 33;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.Liga;
        Samstage[cW].KalenderRahmen = TagArt.Liga;
        Sonntage[cW].KalenderRahmen = TagArt.Liga;

        //DFB Pokal
        cW = 34;
        Dienstage[cW].KalenderRahmen = TagArt.Pokal;
        Mittwoche[cW].KalenderRahmen = TagArt.Pokal;
        Donnerstage[cW].KalenderRahmen = TagArt.Pokal;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 35;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 36;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Mrz Start
        cW = 37;
        // Week 37 is Championsliga throughout, so cup type 1 may take its Saturday and no Liga
        // category can.
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.Championsliga;
        Samstage[cW].KalenderRahmen = TagArt.Championsliga;
        Sonntage[cW].KalenderRahmen = TagArt.Championsliga;

        //Einheitsspieltag Mrz
        cW = 38;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Mrz
        cW = 39;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Apr
        cW = 40;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Apr
        cW = 41;
        Dienstage[cW].KalenderRahmen = TagArt.Pokal;
        Mittwoche[cW].KalenderRahmen = TagArt.Pokal;
        Donnerstage[cW].KalenderRahmen = TagArt.Pokal;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 42;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 43;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Relegation und Championsleague
        cW = 44;
        // In week 44, Wednesday is Relegation for cup type 7 and Saturday is Championsliga. Week
        // 45 adds Relegation to the midweek KalenderSonder, giving type 7 a second Wednesday.
        Dienstage[cW].KalenderRahmen = TagArt.Relegation;
        Mittwoche[cW].KalenderRahmen = TagArt.Relegation;
        Donnerstage[cW].KalenderRahmen = TagArt.Relegation;
        Freitage[cW].KalenderRahmen = TagArt.Championsliga;
        Samstage[cW].KalenderRahmen = TagArt.Championsliga;
        Sonntage[cW].KalenderRahmen = TagArt.Championsliga;

        //UEFA Preis
        cW = 45;
        Dienstage[cW].KalenderRahmen = TagArt.PreisWelt;
        Mittwoche[cW].KalenderRahmen = TagArt.PokalLiga;
        Donnerstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Freitage[cW].KalenderRahmen = TagArt.Pokal;
        Samstage[cW].KalenderRahmen = TagArt.Pokal;
        Sonntage[cW].KalenderRahmen = TagArt.Pokal;

        Dienstage[cW].KalenderSonder = TagArt.Relegation;
        Mittwoche[cW].KalenderSonder = TagArt.Relegation;
        Donnerstage[cW].KalenderSonder = TagArt.Relegation;

        LaenderspielWochen.Add(46);
        // Week 46 is LaenderspielFreund throughout, the kind SuperpokPLF searches for first.
        cW = 46;
        Dienstage[cW].KalenderRahmen = TagArt.LaenderspielFreund;
        Mittwoche[cW].KalenderRahmen = TagArt.LaenderspielFreund;
        Donnerstage[cW].KalenderRahmen = TagArt.LaenderspielFreund;
        Freitage[cW].KalenderRahmen = TagArt.LaenderspielFreund;
        Samstage[cW].KalenderRahmen = TagArt.LaenderspielFreund;
        Sonntage[cW].KalenderRahmen = TagArt.LaenderspielFreund;

        // Week 47 writes only KalenderSonder, so its KalenderRahmen keeps its earlier value, and
        // the Turnier types find it through KalenderSonder. Weeks 48 to 50 use KalenderRahmen
        // instead. These blocks need each weekday list to hold at least 51 entries.
        cW = 47;
        Dienstage[cW].KalenderSonder = TagArt.Laenderturnier;
        Mittwoche[cW].KalenderSonder = TagArt.Laenderturnier;
        Donnerstage[cW].KalenderSonder = TagArt.Laenderturnier;
        Freitage[cW].KalenderSonder = TagArt.Laenderturnier;
        Samstage[cW].KalenderSonder = TagArt.Laenderturnier;
        Sonntage[cW].KalenderSonder = TagArt.Laenderturnier;

        cW = 48;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderturnier;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Freitage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Samstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderturnier;

        cW = 49;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderturnier;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Freitage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Samstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderturnier;

        cW = 50;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderturnier;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Freitage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Samstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderturnier;
    }

    /// <summary>
    /// Layout used when the start year is 2022, built like FuelleStandartJahr with week cW written
    /// at index cW. Weeks 20 to 23 are Laenderturnier in mid-season, with a frei week 24 after
    /// them. LaenderspielWochen becomes 12, 19, 27, 30 and 50. A final step sets the last entry of
    /// every weekday list to Laenderspiel.
    /// </summary>
    public void FuelleKatarJahr()
    {
        LaenderspielWochen.Clear();

        for (int i = 0; i < Montage.Count; i++)
        {
            Montage[i].KalenderRahmen = TagArt.frei;
            Montage[i].KalenderSonder = TagArt.frei;
        }

        // vereinsfreier Lauf am Monatsanfang
        int cW = 0;

        // Monday of week 0 is not written here; the loop above already set it to frei.
        cW = 0;
        Dienstage[cW].KalenderRahmen = TagArt.frei;
        Mittwoche[cW].KalenderRahmen = TagArt.frei;
        Donnerstage[cW].KalenderRahmen = TagArt.frei;
        Freitage[cW].KalenderRahmen = TagArt.frei;
        Samstage[cW].KalenderRahmen = TagArt.frei;
        Sonntage[cW].KalenderRahmen = TagArt.frei;

        cW = 1;
        Dienstage[cW].KalenderRahmen = TagArt.LigaBig;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaBig;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaBig;
        Freitage[cW].KalenderRahmen = TagArt.LigaBig;
        Samstage[cW].KalenderRahmen = TagArt.LigaBig;
        Sonntage[cW].KalenderRahmen = TagArt.LigaBig;

        cW = 2;
        Dienstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Mittwoche[cW].KalenderRahmen = TagArt.PokalLiga;
        Donnerstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Freitage[cW].KalenderRahmen = TagArt.LigaNur2;
        Samstage[cW].KalenderRahmen = TagArt.LigaNur2;
        Sonntage[cW].KalenderRahmen = TagArt.LigaNur2;

        //Bundesliga Spielplan 18/19
        cW = 3;
        Dienstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Mittwoche[cW].KalenderRahmen = TagArt.PokalLiga;
        Donnerstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Freitage[cW].KalenderRahmen = TagArt.LigaNur2;
        Samstage[cW].KalenderRahmen = TagArt.LigaNur2;
        Sonntage[cW].KalenderRahmen = TagArt.LigaNur2;

        //Premier League
        cW = 4;
        Dienstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Mittwoche[cW].KalenderRahmen = TagArt.PokalLiga;
        Donnerstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Freitage[cW].KalenderRahmen = TagArt.Pokal;
        Samstage[cW].KalenderRahmen = TagArt.Pokal;
        Sonntage[cW].KalenderRahmen = TagArt.Pokal;

        // Week 4 has SuperCup on both Wednesday and Saturday, giving the SuperCup type two
        // candidate days.
        Mittwoche[cW].KalenderSonder = TagArt.SuperCup;
        Samstage[cW].KalenderSonder = TagArt.SuperCup;
        

        //DFB Pokal
        cW = 5;
        Dienstage[cW].KalenderRahmen = TagArt.LigaBig;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaBig;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaBig;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        Mittwoche[cW].KalenderSonder = TagArt.UEFASuperCup;

        //Einheitsspieltag 1
        cW = 6;
        Dienstage[cW].KalenderRahmen = TagArt.LigaBig;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaBig;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaBig;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        Mittwoche[cW].KalenderSonder = TagArt.UEFASuperCup;

        //Bundesliga Europa Einheitsspieltag 1
        cW = 7;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Ligastart 
        cW = 8;
        Dienstage[cW].KalenderRahmen = TagArt.Liga;
        Mittwoche[cW].KalenderRahmen = TagArt.Liga;
        Donnerstage[cW].KalenderRahmen = TagArt.Liga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 9;
        Dienstage[cW].KalenderRahmen = TagArt.Pokal;
        Mittwoche[cW].KalenderRahmen = TagArt.Pokal;
        Donnerstage[cW].KalenderRahmen = TagArt.Pokal;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Nov
        cW = 10;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Nov
        cW = 11;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //UEFA NL Nov
        LaenderspielWochen.Add(12);
        // Weeks 12 and 13 are Laenderspiel midweek, and only week 12 keeps it through Sunday and
        // is listed.
        cW = 12;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderspiel;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Freitage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Samstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderspiel;


        //UEFA NL Okt
        cW = 13;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderspiel;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Freitage[cW].KalenderRahmen = TagArt.PokalLiga;
        Samstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Sonntage[cW].KalenderRahmen = TagArt.PokalLiga;

        //Championsleague
        cW = 14;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Okt 
        cW = 15;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Einheitsspieltag Nov
        cW = 16;
        Dienstage[cW].KalenderRahmen = TagArt.Pokal;
        Mittwoche[cW].KalenderRahmen = TagArt.Pokal;
        Donnerstage[cW].KalenderRahmen = TagArt.Pokal;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Premier League
        cW = 17;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 18;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //UEFA NL Nov
        LaenderspielWochen.Add(19);
        cW = 19;
        Dienstage[cW].KalenderRahmen = TagArt.LaenderspielFreund;
        Mittwoche[cW].KalenderRahmen = TagArt.LaenderspielFreund;
        Donnerstage[cW].KalenderRahmen = TagArt.LaenderspielFreund;
        Freitage[cW].KalenderRahmen = TagArt.LaenderspielFreund;
        Samstage[cW].KalenderRahmen = TagArt.LaenderspielFreund;
        Sonntage[cW].KalenderRahmen = TagArt.LaenderspielFreund;


        //WM
        cW = 20;
        // Weeks 20 to 23 are Laenderturnier throughout, so Turnier, Gruppenturnier and
        // Kontinenturnier matchdays land here and no Liga category can.
        Dienstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderturnier;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Freitage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Samstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderturnier;

        cW = 21;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderturnier;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Freitage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Samstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderturnier;

        cW = 22;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderturnier;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Freitage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Samstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderturnier;

        cW = 23;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderturnier;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Freitage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Samstage[cW].KalenderRahmen = TagArt.Laenderturnier;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderturnier;

        //kein vereinsfreier Lauf Dez
        cW = 24;
        // Week 24 is frei from Tuesday to Sunday, so neither finder uses it.
        Dienstage[cW].KalenderRahmen = TagArt.frei;
        Mittwoche[cW].KalenderRahmen = TagArt.frei;
        Donnerstage[cW].KalenderRahmen = TagArt.frei;
        Freitage[cW].KalenderRahmen = TagArt.frei;
        Samstage[cW].KalenderRahmen = TagArt.frei;
        Sonntage[cW].KalenderRahmen = TagArt.frei;

        //Premier League
        cW = 25;
        Dienstage[cW].KalenderRahmen = TagArt.LigaBig;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaBig;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaBig;
        Freitage[cW].KalenderRahmen = TagArt.PokalLiga;
        Samstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Sonntage[cW].KalenderRahmen = TagArt.PokalLiga;


        // Premier League
        cW = 26;
        Dienstage[cW].KalenderRahmen = TagArt.LigaEng;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaEng;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaEng;
        Freitage[cW].KalenderRahmen = TagArt.LigaEng;
        Samstage[cW].KalenderRahmen = TagArt.LigaEng;
        Sonntage[cW].KalenderRahmen = TagArt.LigaEng;

        // Lotto/Quali fuer DFB Pokal
        LaenderspielWochen.Add(27);
        cW = 27;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderspiel;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Freitage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Samstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderspiel;

        // KlubWM in KalenderSonder over the Laenderspiel week 27 and the midweek of week 28 gives
        // the KlubWM type its days.
        Dienstage[cW].KalenderSonder = TagArt.KlubWM;
        Mittwoche[cW].KalenderSonder = TagArt.KlubWM;
        Donnerstage[cW].KalenderSonder = TagArt.KlubWM;
        Freitage[cW].KalenderSonder = TagArt.KlubWM;
        Samstage[cW].KalenderSonder = TagArt.KlubWM;
        Sonntage[cW].KalenderSonder = TagArt.KlubWM;

        // Premier League
        cW = 28;
        Dienstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Mittwoche[cW].KalenderRahmen = TagArt.PokalLiga;
        Donnerstage[cW].KalenderRahmen = TagArt.PokalLiga;
        Freitage[cW].KalenderRahmen = TagArt.LigaEng;
        Samstage[cW].KalenderRahmen = TagArt.LigaEng;
        Sonntage[cW].KalenderRahmen = TagArt.LigaEng;

        Dienstage[cW].KalenderSonder = TagArt.KlubWM;
        Mittwoche[cW].KalenderSonder = TagArt.KlubWM;
        Donnerstage[cW].KalenderSonder = TagArt.KlubWM;
        // This writes KalenderRahmen and replaces the LigaEng set a few lines up, so Friday of
        // week 28 is PreisEU.
        Freitage[cW].KalenderRahmen =  TagArt.PreisEU;


        // Premier League 
        cW = 29;
        Dienstage[cW].KalenderRahmen = TagArt.LigaEng;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaEng;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaEng;
        Freitage[cW].KalenderRahmen = TagArt.Liga;
        Samstage[cW].KalenderRahmen = TagArt.Liga;
        Sonntage[cW].KalenderRahmen = TagArt.Liga;

        //UEFA NL Jan
        LaenderspielWochen.Add(30);
        // Week 30 is listed although only its midweek is Laenderspiel, and its weekend is
        // LigaNur1.
        cW = 30;
        Dienstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderspiel;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Freitage[cW].KalenderRahmen = TagArt.LigaNur1;
        Samstage[cW].KalenderRahmen = TagArt.LigaNur1;
        Sonntage[cW].KalenderRahmen = TagArt.LigaNur1;

        //DFB Pokal
        cW = 31;
        Dienstage[cW].KalenderRahmen = TagArt.Pokal;
        Mittwoche[cW].KalenderRahmen = TagArt.Pokal;
        Donnerstage[cW].KalenderRahmen = TagArt.Pokal;
        Freitage[cW].KalenderRahmen = TagArt.LigaNur1;
        Samstage[cW].KalenderRahmen = TagArt.LigaNur1;
        Sonntage[cW].KalenderRahmen = TagArt.LigaNur1;

        //Einheitsspieltag Jan 
        cW = 32;
        Dienstage[cW].KalenderRahmen = TagArt.Pokal;
        Mittwoche[cW].KalenderRahmen = TagArt.Pokal;
        Donnerstage[cW].KalenderRahmen = TagArt.Pokal;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 33;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 34;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Premier League
        cW = 35;
        Dienstage[cW].KalenderRahmen = TagArt.LigaEng;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaEng;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaEng;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 36;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 37;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        cW = 38;
        Dienstage[cW].KalenderRahmen = TagArt.Liga;
        Mittwoche[cW].KalenderRahmen = TagArt.Liga;
        Donnerstage[cW].KalenderRahmen = TagArt.Liga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Premier League
        cW = 39;
        Dienstage[cW].KalenderRahmen = TagArt.LigaEng;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaEng;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaEng;
        Freitage[cW].KalenderRahmen = TagArt.Liga;
        Samstage[cW].KalenderRahmen = TagArt.Liga;
        Sonntage[cW].KalenderRahmen = TagArt.Liga;

        //DFB Pokal
        cW = 40;
        Dienstage[cW].KalenderRahmen = TagArt.Pokal;
        Mittwoche[cW].KalenderRahmen = TagArt.Pokal;
        Donnerstage[cW].KalenderRahmen = TagArt.Pokal;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 41;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 42;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        cW = 43;
        Dienstage[cW].KalenderRahmen = TagArt.Liga;
        Mittwoche[cW].KalenderRahmen = TagArt.Liga;
        Donnerstage[cW].KalenderRahmen = TagArt.Liga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //DFB Pokal
        cW = 44;
        Dienstage[cW].KalenderRahmen = TagArt.Pokal;
        Mittwoche[cW].KalenderRahmen = TagArt.Pokal;
        Donnerstage[cW].KalenderRahmen = TagArt.Pokal;
        Freitage[cW].KalenderRahmen = TagArt.Liga;
        Samstage[cW].KalenderRahmen = TagArt.Liga;
        Sonntage[cW].KalenderRahmen = TagArt.Liga;

        //Championsleague
        cW = 45;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague
        cW = 46;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Premier League
        cW = 47;
        Dienstage[cW].KalenderRahmen = TagArt.LigaEng;
        Mittwoche[cW].KalenderRahmen = TagArt.LigaEng;
        Donnerstage[cW].KalenderRahmen = TagArt.LigaEng;
        Freitage[cW].KalenderRahmen = TagArt.LigaKern;
        Samstage[cW].KalenderRahmen = TagArt.LigaKern;
        Sonntage[cW].KalenderRahmen = TagArt.LigaKern;

        //Championsleague und Relegation
        cW = 48;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.Pokal;
        Samstage[cW].KalenderRahmen = TagArt.Pokal;
        Sonntage[cW].KalenderRahmen = TagArt.Pokal;

        // Week 48 carries Relegation in KalenderSonder all week, on top of Championsliga midweek
        // and Pokal at the weekend.
        Dienstage[cW].KalenderSonder = TagArt.Relegation;
        Mittwoche[cW].KalenderSonder = TagArt.Relegation;
        Donnerstage[cW].KalenderSonder = TagArt.Relegation;
        Freitage[cW].KalenderSonder = TagArt.Relegation;
        Samstage[cW].KalenderSonder = TagArt.Relegation;
        Sonntage[cW].KalenderSonder = TagArt.Relegation;

        //Championsleague
        cW = 49;
        Dienstage[cW].KalenderRahmen = TagArt.Championsliga;
        Mittwoche[cW].KalenderRahmen = TagArt.Championsliga;
        Donnerstage[cW].KalenderRahmen = TagArt.Championsliga;
        Freitage[cW].KalenderRahmen = TagArt.Championsliga;
        Samstage[cW].KalenderRahmen = TagArt.Championsliga;
        Sonntage[cW].KalenderRahmen = TagArt.Championsliga;

        LaenderspielWochen.Add(50);
        // Tuesday of week 50 is PreisWelt, and the other days are Laenderspiel.
        cW = 50;
        Dienstage[cW].KalenderRahmen = TagArt.PreisWelt;
        Mittwoche[cW].KalenderRahmen = TagArt.Laenderspiel;
        Donnerstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Freitage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Samstage[cW].KalenderRahmen = TagArt.Laenderspiel;
        Sonntage[cW].KalenderRahmen = TagArt.Laenderspiel;

        // Sets the last entry of every weekday list, which is the final week however many weeks
        // the season has, to Laenderspiel. If that final week is week 50, this replaces the
        // PreisWelt Tuesday.
        Montage[Montage.Count - 1].KalenderRahmen = TagArt.Laenderspiel;
        Dienstage[Dienstage.Count - 1].KalenderRahmen = TagArt.Laenderspiel;
        Mittwoche[Mittwoche.Count - 1].KalenderRahmen = TagArt.Laenderspiel;
        Donnerstage[Donnerstage.Count - 1].KalenderRahmen = TagArt.Laenderspiel;
        Freitage[Freitage.Count - 1].KalenderRahmen = TagArt.Laenderspiel;
        Samstage[Samstage.Count - 1].KalenderRahmen = TagArt.Laenderspiel;
        Sonntage[Sonntage.Count - 1].KalenderRahmen = TagArt.Laenderspiel;

    }
    #region Kalenderfuellen

    /// <summary>
    /// Writes the four fixed December and January dates into KalenderFeier only. KalenderRahmen and
    /// KalenderSonder stay as they are, and the finders in this class do not read KalenderFeier, so
    /// these days stay schedulable. saisonbeginnAbgeschlossen is set last.
    /// </summary>
    public void SetzeFeiertag()
    {
        //Feiertage werden ueberschrieben - Heiligabend,Weihnachten,Silvester,Neujahr
        for (int i = 0; i < Jahrestag.Count; i++)
        {
            WeltTag iTag = Jahrestag[i];
            if (iTag.Tag == 24 && iTag.Monat == 12)
                iTag.KalenderFeier = WeltKalender.TagArt.HeiligAbend;
            else if (iTag.Tag == 25 && iTag.Monat == 12)
                iTag.KalenderFeier = WeltKalender.TagArt.Weihnachten;
            else if (iTag.Tag == 31 && iTag.Monat == 12)
                iTag.KalenderFeier = WeltKalender.TagArt.Silverster;
            else if (iTag.Tag == 1 && iTag.Monat == 1)
                iTag.KalenderFeier = WeltKalender.TagArt.Neujahr;
        }

        saisonbeginnAbgeschlossen = true;
    }

    /// <summary>
    /// Rebuilds the calendar after a load. It regenerates days and frame from SaisonJahr[0],
    /// reattaches saved Liga and Pokal matches to each day by jahresTag, and rebuilds the month
    /// lists. Unlike FillKalender it keeps the existing list objects. FuelleJahrestage sets aktTag
    /// and aktWoche, so values restored by Load before this call are overwritten. The flag is
    /// cleared again after SetzeFeiertag set it.
    /// </summary>
    public void LadenFuellen()
    {
        Nullstellen();

        FuelleJahrestage(Zeit.SaisonJahr[0]);

        FuelleRahmenKalender(Zeit.SaisonJahr[0]);

        // Ligaspiele den geladenen Tagen zuordnen
        for (int i = 0; i < Jahrestag.Count; i++)
            LadeLigaSpielVerteilung(i);

        saisonbeginnAbgeschlossen = false;

        // Pokalspiele den geladenen Tagen zuordnen
        for (int i = 0; i < Jahrestag.Count; i++)
            LadePokalSpielVerteilung(i);

        ResetMonatsKalender();
    }

    /// <summary>
    /// Week counter value after the last day placed by FuelleJahrestage. getWocheZumTag uses the
    /// week before it for days it cannot place when zweitesSaisonjahr is set.
    /// </summary>
    int letzteWochennummer = 0;

    #endregion Kalenderfuellen

	#region Jahrestage einlesen

    /// <summary>
    /// Builds the season's days in five steps. It creates one WeltTag per day for the twelve months
    /// and marks the days before the first Monday VorSaison. Then it places each later day into a
    /// Woche slot and its weekday list, pads the week of 30 June with synthesized July days, and
    /// builds vorsaisonWoche. Returns true only when a first season's start is moved to the first
    /// Monday.
    /// </summary>
    public bool FuelleJahrestage(int StartJahr)
    {
        bool saisonStarttag = false;

        Nullstellen();

        WeltTag tempTag;
        // February gets 29 days when the year after StartJahr is a leap year. Example: StartJahr
        // 2023 checks 2024, which gives 29 days and a 366-day season.
        int SpielmonatTage = 28;
        int SpielmonatTage2 = 30;
        int dJahr = StartJahr;
        int dMonat = 0;

        int aktJahr = dJahr;

        if (istSchaltjahr(aktJahr + 1))
            SpielmonatTage = 29;

        //++++++++++++++++++++ Liste von Jahrestag/wochen fuellen - Start
        //1. Liste von Welttag Fuellen

        for (int m = 0; m < 12; m++)
        {
            dMonat = m;

            // Turns the loop counter into a zero-based month and its year. Counters 0 to 5 become
            // July to December of SaisonJahr[0], and 6 to 11 become January to June of
            // SaisonJahr[1].
            JuniistJanuar(ref dMonat, ref dJahr);

            // Month lengths other than February come from Kalender_H.s_Tage_der_Monate, indexed by
            // zero-based month.
            if (dMonat != 1)
                SpielmonatTage2 = Kalender_H.s_Tage_der_Monate[dMonat];
            else
                SpielmonatTage2 = SpielmonatTage;

            for (int t = 0; t < SpielmonatTage2; t++)
            {
                tempTag = new WeltTag();
                tempTag.Tag = (byte)(t + 1);
                tempTag.Monat = (byte)(dMonat + 1);
                tempTag.Jahr = (uint)dJahr;
                tempTag.KalenderRahmen = TagArt.frei;
                tempTag.KalenderSonder = TagArt.frei;

                // Welttag is set to the day's index in Jahrestag; match placement relies on
                // Jahrestag[w].Welttag being w.
                tempTag.Welttag = (ushort)Jahrestag.Count;
                Jahrestag.Add(tempTag);

                ZumMonatskalender(tempTag);
            }
        }

        //2. ersten Montag suchen - Start
        int linkeWoche = 0;

        for (int i = 0; i < Jahrestag.Count; i++)
        {
            tempTag = Jahrestag[i];
            // Kalender_H.GetWochentag returns 1 for Monday. Days before the first Monday get
            // VorSaison in both fields and go into no weekday list. Example: when 1 July is a
            // Thursday, index 4 (5 July) is the first Monday.
            if (Kalender_H.GetWochentag(tempTag.Tag, tempTag.Monat, tempTag.Jahr) == 1)
            {
                linkeWoche = i;
                montagsVerschiebung = linkeWoche;
                break;
            }
            else
            {
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
            }
        }
        //2. ersten Montag suchen - Ende

        //3.Tage in Woche legen - Start
        int wd = 0;
        int wDay;
        WeltTag cTag;

        //3.2. fuellen - Start
        for (int i = linkeWoche; i < Jahrestag.Count; i++)
        {
            tempTag = Jahrestag[i];
            wDay = Kalender_H.GetWochentag(tempTag.Tag, tempTag.Monat, tempTag.Jahr);
            // A Sunday closes the week: it goes into slot 6, the week counter moves on, and the
            // next Woche is initialised. Other days go into slot wDay - 1, so Monday is slot 0.
            // The bound checks stop slot placement after 53 weeks.
            if (wDay == 0)
            {
                if ((wd) < m_Wochen.Length)
                {
                    m_Wochen[wd].addTag(6, Jahrestag[i]); // am Sonntag
                }
                wd++;

                if ((wd) < m_Wochen.Length)
                {
                    m_Wochen[wd].InitWoche();
                    
                }
            }
            else
            {
                if ((wd) < m_Wochen.Length)
                {
                    m_Wochen[wd].addTag(wDay - 1, Jahrestag[i]);
                }
            }

            //Die letzte Woche bis zum Sonntag auffuellen
            cTag = new WeltTag();
            // When 30 June is not a Sunday, the rest of its week is padded with new VorSaison July
            // days whose Welttag continues past the last index. These days exist only in that
            // Woche. Example: a Wednesday 30 June fills slots 3 to 6 with 1 to 4 July. A Sunday
            // needs no padding and hits the default branch.
            if (tempTag.Monat == (int)Enums.Monat.Juni && tempTag.Tag == 30)
            {
                switch (wDay)
                {
                    case (int)DayOfWeek.Monday:  //Montag 30.06.
                        for (int dd = 0; dd < 6; dd++)
                        {
                            cTag = new WeltTag();
                            cTag.Tag = (byte)(1 + dd);
                            cTag.Monat = (byte)(7);
                            cTag.Jahr = (uint)tempTag.Jahr;
                            cTag.KalenderRahmen = TagArt.VorSaison;
                            cTag.KalenderSonder = TagArt.VorSaison;
                            cTag.Welttag = (ushort)(tempTag.Welttag + 1 + dd);
                            m_Wochen[wd].addTag((1 + dd), cTag);
                        }
                        break;
                    case (int)DayOfWeek.Tuesday:  //Dienstag 30.06.
                        for (int dd = 0; dd < 5; dd++)
                        {
                            cTag = new WeltTag();
                            cTag.Tag = (byte)(1 + dd);
                            cTag.Monat = (byte)(7);
                            cTag.Jahr = (uint)tempTag.Jahr;
                            cTag.KalenderRahmen = TagArt.VorSaison;
                            cTag.KalenderSonder = TagArt.VorSaison;
                            cTag.Welttag = (ushort)(tempTag.Welttag + 1 + dd);
                            m_Wochen[wd].addTag((2 + dd), cTag);
                        }
                        break;
                    case (int)DayOfWeek.Wednesday:  //Mittwoch 30.06.
                        for (int dd = 0; dd < 4; dd++)
                        {
                            cTag = new WeltTag();
                            cTag.Tag = (byte)(1 + dd);
                            cTag.Monat = (byte)(7);
                            cTag.Jahr = (uint)tempTag.Jahr;
                            cTag.KalenderRahmen = TagArt.VorSaison;
                            cTag.KalenderSonder = TagArt.VorSaison;
                            cTag.Welttag = (ushort)(tempTag.Welttag + 1 + dd);
                            m_Wochen[wd].addTag((3 + dd), cTag);
                        }
                        break;
                    case (int)DayOfWeek.Thursday:  //Donnerstag 30.06.
                        for (int dd = 0; dd < 3; dd++)
                        {
                            cTag = new WeltTag();
                            cTag.Tag = (byte)(1 + dd);
                            cTag.Monat = (byte)(7);
                            cTag.Jahr = (uint)tempTag.Jahr;
                            cTag.KalenderRahmen = TagArt.VorSaison;
                            cTag.KalenderSonder = TagArt.VorSaison;
                            cTag.Welttag = (ushort)(tempTag.Welttag + 1 + dd);
                            m_Wochen[wd].addTag((4 + dd), cTag);
                        }
                        break;
                    case (int)DayOfWeek.Friday:  //Freitag 30.06.
                        for (int dd = 0; dd < 2; dd++)
                        {
                            cTag = new WeltTag();
                            cTag.Tag = (byte)(1 + dd);
                            cTag.Monat = (byte)(7);
                            cTag.Jahr = (uint)tempTag.Jahr;
                            cTag.KalenderRahmen = TagArt.VorSaison;
                            cTag.KalenderSonder = TagArt.VorSaison;
                            cTag.Welttag = (ushort)(tempTag.Welttag + 1 + dd);
                            m_Wochen[wd].addTag((5 + dd), cTag);
                        }
                        break;
                    // When 30 June is a Saturday, only the Sunday slot is filled, with a single
                    // synthesized day.
                    case 6:  //Samstag 30.06.
                        cTag = new WeltTag();
                        cTag.Tag = 6;
                        cTag.Monat = (byte)7;
                        cTag.Jahr = (uint)tempTag.Jahr;
                        cTag.KalenderRahmen = TagArt.VorSaison;
                        cTag.KalenderSonder = TagArt.VorSaison;
                        cTag.Welttag = (ushort)(tempTag.Welttag + 1);
                        m_Wochen[wd].addTag(6, cTag);
                        break;
                    default: break;
                }
                
            }
            // Updated for every day, so it ends at the counter value after the last day, which is
            // one higher when that day was a Sunday.
            letzteWochennummer = wd;
            //in entsprechende Tagesliste zuordnen - Start
            if (wDay == 0)
            {
                Sonntage.Add(tempTag);
            }
            else if (wDay == 1)
            {
                Montage.Add(tempTag);
            }
            else if (wDay == 2)
            {
                Dienstage.Add(tempTag);
            }
            else if (wDay == 3)
            {
                Mittwoche.Add(tempTag);
            }
            else if (wDay == 4)
            {
                Donnerstage.Add(tempTag);
            }
            else if (wDay == 5)
            {
                Freitage.Add(tempTag);
            }
            else if (wDay == 6)
            {
                Samstage.Add(tempTag);
            }

            //in entsprechende Tagesliste zuordnen - Ende
        }
        //3.2. fuellen - Ende

        aktTag = 0;

        //3.3. fuellen - Start
        // Start am ersten TAg der Saison - aber nix speiellen

        // Juli Spielt immer mit

        int istWochentag = 0;

        aktWoche = 0;
        //3.3. fuellen - Ende

        //3.4. fuellen - Start
        istWochentag = 0;
        // vorsaisonWoche is recreated with index -1 for every season.
        vorsaisonWoche = new Woche(-1);
        vorsaisonWoche.InitWoche();

        // The Sunday-based weekday of 1 July decides how many synthesized June days (Welttag 0,
        // year dJahr - 1) fill the slots before it. Real July days fill the rest up to Sunday.
        // Here dJahr holds the year of the loop's last month. Example: a Thursday puts 28 to 30
        // June into slots 0 to 2 and Jahrestag[0] to [3] into slots 3 to 6. A Monday start adds
        // nothing.
        switch (Jahrestag[0].GetWochentag())
        {
            case 1:  //Montag - keine Vorsaisonwoche
                istWochentag = 7;
                saisonStarttag = false;
                break;
            case 2:  //Dienstag
                tempTag = new WeltTag();
                tempTag.Tag = (byte)30;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(0, tempTag);//30.06.
                istWochentag = (int)DayOfWeek.Monday;
                vorsaisonWoche.addTag(1, Jahrestag[0]);
                vorsaisonWoche.addTag(2, Jahrestag[1]);
                vorsaisonWoche.addTag(3, Jahrestag[2]);
                vorsaisonWoche.addTag(4, Jahrestag[3]);
                vorsaisonWoche.addTag(5, Jahrestag[4]);
                vorsaisonWoche.addTag(6, Jahrestag[5]); // 6.7.
                saisonStarttag = false;
                break;
            case 3:  //Mittwoch
                tempTag = new WeltTag();
                tempTag.Tag = (byte)29;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(0, tempTag);//29.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)30;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(1, tempTag);//30.06.
                istWochentag = (int)DayOfWeek.Tuesday;
                vorsaisonWoche.addTag(2, Jahrestag[0]);//1.7.
                vorsaisonWoche.addTag(3, Jahrestag[1]);
                vorsaisonWoche.addTag(4, Jahrestag[2]);
                vorsaisonWoche.addTag(5, Jahrestag[3]);
                vorsaisonWoche.addTag(6, Jahrestag[4]);
                saisonStarttag = false;
                break;
            case 4:  //Donnerstag
                tempTag = new WeltTag();
                tempTag.Tag = (byte)28;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(0, tempTag); //28.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)29;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(1, tempTag); //29.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)30;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(2, tempTag); //30.06.
                istWochentag = (int)DayOfWeek.Wednesday;
                vorsaisonWoche.addTag(3, Jahrestag[0]); //1.7.
                vorsaisonWoche.addTag(4, Jahrestag[1]);
                vorsaisonWoche.addTag(5, Jahrestag[2]);
                vorsaisonWoche.addTag(6, Jahrestag[3]);
                saisonStarttag = false;
                break;
            case 5:  //Freitag
                tempTag = new WeltTag();
                tempTag.Tag = (byte)27;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(0, tempTag);//27.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)28;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(1, tempTag); //28.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)29;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(2, tempTag);//29.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)30;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(3, tempTag); //30.06.
                istWochentag = (int)DayOfWeek.Thursday;
                vorsaisonWoche.addTag(4, Jahrestag[0]); //1.7.
                vorsaisonWoche.addTag(5, Jahrestag[1]);
                vorsaisonWoche.addTag(6, Jahrestag[2]);
                saisonStarttag = false;
                break;
            case 6:  //Samstag
                tempTag = new WeltTag();
                tempTag.Tag = (byte)26;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(0, tempTag);//26.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)27;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(1, tempTag);//27.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)28;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(2, tempTag); //28.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)29;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(3, tempTag);//29.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)30;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(4, tempTag); //30.06.
                istWochentag = (int)DayOfWeek.Friday;
                vorsaisonWoche.addTag(5, Jahrestag[0]); //1.7.
                vorsaisonWoche.addTag(6, Jahrestag[1]);
                saisonStarttag = false;
                break;
            case 0: //Sonntag
                tempTag = new WeltTag();
                tempTag.Tag = (byte)25;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(0, tempTag);//25.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)26;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(1, tempTag);//26.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)27;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(2, tempTag);//27.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)28;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(3, tempTag); //28.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)29;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(4, tempTag);//29.06.
                tempTag = new WeltTag();
                tempTag.Tag = (byte)30;
                tempTag.Monat = (byte)6;
                tempTag.Jahr = (uint)(dJahr - 1);
                tempTag.KalenderRahmen = TagArt.VorSaison;
                tempTag.KalenderSonder = TagArt.VorSaison;
                tempTag.Welttag = (ushort)0;
                vorsaisonWoche.addTag(5, tempTag); //30.06.
                istWochentag = (int)DayOfWeek.Saturday;
                vorsaisonWoche.addTag(6, Jahrestag[0]); //1.7.
                saisonStarttag = false;
                break;
           
            default:
                break;
        }

        // Only the Monday case sets 7. Any other start makes vorsaisonWoche current with aktWoche
        // -1, and nextTag brings it to 0 on the first Monday.
        if (istWochentag == 7)
            aktWoche = 0;
        else
            aktWoche = -1;
        //3.4. fuellen - Ende

        if (Main.instance.GetSpielewelt().aktSaison == 0 && !Game.IstTurnier())
        {
            // In the first season, when Game.IstTurnier() is false, the VorSaison days are
            // skipped. The cursor jumps to the first Monday and the week to 0, and the return
            // value reports whether a jump happened.
            Debug.Log("<color=green>Erste Saison, Starttag auf "+ montagsVerschiebung + " vorstellen um Vorsaisonwoche zum umgehen</color>");
            aktTag = montagsVerschiebung;
            if (montagsVerschiebung != 0)
                saisonStarttag = true;
            aktWoche = 0;
            
        }

        // From here on getMonat and getMonatstag read the current day instead of the fallback.
        initialised = true;

        return saisonStarttag;
    }

    #endregion Jahrestage einlesen

    #region Jahrestagesuche

    /// <summary>
    /// Works like JuniistJanuar but also accepts negative values: -1 becomes 5 (June) of
    /// SaisonJahr[1]. Example: 0 gives 6 (July) of SaisonJahr[0], and 7 gives 1 (February) of
    /// SaisonJahr[1].
    /// </summary>
    public void JuniistJanuarvon1(ref int Spielmonat, ref int dJahr)
    {
        if (Spielmonat < 0)
        {
            Spielmonat += 6;
            dJahr = Zeit.SaisonJahr[1];
        }
        else
        {
            if ((Spielmonat) < 6)
            {
                Spielmonat += 6;
                dJahr = Zeit.SaisonJahr[0];
            }
            else
            {
                Spielmonat -= 6;
                dJahr = Zeit.SaisonJahr[1];
            }
        }
    }

    /// <summary>
    /// Turns a season month into a zero-based calendar month. Values 0 to 5 gain 6 with year
    /// SaisonJahr[0], and values from 6 up lose 6 with year SaisonJahr[1]. Example: 6 becomes 0,
    /// January of the second year. FuelleJahrestage uses this to order the days.
    /// </summary>
    public void JuniistJanuar(ref int Spielmonat, ref int dJahr)
    {
        if ((Spielmonat) < 6)
        {
            Spielmonat += 6;
            dJahr = Zeit.SaisonJahr[0];
        }
        else
        {
            Spielmonat -= 6;
            dJahr = Zeit.SaisonJahr[1];
        }
    }

    /// <summary>
    /// Maps a season index to a month list: 1 is Juli through 11 for Mai, and both 0 and 12 return
    /// Juni. Any other value returns null.
    /// </summary>
    public List<WeltTag> GetMonatsListe(int welcher)
    {
        switch (welcher)
        {
            case 0: return Juni;
            case 1: return Juli;
            case 2: return August;
            case 3: return September;
            case 4: return Oktober;
            case 5: return November;
            case 6: return Dezember;
            case 7: return Januar;
            case 8: return Februar;
            case 9: return Maerz;
            case 10: return April;
            case 11: return Mai;
            case 12: return Juni;
            default:
                return null;
        }
    }

    /// <summary>
    /// Gregorian rule: divisible by 4 but not by 100, or divisible by 400. Examples: 2024 is true,
    /// 2100 false and 2000 true.
    /// </summary>
    public bool istSchaltjahr(int checkJahr)
    {
        bool ret = false;

        if ((checkJahr % 4 == 0) && (checkJahr % 100 != 0))
        {
            ret = true;
        }

        if ((checkJahr % 4 == 0) && (checkJahr % 400 == 0))
        {
            ret = true;
        }

        return ret;
    }

    /// <summary>
    /// Fills cDate from the current day, or from the first day when aktTag is negative. There is no
    /// upper bound check.
    /// </summary>
    public void GetCurrentDate(ref DateTime cDate)
    {
        if (aktTag < 0)
        {
            Jahrestag[0].getTagGetDate(ref cDate);
        }
        else
        {
            Jahrestag[aktTag].getTagGetDate(ref cDate);
        }
    }

    #endregion Jahrestagesuche
}
