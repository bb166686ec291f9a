/*
 * Drives the week screen: Grafik_Spielwoche lays out the continue, stop and Kabine buttons from a
 * position file, forwards background painting to the training-planning area, and shows popups for
 * the day state machine's event, illness and reminder states. Paint and PaintButtons read the week
 * state machine's sub-state on each call, and KlickEvent turns presses into player changes, week
 * starts, stop requests or a scene change. SpieleWoche_Grund is a second singleton drawing the
 * background, player and club labels, and a next-player button. StartDarstellung must run before
 * painting, since it creates the calendar, buttons and popups.
 */
using System;
using System.Timers;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Grafik_Spielwoche
{
    #region Members
    private Bereich_Trainingsplanung trainingsplanungsBereich;
    /// <summary>
    /// Holds one empty rect until LoadPositons replaces the array with the layout file's rects;
    /// StartDarstellung and PaintButtons read indexes 0 through 6, so the file has to supply at
    /// least seven entries.
    /// </summary>
    public UnityEngine.Rect[] Positions = new Rect[1];
    private static Grafik_Spielwoche instance;
    private PopUp popup;
    private PopUp debugPop;
    private Selectfeld[] einsatzSelektfeld = new Selectfeld[7];
    private bool showDebugFenster;
    private bool TestGUI;
    public enum Bereiche
    {
        Trainingsplanung = 0,
    }
    public GUI_Kalender guiKalender;
    /// <summary>
    /// Selected calendar day, mirrored into guiKalender.m_selectedDay; StartDarstellung and the
    /// laeuft state set it from getAktWochentag(true), and KlickEvent sets the calendar's copy to
    /// -1 for no selection.
    /// </summary>
    public int selectedDay = -1;
    public static Bereiche currentBereich;
    private Button WeiterButton;
    private Button SonntagWeiterButton;
    private Button StopButton;
    public Label StopLabel;
    private Button KabinenButton;
    /// <summary>
    /// Recomputed by PaintPopUpCanvas on each Paint: 1 while the world is loading, otherwise 0;
    /// PopUpBlocker reports any non-zero value.
    /// </summary>
    public int GUIEbene = 0;
    public SpieleWoche_Grund spieleWoche_Grund;
    private EreignisPopup ereignisPopup;
    private ButtonPopup infoPopup;
    private TrainingsErinnerungsDialog trainingsEinsatzErinngerungPopup;
    #endregion

    public static Grafik_Spielwoche GetInstance()
    {
        if (instance == null)
        {
            instance = new Grafik_Spielwoche();
            instance.CheckInEvents();
        }
        return instance;
    }

    public void StartDarstellung()
    {
        // LoadPositons writes through the static instance, so GetInstance has to have created it
        // before StartDarstellung runs.
        LoadPositons();
        guiKalender = new GUI_Kalender();
        guiKalender.initKalender();
        spieleWoche_Grund = SpieleWoche_Grund.GetInstance();
        // Creates Bereich_Trainingsplanung on first use; its start-up asks
        // Grafik_Spielwoche.GetInstance for this object, which already exists and is returned
        // unchanged.
        changeBereich(Bereiche.Trainingsplanung);

        WeiterButton = new Button();
        WeiterButton.m_Typ = 4;
        WeiterButton.m_Pos = Positions[0];

        SonntagWeiterButton = new Button();
        SonntagWeiterButton.m_Typ = 66;
        SonntagWeiterButton.m_Pos = Positions[3];

        StopButton = new Button();
        StopButton.m_Text = Sprache.Text(285);
        StopButton.m_Typ = 17;
        StopButton.m_Pos = Positions[3];

        StopLabel = new Label();
        StopLabel.m_Pos = Positions[3];
        StopLabel.m_Text = Sprache.Text(286);
        StopLabel.m_Alligment = TextAnchor.MiddleCenter;
        StopLabel.m_Farbe = Enums.Farbe.schwarz;
        StopLabel.m_Fontgr = 18;

        KabinenButton = new Button();
        KabinenButton.m_Typ = 5;
        KabinenButton.m_Pos = Positions[2];
        KabinenButton.m_Text = Sprache.Text(55);

        // ConfigSelektfelder queries guiKalender, so it has to follow initKalender above.
        ConfigSelektfelder();

        ereignisPopup = new EreignisPopup("", "");
        infoPopup = new ButtonPopup(2, Positions[6], "", "");
        trainingsEinsatzErinngerungPopup = TrainingsErinnerungsDialog.GetInstance();

        // The screen starts with the current weekday selected in both this object and the calendar
        // widget.
        int aktWeekDay = Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true);
        selectedDay = aktWeekDay;
        guiKalender.m_selectedDay = selectedDay;
        trainingsplanungsBereich.StartDarstellung();
    }

    public void ConfigSelektfelder()
    {
        Rect selRec = getKalenderBlattRect(0);
        float deltaH = selRec.height;
        int i = 0;
        while (i < 7)
        {
            selRec = getKalenderBlattRect(i);
            i = i + 1;
        }
        SetTexte();
    }

    private void SetTexte()
    { }

    public void changeBereich(Bereiche cBereich)
    {
        currentBereich = cBereich;
        getCurrentInstance();
        resetOldBereiche();
    }

    public void getCurrentInstance()
    {
        switch (currentBereich)
        {
            case Bereiche.Trainingsplanung:
                this.trainingsplanungsBereich = Bereich_Trainingsplanung.GetInstance();
                break;
        }
    }

    public void resetOldBereiche()
    {
        switch (currentBereich)
        {
            case Bereiche.Trainingsplanung:
                break;
            default:
                this.trainingsplanungsBereich = null;
                break;
        }
    }

    public void Paint()
    {
        // While the graphics status is Loading only the menu background is drawn; none of the
        // areas, popups or state handling below run.
        if (Main_Grafik.Status == Main_Grafik.Grafik_Status.Loading)
        {
            SpieleWoche_Grund.GetInstance().SwichtSchirmart(Schirm.Schirmtyp.BGMenu);
            SpieleWoche_Grund.GetInstance().PaintBG();
            return;
        }

        SpieleWoche_Grund.GetInstance().SwichtSchirmart(Schirm.Schirmtyp.BG3D);
        // Sets the screen-ratio GUI matrix before the area and popups are drawn; the
        // einsatzErinnerung branch later resets it to identity.
        GUI_Token.PMatrix(true);
        PaintBGCanvas();

        PaintPopUpCanvas();


        // The tutorial dialog is shown for tutorial steps 12 through 89; KlickEvent ignores button
        // presses in the same range.
        if (Einstellungen.instance.TTutorial >= 12 && Einstellungen.instance.TTutorial < 90)
        {
            TutorialDialog.GetInstance().Paint();
        }

        if (showDebugFenster)
        {
            PaintDebugCanvas();
        }

        // The rest of the frame depends on the day state machine's sub-state; sub-states not
        // listed here draw no popup.
        SpielerTagStatemachine.SpielerTagState subState = Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState();

        switch (subState)
        {
            case SpielerTagStatemachine.SpielerTagState.trainingsevent:
                {
                    NAktionen akEvent = Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().getCurrentEvent();
                    if (akEvent == null) { break; }
                    // Until the popup shows a result, its text, heading and answers are rebuilt
                    // from the current event on every paint.
                    if (!this.ereignisPopup.resultAnzeige)
                    {
                        this.ereignisPopup.setText(replaceKeywords(akEvent.m_ButtonText));
                        this.ereignisPopup.setUeberschrift(Sprache.Text(1846));
                        string textItems = "";
                        int i = 0;
                        // Several results have their texts joined with a bar and passed with their
                        // count, so results A, B and C give "A|B|C" and 3.
                        if (akEvent.m_Results.Count > 1)
                        {
                            foreach (NAktionResult res in akEvent.m_Results)
                            {
                                if (i == 0)
                                {
                                    textItems += replaceKeywords(res.m_Text);
                                }
                                else
                                {
                                    textItems = textItems + "|" + replaceKeywords(res.m_Text);
                                }
                                i++;
                            }
                            this.ereignisPopup.PreparePopupButtons(akEvent.m_Results.Count, textItems);
                        }
                        else
                        {
                            // A lone result gets no answer list and is passed to
                            // Wirk_H.GetWarscheinlichkeiten at once; an event with no results gets
                            // neither.
                            if (akEvent.m_Results.Count == 1)
                            {
                                Wirk_H.GetWarscheinlichkeiten(akEvent.m_Results[0]);
                            }
                        }
                    }
                    // 0 means nothing was clicked and 99 means the popup was closed. Any other
                    // value is a 1-based answer index, so antwort - 1 indexes m_Results.
                    int antwort = this.ereignisPopup.Paint();
                    switch (antwort)
                    {
                        case 0:
                            {
                                break;
                            }
                        case 99:
                            {
                                //Beendet
                                Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().EventAbgeschlossen();
                                return;
                            }
                        default:
                            {
                                //Wirkung erkennen
                                NAktionResult dasResult = akEvent.m_Results[antwort - 1];
                                // The chosen result is evaluated and stored on the popup, which
                                // then shows the effect text set below.
                                Wirk_H.GetWarscheinlichkeiten(dasResult);
                                this.ereignisPopup.dasResult = dasResult;

                                string wirkungsText = "";
                                // A lone result reuses its main text as the effect, while a choice
                                // among several shows the chosen result's m_TextAntwort.
                                if (akEvent.m_Results.Count == 1)
                                {
                                    wirkungsText = replaceKeywords(dasResult.m_Text) + "\n";
                                }
                                else
                                {
                                    wirkungsText = replaceKeywords(dasResult.m_TextAntwort) + "\n";
                                }
                                this.ereignisPopup.SetWirkung(wirkungsText);

                                break;
                            }
                    }

                    break; //SpielerTagStatemachine.SpielerTagState.trainingsevent
                }
            case SpielerTagStatemachine.SpielerTagState.krankheitsevent:
                {
                    // Builds the illness message for the current player from the injury reason and
                    // m_Ausfalldauer, one item per line.
                    string infoText = Sprache.Text(289);
                    infoText += "\n";
                    infoText = infoText + Sprache.Text(290) + ": " + Verletzung_H.getAusfallgrundName(Game.getcurrentPlayer().m_NutzerSpieler.m_Verletzung);
                    infoText += "\n";
                    infoText = infoText + Sprache.Text(281) + " : " + Game.getcurrentPlayer().m_NutzerSpieler.m_Ausfalldauer.ToString() + " " + Sprache.Text(196);
                    this.infoPopup.setText(infoText);
                    this.infoPopup.setUeberschrift(Game.getcurrentPlayer().GetNamen() + " " + Sprache.Text(291));
                    int infoErgebnis = this.infoPopup.Paint(false);
                    // The popup closes on result 1, or at once when the developer turbo flag is
                    // set; returning ends this Paint after the state change.
                    if (infoErgebnis == 1 || TestBott.entwicklerTurbo)
                    {
                        Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().KrankheitAbgeschlossen();
                        return;
                    }

                    break; //SpielerTagStatemachine.SpielerTagState.krankheitsevent
                }
            case SpielerTagStatemachine.SpielerTagState.einsatzErinnerung:
                {
                    // The reminder is drawn at depth 1 with the identity matrix, undoing the
                    // screen-ratio scaling set earlier in this Paint.
                    UnityEngine.GUI.depth = 1; UnityEngine.GUI.matrix = Matrix4x4.identity;
                    // With TestBott.ImmerTrainingCo set, the reminder is answered through the
                    // training screen's click handler and closed in the same frame.
                    if (TestBott.ImmerTrainingCo)
                    {
                        Trainingswerte_Schirm.GetInstance().KlickEvent(14, -1);
                        Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().ErinnerungAbgeschlossen();
                    }
                    else
                    {
                        this.trainingsEinsatzErinngerungPopup.PaintModular(1);
                    }
                    break; //SpielerTagStatemachine.SpielerTagState.einsatzErinnerung
                }
        }
    }

    public void PaintButtons()
    {
        Rect WeiterButtonRect = Positions[0];
        WeiterButtonRect.y = Positions[0].y + Positions[0].height;
        WeiterButtonRect.yMax = WeiterButtonRect.y + Positions[0].height;
        Rect StopButtonRect = Positions[4];
        Rect standartButtonRect = Positions[5];

        // The stop control appears only while the week run is active, the day machine is in a run
        // and the sub-state is not spiel; once a stop is planned, the label replaces the button.
        if (Main.instance.GetSpielewelt().weltKalender.weekStateMachine.isRunning() &&
            Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().getDurchlaufStatus() &&
            Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() != SpielerTagStatemachine.SpielerTagState.spiel)
        {
            UnityEngine.GUI.DrawTexture(StopButtonRect, GUI_Token.instance.EinzelButtonRahmen);

            if (!Main.instance.GetSpielewelt().weltKalender.weekStateMachine.istStopGeplant())
            {
                if (StopButton.Paint() == true)
                {
                    KlickEvent(1);
                }
            }
            else
            {
                StopLabel.Paint();
            }
        }

        SpielerTagStatemachine.SpielerTagState state = Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState();
        switch (state)
        {
            case SpielerTagStatemachine.SpielerTagState.planung:
                {
                    // On weekday index 6 with sonntagAbend set, the Sunday button replaces the
                    // normal continue button, and it shows only while the week machine is idle.
                    if (Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true) == 6 && Main.instance.GetSpielewelt().weltKalender.weekStateMachine.sonntagAbend)
                    {
                        // The label combines text 43, the 1-based current player number and text
                        // 288.
                        this.SonntagWeiterButton.m_Text = Sprache.Text(43) + " " + Game.currentPlayer.ToString() + " " + Sprache.Text(288);
                        int wochenNummer = Main.instance.GetSpielewelt().weltKalender.getAktWochenNummer();
                        if (!Main.instance.GetSpielewelt().weltKalender.weekStateMachine.isRunning())
                        {
                            UnityEngine.GUI.DrawTexture(StopButtonRect, GUI_Token.instance.EinzelButtonRahmen);
                            // With the developer turbo flag, every week but week number 0
                            // continues without a click, on the next paint.
                            if (this.SonntagWeiterButton.Paint() || (TestBott.entwicklerTurbo && wochenNummer != 0))
                            {
                                KlickEvent(5);
                                return;
                            }

                        }
                    }
                    else if (Main.instance.GetSpielewelt().weltKalender.getAktWochentag(false) < 7)
                    {
                        this.WeiterButton.m_Text = Sprache.Text(43) + " " + Game.currentPlayer.ToString() + " " + Sprache.Text(288);
                        int wochenNummer = Main.instance.GetSpielewelt().weltKalender.getAktWochenNummer();
                        if (!Main.instance.GetSpielewelt().weltKalender.weekStateMachine.isRunning())
                        {
                            UnityEngine.GUI.DrawTexture(standartButtonRect, GUI_Token.instance.DoppelButtonRahmen);
                            if (this.WeiterButton.Paint() || (TestBott.entwicklerTurbo && wochenNummer != 0))
                            {
                                // A continue press does not return, so the Kabine button is still
                                // drawn in this frame.
                                KlickEvent(3);
                            }
                            if (KabinenButton.Paint())
                            {
                                KlickEvent(4);
                                return;
                            }

                        }
                    }
                    break;
                }
            case SpielerTagStatemachine.SpielerTagState.laeuft:
                {
                    // While days run, the selection follows the current weekday in both this
                    // object and the calendar.
                    int aktWeekDay = Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true);
                    this.selectedDay = aktWeekDay;
                    this.guiKalender.m_selectedDay = this.selectedDay;
                    break;
                }
            case SpielerTagStatemachine.SpielerTagState.urlaub:
                {
                    // Buttons are offered only while the day machine is not in a run; the continue
                    // label is the player number followed by text 20.
                    if (!Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().getDurchlaufStatus())
                    {
                        UnityEngine.GUI.DrawTexture(standartButtonRect, GUI_Token.instance.DoppelButtonRahmen);
                        WeiterButton.m_Text = Game.currentPlayer.ToString() + Sprache.Text(20);
                        if (WeiterButton.Paint())
                        {
                            KlickEvent(0);
                        }
                        if (KabinenButton.Paint())
                        {
                            KlickEvent(4);
                            return;
                        }
                    }
                    break;
                }
            // Four sub-states share this handling; unlike urlaub, a Kabine press here does not end
            // the method early.
            case SpielerTagStatemachine.SpielerTagState.trainingswirkung:
            case SpielerTagStatemachine.SpielerTagState.training:
            case SpielerTagStatemachine.SpielerTagState.trainingsevent:
            case SpielerTagStatemachine.SpielerTagState.eventwirkung:
                {
                    if (!Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().getDurchlaufStatus())
                    {
                        this.WeiterButton.m_Text = Game.currentPlayer.ToString() + Sprache.Text(20);
                        UnityEngine.GUI.DrawTexture(standartButtonRect, GUI_Token.instance.DoppelButtonRahmen);
                        if (WeiterButton.Paint())
                        {
                            KlickEvent(0);
                        }
                        if (KabinenButton.Paint())
                        {
                            KlickEvent(4);
                        }
                    }
                    break;
                }
        }
    }

    public void wappenSO(bool recalc = true)
    {
        UnityEngine.GUI.matrix = Matrix4x4.TRS(new Vector3(0, 0, 0), Quaternion.identity, new Vector3(GUI_Token.width_ratio, GUI_Token.height_ratio, 1));
    }

    public void PaintBGCanvas()
    {
        switch (currentBereich)
        {
            case Bereiche.Trainingsplanung:
                if (this.trainingsplanungsBereich != null)
                {
                    this.trainingsplanungsBereich.Paint();
                }
                break;
            default:
                break;
        }
    }

    public int PaintKalender()
    {
        return this.guiKalender.PaintKalender(false);
    }

    public Rect getKalenderBlattRect(int welches)
    {
        return this.guiKalender.getKalenderBlattRect(welches);
    }

    // Determines what happens when the RePaint event is called
    public void RePaint()
    {
        // The area singleton is re-fetched before forwarding; Bereich_Trainingsplanung also
        // subscribes its own RePaint to the same event, so its handler can run both directly and
        // through this call.
        changeBereich(currentBereich);

        switch (currentBereich)
        {
            case Bereiche.Trainingsplanung: this.trainingsplanungsBereich.RePaint(); break;
            default: break;
        }
    }

    public void TagesUpdate()
    {
        Trainingswerte_Schirm.GetInstance().TagesUpdate();
    }

    // Blocker
    public bool PopUpBlocker()
    {
        if (this.GUIEbene != 0)
        {
            return true;
        }
        return false;
    }

    // Bestimmt was gemalt wird
    public void PaintPopUpCanvas()
    {
        //Wird die Welt geladen.
        if (LoadClass.isLoading)
        {
            if (this.popup != null)
            {
                this.popup.Paint();
            }
            // The layer is raised for every load, whatever popup screen is current.
            GUIEbene = 1;
        }
        else
        {
            GUIEbene = 0;
        }
    }

    // Bestimmt was gemalt wird
    public void PaintDebugCanvas()
    {
        debugPop.Paint();
    }

    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    //Lädt das Layout aus der Datei
    public static void LoadPositons()
    {
        // Reads the layout from the Layout folder under welt next to Application.dataPath; the
        // result replaces the whole Positions array.
        Grafik_Spielwoche.instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Week.csv");
    }

    // Determines what happens when a button is clicked in this GUI - scene
    private void KlickEvent(int welches)
    {
        // Presses are ignored while main screen input is blocked or during tutorial steps 12 to
        // 89.
        if (Main_Grafik.BlockMainScreenInput)
        {
            return;
        }

        if (Einstellungen.instance.TTutorial >= 12 && Einstellungen.instance.TTutorial < 90)
        {
            return;
        }

        switch (welches)
        {
            case 0:
                { // Zum nächsten Spieler Button
                    AnleitungsDialog.Topic = 0;
                    // Players are numbered from 1, so equality with MitspielerAnzahl means the
                    // last player pressed; only then does the day run resume after NextPlayer.
                    if (Game.currentPlayer == Game.MitspielerAnzahl)
                    {
                        Game.NextPlayer();
                        Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().durchlaufFortsetzen();
                    }
                    else
                    {
                        Game.NextPlayer();
                    }
                    Trainingswerte_Schirm.GetInstance().UpdateTrainingswerteSchirmNextSpieler();
                    break;
                }

            case 1: // Stopp Button
                {
                    AnleitungsDialog.Topic = 0;
                    Main.instance.GetSpielewelt().weltKalender.weekStateMachine.durchlaufStopPlanen();
                    break;
                }
            case 3: // Zum nächsten Spieler versuch zweite weiter Buttonposition
                {
                    AnleitungsDialog.Topic = 0;
                    this.guiKalender.m_selectedDay = -1;
                    if (Game.currentPlayer == Game.MitspielerAnzahl)
                    {
                        bool letzterSpieler = true;
                        // From day montagsVerschiebung on, each player with m_Verletzung of 0, no
                        // assignment set and today outside the vacation period gets a reminder
                        // before the week starts.
                        if (Main.instance.GetSpielewelt().weltKalender.m_aktTag >= Main.instance.GetSpielewelt().weltKalender.montagsVerschiebung)
                        {
                            // The loop does not stop at the first match: if players 1 and 3 both
                            // lack an assignment, EinsatzErinnerung runs twice and currentPlayer
                            // ends as 3.
                            for (int i = 0; i < Game.MitspielerAnzahl; i++)
                            {
                                if ((Game.nutzer[i].m_NutzerSpieler.m_Verletzung == 0) && (!(Urlaub_H.tagLiegInUrlaubszeit(Main.instance.GetSpielewelt().weltKalender.getAktJahrestag())) && Game.nutzer[i].m_TrainingsSpieler.checkKeinEinsatzEingestellt()))
                                {
                                    Game.currentPlayer = i + 1;
                                    letzterSpieler = false;
                                    Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().EinsatzErinnerung();
                                }
                            }
                        }
                        // Only when no reminder was raised does the turn pass on and the week run
                        // start with false.
                        if (letzterSpieler == true)
                        {
                            Game.NextPlayer();
                            Main.instance.GetSpielewelt().weltKalender.weekStateMachine.starteWochenVerlauf(false);
                        }
                    }
                    else
                    {
                        Game.NextPlayer();
                    }
                    Trainingswerte_Schirm.GetInstance().UpdateTrainingswerteSchirmNextSpieler();
                    break;
                }
            case 4: // Kabinen Button
                {
                    AnleitungsDialog.Topic = 0;
                    LevelControll.instance.LadeSzene(Enums.LevelScenes.Buero, false);
                    // Grafik_MouseHandler.Sperrzeit is set two seconds past the current level
                    // time.
                    Grafik_MouseHandler.Sperrzeit = Time.timeSinceLevelLoad + 2f;
                    break;
                }
            case 5: // Sonntag Weiter
                {
                    AnleitungsDialog.Topic = 0;
                    this.guiKalender.m_selectedDay = -1;
                    // Same last-player test as case 0, but the last press starts the week run with
                    // true instead of resuming the day.
                    if (Game.currentPlayer == Game.MitspielerAnzahl)
                    {
                        Game.NextPlayer();
                        Main.instance.GetSpielewelt().weltKalender.weekStateMachine.starteWochenVerlauf(true);
                    }
                    else
                    {
                        Game.NextPlayer();
                    }
                    Trainingswerte_Schirm.GetInstance().UpdateTrainingswerteSchirmNextSpieler();
                    break;
                }
        }
    }

    private string replaceKeywords(string ausgangsString)
    {
        string erg = ausgangsString;

        // A null input throws at Contains. SPIELERNAME becomes Wirk_H.aktSpieler's
        // GetNameGekuerzt(16, false), or text 43 when no player is set; StringReplacer runs
        // afterwards and also sees the inserted name.
        if (erg.Contains("SPIELERNAME"))
        {
            String spielerName = Sprache.Text(43);
            if (Wirk_H.aktSpieler != null)
            {
                spielerName = Wirk_H.aktSpieler.GetNameGekuerzt(16, false);
            }
            erg = erg.Replace("SPIELERNAME", spielerName);
        }

        erg = StringReplacer.replaceKeywords(erg);

        return erg;
    }

}

