/*
 * Runs the weekly turn of the game as a state machine that an outside loop drives by calling
 * processStateMachine repeatedly. starteWochenVerlauf enters spielerSubstate. Each call forwards
 * to the active day sub-machine and then to checkTransition. Each player's day runs in turn, then
 * the world day, then TagEnde and a calendar check. That check either advances to the next day,
 * halts on Sunday evening, or branches into season end/start or a prize ceremony. Those phases
 * wait on the public *Vorbei flags, which this class sets to false and only reads afterwards. A
 * later call to starteWochenVerlauf(true) closes the week.
 */
using System;
using UnityEngine;

//diese Klasse kümmert sich um die Wochenfolge
//jede Woche muss das System neu gebootet werden
public class WeekStateMachine
{
    /// <summary>
    /// The default value of this enum, and so the initial currentState, is bereit because it is the
    /// first member; reordering the members changes where a new machine starts.
    /// </summary>
    public enum WeekState
    {
        // Definitionen
        bereit,
        spielerSubstate,
        weltSubstate,
        fertig,
        saisonEnde,
        saisonBeginn,
        Preisverleihung
    }

    private Woche woche;         // Referenz auf die gerade aktuelle Woche
    private int aktWoche;       // aktuelle Woche im Saison-Ablauf

    /// <summary>
    /// True from starteWochenVerlauf until one of the stop points in checkTransition or
    /// NaechsterTag sets it back to false.
    /// </summary>
    private bool running;

    private SpielerTagStatemachine m_SpielerTagStatemachine;
    public WeltTagStatemachine m_WeltTagStatemachine;

    /// <summary>
    /// A requested halt that NaechsterTag honours after the next day change, as long as that day
    /// does not start a new week.
    /// </summary>
    private bool durchlaufStopGeplant;

    /// <summary>
    /// Set when the world day finished on weekday 6 and the loop parked in bereit; WochenAbschluss
    /// clears it before moving on to weekday 0.
    /// </summary>
    public bool sonntagAbend;

    /// <summary>
    /// These start true and are set to false when their phase begins; checkTransition stays in that
    /// phase until the flag is true again.
    /// </summary>
    public bool SaisonendeVorbei = true;
    public bool SaisonstartVorbei = true;
    public bool PreisverleihungVorbei = true;


    // statemachine variables
    private WeekState currentState;

    //Konstruktor
    public WeekStateMachine()
    {
        SaisonendeVorbei = true;
        SaisonstartVorbei = true;
        PreisverleihungVorbei = true;

        // Both sub-machines live as long as this object and are only restarted, never replaced, by
        // enterState.
        m_SpielerTagStatemachine = new SpielerTagStatemachine();
        m_WeltTagStatemachine = new WeltTagStatemachine();
    }

    //Getter
    public WeekStateMachine.WeekState getState()
    {
        return currentState;
    }

    public SpielerTagStatemachine getSpielerTagStatemachine()
    {
        return m_SpielerTagStatemachine;
    }

    public SpielerTagStatemachine.SpielerTagState getSpielerSubState()
    {
        return m_SpielerTagStatemachine.getState();
    }

    /// <summary>
    /// Caches the calendar's current week and marks the loop as not running, without touching
    /// currentState.
    /// </summary>
    public void prepareStateMachine()
    {

        woche = Main.instance.GetSpielewelt().weltKalender.getWoche();
        running = false;

    }
    // Zustand zurücksetzen und starten
    public void starteWochenVerlauf(bool sonntag = false)
    {
        // Only in the developer turbo mode is a second start ignored while running; otherwise a
        // repeated call re-enters spielerSubstate.
        if (TestBott.entwicklerTurbo)
        {
            if (running)
            {
                Debug.Log("Verhindert doppelten Aufruf");  // Aber im offiziellen Spielablauf gibt es den nicht mehr, weil der Startbutton ja dann gesperrt ist
                return;
            }

        }


        // A normal start closes the players' planning and begins the first player's day; the
        // Sunday variant instead runs the end-of-week sequence, which itself advances the
        // calendar.
        if (!sonntag)
        {
            WocheStart();
            getSpielerTagStatemachine().planungAbschliessen();
            running = true;

            enterState(WeekState.spielerSubstate);
        }
        else
        {
            WochenAbschluss();
        }

    }
    // Liefert true, wenn der Plan noch läuft
    public bool isRunning()
    {
        return running;
    }

