/*
 * Builds the live match ticker as a list of row objects and keeps simple per-side counters of
 * chances and shots. Each AddText, AddTextChance, AddTextFoulspiel, AddTextVerletzung or
 * AddTextEntscheidung call clones a new row under the scroll content through MakeZeile, which
 * makes it currentZeile. The phase and result methods (AddTextPhase, AddTextEventPhase,
 * AddTextTorschuss and the "Verloren" helpers) then write further lines into that same row, so a
 * row must have been made before they run. AddTextEventPhase also applies match consequences: it
 * records cards and calls Hinausstellung, queues a follow-up event on szenenManager.sc_live,
 * changes the user player's grade and changes trainer sympathy. Most entry points finish by
 * refreshing TickerGUI: the left view always, then the multiplayer view or the right view.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class SC_Ticker : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned once per row by MakeZeile; it must carry an SC_Ticker_Zeile component, because
    /// the row component is fetched from the clone and used at once.
    /// </summary>
    public GameObject TickerZeilenObject;
    /// <summary>
    /// Scroll content that every new row is parented to, so rows appear in creation order.
    /// </summary>
    public GameObject ViewPContent;
    /// <summary>
    /// Resolved in OnEnable or lazily in MakeZeile; the phase methods reach szenenManager.sc_live
    /// without a null check, so it must be set before they run.
    /// </summary>
    public SzenenManager szenenManager;
    /// <summary>
    /// Chance counters per side, raised by AddTextChance and AddTextVerletzung for the side in
    /// possession and zeroed by Nullstellen.
    /// </summary>
    public int HeimChance;
    public int GastChance;
    /// <summary>
    /// Nothing in this class raises these two values; Nullstellen only resets them.
    /// </summary>
    public int HeimXGoals;
    public int GastXGoals;
    /// <summary>
    /// Shot counters per side, raised once per AddTextTorschuss call whatever the shot result.
    /// </summary>
    public int HeimTorschuss;
    public int GastTorschuss;
    /// <summary>
    /// Row GameObjects in creation order; the last entry is the row that MakeZeile just cloned.
    /// </summary>
    public List<GameObject> m_TickerZellen = new List<GameObject>();
    /// <summary>
    /// SC_Ticker_Zeile components of the rows, filled by MakeZeile and by AddText.
    /// </summary>
    public List<SC_Ticker_Zeile> m_Ticker = new List<SC_Ticker_Zeile>();
    /// <summary>
    /// Target of every FillPhase, SetKarte and Fill* call in this class; only MakeZeile changes it,
    /// so the phase methods always write into the newest row.
    /// </summary>
    public SC_Ticker_Zeile currentZeile;
    /// <summary>
    /// Crests for the home and guest side, copied from szenenManager on each MakeZeile call and
    /// passed to the row fills for the side in possession.
    /// </summary>
    public Sprite WappHeim;
    public Sprite WappGast;

    //spielstats Dinge
    public void Nullstellen()
    {
        // Zeroes all six counters at once; it does not touch the row lists, which ResetText
        // clears.
        HeimChance = 0;
        GastChance = 0;
        HeimXGoals = 0;
        GastXGoals = 0;
        HeimTorschuss = 0;
        GastTorschuss = 0;
    }

    public void ResetText()
    {
        // Empties both lists only; the counters and the row objects under ViewPContent are left as
        // they are.
        m_TickerZellen.Clear();
        m_Ticker.Clear();
    }

    public void Awake()
    {
        
    }

    public void OnEnable()
    {
        // GetInstance(false) is checked first, so when it returns null szenenManager keeps its old
        // value and MakeZeile has to resolve it later.
        if (Grafik_Spiel.GetInstance(false) == null)
        {
            return;
        }




        // Reuses the manager held on Grafik_Spiel if there is one, so the tag lookup below runs
        // only when that reference is null.
        if (Grafik_Spiel.GetInstance(false).szenenManager != null)
        {
            this.szenenManager = Grafik_Spiel.instance.szenenManager;
        }
        else
        {
            // Fallback lookup by the "SzenenManager" tag; if no object carries that tag,
            // FindWithTag returns null and GetComponent is called on it.
            this.szenenManager = GameObject.FindWithTag("SzenenManager").GetComponent<SzenenManager>();
            // Stores the found manager back on Grafik_Spiel, so later OnEnable calls take the
            // cheaper branch above.
            Grafik_Spiel.GetInstance(true).szenenManager = this.szenenManager;
        }
    }


    public void MakeZeile()
    {
        // Refreshes the crests on each row so they follow the current match; if no manager can be
        // found, the crests keep their previous values.
        if (szenenManager != null)
        {
            WappHeim = szenenManager.WappHeim;
            WappGast = szenenManager.WappGast;
        }
        else
        {
            // Lazy fallback for the case where OnEnable returned early; it reads
            // Grafik_Spiel.instance without checking it for null.
            szenenManager = Grafik_Spiel.instance.szenenManager;

            if (szenenManager != null)
            {
                WappHeim = szenenManager.WappHeim;
                WappGast = szenenManager.WappGast;
            }

        }



        // The clone is made at the origin with no parent, then moved under ViewPContent below.
        m_TickerZellen.Add(Instantiate(TickerZeilenObject, new Vector3(0, 0, 0), Quaternion.identity));
        // Takes the just-added clone through the last list index rather than the Instantiate
        // result, which is the same object.
        currentZeile = m_TickerZellen[m_TickerZellen.Count - 1].GetComponent<SC_Ticker_Zeile>();
        // Sets the scale before parenting so the component starts at unit scale.
        currentZeile.transform.localScale = new Vector3(1, 1, 1);

        m_Ticker.Add(currentZeile);

        // SetParent with one argument keeps the world transform, so Unity rewrites the local scale
        // to match the content's scale.
        m_TickerZellen[m_TickerZellen.Count - 1].transform.SetParent(ViewPContent.transform);

        // Resets the local scale after reparenting, because SetParent above may have changed it
        // and the row would otherwise show scaled by the inverse of the content's scale.
        currentZeile.transform.localScale = new Vector3(1, 1, 1);

    }

    public void AddText(float Minute, string Text, int Heim, string Art, int Bild = -1)
    {
        // Starts a new row; AddText does not change the counters or refresh the GUI itself, so
        // callers see the row only on the next refresh.
        MakeZeile();

        // Heim and Art go through to the row unchanged; Bild defaults to -1 and AddTextEventPhase
        // passes 5.
        currentZeile.FillAllgemeinerText(Minute, Text, Heim, Art, Bild);

        m_Ticker.Add(currentZeile);
    }


    /// <summary>
    /// Starts a new row for the side in possession and fills it with that team, its crest and the
    /// given sprite.
    /// </summary>
    public void AddTextVerletzung(float Minute, string Text, MatchEvent Drehbuch, Spiel dSpiel, string Art, Sprite Bild)
    {
        MakeZeile();

        // Any Ballbesitz other than Heim takes the guest branch.
        if (Drehbuch.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
        {

            currentZeile.FillVerletzung(Minute, Text, dSpiel.m_HeimTeam, Drehbuch, WappHeim, Art, Bild);
            // Counts this row as a chance for the home side, so the chance counters also rise for
            // injury rows.
            HeimChance++;

        }
        else
        {

            currentZeile.FillVerletzung(Minute, Text, dSpiel.m_GastTeam, Drehbuch, WappGast, Art, Bild);
            GastChance++;

        }

        // The left view refreshes in both modes; the multiplayer flag chooses between the
        // multiplayer left view and the right view.
        TickerGUI.UpdateLinkeTickerGUI();
        if (Game.istMultiplayerSpiel)
        {
            TickerGUI.UpdateLinkeTickerGUIMulti();
        }
        else
        {
            TickerGUI.UpdateRechteTickerGUI();
        }

    }



    /// <summary>
    /// Foul row. Team name, fouling defender and fouled attacker are appended to Text before it is
    /// filled. AngriffSp[0] must be set. Without a defender in AbwehrSp[0] the foul sentence is
    /// left out after the log line.
    /// </summary>
    public void AddTextFoulspiel(float Minute, string Text, MatchEvent Drehbuch, Spiel dSpiel, string Art)
    {
        // A new row is made first, so currentZeile is this foul row when AddTextEventPhase adds
        // the phase lines that follow.
        MakeZeile();

        // The two branches differ only in the team name appended, the team passed and the crest;
        // the text rules are the same.
        if (Drehbuch.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
        {
            Text = Text + " " + dSpiel.m_HeimTeam.GetNamen() + ".\n";


            // A missing defender only writes this log line, and the row is still filled with the
            // shorter text.
            if (Drehbuch.AbwehrSp[0] == null)
            {
                Debug.Log("KEIN ABWEHRSPIELER GEFUNDEN");
            }

            // Builds the sentence from two localized fragments: the defender's name, shortened to
            // 20 characters, comes before the attacker's name.
            if (Drehbuch.AbwehrSp[0] != null)
                Text = Text + Sprache.Text(1137) + " " + Drehbuch.AbwehrSp[0].GetNameGekuerzt(20, false) + " " +
                 Sprache.Text(1138) + " " + Drehbuch.AngriffSp[0].GetNameGekuerzt(20, false) + ".";
            // SetGegnerSprite gets AbwehrSp[0] even in the branch where it is null.
            currentZeile.FillFoulText(Minute, Text, dSpiel.m_HeimTeam, Drehbuch, WappHeim, Art, SpielerInfoWerte.SetGegnerSprite(Drehbuch.AbwehrSp[0]));

        }
        else
        {
            if (Drehbuch.AbwehrSp[0] == null)
            {
                Debug.Log("KEIN ABWEHRSPIELER GEFUNDEN");
            }

            Text = Text + " " + dSpiel.m_GastTeam.GetNamen() + ".\n";
            if (Drehbuch.AbwehrSp[0] != null)
                Text = Text + Sprache.Text(1137) + " " + Drehbuch.AbwehrSp[0].GetNameGekuerzt(20, false) + " " +
                            Sprache.Text(1138) + " " + Drehbuch.AngriffSp[0].GetNameGekuerzt(20, false) + ".";
            currentZeile.FillFoulText(Minute, Text, dSpiel.m_GastTeam, Drehbuch, WappGast, Art, SpielerInfoWerte.SetGegnerSprite(Drehbuch.AbwehrSp[0]));

        }

        TickerGUI.UpdateLinkeTickerGUI();
        if (Game.istMultiplayerSpiel)
        {
            TickerGUI.UpdateLinkeTickerGUIMulti();
        }
        else
        {
            TickerGUI.UpdateRechteTickerGUI();
        }

    }



    /// <summary>
    /// Picks the user whose player the event is about: in multiplayer by side of possession,
    /// otherwise the single current player for both sides.
    /// </summary>
    public Nutzer GetdenNutzer(MatchEvent cChance)
    {
        Nutzer pNutzer;
        // Example: in a multiplayer match with the guest side in possession this returns
        // Game.pNutzerGast.
        if (Game.istMultiplayerSpiel)

        {
            if (cChance.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
            {
                pNutzer = Game.pNutzerHeim;
            }
            else
            {
                pNutzer = Game.pNutzerGast;
            }
        }
        else
        {
            // In single player the possession side is ignored, so home and guest events both point
            // at the same user.
            pNutzer = Game.getcurrentPlayer();
        }

        return pNutzer;
    }

    //Tickerstrings
    public void AddTextEventPhase(int Phase, float Minute, MatchEvent Drehbuch, Spiel dSpiel, int Resultat, SC_Tickerevent_SM.Tickerevent Event)
    {
        // Adds the follow-up line for a ticker event to currentZeile according to Phase (2 to 5),
        // Event and Resultat, and applies the game effects of that outcome. It does not make a row
        // itself. The flag below changes some Schwalbe outcomes in phases 4 and 5.
        bool WunderbarerSommer = false;

        if (Turnier.Wunder1954())
        {
            WunderbarerSommer = true;
        }
        string Text = "";
        string Text2 = "";

        // Both clubs come from sc_live.ablauf.dasSpiel, not from the dSpiel parameter; they decide
        // which lineup loses a player and which side DrehbuchAnpassungRot gets.
        Verein dAbwehrVerein = Spiel_H.GetAbwehrVerein(Drehbuch, szenenManager.sc_live.ablauf.dasSpiel);
        Verein dAngriffVerein = Spiel_H.GetAngriffVerein(Drehbuch, szenenManager.sc_live.ablauf.dasSpiel);




        // Phase 2 only writes text, except for foul results 2 and 3, the Entscheidung grade change
        // and the follow-ups queued below.
        if (Phase == 2)
        {

            switch (Event)
            {
            
                case SC_Tickerevent_SM.Tickerevent.Foul:
                 // Results 1 and 4 share one sentence naming the first defender; results outside 1
                 // to 4 leave the row unchanged.
                 if (Resultat == 1 || Resultat == 4)
                    {
                        currentZeile.FillPhase(Sprache.Text(1139) + " " + Drehbuch.AbwehrSp[0].GetNameGekuerzt(20, false) + ".");
                    }
                    else if (Resultat == 2)
                    {
                        // Result 2 queues a Freistoss chance for the same side at the same minute,
                        // raised through FolgeEvent.
                        currentZeile.FillPhase(Sprache.Text(1140));

                        // Copies possession and minute from the current script, so the follow-up
                        // keeps the ball with the side that was fouled against.
                        szenenManager.sc_live.FolgeEventDrehbuch.Ballbesitz = Drehbuch.Ballbesitz;
                        szenenManager.sc_live.FolgeEventDrehbuch.Spielzeit = Drehbuch.Spielzeit;
                        szenenManager.sc_live.FolgeEventDrehbuch.Art = MatchEvent.SpielEventArt.Freistoss;

                        szenenManager.sc_live.FolgeEvent = true;
                        szenenManager.sc_live.FolgeEventDrehbuch.Event = MatchEvent.SpielEvent.Chance;

                    }
                    else if (Resultat == 3)
                    {
                        // Result 3 queues the same kind of follow-up as result 2, but with Art
                        // Elfmeter.
                        currentZeile.FillPhase(Sprache.Text(1141));

                        szenenManager.sc_live.FolgeEventDrehbuch.Ballbesitz = Drehbuch.Ballbesitz;
                        szenenManager.sc_live.FolgeEventDrehbuch.Spielzeit = Drehbuch.Spielzeit;
                        szenenManager.sc_live.FolgeEventDrehbuch.Art = MatchEvent.SpielEventArt.Elfmeter;

                        szenenManager.sc_live.FolgeEvent = true;
                        szenenManager.sc_live.FolgeEventDrehbuch.Event = MatchEvent.SpielEvent.Chance;

                    }

                    break;


                case SC_Tickerevent_SM.Tickerevent.Verletzung:

                    // Uses the injury stored on sc_live.VerlSpieler, which must be set before this
                    // phase runs.
                    currentZeile.FillPhase(Sprache.Text(1148) + ": " + Verletzung_H.getAusfallgrundName(szenenManager.sc_live.VerlSpieler.m_Verletzung));

                    break;

                case SC_Tickerevent_SM.Tickerevent.SpielerEvent:

                    // These branches use the player of the user from GetdenNutzer, not a player
                    // from the script.
                    if (Drehbuch.Art == MatchEvent.SpielEventArt.Entscheidung)
                    {
                        currentZeile.FillPhase(GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1265));

                        // Lowers the user player's match grade by 0.25 when this phase line is
                        // shown.
                        GetdenNutzer(Drehbuch).m_NutzerSpieler.spielStats.SetNotenBonus(-0.25f);
                    }
                    else if (Drehbuch.Art == MatchEvent.SpielEventArt.Schwalbe)
                    {
                        currentZeile.FillPhase(GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1274));
                    }
                    else if (Drehbuch.Art == MatchEvent.SpielEventArt.Zeitspiel)
                    {


                        // Resultat 0 and every other value choose between two sentences; no game
                        // state changes here.
                        if (Resultat == 0)
                        {
                            currentZeile.FillPhase(GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1306));

                        }
                        else
                        {
                            currentZeile.FillPhase(Sprache.Text(1304) + " " + GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1305));
                        }
                    }
                    else if (Drehbuch.Art == MatchEvent.SpielEventArt.Abseits)
                    {

                        // Same split for Abseits: 0 gets one sentence and any other result the
                        // other.
                        if (Resultat == 0)
                        {
                            currentZeile.FillPhase(GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1318));

                        }
                        else
                        {
                            currentZeile.FillPhase(GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1319));

                        }
                    }
                    break;

                case SC_Tickerevent_SM.Tickerevent.Wechsel:
                case SC_Tickerevent_SM.Tickerevent.NutzerWechselEin:
                case SC_Tickerevent_SM.Tickerevent.NutzerWechselAus:

                    // All three substitution events print the full substitution text: the home
                    // block first, then the guest block.
                    if (szenenManager.sc_live.RausSpielerHeim.Count > 0)
                    {
                        Text = szenenManager.sc_live.ablauf.dasSpiel.m_HeimTeam.GetNamenKurz(20) + " " + Sprache.Text(1186) + ".\n";
                        for (int i = 0; i < szenenManager.sc_live.RausSpielerHeim.Count; i++)
                        {
                            // ReinSpielerHeim is read by the index of RausSpielerHeim, so the
                            // in-list needs at least as many entries as the out-list; each pair
                            // prints the incoming name, a fragment and the outgoing name.
                            Text = Text + szenenManager.sc_live.ReinSpielerHeim[i].GetNachnameGekuerzt(20, true) + " " + Sprache.Text(1187) + " " +
                                szenenManager.sc_live.RausSpielerHeim[i].GetNachnameGekuerzt(20, true) + ".";

                            if ((i + 1) < szenenManager.sc_live.RausSpielerHeim.Count)
                            {
                                Text = Text + "\n";
                            }
                        }
                    }

                    // Example: two home changes and one guest change give the home header, two
                    // pair lines, then the guest header and one pair line, joined by newlines with
                    // no newline at the end.
                    if (szenenManager.sc_live.RausSpielerGast.Count > 0)
                    {

                        // With no home changes the guest header starts the text instead of being
                        // added after a newline.
                        if (szenenManager.sc_live.RausSpielerHeim.Count == 0)
                        {
                            Text = szenenManager.sc_live.ablauf.dasSpiel.m_GastTeam.GetNamenKurz(20) + " " + Sprache.Text(1186) + ".\n";
                        }
                        else
                        {
                            Text = Text + "\n" + szenenManager.sc_live.ablauf.dasSpiel.m_GastTeam.GetNamenKurz(20) + " " + Sprache.Text(1186) + ".\n";
                        }

                        for (int i = 0; i < szenenManager.sc_live.RausSpielerGast.Count; i++)
                        {
                            Text = Text + szenenManager.sc_live.ReinSpielerGast[i].GetNachnameGekuerzt(20, true) + " " + Sprache.Text(1187) + " " +
                                szenenManager.sc_live.RausSpielerGast[i].GetNachnameGekuerzt(20, true) + ".";

                            if ((i + 1) < szenenManager.sc_live.RausSpielerGast.Count)
                            {
                                Text = Text + "\n";
                            }

                        }
                    }
                    // If neither side has a change, the row gets an empty string.
                    currentZeile.FillPhase(Text);
                    break;
                default:
                    break;

            }
        }
        else if (Phase == 3)
        {
            // Phase 3 writes the next line and, for a foul with result 3 and for the player
            // events, changes cards, lineup, grades, sympathy or the follow-up state.
            switch (Event)
            {
    
                case SC_Tickerevent_SM.Tickerevent.Verletzung:

                    // Names the substitute from sc_live.WechselSpieler, shortened to 25 characters
                    // instead of the 20 used elsewhere.
                    string VerlText = Sprache.Text(1149) + ":\n" + szenenManager.sc_live.WechselSpieler.GetNameGekuerzt(25, false) + ".";
                    currentZeile.FillPhase(VerlText);

                    break;

                case SC_Tickerevent_SM.Tickerevent.Foul:
                    // Result 1 names the defender; results other than 1 and 3 leave the row
                    // unchanged.
                    if (Resultat == 1)
                    {
                        currentZeile.FillPhase(Sprache.Text(1142) + " " + Drehbuch.AbwehrSp[0].GetNameGekuerzt(20, false) + ".");
                    }
                    else if (Resultat == 3)
                    {

                        // Result 3 shows card kind 3 on the row and takes the first defender off
                        // his side.
                        currentZeile.FillPhase(Sprache.Text(1146) + " " + Drehbuch.AbwehrSp[0].GetNameGekuerzt(20, false) + " " + Sprache.Text(1147));
                        currentZeile.SetKarte(3);

                        // The match record is updated first, so stats.AddKarte below reads
                        // m_Strafe after spielStats.AddKarte has run.
                        Drehbuch.AbwehrSp[0].spielStats.AddKarte(true, (int)szenenManager.sc_live.ablauf.GameTime);
                        // The competition flags of the current match go into the season statistics
                        // call.
                        Drehbuch.AbwehrSp[0].stats.AddKarte(Drehbuch.AbwehrSp[0].spielStats.m_Strafe, szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel, szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);
                        Drehbuch.AbwehrSp[0].SpielWerteventKarte(true, (int)szenenManager.sc_live.ablauf.GameTime, szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel, szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);

                        // The whistle plays only when the match is not run as a Tickerspiel.
                        if (szenenManager.sc_live.ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
                        {
                            SpielEffekte.instance.PlayPfiff();
                        }
                        

                        // Removes the defender from his club's lineup before the script is
                        // adjusted for that side.
                        dAbwehrVerein.m_mannschaft.m_mannschaftsAufstellung.Hinausstellung(Drehbuch.AbwehrSp[0]);

                        // The club is compared with the match's home and guest teams to give
                        // DrehbuchAnpassungRot its side: true for home, false for guest.
                        if (dAbwehrVerein == szenenManager.sc_live.ablauf.dasSpiel.m_HeimTeam)
                        {
                            szenenManager.sc_live.ablauf.DrehbuchAnpassungRot(true);
                        }
                        else if (dAbwehrVerein == szenenManager.sc_live.ablauf.dasSpiel.m_GastTeam)
                        {
                            szenenManager.sc_live.ablauf.DrehbuchAnpassungRot(false);
                        }


                    }

                    break;

                case SC_Tickerevent_SM.Tickerevent.NutzerWechselEin:

                    Nutzer nutzerSpieler = null;

                    Text2 = "";
                    // Only incoming players that belong to a user and are user players add text: a
                    // fans' reaction and a coach reaction, the coach reaction taking the
                    // competition flags and the user.
                    for (int i = 0; i < szenenManager.sc_live.ReinSpielerHeim.Count; i++)
                    {
                        // getNutzerFuerSpieler can return null; such players are skipped.
                        nutzerSpieler = Game.getNutzerFuerSpieler(szenenManager.sc_live.ReinSpielerHeim[i]);
                        //Symphatie Wechselfan
                        if (nutzerSpieler != null)
                        {
                            if (Game.istNutzerSpieler(szenenManager.sc_live.ReinSpielerHeim[i]))

                            {
                                Text2 = Text2 + szenenManager.sc_live.ReinSpielerHeim[i].GetEinwechselungReaktionFansString() + "\n";
                                Text2 = Text2 + szenenManager.sc_live.ReinSpielerHeim[i].GetEinwechselungTrainerReaktionString(szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel,
                                    szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp, nutzerSpieler);
                            }
                        }

                    }

                    for (int i = 0; i < szenenManager.sc_live.ReinSpielerGast.Count; i++)
                    {
                        nutzerSpieler = Game.getNutzerFuerSpieler(szenenManager.sc_live.ReinSpielerGast[i]);

                        if (nutzerSpieler != null)
                        {
                            if (Game.istNutzerSpieler(szenenManager.sc_live.ReinSpielerGast[i]))

                            {
                                Text2 = Text2 + szenenManager.sc_live.ReinSpielerGast[i].GetEinwechselungReaktionFansString() + "\n";
                                Text2 = Text2 + szenenManager.sc_live.ReinSpielerGast[i].GetEinwechselungTrainerReaktionString(szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel,
                                    szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp, nutzerSpieler);
                            }
                        }

                    }

                    // Tells the TickerGUI instance to call SetSonderSExtern before the reaction
                    // text is filled in.
                    TickerGUI.instance.SetSonderSExtern();

                    currentZeile.FillPhase(Text2);

                    break;
                case SC_Tickerevent_SM.Tickerevent.Wechsel:
                case SC_Tickerevent_SM.Tickerevent.NutzerWechselAus:

                    Text2 = "";
                    // For every substitution event other than a user's player coming on, reactions
                    // are collected for outgoing user players on both sides; with none the row
                    // gets an empty string.
                    for (int i = 0; i < szenenManager.sc_live.RausSpielerHeim.Count; i++)
                    {
                        if (Game.istNutzerSpieler(szenenManager.sc_live.RausSpielerHeim[i]))

                        {
                            Text2 = Text2 + szenenManager.sc_live.RausSpielerHeim[i].GetAuswechselungReaktionFansString() + "\n";
                            Text2 = Text2 + szenenManager.sc_live.RausSpielerHeim[i].GetAuswechselungTrainerReaktionString(szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel,
                                szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);
                        }
                    }

                    for (int i = 0; i < szenenManager.sc_live.RausSpielerGast.Count; i++)
                    {
                        if (Game.istNutzerSpieler(szenenManager.sc_live.RausSpielerGast[i]))
                        {
                            Text2 = Text2 + szenenManager.sc_live.RausSpielerGast[i].GetAuswechselungReaktionFansString() + "\n";
                            Text2 = Text2 + szenenManager.sc_live.RausSpielerGast[i].GetAuswechselungTrainerReaktionString(szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel,
                                szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);
                        }
                    }

                    currentZeile.FillPhase(Text2);

                    break;

                case SC_Tickerevent_SM.Tickerevent.SpielerEvent:

                    // Entscheidung in phase 3 gives the user player +0.25, where phase 2 gave
                    // -0.25.
                    if (Drehbuch.Art == MatchEvent.SpielEventArt.Entscheidung)
                    {
                        currentZeile.FillPhase(GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1266));

                        GetdenNutzer(Drehbuch).m_NutzerSpieler.spielStats.SetNotenBonus(+0.25f);

                    }
                    else if (Drehbuch.Art == MatchEvent.SpielEventArt.Schwalbe)
                    {
                        // The Schwalbe sentence also names the first defender by surname.
                        currentZeile.FillPhase(GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1275) +
                        " " + Drehbuch.AbwehrSp[0].GetNachnameGekuerzt(20, true) + " " + Sprache.Text(1276));

                    }
                    else if (Drehbuch.Art == MatchEvent.SpielEventArt.Zeitspiel)
                    {

                        // Result 1 hands the ball to the other side: it queues a Torschuss chance
                        // for the opponent with no special chance, gives the user player +0.25 and
                        // lowers trainer sympathy by 2.
                        if (Resultat == 1)
                        {
                            currentZeile.FillPhase(Sprache.Text(1307) + " " + GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1308));

                            // Flips possession for the follow-up: home becomes guest and any other
                            // value becomes home.
                            if (Drehbuch.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
                            {
                                szenenManager.sc_live.FolgeEventDrehbuch.Ballbesitz = MatchEvent.SpielBallbesitz.Gast;
                            }
                            else
                            {
                                szenenManager.sc_live.FolgeEventDrehbuch.Ballbesitz = MatchEvent.SpielBallbesitz.Heim;
                            }

                            szenenManager.sc_live.FolgeEventDrehbuch.Spielzeit = Drehbuch.Spielzeit;
                            szenenManager.sc_live.FolgeEventDrehbuch.Art = MatchEvent.SpielEventArt.Torschuss;

                            szenenManager.sc_live.FolgeEvent = true;
                            szenenManager.sc_live.FolgeEventDrehbuch.Event = MatchEvent.SpielEvent.Chance;
                            szenenManager.sc_live.FolgeEventDrehbuch.sonderChance = MatchEvent.SonderChance.nein;

                            GetdenNutzer(Drehbuch).m_NutzerSpieler.spielStats.SetNotenBonus(+0.25f);

                            // The second argument to AendereSymphatieTrainer is 1 in an
                            // international match and 0 otherwise; sympathy always goes to
                            // Game.getcurrentPlayer(), while the grade goes to the GetdenNutzer
                            // player, and the two differ only in multiplayer.
                            if (dSpiel.istLaenderspiel)
                            {
                                Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatieTrainer(-2, 1);
                            }
                            else
                            {
                                Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatieTrainer(-2, 0);
                            }



                        }
                        else
                        {
                            // Any other result calls ZeitVorspulen on sc_live, then gives the user
                            // player -0.25 and raises trainer sympathy by 1.
                            szenenManager.sc_live.ZeitVorspulen();

                            currentZeile.FillPhase(GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1309));

                            GetdenNutzer(Drehbuch).m_NutzerSpieler.spielStats.SetNotenBonus(-0.25f);



                            if (dSpiel.istLaenderspiel)
                            {
                                Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatieTrainer(+1, 1);
                            }
                            else
                            {
                                Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatieTrainer(+1, 0);
                            }

                        }


                    }
                    else if (Drehbuch.Art == MatchEvent.SpielEventArt.Abseits)
                    {

                        // Result 0 only writes a sentence and lowers trainer sympathy by 1.
                        if (Resultat == 0)
                        {
                            currentZeile.FillPhase(Sprache.Text(1320));



                            if (dSpiel.istLaenderspiel)
                            {
                                Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatieTrainer(-1, 1);
                            }
                            else
                            {
                                Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatieTrainer(-1, 0);
                            }



                        }
                        else
                        {
                            // Any other result queues a Torschuss chance for the same side marked
                            // SpielerChance and gives the user player -0.25.
                            currentZeile.FillPhase(Sprache.Text(1321) + " " + GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + ".");

                            szenenManager.sc_live.FolgeEventDrehbuch.Ballbesitz = Drehbuch.Ballbesitz;
                            szenenManager.sc_live.FolgeEventDrehbuch.Spielzeit = Drehbuch.Spielzeit;
                            szenenManager.sc_live.FolgeEventDrehbuch.Art = MatchEvent.SpielEventArt.Torschuss;

                            szenenManager.sc_live.FolgeEvent = true;
                            szenenManager.sc_live.FolgeEventDrehbuch.Event = MatchEvent.SpielEvent.Chance;

                            szenenManager.sc_live.FolgeEventDrehbuch.sonderChance = MatchEvent.SonderChance.SpielerChance;
                            GetdenNutzer(Drehbuch).m_NutzerSpieler.spielStats.SetNotenBonus(-0.25f);
                        }

                    }
                    break;





                default:
                    break;

            }

        }
        else if (Phase == 4)
        {
            // In phase 4 the foul card goes to the first attacker, AngriffSp[0], and not to the
            // defender.
            switch (Event)
            {

                case SC_Tickerevent_SM.Tickerevent.Foul:

                    // m_Strafe is compared as an int: 0 takes the single-card branch, and any
                    // other value takes the branch that also takes the player off.
                    if ((int)Drehbuch.AngriffSp[0].spielStats.m_Strafe == 0)
                    {
                        currentZeile.FillPhase(Sprache.Text(1183) + " " + Drehbuch.AngriffSp[0].GetNameGekuerzt(20, false) + ".");
                        currentZeile.SetKarte(1);

                        Drehbuch.AngriffSp[0].spielStats.AddKarte(false, (int)szenenManager.sc_live.ablauf.GameTime);
                        Drehbuch.AngriffSp[0].stats.AddKarte(Drehbuch.AngriffSp[0].spielStats.m_Strafe, szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel, szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);
                        Drehbuch.AngriffSp[0].SpielWerteventKarte(false, (int)szenenManager.sc_live.ablauf.GameTime, szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel, szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);

                        if (szenenManager.sc_live.ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
                        {
                            SpielEffekte.instance.PlayPfiff();
                        }

                    }
                    else
                    {

                        // This branch shows card kind 2 and passes true to SpielWerteventKarte,
                        // while spielStats.AddKarte still gets false.
                        currentZeile.FillPhase(Sprache.Text(1183) + " " + Drehbuch.AngriffSp[0].GetNameGekuerzt(20, false) + ". " + Sprache.Text(1145));
                        currentZeile.SetKarte(2);

                        Drehbuch.AngriffSp[0].spielStats.AddKarte(false, (int)szenenManager.sc_live.ablauf.GameTime);
                        Drehbuch.AngriffSp[0].stats.AddKarte(Drehbuch.AngriffSp[0].spielStats.m_Strafe, szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel, szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);
                        Drehbuch.AngriffSp[0].SpielWerteventKarte(true, (int)szenenManager.sc_live.ablauf.GameTime, szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel, szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);

                        if (szenenManager.sc_live.ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
                        {
                            SpielEffekte.instance.PlayPfiff();
                        }


                        // Takes the attacker off the attacking club's lineup, then adjusts the
                        // script for that club's side.
                        dAngriffVerein.m_mannschaft.m_mannschaftsAufstellung.Hinausstellung(Drehbuch.AngriffSp[0]);

                        if (dAngriffVerein == szenenManager.sc_live.ablauf.dasSpiel.m_HeimTeam)
                        {
                            szenenManager.sc_live.ablauf.DrehbuchAnpassungRot(true);
                        }
                        else if (dAngriffVerein == szenenManager.sc_live.ablauf.dasSpiel.m_GastTeam)
                        {
                            szenenManager.sc_live.ablauf.DrehbuchAnpassungRot(false);
                        }



                    }



                    break;

                case SC_Tickerevent_SM.Tickerevent.SpielerEvent:

                    if (Drehbuch.Art == MatchEvent.SpielEventArt.Entscheidung)
                    {

                        // Result 3 sets FolgeVerletzung on sc_live so an injury follows; no grade
                        // change is made here.
                        if (Resultat == 3)
                        {
                            szenenManager.sc_live.FolgeVerletzung = true;
                            currentZeile.FillPhase(Sprache.Text(1267) + " " + GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1268));

                        }
                        else if (Resultat == 2)
                        {
                            // Result 2 queues a Torschuss chance for the same side marked
                            // SpielerChance; any other result only writes text.
                            currentZeile.FillPhase(Sprache.Text(1270));

                            szenenManager.sc_live.FolgeEventDrehbuch.Ballbesitz = Drehbuch.Ballbesitz;
                            szenenManager.sc_live.FolgeEventDrehbuch.Spielzeit = Drehbuch.Spielzeit;
                            szenenManager.sc_live.FolgeEventDrehbuch.Art = MatchEvent.SpielEventArt.Torschuss;

                            szenenManager.sc_live.FolgeEvent = true;
                            szenenManager.sc_live.FolgeEventDrehbuch.Event = MatchEvent.SpielEvent.Chance;

                            szenenManager.sc_live.FolgeEventDrehbuch.sonderChance = MatchEvent.SonderChance.SpielerChance;

                        }
                        else
                        {
                            currentZeile.FillPhase(Sprache.Text(1269));
                        }
                    }
                    else if (Drehbuch.Art == MatchEvent.SpielEventArt.Schwalbe)
                    {
                        // When Turnier.Wunder1954() is true, result 2 is treated as 3, so the
                        // attacker-named sentence appears instead of the result 2 text. Example:
                        // Resultat 2 with the flag set prints fragments 1277 and 1278 around the
                        // attacker's name.
                        if (WunderbarerSommer && Resultat == 2)
                        {
                            Resultat = 3;
                        }
                        // Only the fall-through case (0 or any value outside 1 to 3) changes game
                        // state: it queues an Elfmeter chance for the same side and gives the user
                        // player -0.25.
                        if (Resultat == 3)
                        {
                            currentZeile.FillPhase(Sprache.Text(1277) + " " + Drehbuch.AngriffSp[0].GetNameGekuerzt(20, false) + " " + Sprache.Text(1278));

                        }
                        else if (Resultat == 2)
                        {
                            currentZeile.FillPhase(Sprache.Text(1279));


                        }
                        else if (Resultat == 1)
                        {
                            currentZeile.FillPhase(Sprache.Text(1280));

                        }
                        else
                        {
                            // The same text as result 2 is reused here, and only this branch
                            // queues the follow-up.
                            currentZeile.FillPhase(Sprache.Text(1279));

                            szenenManager.sc_live.FolgeEventDrehbuch.Ballbesitz = Drehbuch.Ballbesitz;
                            szenenManager.sc_live.FolgeEventDrehbuch.Spielzeit = Drehbuch.Spielzeit;
                            szenenManager.sc_live.FolgeEventDrehbuch.Art = MatchEvent.SpielEventArt.Elfmeter;

                            szenenManager.sc_live.FolgeEvent = true;
                            szenenManager.sc_live.FolgeEventDrehbuch.Event = MatchEvent.SpielEvent.Chance;
                            szenenManager.sc_live.FolgeEventDrehbuch.sonderChance = MatchEvent.SonderChance.nein;
                            GetdenNutzer(Drehbuch).m_NutzerSpieler.spielStats.SetNotenBonus(-0.25f);

                        }

                    }
                    else if (Drehbuch.Art == MatchEvent.SpielEventArt.Zeitspiel)
                    {
                        // Result 1 hands possession to the opponent for a Torschuss chance, gives
                        // the user player +0.5 and lowers trainer sympathy by 3.
                        if (Resultat == 1)
                        {
                            currentZeile.FillPhase(GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1311));
                            if (Drehbuch.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
                            {
                                szenenManager.sc_live.FolgeEventDrehbuch.Ballbesitz = MatchEvent.SpielBallbesitz.Gast;
                            }
                            else
                            {
                                szenenManager.sc_live.FolgeEventDrehbuch.Ballbesitz = MatchEvent.SpielBallbesitz.Heim;
                            }


                            szenenManager.sc_live.FolgeEventDrehbuch.Spielzeit = Drehbuch.Spielzeit;
                            szenenManager.sc_live.FolgeEventDrehbuch.Art = MatchEvent.SpielEventArt.Torschuss;

                            szenenManager.sc_live.FolgeEvent = true;
                            szenenManager.sc_live.FolgeEventDrehbuch.Event = MatchEvent.SpielEvent.Chance;
                            szenenManager.sc_live.FolgeEventDrehbuch.sonderChance = MatchEvent.SonderChance.nein;
                            GetdenNutzer(Drehbuch).m_NutzerSpieler.spielStats.SetNotenBonus(+0.5f);


                            if (dSpiel.istLaenderspiel)
                            {
                                Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatieTrainer(-3, 1);
                            }
                            else
                            {
                                Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatieTrainer(-3, 0);
                            }


                        }
                        else
                        {
                            // Any other result keeps possession, queues a SpielerChance shot,
                            // gives the user player -0.25 and raises prestige sympathy by 1.
                            currentZeile.FillPhase(GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1312));
                            szenenManager.sc_live.FolgeEventDrehbuch.Ballbesitz = Drehbuch.Ballbesitz;
                            szenenManager.sc_live.FolgeEventDrehbuch.Spielzeit = Drehbuch.Spielzeit;
                            szenenManager.sc_live.FolgeEventDrehbuch.Art = MatchEvent.SpielEventArt.Torschuss;

                            szenenManager.sc_live.FolgeEvent = true;
                            szenenManager.sc_live.FolgeEventDrehbuch.Event = MatchEvent.SpielEvent.Chance;
                            szenenManager.sc_live.FolgeEventDrehbuch.sonderChance = MatchEvent.SonderChance.SpielerChance;

                            GetdenNutzer(Drehbuch).m_NutzerSpieler.spielStats.SetNotenBonus(-0.25f);

                            Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatiePrestige(1);
                        }


                    }
                    else if (Drehbuch.Art == MatchEvent.SpielEventArt.Abseits)
                    {

                        // Result 1 queues a SpielerChance shot for the same side, gives the user
                        // player -0.25 and raises prestige sympathy by 1.
                        if (Resultat == 1)
                        {
                            currentZeile.FillPhase(Sprache.Text(1323) + " " + GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1324));

                            szenenManager.sc_live.FolgeEventDrehbuch.Ballbesitz = Drehbuch.Ballbesitz;
                            szenenManager.sc_live.FolgeEventDrehbuch.Spielzeit = Drehbuch.Spielzeit;
                            szenenManager.sc_live.FolgeEventDrehbuch.Art = MatchEvent.SpielEventArt.Torschuss;

                            szenenManager.sc_live.FolgeEvent = true;
                            szenenManager.sc_live.FolgeEventDrehbuch.Event = MatchEvent.SpielEvent.Chance;

                            szenenManager.sc_live.FolgeEventDrehbuch.sonderChance = MatchEvent.SonderChance.SpielerChance;
                            GetdenNutzer(Drehbuch).m_NutzerSpieler.spielStats.SetNotenBonus(-0.25f);
                            Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatiePrestige(1);

                        }
                        else
                        {
                            // Any other result gives the user player +0.25, records an offside for
                            // the current player and lowers trainer sympathy by 1.
                            currentZeile.FillPhase(GetdenNutzer(Drehbuch).m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1322));
                            GetdenNutzer(Drehbuch).m_NutzerSpieler.spielStats.SetNotenBonus(+0.25f);
                            // AddAbseits goes to Game.getcurrentPlayer()'s player, which in
                            // multiplayer can differ from the GetdenNutzer player given the grade
                            // above.
                            Game.getcurrentPlayer().m_NutzerSpieler.spielStats.AddAbseits();

                            if (dSpiel.istLaenderspiel)
                            {
                                Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatieTrainer(-1, 1);
                            }
                            else
                            {
                                Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatieTrainer(-1, 0);
                            }


                        }
                    }

                    break;





                default:
                    break;

            }

        }
        else if (Phase == 5)
        {
            // Phase 5 handles only Schwalbe, a user's player coming on and fouls; other events
            // leave the row unchanged.
            switch (Event)
            {

                case SC_Tickerevent_SM.Tickerevent.SpielerEvent:


                    if (Drehbuch.Art == MatchEvent.SpielEventArt.Schwalbe)
                    {
                        // The same Wunder1954 change as in phase 4: result 2 becomes 3, and result
                        // 3 writes nothing in this phase.
                        if (WunderbarerSommer && Resultat == 2)
                        {
                            Resultat = 3;
                        }
                        if (Resultat == 2)
                        {
                            currentZeile.FillPhase(Sprache.Text(1281));


                        }
                        else if (Resultat == 1)
                        {

                            // Result 1 books the attacker through GelbeKarteTicker, passing the
                            // attacking club so a second card takes the player off the right
                            // lineup.
                            GelbeKarteTicker(dAngriffVerein, Drehbuch, Drehbuch.AngriffSp[0]);
                        }


                    }
                    break;




                case SC_Tickerevent_SM.Tickerevent.NutzerWechselEin:

                    if (Resultat == 3)
                    {
                        // Each result here makes a new row through AddText (Heim 2, Bild 5), so
                        // currentZeile changes to that row before the phase ends; result 3 also
                        // lowers trainer sympathy by 2.
                        AddText((int)szenenManager.sc_live.ablauf.GameTime, Sprache.Text(1251), 2, Sprache.Text(1090), 5);


                        if (dSpiel.istLaenderspiel)
                        {
                            Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatieTrainer(-2, 1);
                        }
                        else
                        {
                            Game.getcurrentPlayer().m_NutzerSpieler.AendereSymphatieTrainer(-2, 0);
                        }

                    }
                    else if (Resultat == 2)
                    {
                        // Result 2 names the current player's co-trainer, shortened to 20
                        // characters, before the localized fragment.
                        Text = Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " " + Sprache.Text(1252);
                        AddText((int)szenenManager.sc_live.ablauf.GameTime, Text, 2, Sprache.Text(1090), 5);
                    }
                    else if (Resultat == 1)
                    {
                        // The minute is GameTime cut to an int and then passed on as a float.
                        AddText((int)szenenManager.sc_live.ablauf.GameTime, Sprache.Text(1253), 2, Sprache.Text(1090), 5);
                        // 100 taktischer Bonus für Wechsel
                        Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.m_coTrainer.NutzerBonus = 100;
                    }



                    break;

                case SC_Tickerevent_SM.Tickerevent.Foul:

                    // Result 1 only writes text; 2 books the defender through GelbeKarteTicker; 3
                    // takes the same path as the phase 3 result 3 foul.
                    if (Resultat == 1)
                    {
                        currentZeile.FillPhase(Sprache.Text(1179));
                    }
                    else if (Resultat == 2)
                    {
                        // GelbeKarteTicker decides between a single card and taking the player off
                        // from the defender's current m_Strafe.
                        GelbeKarteTicker(dAbwehrVerein, Drehbuch, Drehbuch.AbwehrSp[0]);
                    }
                    else if (Resultat == 3)
                    {
                        // Text fragment 1180 replaces the phase 3 wording, but the card, lineup
                        // and script steps are the same.
                        currentZeile.FillPhase(Sprache.Text(1180));
                        currentZeile.SetKarte(3);

                        Drehbuch.AbwehrSp[0].spielStats.AddKarte(true, (int)szenenManager.sc_live.ablauf.GameTime);
                        Drehbuch.AbwehrSp[0].stats.AddKarte(Drehbuch.AbwehrSp[0].spielStats.m_Strafe, szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel, szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);
                        Drehbuch.AbwehrSp[0].SpielWerteventKarte(true, (int)szenenManager.sc_live.ablauf.GameTime, szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel, szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);

                        if (szenenManager.sc_live.ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
                        {
                            SpielEffekte.instance.PlayPfiff();
                        }

                        dAbwehrVerein.m_mannschaft.m_mannschaftsAufstellung.Hinausstellung(Drehbuch.AbwehrSp[0]);

                        if (dAbwehrVerein == szenenManager.sc_live.ablauf.dasSpiel.m_HeimTeam)
                        {
                            szenenManager.sc_live.ablauf.DrehbuchAnpassungRot(true);
                        }
                        else if (dAbwehrVerein == szenenManager.sc_live.ablauf.dasSpiel.m_GastTeam)
                        {
                            szenenManager.sc_live.ablauf.DrehbuchAnpassungRot(false);
                        }
                    }



                    break;
                default:
                    break;

            }

        }

        // Refreshes once at the end for every phase, including phases with nothing to show.
        TickerGUI.UpdateLinkeTickerGUI();
        if (Game.istMultiplayerSpiel)
        {
            TickerGUI.UpdateLinkeTickerGUIMulti();
        }
        else
        {
            TickerGUI.UpdateRechteTickerGUI();
        }



    }

    /// <summary>
    /// Starts a new row for a user decision; unlike AddTextChance it changes no counter.
    /// </summary>
    public void AddTextEntscheidung(float Minute, string Text, MatchEvent Drehbuch, Spiel dSpiel, string Art)
    {
        MakeZeile();
        Spieler pSpieler;
        // pSpieler ends up equal to AngriffSp[0] in both branches, null included; AngriffSp must
        // hold at least one entry, since index 0 is read either way.
        if (Drehbuch.AngriffSp[0] != null)
        {
            pSpieler = Drehbuch.AngriffSp[0];
        }
        else
        {
            pSpieler = null;
        }



        if (Drehbuch.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
        {

            // The sprite comes from SetGegnerSprite for the first attacker, while team and crest
            // follow possession.
            currentZeile.FillEntscheidungText(Minute, Text, dSpiel.m_HeimTeam, Drehbuch, WappHeim, Art, SpielerInfoWerte.SetGegnerSprite(pSpieler));

        }
        else
        {
            currentZeile.FillEntscheidungText(Minute, Text, dSpiel.m_GastTeam, Drehbuch, WappGast, Art, SpielerInfoWerte.SetGegnerSprite(pSpieler));

        }

        TickerGUI.UpdateLinkeTickerGUI();
        if (Game.istMultiplayerSpiel)
        {
            TickerGUI.UpdateLinkeTickerGUIMulti();
        }
        else
        {
            TickerGUI.UpdateRechteTickerGUI();
        }

    }

    /// <summary>
    /// Starts a new chance row and counts it for the side in possession; AddTextPhase and
    /// AddTextTorschuss then add lines to this row.
    /// </summary>
    public void AddTextChance(float Minute, string Text, MatchEvent Drehbuch, Spiel dSpiel, string Art)
    {
        MakeZeile();

        if (Drehbuch.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
        {

            currentZeile.FillChancenText(Minute, Text, dSpiel.m_HeimTeam, Drehbuch, WappHeim, Art);
            // Example: two calls with home possession and one with guest give HeimChance 2 and
            // GastChance 1 until Nullstellen runs.
            HeimChance++;

        }
        else
        {

            currentZeile.FillChancenText(Minute, Text, dSpiel.m_GastTeam, Drehbuch, WappGast, Art);
            GastChance++;

        }

        TickerGUI.UpdateLinkeTickerGUI();
        if (Game.istMultiplayerSpiel)
        {
            TickerGUI.UpdateLinkeTickerGUIMulti();
        }
        else
        {
            TickerGUI.UpdateRechteTickerGUI();
        }



    }


    /// <summary>
    /// Adds the narration line for Phase 1 (opening), 2, 3, 4 or 99 of a chance to currentZeile
    /// without making a row or refreshing the GUI. Spieler is an already formatted name.
    /// </summary>
    public void AddTextPhase(int Phase, float Minute, string Spieler, MatchEvent Drehbuch, Spiel dSpiel, int Sonderfall = 0, Nutzer pNutzer = null)
    {
        string Text = "";
        // Drawn on every call, though only phases 3 and 4 use it.
        int Zufall = RandN.GetZufall(10000);

        // Fehlpass, Foul, Wechsel and any Art without a case leave the row unchanged in phase 1.
        if (Phase == 1)
        {
            switch (Drehbuch.Art)
            {
                case MatchEvent.SpielEventArt.Fehlpass:
                    
                    break;

                case MatchEvent.SpielEventArt.Foul:
                 
                    break;

                case MatchEvent.SpielEventArt.Wechsel:
                    
                    break;

                // The shoot-out penalty uses its own opening fragment and plays no whistle.
                case MatchEvent.SpielEventArt.ElfmeterSO:

                    currentZeile.FillPhase(Sprache.Text(1083) + " " + Spieler);
                    break;

                case MatchEvent.SpielEventArt.Elfmeter:
                    // The whistle for penalties and free kicks sounds only outside the Tickerspiel
                    // mode.
                    if (szenenManager.sc_live.ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
                    { SpielEffekte.instance.PlayPfiff(); }
                    currentZeile.FillPhase(Sprache.Text(1050) + " " + Spieler);

                    break;

                case MatchEvent.SpielEventArt.Freistoss:
                    if (szenenManager.sc_live.ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
                    { SpielEffekte.instance.PlayPfiff(); }
                    currentZeile.FillPhase(Sprache.Text(1051) + " " + Spieler);

                    break;

                case MatchEvent.SpielEventArt.Ecke:
                case MatchEvent.SpielEventArt.EckeKopf:
                    currentZeile.FillPhase(Sprache.Text(1052));
                    break;

                case MatchEvent.SpielEventArt.Torschuss:

                    Text = Sprache.Text(1053) + " " + Spieler;
                    // Sonderfall 1 names the fallen player from the user's match event, but only
                    // when pNutzer and GefallenSpieler are both non-null; otherwise the plain
                    // sentence is used.
                    if (Sonderfall == 1 && pNutzer != null && pNutzer.nutzerMatchEvent.GefallenSpieler != null)
                    {
                        Text = Text + " " + Sprache.Text(1326) + " " + pNutzer.nutzerMatchEvent.GefallenSpieler.GetNameGekuerzt(20, false);
                    }
                    currentZeile.FillPhase(Text);

                    break;

                case MatchEvent.SpielEventArt.Zweikampf:

                    Text = Sprache.Text(1054) + " " + Spieler;
                    if (Sonderfall == 1 && pNutzer != null && pNutzer.nutzerMatchEvent.GefallenSpieler != null)
                    {
                        Text = Text + " " + Sprache.Text(1326) + " " + pNutzer.nutzerMatchEvent.GefallenSpieler.GetNameGekuerzt(20, false);
                    }
                    currentZeile.FillPhase(Text);

                    break;

                case MatchEvent.SpielEventArt.Steilpass:

                    Text = Sprache.Text(1360) + " " + Spieler;
                    if (Sonderfall == 1 && pNutzer != null && pNutzer.nutzerMatchEvent.GefallenSpieler != null)
                    {
                        Text = Text + " " + Sprache.Text(1326) + " " + pNutzer.nutzerMatchEvent.GefallenSpieler.GetNameGekuerzt(20, false);
                    }
                    currentZeile.FillPhase(Text);

                    break;
                default:

                    break;
            }
        }


        // Zweiter Ticker-Event 

        else if (Phase == 2)
        {
            // Phase 2 describes the action itself; both penalty kinds share one fragment.
            switch (Drehbuch.Art)
            {
                case MatchEvent.SpielEventArt.Fehlpass:
                    
                    break;

                case MatchEvent.SpielEventArt.Foul:
                  
                    break;

                case MatchEvent.SpielEventArt.Wechsel:
                    
                    break;

                // ElfmeterSO and Elfmeter produce the same sentence in this phase.
                case MatchEvent.SpielEventArt.ElfmeterSO:
                  
                    currentZeile.FillPhase(Spieler + " " + Sprache.Text(1055));
                    break;
                case MatchEvent.SpielEventArt.Elfmeter:

                    currentZeile.FillPhase(Spieler + " " + Sprache.Text(1055));

                    break;
                case MatchEvent.SpielEventArt.Freistoss:
                    currentZeile.FillPhase(Spieler + " " + Sprache.Text(1328) + " " + Sprache.Text(1327));

                    break;

                case MatchEvent.SpielEventArt.Ecke:
                case MatchEvent.SpielEventArt.EckeKopf:

                    currentZeile.FillPhase(Sprache.Text(1329) + " " + Spieler + ".");
                    break;

                case MatchEvent.SpielEventArt.Torschuss:

                    currentZeile.FillPhase(Spieler + " " + Sprache.Text(1330));
                    break;

                case MatchEvent.SpielEventArt.Zweikampf:
                        // Zweikampf and Steilpass name the first defender when there is one and
                        // use a sentence without a name otherwise.
                        if (Drehbuch.AbwehrSp[0] != null)
                        {
                            currentZeile.FillPhase(Spieler + " " + Sprache.Text(1332) + " " + Drehbuch.AbwehrSp[0].GetNameGekuerzt(20, false) + " " + Sprache.Text(1333));
                        }
                        else
                        {
                            currentZeile.FillPhase(Spieler + " " + Sprache.Text(1331));
                        }
                  
                    break;
                case MatchEvent.SpielEventArt.Steilpass:
                        if (Drehbuch.AbwehrSp[0] != null)
                        {
                            currentZeile.FillPhase(Spieler + " " + Sprache.Text(1361) + " " + Drehbuch.AbwehrSp[0].GetNameGekuerzt(20, false) + " " + Sprache.Text(1333));
                        }
                        else
                        {
                            currentZeile.FillPhase(Spieler + " " + Sprache.Text(1362));
                        }

                    break;


                default:

                    break;
            }


        }

        else if (Phase == 3)
        {
            // Five bands of 2000 on Zufall pick the line; example: Zufall 4500 fails the first two
            // tests and prints fragment 1335.
            if (Zufall < 2000)
            {
                currentZeile.FillPhase(Sprache.Text(1056));
            }
            else if (Zufall < 4000)
            {
                currentZeile.FillPhase(Sprache.Text(1334));
            }
            else if (Zufall < 6000)
            {
                currentZeile.FillPhase(Sprache.Text(1335));
            }
            else if (Zufall < 8000)
            {
                currentZeile.FillPhase(Sprache.Text(1336));
            }
            else
            {
                currentZeile.FillPhase(Sprache.Text(1337));
            }
        }

        else if (Phase == 4)
        {
            // Phase 4 uses the same five bands and fragments as phase 3.
            if (Zufall < 2000)
            {
                currentZeile.FillPhase(Sprache.Text(1056));
            }
            else if (Zufall < 4000)
            {
                currentZeile.FillPhase(Sprache.Text(1334));
            }
            else if (Zufall < 6000)
            {
                currentZeile.FillPhase(Sprache.Text(1335));
            }
            else if (Zufall < 8000)
            {
                currentZeile.FillPhase(Sprache.Text(1336));
            }
            else
            {
                currentZeile.FillPhase(Sprache.Text(1337));
            }
        }

        else if (Phase == 99)
        {
            // Phase 99 is the closing line; corner variants join two fragments with " - " and end
            // with "!".
            switch (Drehbuch.Art)
            {
                case MatchEvent.SpielEventArt.Fehlpass:

                    break;

                case MatchEvent.SpielEventArt.Elfmeter:

                    currentZeile.FillPhase(Sprache.Text(1057) + " " + Spieler);
                    break;

                case MatchEvent.SpielEventArt.Freistoss:
                 
                    currentZeile.FillPhase(Sprache.Text(1058) + " " + Spieler);
                    break;

                case MatchEvent.SpielEventArt.Ecke:
                case MatchEvent.SpielEventArt.EckeKopf:
                    currentZeile.FillPhase(Sprache.Text(1052) + " - " + Sprache.Text(1059) + "!");
                    break;

                case MatchEvent.SpielEventArt.Torschuss:
                    // Torschuss, Zweikampf and Steilpass close with a fixed fragment that does not
                    // name the player.
                    currentZeile.FillPhase(Sprache.Text(1061));
                    break;
                case MatchEvent.SpielEventArt.Zweikampf:
                    currentZeile.FillPhase(Sprache.Text(1062));
                    break;

                case MatchEvent.SpielEventArt.Steilpass:

                    currentZeile.FillPhase(Sprache.Text(1357));
                    break;


                default:


                    break;


            }
        }
    }

    /// <summary>
    /// Writes into currentZeile that the defending player leaves the ball to the first attacker;
    /// fall, Minute and dSpiel are not read.
    /// </summary>
    public void AddTextUeberlassen(int fall, float Minute, string Spieler, MatchEvent Drehbuch, Spiel dSpiel)
    {

        string Angriffsspieler = "";
        // With no attacker the name stays empty and the sentence ends with " ."
        if (Drehbuch.AngriffSp.Count > 0)
        {
            Angriffsspieler = Drehbuch.AngriffSp[0].GetNameGekuerzt(20, false);
        }

        // Duel and through-ball plays share one fragment; every other Art uses the other one.
        if (Drehbuch.Art == MatchEvent.SpielEventArt.Zweikampf || Drehbuch.Art == MatchEvent.SpielEventArt.Steilpass)
        {
            currentZeile.FillPhase(Spieler + " " + Sprache.Text(1363) + " " + Angriffsspieler + ".");
        }
        else
        {
            currentZeile.FillPhase(Spieler + " " + Sprache.Text(1060) + " " + Angriffsspieler + ".");
        }

        // Refreshes right and left views and then, in multiplayer, the multiplayer view, so both
        // views refresh in both modes, unlike the event methods.
        TickerGUI.UpdateRechteTickerGUI();
        TickerGUI.UpdateLinkeTickerGUI();
        if (Game.istMultiplayerSpiel)
        {
            TickerGUI.UpdateLinkeTickerGUIMulti();
        }
    }

    /// <summary>
    /// Writes that the named player lost the duel into currentZeile and turns the event into a
    /// counter-attack.
    /// </summary>
    public void AddTextZweikampfVerloren(int fall, float Minute, string Spieler, MatchEvent Drehbuch, Spiel dSpiel)
    {

        string Angriffsspieler = "";
        if (Drehbuch.AngriffSp.Count > 0)
        {
            Angriffsspieler = Drehbuch.AngriffSp[0].GetNameGekuerzt(20, false);
        }

        currentZeile.FillPhase(Spieler + " " + Sprache.Text(1063));

        // Result is set after the text, and callers that check Drehbuch.Result afterwards see
        // Konter.
        Drehbuch.Result = MatchEvent.SpielEventResult.Konter;
        TickerGUI.UpdateRechteTickerGUI();
        TickerGUI.UpdateLinkeTickerGUI();
        if (Game.istMultiplayerSpiel)
        {
            TickerGUI.UpdateLinkeTickerGUIMulti();
        }
    }



    /// <summary>
    /// Like the lost-duel case, with the first defender named when present.
    /// </summary>
    public void AddTextLaufduellVerloren(int fall, float Minute, string Spieler, MatchEvent Drehbuch, Spiel dSpiel)
    {

        string Angriffsspieler = "";
        if (Drehbuch.AngriffSp.Count > 0)
        {
            Angriffsspieler = Drehbuch.AngriffSp[0].GetNameGekuerzt(20, false);
        }
        // AbwehrSp[0] is read directly, so the list needs at least one entry, even if that entry
        // is null.
        if (Drehbuch.AbwehrSp[0] != null)
        {
            currentZeile.FillPhase(Spieler + " " + Sprache.Text(1358) + " " + Drehbuch.AbwehrSp[0].GetNameGekuerzt(20, false) + ".");
        }
        else
        {
            currentZeile.FillPhase(Spieler + " " + Sprache.Text(1359));
        }
        // Sets the result to Konter, as the other lost-contest helpers do.
        Drehbuch.Result = MatchEvent.SpielEventResult.Konter;

        TickerGUI.UpdateRechteTickerGUI();
        TickerGUI.UpdateLinkeTickerGUI();
        if (Game.istMultiplayerSpiel)
        {
            TickerGUI.UpdateLinkeTickerGUIMulti();
        }
    }

    /// <summary>
    /// The header version of the lost-contest line: it names the first defender when present and
    /// sets Result to Konter.
    /// </summary>
    public void AddTextKopfballVerloren(int fall, float Minute, string Spieler, MatchEvent Drehbuch, Spiel dSpiel)
    {

        string Angriffsspieler = "";
        if (Drehbuch.AngriffSp.Count > 0)
        {
            Angriffsspieler = Drehbuch.AngriffSp[0].GetNameGekuerzt(20, false);
        }
        if (Drehbuch.AbwehrSp[0] != null)
        {
            currentZeile.FillPhase(Spieler + " " + Sprache.Text(1364) + " " + Drehbuch.AbwehrSp[0].GetNameGekuerzt(20, false) + ".");
        }
        else
        {
            currentZeile.FillPhase(Spieler + " " + Sprache.Text(1365));
        }


        // Konter is set whether or not a defender was named.
        Drehbuch.Result = MatchEvent.SpielEventResult.Konter;

        TickerGUI.UpdateRechteTickerGUI();
        TickerGUI.UpdateLinkeTickerGUI();
        if (Game.istMultiplayerSpiel)
        {
            TickerGUI.UpdateLinkeTickerGUIMulti();
        }
    }





    /// <summary>
    /// Books pSpieler: with no current penalty the row shows card kind 1; otherwise it shows kind 2
    /// and the player is taken off dAbwehrVerein's lineup, which must be pSpieler's own club.
    /// </summary>
    public void GelbeKarteTicker(Verein dAbwehrVerein, MatchEvent Drehbuch, Spieler pSpieler)
    {
        
            // m_Strafe is cast to int; only 0 counts as no earlier penalty.
            if ((int)pSpieler.spielStats.m_Strafe == 0)
            {
                currentZeile.FillPhase(Sprache.Text(1143) + " " + pSpieler.GetNameGekuerzt(20, false) + ".");
            currentZeile.SetKarte(1);

                pSpieler.spielStats.AddKarte(false, (int)szenenManager.sc_live.ablauf.GameTime);
                pSpieler.stats.AddKarte(pSpieler.spielStats.m_Strafe, szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel, szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);
                pSpieler.SpielWerteventKarte(false, (int)szenenManager.sc_live.ablauf.GameTime, szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel, szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);

                if (szenenManager.sc_live.ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
                { SpielEffekte.instance.PlayPfiff(); }

            }
            else
            {
                
                    // spielStats.AddKarte still receives false here, while SpielWerteventKarte
                    // gets true.
                    currentZeile.FillPhase(Sprache.Text(1144) + " " + pSpieler.GetNameGekuerzt(20, false) + ". " + Sprache.Text(1145));
                currentZeile.SetKarte(2);

                pSpieler.spielStats.AddKarte(false, (int)szenenManager.sc_live.ablauf.GameTime);
                pSpieler.stats.AddKarte(pSpieler.spielStats.m_Strafe, szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel, szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);
                pSpieler.SpielWerteventKarte(true, (int)szenenManager.sc_live.ablauf.GameTime, szenenManager.sc_live.ablauf.dasSpiel.istPokalspiel, szenenManager.sc_live.ablauf.dasSpiel.istLaenderspiel, szenenManager.sc_live.ablauf.dasSpiel.derPokalTyp);

                if (szenenManager.sc_live.ablauf.dasSpiel.m_spielart != Spiel.SpielSimArt.Tickerspiel)
                { SpielEffekte.instance.PlayPfiff(); }

                // Removes the player from the passed club's lineup; phase 5 Schwalbe passes the
                // attacking club here despite the parameter name.
                dAbwehrVerein.m_mannschaft.m_mannschaftsAufstellung.Hinausstellung(pSpieler);

                // The side for DrehbuchAnpassungRot comes from comparing the passed club with the
                // match's two teams; a club matching neither skips the adjustment.
                if (dAbwehrVerein == szenenManager.sc_live.ablauf.dasSpiel.m_HeimTeam)
                {
                    szenenManager.sc_live.ablauf.DrehbuchAnpassungRot(true);
                }
                else if (dAbwehrVerein == szenenManager.sc_live.ablauf.dasSpiel.m_GastTeam)
                {
                    szenenManager.sc_live.ablauf.DrehbuchAnpassungRot(false);
                }

            }
        
    }

    /// <summary>
    /// Counts a shot for the side in possession and adds a result line to currentZeile chosen by
    /// Drehbuch.Result and a random draw; it refreshes only the right view.
    /// </summary>
    public void AddTextTorschuss(float Minute, string Spieler, MatchEvent Drehbuch, Spiel dSpiel)
    {

        // With the flag set, the first offside sentence is never used.
        bool WunderbarerSommer = false;

        if (Turnier.Wunder1954())
        {
            WunderbarerSommer = true;
        }
        // One draw serves whichever result branch runs below.
        int Zufall = RandN.GetZufall(10000);
        // The counter rises before the result check, so results outside the four handled below
        // still count as a shot.
        if (Drehbuch.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
        {

            HeimTorschuss++;
        }
        else
        {
            GastTorschuss++;
        }
        // Five bands of 2000 pick the goal sentence; example: Zufall 8500 takes the last band and
        // names the keeper if Drehbuch.TW is set.
        if (Drehbuch.Result == MatchEvent.SpielEventResult.Tor)
        {

            if (Zufall < 2000)
            {
                currentZeile.FillPhase(Sprache.Text(1064) +  " "  + Spieler + ".");
            }
            else if (Zufall < 4000)
            {
                currentZeile.FillPhase(Sprache.Text(1342) + " " + Spieler + " " + Sprache.Text(1343));
            }
            else if (Zufall < 6000)
            {
                currentZeile.FillPhase(Sprache.Text(1344) + " " + Spieler + " " + Sprache.Text(1345));
            }
            else if (Zufall < 8000)
            {
                currentZeile.FillPhase(Sprache.Text(1346)+ " " + Spieler + Sprache.Text(1347));
            }
            else
            {
                // Without a keeper only the opening fragment is printed.
                if (Drehbuch.TW != null)
                {
                    currentZeile.FillPhase(Sprache.Text(1348) + " " + Spieler + " " + Sprache.Text(1349) + " " +
                        Drehbuch.TW.GetNameGekuerzt(20, false) + ".");
                }
                else
                {
                    currentZeile.FillPhase(Sprache.Text(1348));
                }
            }
        }
        else if (Drehbuch.Result == MatchEvent.SpielEventResult.Abstoss)
        {
            // A post hit that the keeper did not touch uses its own three lines: below 3000, below
            // 7000, and the rest.
            if (BallHitSomething.Pfosten && !BallHitSomething.TW)
            {
                if (Zufall < 3000)
                {
                    currentZeile.FillPhase("... " + Sprache.Text(1851));
                } 
                else if (Zufall < 7000)
                {
                    currentZeile.FillPhase("... " + Sprache.Text(1852));
                }
                else
                {
                    currentZeile.FillPhase("... " + Sprache.Text(1853));
                }
            }
            else if (Zufall < 2000 || Drehbuch.TW == null)
            {
                // A missing keeper also lands here, so the later branches that read Drehbuch.TW
                // run only when a keeper exists.
                currentZeile.FillPhase(Sprache.Text(1065));
            }
            else if (Zufall < 4000)
            {
                currentZeile.FillPhase("... " + Drehbuch.TW.GetNameGekuerzt(20, false) + " " + Sprache.Text(1350));
            }
            else if (Zufall < 6000)
            {
                currentZeile.FillPhase("... " + Drehbuch.TW.GetNameGekuerzt(20, false) + " " + Sprache.Text(1351));
            }
            else if (Zufall < 8000)
            {
                currentZeile.FillPhase(Sprache.Text(1352) + " " + Drehbuch.TW.GetNameGekuerzt(20, false) + ".");
            }
            else
            {
                currentZeile.FillPhase("... " + Drehbuch.TW.GetNameGekuerzt(20, false) + " " + Sprache.Text(1353));
            }
        }

        else if (Drehbuch.Result == MatchEvent.SpielEventResult.Abschlag)
        {
            // Band widths here are 2000, 2000, 1000, 3000 and the rest; example: Zufall 4500
            // prints fragment 1339.
            if (Zufall < 2000)
            {
                currentZeile.FillPhase(Sprache.Text(1066));
            }
            else if (Zufall < 4000)
            {
                currentZeile.FillPhase(Sprache.Text(1338));
            }
            else if (Zufall < 5000)
            {
                currentZeile.FillPhase(Sprache.Text(1339));
            }
            else if (Zufall < 8000)
            {
                currentZeile.FillPhase(Sprache.Text(1340));
            }
            else
            {
                currentZeile.FillPhase(Sprache.Text(1341));
            }

        }

        else if (Drehbuch.Result == MatchEvent.SpielEventResult.Abseits)
        {

            // Example with the flag set: Zufall 2000 skips this branch and prints fragment 1354.
            if (Zufall < 3500 && !WunderbarerSommer)
            {
                currentZeile.FillPhase(Sprache.Text(1067));
            }
            else if (Zufall < 7000)
            {
                currentZeile.FillPhase(Sprache.Text(1354));
            }
            else
            {
                currentZeile.FillPhase(Sprache.Text(1355));
            }
        }

        // Only the right view refreshes here.
        TickerGUI.UpdateRechteTickerGUI();
    }
}
