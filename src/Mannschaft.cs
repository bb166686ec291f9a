/*
 * Models one club's squad: it holds the player list, the lineup, the co-trainer and two team mood
 * values, and serves both the match simulation and season management. During a match,
 * GetAktionsSpieler and GetChanceSpieler collect candidates from lineup slots and
 * SetWahrscheinlichkeit supplies per-candidate weights. GetResultSpieler and GetZufallSpieler then
 * draw players and remove each pick from the candidate list. Season and day routines forward to
 * every player, re-sort the squad, reassign shirt numbers and rebuild the leadership ranking,
 * whose UID list is saved and loaded separately from the squad parts. The market-value selectors
 * share the static sort setting of SpielerSortWerte, so each one sets it right before sorting.
 */
using Enums;
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Squad state lives in public fields that other code reads and writes directly. m_Verein must be
/// set before calling methods that read it, such as SpielerAddieren, GetBeste3Spieler and
/// ValidateSpielerAnzahl.
/// </summary>
public class Mannschaft {






    //#####################################
    //##############VARIABLEN##############

    /// <summary>
    /// Siegeswille der Mannschaft.
    /// </summary>
    public byte m_Siegeswille;
    /// <summary>
    /// Team mood, kept on the same scale as m_Siegeswille: it starts at 100, and ChangeStimmung
    /// moves it one point at a time and keeps it at or below 200.
    /// </summary>
    public byte m_Stimmung;
    /// <summary>
    /// Mannschaftsaufstellung.
    /// </summary>
    public MannschaftsAufstellung m_mannschaftsAufstellung;
    /// <summary>
    /// Ergebnis der Manndeckung
    /// </summary>
    public long m_Manndeckung;
    /// <summary>
    /// derzeitige Taktik.
    /// </summary>
    public ushort m_Taktik;
    /// <summary>
    /// der CO-Trainer
    /// </summary>
    public CoTrainer m_coTrainer;


    //##############VARIABLEN##############
    //#####################################





    //#####################################
    //############REFERENZEN###############

    /// <summary>
    /// Referenzobjekt auf Verein.
    /// </summary>
    public Verein m_Verein;
    /// <summary>
    /// kaderliste.
    /// </summary>
    public List<Spieler> m_Kader = new List<Spieler>();



    //#####################################
    //##############KONSTANTEN#############

    /// <summary>
    /// maximale Anzahl Spieler auf dem Feld
    /// </summary>
    public int s_maxAnzSpieler = 11;


    public Mannschaft()
    {
        // Passes this team to the co-trainer, so the co-trainer is created together with its
        // owning team.
        m_coTrainer = new CoTrainer(this);
        m_mannschaftsAufstellung = new MannschaftsAufstellung();

        // Both mood values start at the midpoint 100, where ChangeSiegeswille and ChangeStimmung
        // have their highest chance per step (100 - |100 - 100| = 100).
        m_Siegeswille = 100;
        m_Stimmung = 100;
        m_Taktik = 0;


        // Created here because LoadHierachie, SaveHierachie and calcMannschaftsHierachie all use
        // this list without a null check.
        mannschaftsHierachie = new List<uint>();
    }

    /// <summary>
    /// Static, so it is shared by every Mannschaft: Load and Save each add one per player
    /// processed, giving a running total across all teams.
    /// </summary>
    static public int SpielerCounter = 0;

    /// <summary>
    /// Set to true by trainieren; nothing in this class resets it.
    /// </summary>
    public bool hatTrainiert;

//#####################################################################################################
//#####################################################################################################
//Load Save

    public bool Load(bool ob_alles, byte Teil, int vers = 0)      //0
    {
        // Each call handles one part selected by Teil: 0 is the players, and 1 to 4 are co-trainer
        // data and a legacy tactics value. The reads take no offset, so the parts must be
        // requested in the order Save wrote them. Every path returns true.
        byte anz = 0;
        switch (Teil)
        {
            case 0:
                // Part 0 starts with a one-byte player count, and the loop reads exactly that many
                // player records.
                anz = (byte)LoadClass.LadeByte("");
                Deb.LogLaden("Lade Spieler - Spieler Anzahl:" + anz);
            for (var i = 0; i < anz; i++)
            {
                SpielerCounter++;
                // Players are appended to m_Kader without clearing it first, so loading into a
                // team that already has players adds to them.
                var spieler = new Spieler();
                spieler.Load(ob_alles, vers);
                m_Kader.Add(spieler);
            }

                break;

            case 1:
                m_coTrainer.Load(ob_alles, 0, vers);
                break;
            case 2:
                // The stored tactics value is read and discarded; this keeps the following fields
                // aligned with what Save writes in part 2.
                LoadClass.LadeUShort("", true);      //alte Taktik
                break;
            case 3:
                m_coTrainer.Load(ob_alles, 1, vers);  //CoTrainer - lade Trainername
                break;
            case 4:
                m_coTrainer.Load(ob_alles, 2, vers);  //CoTrainer - lade Flagge
                break;
        }
        return true;
    }
    public bool LoadSpielstand(int vers = 0)
    {
        // Game-state loading covers only the leadership ranking; the squad and the co-trainer come
        // in through Load.
        LoadHierachie();
        return true;
    }
    public void LoadHierachie()
    {
        byte anz = 0;
        // Clearing first makes the loaded UIDs replace the current ranking rather than extend it.
        // getKapitaen and the other getters later match these UIDs against m_Kader.
        mannschaftsHierachie.Clear();
        anz = (byte)LoadClass.LadeByte("");
        Deb.LogLaden("Lade Mannschaftshierachie Anzahl:" + anz);
        for (var i = 0; i < anz; i++)
        {
            mannschaftsHierachie.Add(LoadClass.LadeUInt("HierachieID"));
        }

    }
        public bool SaveSpielstand(int vers = 0)
    {
        SaveHierachie();
        return true;
    }
    public void SaveHierachie()
    {
        byte anz = 0;
        // The count written comes back from SaveByteAnzahl and also bounds the loop, so the number
        // of UIDs written matches the count that LoadHierachie reads.
        anz = (byte)LoadClass.SaveByteAnzahl(mannschaftsHierachie.Count);
        Deb.LogLaden("Speichere Mannschaftshierachie Anzahl:" + anz);
        for (var i = 0; i < anz; i++)
        {
            LoadClass.SaveUInt(mannschaftsHierachie[i]);
        }

    }
    public bool Save(bool ob_alles, byte Teil, int vers = 0)       //0
    {
        // Mirror of Load: each Teil writes the same fields, in the same layout, that the matching
        // Load part reads.
        byte anz = 0;

        switch (Teil)
        {
            case 0:
                // As in SaveHierachie, the loop runs to the count actually written, so the player
                // records match the count byte that Load part 0 reads.
                anz = anz = (byte)LoadClass.SaveByteAnzahl(m_Kader.Count);
                Deb.LogLaden("Speichere Spieler - Spieler Anzahl:" + anz);
                for (var i = 0; i < anz; i++)
                {
                    SpielerCounter++;
                    m_Kader[i].Save(ob_alles, vers);
                }
                break;

            case 1:
                m_coTrainer.Save(ob_alles, 0, vers);
                break;
            case 2:
                // A fixed value of 123 fills the tactics slot so that Load part 2 has a ushort to
                // skip; m_Taktik itself is not written.
                LoadClass.SaveUShort(123);  //alte Taktik
                break;
            case 3:
                m_coTrainer.Save(ob_alles, 1, vers);  //CoTrainer save Trainername
                break;
            case 4:
                m_coTrainer.Save(ob_alles, 2, vers);  //CoTrainer save Flagge
                break;
        }

        return true;
    }

    //#####################################################################################################
    //#####################################################################################################



    /// <summary>
    /// gibt den Torwart zurück. (Struktur = Slots[0].Spieler ist TW)
    /// </summary>
    /// <returns>torwart</returns>
    public Spieler GetTorwart()
    {
        // Slot 0 of the lineup is the goalkeeper; the match selectors below skip it by starting at
        // slot 1.
        return m_mannschaftsAufstellung.m_aufstellungsSlots[0].m_spieler;
    }