    private void stoppeWochenVerlauf()
    {
        running = false;
    }

    public void durchlaufStopPlanen()
    {
        durchlaufStopGeplant = true;
    }

    public void durchlaufStopZuruecknehmen()
    {
        durchlaufStopGeplant = false;
    }

    public bool istStopGeplant()
    {
        return durchlaufStopGeplant;
    }

    /// <summary>
    /// The week machine is never done, so callers relying on isFinished never see it end.
    /// </summary>
    public bool isFinished()
    {
        return false;   // Wird nie fertig (die Wochenplanung)
    }

    //Prozess
    public void processStateMachine()
    {

        // States without a case here (saisonEnde, saisonBeginn, Preisverleihung) do no per-call
        // work; they only poll their flags in checkTransition, which runs after every call.
        switch (currentState)
        {
            case WeekState.spielerSubstate:
                m_SpielerTagStatemachine.processStateMachine();
                break;

            case WeekState.weltSubstate:
                m_WeltTagStatemachine.processStateMachine();
                break;

            case WeekState.bereit:
                // hier gibts nix zu tun. Der Benutzer muss erst den Zug starten
                break;

            case WeekState.fertig:
                // let's wait for change..
                break;
        }

        // prüfe, ob es einen Zustandswechsel in der Hauptstatemachine gibt
        checkTransition();
    }

