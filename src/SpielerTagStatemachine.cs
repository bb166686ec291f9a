/*
 * Runs one in-game day for the current player as a state machine driven by repeated ticks.
 * restartStateMachine picks the first state from the vacation calendar, and each
 * processStateMachine call runs checkTransition once. Timed states wait for
 * Time.realtimeSinceStartup to pass nextUpdateTime, while others wait for one of the public
 * callbacks that dialogs or scenes call. enterState refreshes the cached player and team, reads
 * today's team appointment type and applies the effects of the new state: training, decay, events,
 * matches or finance. Reaching finance and passing its popup checks sets finished and returns the
 * machine to planung for the next day.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpielerTagStatemachine
{
    #region 'Enums'

    /// <summary>
    /// Values are explicit, so planung (0) is the default and a new instance starts there, a state
    /// in which checkTransition does nothing until a restart or callback moves it on.
    /// </summary>
    public enum SpielerTagState
    {
        planung = 0,
        laeuft = 1,
        training = 2,
        trainingswirkung = 3,
        trainingsevent = 4,
        eventwirkung = 5,
        urlaub = 6,
        wochenevent = 7,
        vorspiel = 8,
        spiel = 9,
        nachspiel = 10,
        frei = 11,
        urlaubswirkung = 12,
        verletzung = 13,
        krankheitsevent = 14,
        krankheitswirkung = 15,
        finanzen = 16,
        nachricht = 17,
        notification = 18,
        einsatzErinnerung = 19
    };

    #endregion 'Enums'

    #region 'Variables'

    /// <summary>
    /// Set only by enterState, and before that state's effects run, so nested enterState calls made
    /// during those effects decide the final state.
    /// </summary>
    private SpielerTagState currentState;
    /// <summary>
    /// Realtime deadline in seconds, set to now plus wirkungsWartezeit when entering urlaub,
    /// trainingswirkung or frei, and compared against Time.realtimeSinceStartup by the timed
    /// states.
    /// </summary>
    private float nextUpdateTime;
    /// <summary>
    /// When false, the timed moves out of trainingswirkung, frei and the injured branch of laeuft
    /// are held back; durchlaufStoppen clears it, and restartStateMachine, durchlaufFortsetzen and
    /// a completed finance step set it again.
    /// </summary>
    private bool durchlauf = true;
    /// <summary>
    /// Public so the salary popup can set it from outside; enterState(finanzen) resets it to false.
    /// </summary>
    public bool gehaltsPopupGesehen = false;

    /// <summary>
    /// Despite the name this is the shortest allowed wait, 0.05 seconds, the lower clamp for
    /// wirkungsWartezeit.
    /// </summary>
    private static float maxGeschwindigkeit = 0.05f;
    /// <summary>
    /// Longest allowed wait, derived from the shortest: 0.05 * 500 = 25 seconds.
    /// </summary>
    private static float minGeschwindigkeit { get { return (maxGeschwindigkeit * 500.0f); } }
    /// <summary>
    /// Static, so the wait is shared by every instance; 5 seconds is what
    /// setWirkungsWartezeitProzent(0) also yields.
    /// </summary>
    private static float m_wirkungsWartezeit = 5f;

    private string sondertrainingString = "";

    /// <summary>
    /// Cached references, refreshed from the current player by leaveState at the start of every
    /// enterState; checkTransition relies on them, so an enterState must have run before a tick
    /// reaches laeuft.
    /// </summary>
    private TrainingsSpieler tempSpieler;
    private Mannschaft tempMannschaft;
    private Spieler betroffenerMitspieler;
    /// <summary>
    /// Today's appointment type from the team calendar, re-read on every enterState, so it reflects
    /// the day that was current at the last state change.
    /// </summary>
    private Termin.TerminArt aktMannschaftsTerminArt;
    private bool finished;

    private int aktWoche;
    private Woche woche;

    /// <summary>
    /// Last event drawn in trainingsevent or wochenevent; a failed draw leaves the previous value
    /// in place.
    /// </summary>
    private NAktionen spielerEvent;
    #endregion 'Variables'

    #region 'Getters'

    /// <summary>
    /// Set only when the training tick picks a teammate for a training event, so it is null before
    /// the first such event and afterwards keeps the last one chosen.
    /// </summary>
    public Spieler getBetroffenerMitspieler()
    {
        return betroffenerMitspieler;
    }

    /// <summary>
    /// The setter clamps to the range 0.05 to 25 seconds: 0.01 becomes 0.05, 30 becomes 25, and 2.5
    /// stays 2.5.
    /// </summary>
    public static float wirkungsWartezeit
    {
        get
        {
            return m_wirkungsWartezeit;
        }
        private set
        {
            if (value < maxGeschwindigkeit)
            {
                m_wirkungsWartezeit = maxGeschwindigkeit;
            }
            else if (value > minGeschwindigkeit)
            {
                m_wirkungsWartezeit = minGeschwindigkeit;
            }
            else
            {
                m_wirkungsWartezeit = value;
            }
        }
    }

    public SpielerTagState getState()
    {
        return currentState;
    }

    #endregion 'Getters'

    #region 'Setters'

    public void prepareStateMachine()
    {
    }

    public bool isFinished()
    {
        return finished;
    }

    /// <summary>
    /// Clears finished and resumes the timed waits, then enters laeuft on a normal day or lets
    /// UrlaubsCheck choose a vacation state when today lies in a vacation period.
    /// </summary>
    public void restartStateMachine()
    {
        finished = false;
        durchlauf = true;

        if (!Urlaub_H.tagLiegInUrlaubszeit(Main.instance.GetSpielewelt().weltKalender.getAktJahrestag()))
        {
            enterState(SpielerTagState.laeuft);
        }
        else
        {
            UrlaubsCheck();
        }
    }

    /// <summary>
    /// On the last day of the summer or winter vacation the day enters urlaubswirkung; neither
    /// checkTransition nor enterState handles that state, so it ends only through a public call
    /// such as UrlaubAbgeschlossen.
    /// </summary>
    public void UrlaubsCheck()
    {
        if ((Urlaub_H.sommerurlaubEndTag.Welttag == Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Welttag) ||
           (Urlaub_H.winterurlaubEndTag.Welttag == Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Welttag))
        {
            enterState(SpielerTagState.urlaubswirkung);
        }
        else
        {
            enterState(SpielerTagState.urlaub);
        }
    }

    /// <summary>
    /// A pending notification switches the day into notification and returns true so the caller
    /// stops its own handling for this tick; checkTransition has no case for notification, so a
    /// callback has to move it on.
    /// </summary>
    public bool notificationCheck()
    {
        if (Game.getcurrentPlayer().m_NutzerNotification.m_notificationLiegtVor == true)
        {
            enterState(SpielerTagState.notification);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Each call evaluates the current state once, and the states that wait on a timer or a flag
    /// simply return until their condition holds.
    /// </summary>
    public void processStateMachine()
    {
        SpielerTagState currentStateTemp = currentState;
        checkTransition();
    }

    /// <summary>
    /// States without a case here, such as vorspiel, spiel, nachspiel, the event states,
    /// verletzung, urlaubswirkung, einsatzErinnerung and notification, stay unchanged until one of
    /// the public callbacks calls enterState.
    /// </summary>
    private void checkTransition()
    {
        int aktTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
        switch (currentState)
        {
            case SpielerTagState.nachricht:
                break;
            case SpielerTagState.planung:
                break;
            case SpielerTagState.laeuft:
                // A notification takes the whole tick, and the day resumes in laeuft only after a
                // callback re-enters it.
                if (notificationCheck()) { break; }

                // The day proceeds only while the training player's status equals the enum's
                // default value; any other status keeps the day in laeuft.
                if (tempSpieler.getStatus() != default(TrainingsSpieler.SpielerStatus))
                {
                    break;
                }

                switch (aktMannschaftsTerminArt)
                {
                    case Termin.TerminArt.frei:
                        enterState(SpielerTagState.frei);
                        break;
                    case Termin.TerminArt.mannschaftsTraining:
                        int trainingsEreigisProzent = 0;
                        trainingsEreigisProzent = 0;

                        // The roll is compared against the injury limit first, so a roll above
                        // both limits counts as injury, and a roll between the illness and injury
                        // limits counts as illness.
                        int ereignisProzent = RandN.GetZufallRange(0, 1000);

                        // A player who is already injured gets a roll of 0, so with non-negative
                        // limits neither a new injury nor an illness can be drawn on top.
                        if (tempSpieler.getNutzerSpieler().m_Verletzung != 0) { ereignisProzent = 0; }

                        if (ereignisProzent > SettingSpielerTag.verletzungsWahrscheinlichkeitsGrenze)
                        {
                            tempSpieler.getNutzerSpieler().Verletzung();
                            enterState(SpielerTagState.krankheitsevent);

                        }
                        else if (ereignisProzent > SettingSpielerTag.krankheitsWahrscheinlichkeitsGrenze)
                        {
                            tempSpieler.getNutzerSpieler().Krankheit();
                            enterState(SpielerTagState.krankheitsevent);

                        }
                        else if ((trainingsEreigisProzent > SettingSpielerTag.wochenEreignisWahrscheinlichkeitsGrenze) && !TestBott.entwicklerTurbo)
                        {
                            enterState(SpielerTagState.wochenevent);
                        }
                        else
                        {
                            // An injured player does not train: the day decays every skill and,
                            // depending on rehab progress or the timer, moves to nachricht or
                            // finanzen.
                            if (tempSpieler.getNutzerSpieler().m_Verletzung != 0)
                            {
                                // When addRehaVerlauf returns true and the developer turbo is off,
                                // the day goes to nachricht right away without waiting for the
                                // timer.
                                if (tempSpieler.addRehaVerlauf() && !(TestBott.entwicklerTurbo))
                                {
                                    List<TrainingsWert.TrainingsWertTyp> vergessendeSkillsVerletzung = new List<TrainingsWert.TrainingsWertTyp>();
                                    vergessendeSkillsVerletzung.Clear();

                                    // Every skill type below Zufaellig (the 15 skills) is listed, so an
                                    // injured day decays the full skill set, the same as a free
                                    // day.
                                    for (int i = 0; i < (int)TrainingsWert.TrainingsWertTyp.Zufaellig; i++)
                                    {
                                        vergessendeSkillsVerletzung.Add((TrainingsWert.TrainingsWertTyp)i);
                                    }

                                    tempSpieler.calculateTrainingsVerfall(vergessendeSkillsVerletzung, 0);

                                    enterState(SpielerTagState.nachricht);
                                }
                                else if ((durchlauf) && (Time.realtimeSinceStartup >= nextUpdateTime))
                                {
                                    List<TrainingsWert.TrainingsWertTyp> vergessendeSkillsVerletzung = new List<TrainingsWert.TrainingsWertTyp>();
                                    vergessendeSkillsVerletzung.Clear();

                                    for (int i = 0; i < (int)TrainingsWert.TrainingsWertTyp.Zufaellig; i++)
                                    {
                                        vergessendeSkillsVerletzung.Add((TrainingsWert.TrainingsWertTyp)i);
                                    }

                                    tempSpieler.calculateTrainingsVerfall(vergessendeSkillsVerletzung, 0);

                                    enterState(SpielerTagState.finanzen);
                                }

                                // The absence text is rebuilt and written to the training diary on
                                // every tick in this branch, whether or not a transition happened
                                // above.
                                string ausfalldauerString = Sprache.Text(1537) + ": " + Game.getcurrentPlayer().m_NutzerSpieler.m_Ausfalldauer.ToString() + " ";

                                // The text id appended depends on whether more than one day of
                                // absence remains, for example 3 days picks 196 and 1 day picks
                                // 747.
                                if (Game.getcurrentPlayer().m_NutzerSpieler.m_Ausfalldauer > 1)
                                {
                                    ausfalldauerString = ausfalldauerString + Sprache.Text(196);
                                }
                                else
                                {
                                    ausfalldauerString = ausfalldauerString + Sprache.Text(747);
                                }

                                string ausfallString = Verletzung_H.getAusfallgrundName(Game.getcurrentPlayer().m_NutzerSpieler.m_Verletzung) + "\n" + ausfalldauerString;

                                tempSpieler.getTrainingstagebuch().setKrankheitsResult();
                                tempSpieler.getTrainingstagebuch().setSonderschichtFeedback(ausfallString);
                            }
                            else
                            {
                                enterState(SpielerTagState.training);
                            }
                        }
                        break;
                    // Both match types go to vorspiel, whose enterState either loads the match
                    // scene or simulates the match and finishes the day.
                    case Termin.TerminArt.ligaspiel:
                    case Termin.TerminArt.pokalspiel:
                        enterState(SpielerTagState.vorspiel);
                        break;
                }//switch
                break;
            // Entering training does not set nextUpdateTime, so this wait uses whichever deadline
            // was set last.
            case SpielerTagState.training: //Trainingsplan wird abgearbeitet
                if (Time.realtimeSinceStartup >= nextUpdateTime)
                {
                    // Rolls 0 to 99, and a tournament forces 0 so that no training event happens
                    // there as long as the limit is non-negative.
                    int trainingsEreigisProzent = RandN.Randomizer.Next(0, 100);

                    if (Game.IstTurnier()) { trainingsEreigisProzent = 0; }

                    if ((trainingsEreigisProzent > SettingSpielerTag.trainingsEreignisWahrscheinlichkeitsGrenze) && (!TestBott.entwicklerTurbo))
                    {

                        // The chosen teammate is stored both here and in Wirk_H.aktSpieler before
                        // entering trainingsevent; EventAbgeschlossen then leads through
                        // eventwirkung to trainingswirkung.
                        betroffenerMitspieler = tempMannschaft.getRandomMitspieler(Game.getcurrentPlayer().m_NutzerSpieler);
                        Wirk_H.aktSpieler = betroffenerMitspieler;
                        enterState(SpielerTagState.trainingsevent);
                    }
                    else
                    {
                        enterState(SpielerTagState.trainingswirkung);
                    }
                }
                break;
            case SpielerTagState.urlaub:
                // After the vacation wait, a match day goes to vorspiel; any other day clears the
                // diary feedback and moves on toward finance.
                if (Time.realtimeSinceStartup >= nextUpdateTime)
                {
                    switch (aktMannschaftsTerminArt)
                    {
                        case Termin.TerminArt.ligaspiel:
                            {
                                enterState(SpielerTagState.vorspiel);
                            }
                            break;
                        case Termin.TerminArt.pokalspiel:
                            {
                                enterState(SpielerTagState.vorspiel);
                            }
                            break;
                        default:
                            {
                                tempSpieler.getTrainingstagebuch().setSonderschichtFeedback("");
                                int trainingsEreigisProzent = RandN.Randomizer.Next(0, 100);
                                trainingsEreigisProzent = 0; //ausgeblendet

                                // With the roll overwritten by 0, the week event is taken only if
                                // its limit is negative, so finance normally follows.
                                if ((trainingsEreigisProzent > SettingSpielerTag.wochenEreignisWahrscheinlichkeitsGrenze) && (!TestBott.entwicklerTurbo))
                                {
                                    enterState(SpielerTagState.wochenevent);
                                }
                                else
                                {
                                    enterState(SpielerTagState.finanzen);
                                }
                            }
                            break;
                    }
                }
                break;
            case SpielerTagState.finanzen: //nach finanzberechnung
                // On day 21 of the month the day stays in finance until the salary popup flag is
                // set. enterState(finanzen) clears that flag, so this blocks until the salary
                // popup has been seen.
                if ((Main.instance.GetSpielewelt().weltKalender.getMonatstag() == 21) && (!gehaltsPopupGesehen))
                {
                    break;
                }
                // A plant breakdown or a pending PR popup also holds the day here;
                // AnlageausfallPopupGeschlossen is the callback that finishes a day held by a
                // breakdown.
                if ((Game.getcurrentPlayer().finanzen.anlagenAusfall) || (Game.getcurrentPlayer().m_nutzerZeitplanung.prPopupAnzeigen)) { break; }

                // The day is complete: finished is reported through isFinished, the timed waits
                // resume and the machine returns to planung for the next day.
                finished = true;
                durchlaufFortsetzen();
                enterState(SpielerTagState.planung);
                break;
            case SpielerTagState.trainingswirkung:
                // A remaining absence duration after training, for example from an injury drawn
                // today, sends the day to verletzung, which waits for VerletzungsPopupGeschlossen;
                // otherwise it goes to finance.
                if (Game.getcurrentPlayer().m_NutzerSpieler.m_Ausfalldauer != 0)
                {
                    if ((durchlauf) && (Time.realtimeSinceStartup >= nextUpdateTime))
                    {
                        enterState(SpielerTagState.verletzung);
                    }
                }
                else
                {
                    if ((durchlauf) && (Time.realtimeSinceStartup >= nextUpdateTime))
                    {
                        enterState(SpielerTagState.finanzen);
                    }
                }
                break;
            case SpielerTagState.frei:
                if ((durchlauf) && (Time.realtimeSinceStartup >= nextUpdateTime))
                {
                    enterState(SpielerTagState.finanzen);
                }
                break;
            //-----------------------------------------------------------------------------------------------------------
            case SpielerTagState.eventwirkung:
                enterState(SpielerTagState.trainingswirkung);
                break;
            case SpielerTagState.krankheitswirkung:
                enterState(SpielerTagState.finanzen);
                break;
        }//switch
    }//void

    /// <summary>
    /// Order matters here: leaveState refreshes tempSpieler and tempMannschaft, then today's
    /// appointment type is read, then currentState is set before the state's effects run.
    /// </summary>
    private void enterState(SpielerTagState newState)
    {
        leaveState();
        int aktTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
        int aktWochentag = Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true);
        int akWochenNummer = Main.instance.GetSpielewelt().weltKalender.getAktWochenNummer();
        Nutzer zt = Game.getcurrentPlayer();
        TrainingsSpieler trs = zt.m_TrainingsSpieler;
        Spieler nspieler = zt.m_NutzerSpieler;
        MannschaftsKalender mkal = trs.m_mannschaftsKalender;
        // Every state change re-reads today's appointment from the team calendar, so later checks
        // of aktMannschaftsTerminArt see the value for the day at that point.
        aktMannschaftsTerminArt = mkal.getTerminArt(aktTag);
        // -99 is the value this code treats as no free event.
        int eventIndex = -99;

        currentState = newState;


        switch (newState)
        {
            case SpielerTagState.urlaub:
                nextUpdateTime = Time.realtimeSinceStartup + wirkungsWartezeit;
                break;
            case SpielerTagState.vorspiel:
                // Each match type prepares the lineup first; if the player is not in the squad the
                // match is simulated and the day runs through nachspiel into finanzen within this
                // call.
                switch (aktMannschaftsTerminArt)
                {
                    case Termin.TerminArt.ligaspiel:
                        //Liga- oder Aufstiegsspiel, je nach Ligensystem n Gegner im Wettbewerb
                        LigaSpiel spl1 = mkal.getLigaSpiel(aktTag);
                        spl1.AufstellungVorbereiten();
                        // After the nested calls currentState is finanzen, so the next tick runs
                        // the finance checks; the newspaper flags are set so the match newspaper
                        // is skipped.
                        if (spl1.imAufgebot(Game.getcurrentPlayer()) == false)
                        {
                            //Spiel von KI zu Ende simulieren
                            Grafik_Spiel.GetInstance(true).SimuliertesSpielDurchfuehren();
                            GeheNachSpiel();
                            spielAbschliessen();
                            Game.getcurrentPlayer().ZeitungGesehen = true;
                            Game.getcurrentPlayer().m_SkipNextZeitung = true;
                        }
                        else if (spl1.m_ArtEnum != LigaSpiel.Spielart.fertig)
                        {
                            PlayerPrefs.SetString("mode", "game_spieltag");
                            if (GameStarter.instance != null)
                            {
                                GameStarter.instance.SceneMode = "game_spieltag";
                            }
                            LevelControll.instance.LadeSzene(Enums.LevelScenes.Spielengine, true);
                        }
                        else
                        { spielAbschliessen(); }
                        break;

                    case Termin.TerminArt.pokalspiel:
                        //Pokalspiel, 1 individueller Gegner im Pokalwettbewerb
                        PokalSpiel spp1 = mkal.getPokalSpiel(aktTag);
                        //hier AufstellungVorbereiten
                        spp1.AufstellungVorbereiten();
                        // Cup matches use Nationalkader as the squad test where league matches use
                        // imAufgebot; the rest of the flow is the same.
                        if (spp1.Nationalkader(Game.getcurrentPlayer()) == false)
                        {
                            //Spiel von KI zu Ende simulieren
                            Grafik_Spiel.GetInstance(false).SimuliertesSpielDurchfuehren();

                            GeheNachSpiel();
                            spielAbschliessen();
                            Game.getcurrentPlayer().ZeitungGesehen = true;
                            Game.getcurrentPlayer().m_SkipNextZeitung = true;
                        }
                        else if (spp1.m_ArtEnum != PokalSpiel.Spielart.fertig)
                        {
                            PlayerPrefs.SetString("mode", "game_spieltag");
                            if (GameStarter.instance != null)
                            {
                                GameStarter.instance.SceneMode = "game_spieltag";
                            }
                            LevelControll.instance.LadeSzene(Enums.LevelScenes.Spielengine, true);
                        }
                        else
                        { spielAbschliessen(); }
                        break;
                }
                break;
            // Writes the result line of today's league or cup match into the diary; other
            // appointment types write nothing.
            case SpielerTagState.nachspiel:
                switch (aktMannschaftsTerminArt)
                {
                    case Termin.TerminArt.ligaspiel:
                        LigaSpiel spl1 = mkal.getLigaSpiel(aktTag);
                        tempSpieler.getTrainingstagebuch().setSonderschichtFeedback(Sprache.Text(330) + " " + spl1.getTagLigaSpielString(true));
                        break;
                    case Termin.TerminArt.pokalspiel:
                        PokalSpiel spp1 = mkal.getPokalSpiel(aktTag);
                        tempSpieler.getTrainingstagebuch().setSonderschichtFeedback(Sprache.Text(331) + " " + spp1.getTagPokalSpielString(true));
                        break;
                    default:
                        break;
                }
                break;
            case SpielerTagState.spiel:
                nspieler.FitnessRegeneration();//Fitnessanpassung in ddn Pausen
                break;
            // Sets the timer first, so an injured player still waits the full delay before
            // checkTransition moves on to verletzung.
            case SpielerTagState.trainingswirkung:
                nextUpdateTime = Time.realtimeSinceStartup + wirkungsWartezeit;

                TrainingsTag trt = tempSpieler.m_mannschaftsKalender.getTrainingsTag(aktTag);

                sondertrainingString = "";
                // All training effects below apply only to a player without an injury.
                if (tempSpieler.getNutzerSpieler().m_Verletzung == 0)
                {
                    Spieler vorgemerkterGefallen = null;
                    // A favour booked for today's weekday is used only when the slot differs from
                    // 10u, the favour exists and its player is still in gefallenSchuldner;
                    // otherwise training runs without one.
                    uint vorgemerkterSlot = zt.m_Sympathie.getVorgemerkterSlotFuerWochentag(aktWochentag);
                    if (vorgemerkterSlot != 10u)
                    {
                        vorgemerkterGefallen = zt.m_Sympathie.getVorgemerkteGefallenAnPosition(vorgemerkterSlot);
                        if (vorgemerkterGefallen != null)
                        {
                            if (!zt.m_Sympathie.gefallenSchuldner.Contains(vorgemerkterGefallen))
                            {
                                vorgemerkterGefallen = null;
                            }
                        }
                    }
                    Training_H.Einsatz einsatzWert = tempSpieler.getTrainingsTagEinsatz(aktWochentag);
                    // A player with zero fitness always trains at sparflamme, whatever effort was
                    // set.
                    if (nspieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness) == 0)
                    {
                        einsatzWert = Training_H.Einsatz.sparflamme;
                    }
                    sbyte fitnessAbzug = 0;

                    int anzahlTrainingsEinheiten = trt.getAnzahlTrainingsEinheiten();

                    // Maps the session count to an index into the fitness cost tables: 3 gives 1,
                    // 4 gives 2, and 2 or any other count gives 0.
                    switch (anzahlTrainingsEinheiten)
                    {
                        case 2:
                            anzahlTrainingsEinheiten = 0;
                            break;
                        case 3:
                            anzahlTrainingsEinheiten = 1;
                            break;
                        case 4:
                            anzahlTrainingsEinheiten = 2;
                            break;
                        default:
                            anzahlTrainingsEinheiten = 0;
                            break;
                    }


                    // Costs are added to the fitness value; nichtEingestellt uses the same table
                    // as normal effort.
                    switch (einsatzWert)
                    {
                        case Training_H.Einsatz.allesGeben:
                            fitnessAbzug = SC_SettingTraining.allesGebenFitnessKosten[anzahlTrainingsEinheiten];
                            break;
                        case Training_H.Einsatz.hoch:
                            fitnessAbzug = SC_SettingTraining.hochEinsatzFitnessKosten[anzahlTrainingsEinheiten];
                            break;
                        case Training_H.Einsatz.normal:
                        case Training_H.Einsatz.nichtEingestellt:
                            fitnessAbzug = SC_SettingTraining.normalEinsatzFitnessKosten[anzahlTrainingsEinheiten];
                            break;
                        case Training_H.Einsatz.wenig:
                            fitnessAbzug = SC_SettingTraining.wenigEinsatzFitnessKosten[anzahlTrainingsEinheiten];
                            break;
                        case Training_H.Einsatz.sparflamme:
                            fitnessAbzug = SC_SettingTraining.sparflammeEinsatzFitnessKosten[anzahlTrainingsEinheiten];
                            break;
                    }//Einsatzwert

                    bool sschichtErfolgreich = false;
                    bool zeitnichtausreichend = false;
                    bool fitnesnichtausreichend = false;

                    // A special shift runs only if one is set for today, the time budget covers
                    // its cost and fitness plus both costs stays at or above 0; time is checked
                    // first, so a player short of both is told about time.
                    if (tempSpieler.getSonderschicht(aktWochentag).getTyp() != Trainingseinheit.TrainingsEinheitTyp.frei)
                    {
                        if (zt.m_Zeitbudget >= SC_SettingTraining.zeitkostenSonderschicht)
                        {
                            // For example, with fitness 5, a training cost of -3 and a shift cost
                            // of -2 the sum is 0 and the shift still runs; with fitness 4 it is
                            // refused for lack of fitness.
                            if ((nspieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness) + fitnessAbzug + SC_SettingTraining.sonderschichtFitnessKosten) >= 0)
                            {
                                // The time budget is reduced and a time entry with text id 1018 is
                                // logged for today's date, and the shift's fitness cost is folded
                                // into fitnessAbzug.
                                zt.m_Zeitbudget -= (byte)SC_SettingTraining.zeitkostenSonderschicht;
                                //Zeiteintrag erstellen
                                Zeiteintrag zte = new Zeiteintrag();
                                ushort taganfangsWert = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag;
                                ushort monatsanfangsWert = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;
                                ushort jahresanfangsWert = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr;
                                zte.initZeiteintrag(1018, SC_SettingTraining.zeitkostenSonderschicht, 0, taganfangsWert, monatsanfangsWert, jahresanfangsWert);
                                zt.m_nutzerZeitplanung.AddEintrag(zte);
                                fitnessAbzug = (sbyte)(fitnessAbzug + SC_SettingTraining.sonderschichtFitnessKosten);
                                sschichtErfolgreich = true;
                            }
                            else
                            {
                                fitnesnichtausreichend = true;
                            }

                        }
                        else
                        {
                            zeitnichtausreichend = true;
                        }

                        if (sschichtErfolgreich)
                        {
                            sondertrainingString = tempSpieler.getSonderschichtResultString(aktWochentag);
                        }
                        else if (zeitnichtausreichend)
                        {
                            sondertrainingString = Sprache.Text2(127);
                        }
                        else if (fitnesnichtausreichend)
                        {
                            sondertrainingString = Sprache.Text2(128);
                        }
                        else
                        {
                            sondertrainingString = "";
                        }
                    }
                    else
                    {
                        sondertrainingString = "";
                    }

                    //Hier durchgeht der Spieler die einzeln Einheiten seines Trainingstags
                    nspieler.addToTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness, fitnessAbzug);
                    // The shift effect must be calculated before its result is read on the next
                    // line; after a refused shift the result read is whatever
                    // getSonderschichtResult holds for that weekday.
                    if (sschichtErfolgreich) tempSpieler.CalculateSonderschichtAuswirkung(aktWochentag);
                    sbyte sschichtErgebnis = tempSpieler.getSonderschichtResult(aktWochentag);

                    trt.CalculateTrainingsAuswirkung(einsatzWert, tempSpieler.getTrainingsplanTreue(), vorgemerkterGefallen, false);
                    tempSpieler.getTrainingstagebuch().setTrainingsResult(trt.getTrainingsResult(sschichtErgebnis, fitnessAbzug, vorgemerkterGefallen));

                    //1.3.1. Hier werden bei Sonderschichten die vergessenden Skills herausgefiltert und an den Verfallcounter zurückgegeben
                    List<TrainingsWert.TrainingsWertTyp> vergessendeSkillsAbSonderschicht = new List<TrainingsWert.TrainingsWertTyp>();
                    vergessendeSkillsAbSonderschicht.Clear();
                    if (sschichtErfolgreich)
                    {
                        vergessendeSkillsAbSonderschicht = tempSpieler.getSonderschichtTrainingseinheitenListe(aktWochentag);
                    }

                    // The decay list is taken from the training day; after a successful shift, the
                    // skills it trained are handed over here.
                    List<TrainingsWert.TrainingsWertTyp> vergessendeSkills = trt.getUntrainierteSkills(vergessendeSkillsAbSonderschicht);
                    tempSpieler.calculateTrainingsVerfall(vergessendeSkills, 0);

                    tempSpieler.addSonderAuswirkung(trt, aktWochentag);
                    tempSpieler.getTrainingstagebuch().setSonderschichtFeedback(sondertrainingString);
                    tempSpieler.addTrainingsAuswirkung(trt, aktWochentag);


                }
                break;
            // A free day regenerates fitness, decays every skill type and writes the free-day text
            // into the diary.
            case SpielerTagState.frei:
                nspieler.FitnessRegeneration();
                //Fitnesswerte erhöhen
                nextUpdateTime = Time.realtimeSinceStartup + wirkungsWartezeit;

                //Trainingsverfall einberechnen
                List<TrainingsWert.TrainingsWertTyp> vergessendeSkillsFrei = new List<TrainingsWert.TrainingsWertTyp>();
                vergessendeSkillsFrei.Clear();

                for (int i = 0; i < (int)TrainingsWert.TrainingsWertTyp.Zufaellig; i++)
                {
                    vergessendeSkillsFrei.Add((TrainingsWert.TrainingsWertTyp)i);
                }

                tempSpieler.calculateTrainingsVerfall(vergessendeSkillsFrei, 0);

                tempSpieler.getTrainingstagebuch().setSonderschichtFeedback("\n" + Sprache.Text(292));

                // Only when today's weekday index is 6 are the focus training effects calculated
                // and applied, so they happen at most once on a free day with that index.
                if (aktWochentag == 6)
                {
                    //Intensitäten einberechnen
                    tempSpieler.CalculateSchwerpunktTrainingAuswirkung();

                    //Setting auf die Spieler addieren
                    tempSpieler.addSchwerpunktAuswirkung();
                }
                break;
            //-----------------------------------------------------------------------------------------------------------
            case SpielerTagState.trainingsevent:
                //prüfen auf freies Event hier
                if (zt.m_Eventbox.getFreieEventsAnzahl(Enums.Aktionskategorien.trainingsEvents) < 1)
                {
                    zt.m_Eventbox.reshuffleEvents(Enums.Aktionskategorien.trainingsEvents);
                }
                eventIndex = zt.m_Eventbox.getFreiesEvent(Enums.Aktionskategorien.trainingsEvents);

                //Achtung !!! möglicherweise zwei mal in gleicher Frieghtdauer
                if (eventIndex == -99)
                {
                    zt.m_Eventbox.reshuffleEvents(Enums.Aktionskategorien.trainingsEvents);
                    eventIndex = zt.m_Eventbox.getFreiesEvent(Enums.Aktionskategorien.trainingsEvents);
                }


                // A drawn event is marked seen in the event box; if both draws fail the event
                // stays as before and only a log line is written, while the state remains
                // trainingsevent.
                if (eventIndex != -99)
                {
                    spielerEvent = NutzerEvents.instance.GetGezielteAktion(Enums.Aktionskategorien.trainingsEvents, eventIndex);
                    if (spielerEvent != null)
                    {
                        zt.m_Eventbox.EventGesehen(spielerEvent);
                    }
                    else
                    {
                        Debug.Log("<color=red>spielerEvent == null</color>");
                    }
                }
                else
                {
                    Debug.Log("<color=red>Kein passendes Trainingsevent gefunden</color>");
                }
                break;
            case SpielerTagState.wochenevent:
                //prüfen auf freies Event hier
                if (zt.m_Eventbox.getFreieEventsAnzahl(Enums.Aktionskategorien.wochenEvents) < 1)
                {
                    zt.m_Eventbox.reshuffleEvents(Enums.Aktionskategorien.wochenEvents);
                }
                eventIndex = zt.m_Eventbox.getFreiesEvent(Enums.Aktionskategorien.wochenEvents);

                //Achtung !!! möglicherweise zwei mal in gleicher Frieghtdauer
                if (eventIndex == -99)
                {
                    zt.m_Eventbox.reshuffleEvents(Enums.Aktionskategorien.wochenEvents);
                    eventIndex = zt.m_Eventbox.getFreiesEvent(Enums.Aktionskategorien.wochenEvents);
                }

                // Same draw as for training events, but with no log line when the lookup returns
                // null.
                if (eventIndex != -99)
                {
                    spielerEvent = NutzerEvents.instance.GetGezielteAktion(Enums.Aktionskategorien.wochenEvents, eventIndex);
                    if (spielerEvent != null)
                    {
                        zt.m_Eventbox.EventGesehen(spielerEvent);
                    }
                }
                else
                {
                    Debug.Log("<color=red>Kein passendes Wochenevent gefunden</color>");
                }
                break;
            // Writes the illness result and the name of the current absence reason into the diary;
            // the next tick moves on to finanzen.
            case SpielerTagState.krankheitswirkung:
                tempSpieler.getTrainingstagebuch().setKrankheitsResult();
                tempSpieler.getTrainingstagebuch().setSonderschichtFeedback(Verletzung_H.getAusfallgrundName(nspieler.m_Verletzung));
                break;
            // Passes the player's name to the reminder dialog; ErinnerungAbgeschlossen returns the
            // machine to planung.
            case SpielerTagState.einsatzErinnerung:
                TrainingsErinnerungsDialog.spielerName = Game.getcurrentPlayer().GetNamen();
                break;
            case SpielerTagState.finanzen:
                // The salary popup flag is cleared on entering finance, so the day 21 hold in
                // checkTransition waits until the popup has been seen.
                gehaltsPopupGesehen = false;
                // The finance and private calculations run on entering, once per entry, while
                // checkTransition may hold the state for several ticks.
                Game.getcurrentPlayer().finanzberechnung();
                Game.getcurrentPlayer().privatberechnung();
                break;
            case SpielerTagState.planung:
                break;
        }

        // Runs after every state change, including each nested one during a simulated match.
        LevelControll.instance.UpdateVisibility();
    }

    /// <summary>
    /// The switch has no cases; the method refreshes the cached training player and team so each
    /// state works with the current player's objects.
    /// </summary>
    private void leaveState()
    {  
        switch (currentState)
        {
            default:
                break;
        }
        tempSpieler = Game.getcurrentPlayer().m_TrainingsSpieler;
        tempMannschaft = Game.getcurrentPlayer().m_SpielVerein.m_mannschaft;
    }

    public void planungAbschliessen()
    {
        // Starting the day after planning enters laeuft directly, without the vacation check done
        // by restartStateMachine.
        enterState(SpielerTagState.laeuft);
    }

    public void spielAbschliessen()
    {
        enterState(SpielerTagState.finanzen);
    }

    public void GeheNachSpiel()
    {
        enterState(SpielerTagState.nachspiel);
    }

    public void spielBeginnen()
    {
        enterState(SpielerTagState.spiel);
    }

    public void durchlaufStoppen()
    {
        durchlauf = false;
    }

    public void durchlaufFortsetzen()
    {
        durchlauf = true;
    }

    public void EventAbgeschlossen()
    {
        enterState(SpielerTagState.eventwirkung);
    }

    public void KrankheitAbgeschlossen()
    {
        enterState(SpielerTagState.krankheitswirkung);
    }

    public void EinsatzErinnerung()
    {
        enterState(SpielerTagState.einsatzErinnerung);
    }

    public void ErinnerungAbgeschlossen()
    {
        enterState(SpielerTagState.planung);
    }

    /// <summary>
    /// Chooses the next state from the appointment type read at the last state change: match days
    /// go to vorspiel, others clear the diary feedback and go to finance.
    /// </summary>
    public void UrlaubAbgeschlossen()
    {
        switch (aktMannschaftsTerminArt)
        {
            case Termin.TerminArt.ligaspiel:
            case Termin.TerminArt.pokalspiel:
                enterState(SpielerTagState.vorspiel);
                break;
            default:
                tempSpieler.getTrainingstagebuch().setSonderschichtFeedback("");
                enterState(SpielerTagState.finanzen);
                break;
        }
    }

    public void VerletzungsPopupGeschlossen()
    {
        enterState(SpielerTagState.finanzen);
    }

    public void NachrichtPopupGeschlossen()
    {
        enterState(SpielerTagState.finanzen);
    }

    /// <summary>
    /// Mirrors the normal end of a day, except that the planung state is entered before finished
    /// and durchlauf are set.
    /// </summary>
    public void AnlageausfallPopupGeschlossen()
    {
        //Zeitablauf wieder einschalten
        enterState(SpielerTagState.planung);
        finished = true;
        durchlaufFortsetzen();
    }

    public bool getDurchlaufStatus()
    {
        return durchlauf;
    }

    public string getSondertrainingString()
    {
        return sondertrainingString;

    }

    #endregion 'Setters'

    #region 'Methoden'
    public string getStatusString()
    {
        return "SpielerTagState: " + currentState.ToString();
    }

    /// <summary>
    /// The wait falls linearly from 5 seconds by 0.05 per percent: 0 gives 25 / 5 = 5, 50 gives 5 -
    /// 2.5 = 2.5, and 100 or more reaches the 0.05 floor.
    /// </summary>
    public static void setWirkungsWartezeitProzent(int neuProzent)
    {
        wirkungsWartezeit = minGeschwindigkeit / 5 - maxGeschwindigkeit * neuProzent;
        if (wirkungsWartezeit < maxGeschwindigkeit)
        {
            wirkungsWartezeit = maxGeschwindigkeit;
        }

    }

    /// <summary>
    /// Returns the event from the last successful draw, or null if none has been drawn yet.
    /// </summary>
    public NAktionen getCurrentEvent()
    {
        return spielerEvent;
    }

    #endregion 'Methoden'
}