    /// <summary>
    /// setzt die Wahrscheinlichkeit für die Auswahl welcher Spieler in einem Event in Bewegung tritt.
    /// </summary>
    /// <param name="Wahrscheinlichkeit">Die Liste wo die Wahrscheinlichkeiten drinstehen</param>
    /// <param name="Art">die Art des derzeitigen Events</param>
    /// <param name="Angriff">ob die Mannschaft Im Angriff ist</param>
    public void SetWahrscheinlichkeit(ref List<int> Wahrscheinlichkeit, MatchEvent.SpielEventArt Art, bool Angriff)
    {
        // The list is cleared and refilled with one weight per candidate, in collection order:
        // weight i belongs to the i-th player the caller collected. Every set here sums to 100,
        // which matches the bound of 100 that GetResultSpieler passes to RandN.GetZufall.
        Wahrscheinlichkeit.Clear();
        // Attacking sets favour the first candidates heavily (up to 60 for the first one), while
        // defending sets are spread more evenly.
        if (Angriff)
        {
            switch (Art)
            {
                case MatchEvent.SpielEventArt.Ecke:
                    // Corners reuse the header weights through goto case; the defending side uses
                    // the same jump.
                    goto case MatchEvent.SpielEventArt.EckeKopf;
                case MatchEvent.SpielEventArt.Freistoss:
                    Wahrscheinlichkeit.Add(35);
                    Wahrscheinlichkeit.Add(30);
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(15);
                    break;
                case MatchEvent.SpielEventArt.Torschuss:
                    // Shot example: with candidates collected from slot 10 downward, slot 10 gets
                    // 40 and slot 9 gets 20. A roll of 45 passes 40 and falls under 60, so the
                    // second candidate is picked.
                    Wahrscheinlichkeit.Add(40);
                    Wahrscheinlichkeit.Add(20);
                    
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(10);
                    
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(5);
                    Wahrscheinlichkeit.Add(5);
                    break;
                case MatchEvent.SpielEventArt.Fehlpass:
                // Fehlpass shares the default set, which also catches any event kind that has no
                // case of its own.
                default:
                    Wahrscheinlichkeit.Add(60);
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(20);
                    break;
                case MatchEvent.SpielEventArt.Zweikampf:
                    Wahrscheinlichkeit.Add(50);
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(10);
                    break;
                case MatchEvent.SpielEventArt.Steilpass:
                    Wahrscheinlichkeit.Add(50);
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(10);
                    break;
                case MatchEvent.SpielEventArt.EckeKopf:
                    Wahrscheinlichkeit.Add(30);
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(5);
                    Wahrscheinlichkeit.Add(5);
                    Wahrscheinlichkeit.Add(5);
                    break;
            }
        }
        else
        {
            switch (Art)
            {
                case MatchEvent.SpielEventArt.Ecke:
                    goto case MatchEvent.SpielEventArt.EckeKopf;
                case MatchEvent.SpielEventArt.Freistoss:
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(10);
                    break;
                case MatchEvent.SpielEventArt.Torschuss:
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(5);
                    Wahrscheinlichkeit.Add(5);
                    break;
                case MatchEvent.SpielEventArt.Fehlpass:
                default:
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(10);
                    break;
                case MatchEvent.SpielEventArt.Zweikampf:
                    Wahrscheinlichkeit.Add(25);
                    Wahrscheinlichkeit.Add(25);
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(5);
                    Wahrscheinlichkeit.Add(5);
                    break;
                case MatchEvent.SpielEventArt.Steilpass:
                    Wahrscheinlichkeit.Add(25);
                    Wahrscheinlichkeit.Add(25);
                    Wahrscheinlichkeit.Add(25);
                    Wahrscheinlichkeit.Add(15);
                    Wahrscheinlichkeit.Add(5);
                    Wahrscheinlichkeit.Add(5);
                    break;
                case MatchEvent.SpielEventArt.EckeKopf:
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(20);
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(10);
                    Wahrscheinlichkeit.Add(5);
                    Wahrscheinlichkeit.Add(5);
                    break;
            }
        }
    }

    /// <summary>
    /// gibt den Spieler zurück, welche eine Aktion starten dürfen
    /// </summary>
    /// <param name="Angriff">ob die Mannschaft im Angriff ist</param>
    /// <param name="Anzahl">wie viele 'freie' Spieler werden gebraucht</param>
    /// <param name="matchE">das matchevent selbst</param>
    /// <param name="Heim">ob Heim oder Gast Aufstellung</param>
    /// <returns>Liste aus mehreren Spielern</returns>
    public List<Spieler> GetAktionsSpieler(bool Angriff, int Anzahl, MatchEvent matchE, bool Heim)
    {
        List<Spieler> LSpieler = new List<Spieler>();
        List<int> Wahrscheinlichkeit = new List<int>();
        List<Spieler> Erg = new List<Spieler>();
        // In single player the current user is the reference. In multiplayer the home or away user
        // replaces it, so the user-player checks look at the right side.
        Nutzer pNutzer = Game.getcurrentPlayer();
        Spieler S1 = null;
        Spieler S2 = null;

        if (Game.istMultiplayerSpiel)
        {
          if (Heim)
            pNutzer = Game.pNutzerHeim;
          else
            pNutzer = Game.pNutzerGast;
        }

        // No case changes control here; every event kind goes on to the code below.
        switch (matchE.Art)
        {
            case MatchEvent.SpielEventArt.Foul:
                break;
        }
        // The attacking side supplies the fouled or duelling players and the defending side
        // supplies the fouling ones; the returned list holds the two players the helper picked.
        if (Angriff)
        {
            GetGefoultenSpieler(ref S1, ref S2, pNutzer);
            LSpieler.Add(S1);
            LSpieler.Add(S2);
        }
        else
        {
            GetFoulendenSpieler(ref S1, ref S2, pNutzer);
            LSpieler.Add(S1);
            LSpieler.Add(S2);
        }

        return LSpieler;
    }

    /// <summary>
    /// Gibt die 2 gefoulten bzw im Zweikampf befindlichen Spieler zurüclk
    /// </summary>
    /// <param name="Spieler1">Spieler 1</param>
    /// <param name="Spieler2">Spieler 2</param>
    private void GetGefoultenSpieler(ref Spieler Spieler1, ref Spieler Spieler2, Nutzer pNutzer)
    {

        List<Spieler> LSpieler = new List<Spieler>();
        List<int> Wahrscheinlichkeit = new List<int>();

        // Ten weights for up to ten field slots; the first weight applies to the first ready
        // player found, which here is slot 10.
        Wahrscheinlichkeit.Add(20);
        Wahrscheinlichkeit.Add(20);
        Wahrscheinlichkeit.Add(20);
        Wahrscheinlichkeit.Add(10);
        Wahrscheinlichkeit.Add(10);
        Wahrscheinlichkeit.Add(5);
        Wahrscheinlichkeit.Add(5);
        Wahrscheinlichkeit.Add(5);
        Wahrscheinlichkeit.Add(3);
        Wahrscheinlichkeit.Add(3);

        // Walks slots 10 down to 1, leaving out slot 0 (the goalkeeper) and any slot whose
        // einsatzbereit check fails.
        for (int Slots = 10; Slots > 0; Slots--)
        {
            if (m_mannschaftsAufstellung.m_aufstellungsSlots[Slots].einsatzbereit())
            {
                LSpieler.Add(m_mannschaftsAufstellung.m_aufstellungsSlots[Slots].m_spieler);
            }
        }

        Spieler1 = null;
        // The user's own player can only be chosen when this team is the user's playing club.
        // NutzerspielerGefoult may return null, in which case the weighted draw decides.
        if (m_Verein == pNutzer.m_SpielVerein)
        {
            Spieler1 = NutzerspielerGefoult(LSpieler, Wahrscheinlichkeit, pNutzer);
        }
        if (Spieler1 == null)
        {
            // GetResultSpieler removes its pick from LSpieler, and so does GetZufallSpieler, so
            // the second player is drawn from the candidates that remain.
            Spieler1 = GetResultSpieler(LSpieler, Wahrscheinlichkeit);
        }
        // When the roll passes the weights of all collected players, which can happen if fewer
        // than ten are ready, a uniform random pick is used instead.
        if (Spieler1 == null)
            Spieler1 = GetZufallSpieler(LSpieler);
        Spieler2 = GetZufallSpieler(LSpieler);
    }

    /// <summary>
    /// gibt die 2 Fouldenden Spieler zurück
    /// </summary>
    /// <param name="Spieler1">Spieler 1</param>
    /// <param name="Spieler2">Spieler 2</param>
    private void GetFoulendenSpieler(ref Spieler Spieler1, ref Spieler Spieler2, Nutzer pNutzer)
    {

        List<Spieler> LSpieler = new List<Spieler>();
        List<int> Wahrscheinlichkeit = new List<int>();

        Wahrscheinlichkeit.Add(20);
        Wahrscheinlichkeit.Add(20);
        Wahrscheinlichkeit.Add(20);
        Wahrscheinlichkeit.Add(10);
        Wahrscheinlichkeit.Add(10);
        Wahrscheinlichkeit.Add(5);
        Wahrscheinlichkeit.Add(5);
        Wahrscheinlichkeit.Add(5);
        Wahrscheinlichkeit.Add(3);
        Wahrscheinlichkeit.Add(3);

        // Collects slots 1 to 9 in ascending order, so here the first weight applies to slot 1 and
        // slot 10 is never a candidate.
        for (int Slots = 1; Slots < 10; Slots++)
        {
            if (m_mannschaftsAufstellung.m_aufstellungsSlots[Slots].einsatzbereit())
            {
                LSpieler.Add(m_mannschaftsAufstellung.m_aufstellungsSlots[Slots].m_spieler);
            }
        }

        Spieler1 = null;
        // Same order as in GetGefoultenSpieler: first the user-player chance, then the weighted
        // draw, then the uniform fallback.
        if (m_Verein == pNutzer.m_SpielVerein)
        {
            Spieler1 = NutzerspielerFoul(LSpieler, Wahrscheinlichkeit, pNutzer);
        }
        if (Spieler1 == null)
        {
            Spieler1 = GetResultSpieler(LSpieler, Wahrscheinlichkeit);
        }
        if (Spieler1 == null)
            Spieler1 = GetZufallSpieler(LSpieler);
        Spieler2 = GetZufallSpieler(LSpieler);

    }

