/*
 * Per-player match statistics: each SpielStats records one player's participation state, cards,
 * chances, expected-goal total, distance run, saves and goals, and TorStat holds one goal. During
 * a match the Add methods update these counters, and AddWechsel moves m_wechsel between squad,
 * bench, pitch and off states while adjusting the linked player's freshness. After the match
 * calcNote turns the counters into a grade: goalkeepers go through calcNoteTW, and everyone else
 * goes through GetZwischenNote plus win and distance adjustments, with GetLaufleistung filling in
 * a missing distance. FilldSpieler must supply the player before calcNote, istVerletzt or
 * PositionString run, because they use dSpieler directly. Save and Load are coroutines that write
 * and read the fields in one fixed order through LoadClass, so the two must be changed together.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;


/// <summary>
/// One goal: its type code, the minute and second it was scored, the scorer's name and an own-team
/// flag.
/// </summary>
public class TorStat
{
    public byte m_torArt;
    byte m_TorMinute;
    byte m_TorSekunde;
    /// <summary>
    /// The constructor does not set this, so callers assign it directly; it is still saved and
    /// loaded.
    /// </summary>
    public bool fuerEigenTeam;
    string m_Spielername = "";


    /// <summary>
    /// Used by SpielStats.Load, which fills the fields through Load right after construction.
    /// </summary>
    public TorStat() {}
    
    public TorStat(byte art, byte minute, byte sekunde, string spielername)
    {

        m_torArt = art;
        m_TorMinute = minute;
        m_TorSekunde = sekunde;
        m_Spielername = spielername;
    }
    /// <summary>
    /// Packs minute and second into one int, so minute 45, second 7 gives 4507; while the second
    /// stays below 100, ordering by this value orders goals by time.
    /// </summary>
    public int getTorZeit()
    {

        return (m_TorMinute * 100 + m_TorSekunde);
    }
    public int getTorZeitMinute()
    {

        return (m_TorMinute);
    }

    /// <summary>
    /// The long form ends with its own text, and the short form ends with ", " so goals can be
    /// joined into one line. Minutes above 120 drop the minute number and use a separate text
    /// instead.
    /// </summary>
    public string GetTorString(bool lang = false)
    {
        if (lang) {
            if (m_TorMinute > 120)
            {
                return m_Spielername + " " + Sprache.Text(1105); //ist in der Nachspielzeit der Verfängerung
            }
            else
            {
                return m_Spielername + " " + m_TorMinute.ToString() + ". " + Sprache.Text(974); 
            }
        } else {
            if (m_TorMinute > 120)
            {
                return m_Spielername + " " + Sprache.Text(311) + ", "; //ist in der Nachspielzeit der Verfängerung
            }
            else
            {
                return m_Spielername + " " + m_TorMinute.ToString() + ". " + Sprache.Text(1104) + ", ";
            }
        }
    }
    /// <summary>
    /// Writes the type, minute, second, name and own-team flag in that order; Load reads them back
    /// in the same order, so the two must stay in step.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    { 

        LoadClass.SaveByte(m_torArt);
        LoadClass.SaveByte(m_TorMinute);
        LoadClass.SaveByte(m_TorSekunde);
        LoadClass.SaveString(m_Spielername);
        LoadClass.SaveBool(fuerEigenTeam);

        yield return null;
    }

    public IEnumerator Load(int vers = 0)
    { 

        m_torArt = LoadClass.LadeByte("m_torArt");
        m_TorMinute = LoadClass.LadeByte("m_TorMinute");
        m_TorSekunde = LoadClass.LadeByte("m_TorSekunde");
        m_Spielername = LoadClass.LadeString("m_Spielername");
        fuerEigenTeam = LoadClass.LadeBool("fuerEigenTeam");

        yield return null;
    }
}


/// <summary>
/// Grade and counters for one player in one match; ResetSpielstats returns it to the pre-match
/// state.
/// </summary>
public class SpielStats
{
    /// <summary>
    /// Number of chances per event kind, indexed by the byte value of MatchEvent.SpielEventArt;
    /// m_Chancenanzahl sums all 30 entries.
    /// </summary>
    public byte[] chancenArt = new byte[30];

    public byte m_Paraden;
    public byte m_aufsTor;
    public List<TorStat> m_TorStats = new List<TorStat>();
    /// <summary>
    /// Participation state that drives AddWechsel, the grade, the distance and PositionString;
    /// construction and reset set it to nichtimKader.
    /// </summary>
    public Enums.SpielPlatz m_wechsel = Enums.SpielPlatz.nichtimKader;
    public sbyte m_AuswechselZeit;
    public sbyte m_AuswechselNr;
    public sbyte m_EinwechselZeit;
    public sbyte m_EinwechselNr;

    /// <summary>
    /// ResetSpielstats does not touch this, so it keeps its last value until calcNote,
    /// GetZwischenNote, setNote or Load writes it.
    /// </summary>
    float note = 2.5f;

    public Enums.Spielfeldposition m_FeldPosition;

    /// <summary>
    /// Construction and ResetSpielstats both set this to 120.
    /// </summary>
    public byte m_derAufstellungsSlot=120;
    public float m_Note
    {
        get
        {
            return (note);
        }
    }

    public byte m_Abseits;

    /// <summary>
    /// Summed by SetNotenBonus and added to the starting grade in GetZwischenNote; reset to 0.
    /// </summary>
    public float TempNotenBonus = 0f;
    
    /// <summary>
    /// Counts every entry in m_TorStats, whatever its goal type, so it equals m_TorStats.Count.
    /// </summary>
    public int m_Toranzahl
    { 
        get
        {
            int boxer=0;
            for (int i = 0; i < m_TorStats.Count; i++)
            {
                TorStat tempT = m_TorStats[i];
                boxer++;
            }
            return(boxer);
            
        }
    }


    /// <summary>
    /// Like m_Toranzahl, but leaves out goals whose m_torArt is 9.
    /// </summary>
    public int GetToreOhneSO() {
        int boxer = 0;
            for (int i = 0; i < m_TorStats.Count; i++)
            {
                TorStat tempT = m_TorStats[i];
                if (tempT.m_torArt != 9) {
                    boxer++;
                }
            }
            return(boxer);
    }
    /// <summary>
    /// Slot 0 holds the minute of the first yellow or a straight red card, and slot 1 holds the
    /// minute of the second yellow.
    /// </summary>
    public sbyte[] m_StrafeZeit = new sbyte[2];
    public Enums.Strafe m_Strafe;
    public byte m_Torschuesse;
    public byte m_Assists;
    public ushort m_XGoals;
    public ushort m_Laufleistung;
    /// <summary>
    /// Total chances over all event kinds; GetZwischenNote compares it with thresholds.
    /// </summary>
    public int m_Chancenanzahl
    {
        get
        {
            int boxer = 0;
            for (int i = 0; i < chancenArt.Length; i++)
            {
                boxer+=(int)chancenArt[i];
            }
            return (boxer);
        }
    }
    
    /// <summary>
    /// Player linked by FilldSpieler; receives freshness and grade updates and supplies position,
    /// name and absence duration.
    /// </summary>
    Spieler dSpieler;
    
    public void AddTorschuss() { 
        m_Torschuesse++;
    }

    public void AddAssist() { 
        m_Assists++;
    }
    /// <summary>
    /// A red card sets rot with its minute in slot 0 and the state Hinausgestellt. A yellow with no
    /// card recorded sets gelb in slot 0, and a yellow when a card is already recorded sets
    /// gelbrot, stores the minute in slot 1 and sends the player off.
    /// </summary>
    public void AddKarte(bool rote , int Minute) 
    {
        if(rote)
        {
            m_Strafe = Enums.Strafe.rot;
            m_StrafeZeit[0] = (sbyte)Minute;
            m_wechsel = Enums.SpielPlatz.Hinausgestellt;
        } 
        else
        {
            if(m_Strafe==Enums.Strafe.keine)
            {
                m_Strafe = Enums.Strafe.gelb;
                m_StrafeZeit[0] = (sbyte)Minute;
            }
            else
            {
                m_Strafe = Enums.Strafe.gelbrot;
                m_StrafeZeit[1] = (sbyte)Minute;
                m_wechsel = Enums.SpielPlatz.Hinausgestellt;
            }
        }
    }


    /// <summary>
    /// A substitute who is then injured keeps that history as VerletztnachWechsel; every other
    /// state becomes verletzt. wurdeVerletzt accepts either.
    /// </summary>
    public void AddVerletzung() 
    {
        if (m_wechsel == Enums.SpielPlatz.wurdeeingewechselt || m_wechsel == Enums.SpielPlatz.VerletztnachWechsel)
        {
            m_wechsel = Enums.SpielPlatz.VerletztnachWechsel;
        }
        else
        {
            m_wechsel = Enums.SpielPlatz.verletzt;
        }
    }

    public bool wurdeVerletzt() {
        if (m_wechsel == Enums.SpielPlatz.verletzt || m_wechsel == Enums.SpielPlatz.VerletztnachWechsel) {
            return(true);
        }
        return(false);
    }

    /// <summary>
    /// Returns true only for a substitution it carries out; impossible moves, such as bringing on a
    /// player who is not on the bench, log a message and end up returning false. Coming on costs
    /// freshness and going off gives some back, in proportion to the minutes on the pitch.
    /// </summary>
    public bool AddWechsel(bool Ein , int Minute , bool istPokalspiel , bool istLaenderspiel , int derPokalTyp, int Wechselnr , Enums.Spielfeldposition FPosition)
    {
        if(Ein)
        {
            switch (m_wechsel)
            {
                case Enums.SpielPlatz.nichtimKader: Deb.Log("Fehler beim Wechseln Spieler nicht im Kader"); break;
                case Enums.SpielPlatz.nuraufderBank: 
                m_wechsel = Enums.SpielPlatz.wurdeeingewechselt;
                m_FeldPosition = FPosition;
                m_EinwechselZeit = (sbyte)Minute;
                m_EinwechselNr= (sbyte)Wechselnr;
                
                if(dSpieler!=null)
                {   
                    // Coming on at minute 60 gives 1 + 60/10 = 7, so the player's freshness drops
                    // by 7.
                    int Frische=1 + (m_EinwechselZeit/10);
                    dSpieler.SpielWerteventFrische(-Frische);
                    // The appearance is counted unless this is a cup match with cup type 9.
                    if(!(istPokalspiel  && derPokalTyp==9)) 
                    {
                        Spiel_H.SetzteEinsaetze(dSpieler,istPokalspiel , istLaenderspiel , derPokalTyp);
                    } 
                }
                return(true);
                case Enums.SpielPlatz.wurdeeingewechselt: Deb.Log("Fehler beim Wechseln Spieler schon eingewechselt"+dSpieler.GetName(false)); break;
                case Enums.SpielPlatz.aufdemFeld: Deb.Log("Fehler beim Wechseln Spieler schon auf dem Feld"); break;
                case Enums.SpielPlatz.wurdausgewechselt:
                case Enums.SpielPlatz.AusgewechseltNachHinausstellung:
                Deb.Log("Fehler beim Wechseln Spieler schon ausgewechsel"); break;
            }
        }
        else
        {
            switch (m_wechsel)
            {
                case Enums.SpielPlatz.nichtimKader: Deb.Log("Fehler beim Wechseln Spieler nicht im Kader"); break;
                case Enums.SpielPlatz.nuraufderBank: Deb.Log("Fehler beim Wechseln Spieler auf der Bank aber Auswechsleung"); break;  

                case Enums.SpielPlatz.Hinausgestellt: 
                        m_wechsel = Enums.SpielPlatz.AusgewechseltNachHinausstellung;
                        m_AuswechselZeit = (sbyte)Minute; 
                        m_AuswechselNr = (sbyte)Wechselnr; 
                        if(dSpieler!=null)
                        {   
                            // Going off at minute 60 gives 1 + (90 - 60)/10 = 4 freshness back;
                            // leaving later gives less back.
                            int Frische=1 + ((90-m_AuswechselZeit)/10);
                            dSpieler.SpielWerteventFrische(Frische); 
                        }
                break;
                
                case Enums.SpielPlatz.wurdeeingewechselt:
                case Enums.SpielPlatz.aufdemFeld: 
                        // Shares a branch with wurdeeingewechselt; a player who came on and is
                        // then taken off also ends up as wurdausgewechselt.
                        if(m_wechsel==Enums.SpielPlatz.aufdemFeld)
                        {
                            m_wechsel = Enums.SpielPlatz.wurdausgewechselt;
                        }
                        else
                        {
                            m_wechsel = Enums.SpielPlatz.wurdausgewechselt;
                        }
                        m_AuswechselZeit = (sbyte)Minute; 
                    m_AuswechselNr = (sbyte)Wechselnr; 
                        if(dSpieler!=null)
                        {   
                            int Frische=1 + ((90 - m_AuswechselZeit) / 10);
                            dSpieler.SpielWerteventFrische(Frische);
                        }
                    return(true);
                case Enums.SpielPlatz.wurdausgewechselt: Deb.Log("Fehler beim Wechseln Spieler schon ausgewechsel"); break;
                // Injured players keep their injury state when taken off and lose a flat 10
                // freshness, not the minute-based amount.
                case Enums.SpielPlatz.VerletztnachWechsel: 
                        m_wechsel = Enums.SpielPlatz.VerletztnachWechsel; 
                        m_AuswechselZeit = (sbyte)Minute; 
                    m_AuswechselNr = (sbyte)Wechselnr; 
                        if(dSpieler!=null)
                        {   
                            dSpieler.SpielWerteventFrische(-10);
                        }
                     return(true);
                
                case Enums.SpielPlatz.verletzt: 
                        m_wechsel = Enums.SpielPlatz.verletzt; 
                        m_AuswechselZeit = (sbyte)Minute; 
                    m_AuswechselNr = (sbyte)Wechselnr; 
                        if(dSpieler!=null)
                        {   
                            dSpieler.SpielWerteventFrische(-10);
                        }
                     return(true);
            }
        }
        return(false);
	}

    /// <summary>
    /// Starts the player as not in the squad, with all counters at zero.
    /// </summary>
    public SpielStats()
    {
        ResetSpielstats();
    }

    /// <summary>
    /// Clears every counter, card and goal list for a new match; the grade and the linked player
    /// are left as they are.
    /// </summary>
    public void ResetSpielstats()
    {
        m_wechsel = Enums.SpielPlatz.nichtimKader;
        m_AuswechselZeit = 0;
        m_AuswechselNr = 0;
        m_EinwechselZeit = 0;
        m_EinwechselNr = 0;
        m_Abseits = 0;
        m_TorStats.Clear();
        for (int i = 0; i < chancenArt.Length; i++)
        {
            chancenArt[i] = 0; 
        }
        m_Strafe = Enums.Strafe.keine;
        m_StrafeZeit[0] = 0;
        m_StrafeZeit[1] = 0;
        m_Torschuesse = 0;
        m_XGoals = 0;
        m_Laufleistung = 0;
        m_Paraden = 0;
        m_aufsTor = 0;
        m_FeldPosition = Enums.Spielfeldposition.keine;
        m_derAufstellungsSlot = 120;
        m_Assists = 0;
        TempNotenBonus = 0f;
    }

    public void AddParade()
    {
        m_Paraden++;
    }

    public void AddaufsTor()
    {
        m_aufsTor++;
    }

    public void AddAbseits()
    {
        m_Abseits++;
    }

    /// <summary>
    /// The int is cast to ushort, so a negative amount wraps and the unchecked sum then subtracts:
    /// 1000 plus (ushort)-200, which is 65336, wraps to 800.
    /// </summary>
    public void AddXGoal(int XGoalWert)
    {

        m_XGoals += (ushort)XGoalWert;
    }

    /// <summary>
    /// Same ushort accumulation as AddXGoal; calcNote passes 0 here for players who did not play.
    /// </summary>
    public void AddLaufleistung(int Meter)
    {

        m_Laufleistung += (ushort)Meter;
    }

    /// <summary>
    /// Adds the event's expected-goal value from MatchEvent and counts one chance under the event's
    /// byte value.
    /// </summary>
    public void AddChance(MatchEvent.SpielEventArt Welche)
    {
        AddXGoal(MatchEvent.GetXGoalWert(Welche));
        chancenArt[(int)((byte)Welche)]+=1; 
        
    }

    /// <summary>
    /// Undoes a chance by subtracting a fixed amount for the listed kinds; other kinds only
    /// decrement the counter.
    /// </summary>
    public void RemoveChance(MatchEvent.SpielEventArt Welche)
    {
        switch(Welche){
            case MatchEvent.SpielEventArt.Elfmeter: AddXGoal(-770); break;
            case MatchEvent.SpielEventArt.Ecke: AddXGoal(-70); break;
            case MatchEvent.SpielEventArt.EckeKopf: AddXGoal(-70); break;
            case MatchEvent.SpielEventArt.Freistoss: AddXGoal(-140); break;
            case MatchEvent.SpielEventArt.Zweikampf: AddXGoal(-180); break;
            case MatchEvent.SpielEventArt.Steilpass: AddXGoal(-180); break;
            case MatchEvent.SpielEventArt.Torschuss: AddXGoal(-200); break;
        }
        chancenArt[(int)((byte)Welche)]-=1;
    }

    /// <summary>
    /// Appends a new goal record; its own-team flag stays false unless the caller sets it.
    /// </summary>
    public void addTor(byte art ,byte torMinute,byte torSekunde, string spielername)
    {
        TorStat temp = new TorStat(art , torMinute , torSekunde , spielername);
        m_TorStats.Add(temp);
    }

    public void FilldSpieler(Spieler pSpieler)
    {
        dSpieler = pSpieler;
    }

    /// <summary>
    /// Goalkeeper grade starting at 3, where smaller values go with wins and saves. Sieg 1
    /// subtracts 0.25 and Sieg 2 adds 0.25, and each save subtracts 0.25. The shots on target not
    /// saved add 0.5 for each of the thresholds above 1, 2, 3, 5 and 7, and cards add 0.5 to 1.5.
    /// Example: 5 saves out of 8 shots on target gives 3 - 1.25 + 1.0 = 2.75, or 2.5 with Sieg 1.
    /// The result is clamped to 1..6.
    /// </summary>
    public float calcNoteTW(bool Pokal , bool Laenderspiel , int PTyp , int Sieg=0)
    {
        float boxer = 3;
        if(Sieg==1) {boxer=boxer-0.25f;} else if(Sieg==2) {boxer=boxer+0.25f;}
        for (int i = 0; i < m_Paraden; i++)
        {
            boxer=boxer - 0.25f;
        }
        if (m_aufsTor - m_Paraden > 1)
        { 
            boxer=boxer + 0.5f;
        }
        if (m_aufsTor - m_Paraden > 2)
        {
            boxer=boxer + 0.5f;
        }
        if (m_aufsTor - m_Paraden > 3)
        {
            boxer=boxer + 0.5f;
        }
        if (m_aufsTor - m_Paraden > 5)
        {
            boxer=boxer + 0.5f;
        }
        if (m_aufsTor - m_Paraden > 7)
        {
            boxer = boxer + 0.5f;
        }
        if (m_Strafe == Enums.Strafe.rot) { 
            boxer=boxer +1.5f;
        }
        else if (m_Strafe == Enums.Strafe.gelbrot) { 
            boxer=boxer +1f;
        }
        else if (m_Strafe == Enums.Strafe.gelb) { 
            boxer=boxer +0.5f;
        }

        if (boxer < 1) { boxer = 1f; }  if (boxer > 6) { boxer = 6f; }


        // A keeper with no recorded distance gets 1000 plus a random 100 to 1000 metres; this does
        // not affect the grade.
        if(m_Laufleistung==0) {
            int boxer2 = 1000;
            int TempRandom = RandN.GetZufallRange(100,1000);
            boxer2+=TempRandom;
            m_Laufleistung = (ushort)boxer2;
        }

        return(boxer);
    }

    /// <summary>
    /// Players who were not in the squad, only on the bench, or injured before the match get 7 and
    /// no distance, as long as NichtVonZeitung is true. With NichtVonZeitung false the grade is
    /// computed without that shortcut and is not reported to the player.
    /// </summary>
    public float calcNote(Spiel.Spiellaenge Spielende , bool Pokal , bool Laenderspiel , int PTyp , bool NichtVonZeitung=true , int Sieg=0)
    {
        if( ((m_wechsel==Enums.SpielPlatz.nichtimKader || m_wechsel==Enums.SpielPlatz.nuraufderBank || m_wechsel==Enums.SpielPlatz.vorSpielVerletzt) && NichtVonZeitung))
        {
            note = 7f; 
            AddLaufleistung(0);
            return(note);
        }
        wurdeVerletzt();
        // Goalkeepers take their grade straight from calcNoteTW, which skips the win, distance and
        // reporting steps below.
        if(dSpieler.GetPosEnum() == Enums.Spielfeldposition.Torwart) { note = calcNoteTW(Pokal,Laenderspiel,PTyp,Sieg); return(note); }
        GetZwischenNote();

        // A win subtracts 0.5; Sieg 2 adds 0.5 only when the grade is above 1.
        if(Sieg==1) {note=note-0.5f;} else if(Sieg==2 && note > 1) {note=note+0.5f;}

        
        if(m_Laufleistung==0) { GetLaufleistung(Spielende); }
        // Under 10000 metres adds 0.25 and over 12000 subtracts 0.25, so 11000 metres leaves the
        // grade unchanged.
        if(m_Laufleistung<10000) { note+=0.25f; } else if (m_Laufleistung>12000) { note-=0.25f; }

        if (note < 1) { note = 1f; }  if (note > 6) { note = 6f; }
        var pl = Game.getcurrentPlayer();
        var p = pl.m_NutzerSpieler;
        // Only the final, clamped grade is reported to the player.
        if(NichtVonZeitung && dSpieler != null) { dSpieler.SpielWerteventNote(note,Pokal,Laenderspiel,PTyp); }

        return(note);
    }

    /// <summary>
    /// Outfield grade before the win and distance adjustments, also stored in note. Example: 2
    /// chances add 0.25, a yellow card adds 0.5, one goal subtracts 1 and one assist subtracts
    /// 0.25, giving 3 + 0.25 + 0.5 - 1 - 0.25 = 2.5. With m_XGoals 1200, (int)2.4 = 2 is greater
    /// than 1 goal, so the grade becomes 2.75.
    /// </summary>
    public float GetZwischenNote()
    {
        note = 3;
        note += TempNotenBonus;
        if (m_Chancenanzahl >= 1)
        { 
            note += 0.25f;
        }
        if (m_Chancenanzahl > 3)
        { 
            note += 0.25f;
        }
        if (m_Chancenanzahl > 7)
        {
            note += 0.25f;
        }
        if (m_Chancenanzahl > 10)
        {
            note += 0.25f;
        }
        if (m_Chancenanzahl > 12)
        { 
            note += 0.25f;
        }

        // m_XGoals is stored in thousandths of a goal, so twice the expected goals, in whole goals,
        // are compared against the goal count.
        if ((int)(m_XGoals / 1000f * 2) > m_Toranzahl)
        {
            note += 0.25f;
        } 

        if (m_Strafe == Enums.Strafe.rot)
        { 
            note += 1.5f;
        }
        else if (m_Strafe == Enums.Strafe.gelbrot)
        { 
            note += 1.0f;
        }
        else if (m_Strafe == Enums.Strafe.gelb)
        { 
            note += 0.5f;
        }

        if (m_Abseits > 1)
        { 
            note += 0.25f;
        }
        if (m_Abseits > 3)
        { 
            note += 0.25f;
        }

        // Each goal subtracts a full grade point, whatever its type.
        foreach(TorStat tS in m_TorStats) {
            note -= 1f;
        }
        for (int i = 0; i < m_Assists; i++)
        {
            note -= 0.25f;
        }
        // Being taken off with fewer than two goals adds half a point.
        if(m_wechsel==Enums.SpielPlatz.wurdausgewechselt && m_TorStats.Count < 2) {note+=.5f; }

        if (note < 1) { note = 1f; }  if (note > 6) { note = 6f; }

        return(note);
    }

    /// <summary>
    /// Adds to the bonus rather than replacing it, so repeated calls stack until ResetSpielstats.
    /// </summary>
    public void SetNotenBonus(float Wert)
    {

        TempNotenBonus += Wert;
        
    }

    /// <summary>
    /// Distance is 9000 plus a random 100 to 4000 metres, scaled by the minutes played out of 90.
    /// Example: coming on at minute 60 with a random 3000 gives 12000 * 30 / 90 = 4000. Sent-off
    /// players are scaled by their later card minute, and players taken off or injured by their
    /// substitution minute.
    /// </summary>
    public void GetLaufleistung(Spiel.Spiellaenge Spielende)
    {
        int boxer = 0;
        int boxer2 = 0;
        if((m_wechsel==Enums.SpielPlatz.nichtimKader || m_wechsel==Enums.SpielPlatz.nuraufderBank)) { m_Laufleistung = 0; }
        else if(m_wechsel==Enums.SpielPlatz.wurdeeingewechselt) {
            boxer = 9000;
            boxer2 = RandN.GetZufallRange(100,4000);
            boxer+=boxer2;
            boxer*=(90-m_EinwechselZeit);
            boxer/=90;

            m_Laufleistung = (ushort)boxer;
        }
        else if(m_wechsel==Enums.SpielPlatz.aufdemFeld) {
            boxer = 9000;
            boxer2 = RandN.GetZufallRange(100,4000);
            boxer+=boxer2;
            if(m_Strafe == Enums.Strafe.rot)  { boxer*=(m_StrafeZeit[0]); boxer/=90;  }
            else if(m_Strafe == Enums.Strafe.gelbrot) {boxer*=(m_StrafeZeit[1]); boxer/=90;  }

            m_Laufleistung = (ushort)boxer;
        }
        else if(m_wechsel==Enums.SpielPlatz.wurdausgewechselt || wurdeVerletzt()) {
            boxer = 9000;
            boxer2 = RandN.GetZufallRange(100,4000);
            boxer+=boxer2;
            boxer*=(m_AuswechselZeit);
            boxer/=90;

            m_Laufleistung = (ushort)boxer;
        }
        else if(m_wechsel==Enums.SpielPlatz.Hinausgestellt) {
            int lastkarte = m_StrafeZeit[0];
            if(m_StrafeZeit[1] > m_StrafeZeit[0]) { lastkarte = m_StrafeZeit[1]; }
            boxer = 9000;
            boxer2 = RandN.GetZufallRange(100,4000);
            boxer+=boxer2;
            boxer*=lastkarte;
            boxer/=90;
            m_Laufleistung = (ushort)boxer; 
        }
        // Both checks can hit, so over 12000 metres costs 2 freshness; this happens before any
        // extra-time distance is added.
        if (m_Laufleistung > 10000) { if(dSpieler!=null){ dSpieler.SpielWerteventFrische(-1); }} 
        if (m_Laufleistung > 12000) { if(dSpieler!=null){ dSpieler.SpielWerteventFrische(-1); }}
        // In a match longer than normal, players still on the pitch or brought on get 2000 more
        // metres plus a random 100 to 2000.
        if(Spielende!=Spiel.Spiellaenge.normal) {
            if(m_wechsel==Enums.SpielPlatz.aufdemFeld || m_wechsel==Enums.SpielPlatz.wurdeeingewechselt ) {
                boxer2 = RandN.GetZufallRange(100,2000);
                m_Laufleistung+=2000; // Verlängerung gelaufen
                m_Laufleistung+=(ushort)boxer2; 
            }
        }
    }

    public void setNote(float newNote)
    {
        note = newNote;
    }

    /// <summary>
    /// Maps the grade to a whole number: 7 and 0 give 0, which means not graded. 1.6 gives 1
    /// because that test is inclusive, 2.75 gives 3, and 4.5 gives 5 because that test is
    /// exclusive.
    /// </summary>
    public int GetIntNote()
    {
        if(note==7.0f) { return(0); }
        if(note==0f) { return(0); }
        if (note <= 1.6) { return (1); }
        else if (note < 2.6) { return (2); }
        else if (note < 3.6) { return (3); }
        else if (note < 4.5) { return (4); }
        else if (note < 5.5) { return (5); }
        return (6);
    }

    /// <summary>
    /// The chance and goal counts returned by SaveByteAnzahl and SaveByteAnzahlLang bound the loops
    /// that follow. Each goal is saved as a nested coroutine, and Load reads everything back in
    /// this exact order.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    { 
        byte Anzahl = 0;
        LoadClass.SaveByte((byte)m_wechsel);
        LoadClass.SavesByte(m_EinwechselZeit);
        LoadClass.SavesByte(m_EinwechselNr);
        LoadClass.SavesByte(m_AuswechselZeit);
        LoadClass.SavesByte(m_AuswechselNr);

        LoadClass.SaveByte(m_Abseits);

        Anzahl = LoadClass.SaveByteAnzahl((byte)chancenArt.Length);
        for (int i = 0; i < Anzahl; i++)
        {
            LoadClass.SaveByte(chancenArt[i]);
        }
        LoadClass.SaveUInt((uint)m_Strafe);
        LoadClass.SavesByte(m_StrafeZeit[0]);
        LoadClass.SavesByte(m_StrafeZeit[1]);

        ushort zeile_anzahl=0;
        zeile_anzahl = LoadClass.SaveByteAnzahlLang(m_TorStats.Count);
        for (int i = 0; i < zeile_anzahl; i++)
        {
            yield return m_TorStats[i].Save(vers);
        }

        LoadClass.SaveFloat(m_Note);
        LoadClass.SaveByte(m_Torschuesse);
        LoadClass.SaveUShort(m_XGoals);
        LoadClass.SaveUShort(m_Laufleistung);
        LoadClass.SaveByte(m_Paraden);
        LoadClass.SaveByte(m_aufsTor);
        LoadClass.SaveByte((byte)m_FeldPosition);
        LoadClass.SaveByte(m_derAufstellungsSlot);
        LoadClass.SaveByte(m_Assists);
       yield return null;
    }

    /// <summary>
    /// Clears the goal list first, so loading into a used object does not add to old goals. Chance
    /// entries beyond the stored count keep their current values, and the linked player and grade
    /// bonus are not restored.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    { 
        m_TorStats.Clear();
        byte Anzahl = 0;
        byte temp = LoadClass.LadeByte("wechsel");
        m_wechsel = (Enums.SpielPlatz)temp;
        m_EinwechselZeit = LoadClass.LadesByte("wechselZeit");
        m_EinwechselNr = LoadClass.LadesByte("wechselNr");
        m_AuswechselZeit = LoadClass.LadesByte("wechselZeit");
        m_AuswechselNr = LoadClass.LadesByte("wechselNr");

        m_Abseits = LoadClass.LadeByte("m_Abseits");

        Anzahl = LoadClass.LadeByte("Lade chancenArt:");
        for (int i = 0; i < Anzahl; i++)
        {
            chancenArt[i]=LoadClass.LadeByte("chancenArt[i]");
        }
        uint tempUInt = LoadClass.LadeUInt("m_Strafe");
        m_Strafe = (Enums.Strafe)tempUInt;
        m_StrafeZeit[0]=LoadClass.LadesByte("m_StrafeZeit");
        m_StrafeZeit[1]=LoadClass.LadesByte("m_StrafeZeit");


        ushort zeile_anzahl=0;
        zeile_anzahl = LoadClass.LadeUShort("Lade m_TorStats:"+zeile_anzahl.ToString(),true);
        for (int i = 0; i < zeile_anzahl; i++)
        { 
            TorStat tempTorStat = new TorStat();
            yield return tempTorStat.Load(vers);
            m_TorStats.Add(tempTorStat);
        }

        note = LoadClass.LadeFloat("m_Note");
        m_Torschuesse = LoadClass.LadeByte("m_Torschuesse");
        m_XGoals = LoadClass.LadeUShort("m_XGoals",true);
        m_Laufleistung = LoadClass.LadeUShort("m_Laufleistung",true);
        m_Paraden = LoadClass.LadeByte("m_Paraden");
        m_aufsTor = LoadClass.LadeByte("m_aufsTor");
        byte tempByte2 = LoadClass.LadeByte("m_FeldPosition");
        // Position bytes above 100 are read as keine instead of being cast to the enum.
        if (tempByte2 > 100)
        {
            m_FeldPosition = Enums.Spielfeldposition.keine;
        }
        else
        {
            m_FeldPosition = (Enums.Spielfeldposition)tempByte2;
        }
        m_derAufstellungsSlot = LoadClass.LadeByte("m_derAufstellungsSlot");
        m_Assists = LoadClass.LadeByte("m_Assists");
       yield return null;
    }

    /// <summary>
    /// True only for a player outside the squad who still has absence time left; needs dSpieler
    /// set.
    /// </summary>
    public bool istVerletzt()
    {
        if(m_wechsel ==Enums.SpielPlatz.nichtimKader && dSpieler.m_Ausfalldauer>0)
        {
            return(true);
        }
        else
        {
            return(false);
        }
    }

    /// <summary>
    /// Gives the localized text for the participation state; any state not listed here, such as
    /// vorSpielVerletzt, gives an empty string.
    /// </summary>
    public string PositionString()
    {
        string ts = "";
        if(m_wechsel ==Enums.SpielPlatz.aufdemFeld || m_wechsel ==Enums.SpielPlatz.wurdeeingewechselt) { return(Sprache.Text(850)); }
        if(m_wechsel ==Enums.SpielPlatz.verletzt || m_wechsel ==Enums.SpielPlatz.VerletztnachWechsel) { return(Sprache.Text(854)); }
        if(m_wechsel ==Enums.SpielPlatz.Hinausgestellt || m_wechsel ==Enums.SpielPlatz.AusgewechseltNachHinausstellung) { return(Sprache.Text(1184)); }
        // Outside the squad, the text depends on whether the player still has absence time left.
        if(m_wechsel ==Enums.SpielPlatz.nichtimKader )
        {
            if(dSpieler.m_Ausfalldauer>0)
            {
                return(Sprache.Text(851));
            }
            else
            {
                return(Sprache.Text(852));
            }
        }
        
        if(m_wechsel ==Enums.SpielPlatz.nuraufderBank ) { return(Sprache.Text(853)); }
        if(m_wechsel ==Enums.SpielPlatz.wurdausgewechselt ) { return(Sprache.Text(855)); }
        return(ts);
    }
}