    // Zustandswechsel checken
    private void checkTransition()
    {
        switch (currentState)
        {
            case WeekState.bereit:
                break;

            case WeekState.spielerSubstate:
                // Once a player's day is done, naechsterSpieler decides whether that was the last
                // player; if not, re-entering spielerSubstate restarts the player machine for the
                // next one.
                if (m_SpielerTagStatemachine.isFinished())
                { 
                    if (naechsterSpieler())
                    {
                        enterState(WeekState.weltSubstate);
                    }
                    else
                    {
                        enterState(WeekState.spielerSubstate);

                    }



                }
                break;

            case WeekState.weltSubstate:
                if (m_WeltTagStatemachine.isFinished())
                { 
                    TagEnde();
                    // Checks run in a fixed order, so 30 June goes to season end even if it is a
                    // prize day or weekday 6. Only a plain day reaches NaechsterTag.
                    if (Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat == 6 && Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag == 30)
                    {
                        enterState(WeekState.saisonEnde);
                    }
                    else if (Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().KalenderRahmen == WeltKalender.TagArt.PreisEU || Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().KalenderRahmen == WeltKalender.TagArt.PreisWelt)
                    {
                        enterState(WeekState.Preisverleihung);
                    }
                    else if (Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true) == 6)
                    {
                        sonntagAbend = true;
                        durchlaufStopGeplant = false;
                        running = false;
                        enterState(WeekState.bereit);
                    }
                    else
                    {
                        NaechsterTag();
                    }
                }
                break;

            // Season end leads straight into season start once the end phase has been marked over,
            // without advancing the calendar.
            case WeekState.saisonEnde:
                if (SaisonendeVorbei)
                { 
                    enterState(WeekState.saisonBeginn);
                }
                break;

            // SaisonbeginnFertig is polled on every call and advances the current player each time
            // it gets past the club check.
            case WeekState.saisonBeginn:
                if (SaisonbeginnFertig())
                {
                    running = false;
                    enterState(WeekState.bereit);
                }
                break;

            case WeekState.Preisverleihung:
                if (PreisverleihungVorbei)
                {
                    // NaechsterTag moves the calendar with the month, year, transfer window,
                    // holiday and week-end checks for this step. The planned stop halts the run
                    // there, so the next day's turn is not started.
                    durchlaufStopGeplant = true;
                    NaechsterTag();
                }
                break;

            case WeekState.fertig:

                break;
        }
    }


    // State wechseln und Exit, Entry Methoden aufrufen
    void enterState(WeekState newState)
    {
        // Exit handling runs before currentState changes, so leaveState sees the old state; entry
        // actions then run for the new one, including when re-entering the same state.
        leaveState();
        currentState = newState;
        switch (newState)
        {
            case WeekState.bereit:
                break;

            case WeekState.spielerSubstate:
                m_SpielerTagStatemachine.restartStateMachine();

                break;

            case WeekState.weltSubstate:
                m_WeltTagStatemachine.restartStateMachine();

                break;

            // Before the season start sequence, every player's account gets a month closing with
            // code 11, booked as starting capital.
            case WeekState.saisonBeginn:
            {
                Debug.Log("Saisonbeginn und MonatBegin");
                for (int p = 0; p < Game.MitspielerAnzahl; p++)
                {
                    Game.nutzer[p].kalkulation.setMonatsabschluss(11, Game.nutzer[p].m_Konto, Sprache.Text(659), true);  // Startkapital setzen
                }
                Saisonstart();
            }
                break;

            case WeekState.saisonEnde:
                Saisonende();
                break;

            // Award results are computed in PreisverleihungAblauf before the world's AufAbWertung
            // runs.
            case WeekState.Preisverleihung:
                PreisverleihungAblauf();
                Main.instance.GetSpielewelt().AufAbWertung();
                break;

            case WeekState.fertig:

                break;
        }
    }

    //Leaving State 
    private void leaveState()
    {
        // Every case is empty, so leaving a state currently has no effect.
        switch (currentState)
        {
            case WeekState.bereit:
                break;
            case WeekState.spielerSubstate:
                break;
            case WeekState.weltSubstate:
                break;
            case WeekState.fertig:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Compares before advancing: with MitspielerAnzahl 2, it returns true only when currentPlayer
    /// is 2 at the time of the call. Game.NextPlayer runs in both cases.
    /// </summary>
    private bool naechsterSpieler()
    {
        bool ok = false;

        if (Game.currentPlayer == Game.MitspielerAnzahl)
        {
            ok = true;
        }
        else
        {
            ok = false;
        }
        Game.NextPlayer();
        return ok;
    }

    private void NextDay()
    {
        // Datum um einen Tag erhöhen
        Main.instance.GetSpielewelt().weltKalender.nextTag();

        // When the calendar's day index wraps to 0, the player day machine is reset as well.
        if (Main.instance.GetSpielewelt().weltKalender.m_aktTag == 0)
        {
            // Statemachine wieder auf Anfang
            m_SpielerTagStatemachine.restartStateMachine();
        }
        // Anzeige des Datum neu zeichnen
        Grafik_Spielwoche.GetInstance().TagesUpdate();
    }

    /// <summary>
    /// Advances one day and fires every calendar event tied to that step. It then ends the week,
    /// halts for a planned stop, or starts the next player round.
    /// </summary>
    public void NaechsterTag()
    {
        // Transfer window and month are read before NextDay so they can be compared with the
        // values after the advance.
        Enums.Wechselfenster altWechselfenster = Main.instance.GetSpielewelt().weltKalender.getWechselfenster();
        int aktMonat = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;

        NextDay();

        if (aktMonat != Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat)
        {
            MonatBeginn();
            // For example, going from 31 December to 1 January gives aktMonat 12 and a new month
            // 1, so MonatBeginn runs first and then JahresBeginn.
            if (aktMonat == 12)
            {
                JahresBeginn();
            }
        }

        // On a window change each player gets the old window, whose pending offers no longer
        // apply.
        if (altWechselfenster != Main.instance.GetSpielewelt().weltKalender.getWechselfenster())
        {
            Debug.Log("Wechselfenster hat sich von " + altWechselfenster.ToString() + " auf " + Main.instance.GetSpielewelt().weltKalender.getWechselfenster().ToString() + " geändert. Alte Angebote hinfällig");

            for (int i = 0; i < Game.MitspielerAnzahl; i++)
            {
                Game.nutzer[i].WechselFensterWechsel(altWechselfenster);
            }

        }


        // Holidays begin on the exact start day of either summer holiday or the winter holiday,
        // and end on the day after the last holiday day.
        if (Main.instance.GetSpielewelt().weltKalender.m_aktTag == Urlaub_H.sommerurlaubStartTag.Welttag || Main.instance.GetSpielewelt().weltKalender.m_aktTag == Urlaub_H.zweiterSommerurlaubStartTag.Welttag || Main.instance.GetSpielewelt().weltKalender.m_aktTag == Urlaub_H.winterurlaubStartTag.Welttag)
        {
            for (int g = 0; g < Game.MitspielerAnzahl; g++)
            {
                Game.nutzer[g].m_TrainingsSpieler.Urlaubsbeginn();
            }
        }
        if (Main.instance.GetSpielewelt().weltKalender.m_aktTag == (Urlaub_H.sommerurlaubEndTag.Welttag + 1) || Main.instance.GetSpielewelt().weltKalender.m_aktTag == (Urlaub_H.winterurlaubEndTag.Welttag + 1))
        {
            for (int g = 0; g < Game.MitspielerAnzahl; g++)
            {
                Game.nutzer[g].m_TrainingsSpieler.UrlaubsEnde();
            }
        }



        // Weekday 0 after the advance means a new week: week-end handling runs and the loop stops
        // in bereit, so a planned stop is left as it is.
        if (Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true) == 0)
        {
            // Taggetriges Ende behandeln    
            WocheEnde();
            running = false;
            enterState(WeekState.bereit);

            Trainingswerte_Schirm.GetInstance().UpdateTrainingswerteSchirm();
            return;
        }
        else
        {
            // The stop flag is consumed here, so one request halts the run only once.
            if (durchlaufStopGeplant)
            {
                durchlaufStopGeplant = false;
                running = false;
                enterState(WeekState.bereit);
                return;
            }

            enterState(WeekState.spielerSubstate);
        }
    }


    /// <summary>
    /// Runs the deferred end-of-week work, moves from weekday 6 to weekday 0 through NaechsterTag,
    /// and then handles autosave and national team news.
    /// </summary>
    private void WochenAbschluss()
    {
        Main.instance.WochenAbschluss();  // Vorher wäre das zu früh, wenn es noch Zusatzfragen an den Spieler gibt
        sonntagAbend = false;
        NaechsterTag();

        bool ok = true;

        // An Autosave setting of 0 turns saving off, and because ok is false the modulo below is
        // never evaluated with a zero divisor. With a setting of 4, weeks 4, 8, 12 and so on are
        // saved.
        if (Einstellungen.instance.Autosave == 0)
        {
            ok = false;
        }

        // Autosave ggf. machen
        if (ok && (Main.instance.GetSpielewelt().weltKalender.getAktWochenNummer() % Einstellungen.instance.Autosave == 0))
        {
            Einstellungen.instance.MacheAutosave();

            Game.SpeichereSpielstand("Autosave");

            SpeicherAnzeigeDialog.FileName = "Autosave";
            Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.SpeicherAnzeige);
        }

        // Each player's text message is cleared at every week close, whether or not an autosave
        // happened.
        for (int i = 0; i < Game.MitspielerAnzahl; i++)
        {
            Game.nutzer[i].TNachrichtText = "";
        }
        // On nomination days the national teams are filled and, outside turbo mode, each player is
        // shown whether their player made the squad, with the co-trainer's name in the message.
        if (Main.instance.GetSpielewelt().weltKalender.istLaenderspielNomination())
        {
            Main.instance.GetSpielewelt().FillNationalteams(true, false);

            // Einblenden des Hinweis, ob man drin ist oder nicht (wenn man in einem Länderteam ist)
            for (int i = 0; i < Game.MitspielerAnzahl; i++)
            {
                if (TestBott.entwicklerTurbo == false)
                {
                    if (Game.nutzer[i].m_Nationalteam.istimAufgebot(Game.nutzer[i].m_NutzerSpieler))
                    {
                        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                        Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                        Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1932) + " " + Game.nutzer[i].m_Nationalteam.GetNamenKurz(20);
                        Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Game.nutzer[i].m_Nationalteam.m_mannschaft.m_coTrainer.getTrainername() + " " + Sprache.Text(1933);
                    }
                    else
                    {
                        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                        Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                        Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1934) + " " + Game.nutzer[i].m_Nationalteam.GetNamenKurz(20);
                        Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Game.nutzer[i].m_Nationalteam.m_mannschaft.m_coTrainer.getTrainername() + " " + Sprache.Text(1935);
                    }
                }



            }



        }
    }

    // Alle Events durchführen, die zu Beginn einer Woche stattfinden
    private void WocheStart()
    {
        Debug.Log("<color=green><b>---------->Die Woche beginnt!<----------</b></color>");

    }

    // Alle Events durchführen, die am Ende einer Woche stattfinden
    private void WocheEnde()
    {
        Debug.Log("<color=green><b>---------->Die Woche endet!<----------</b></color>");

        // Per-player week handling runs first, then the training screen's drag elements are reset.
        for (int i = 0; i < Game.MitspielerAnzahl; i++)
        {
            Game.nutzer[i].WocheEnde();
        }

        Trainingswerte_Schirm.GetInstance().InitDragElemente();

    }


    // Alle Events durchführen, die zu Beginn eines Tages stattfinden
    private void TagStart()
    {
        Debug.Log("<color=green><b>---------->Der Tag beginnt!<----------</b></color>");

    }

    void TagEnde()
    {
        int aktTag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag;

        // Players' day end runs before the day end of every league in every nation of every
        // continent of the world.
        for (int i = 0; i < Game.MitspielerAnzahl; i++)
        {
            Game.nutzer[i].TagEnde();
        }

        //Spieltage in den Ligen
        //Erst alle Spiele durchlaufen lassen :)
        foreach (Kontinent k in Game.getNutzer().m_Spielwelt.m_Kontinente)
        {
            foreach (Nation n in k.m_Nationen)
            {
                foreach (Liga l in n.m_Ligen)
                {
                    l.TagEnde();
                }

            }

        }

    }

    /// <summary>
    /// Called after the calendar has advanced, so the logged month is the new one; players are
    /// handled before the world.
    /// </summary>
    private void MonatBeginn()
    {
        Debug.Log("<color=green><b>---------->Monat " + Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat + " beginnt!<----------</b></color>");
        for (int i = 0; i < Game.MitspielerAnzahl; i++)
        {
            Game.nutzer[i].MonatBeginn();
        }
        Main.instance.GetSpielewelt().MonatBeginn();
    }
    /// <summary>
    /// Tournaments are started twice, once with true and once with false.
    /// </summary>
    private void JahresBeginn()
    {
        Debug.Log("<color=green><b>---------->Jahr " + Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr + " beginnt!<----------</b></color>");
        for (int i = 0; i < Game.MitspielerAnzahl; i++)
        {
            Game.nutzer[i].JahresBeginn();

        }

        Zeit.JahresBeginn();
        Main.instance.GetSpielewelt().StarteTurniere(true);
        Main.instance.GetSpielewelt().StarteTurniere(false);
    }

    /// <summary>
    /// Returns true only when the current player has a club, the calendar marks the season start as
    /// done, and SaisonstartVorbei is true again.
    /// </summary>
    private bool SaisonbeginnFertig()
    {
        bool ok = true;

        // A clubless current player blocks here on every call without advancing to the next
        // player.
        if (Game.getcurrentPlayer().vereinslos)
        {
            ok = false;
            return ok;
        }   // Wenn der Spieler vereinslos ist, kann er keinen Saisonbeginn machen

        Game.NextPlayer();

        if (Main.instance.GetSpielewelt().weltKalender.saisonbeginnAbgeschlossen == false)
        {
            ok = false;
        }
        if (SaisonstartVorbei == false)
        {
            // dann darf man auf keinen Fall weitermachen, denn bei der Video-Einblendung der Einladung muss das Grafik-
            // Inventar erhalten bleiben
            ok = false;
        }


        return ok;
    }

    /// <summary>
    /// Clearing the flag keeps checkTransition in saisonEnde until it is set to true again.
    /// </summary>
    private void Saisonende()
    {
        SaisonendeVorbei = false;   // startet das grafische Innendrin

        Main.instance.Saisoneende();
    }

    /// <summary>
    /// The calendar day type picks the ceremony mode and which awards are calculated; any other day
    /// type still clears the flag and opens the ceremony menu.
    /// </summary>
    private void PreisverleihungAblauf()
    {
        if (Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().KalenderRahmen == WeltKalender.TagArt.PreisEU)
        {
            Preisverleihung.Modus = Preisverleihung.PreisverleihungMode.GoldenerBall;
            Welt_H.CalcTopSpielerKontinent(Main.instance.GetSpielewelt());
            Welt_H.CalcBallondOr(Main.instance.GetSpielewelt());
            Welt_H.CalcFollower(Main.instance.GetSpielewelt());
            Welt_H.CalcPrestigeSpieler(5, Main.instance.GetSpielewelt());
            Welt_H.CalcLigaAllStars(Main.instance.GetSpielewelt());


        }
        else if (Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().KalenderRahmen == WeltKalender.TagArt.PreisWelt)
        {
            Preisverleihung.Modus = Preisverleihung.PreisverleihungMode.Weltfussballer;
            Welt_H.CalcLigaTorjaeger(Main.instance.GetSpielewelt());
            Welt_H.CalcLigaTopSpieler(Main.instance.GetSpielewelt());
            Welt_H.CalcGoldenerSchuh(5, Main.instance.GetSpielewelt(), true);
            Welt_H.CalcTopSpieler(10, Main.instance.GetSpielewelt(), true);
            Welt_H.CalcAllstar(Main.instance.GetSpielewelt(), true);



        }
        PreisverleihungVorbei = false;
        LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.Preisverleihung);
    }

    /// <summary>
    /// Clearing the flag keeps SaisonbeginnFertig returning false until it is set to true again.
    /// </summary>
    private void Saisonstart()
    {
        SaisonstartVorbei = false;  // startet das grafische Innendrin

        Main.instance.Saisonstart(false);
    }


    /// <summary>
    /// Unlike NaechsterTag, which reacts only to the exact start day, this starts the holiday for
    /// any day inside a holiday period.
    /// </summary>
    public void UrlaubsPruefung()
    {
        if (Urlaub_H.tagLiegInUrlaubszeit(Main.instance.GetSpielewelt().weltKalender.getAktJahrestag()))
        {
            for (int i = 0; i < Game.MitspielerAnzahl; i++)
            {
                Game.nutzer[i].m_TrainingsSpieler.Urlaubsbeginn();
            }
        }
    }

    //Debug Funktion
    public string getStatusString()
    {
        // For example "WeekState: weltSubstate | " followed by the world machine's own status;
        // other states show only their name.
        string name = "WeekState: " + currentState.ToString();  // Parsing des Enum in ein String

        //Testausgabe
        switch (currentState)
        {
            case WeekState.spielerSubstate:
                name = name + " | " + m_SpielerTagStatemachine.getStatusString();
                break;
            case WeekState.weltSubstate:
                name = name + " | " + m_WeltTagStatemachine.getStatusString();
                break;
        }

        return name;
    }
}