    /// <summary>
    /// Gibt die Liste mit den Spielern zurück, die im ChancenEvent in Bewegung treteten
    /// </summary>
    /// <param name="Angriff">ob die Mannschaft im Angriff ist</param>
    /// <param name="Anzahl">die Anzahl an 'freien' Spieler die gebraucht werden</param>
    /// <param name="Art">die Art des derzeitigen Events</param>
    /// <returns>List<Spieler></returns>
    public List<Spieler> GetChanceSpieler(bool Angriff, int Anzahl, MatchEvent.SpielEventArt Art, bool Heim)
    {
        List<Spieler> LSpieler = new List<Spieler>();
        List<int> Wahrscheinlichkeit = new List<int>();
        List<Spieler> Erg = new List<Spieler>();
        Nutzer pNutzer = Game.getcurrentPlayer();

        if (Game.istMultiplayerSpiel)
        {
            if (Heim)
                pNutzer = Game.pNutzerHeim;
            else
                pNutzer = Game.pNutzerGast;
        }

        if (Angriff)
        {
            // Penalties and free kicks take their shooter lists from the lineup; all other
            // attacking events collect field players from slot 10 downward.
            if (Art == MatchEvent.SpielEventArt.Elfmeter)
            {
                LSpieler = GetElfmeterschuetzen(false);
            }
            else if (Art == MatchEvent.SpielEventArt.Freistoss)
            {

                LSpieler = GetFreistossschuetzen();

            }
            else
            for (int Slots = 10; Slots > 0; Slots--)
            {
                    // The user's own player is never a candidate on this path, and collection
                    // stops once Anzahl players have been gathered.
                    if (m_mannschaftsAufstellung.m_aufstellungsSlots[Slots].m_spieler != pNutzer.m_NutzerSpieler)
                        LSpieler.Add(m_mannschaftsAufstellung.m_aufstellungsSlots[Slots].m_spieler);

                    if (LSpieler.Count == Anzahl)
                    {
                        break;
                    }
            }
            // A shootout attack gets no weights, because its shooter comes from the shootout order
            // below.
            if (Art != MatchEvent.SpielEventArt.ElfmeterSO)
            {
                SetWahrscheinlichkeit(ref Wahrscheinlichkeit, Art, Angriff);
            }
            
        }
        else
        {
            // Defending candidates are collected from slot 1 upward, so the first weight applies
            // to slot 1 rather than slot 10.
            for (int Slots = 1; Slots <= 10; Slots++)
            {
                if (m_mannschaftsAufstellung.m_aufstellungsSlots[Slots].m_spieler != pNutzer.m_NutzerSpieler)
                    LSpieler.Add(m_mannschaftsAufstellung.m_aufstellungsSlots[Slots].m_spieler);

                if (LSpieler.Count == Anzahl)
                {
                    break;
                }
            }
            SetWahrscheinlichkeit(ref Wahrscheinlichkeit, Art, Angriff);
        }

        // Only a shootout attack skips the weighted draw; the next shooter comes from the shootout
        // state for the home or away side. The single & evaluates both bools and gives the same
        // result as &&.
        if ((Art == MatchEvent.SpielEventArt.ElfmeterSO)&(Angriff))
            Erg.Add(SC_LiveSpiel_SM.instance.elferschiesse.GetNextSchuetzen(Heim));
        else
        {
            // Makes one weighted pick, then uniform picks from the remaining candidates until Erg
            // holds Anzahl entries; for example, Anzahl 3 gives one weighted player and two random
            // ones.
            Erg.Add(GetResultSpieler(LSpieler, Wahrscheinlichkeit));

            for (int i = Erg.Count; i < Anzahl; i++)
            {
                Erg.Add(GetZufallSpieler(LSpieler));
            }
        }
        return Erg;
    }

    public void ResetSpielStats()
    {
        for (int i = 0; i < m_Kader.Count; i++)
        {
            Spieler pSpieler = m_Kader[i];
            // Null entries in the squad are skipped; every other player's match statistics are
            // reset.
            if (pSpieler != null)
            {
                pSpieler.spielStats.ResetSpielstats();
            }
        }
    }

    /// <summary>
    /// Gibt den Spieler anhand der übergebenen Wahrscheinlichkeiten zurück
    /// </summary>
    /// <param name="dSpieler">Spielerliste</param>
    /// <param name="Wahrscheinlichkeit">Wahrscheinlichkeitsliste</param>
    /// <returns>Spieler</returns>
    public Spieler GetResultSpieler(List<Spieler> dSpieler, List<int> Wahrscheinlichkeit)
    {
        // Cumulative weighting: the roll is compared against running sums of the weights. With
        // weights 20, 20, 20 and a roll of 45, the sums are 20, 40 and 60, so index 2 is returned
        // and removed from dSpieler. If the roll passes the summed weights of all dSpieler.Count
        // entries, null is returned. Wahrscheinlichkeit needs at least as many entries as the loop
        // reaches.
        int Ergebnis = RandN.GetZufall(100);
        int Zwischenergebnis = 0;
        for (int i = 0; i < dSpieler.Count; i++)
        {
            Zwischenergebnis += Wahrscheinlichkeit[i];
            if (Ergebnis < Zwischenergebnis)
            {
                Spieler pSpieler = dSpieler[i];
                dSpieler.RemoveAt(i);
                return pSpieler;
            }
        }

        return null;
    }

    /// <summary>
    /// gibt den Spieler bei einem FoulEvent zurück
    /// </summary>
    /// <param name="dSpieler">Spielerliste</param>
    /// <param name="Wahrscheinlichkeit">Wahrscheinlichkeitsliste</param>
    /// <returns>Spieler</returns>
    public Spieler NutzerspielerFoul(List<Spieler> dSpieler, List<int> Wahrscheinlichkeit, Nutzer pNutzer)
    {
        // Rolls against a bound of 10000. The user's player is chosen only while on the pitch, and
        // only when the roll falls under TickerNutzerFoul times the hardness setting plus the
        // Fouls character effect. For example, if that product is 300 and the effect is 50, rolls
        // below 350 pick the user. The candidate list is not touched, so the user's player is not
        // removed from it.
        int Ergebnis = RandN.GetZufall(10000);
        if (pNutzer.m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld)
        {
            int seinWert = Charakter_H.GetCharakterWirkung(Enums.attribut.Fouls, pNutzer);
            int Zwischenergebnis = SC_SettingSpiel.TickerNutzerFoul * (int)pNutzer.spielverhalten.m_HaerteEinstellung + seinWert;
            if (Ergebnis < Zwischenergebnis)
            {
                return pNutzer.m_NutzerSpieler;
            }
        }

        return null;
    }

    /// <summary>
    /// gibt den Spieler bei einem getFoulten Event zurück
    /// </summary>
    /// <param name="dSpieler">Spielerliste</param>
    /// <param name="Wahrscheinlichkeit">Wahrscheinlichkeitsliste</param>
    /// <returns>Spieler</returns>
    public Spieler NutzerspielerGefoult(List<Spieler> dSpieler, List<int> Wahrscheinlichkeit, Nutzer pNutzer)
    {
        // Same scheme as NutzerspielerFoul, but it uses TickerNutzerGefoult, the fouls setting and
        // the FoulOpfer character effect.
        int Ergebnis = RandN.GetZufall(10000);
        if (pNutzer.m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld)
        {
            int seinWert = Charakter_H.GetCharakterWirkung(Enums.attribut.FoulOpfer, pNutzer);
        int Zwischenergebnis = SC_SettingSpiel.TickerNutzerGefoult * (int)pNutzer.spielverhalten.m_FoulsEinstellung + seinWert;
        if (Ergebnis < Zwischenergebnis)
        {
            return pNutzer.m_NutzerSpieler;
        }
        }

        return null;
    }

    /// <summary>
    /// gibt einen zufälligen Spieler aus der Liste zurück
    /// </summary>
    /// <param name="dSpieler">Spielerliste</param>
    /// <returns>Spieler</returns>
    public Spieler GetZufallSpieler(List<Spieler> dSpieler)
    {
        // The index is drawn before the empty check and is used only when the list has entries;
        // the pick is removed, so repeated calls never return the same list entry twice.
        int Ergebnis = RandN.GetZufall(dSpieler.Count);

        Spieler pSpieler = null;
        // For an empty list it falls back to the first ready lineup slot from 1 upward (the
        // goalkeeper is excluded). That player is logged as an emergency player and is not removed
        // from anything. If no slot qualifies, the result is null.
        if (dSpieler.Count == 0)
        {
            for (int Slots = 1; Slots < m_mannschaftsAufstellung.m_aufstellungsSlots.Count; Slots++)
            {
                if (m_mannschaftsAufstellung.m_aufstellungsSlots[Slots].einsatzbereit())
                {
                    Spieler tempSpieler = m_mannschaftsAufstellung.m_aufstellungsSlots[Slots].m_spieler;
                    if (tempSpieler != null)
                    {
                        Debug.Log("Notfallspieler " + tempSpieler.GetNameGekuerzt(29, false));
                        return tempSpieler;
                    }
                }
            }
        }
        else
        {
            pSpieler = dSpieler[Ergebnis];
            dSpieler.RemoveAt(Ergebnis);
        }

        return pSpieler;
    }