public class SpieleWoche_Grund : Schirm
{
    public static SpieleWoche_Grund instance;
    private Grafik_Spielwoche grafik;
    #region GrundMembers
    #region Elemente
    private Wappen vWappen;
    private Portrait portrait;
    private Button[] Buttons = new Button[1];
    private Label[] lab = new Label[5];
    #endregion
    #endregion

    #region grundMethoden
    public SpieleWoche_Grund() { }
    /// <summary>
    /// SetSchirm runs before the RePaint subscription, so the button and labels exist before the
    /// first Paint.
    /// </summary>
    public static SpieleWoche_Grund GetInstance()
    {
        if (SpieleWoche_Grund.instance == null)
        {
            SpieleWoche_Grund.instance = new SpieleWoche_Grund();
            SpieleWoche_Grund.instance.SetSchirm();
            SpieleWoche_Grund.instance.CheckInEvents();
        }
        return instance;
    }

    // Set Background 
    public void SetSchirm()
    {
        // guiToken and grafik are only filled when missing, so repeated SetSchirm calls keep them.
        if (guiToken == null)
        {
            guiToken = GUI_Token.instance;
        }
        if (grafik == null)
        {
            grafik = Grafik_Spielwoche.GetInstance();
        }

        BG = guiToken.BG[2];

        // Buttons[0] is recreated on every call, dropping the text SetTexte assigned; Paint treats
        // an empty, single-space or null text as the cue to run SetTexte, so each RePaint leads to
        // fresh texts on the next Paint.
        Buttons[0] = new Button();
        // Placed 330 units left of the native width's right edge at y 970, 300 wide and 60 high; a
        // native width of 1920 gives x 1590.
        Buttons[0].m_Pos = new Rect(GUI_Token.native_width - 330, 970, 300, 60);
        for (int i = 0; i < lab.Length; i++)
        {
            // Labels are only created when missing, so they keep their texts across RePaint calls.
            if (lab[i] == null)
            {
                lab[i] = new Label();
            }
        }

    }
    #endregion