    /// <summary>
    /// Diese Methode sucht aus der Mannschaft einen Spieler der sich am ehesten im Marktwert
    /// bzw. in der Spielstärke am ähnlichsten ist.
    /// </summary>
    /// <param name="mitNutzer">soll der Nutzer Spieler mitbetrachtet werden</param>
    /// <param name="WSpieler">Spieler der verglichen werden soll</param>
    /// <param name="TauschSpieler">gibt den gefundenen Spieler zurück</param>
    public int GetSpielerFuerMarktWert(bool mitNutzer, Spieler WSpieler, ref Spieler TauschSpieler)
    {
        // The large start value lets any real difference replace it; players controlled by the
        // user are left out through Game.istNutzerSpieler.
        int Differenz = 1000000000;
        List<Spieler> TSpieler = new List<Spieler>();
        Spieler S1 = null;
        Spieler GSpieler = null;
        int Wert = 0;
        int DiffZaehler = Differenz;

        for (int i = 0; i < this.m_Kader.Count; i++)
        {
            S1 = m_Kader[i];

            if (!Game.istNutzerSpieler(S1))
            {
                TSpieler.Add(S1);
            }
        }

        Wert = WSpieler.GetMarktWert();
        DiffZaehler = Differenz;

        for (int i = 0; i < TSpieler.Count; i++)
        {
            S1 = TSpieler[i];
            DiffZaehler = Mathf.Abs(Wert - S1.GetMarktWert());

            // Strict < keeps the first squad player among ties. The method returns the smallest
            // absolute market-value gap: a target of 500 against squad values 420 and 560 gives 60
            // and picks the player worth 560.
            if (DiffZaehler < Differenz)
            {
                GSpieler = S1;
                Differenz = DiffZaehler;
            }
        }

        if (GSpieler != null)
        {
            TauschSpieler = GSpieler;
            return Differenz;
        }

        TauschSpieler = null;

        return TauschSpieler.GetMarktWert();
    }

    /// <summary>
    /// holt den Spieler mit dem schlechtesten Markwert von der Mannschaft
    /// </summary>
    /// <param name="mitNutzer">soll der Nutzer Spieler mitbetrachtet werden</param>
    /// <param name="S1">der gefundene Spieler</param>
    public void GetSchlechtestenSpieler(bool mitNutzer, ref Spieler S1)
    {
        List<Spieler> TSpieler = new List<Spieler>();
        Spieler GSpieler = null;


        for (int i = 0; i < this.m_Kader.Count; i++)
        {
            GSpieler = m_Kader[i];

            // Only players not controlled by the user are ranked.
            if (!Game.istNutzerSpieler(GSpieler))
            {
                TSpieler.Add(GSpieler);
            }
        }

        SpielerSortWerte compFSpieler = new SpielerSortWerte();
        // SpielerSortWerte.typ is static, so it must be set right before each Sort.
        // calcMannschaftsHierachie sets it to a different criterion, and a stale value would sort
        // by the wrong measure.
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Marktwert;
        TSpieler.Sort(compFSpieler);

        // Takes the player at the end of the sorted list; S1 keeps the caller's value when there
        // is no non-user player.
        if (TSpieler.Count > 0)
        {
            S1 = TSpieler[TSpieler.Count - 1];
        }
    }

    /// <summary>
    /// holt die 3 besten Spieler von der Mannschaft
    /// </summary>
    /// <param name="mitNutzer">soll der Nutzer Spieler mitbetrachtet werden</param>
    /// <param name="S1">Spieler 1</param>
    /// <param name="S2">Spieler 2</param>
    /// <param name="S3">Spieler 3</param>
    public void GetBeste3Spieler(bool mitNutzer, ref Spieler S1, ref Spieler S2, ref Spieler S3)
    {
        List<Spieler> TSpieler = new List<Spieler>();
        Spieler GSpieler = null;


        for (int i = 0; i < this.m_Kader.Count; i++)
        {
            GSpieler = m_Kader[i];

            // Besides user players, those that the club's transfer info flags as newly retiring
            // are also left out; m_Verein must be set.
            if (!Game.istNutzerSpieler(GSpieler) && !(this.m_Verein.transferinfos.IstimRuhestandNeu(GSpieler)))
            {
                TSpieler.Add(GSpieler);
            }
        }

        SpielerSortWerte compFSpieler = new SpielerSortWerte();
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Marktwert;
        TSpieler.Sort(compFSpieler);

        // Takes the first three entries of the sorted list; any ref beyond the available count
        // keeps whatever the caller passed in.
        if (TSpieler.Count > 0)
        {
            S1 = TSpieler[0];
        }
        if (TSpieler.Count > 1)
        {
            S2 = TSpieler[1];
        }
        if (TSpieler.Count > 2)
        {
            S3 = TSpieler[2];
        }
    }

    /// <summary>
    /// holt die 3 schlechtesten Spieler von der Mannschaft
    /// </summary>
    /// <param name="mitNutzer">soll der Nutzer Spieler mitbetrachtet werden</param>
    /// <param name="S1">Spieler 1</param>
    /// <param name="S2">Spieler 2</param>
    /// <param name="S3">Spieler 3</param>
    public void GetSchlechteste3Spieler(bool mitNutzer, ref Spieler S1, ref Spieler S2, ref Spieler S3)
    {
        List<Spieler> TSpieler = new List<Spieler>();
        Spieler GSpieler = null;


        for (int i = 0; i < this.m_Kader.Count; i++)
        {
            GSpieler = m_Kader[i];

            if (!Game.istNutzerSpieler(GSpieler) && !(this.m_Verein.transferinfos.IstimRuhestandNeu(GSpieler)))
            {
                TSpieler.Add(GSpieler);
            }
        }

        SpielerSortWerte compFSpieler = new SpielerSortWerte();
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Marktwert;
        TSpieler.Sort(compFSpieler);

        // Mirror of GetBeste3Spieler from the other end: S1 is the last entry, S2 the one before
        // it, and S3 the one before that.
        if (TSpieler.Count > 0)
        {
            S1 = TSpieler[TSpieler.Count - 1];
        }
        if (TSpieler.Count > 1)
        {
            S2 = TSpieler[TSpieler.Count - 2];
        }
        if (TSpieler.Count > 2)
        {
            S3 = TSpieler[TSpieler.Count - 3];
        }
    }

    /// <summary>
    /// holt die 3 mittleren Spieler von der Mannschaft
    /// </summary>
    /// <param name="mitNutzer">soll der Nutzer Spieler mitbetrachtet werden</param>
    /// <param name="S1">Spieler 1</param>
    /// <param name="S2">Spieler 2</param>
    /// <param name="S3">Spieler 3</param>
    public void GetMittlere3Spieler(bool mitNutzer, ref Spieler S1, ref Spieler S2, ref Spieler S3)
    {
        List<Spieler> TSpieler = new List<Spieler>();
        Spieler GSpieler = null;


        for (int i = 0; i < this.m_Kader.Count; i++)
        {
            GSpieler = m_Kader[i];

            if (!Game.istNutzerSpieler(GSpieler) && !(this.m_Verein.transferinfos.IstimRuhestandNeu(GSpieler)))
            {
                TSpieler.Add(GSpieler);
            }
        }

        SpielerSortWerte compFSpieler = new SpielerSortWerte();
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.Marktwert;
        TSpieler.Sort(compFSpieler);

        // Middle index example: 7 eligible players give zahl 3, so S1 is entry 3, S2 is entry 2
        // and S3 is entry 4. With 2 players zahl is 1, giving S1 as entry 1 and S2 as entry 0.
        int zahl = TSpieler.Count / 2;

        // This null is overwritten below whenever at least one player exists, so it only stays for
        // an empty list.
        if (zahl < 2)
        {
            S1 = null;
        }

        if (TSpieler.Count > 0)
        {
            S1 = TSpieler[zahl];
        }
        if (TSpieler.Count > 1)
        {
            S2 = TSpieler[zahl - 1];
        }
        if (TSpieler.Count > 2)
        {
            S3 = TSpieler[zahl + 1];
        }
    }








    /// <summary>
    /// holt den durchschnittlichen Staerkewert von der Mannschaft
    /// </summary>
    public float GetStaerkeDurchschnitt()
    {
        int x, y;
        x = 0;
        y = this.m_Kader.Count;
        int ges = 0;
        Spieler pSpieler;
        float Durchschnitt;
        // Each strength is cast to int before summing, which drops any fraction; the sum is then
        // divided as a float by the squad size. Strengths of 6.9 and 7.9 would give (6 + 7) / 2 =
        // 6.5. An empty squad returns 0 before the division.
        for (x = 0; x < y; x++)
        {
            pSpieler = m_Kader[x];
            ges += (int)pSpieler.m_Staerke;
        }

        if (y == 0)
        {
            return 0;
        }
        Durchschnitt = (float)ges / (float)m_Kader.Count;
        return Durchschnitt;
    }

    /// <summary>
    /// holt den durchschnittlichen Staerkewert von der Mannschaft NUR STÜRMER
    /// </summary>
    public float GetStaerkeDurchschnittAngriff()
    {
        int anzahl = 0;
        int x, y;
        x = 0;
        y = this.m_Kader.Count;
        int ges = 0;
        Spieler pSpieler;
        float Durchschnitt;
        for (x = 0; x < y; x++)
        {
            pSpieler = m_Kader[x];

            // Only players whose istSturm check is true are counted, and the divisor is their
            // number rather than the squad size; with no strikers the result is 0.
            if (pSpieler.istSturm())
            {
                ges += (int)pSpieler.m_Staerke;
                anzahl++;
            }

        }

        if (y == 0 || anzahl == 0)
        {
            return 0;
        }
        Durchschnitt = (float)ges / (float)anzahl;
        return Durchschnitt;
    }


    /// <summary>
    /// holt das durchschnittliche Lebensalter von der Mannschaft
    /// </summary>
    public float GetAlterDurchschnitt()
    {
        int x, y;
        x = 0;
        y = this.m_Kader.Count;
        int ges = 0;
        Spieler pSpieler;
        float Durchschnitt;
        // Average age over the whole squad as a float: ages 20, 25 and 31 give 76 / 3 ≈ 25.33.
        for (x = 0; x < y; x++)
        {
            pSpieler = m_Kader[x];
            ges += (int)pSpieler.GetAlter();
        }

        if (y == 0)
        {
            return 0;
        }
        Durchschnitt = (float)ges / (float)m_Kader.Count;
        return Durchschnitt;
    }

    /// <summary>
    /// holt den durchschnittlichen Marktwert von der Mannschaft
    /// </summary>
    public int GetMarktwertDurchschnitt()
    {
        int x, y;
        x = 0;
        y = this.m_Kader.Count;
        int ges = 0;
        int Durchschnitt;
        Spieler pSpieler;
        for (x = 0; x < y; x++)
        {
            pSpieler = m_Kader[x];
            ges += (int)pSpieler.GetMarktWert();
        }

        if (y == 0)
        {
            return 0;
        }
        // Integer average, so the division truncates: market values 100, 100 and 101 give 301 / 3
        // = 100.
        Durchschnitt = (ges / m_Kader.Count);
        return Durchschnitt;
    }

    /// <summary>
    /// holt den Gesamtmarktwart von der Mannschaft
    /// </summary>
    public int GetMarktwertGesamt()
    {
        int x, y;
        x = 0;
        y = this.m_Kader.Count;
        int ges = 0;
        Spieler pSpieler;
        for (x = 0; x < y; x++)
        {
            pSpieler = m_Kader[x];
            // Sum of market values as an int; an empty squad returns 0.
            ges += pSpieler.GetMarktWert();
        }

        if (y == 0)
        {
            return 0;
        }
        return ges;
    }

    /// <summary>
    /// holt die Gesamtzahl der Follower von der Mannschaft
    /// </summary>
    public int GetFollowerGesamt()
    {
        int x, y;
        x = 0;
        y = this.m_Kader.Count;
        int ges = 0;
        Spieler pSpieler;
        for (x = 0; x < y; x++)
        {
            pSpieler = m_Kader[x];
            // Adds each player's m_FollowerTSD cast to int.
            ges += (int)pSpieler.m_FollowerTSD;
        }

        if (y == 0)
        {
            return 0;
        }
        return ges;
    }



    /// <summary>
    /// holt den durchschnittlichen Abwehrwert von der Mannschaft
    /// </summary>
    public float GetStaerkeDurchschnittAbwehr()
    {
        int x, y;
        x = 0;
        y = this.m_mannschaftsAufstellung.m_aufstellungsSlots.Count;
        int ges = 0;
        bool abwehr;
        Spieler pSpieler;
        float Durchschnitt;
        int spielerZahlInAbwehr = 0;
        // Iterates lineup slots, not the squad: only slots that pass the istAbwehr check and hold
        // a player are counted.
        for (x = 0; x < y; x++)
        {
            abwehr = m_mannschaftsAufstellung.m_aufstellungsSlots[x].istAbwehr();
            if (abwehr)
            {
                pSpieler = m_mannschaftsAufstellung.m_aufstellungsSlots[x].m_spieler;
                if (pSpieler != null)
                {
                    spielerZahlInAbwehr++;
                    ges += (int)pSpieler.m_Staerke;

                }

            }
        }

        if (y == 0)
        {
            return 0;
        }
        // A divisor of at least 1 makes a lineup without defenders return 0 instead of dividing by
        // zero.
        if (spielerZahlInAbwehr == 0)
            spielerZahlInAbwehr = 1;

        Durchschnitt = (float)ges / (float)spielerZahlInAbwehr;
        return Durchschnitt;
    }

    /// <summary>
    /// sortiert die Mannschaftsliste
    /// TW-Vert-Mi-Sturm
    /// </summary>
    public void SortMannschaft()
    {
        List<byte> anhangListe = new List<byte>();
        List<Spieler> NMannschaft = new List<Spieler>();
        Spieler pSpieler;
        int i = 0;
        int j;
        int MannschaftsLaenge;

        MannschaftsLaenge = m_Kader.Count;

        anhangListe.Clear();

        for (i = 0; i < MannschaftsLaenge; i++)
        {
            anhangListe.Add((byte)i);
        }

        // Builds a new list grouped by main position 0 through 8 in ascending order, which gives
        // the TW-Vert-Mi-Sturm order.
        for (i = 0; i < 9; i++)
        {
            // The backward pass over the remaining indices puts players of the same position in
            // reverse squad order: A then B (both position 2) becomes B then A. Only main
            // positions 0 to 8 are carried into the sorted squad.
            for (j = anhangListe.Count - 1; j >= 0; j--)
            {
                pSpieler = m_Kader[anhangListe[j]];

                if (pSpieler.m_HauptPosition == i)
                {
                    NMannschaft.Add(pSpieler);
                    anhangListe.RemoveAt(j);
                }
            }
        }

        anhangListe.Clear();
        for (i = 0; i < MannschaftsLaenge; i++)
        {
            anhangListe.Add((byte)i);
        }

        for (i = 0; i < MannschaftsLaenge; i++)
        {
            pSpieler = m_Kader[i];
            for (j = NMannschaft.Count - 1; j >= 0; j--)
            {
                if (pSpieler == NMannschaft[j])
                {
                    anhangListe[i] = (byte)j;
                    break;
                }
            }
        }

        // Clear empties the old list object before the field switches to the new one, so any code
        // still holding the old reference sees an empty list.
        this.m_Kader.Clear();
        this.m_Kader = NMannschaft;
    }


    /// <summary>
    /// Berechnet anhang der Mannschaftsaufstellung den Mannschaftswert aus
    /// </summary>
    public float GetMannschaftsWert()
    {
        // Picks the strongest player for each main position 0 to 6 as the base, ranks the others
        // by value in zusatz, and sums the base players at full value and the bench players at
        // half or quarter weight.
        List<byte> aufstellung = new List<byte>();
        List<byte> zusatz = new List<byte>();

        List<ushort> gesamtwerte = new List<ushort>();


        bool einreihen;
        int i, mannschaftsListenLaenge, a, zusatzLaenge, n;
        byte p;

        ushort erg = 0;

        mannschaftsListenLaenge = m_Kader.Count;
        i = 0;

        // aufstellung holds, per position, the squad index plus 1 of the current holder, where 0
        // is read as no holder. gesamtwerte holds strength times ten as a ushort, so a strength of
        // 7.3 becomes 73.
        ListH.MakeList(aufstellung, 7);
        ListH.MakeList(gesamtwerte, mannschaftsListenLaenge);

        Spieler pSpieler;

        for (; i < mannschaftsListenLaenge; i++)
        {
            pSpieler = m_Kader[i];

            gesamtwerte[i] = (ushort)(pSpieler.m_Staerke * 10);


        }

        i = 0;

        for (; i < mannschaftsListenLaenge; i++)
        {
            pSpieler = m_Kader[i];
            p = pSpieler.m_HauptPosition;
            // Players with main position 7 or higher neither hold a base position nor enter
            // zusatz.
            if (p < 7)
            {
                if (aufstellung[p] != 0)
                {
                    // A newcomer weaker than the holder goes into zusatz before the first entry
                    // with a lower value, keeping zusatz in descending order: values 80 and 60
                    // with a newcomer of 70 give 80, 70, 60.
                    if (gesamtwerte[aufstellung[p] - 1] > gesamtwerte[i])
                    {
                        //noch einrechnen Spieler erg Zusatzliste einreihen
                        zusatzLaenge = zusatz.Count;
                        a = 0;
                        einreihen = false;
                        for (; a < zusatzLaenge; a++)
                        {
                            if (gesamtwerte[zusatz[a]] < gesamtwerte[i])
                            {
                                zusatz.Insert(a, (byte)i);
                                einreihen = true;
                                break;
                            }
                        }

                        if (!einreihen)
                        {
                            zusatz.Add((byte)i);
                        }
                    }
                    else
                    {
                        // Otherwise the newcomer takes over the position and the displaced holder
                        // moves into zusatz.
                        zusatzLaenge = zusatz.Count;
                        a = 0;
                        einreihen = false;
                        for (; a < zusatzLaenge; a++)
                        {
                            if (gesamtwerte[aufstellung[p] - 1] > zusatz[a])
                            {
                                zusatz.Insert(a, (byte)(aufstellung[p] - 1));
                                einreihen = true;
                                break;
                            }
                        }

                        if (!einreihen)
                        {
                            zusatz.Add((byte)(aufstellung[p] - 1));
                        }

                        aufstellung[p] = (byte)(i + 1);
                    }
                }
                else
                {
                    aufstellung[p] = (byte)(i + 1);
                }
            }
        }
        n = 0;
        i = 0;
        // The loop covers the base positions plus every bench entry; n counts the contributions
        // added so far.
        a = Spieler.cGrundPositionen + zusatz.Count;

        for (; i < a; i++)
        {
            if (i < Spieler.cGrundPositionen)
            {
                if (aufstellung[i] != 0)
                {
                    erg += gesamtwerte[aufstellung[i] - 1];
                    n++;
                }
            }
            else
            {
                // Bench entries add half their value (>> 1) until n reaches cGrundPositionen + 5,
                // then a quarter (>> 2) until n reaches cGrundPositionen + 7, after which the loop
                // stops. With every base position filled, that means five bench players at half
                // and two at a quarter; a value of 64 adds 32 or 16.
                if (n < (Spieler.cGrundPositionen + 5))
                {
                    erg += (ushort)(gesamtwerte[zusatz[i - Spieler.cGrundPositionen]] >> 1);
                    n++;
                }
                else
                {
                    if (n >= (Spieler.cGrundPositionen + 7))
                        break;
                    else
                    {
                        erg += (ushort)(gesamtwerte[zusatz[i - Spieler.cGrundPositionen]] >> 2);
                        n++;
                    }
                }
            }
        }


        // Dividing by 10 undoes the scaling in gesamtwerte, so a total of 845 returns 84.5.
        return (erg / 10.0f);
    }