    #region EventMethoden 
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }
    #endregion

    private void SetTexte()
    {
        this.Buttons[0].m_Text = Sprache.Text(20);
        // currentPlayer is 1-based, so player 2 reads Game.nutzer[1]; the account values are cast
        // to int before formatting.
        this.lab[0].m_Text = Game.nutzer[Game.currentPlayer - 1].m_Vorname + " " + Game.nutzer[Game.currentPlayer - 1].m_Name;
        this.lab[1].m_Text = HF.FormatGTZ((int)Game.nutzer[Game.currentPlayer - 1].m_Konto, 0, false) + " €";
        this.lab[2].m_Text = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().GetDatumString(false, false);
        this.lab[3].m_Text = Game.nutzer[Game.currentPlayer - 1].m_SpielVerein.m_Name;
        this.lab[4].m_Text = HF.FormatGTZ((int)Game.nutzer[Game.currentPlayer - 1].m_SpielVerein.m_Konto, 0, false) + " €";
    }

    // Painting

    public void Paint()
    {
        // KlickEvent returns early while main screen input is blocked, so the texts stay empty and
        // the refresh is retried on later paints.
        if (Buttons[0].m_Text == "" || Buttons[0].m_Text == " " || Buttons[0].m_Text == null)
        {
            KlickEvent(0);
        }

        // During loading only the menu background is drawn, although the texts may have been
        // refreshed above.
        if (Main_Grafik.Status == Main_Grafik.Grafik_Status.Loading)
        {
            SwichtSchirmart(Schirm.Schirmtyp.BGMenu);
            PaintBG();
            return;
        }

        SwichtSchirmart(Schirm.Schirmtyp.BG3D);
        PaintBG();
        GUI_Token.PMatrix(true);
        PaintStretchBG();

        for (var i = 0; i < lab.Length; i++)
        {
            // Every label entry is created in SetSchirm, which runs before this loop.
            lab[i].Paint();
        }

        // A press passes the turn to the next player and fires EventManager.CallEvent(0).
        if (Buttons[0].Paint())
        {
            KlickEvent(1);
        }
    }

    private void RePaint()
    {
        // Uses the static instance rather than this; both are the same object when it was created
        // through GetInstance.
        instance.SetSchirm();
    }

    // Wenn du auf einen Knopf drückst || Sorgt für die reaktion bei knopfdruck
    private void KlickEvent(int welches)
    {
        if (Main_Grafik.BlockMainScreenInput)
        {
            return;
        }

        switch (welches)
        {
            case 0: // Buttontext
                {
                    SetTexte();
                    break;
                }
            case 1: // Button zum wechseln
                {
                    Game.NextPlayer();
                    EventManager.CallEvent(0);
                    break;
                }
        }
    }

}