    public void AufgabenVerteilen()
    {

    }

    /// <summary>
    /// gibt die Mentalitätsdruchschnitt von der Mannschaft zurück
    /// </summary>
    public int GetMentalDurchschnitt()
    {
        int i, y;
        i = 0;
        y = m_Kader.GetSize();
        Spieler pSpieler;
        int erg = 0;
        // Integer average of each player's mental-strength training value; the sum is divided only
        // for a non-empty squad, so an empty squad returns 0.
        for (i = 0; i < y; i++)
        {
            pSpieler = m_Kader.GetAt(i);
            erg += pSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.MentaleStaerke);
        }
        if (y > 0)
        {
            erg = erg / y;
        }

        return erg;
    }

    /// <summary>
    /// gibt die Frischedruchschnitt von der Mannschaft zurück
    /// </summary>
    public int GetFrischeDurchschnitt()
    {
        int i, y;
        int erg = 0;
        Spieler pSpieler;
        y = m_Kader.GetSize();
        // Fitness average with integer division: 70, 71 and 72 give 213 / 3 = 71. An empty squad
        // returns 0.
        for (i = 0; i < y; i++)
        {
            pSpieler = m_Kader.GetAt(i);

            erg += pSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness);
        }
        if (y == 0) { return 0; }
        erg = erg / m_Kader.GetSize();
        return erg;
    }

    /// <summary>
    /// gibt den Konditionsdurchschnitt von der Mannschaft zurück
    /// </summary>
    public int GetKonditionDurchschnitt()
    {
        int i, y;
        int erg = 0;
        Spieler aSpieler;
        y = m_Kader.GetSize();
        // Same pattern as GetFrischeDurchschnitt, using the physical-strength training value.
        for (i = 0; i < y; i++)
        {
            aSpieler = m_Kader.GetAt(i);
            erg += aSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.PhysisKraft);
        }
        if (y == 0) { return 0; }
        erg = erg / m_Kader.GetSize();
        return erg;
    }

    /// <summary>
    /// ändert den Siegenwillen anhand von vergleichender Stärke (bekommt Ergebnis)
    /// </summary>
    public void ChangeSiegeswille(int change)
    {
        // Applies |change| single-point steps, each succeeding with a chance of wahrscheinlichkeit
        // percent, so the real shift is random and at most |change|.
        int multi = 0, aktChange = 0, ende = 0, wahrscheinlichkeit = 0, lokZ = m_Siegeswille;

        // lokZ is the starting value capped at 200 and is used as the reset value below.
        if (m_Siegeswille > 200) lokZ = 200;

        if (change == 0) return;

        if (change < 0) multi = -1;
        else multi = 1;

        ende = System.Math.Abs(change);

        aktChange = 0;

        // The chance falls with distance from 100: a value of 100 gives 100, 60 or 140 give 60,
        // and 200 gives 0.
        wahrscheinlichkeit = 100 - System.Math.Abs(100 - m_Siegeswille);

        //wenn im Bereich 75%<->125% die Wahrscheinlichkeit auf 75% festlegen
        if (wahrscheinlichkeit < 75)
        {
            // A move back toward 100 gets its chance raised to 75 when it is lower: a value of 40
            // rising uses 75 instead of 40. A move away from 100 keeps the lower chance.
            if ((m_Siegeswille > 100 && change < 0) || (m_Siegeswille < 100 && change > 0))
            {
                wahrscheinlichkeit = 75;
            }
        }

        // Only with a named co-trainer: if the upper four bits of m_TrnKomp_Einstellung equal
        // TrainerJob.Schues, positive changes get a fifth more chance, so 75 becomes 90.
        if (m_coTrainer.m_TrnName.Length > 0)
        {
            //horizonte auf schulung prüfung immer, wenn trainername bekannt
            if (change > 0 && ((m_coTrainer.m_TrnKomp_Einstellung >> 4) & 15) == (int)TrainerJob.Schues)
            {
                wahrscheinlichkeit += wahrscheinlichkeit / 5;
            }
        }

        for (; aktChange < ende; aktChange++)
        {
            //die Wahrscheinlichkeit ist abhängig vom jetzigen Siegeswille
            if (RandN.Int(100) < wahrscheinlichkeit)
            {
                // Byte arithmetic: a step that leaves the value above 200, including 0 - 1
                // wrapping to 255, is reset to lokZ.
                m_Siegeswille = (byte)((int)m_Siegeswille + multi);
                if (m_Siegeswille > 200) { m_Siegeswille = (byte)lokZ; }
            }
        }


    }


    /// <summary>
    /// ändert die Stimmung anhand von vergleichender Stärke (bekommt Ergebnis)
    /// </summary>
    public void ChangeStimmung(int change)
    {
        // Same stepwise scheme as ChangeSiegeswille, applied to m_Stimmung; here the co-trainer
        // bonus applies when the upper four bits equal TrainerJob.Motivation.
        int multi = 0, aktChange = 0, ende = 0, wahrscheinlichkeit = 0, lokZ = m_Stimmung;

        if (lokZ > 200) lokZ = 200;

        if (change == 0) return;

        if (change < 0) multi = -1;
        else multi = 1;

        ende = System.Math.Abs(change);

        aktChange = 0;

        wahrscheinlichkeit = 100 - System.Math.Abs(100 - m_Stimmung);

        //wenn im Bereich 75%<->125% die Wahrscheinlichkeit auf 75% festlegen
        if (wahrscheinlichkeit < 75)
        {
            if ((m_Stimmung > 100 && change < 0) || (m_Stimmung < 100 && change > 0))
            {
                wahrscheinlichkeit = 75;
            }
        }

        if (m_coTrainer.m_TrnName.Length > 0)
        {
            //motivations prüfung immer, wenn trainername bekannt
            if (change > 0 && ((m_coTrainer.m_TrnKomp_Einstellung >> 4) & 15) == (int)TrainerJob.Motivation)
            {
                wahrscheinlichkeit += wahrscheinlichkeit / 5;
            }
        }

        for (; aktChange < ende; aktChange++)
        {
            //die Wahrscheinlichkeit ist abhängig von der jetzigen Stimmung
            if (RandN.Int(100) < wahrscheinlichkeit)
            {
                // Same reset rule: any result above 200 returns to the starting value capped at
                // 200.
                m_Stimmung = (byte)((int)m_Stimmung + multi);
                if (m_Stimmung > 200) { m_Stimmung = (byte)lokZ; }
            }
        }


    }

    public IEnumerator Saisonende()
    {
       yield return null;
    }

    public void Saisonstart(bool Spielbeginn)
    {
        int anz = 0;
        int i;
        // Order matters: shirt numbers are fixed and the squad is re-sorted before each player
        // gets its own season start, and the hierarchy is rebuilt last from the resulting squad.
        GetRuheStand();
        SortRueckennummern();
        SortMannschaft();
        i = 0;
        // The count is read after SortMannschaft, because that call replaces m_Kader and can
        // shorten it.
        anz = m_Kader.GetSize();

        while (i < anz)
        {
            m_Kader.GetAt(i).Saisonstart(Spielbeginn);
            i++;
        }

        calcMannschaftsHierachie();
    }

    public void GetRuheStand()
    {
        int ges = 0;
        int erg;
        Spieler pSpieler;

        for (int i = 0, y = m_Kader.GetSize(); i < y; i++)
        {

            pSpieler = m_Kader.GetAt(i);

            ges = 0;
            erg = pSpieler.GetAlter();
            if (erg > 30)
            {
                ges += (erg - 30) * 10;
            }

            erg = pSpieler.GetAlter();
        }
    }


    public void SortRueckennummern()
    {
        Spieler pSpieler;
        int i = 0, j = 0, MannschaftsLaenge = 0;
        List<byte> freieNummern = new List<byte>();

        // The pool of free numbers starts as 1 to 18.
        for (j = 1; j < 19; j++)
        {
            freieNummern.Add((byte)j);

        }

        List<byte> nummernStaerke = new List<byte>();

        MannschaftsLaenge = m_Kader.GetSize();
        nummernStaerke.SetSizeN(MannschaftsLaenge);

        // Numbers already worn are taken out of the free pool and copied into nummernStaerke,
        // which is indexed like m_Kader.
        for (i = 0; i < MannschaftsLaenge; i++)
        {
            pSpieler = m_Kader.GetAt(i);
            for (j = 1; j < freieNummern.GetSize(); j++)
                if (freieNummern[j] == pSpieler.m_Rueckennr)
                    freieNummern.RemoveAt(j);
            nummernStaerke[i] = pSpieler.m_Rueckennr;
        }
        for (i = 0; i < MannschaftsLaenge; i++)
        {
            for (j = 0; j < MannschaftsLaenge; j++)
            {
                // For any duplicate pair, player j takes the lowest remaining free number, or
                // counts its number up by one when the pool is empty. The scan then restarts at i
                // = 0 (i = -1 plus the loop increment), and j is pushed to the end to leave the
                // inner loop. Example: numbers 7, 3, 7 with 1 still free give player 2 the number
                // 1, and the rescan finds no more duplicates.
                if ((nummernStaerke[i] == nummernStaerke[j]) && (i != j))
                {
                    if (freieNummern.GetSize() > 0)
                    {
                        nummernStaerke[j] = freieNummern[0];
                        freieNummern.RemoveAt(0);
                    }
                    else
                    {
                        nummernStaerke[j]++;
                    }

                    i = -1;
                    j = MannschaftsLaenge;

                }
            }
        }

        // The numbers are written back only at this point, so every player's m_Rueckennr changes
        // together.
        for (i = 0; i < MannschaftsLaenge; i++)
        {
            pSpieler = m_Kader.GetAt(i);
            pSpieler.m_Rueckennr = nummernStaerke[i];
        }

    }

    public void SpielerEntfernen(Spieler pSpieler)
    {
        int i = 0;
        int w = 0;
        int zb = 0;
        i = 0;
        w = m_Kader.GetSize();
        // Finds the squad entry that is the same object as pSpieler, matched by reference, and
        // removes it.
        for (; i < w; i++)
        {
            if (pSpieler == m_Kader.GetAt(i))
            {
                zb = i;
                break;
            }
        }
        i = 0;
        m_Kader.RemoveAt(zb);


    }

    public void SpielerAddieren(Spieler pSpieler)
    {
        // Appends the player, copies the club's team ID from m_Verein, and renumbers the shirts in
        // case the newcomer's number is already worn.
        m_Kader.Add(pSpieler);
        pSpieler.m_MannschaftsID = m_Verein.m_MannschaftsID;
        SortRueckennummern();

        // An uninjured newcomer has m_Ausfalldauer cleared.
        if (pSpieler.m_Verletzung == 0)
        {
            pSpieler.m_Ausfalldauer = 0;
        }

    }

    /// <summary>
    /// Berechnet die Mannschaftspunkte
    /// </summary>
    public uint GetMannschaftspunkte(bool Profi, int Liga)
    {
        int i = 0;
        int w = 0;
        uint pun = 0;
        Spieler pSpieler;
        i = 0;
        w = this.m_Kader.GetSize();
        for (; i < w; i++)
        {
            pSpieler = this.m_Kader.GetAt(i);
            // Adds each player's contract total from GetGesamtbetrag divided by 100. The division
            // is done per player in unsigned integers, so 250 and 199 add 2 + 1 = 3.
            pun += pSpieler.spielerVertrag.GetGesamtbetrag(true, false) / 100;
        }


        return pun;
    }

    /// <summary>
    /// bereitet ein Spielende vor
    /// </summary>
    public void SpielBeenden(bool istPokal, bool istLaenderspiel, int PTyp)
    {
        int i = 0, w = 0;
        i = 0;
        w = m_Kader.GetSize();
        for (; i < w; i++)
        {
            // Forwards the match end, with its cup, international and type flags, to every player.
            m_Kader.GetAt(i).SpielBeenden(istPokal, istLaenderspiel, PTyp);
        }
    }



    /// <summary>
    /// Player UIDs in rank order: index 0 is the captain, 1–4 the team council, 5–10 established
    /// players, 11–20 team mates, and 21 and up newcomers. The getters and
    /// getHierachiestufenStringFuerSpieler depend on these offsets.
    /// </summary>
    List<uint> mannschaftsHierachie;

    /// <summary>
    /// errechnet die Spielerhierachie
    /// </summary>
    public void calcMannschaftsHierachie()
    {
        mannschaftsHierachie.Clear();

        // Works on a copy, so the sort leaves the order of m_Kader unchanged.
        List<Spieler> temmannschaftsHierachie = new List<Spieler>();
        temmannschaftsHierachie.Clear();
        foreach (Spieler p in m_Kader)
        {
            temmannschaftsHierachie.Add(p);
        }

        SpielerSortWerte compFSpielerHi = new SpielerSortWerte();
        // Sorting by MannschaftsratPunkte puts the captain at the front. The static typ is
        // overwritten here, so the market-value selectors must set it again.
        SpielerSortWerte.typ = SpielerSortWerte.SpielerwerteTyp.MannschaftsratPunkte;
        temmannschaftsHierachie.Sort(compFSpielerHi);

        //Kapitän
        if (temmannschaftsHierachie.Count > 0 && temmannschaftsHierachie[0] != null)
        {
            // The captain also gets m_hierachieStufe set; every tier writes both the UID list and
            // each player's stage.
            Spieler p = temmannschaftsHierachie[0];
            mannschaftsHierachie.Add(p.m_spielerUID);
            p.m_hierachieStufe = HierachieStufe.Kapitaen;
            temmannschaftsHierachie.Remove(p);
        }

        //Mannschaftsrat
        List<Spieler> tempMannschaftsrat = new List<Spieler>();
        tempMannschaftsrat.Clear();
        // Each tier takes up to its size (4, 6, then 10) from the front of the remaining players
        // and removes them. With fewer players the later tiers are just shorter or empty while the
        // offsets stay valid: 8 players give a captain, 4 council members and 3 established
        // players.
        for (int i = 0; i < 4; i++)
        {
            if (i < temmannschaftsHierachie.Count)
                tempMannschaftsrat.Add(temmannschaftsHierachie[i]);
        }        

        for (int i = 0; i < 4; i++)
        {
            if (i < tempMannschaftsrat.Count && tempMannschaftsrat[i] != null)
            {
                mannschaftsHierachie.Add(tempMannschaftsrat[i].m_spielerUID);
                tempMannschaftsrat[i].m_hierachieStufe = Enums.HierachieStufe.Mannschaftsrat;
                temmannschaftsHierachie.Remove(tempMannschaftsrat[i]);
            }
        }

        //Gestandene
        List<Spieler> tempGestandene = new List<Spieler>();
        tempGestandene.Clear();
        for (int i = 0; i < 6; i++)
        {
            if (i < temmannschaftsHierachie.Count)
                tempGestandene.Add(temmannschaftsHierachie[i]);
        }

        for (int i = 0; i < 6; i++)
        {
            if (i < tempGestandene.Count && tempGestandene[i] != null)
            {
                mannschaftsHierachie.Add(tempGestandene[i].m_spielerUID);
                tempGestandene[i].m_hierachieStufe = Enums.HierachieStufe.GestandenerSpieler;
                temmannschaftsHierachie.Remove(tempGestandene[i]);
            }
        }

        //Mannschaftskameraden
        List<Spieler> tempMannschaftskameraden = new List<Spieler>();
        tempMannschaftskameraden.Clear();
        for (int i = 0; i < 10; i++)
        {
            if (i < temmannschaftsHierachie.Count)
                tempMannschaftskameraden.Add(temmannschaftsHierachie[i]);
        }

        for (int i = 0; i < 10; i++)
        {
            if (i < tempMannschaftskameraden.Count && tempMannschaftskameraden[i] != null)
            {
                mannschaftsHierachie.Add(tempMannschaftskameraden[i].m_spielerUID);
                tempMannschaftskameraden[i].m_hierachieStufe = HierachieStufe.Mannschaftskamerad;
                temmannschaftsHierachie.Remove(tempMannschaftskameraden[i]);
            }
        }


        //Neulinge
        foreach (Spieler p in temmannschaftsHierachie)
        {
            // Everyone left after the first 21 ranked players becomes a newcomer.
            mannschaftsHierachie.Add(p.m_spielerUID);
            p.m_hierachieStufe = Enums.HierachieStufe.Neuling;
        }

    }

    /// <summary>
    /// gibt den Kapitaen 
    /// </summary>
    public Spieler getKapitaen()
    {
        // Looks up the UID at index 0 in the current squad; returns null when there is no ranking
        // or the captain is no longer in m_Kader.
        if (mannschaftsHierachie.Count > 0)
        {
            foreach (Spieler spieler in m_Kader)
            {
                if (spieler.m_spielerUID == mannschaftsHierachie[0])
                {
                    return spieler;
                }
            }
        }
        return null;
    }
    public Spieler getMannschaftsrat(int welcher)
    {
        int searchID = 0;
        foreach (Spieler spieler in m_Kader)
        {
            // welcher counts from 0 within the tier, so 0–3 map to indexes 1–4; returns null when
            // the index is past the list or the UID is not in the squad.
            searchID = 1 + welcher;
            if ((mannschaftsHierachie.Count > searchID) && (spieler.m_spielerUID == mannschaftsHierachie[searchID]))
            {
                return spieler;
            }
        }
        return null;
    }
    public Spieler getGestandeneSpieler(int welcher)
    {
        int searchID = 0;
        foreach (Spieler spieler in m_Kader)
        {
            // welcher 0–5 maps to indexes 5–10.
            searchID = 5 + welcher;
            if ((mannschaftsHierachie.Count > searchID) && (spieler.m_spielerUID == mannschaftsHierachie[searchID]))
            {
                return spieler;
            }
        }
        return null;
    }
    public Spieler getMannschaftskamerad(int welcher)
    {
        int searchID = 0;
        foreach (Spieler spieler in m_Kader)
        {
            // welcher 0–9 maps to indexes 11–20.
            searchID = 11 + welcher;
            if ((mannschaftsHierachie.Count > searchID) && (spieler.m_spielerUID == mannschaftsHierachie[searchID]))
            {
                return spieler;
            }
        }
        return null;
    }
    public Spieler getNeuling(int welcher)
    {
        int searchID = 0;
        foreach (Spieler spieler in m_Kader)
        {
            // Starts at offset 21, with no upper bound other than the list length.
            searchID = 21 + welcher;
            if ((mannschaftsHierachie.Count > searchID) && (spieler.m_spielerUID == mannschaftsHierachie[searchID]))
            {
                return spieler;
            }
        }
        return null;
    }
    public string getHierachiestufenStringFuerSpieler(Spieler checkSpieler)
    {
        string empty = Sprache.Text(603);
        int searchID = 0;
        foreach (uint spielerID in mannschaftsHierachie)
        {
            if ((spielerID == checkSpieler.m_spielerUID))
            {
                // The player's position in the list selects the text: 0 captain, 1–4 council, 5–10
                // established player, 11–20 regular. Index 21 or later falls through and, like a
                // player missing from the list, ends with the fixed string Neuling.
                switch (searchID)
            {
                case 0:
                        return Sprache.Text(598); //Kapitän
                case 1:
                    case 2:
                    case 3:
                    case 4:
                        return Sprache.Text(600); //Mannschaftsrat
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                        return Sprache.Text(601); //Routinier
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                        return Sprache.Text(602);   //Stammspieler
                    default:
                        break;
                }
            }
            searchID++;
        }
        return "Neuling";
    }

    /// <summary>
    /// gibt einen zufälligen Spieler zurück mit ignorierung eines Spielers
    /// </summary>
    /// <param name="ignoreSpieler">Spieler, der nicht gewählt werden soll</param>
    public Spieler getRandomMitspieler(Spieler ignoreSpieler)
    {
        // At least two players are needed for a different player to exist; otherwise the result is
        // null.
        if (m_Kader.GetSize() <= 1)
            return null;

        int spielerNummer = RandN.Randomizer.Next(0, m_Kader.GetSize());
        
        if (spielerNummer >= m_Kader.GetSize())
        {
                Debug.Log("<color=red><b>Abfang, m_Kader: " + m_Kader.GetSize() + " spielerNummer " + spielerNummer + "</b></color>");
            return null;
        }
        Spieler erg = (m_Kader.GetAt(spielerNummer));
        if (erg != ignoreSpieler)
        return erg;

        // When the draw hits ignoreSpieler, a recursive call draws again until a different player
        // comes up.
        return getRandomMitspieler(ignoreSpieler);
    }

    public void ValidateSpielerAnzahl(Nation pNation)
    {
        // Below 20 players the squad is topped up to 16: with 12 players, 4 new ones are added,
        // while 16 to 19 players give a count of zero or less and nothing is added.
        if (m_Kader.GetSize() < 20)
        {
            Spieler tempSpieler;
            int anzahlNeuerSpieler = 16 - m_Kader.GetSize();
            for (int neu = 0; neu < anzahlNeuerSpieler; neu++)
            {
                // Each generated player gets a random position and the nation's average strength,
                // and the other arguments are fixed values. Adding goes through SpielerAddieren,
                // which also renumbers the shirts.
                tempSpieler = GetRandomSpieler.Get(pNation, Verein_H.GetRandomPosition(), pNation.GetStaerkeDurchschnitt(), 25, 1.5f, 4, false, 0, 0, 0.0f, false);
                Deb.LogFehler(pNation.GetName() + " " + m_Verein.m_Name + " wenigSpieler");
                SpielerAddieren(tempSpieler);
            }
        }
    }

    public void Validate(Nation pNation)
    {
        int anz = 0;
        int zufa = 0;

        ValidateSpielerAnzahl(pNation);

        // Clamps the formation into the range from DreiVierDreiZentral to FuenfVierEinsHaengend,
        // relying on the enum's ordering.
        if (m_mannschaftsAufstellung.m_Aufstellung > Aufstellung.FuenfVierEinsHaengend)
        {
            m_mannschaftsAufstellung.m_Aufstellung = Aufstellung.FuenfVierEinsHaengend;
        }

        if (m_mannschaftsAufstellung.m_Aufstellung < Aufstellung.DreiVierDreiZentral)
        {
            m_mannschaftsAufstellung.m_Aufstellung = Aufstellung.DreiVierDreiZentral;
        }

        // A co-trainer without a name gets a surname and a first name drawn separately from random
        // squad players, so the two can come from different players.
        if (m_coTrainer.m_TrnName.Length == 0)
        {
            anz = m_Kader.Count;
            if (anz > 0)
            {
                zufa = RandN.Int(anz);
                Spieler pSpieler = m_Kader[zufa];
                m_coTrainer.m_TrnName = pSpieler.m_Name;
                zufa = RandN.Int(anz);
                pSpieler = m_Kader[zufa];
                m_coTrainer.m_TrnVorname = pSpieler.m_Vorname;
            }
        }
        // m_TrnKomp_Einstellung packs two 4-bit values. The lower one is capped at 10 while the
        // upper bits are kept, and an upper value above 7 is cleared to 0 while the lower bits are
        // kept. Example: 0x9C becomes 0x9A, then 0x0A.
        if ((m_coTrainer.m_TrnKomp_Einstellung & 15) > 10)
        {
            m_coTrainer.m_TrnKomp_Einstellung &= 0xf0;
            m_coTrainer.m_TrnKomp_Einstellung |= 0x0a;
        }
        if (((m_coTrainer.m_TrnKomp_Einstellung >> 4) & 15) > 7)
        {
            m_coTrainer.m_TrnKomp_Einstellung &= 0xf;
        }


    }

    /// <summary>
    /// der Computergegner trainiert
    /// </summary>
    /// <param name="saisonTag">der derzeitige Tag in der Saison</param>
    /// <param name="m_mannschaftsKalender">Kalender der Mannschaft</param>
    public void trainieren(int saisonTag, MannschaftsKalender m_mannschaftsKalender)
    {
        // Fetches the calendar's training day for saisonTag and passes it to the overload.
        TrainingsTag gerundetrainingstag = m_mannschaftsKalender.getTrainingsTag(saisonTag);
        trainieren(gerundetrainingstag);
    }

    public void trainieren(TrainingsTag tempTrainingstag)
    {
        hatTrainiert = true;

        // The day's effect is calculated once, with normal effort and exact plan-following, then
        // applied to every uninjured player not controlled by the user.
        tempTrainingstag.CalculateTrainingsAuswirkung(Training_H.Einsatz.normal, Training_H.TrainingsplanTreue.genauFolgen, null, false);

        for (int i = 0, y = m_Kader.Count; i < y; i++)
        {
            Spieler tempSpieler = m_Kader[i];
            if ((tempSpieler.m_Verletzung == 0) && (!Game.istNutzerSpieler(tempSpieler)))
            {
                tempSpieler.addTrainingsAuswirkung(tempTrainingstag, false);
            }
        }
        
    }

    public void AltersWertVerfall()
    {
        for (int i = 0, y = m_Kader.Count; i < y; i++)
        {
            // Lets every squad player apply its own age-related value change.
            m_Kader[i].AltersWertVerfall();
        }
    }

    public void TagEnde()
    {
        for (int i = 0, y = m_Kader.Count; i < y; i++)
        {
            // Passes the end of the day to every player, in squad order.
            m_Kader[i].TagEnde();
        }
    }

    /// <summary>
    /// Gibt die Freistoßschützen der Aufstellung zurück
    /// </summary>
    public List<Spieler> GetFreistossschuetzen()
    {
        // Delegates to the lineup; GetChanceSpieler uses this list for free kicks.
        return m_mannschaftsAufstellung.GetFreistossschuetzen();
    }

    /// <summary>
    /// Gibt die Elfmeterschützen der Aufstellung zurück
    /// </summary>
    /// <param name="mitNutzer">soll der Nutzer Spieler mitbetrachtet werden</param>
    public List<Spieler> GetElfmeterschuetzen(bool mitNutzer)
    {
        // Delegates to the lineup; GetChanceSpieler passes false here for penalties.
        return m_mannschaftsAufstellung.GetElfmeterschuetzen(mitNutzer);
    }



}
