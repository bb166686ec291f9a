/*
 * Draws the training-planning screen for the current player and turns its clicks and drag-and-drop
 * gestures into changes to that player's training plan and favors. One shared instance lays out
 * its widgets from the rectangles in Positions, and SetSchirm adds popups, the stats table and
 * labels. Paint branches on the week state machine's player sub-state to show a popup or the
 * standard layout, then draws the selected day's panel and, when nothing covers it, the drag
 * elements. Most clicks go through KlickEvent, drops write into TrainingsSpieler or Sympathie, and
 * the Update*DragFelder methods rebuild the slots from that stored plan.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One screen object is shared through the static field instance. GetInstance creates it on first
/// use and then runs SetSchirm and CheckInEvents. The constructor alone builds only the
/// layout-driven widgets, so popups, the stats table and the labels exist only after SetSchirm. The
/// constructor also assigns instance, so any further object made with new becomes the shared one.
/// </summary>
public class Trainingswerte_Schirm : Schirm
{
    /// <summary>
    /// Assigned in the constructor before LoadPositons, which is static and writes
    /// instance.Positions. The constructor and SetSchirm also read layout through
    /// instance.Positions, so this field must be set before either does its work.
    /// </summary>
    private static Trainingswerte_Schirm instance;
    /// <summary>
    /// Replaced in SetSchirm by the current player's club squad list. The assignment stores the
    /// list reference, so changes made to that same list object show up here.
    /// </summary>
    public List<Spieler> akt_Kader = new List<Spieler>();
    private Grafik_Spielwoche grafik;
    /// <summary>
    /// Layout rectangles read by LoadPositons; the one-element array only serves until then.
    /// Indices up to 58 are read (NachrichtenUeber uses Positions[58]), so the layout file must
    /// yield at least 59 rectangles or the constructor or SetSchirm throws
    /// IndexOutOfRangeException. Some indices are shared, such as 25 for the loyalty heading and
    /// the favor label, which PaintAbschlussTrainingPlanung moves before drawing.
    /// </summary>
    public Rect[] Positions = new Rect[1];
    private Spielerwertetabelle spielerwerte;
    private Box tagesPlanungBox;
    private Box wochenPlanungBox;
    private Box treuePlanungBox;
    private Box abschlussPlanungBox;
    private Box tagebuchBox;
    private Box nachrichtenBox;
    /// <summary>
    /// The four mode tabs. Tab i shows the planning panel for planungsmodus i, and clicking it
    /// raises KlickEvent(4 + i), which sets the mode and highlights only that tab.
    /// </summary>
    private Bildbutton[] ToggleMenue = new Bildbutton[4];
    private Label TreueUeberschriftLabel;
    private Label ErsterSchwerpunktUeberschriftLabel;
    private Label ZweiterSchwerpunktUeberschriftLabel;
    private Label DritterSchwerpunktUeberschriftLabel;
    public Label TagebuchUeberschriftLabel;
    public Label TagebuchDatumLabel;
    public Label GefallenLabel;
    /// <summary>
    /// Week-wide intensity buttons in the order sparflamme, wenig, normal, hoch, allesGeben. Button
    /// i raises KlickEvent(8 + i), which only preselects geplanterEinsatz; nothing is stored until
    /// KlickEvent(13) runs.
    /// </summary>
    private Bildbutton[] WochenEinsatz = new Bildbutton[5];
    private StepScrollElement gefallenScrollElement;
    /// <summary>
    /// Calendar day and player number that the drag slots and table were last filled for. Paint
    /// compares them with the current values and refills once when either differs.
    /// </summary>
    private int gezeichneterTag;
    private int gezeichneterSpieler;
    private Stimmungsgesicht ailtonGesicht;
    /// <summary>
    /// Active planning tab: 0 day planning, 1 week intensity, 2 plan loyalty and focuses, 3
    /// final-training favors. PaintWochenplanungWerte picks the panel from it, and
    /// PaintDragElemente runs drag handling only for 0 and 3.
    /// </summary>
    private int planungsmodus;
    private TrainingsDropBereich EinsatzDropBereich;
    /// <summary>
    /// Five intensity templates. The array index maps to sparflamme, wenig, normal, hoch and
    /// allesGeben both when a drop is stored (PaintTagesPlanungDrag) and when slots are rebuilt
    /// (UpdateEinsatzDragFelder), so those two switches must stay in step.
    /// </summary>
    private TrainingsDragElement[] EinsatzDragElement = new TrainingsDragElement[5];
    private TrainingsDropBereich SonderschichtDropBereich;
    /// <summary>
    /// Fifteen extra-session templates. The array index selects the TrainingsEinheitTyp in
    /// PaintTagesPlanungDrag and UpdateSonderschichtDragFelder, and the label order set in
    /// initSonderschichtDragElemente must match that mapping.
    /// </summary>
    private TrainingsDragElement[] SonderschichtDragElement = new TrainingsDragElement[15];
    /// <summary>
    /// One drag handle per favor card. Each sits over the card with the same index and is labelled
    /// with that card's player name by FillGefallenKarte.
    /// </summary>
    private TrainingsDragElement[] GefallenDragElement = new TrainingsDragElement[4];
    /// <summary>
    /// Holds one labelled copy for each day that has a booked favor. UpdateGefallenDragFelder
    /// resets and recreates those copies, and dragging a copy off reports the day so the favor can
    /// be unbooked.
    /// </summary>
    private TrainingsDragElement GefallenDragContainer;
    private TrainingsDropBereich GefallenDropBereich;
    private Selectfeld[] schwerpunktSelektfelder = new Selectfeld[3];
    private Selectfeld treueSelektfeld;
    private Label treueLabel;
    private Bildbutton trainingAendernButton;
    private Bildbutton CoButton;
    /// <summary>
    /// Intensity chosen on the week tab. It starts as gemischt and is stored with
    /// setTrainingsEinsatz(..., -99) only when KlickEvent(13) runs.
    /// </summary>
    private Training_H.Einsatz geplanterEinsatz = Training_H.Einsatz.gemischt;
    private Prozentbalken erfolgsBalken;
    private SpielerGefallenVisitenkarte[] gefallenKarten = new SpielerGefallenVisitenkarte[4];
    private Label EinsatzUeberschriftLabel;
    private Label SonderschichtUeberschriftLabel;
    private Label WochenEinsatzUeberschriftLabel;
    /// <summary>
    /// Names of debtors placed before the scroll step. FillGefallenListe refills it on each call
    /// and skips any debtor whose name is in it, so a player already listed on an earlier page does
    /// not appear again.
    /// </summary>
    private List<string> gefallenSpielerNamen = new List<string>();

    /// <summary>
    /// A single popup reused for the holiday, injury, message, salary, facility-failure and PR
    /// texts. Each caller sets the text and heading right before Paint, so no text carries over
    /// from another use.
    /// </summary>
    private ButtonPopup infoPopup;
    /// <summary>
    /// Two-choice popup for a player without a club. Its button labels come from texts 271 and 272
    /// in SetSchirm, and PaintVereinsRettungsEntscheidung acts on return values 1 and 2.
    /// </summary>
    private MultibuttonPopup letzteChancePopup;
    public Label Info_Klick;
    public Label NachrichtenLabel;
    public Label NachrichtenUeber;

    /// <summary>
    /// Creates every widget whose size and place come from Positions and fills the drag templates
    /// for the current week, so the current player and the world calendar must already exist.
    /// Labels, boxes, popups and the stats table are left to SetSchirm.
    /// </summary>
    public Trainingswerte_Schirm()
    {
        // guiToken supplies the button textures used in the loops below, so it is fetched from
        // GUI_Token.instance when not yet set.
        if (guiToken == null)
            guiToken = GUI_Token.instance;

        ailtonGesicht = new Stimmungsgesicht(3);
        ailtonGesicht.m_Typ = 3;
        // instance is set before LoadPositons because that static method writes
        // instance.Positions; every later line reads the loaded rectangles.
        instance = this;
        LoadPositons();

        // The tabs sit at Positions[7] to Positions[10], one rectangle per tab.
        for (var index = 0; index < 4; ++index)
        {
            ToggleMenue[index] = new Bildbutton();
            ToggleMenue[index].m_Pos = Positions[7 + index];
            ToggleMenue[index].m_Bild_h = guiToken.modusButtonHover;
            ToggleMenue[index].m_textFarbe = 0;
        }

        // Cards stack downward from Positions[34] with a step of 1.1 times the card height,
        // truncated, which leaves a gap of a tenth of the height. For height 80 the step is 88,
        // giving y offsets 0, 88, 176 and 264. Rect is a struct, so each card gets its own copy of
        // Position before it moves.
        var Position = Positions[34];
        var height = (int)Positions[34].height;
        int abstand = (int)(height * 1.1d);
        for (var index = 0; index < 4; ++index)
        {
            gefallenKarten[index] = new SpielerGefallenVisitenkarte();
            gefallenKarten[index].m_Pos = Position;
            GefallenDragElement[index] = new TrainingsDragElement();
            Position.y = Position.y + abstand;
            Position.yMax = Position.y + height;
        }

        GefallenDragContainer = new TrainingsDragElement();
        EinsatzDropBereich = new TrainingsDropBereich();
        EinsatzDropBereich.m_Typ = 1;
        SonderschichtDropBereich = new TrainingsDropBereich();
        SonderschichtDropBereich.m_Typ = 2;
        GefallenDropBereich = new TrainingsDropBereich();
        GefallenDropBereich.m_Typ = 0;
        var position1 = Positions[16];
        // Buttons run left to right from Positions[16], each shifted by one width, so button i
        // starts at Positions[16].x + i × width. For width 120 the fifth button starts 480 to the
        // right.
        for (var index = 0; index < 5; ++index)
        {
            EinsatzDragElement[index] = new TrainingsDragElement();
            WochenEinsatz[index] = new Bildbutton();
            WochenEinsatz[index].m_Pos = position1;
            WochenEinsatz[index].m_Bild = guiToken.modusButtonTransparent;
            WochenEinsatz[index].m_Bild_h = guiToken.modusButtonHover;
            WochenEinsatz[index].m_textFarbe = 1;
            WochenEinsatz[index].m_Fontgr = 18;
            position1.x = position1.x + Positions[16].width;
            position1.xMax = position1.x + Positions[16].width;
        }

        // These use the same texts and order as the intensity drag labels, which ties button i to
        // the intensity that KlickEvent(8 + i) chooses.
        WochenEinsatz[0].m_Text = Sprache.Text(258);
        WochenEinsatz[1].m_Text = Sprache.Text(259);
        WochenEinsatz[2].m_Text = Sprache.Text(260);
        WochenEinsatz[3].m_Text = Sprache.Text(261);
        WochenEinsatz[4].m_Text = Sprache.Text(262);

        // All fifteen extra-session elements must exist before the init calls below set their
        // fields.
        for (var index = 0; index < 15; ++index)
            SonderschichtDragElement[index] = new TrainingsDragElement();

        initEinsatzDragElemente();
        initSonderschichtDragElemente();
        InitTrainingsTreueSelektfelder();
        // Tab 0 starts highlighted, which matches the default planungsmodus of 0.
        ToggleMenue[0].m_Bild = guiToken.modusButtonSelektiert;
        ToggleMenue[0].m_textFarbe = 1;
        ToggleMenue[1].m_Bild = guiToken.modusButtonTransparent;
        ToggleMenue[2].m_Bild = guiToken.modusButtonTransparent;
        ToggleMenue[3].m_Bild = guiToken.modusButtonTransparent;
        ToggleMenue[0].m_Text = Sprache.Text(263);
        ToggleMenue[1].m_Text = Sprache.Text(264);
        ToggleMenue[2].m_Text = Sprache.Text(265);
        ToggleMenue[3].m_Text = Sprache.Text(266);
        ToggleMenue[0].m_Fontgr = 18;
        ToggleMenue[1].m_Fontgr = 18;
        ToggleMenue[2].m_Fontgr = 18;
        ToggleMenue[3].m_Fontgr = 18;
        trainingAendernButton = new Bildbutton();
        trainingAendernButton.m_Pos = Positions[17];
        trainingAendernButton.m_Bild = guiToken.ButtonBG[1];
        trainingAendernButton.m_Bild_h = guiToken.ButtonBG_h[1];
        trainingAendernButton.m_textFarbe = 1;
        trainingAendernButton.m_Text = Sprache.Text(267);
        CoButton = new Bildbutton();
        CoButton.m_Pos = Positions[18];
        CoButton.m_Bild = guiToken.ButtonBG[1];
        CoButton.m_Bild_h = guiToken.ButtonBG_h[1];
        CoButton.m_textFarbe = 1;
        CoButton.m_Text = Sprache.Text(268);
        // The bar sits directly below Positions[1], with that rectangle's width and a height of
        // the width divided by 5.6, truncated. A width of 280 gives a height of 50.
        erfolgsBalken = new Prozentbalken();
        erfolgsBalken.m_Pos = instance.Positions[1];
        erfolgsBalken.m_Pos.y = instance.Positions[1].yMax;
        erfolgsBalken.m_Pos.yMax = erfolgsBalken.m_Pos.y + (int)(instance.Positions[1].width / 5.6d);
        erfolgsBalken.mitWertAnzeige = false;
        // This runs after the card loop because it reads the card rectangles placed there.
        initGefallenDragElemente();
        // The scroll area takes Positions[38]'s vertical extent and right edge but starts at the
        // cards' left edge, Positions[34].xMin, so it spans the card column horizontally. Dragging
        // is taken from Positions[39].
        gefallenScrollElement = new StepScrollElement();
        gefallenScrollElement.m_Pos = Positions[38];
        Rect position2 = Positions[38];
        position2.xMin = Positions[34].xMin;
        position2.xMax = Positions[38].xMax;
        gefallenScrollElement.m_ScrollArea = position2;
        gefallenScrollElement.DragArea = Positions[39];
    }

    /// <summary>
    /// Rebuilds the slots of all three drop areas for the current week and player, since which
    /// weekdays get slots depends on that player's team calendar. TagesUpdate calls it on each new
    /// day, and Paint calls it when the player changes.
    /// </summary>
    public void InitDragElemente()
    {
        initEinsatzDragElemente();
        initSonderschichtDragElemente();
        initGefallenDragElemente();
    }

    /// <summary>
    /// Creates the shared screen on first use. SetSchirm and CheckInEvents run only on that first
    /// call, so a screen made any other way lacks popups and labels until SetSchirm is called.
    /// </summary>
    public static Trainingswerte_Schirm GetInstance()
    {
        if (instance == null)
        {
            instance = new Trainingswerte_Schirm();
            instance.SetSchirm();
            instance.CheckInEvents();
        }

        return instance;
    }

    /// <summary>
    /// Refreshes the calendar widget when it exists, rebuilds the drop slots for the new day, and
    /// then refills the table and slots from stored data. The order matters because the refill
    /// places elements into the slots just rebuilt.
    /// </summary>
    public void TagesUpdate()
    {
        if (Grafik_Spielwoche.GetInstance().guiKalender != null)
            Grafik_Spielwoche.GetInstance().guiKalender.UpdateKalender();
        InitDragElemente();
        UpdateTrainingswerteSchirm();
    }

    /// <summary>
    /// Recording gezeichneterSpieler and gezeichneterTag here stops Paint from repeating this work
    /// every frame. Passing vorbelegung true refills all seven days, including days already past.
    /// </summary>
    public void UpdateTrainingswerteSchirm()
    {
        ConfigTabelle(0, false);
        gezeichneterSpieler = Game.currentPlayer;
        gezeichneterTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
        FillGefallenListe();
        UpdateEinsatzDragFelder(true);
        UpdateSonderschichtDragFelder(true);
        UpdateGefallenDragFelder(true);
        UpdateTrainingswerteSchirmNextSpieler();
    }

    /// <summary>
    /// Rebuilds the popups, stats table and label styling for the current player; RePaint calls it
    /// on the global repaint event. Labels are created only when missing, so the same objects stay
    /// in use, while ConfigLabels makes new boxes on every call.
    /// </summary>
    public void SetSchirm()
    {
        if (guiToken == null)
            guiToken = GUI_Token.instance;

        if (grafik == null)
            grafik = Grafik_Spielwoche.GetInstance();
        ailtonGesicht.m_Status = 100;
        ailtonGesicht.m_Pos = instance.Positions[1];
        infoPopup = new ButtonPopup(2, Positions[52], Sprache.Text(269), Sprache.Text(270));
        // PaintVereinsRettungsEntscheidung replaces this text on every frame with one that puts
        // the club name in front.
        var preText = Game.getcurrentPlayer().GetNamen() + ", " + Sprache.Text(244);
        letzteChancePopup = new MultibuttonPopup(2, Positions[52], Sprache.Text(245), preText);
        // Button labels are passed as one string with entries separated by "|", here two entries
        // for the two buttons requested.
        var str = Sprache.Text(271) + "|";
        str += Sprache.Text(272);
        letzteChancePopup.PreparePopupButtons(2, str);
        BG = null;
        akt_Kader = Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.m_Kader;
        // The table is built in Positions[0]. ConfigTabelle(0, true) lays out its fixed elements,
        // and ConfigTabelle(0, false) after ConfigLabels fills in its values.
        spielerwerte = new Spielerwertetabelle(instance.Positions[0], true);
        ConfigTabelle(0, true);
        if (TagebuchUeberschriftLabel == null)
            TagebuchUeberschriftLabel = new Label();
        if (TagebuchDatumLabel == null)
            TagebuchDatumLabel = new Label();
        if (TreueUeberschriftLabel == null)
            TreueUeberschriftLabel = new Label();
        if (GefallenLabel == null)
            GefallenLabel = new Label();
        if (ErsterSchwerpunktUeberschriftLabel == null)
            ErsterSchwerpunktUeberschriftLabel = new Label();
        if (ZweiterSchwerpunktUeberschriftLabel == null)
            ZweiterSchwerpunktUeberschriftLabel = new Label();
        if (DritterSchwerpunktUeberschriftLabel == null)
            DritterSchwerpunktUeberschriftLabel = new Label();
        if (EinsatzUeberschriftLabel == null)
            EinsatzUeberschriftLabel = new Label();
        if (SonderschichtUeberschriftLabel == null)
            SonderschichtUeberschriftLabel = new Label();
        if (WochenEinsatzUeberschriftLabel == null)
            WochenEinsatzUeberschriftLabel = new Label();
        if (NachrichtenLabel == null)
            NachrichtenLabel = new Label();
        if (NachrichtenUeber == null)
            NachrichtenUeber = new Label();
        if (Info_Klick == null)
            Info_Klick = new Label();
        ConfigLabels();
        ConfigTabelle(0, false);
    }

    /// <summary>
    /// Returns the screen to the day-planning tab with the tab styling reset, reloads the loyalty
    /// and focus fields, and then runs the daily refresh so the newly shown screen uses current
    /// data. The face widget is reset first.
    /// </summary>
    public void StartDarstellung()
    {
        ailtonGesicht.Nullstellen();
        planungsmodus = 0;
        if (ToggleMenue[0] != null)
        {
            ToggleMenue[0].m_Bild = guiToken.modusButtonSelektiert;
            ToggleMenue[0].m_textFarbe = 1;
        }

        if (ToggleMenue[1] != null)
        {
            ToggleMenue[1].m_Bild = guiToken.modusButtonTransparent;
            ToggleMenue[1].m_textFarbe = 0;
        }

        if (ToggleMenue[2] != null)
        {
            ToggleMenue[2].m_Bild = guiToken.modusButtonTransparent;
            ToggleMenue[2].m_textFarbe = 0;
        }

        if (ToggleMenue[3] != null)
        {
            ToggleMenue[3].m_Bild = guiToken.modusButtonTransparent;
            ToggleMenue[3].m_textFarbe = 0;
        }

        InitTrainingsTreueSelektfelder();
        TagesUpdate();
    }

    /// <summary>
    /// Builds the intensity drop slots for the current week and lays out the five intensity
    /// templates. Slot x positions start at Positions[31] and step by Positions[42].x −
    /// Positions[31].x. With 100 and 230 the step is 130, so weekday 3 lands at x = 490. Only team
    /// training days get a slot, which AddDropRectList keys by weekday index 0 to 6.
    /// </summary>
    private void initEinsatzDragElemente()
    {
        var position = Positions[14];
        var height = (int)(position.height * 1.1d);
        EinsatzDropBereich.StartDropBereichList();
        EinsatzDropBereich.m_Pos = Positions[30];
        var position1 = Positions[31];
        var spaltenAbstand = (int)(Positions[42].x - (double)position1.x);
        EinsatzDropBereich.m_Typ = 1;
        if (grafik == null)
            grafik = Grafik_Spielwoche.GetInstance();
        var ersterTag = Main.instance.GetSpielewelt().weltKalender.AktWocheGetWelttagNummer(0);
        for (var index = 0; index < 7; ++index)
        {
            var tag = Main.instance.GetSpielewelt().weltKalender.AktWocheGetWelttagNummer(index);
            if (Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.istTrainingsTag(tag))
                EinsatzDropBereich.AddDropRectList(position1, index);
            // The x step is applied for every weekday, including skipped ones, so each slot lies
            // in its weekday's column.
            position1.x = position1.x + spaltenAbstand;
            position1.xMax = position1.x + Positions[31].width;
        }

        // Up to seven elements are allowed, one per weekday.
        EinsatzDropBereich.MaxElemente = 7;
        var str = Sprache.Text(276).ToUpper();
        EinsatzDropBereich.m_Text = str;
        EinsatzDragElement[0].m_Farbe = 0;
        EinsatzDragElement[0].m_index = 0;
        EinsatzDragElement[0].dropBereich = EinsatzDropBereich;
        EinsatzDragElement[0].StartBereich = Positions[32];
        // Templates stack down from Positions[14] in steps of 1.1 × its height, truncated. For
        // height 40 the step is 44, so template 4 sits 176 below template 0. All of them share the
        // start area Positions[32] and the target EinsatzDropBereich.
        EinsatzDragElement[0].SetPos(position, true, -1, "");
        for (var index = 1; index < 5; ++index)
        {
            position.yMin += height;
            position.yMax += height;
            EinsatzDragElement[index].m_Farbe = 0;
            EinsatzDragElement[index].m_index = index;
            EinsatzDragElement[index].SetPos(position, true, -1, "");
            EinsatzDragElement[index].dropBereich = EinsatzDropBereich;
            EinsatzDragElement[index].StartBereich = Positions[32];
        }

        // The template labels use the same texts and order as the week buttons, with sparflamme
        // first.
        EinsatzDragElement[0].label.m_Text = Sprache.Text(258);
        EinsatzDragElement[1].label.m_Text = Sprache.Text(259);
        EinsatzDragElement[2].label.m_Text = Sprache.Text(260);
        EinsatzDragElement[3].label.m_Text = Sprache.Text(261);
        EinsatzDragElement[4].label.m_Text = Sprache.Text(262);
    }

    /// <summary>
    /// Sets up the favor drop slots and one drag handle per card. Handles are sized from the card
    /// height h: shifted 0.96h right and 0.11h down, 1.67h wide and 0.29h tall, all truncated. For
    /// h = 100 that is a 167 × 29 handle at card.x + 96, card.y + 11. Slots use the same area and
    /// column grid as the extra-session slots but appear only on final-training days, which
    /// initSonderschichtDragElemente excludes, so the two sets never share a day.
    /// </summary>
    private void initGefallenDragElemente()
    {
        GefallenDragElement[0].label.m_Text = "";
        var position1 = gefallenKarten[0].m_Pos;
        var griffOben = (int)(position1.height * 0.11f);
        var griffLinks = (int)(position1.height * 0.96f);
        var griffHoehe = (int)(position1.height * 0.29f);
        var griffBreite = (int)(position1.height * 1.67f);
        if (grafik == null)
            grafik = Grafik_Spielwoche.GetInstance();
        var tag = Main.instance.GetSpielewelt().weltKalender.AktWocheGetWelttagNummer(0);
        var position2 = position1;
        GefallenDropBereich.StartDropBereichList();
        GefallenDropBereich.m_Pos = Positions[35];
        var position3 = Positions[36];
        var spaltenAbstand = (int)(Positions[43].x - (double)position3.x);
        GefallenDropBereich.m_Typ = 0;
        // Slot i is added only when weekday i of the current week is a final-training day in the
        // player's team calendar.
        for (var index = 0; index < 7; ++index)
        {
            tag = Main.instance.GetSpielewelt().weltKalender.AktWocheGetWelttagNummer(index);
            if (Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender
                    .istAbschlussTrainingsTag(tag))
                GefallenDropBereich.AddDropRectList(position3, index);
            position3.x = position3.x + spaltenAbstand;
            position3.xMax = position3.x + Positions[31].width;
        }

        GefallenDropBereich.MaxElemente = 7;
        var str = Sprache.Text(273).ToUpper();
        GefallenDropBereich.m_Text = str;
        GefallenDragElement[0].m_Farbe = 3;
        GefallenDragElement[0].m_index = 0;
        GefallenDragElement[0].dropBereich = SonderschichtDragElement[0].dropBereich;
        GefallenDragElement[0].StartBereich = Positions[32];
        GefallenDragElement[0].SetPos(position2, true, -1, "");
        GefallenDragElement[0].kopierbar = true;
        GefallenDragElement[0].multifeld = true;
        for (var index = 0; index < 4; ++index)
        {
            position1 = gefallenKarten[index].m_Pos;
            position2.x = position1.x + griffLinks;
            position2.xMax = position2.x + griffBreite;
            position2.y = position1.y + griffOben;
            position2.yMax = position2.y + griffHoehe;
            GefallenDragElement[index].m_Farbe = 3;
            GefallenDragElement[index].m_index = index;
            GefallenDragElement[index].SetPos(position2, true, -1, "");
            // This placeholder label stays until FillGefallenKarte writes the player's name.
            GefallenDragElement[index].label.m_Text = index.ToString() ?? "";
            GefallenDragElement[index].dropBereich = GefallenDropBereich;
            GefallenDragElement[index].StartBereich = Positions[32];
            GefallenDragElement[index].kopierbar = true;
            GefallenDragElement[index].multifeld = true;
        }

        GefallenDragContainer.m_Farbe = 3;
        GefallenDragContainer.m_Farbe = 3;
        GefallenDragContainer.m_index = 0;
        GefallenDragContainer.dropBereich = GefallenDropBereich;
        GefallenDragContainer.StartBereich = Positions[32];
        // The container's home rectangle is the last handle's rectangle moved by 9999 on both axes
        // at the same size. Where it shows up on a given day comes from the SetPos calls in
        // UpdateGefallenDragFelder.
        var Position = position2;
        Position.x = Position.x + 9999f;
        Position.xMax = Position.x + position2.width;
        Position.y = Position.y + 9999f;
        Position.yMax = Position.y + position2.height;
        GefallenDragContainer.SetPos(Position, true, -1, "");
        GefallenDragContainer.kopierbar = true;
        GefallenDragContainer.multifeld = true;
    }

    /// <summary>
    /// Builds extra-session drop slots on training days that are not final-training days. They use
    /// the column grid from Positions[36], stepped by Positions[43].x − Positions[36].x. It then
    /// stacks fifteen templates down from Positions[15] in steps of 1.1 × its height. Each template
    /// gets a label and an m_Wert value. Drops are mapped to session types by array index in
    /// PaintTagesPlanungDrag, not by m_Wert.
    /// </summary>
    private void initSonderschichtDragElemente()
    {
        var position1 = Positions[15];
        var height = (int)(position1.height * 1.1d);
        SonderschichtDropBereich.m_Typ = 2;
        SonderschichtDropBereich.StartDropBereichList();
        SonderschichtDropBereich.m_Pos = Positions[35];
        var position2 = Positions[36];
        var spaltenAbstand = (int)(Positions[43].x - (double)position2.x);
        if (grafik == null)
            grafik = Grafik_Spielwoche.GetInstance();
        var ersterTag = Main.instance.GetSpielewelt().weltKalender.AktWocheGetWelttagNummer(0);
        for (var index = 0; index < 7; ++index)
        {
            var tag = Main.instance.GetSpielewelt().weltKalender.AktWocheGetWelttagNummer(index);
            if (Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender
                    .istTrainingsTag(tag) && !Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender
                    .istAbschlussTrainingsTag(tag))
                SonderschichtDropBereich.AddDropRectList(position2, index);
            position2.x = position2.x + spaltenAbstand;
            position2.xMax = position2.x + Positions[36].width;
        }

        SonderschichtDropBereich.MaxElemente = 7;
        SonderschichtDropBereich.m_Text = Sprache.Text(274).ToUpper();
        SonderschichtDragElement[0].m_Farbe = 2;
        SonderschichtDragElement[0].m_index = 0;
        SonderschichtDragElement[0].dropBereich = SonderschichtDropBereich;
        SonderschichtDragElement[0].StartBereich = Positions[37];
        SonderschichtDragElement[0].SetPos(position1, true, -1, "");
        for (var index = 1; index < 15; ++index)
        {
            position1.yMin += height;
            position1.yMax += height;
            SonderschichtDragElement[index].m_Farbe = 2;
            SonderschichtDragElement[index].m_index = index;
            SonderschichtDragElement[index].SetPos(position1, true, -1, "");
            SonderschichtDragElement[index].dropBereich = SonderschichtDropBereich;
            SonderschichtDragElement[index].StartBereich = Positions[37];
        }

        // Template 0 gets its own text rather than a type name; PaintTagesPlanungDrag and
        // UpdateSonderschichtDragFelder pair it with KonditionNormal.
        SonderschichtDragElement[0].label.m_Text = Sprache.Text(275);
        SonderschichtDragElement[0].m_Wert = 2;
        SonderschichtDragElement[1].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Krafttraining);
        SonderschichtDragElement[1].m_Wert = 4;
        SonderschichtDragElement[2].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Jogging);
        SonderschichtDragElement[2].m_Wert = 5;
        SonderschichtDragElement[3].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Fernschuesse);
        SonderschichtDragElement[3].m_Wert = 7;
        SonderschichtDragElement[4].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.StrafraumSituationen);
        SonderschichtDragElement[4].m_Wert = 8;
        SonderschichtDragElement[5].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Sprints);
        SonderschichtDragElement[5].m_Wert = 9;
        SonderschichtDragElement[6].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Spielsituationen);
        SonderschichtDragElement[6].m_Wert = 10;
        SonderschichtDragElement[7].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Zweikampf);
        SonderschichtDragElement[7].m_Wert = 11;
        SonderschichtDragElement[8].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Passspiel);
        SonderschichtDragElement[8].m_Wert = 13;
        SonderschichtDragElement[9].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Technik);
        SonderschichtDragElement[9].m_Wert = 14;
        SonderschichtDragElement[10].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Spritzigkeit);
        SonderschichtDragElement[10].m_Wert = 19;
        SonderschichtDragElement[11].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Elfmeter);
        SonderschichtDragElement[11].m_Wert = 20;
        SonderschichtDragElement[12].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Eckbaelle);
        SonderschichtDragElement[12].m_Wert = 22;
        SonderschichtDragElement[13].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Koordination);
        SonderschichtDragElement[13].m_Wert = 23;
        SonderschichtDragElement[14].label.m_Text =
            Training_Text.getTrainingsEinheitTypAsString(Trainingseinheit.TrainingsEinheitTyp.Freistoesse);
        SonderschichtDragElement[14].m_Wert = 21;
    }

    /// <summary>
    /// Creates the loyalty field and the three focus fields on first use, refreshes their texts and
    /// places on every call, and then loads the stored selections. The loyalty texts follow
    /// genauFolgen to nichtFolgen, and m_Wert is converted to and from TrainingsplanTreue by plain
    /// int casts, so the list order must match the enum's numeric order. treueLabel shares the
    /// field's rectangle and is shown instead on days when loyalty cannot be changed.
    /// </summary>
    private void InitTrainingsTreueSelektfelder()
    {
        var trainingsSpieler = Game.getcurrentPlayer().m_TrainingsSpieler;
        if (treueSelektfeld == null)
            treueSelektfeld = new Selectfeld();
        treueSelektfeld.m_Pos = Positions[19];
        treueSelektfeld.m_Typ = 1;
        treueSelektfeld.mit_Ueberschrift = false;
        treueSelektfeld.m_TextAnzahl = 5;
        treueSelektfeld.m_Text[0] = Training_Text.getTreueText(Training_H.TrainingsplanTreue.genauFolgen);
        treueSelektfeld.m_Text[1] = Training_Text.getTreueText(Training_H.TrainingsplanTreue.weitgehendFolgen);
        treueSelektfeld.m_Text[2] = Training_Text.getTreueText(Training_H.TrainingsplanTreue.ziemlichFolgen);
        treueSelektfeld.m_Text[3] = Training_Text.getTreueText(Training_H.TrainingsplanTreue.kaumFolgen);
        treueSelektfeld.m_Text[4] = Training_Text.getTreueText(Training_H.TrainingsplanTreue.nichtFolgen);
        if (treueLabel == null)
            treueLabel = new Label();
        treueLabel.m_Pos = Positions[19];
        treueLabel.m_Alligment = TextAnchor.MiddleLeft;
        treueLabel.m_Farbe = Enums.Farbe.schwarz;
        treueLabel.m_FontStyle = FontStyle.Bold;
        treueLabel.m_Fontgr = 20;
        treueLabel.m_Text = "";
        // Each focus field lists TrainingsWertTyp values 0 to 16 in numeric order, so a selected
        // index equals the type value that setWochenschwerpunkt stores as a byte.
        for (var index = 0; index < 3; ++index)
        {
            if (schwerpunktSelektfelder[index] == null)
                schwerpunktSelektfelder[index] = new Selectfeld();
            schwerpunktSelektfelder[index].m_Typ = 1;
            schwerpunktSelektfelder[index].mit_Ueberschrift = false;
            schwerpunktSelektfelder[index].m_TextAnzahl = 17;
            for (var trainingswertTypAsInt = 0;
                 trainingswertTypAsInt < schwerpunktSelektfelder[index].m_TextAnzahl;
                 ++trainingswertTypAsInt)
                schwerpunktSelektfelder[index].m_Text[trainingswertTypAsInt] =
                    Training_Text.getTrainingswertTypAsString((TrainingsWert.TrainingsWertTyp)trainingswertTypAsInt);
        }

        // Focus fields one to three sit at Positions[20] to Positions[22].
        schwerpunktSelektfelder[0].m_Pos = Positions[20];
        schwerpunktSelektfelder[1].m_Pos = Positions[21];
        schwerpunktSelektfelder[2].m_Pos = Positions[22];
        UpdateTreueSelektfelder();
    }

    /// <summary>
    /// Copies the stored loyalty level and the three week focuses into the fields, so the fields
    /// follow changes made elsewhere, such as the coach planning in KlickEvent(14).
    /// </summary>
    private void UpdateTreueSelektfelder()
    {
        var trainingsSpieler = Game.getcurrentPlayer().m_TrainingsSpieler;
        treueSelektfeld.m_Wert = (int)trainingsSpieler.getTrainingsplanTreue();
        for (var index = 0; index < 3; ++index)
            schwerpunktSelektfelder[index].m_Wert = trainingsSpieler.getWochenschwerpunkt(index);
    }

    /// <summary>
    /// Positions and styles every label and creates six boxes anew: diary, day, week, loyalty,
    /// final-training and messages. The local variable instance is the GUI_Token singleton and
    /// hides the screen's static field inside this method. Info_Klick gets its first text here, and
    /// Paint rebuilds the same text every frame.
    /// </summary>
    private void ConfigLabels()
    {
        var instance = GUI_Token.instance;
        TagebuchUeberschriftLabel.m_Pos = Positions[33];
        TagebuchUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
        TagebuchUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
        TagebuchUeberschriftLabel.m_Fontgr = 20;
        TagebuchUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        TagebuchUeberschriftLabel.m_Text = "";
        TagebuchDatumLabel.m_Pos = Positions[33];
        TagebuchDatumLabel.m_Alligment = TextAnchor.UpperRight;
        TagebuchDatumLabel.m_Farbe = Enums.Farbe.schwarz;
        TagebuchDatumLabel.m_Fontgr = 20;
        TagebuchDatumLabel.m_FontStyle = FontStyle.Bold;
        TagebuchDatumLabel.m_Text = "";
        tagebuchBox = new Box();
        tagebuchBox.m_Bild = instance.trainingsTagebuchHintergrund;
        tagebuchBox.m_Pos = Positions[2];
        tagebuchBox.m_scaleMode = (int)ScaleMode.StretchToFill;
        EinsatzUeberschriftLabel.m_Pos = Positions[40];
        EinsatzUeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
        EinsatzUeberschriftLabel.m_Farbe = Enums.Farbe.blau;
        EinsatzUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        EinsatzUeberschriftLabel.m_Fontgr = 20;
        var str = Sprache.Text(276).ToUpper();
        EinsatzUeberschriftLabel.m_Text = str;
        WochenEinsatzUeberschriftLabel.m_Pos = Positions[44];
        WochenEinsatzUeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
        WochenEinsatzUeberschriftLabel.m_Farbe = Enums.Farbe.blau;
        WochenEinsatzUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        WochenEinsatzUeberschriftLabel.m_Fontgr = 20;
        // The week heading reuses the intensity heading text.
        WochenEinsatzUeberschriftLabel.m_Text = str;
        SonderschichtUeberschriftLabel.m_Pos = Positions[41];
        SonderschichtUeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
        SonderschichtUeberschriftLabel.m_Farbe = Enums.Farbe.grau;
        SonderschichtUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        SonderschichtUeberschriftLabel.m_Fontgr = 20;
        SonderschichtUeberschriftLabel.m_Text = Sprache.Text(277);
        TreueUeberschriftLabel.m_Pos = Positions[25];
        TreueUeberschriftLabel.m_Alligment = TextAnchor.MiddleRight;
        TreueUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
        TreueUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        TreueUeberschriftLabel.m_Fontgr = 20;
        TreueUeberschriftLabel.m_Text = Sprache.Text(265) + ":";
        tagesPlanungBox = new Box();
        tagesPlanungBox.m_Bild = instance.tagesplanungsHintergrund;
        tagesPlanungBox.m_Pos = Positions[3];
        tagesPlanungBox.m_scaleMode = (int)ScaleMode.StretchToFill;
        ErsterSchwerpunktUeberschriftLabel.m_Pos = Positions[26];
        ErsterSchwerpunktUeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
        ErsterSchwerpunktUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
        ErsterSchwerpunktUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        ErsterSchwerpunktUeberschriftLabel.m_Fontgr = 20;
        ErsterSchwerpunktUeberschriftLabel.m_Text = Sprache.Text(246) + ":";
        NachrichtenLabel.m_Pos = Positions[57];
        NachrichtenLabel.m_Alligment = TextAnchor.UpperLeft;
        NachrichtenLabel.m_Farbe = Enums.Farbe.schwarz;
        NachrichtenLabel.m_FontStyle = FontStyle.Normal;
        NachrichtenLabel.m_Fontgr = 20;
        NachrichtenLabel.m_Text = "";
        NachrichtenUeber.m_Pos = Positions[58];
        NachrichtenUeber.m_Alligment = TextAnchor.UpperLeft;
        NachrichtenUeber.m_Farbe = Enums.Farbe.schwarz;
        NachrichtenUeber.m_FontStyle = FontStyle.Normal;
        NachrichtenUeber.m_Fontgr = 24;
        NachrichtenUeber.m_Text = Sprache.Text(1949);
        wochenPlanungBox = new Box();
        wochenPlanungBox.m_Bild = instance.wochenplanungsHintergrund;
        wochenPlanungBox.m_Pos = Positions[11];
        wochenPlanungBox.m_scaleMode = (int)ScaleMode.StretchToFill;
        nachrichtenBox = new Box();
        nachrichtenBox.m_Bild = instance.NachrichtHintergrund;
        nachrichtenBox.m_Pos = Positions[56];
        nachrichtenBox.m_scaleMode = (int)ScaleMode.StretchToFill;
        ZweiterSchwerpunktUeberschriftLabel.m_Pos = Positions[27];
        ZweiterSchwerpunktUeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
        ZweiterSchwerpunktUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
        ZweiterSchwerpunktUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        ZweiterSchwerpunktUeberschriftLabel.m_Fontgr = 20;
        ZweiterSchwerpunktUeberschriftLabel.m_Text = Sprache.Text(249) + ":";
        treuePlanungBox = new Box();
        treuePlanungBox.m_Bild = instance.treueplanungsHintergrund1SP;
        treuePlanungBox.m_Pos = Positions[12];
        treuePlanungBox.m_scaleMode = (int)ScaleMode.StretchToFill;
        DritterSchwerpunktUeberschriftLabel.m_Pos = Positions[28];
        DritterSchwerpunktUeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
        DritterSchwerpunktUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
        DritterSchwerpunktUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        DritterSchwerpunktUeberschriftLabel.m_Fontgr = 20;
        DritterSchwerpunktUeberschriftLabel.m_Text = Sprache.Text(250) + ":";
        abschlussPlanungBox = new Box();
        abschlussPlanungBox.m_Bild = instance.abschlussplanungsHintergrund;
        abschlussPlanungBox.m_Pos = Positions[13];
        abschlussPlanungBox.m_scaleMode = (int)ScaleMode.StretchToFill;
        // GefallenLabel shares Positions[25] with the loyalty heading here.
        // PaintAbschlussTrainingPlanung moves it to Positions[55] or Positions[53] before each
        // draw.
        GefallenLabel.m_Pos = Positions[25];
        GefallenLabel.m_Alligment = TextAnchor.UpperLeft;
        GefallenLabel.m_Farbe = Enums.Farbe.schwarz;
        GefallenLabel.m_Fontgr = 18;
        GefallenLabel.m_Text = Sprache.Text(278);
        Info_Klick.m_Pos = Positions[54];
        Info_Klick.m_Alligment = TextAnchor.MiddleCenter;
        Info_Klick.m_Fontgr = 18;
        Info_Klick.m_Text = Sprache.Text(1839);
        Label label1 = Info_Klick;
        // TagTempo is shown as a value out of 100.
        label1.m_Text = label1.m_Text + " - " + Sprache.Text(521) + " " +
                        Einstellungen.instance.TagTempo.ToString() + "/100";
        // While days out remain, the line adds the cause from m_Verletzung and the count. A count
        // of 1 or less takes text 747 and larger counts take text 196, so 1 uses the first and 3
        // the second.
        if (Game.getcurrentPlayer().m_NutzerSpieler.m_Ausfalldauer > 0)
        {
            Info_Klick.m_Farbe = Enums.Farbe.schwarz;
            var dauerAnfang = Sprache.Text2(122) + ": " +
                       Game.getcurrentPlayer().m_NutzerSpieler.m_Ausfalldauer + " ";
            var dauerText = Game.getcurrentPlayer().m_NutzerSpieler.m_Ausfalldauer <= 1
                ? dauerAnfang + Sprache.Text(747)
                : dauerAnfang + Sprache.Text(196);
            var label2 = Info_Klick;
            label2.m_Text = label2.m_Text + " - " + Sprache.Text(194) + "/" + Sprache.Text(290) + ": " +
                            Verletzung_H.getAusfallgrundName(Game.getcurrentPlayer().m_NutzerSpieler.m_Verletzung) +
                            " - " + dauerText;
        }
        else
        {
            Info_Klick.m_Farbe = Enums.Farbe.weiss;
        }
    }

    /// <summary>
    /// Rebuilds the table's fixed elements for the current player and club, which is needed when
    /// the shown player changes.
    /// </summary>
    public void UpdateTrainingswerteSchirmNextSpieler()
    {
        spielerwerte.InitFixeElemente(Game.getcurrentPlayer().m_NutzerSpieler,
            Game.getcurrentPlayer().m_SpielVerein, true);
    }

    /// <summary>
    /// Restores the week-start values for the given player. The table slot is the player's number
    /// minus one, the same zero-based slot that PaintStandardLayout paints.
    /// </summary>
    public void RestoreWochenstartWerte(Nutzer pNutzer)
    {
        Spieler pSpieler = pNutzer.m_NutzerSpieler;
        TrainingsSpieler pTraining = pNutzer.m_TrainingsSpieler;
        this.spielerwerte.RestoreWochenstartWerte(pSpieler, pTraining, Game.GetNutzerNummer(pNutzer) - 1);
    }

    /// <summary>
    /// With layout true, lays out the table's fixed elements for the current player. Otherwise, on
    /// the first weekday or on calendar day 0, it stores week-start values for player slots 0 to
    /// MitspielerAnzahl − 1 from Game.nutzer, then refreshes the current player's shown values.
    /// Paint calls UpdateTrainingswerteSchirm on each day or player change, so the snapshot is
    /// taken again whenever that happens on weekday 0.
    /// </summary>
    private void ConfigTabelle(int welche, bool layout)
    {
        if (layout)
        {
            spielerwerte.InitFixeElemente(Game.getcurrentPlayer().m_NutzerSpieler,
                Game.getcurrentPlayer().m_SpielVerein, true);
        }
        else
        {
            Spieler m_nutzerSpieler = Game.getcurrentPlayer().m_NutzerSpieler;
            TrainingsSpieler m_trainingsSpieler = Game.getcurrentPlayer().m_TrainingsSpieler;
            for (int i = 0; i < Game.MitspielerAnzahl; i++)
            {
                if (Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true) == 0 ||
                    Main.instance.GetSpielewelt().weltKalender.m_aktTag == 0)
                {
                    spielerwerte.SetWochenstartWerte(Game.nutzer[i].m_TrainingsSpieler, i);
                }
            }
            spielerwerte.UpdateWerte(m_nutzerSpieler);
        }
    }

    /// <summary>
    /// Draws the whole screen and reacts to its input for one frame, in three passes. A switch on
    /// the player sub-state draws a full-screen popup or the standard layout. A second switch draws
    /// the selected day's detail panel. A final check decides whether drag elements are painted.
    /// Between these passes it rebuilds the status line, paints the icon menu and refreshes stale
    /// data.
    /// </summary>
    public void Paint()
    {
        int aktWochentag = Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true);
        int aktWochenNummer = Main.instance.GetSpielewelt().weltKalender.getAktWochenNummer();
        int montagsVerschiebung = Main.instance.GetSpielewelt().weltKalender.montagsVerschiebung;
        // selectedDay picks a day of the current week. welttagByWeek feeds the holiday checks
        // below and is fetched again in the second switch.
        WeltTag welttagByWeek = Main.instance.GetSpielewelt().weltKalender.getWoche().getTag(grafik.selectedDay);
        SpielerTagStatemachine.SpielerTagState spielerSubState =
            Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState();
        switch (spielerSubState)
        {
            case SpielerTagStatemachine.SpielerTagState.spiel:
                grafik.PaintButtons();
                break;
            case SpielerTagStatemachine.SpielerTagState.urlaubswirkung:
                // gebuchterUrlaub is the booked holiday, where 0 means none booked. urlaubsQuali is its quality. Days
                // outside both holiday periods keep 0.
                int gebuchterUrlaub = 0;
                int urlaubsQuali = 0;
                if (Urlaub_H.tagLiegtInSommerurlaubZeit(welttagByWeek) ||
                    Urlaub_H.tagLiegtInZweiterSommerurlaubZeit(welttagByWeek))
                {
                    gebuchterUrlaub = Game.getcurrentPlayer().getGebuchterUrlaub(0);
                    urlaubsQuali = Game.getcurrentPlayer().getGebuchterUrlaubQuali(0);
                }
                else if (Urlaub_H.tagLiegtInWinterurlaubZeit(welttagByWeek))
                {
                    gebuchterUrlaub = Game.getcurrentPlayer().getGebuchterUrlaub(1);
                    urlaubsQuali = Game.getcurrentPlayer().getGebuchterUrlaubQuali(1);
                }

                // The GUI matrix is set to identity so the background fills the real screen size.
                // GUI_Token.PMatrix(true) is called afterwards so the popup drawn next uses the
                // matrix it sets. The other full-screen branches follow the same pattern.
                GUI.matrix = Matrix4x4.identity;
                Rect position4 = new Rect(0.0f, 0.0f, (float)Screen.width, (float)Screen.height);
                if (gebuchterUrlaub == 0)
                    GUI.DrawTexture(position4, (Texture)Urlaubsbilder_Token.instance.Urlaubshintergruende[0]);
                else
                    GUI.DrawTexture(position4, (Texture)Urlaubsbilder_Token.instance.ankunftHintergrund);
                GUI_Token.PMatrix(true);
                var E_text1 = Sprache.Text(270);
                E_text1 += "\n";
                // Bookings are numbered from 1 and passed one lower, so with none booked the index
                // is −1. In that case background 0 is drawn instead of the arrival background.
                E_text1 += Urlaub_H.getResultSTring(gebuchterUrlaub - 1, urlaubsQuali);
                infoPopup.setText(E_text1);
                infoPopup.setUeberschrift(Sprache.Text(269));
                // When Paint returns 1, or TestBott.entwicklerTurbo is set, the popup closes
                // through KlickEvent(15), which settles the holiday results and tells the state
                // machine the holiday is done.
                if (infoPopup.Paint(false) == 1 || TestBott.entwicklerTurbo)
                    KlickEvent(15);
                break;
            // The injury popup lists the cause and the days out; closing it goes through
            // KlickEvent(16).
            case SpielerTagStatemachine.SpielerTagState.verletzung:
                GUI.matrix = Matrix4x4.identity;
                GUI.DrawTexture(new Rect(0.0f, 0.0f, (float)Screen.width, (float)Screen.height),
                    (Texture)Urlaubsbilder_Token.instance.krankHintergrund);
                GUI_Token.PMatrix(true);
                var E_text2 = Sprache.Text(279);
                E_text2 += "\n";
                E_text2 = E_text2 + Sprache.Text(280) + ": " +
                          Verletzung_H.getAusfallgrundName(Game.getcurrentPlayer().m_NutzerSpieler.m_Verletzung);
                E_text2 += "\n";
                E_text2 = E_text2 + Sprache.Text(281) + " : " +
                          Game.getcurrentPlayer().m_NutzerSpieler.m_Ausfalldauer + " " + Sprache.Text(196);
                infoPopup.setText(E_text2);
                infoPopup.setUeberschrift(
                    Game.getcurrentPlayer().GetNamen() + " - " +
                    Verletzung_H.getAusfallgrundName(Game.getcurrentPlayer().m_NutzerSpieler.m_Verletzung));
                if (infoPopup.Paint(false) == 1 || TestBott.entwicklerTurbo)
                    KlickEvent(16);
                break;
            // The standard layout is drawn under this popup. Its text depends on whether a physio
            // is employed, and closing goes through KlickEvent(20).
            case SpielerTagStatemachine.SpielerTagState.nachricht:
                PaintStandardLayout();
                string E_text3 = "" + "\n";
                if (Game.getcurrentPlayer().angestellte.m_Physio != null)
                    E_text3 += Sprache.Text(1847);
                else
                    E_text3 += Sprache.Text(1848);
                E_text3 += "\n";
                E_text3 = E_text3 + Sprache.Text(281) + ": " +
                          Game.getcurrentPlayer().m_NutzerSpieler.m_Ausfalldauer + " " + Sprache.Text(196);
                infoPopup.setText(E_text3);
                infoPopup.setUeberschrift(Sprache.Text(1849) + " - " +
                                          Verletzung_H.getAusfallgrundName(Game.getcurrentPlayer().m_NutzerSpieler
                                              .m_Verletzung));
                if (infoPopup.Paint(false) == 1 || TestBott.entwicklerTurbo)
                    KlickEvent(20);
                break;
            case SpielerTagStatemachine.SpielerTagState.finanzen:
                // The salary popup shows on day 21 of the month until gehaltsPopupGesehen is set.
                // On other finance days a facility failure or the PR result is shown instead.
                if (Main.instance.GetSpielewelt().weltKalender.getMonatstag() == 21 &&
                    !Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine()
                        .gehaltsPopupGesehen)
                {
                    PaintStandardLayout();
                    if (Game.getcurrentPlayer().m_TrainingsSpieler.getStatus() !=
                        TrainingsSpieler.SpielerStatus.urlaub)
                        this.PaintDragElemente();
                    // The same text, including its two leading newlines, becomes the mail body
                    // below.
                    var gehaltsText = "\n\n";
                    gehaltsText += Game.getcurrentPlayer().gehaltsInfoString;

                    infoPopup.setText(gehaltsText);
                    infoPopup.setUeberschrift(Sprache.Text(282) + " " + Game.getcurrentPlayer().GetNamen());
                    // KlickEvent(18) sets gehaltsPopupGesehen, which keeps this branch and the
                    // mail from repeating on later frames. If KlickEvent returns early because
                    // input is blocked or a tutorial step is active, the popup stays open and no
                    // mail is sent yet.
                    if (infoPopup.Paint(false) != 1 && !TestBott.entwicklerTurbo)
                        break;
                    KlickEvent(18);
                    if (!Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine()
                            .gehaltsPopupGesehen)
                        break;
                    // The mail carries heading text 282, the club's short name (or text 125 when
                    // there is no club), and the popup text.
                    var mailInfo = new[]
                    {
                        Sprache.Text(282),
                        Game.getcurrentPlayer().m_SpielVerein != null
                            ? Game.getcurrentPlayer().m_SpielVerein.GetNamenKurz(15)
                            : Sprache.Text(125),
                        gehaltsText
                    };
                    Game.getcurrentPlayer().m_Mailbox.receiveMail(11U, mailInfo,
                        -99, 999U, true);
                    KlickEvent(18);
                }
                else
                {
                    // A facility failure takes the whole screen. A click clears anlagenAusfall
                    // before KlickEvent(17), so this branch is not taken on the next frame even if
                    // KlickEvent returns early.
                    bool anlagenAusfall = Game.getcurrentPlayer().finanzen.anlagenAusfall;
                    if (anlagenAusfall)
                    {
                        GUI.matrix = Matrix4x4.identity;
                        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),
                            (Texture)Urlaubsbilder_Token.instance.anlageverlustHintergrund);
                        GUI_Token.PMatrix(true);
                        var ausfallText = "\n\n";
                        ausfallText += Game.getcurrentPlayer().finanzen.m_AusfallInfoString;
                        infoPopup.setText(ausfallText);
                        infoPopup.setUeberschrift(Sprache.Text(283));
                        if (infoPopup.Paint(false) == 1)
                        {
                            Game.getcurrentPlayer().finanzen.anlagenAusfall = false;
                            KlickEvent(17);
                        }
                    }
                    else
                    {
                        PaintStandardLayout();
                        // The PR popup works the same way: its flag is cleared on click before
                        // KlickEvent(17).
                        bool prPopupAnzeigen = Game.getcurrentPlayer().m_nutzerZeitplanung.prPopupAnzeigen;
                        if (prPopupAnzeigen)
                        {
                            var terminText = "\n\n";
                            terminText += Game.getcurrentPlayer().m_nutzerZeitplanung.terminResultString;
                            infoPopup.setText(terminText);
                            infoPopup.setUeberschrift(Sprache.Text(1850));
                            if (infoPopup.Paint(false) == 1)
                            {
                                Game.getcurrentPlayer().m_nutzerZeitplanung.prPopupAnzeigen = false;
                                KlickEvent(17);
                            }
                        }
                    }
                }

                break;
            case SpielerTagStatemachine.SpielerTagState.notification:
                PaintStandardLayout();
                Nutzer currentPlayer2 = Game.getcurrentPlayer();
                if (currentPlayer2 != null)
                {
                    // paintNotificationPopup reports whether the popup was closed; closing it
                    // finishes planning through KlickEvent(21).
                    bool geschlossen = currentPlayer2.m_NutzerNotification.paintNotificationPopup(currentPlayer2);
                    if (geschlossen)
                        KlickEvent(21);
                }

                break;
            default:
                PaintStandardLayout();
                break;
        }


        // Info_Klick is rebuilt each frame so the speed value and days out stay current. Its
        // colour is black while days out remain or in the holiday-effect state, grey on holiday
        // and white otherwise.
        Info_Klick.m_Text = Sprache.Text(1839);
        Label label = Info_Klick;
        label.m_Text = label.m_Text + " - " + Sprache.Text(521) + " " +
                       Einstellungen.instance.TagTempo.ToString() + "/100";
        if (Game.getcurrentPlayer().m_NutzerSpieler.m_Ausfalldauer > 0)
        {
            Info_Klick.m_Farbe = Enums.Farbe.schwarz;
            string dauerAnfang = Sprache.Text2(122) + ": " +
                          Game.getcurrentPlayer().m_NutzerSpieler.m_Ausfalldauer + " ";
            string dauerText = Game.getcurrentPlayer().m_NutzerSpieler.m_Ausfalldauer <= 1
                ? dauerAnfang + Sprache.Text(747)
                : dauerAnfang + Sprache.Text(196);
            Label label2 = Info_Klick;
            label2.m_Text = label2.m_Text + " - " + Sprache.Text(194) + "/" + Sprache.Text(290) + ": " +
                            Verletzung_H.getAusfallgrundName(Game.getcurrentPlayer().m_NutzerSpieler.m_Verletzung) +
                            " - " + dauerText;
        }
        else if (Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() ==
                 SpielerTagStatemachine.SpielerTagState.urlaubswirkung)
        {
            Info_Klick.m_Farbe = Enums.Farbe.schwarz;
        }
        else if (Game.getcurrentPlayer().m_TrainingsSpieler.getStatus() == TrainingsSpieler.SpielerStatus.urlaub)
        {
            Info_Klick.m_Farbe = Enums.Farbe.grau;
        }
        else
        {
            Info_Klick.m_Farbe = Enums.Farbe.weiss;
        }

        Info_Klick.Paint();

        // The icon menu is drawn before this return, so a clubless player on the first season day
        // still has it. The detail panels, drag elements and help below are skipped.
        Main_Grafik.PaintIconMenue();
        if (Game.getcurrentPlayer().vereinslos &&
            Main.instance.GetSpielewelt().weltKalender.istErsterSaisonTag())
            return;
        int m_aktTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
        // A day or player change refills the table and slots once. A player change first rebuilds
        // the drop slots, since training days come from that player's team calendar.
        if (gezeichneterTag != m_aktTag || gezeichneterSpieler != Game.currentPlayer)
        {
            if (gezeichneterSpieler != Game.currentPlayer)
                InitDragElemente();
            UpdateTrainingswerteSchirm();
        }

        SpielerTagStatemachine.SpielerTagState subState =
            Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState();
        // During training effect, the current weekday shows today's result, later training days
        // show their planning and earlier ones their diary; non-training days show nothing. During
        // planning the current day counts as ahead: with aktWochentag 2, selecting day 2 shows
        // planning, and match days show a preview from today on and a result before. A selectedDay
        // of −1 shows no panel.
        switch (subState)
        {
            case SpielerTagStatemachine.SpielerTagState.trainingswirkung:
                welttagByWeek = Main.instance.GetSpielewelt().weltKalender.getWoche()
                    .getTag(grafik.selectedDay);
                if (grafik.selectedDay != -1)
                {
                    if (grafik.selectedDay == aktWochentag)
                    {
                        PaintTrainingsResultat();
                        break;
                    }

                    if (Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender
                        .istTrainingsTag(welttagByWeek.Welttag))
                    {
                        if (grafik.selectedDay > aktWochentag)
                            PaintTrainingsPlanung();
                        else
                            PaintTrainingsTagebuch();
                    }

                    break;
                }

                break;
            case SpielerTagStatemachine.SpielerTagState.planung:
                welttagByWeek = Main.instance.GetSpielewelt().weltKalender.getWoche()
                    .getTag(grafik.selectedDay);
                if (grafik.selectedDay != -1)
                {
                    if (Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender
                        .istTrainingsTag(welttagByWeek.Welttag))
                    {
                        if (grafik.selectedDay >= aktWochentag)
                            PaintTrainingsPlanung();
                        else
                            PaintTrainingsTagebuch();
                    }
                    else if (Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.istSpieltag(
                                 welttagByWeek.Welttag))
                    {
                        if (grafik.selectedDay >= aktWochentag)
                            PaintSpielVorschau();
                        else
                            PaintSpielResultat();
                    }
                }

                break;
            default:
                break;
        }

        // During a match only the buttons are drawn. Otherwise drag elements appear only when
        // nothing covers the planning area. That means not on holiday or in the holiday effect, no
        // days out, and no facility failure or PR popup in the finance state. It also means no
        // unseen salary popup on day 21, no notification, and not weekday 6 with sonntagAbend set.
        if (Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() ==
            SpielerTagStatemachine.SpielerTagState.spiel)
        {
            grafik.PaintButtons();
        }
        else if (Game.getcurrentPlayer().m_TrainingsSpieler.getStatus() !=
                 TrainingsSpieler.SpielerStatus.urlaub &&
                 Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() !=
                 SpielerTagStatemachine.SpielerTagState.urlaubswirkung && (Game.getcurrentPlayer().m_NutzerSpieler
                     .m_Ausfalldauer == 0 &&
                     (Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() !=
                      SpielerTagStatemachine.SpielerTagState.finanzen ||
                      !Game.getcurrentPlayer().finanzen.anlagenAusfall) &&
                     (Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() !=
                      SpielerTagStatemachine.SpielerTagState.finanzen ||
                      !Game.getcurrentPlayer().m_nutzerZeitplanung.prPopupAnzeigen) &&
                     (Main.instance.GetSpielewelt().weltKalender.getMonatstag() != 21 ||
                      Main.instance.GetSpielewelt().weltKalender.weekStateMachine
                          .getSpielerTagStatemachine().gehaltsPopupGesehen) && (Main.instance.GetSpielewelt()
                         .weltKalender.weekStateMachine.getSpielerSubState() !=
                     SpielerTagStatemachine.SpielerTagState.notification &&
                     (Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true) != 6 ||
                      !Main.instance.GetSpielewelt().weltKalender.weekStateMachine.sonntagAbend))))
            PaintDragElemente();

        // The help dialog runs only when TTutorial is above 90 and TAnleitung is not 0. When the
        // call below returns true, the topic switches between 0 and 2, and any topic above 0 is
        // painted.
        if (Einstellungen.instance.TTutorial > 90 && Einstellungen.instance.TAnleitung != 0)
        {
            if (Main_Grafik.PaintGoalinhio())
            {
                if (AnleitungsDialog.Topic == 0)
                    AnleitungsDialog.SetTopic(2);
                else
                    AnleitungsDialog.SetTopic(0);
            }

            if (AnleitungsDialog.Topic > 0)
                AnleitungsDialog.GetInstance().Paint();
        }

    }

    /// <summary>
    /// Draws the state machine's status string in red at Positions[4], using a new label on each
    /// call.
    /// </summary>
    private void PaintStateString()
    {
        new Label
        {
            m_Alligment = TextAnchor.UpperLeft,
            m_Farbe = Enums.Farbe.rot,
            m_Fontgr = 22,
            m_Text = Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getStatusString(),
            m_Pos = Positions[4]
        }.Paint();
    }

    /// <summary>
    /// Draws the background for the player's situation, in this order of priority: holiday (or the
    /// rescue decision for a clubless player), clubless on the first season day, injury, and then
    /// the normal view with stats table, planning panel and tabs. The calendar background, the
    /// calendar and the buttons follow in every case, so they sit on top.
    /// </summary>
    private void PaintStandardLayout()
    {
        if (Game.getcurrentPlayer().m_TrainingsSpieler.getStatus() == TrainingsSpieler.SpielerStatus.urlaub)
        {
            if (Game.getcurrentPlayer().vereinslos)
            {
                this.PaintVereinsRettungsEntscheidung();
            }
            else
            {
                GUI.matrix = Matrix4x4.identity;
                Rect screenRect = new Rect(0.0f, 0.0f, (float)Screen.width, (float)Screen.height);
                // Today's year day, not the selected day, decides between summer and winter.
                // bildIndex is the first entry of that booking. Background 0 is drawn first. When
                // bildIndex is below the array length, the booked background is drawn over it;
                // otherwise background 0 is drawn again.
                int bildIndex = 0;
                if (Urlaub_H.tagLiegtInSommerurlaubZeit(Main.instance.GetSpielewelt().weltKalender.getAktJahrestag()) ||
                    Urlaub_H.tagLiegtInZweiterSommerurlaubZeit(Main.instance.GetSpielewelt().weltKalender
                        .getAktJahrestag()))
                {
                    bildIndex = Game.getcurrentPlayer().sommerurlaub[0];
                    GUI.DrawTexture(screenRect, (Texture)Urlaubsbilder_Token.instance.Urlaubshintergruende[0]);
                }
                else
                {
                    bildIndex = Game.getcurrentPlayer().winterurlaub[0];
                    GUI.DrawTexture(screenRect, (Texture)Urlaubsbilder_Token.instance.Urlaubshintergruende[0]);
                }

                if (Urlaubsbilder_Token.instance.Urlaubshintergruende.Length > bildIndex)
                    GUI.DrawTexture(screenRect, (Texture)Urlaubsbilder_Token.instance.Urlaubshintergruende[bildIndex]);
                else
                    GUI.DrawTexture(screenRect, (Texture)Urlaubsbilder_Token.instance.Urlaubshintergruende[0]);
                GUI_Token.PMatrix(true);
            }
        }
        else if (Game.getcurrentPlayer().vereinslos &&
                 Main.instance.GetSpielewelt().weltKalender.istErsterSaisonTag())
        {
            this.PaintVereinsRettungsEntscheidung();
        }
        else if (Game.getcurrentPlayer().m_NutzerSpieler.m_Verletzung != 0)
        {
            GUI.matrix = Matrix4x4.identity;
            GUI.DrawTexture(new Rect(0.0f, 0.0f, (float)Screen.width, (float)Screen.height),
                (Texture)Urlaubsbilder_Token.instance.krankHintergrund);
            GUI_Token.PMatrix(true);
        }
        else
        {
            GUI.matrix = Matrix4x4.identity;
            GUI.DrawTexture(new Rect(0.0f, 0.0f, (float)Screen.width, (float)Screen.height),
                (Texture)GUI_Token.instance.BG[3]);
            GUI_Token.PMatrix(true);
            // The table row is the player's number minus one.
            spielerwerte.Paint(Game.GetNutzerNummer(Game.getcurrentPlayer()) - 1, true);
            // The tabs are hidden while PaintWochenplanungWerte shows the Sunday-evening messages
            // and reports true.
            if (!PaintWochenplanungWerte())
            {
                for (var index = 0; index < 4; ++index)
                {
                    if (ToggleMenue[index].Paint())
                        KlickEvent(4 + index);
                }
            }
        }

        GUI.DrawTexture(Positions[29], (Texture)GUI_Token.instance.calBackground);
        // A clicked day index goes through KlickEvent(19), which stores it as grafik.selectedDay
        // and in the calendar widget.
        int geklickterTag = grafik.PaintKalender();
        if (geklickterTag != -1)
            KlickEvent(19, geklickterTag);
        grafik.PaintButtons();
    }

    /// <summary>
    /// Shows the last-chance popup for a clubless player. Choice 1 clears vereinslos, opens a
    /// contract with the player's club and moves on to the next player. With choice 2 and a player
    /// count other than 1, the player is removed and the shutdown steps run only if no players
    /// remain. With exactly one player, the shutdown steps run without removal. These steps
    /// deactivate objects, clear the pop screen and raise event 3. Any other return value changes
    /// nothing.
    /// </summary>
    private void PaintVereinsRettungsEntscheidung()
    {
        GUI.matrix = Matrix4x4.identity;
        GUI.DrawTexture(new Rect(0.0f, 0.0f, (float)Screen.width, (float)Screen.height),
            (Texture)Urlaubsbilder_Token.instance.gameOverHintergrund);
        GUI_Token.PMatrix(true);
        var preText = Game.getcurrentPlayer().m_SpielVerein.m_Name + " " + Sprache.Text(243);
        preText += "\n\n";
        preText = preText + Game.getcurrentPlayer().GetNamen() + ", " + Sprache.Text(244);
        letzteChancePopup.setText(preText);
        letzteChancePopup.setUeberschrift(Sprache.Text(245));
        var auswahl = letzteChancePopup.Paint(false);
        if (auswahl == 1)
        {
            Game.getcurrentPlayer().vereinslos = false;
            Game.getcurrentPlayer().m_Verhandlungen.initVereinsVertrag(Game.getcurrentPlayer().m_SpielVerein, false, 1);
            Game.NextPlayer();
        }
        else
        {
            if (auswahl != 2)
                return;
            if (Game.MitspielerAnzahl != 1)
            {
                Game.MitspielerEntfernen(Game.getcurrentPlayer());
                if (Game.MitspielerAnzahl != 0)
                    return;
                LevelLoaded.DeaktiviereObjekte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.CallEvent(3);
            }
            else
            {
                LevelLoaded.DeaktiviereObjekte();
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.CallEvent(3);
            }
        }
    }

    /// <summary>
    /// Passes a removed day index through only when the container confirms the removal via
    /// CheckRemoval; −1 and unconfirmed removals give −1.
    /// </summary>
    private int checkGefallenRemoval(int removedSlot)
    {
        if (removedSlot != -1 && GefallenDragContainer.CheckRemoval(removedSlot))
            return removedSlot;
        return -1;
    }

    /// <summary>
    /// Paints the three drop areas; each Paint returns a weekday index or −1, and that day's plan
    /// entry is cleared. Intensity goes back to gemischt and the extra session to frei, which the
    /// rebuild shows as an empty slot for today and later days. A removed favor is unbooked and
    /// every card's counts are reread. All templates and the favor container are then painted with
    /// (true, false), and tab 0 or tab 3 drag handling follows.
    /// </summary>
    private void PaintDragElemente()
    {
        TrainingsSpieler pTraining = Game.getcurrentPlayer().m_TrainingsSpieler;
        int index = EinsatzDropBereich.Paint();
        if (index != -1)
        {
            pTraining.setTrainingsEinsatz(Training_H.Einsatz.gemischt, index);
            UpdateEinsatzDragFelder();
        }

        index = SonderschichtDropBereich.Paint();
        if (index != -1)
        {
            pTraining.setSonderschicht(index, Trainingseinheit.TrainingsEinheitTyp.frei);
            UpdateSonderschichtDragFelder();
        }

        int removedSlot = checkGefallenRemoval(GefallenDropBereich.Paint());
        if (removedSlot != -1)
        {
            // The cast to uint is safe in range because −1 was filtered out above.
            Game.getcurrentPlayer().m_Sympathie.VorgemerktenGefallenEntfernen((uint)removedSlot);
            for (var index1 = 0; index1 < 4; ++index1)
            {
                gefallenKarten[index1].verbrauchteGefallen =
                    Game.getcurrentPlayer().m_Sympathie.GetVorgemerkteGefallenCount(gefallenKarten[index1]
                        .m_Spieler);
                gefallenKarten[index1].gefallenZahl =
                    Game.getcurrentPlayer().m_Sympathie.getGefallenCount(gefallenKarten[index1].m_Spieler);
            }

            UpdateGefallenDragFelder();
        }

        int geloeschtesElement = -1;
        for (var index1 = 0; index1 < 5; ++index1)
            EinsatzDragElement[index1].Paint(out geloeschtesElement, true, false);
        for (var index1 = 0; index1 < 15; ++index1)
            SonderschichtDragElement[index1].Paint(out geloeschtesElement, true, false);
        GefallenDragContainer.Paint(out geloeschtesElement, true, false);
        switch (planungsmodus)
        {
            case 0:
                PaintTagesPlanungDrag();
                break;
            case 3:
                PaintAbschlussTrainingPlanungDrag();
                break;
        }
    }

    /// <summary>
    /// On weekday 6 with sonntagAbend set, outside tournaments, shows the message panel and returns
    /// true. Otherwise it paints the panel of the active tab and returns false.
    /// </summary>
    private bool PaintWochenplanungWerte()
    {
        if (Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true) == 6 &&
            Main.instance.GetSpielewelt().weltKalender.weekStateMachine.sonntagAbend && !Game.IstTurnier())
        {
            PaintNachrichtenPlanung();
            return true;
        }

        switch (planungsmodus)
        {
            case 0:
                PaintTagesPlanung();
                break;
            case 1:
                PaintWochenPlanung();
                break;
            case 2:
                PaintTreuePlanung();
                break;
            case 3:
                PaintAbschlussTrainingPlanung();
                break;
        }

        return false;
    }

    /// <summary>
    /// Rebuilds the message text on each call from the current player's state, one paragraph per
    /// item. SMS gets one text above 98 and another above 0. New mails get one text for a single
    /// mail and another with the count. Sponsor talks, an unseen club offer, an unseen loan offer
    /// and TNachrichtText follow. For example, two new mails and one sponsor talk give a mail line
    /// ending in "2.", then the sponsor line. An empty result is replaced by text 1956.
    /// </summary>
    private void FillTexte()
    {
        NachrichtenLabel.m_FontStyle = FontStyle.Normal;
        NachrichtenLabel.m_Text = "";
        if (Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl > 98)
        {
            Label label = NachrichtenLabel;
            label.m_Text = label.m_Text + Sprache.Text(2101) + "\n\n";
        }
        else if (Game.getcurrentPlayer().m_NutzerHandy.SMSAnzahl > 0)
        {
            Label label = NachrichtenLabel;
            label.m_Text = label.m_Text + Sprache.Text(2097) + "\n\n";
        }

        if (Game.getcurrentPlayer().m_Mailbox.checkNewMails() && Game.getcurrentPlayer().m_Mailbox.getMailCount() > 0)
        {
            if (Game.getcurrentPlayer().m_Mailbox.getMailCount() == 1)
            {
                Label label = NachrichtenLabel;
                label.m_Text = label.m_Text + Sprache.Text(1950) + "\n\n";
            }
            else
            {
                Label label = NachrichtenLabel;
                label.m_Text = label.m_Text + Sprache.Text(1951) + " " + Sprache.Text(1952) + ": " +
                               Game.getcurrentPlayer().m_Mailbox.getMailCount().ToString() + ".\n\n";
            }
        }

        if (Game.getcurrentPlayer().m_Verhandlungen.countAktiveSponsorverhandlungen() > 0)
        {
            Label label = NachrichtenLabel;
            label.m_Text = label.m_Text + Sprache.Text(1953) + "\n\n";
        }

        // A club offer line needs a running club negotiation, no transfer done yet, a transfer
        // window other than wechselStop and an unseen latest offer.
        if (Game.getNutzer().m_Verhandlungen.countLaufendeVereinsverhandlungen() > 0 &&
            !Game.getNutzer().m_BereitsGewechselt &&
            Main.instance.GetSpielewelt().weltKalender.getWechselfenster() != Enums.Wechselfenster.wechselStop &&
            Game.getcurrentPlayer().m_Verhandlungen.getLatestVereinsverhandlung() != null &&
            !Game.getcurrentPlayer().m_Verhandlungen.getLatestVereinsverhandlung().m_bereitsGesehen)
        {
            Label label = NachrichtenLabel;
            label.m_Text = label.m_Text + Sprache.Text(1954) + "\n\n";
        }

        // A loan offer line needs a running loan negotiation, no transfer done yet, the first
        // transfer window and an unseen latest loan offer.
        if (Game.getcurrentPlayer().m_Verhandlungen.countLaufendeLeihverhandlungen() > 0 &&
            !Game.getcurrentPlayer().m_BereitsGewechselt &&
            Main.instance.GetSpielewelt().weltKalender.getWechselfenster() == Enums.Wechselfenster.erstesWechselfenster &&
            Game.getcurrentPlayer().m_Verhandlungen.getLatestLeihangebot() != null &&
            !Game.getcurrentPlayer().m_Verhandlungen.getLatestLeihangebot().m_bereitsGesehen)
        {
            Label label = NachrichtenLabel;
            label.m_Text = label.m_Text + Sprache.Text(1955) + "\n\n";
        }

        NachrichtenLabel.m_Text += Game.getcurrentPlayer().TNachrichtText;
        if (NachrichtenLabel.m_Text == "")
            NachrichtenLabel.m_Text = Sprache.Text(1956);
    }

    /// <summary>
    /// Message panel: box, freshly built text, body and heading, drawn in that order.
    /// </summary>
    private void PaintNachrichtenPlanung()
    {
        nachrichtenBox.Paint();
        FillTexte();
        NachrichtenLabel.Paint();
        NachrichtenUeber.Paint();
    }

    /// <summary>
    /// Paints the week-intensity panel. The coach button appears only when a personal coach is
    /// employed or a tournament is running.
    /// </summary>
    private void PaintWochenPlanung()
    {
        wochenPlanungBox.Paint();
        WochenEinsatzUeberschriftLabel.Paint();
        for (var index = 0; index < 5; ++index)
        {
            if (WochenEinsatz[index].Paint())
                KlickEvent(8 + index);
        }

        if (trainingAendernButton.Paint())
            KlickEvent(13);
        if (Game.getcurrentPlayer().angestellte.m_PersonalCoach == null && !Game.IstTurnier())
            return;
        if (CoButton.Paint())
            KlickEvent(14);
    }

    /// <summary>
    /// Handles drops for tab 0. Each template's Paint with (false, false) returns the target
    /// weekday or −1. For intensity, index i stores sparflamme, wenig, normal, hoch or allesGeben
    /// on that day. For extra sessions, the day is read from the element's m_wochenTag after Paint,
    /// and the returned value only signals that a drop happened. Index 0 stores KonditionNormal,
    /// and indices 1 to 14 store the types named on their labels.
    /// </summary>
    private void PaintTagesPlanungDrag()
    {
        TrainingsSpieler trainingsSpieler = Game.getcurrentPlayer().m_TrainingsSpieler;
        int m_wochenTag = -1;
        for (var index = 0; index < 5; ++index)
        {
            m_wochenTag = -1;
            int zielTag = EinsatzDragElement[index].Paint(out m_wochenTag, false, false);
            if (zielTag != -1)
            {
                switch (index)
                {
                    case 0:
                        trainingsSpieler.setTrainingsEinsatz(Training_H.Einsatz.sparflamme, zielTag);
                        continue;
                    case 1:
                        trainingsSpieler.setTrainingsEinsatz(Training_H.Einsatz.wenig, zielTag);
                        continue;
                    case 2:
                        trainingsSpieler.setTrainingsEinsatz(Training_H.Einsatz.normal, zielTag);
                        continue;
                    case 3:
                        trainingsSpieler.setTrainingsEinsatz(Training_H.Einsatz.hoch, zielTag);
                        continue;
                    case 4:
                        trainingsSpieler.setTrainingsEinsatz(Training_H.Einsatz.allesGeben, zielTag);
                        continue;
                    default:
                        continue;
                }
            }
        }

        for (var index = 0; index < 15; ++index)
        {
            m_wochenTag = -1;
            int zielTag = SonderschichtDragElement[index].Paint(out m_wochenTag, false, false);
            int m_wochenTag1 = SonderschichtDragElement[index].m_wochenTag;
            if (zielTag != -1)
                switch (index)
                {
                    case 0:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.KonditionNormal);
                        continue;
                    case 1:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Krafttraining);
                        continue;
                    case 2:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Jogging);
                        continue;
                    case 3:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Fernschuesse);
                        continue;
                    case 4:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.StrafraumSituationen);
                        continue;
                    case 5:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Sprints);
                        continue;
                    case 6:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Spielsituationen);
                        continue;
                    case 7:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Zweikampf);
                        continue;
                    case 8:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Passspiel);
                        continue;
                    case 9:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Technik);
                        continue;
                    case 10:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Spritzigkeit);
                        continue;
                    case 11:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Elfmeter);
                        continue;
                    case 12:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Eckbaelle);
                        continue;
                    case 13:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Koordination);
                        continue;
                    case 14:
                        trainingsSpieler.setSonderschicht(m_wochenTag1,
                            Trainingseinheit.TrainingsEinheitTyp.Freistoesse);
                        continue;
                    default:
                        continue;
                }
        }
    }

    /// <summary>
    /// Draws only the day-planning box and headings; the drag elements for this tab come from
    /// PaintDragElemente.
    /// </summary>
    private void PaintTagesPlanung()
    {
        tagesPlanungBox.Paint();
        EinsatzUeberschriftLabel.Paint();
        SonderschichtUeberschriftLabel.Paint();
    }

    /// <summary>
    /// schwerpunktAnzahl is the number of visible focus fields for the treue level: 1, 1, 2, 2 or 3, with a
    /// matching background.
    /// </summary>
    private void PaintTreuePlanung()
    {
        // The loyalty level read here sets the headings for the whole frame. A new choice on the
        // select field therefore changes the number of focus fields from the next frame on.
        TrainingsSpieler m_TrainingsSpieler = Game.getcurrentPlayer().m_TrainingsSpieler;
        int treueStufe = (int)m_TrainingsSpieler.getTrainingsplanTreue();
        int schwerpunktAnzahl = 1;
        switch ((Training_H.TrainingsplanTreue)treueStufe)
        {
            case Training_H.TrainingsplanTreue.genauFolgen:
                this.ErsterSchwerpunktUeberschriftLabel.m_Text =
                    Sprache.Text(246) + ": " +
                    Training_Text.getTrainingswertTypAsString(m_TrainingsSpieler.getWochenschwerpunkt(0)) + " (" +
                    Sprache.Text(247) + ")";
                schwerpunktAnzahl = 1;
                this.treuePlanungBox.m_Bild = GUI_Token.instance.treueplanungsHintergrund1SP;
                this.treuePlanungBox.m_Pos = this.Positions[12];
                break;
            case Training_H.TrainingsplanTreue.weitgehendFolgen:
                this.ErsterSchwerpunktUeberschriftLabel.m_Text =
                    Sprache.Text(246) + ": " +
                    Training_Text.getTrainingswertTypAsString(m_TrainingsSpieler.getWochenschwerpunkt(0)) + " (2 " +
                    Sprache.Text(248) + ")";
                schwerpunktAnzahl = 1;
                this.treuePlanungBox.m_Bild = GUI_Token.instance.treueplanungsHintergrund1SP;
                this.treuePlanungBox.m_Pos = this.Positions[12];
                break;
            case Training_H.TrainingsplanTreue.ziemlichFolgen:
                this.ErsterSchwerpunktUeberschriftLabel.m_Text = Sprache.Text(246) + ": " +
                                                                 Training_Text.getTrainingswertTypAsString(
                                                                     m_TrainingsSpieler.getWochenschwerpunkt(0)) +
                                                                 " (2 " + Sprache.Text(248) + ")";
                this.ZweiterSchwerpunktUeberschriftLabel.m_Text = Sprache.Text(249) + ": " +
                    Training_Text.getTrainingswertTypAsString(m_TrainingsSpieler.getWochenschwerpunkt(1)) + " (" +
                    Sprache.Text(247) + ")";
                schwerpunktAnzahl = 2;
                this.treuePlanungBox.m_Bild = GUI_Token.instance.treueplanungsHintergrund2SP;
                this.treuePlanungBox.m_Pos = this.Positions[23];
                break;
            case Training_H.TrainingsplanTreue.kaumFolgen:
                this.ErsterSchwerpunktUeberschriftLabel.m_Text =
                    Sprache.Text(246) + ": " +
                    Training_Text.getTrainingswertTypAsString(m_TrainingsSpieler.getWochenschwerpunkt(0)) + " (2 " +
                    Sprache.Text(248) + ")";
                this.ZweiterSchwerpunktUeberschriftLabel.m_Text =
                    Sprache.Text(249) + ": " +
                    Training_Text.getTrainingswertTypAsString(m_TrainingsSpieler.getWochenschwerpunkt(1)) + " (2 " +
                    Sprache.Text(248) + ")";
                schwerpunktAnzahl = 2;
                this.treuePlanungBox.m_Bild = GUI_Token.instance.treueplanungsHintergrund2SP;
                this.treuePlanungBox.m_Pos = this.Positions[23];
                break;
            case Training_H.TrainingsplanTreue.nichtFolgen:
                this.ErsterSchwerpunktUeberschriftLabel.m_Text =
                    Sprache.Text(246) + ": " +
                    Training_Text.getTrainingswertTypAsString(m_TrainingsSpieler.getWochenschwerpunkt(0)) + " (3 " +
                    Sprache.Text(248) + ")";
                this.ZweiterSchwerpunktUeberschriftLabel.m_Text =
                    Sprache.Text(249) + ": " +
                    Training_Text.getTrainingswertTypAsString(m_TrainingsSpieler.getWochenschwerpunkt(1)) + " (2 " +
                    Sprache.Text(248) + ")";
                this.DritterSchwerpunktUeberschriftLabel.m_Text =
                    Sprache.Text(250) + ": " +
                    Training_Text.getTrainingswertTypAsString(m_TrainingsSpieler.getWochenschwerpunkt(2)) + " (" +
                    Sprache.Text(247) + ")";
                schwerpunktAnzahl = 3;
                this.treuePlanungBox.m_Bild = GUI_Token.instance.treueplanungsHintergrund3SP;
                this.treuePlanungBox.m_Pos = this.Positions[24];
                break;
        }

        this.treuePlanungBox.Paint();
        this.TreueUeberschriftLabel.Paint();
        this.ErsterSchwerpunktUeberschriftLabel.Paint();
        // Changes are allowed only on weekday 0. The loyalty field's value is stored on every such
        // frame, while focus values are stored only when PaintSync signals a change through
        // refZahl. On other weekdays the level and the extra focus headings are shown as read-only
        // labels.
        if (Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true) == 0)
        {
            this.treueSelektfeld.m_Wert = this.treueSelektfeld.Paint();
            m_TrainingsSpieler.setTrainingsplanTreue((Training_H.TrainingsplanTreue)this.treueSelektfeld.m_Wert);
        }
        else
        {
            this.treueLabel.m_Text = Training_Text.getTreueText((Training_H.TrainingsplanTreue)treueStufe);
            this.treueLabel.Paint();
            if (schwerpunktAnzahl > 1)
            {
                this.ZweiterSchwerpunktUeberschriftLabel.Paint();
                if (schwerpunktAnzahl > 2)
                    this.DritterSchwerpunktUeberschriftLabel.Paint();
            }
        }

        // On weekday 0 the second and third headings are painted below, because the read-only
        // branch above, which also paints them, does not run then.
        int refZahl = 0;
        if (Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true) != 0)
            return;

        this.schwerpunktSelektfelder[0].m_Wert = this.schwerpunktSelektfelder[0].PaintSync(ref refZahl);
        if (refZahl != 0)
            m_TrainingsSpieler.setWochenschwerpunkt(0, (byte)this.schwerpunktSelektfelder[0].m_Wert);
        if (schwerpunktAnzahl <= 1)
            return;
        this.ZweiterSchwerpunktUeberschriftLabel.Paint();
        refZahl = 0;
        this.schwerpunktSelektfelder[1].m_Wert = this.schwerpunktSelektfelder[1].PaintSync(ref refZahl);
        if (refZahl != 0)
            m_TrainingsSpieler.setWochenschwerpunkt(1, (byte)this.schwerpunktSelektfelder[1].m_Wert);
        if (schwerpunktAnzahl <= 2)
            return;
        this.DritterSchwerpunktUeberschriftLabel.Paint();
        refZahl = 0;
        this.schwerpunktSelektfelder[2].m_Wert = this.schwerpunktSelektfelder[2].PaintSync(ref refZahl);
        if (refZahl == 0)
            return;
        m_TrainingsSpieler.setWochenschwerpunkt(2, (byte)this.schwerpunktSelektfelder[2].m_Wert);
    }

    /// <summary>
    /// Shows today's training result. The diary gives the year-day index for the current weekday;
    /// an index outside Jahrestag is logged and the body stays empty. Holiday days show holiday
    /// info instead. Otherwise the result, trainer satisfaction and any extra-training note are
    /// listed, and the face and bar show the satisfaction percent unless the quality is krank.
    /// Paint calls this only when selectedDay equals the current weekday, so the date label and the
    /// diary read the same day.
    /// </summary>
    private void PaintTrainingsResultat()
    {
        int aktWochentag = Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true);
        var E_text = new Label
        {
            m_Alligment = TextAnchor.UpperLeft,
            m_Farbe = Enums.Farbe.schwarz,
            m_Fontgr = 18
        };
        TrainingsSpieler nutzerSpieler = Game.getcurrentPlayer().m_TrainingsSpieler;
        tagebuchBox.Paint();
        var jahrestag = nutzerSpieler.getTrainingstagebuch().getWeltTag(aktWochentag);
        if (jahrestag >= 0 && jahrestag < Main.instance.GetSpielewelt().weltKalender.Jahrestag.Count)
        {
            WeltTag pWeltTag = Main.instance.GetSpielewelt().weltKalender.Jahrestag[jahrestag];
            if (pWeltTag != null)
            {
                if (!Urlaub_H.tagLiegInUrlaubszeit(pWeltTag))
                {
                    this.TagebuchUeberschriftLabel.m_Text = Sprache.Text(251);
                    E_text.m_Text = E_text.m_Text + "\n\n\n" +
                                    nutzerSpieler.getTrainingstagebuch().getTraingsResultString(aktWochentag);
                    E_text.m_Text = E_text.m_Text + "\n\n\n\n" + Training_Text.getTrainerZufriedenheitString(
                        nutzerSpieler.getTrainingstagebuch().getTrainerZufriedenheit(aktWochentag));
                    if (nutzerSpieler.getTrainingstagebuch().getTrainerZufriedenheit(aktWochentag) !=
                        TrainingsTag.TrainingsQualitaet.krank)
                    {
                        int status =
                            nutzerSpieler.getTrainingstagebuch().getTrainerZufriedenheitsProzent(aktWochentag);
                        this.ailtonGesicht.m_Status = status;
                        this.ailtonGesicht.Paint(true);
                        this.erfolgsBalken.m_Prozent = status;
                        this.erfolgsBalken.Paint();
                    }

                    string sondertrainingString = Main.instance.GetSpielewelt().weltKalender.weekStateMachine
                        .getSpielerTagStatemachine()
                        .getSondertrainingString();
                    if (sondertrainingString != "")
                    {
                        if (nutzerSpieler.getTrainingstagebuch().getTrainerZufriedenheit(aktWochentag) !=
                            TrainingsTag.TrainingsQualitaet.krank)
                        {
                            Label label = E_text;
                            label.m_Text = label.m_Text + "\n\n" + Sprache.Text(252) + ":\n" +
                                           sondertrainingString;
                        }
                        else
                        {
                            Label label = E_text;
                            // On a krank day the note is headed by texts 194 and 290 instead of
                            // text 252.
                            label.m_Text = label.m_Text + "\n\n" + Sprache.Text(194) + "/" +
                                           Sprache.Text(290) + ":\n" + sondertrainingString;
                        }
                    }
                }
                else
                {
                    this.TagebuchUeberschriftLabel.m_Text = Sprache.Text(253);
                    E_text.m_Text += Game.getcurrentPlayer().getUrlaubsInfoString(
                        Main.instance.GetSpielewelt().weltKalender.getWoche().getTag(grafik.selectedDay));
                }
            }
            else
                Debug.Log("<color=red>tempWelttag == null</color>");
        }
        else
        {
            Debug.Log("<color=red>tempWeltTagInt: " + jahrestag + " Main.instance.GetSpielewelt().weltKalender.Jahrestag.Count: " +
                      Main.instance.GetSpielewelt().weltKalender.Jahrestag.Count + "</color>");
        }

        this.TagebuchUeberschriftLabel.Paint();
        this.TagebuchDatumLabel.m_Text =
            Main.instance.GetSpielewelt().weltKalender.getWoche().getTagString(grafik.selectedDay);
        this.TagebuchDatumLabel.Paint();
        // The body uses the heading's rectangle, and its leading newlines place its lines below
        // the heading text.
        E_text.m_Pos = this.TagebuchUeberschriftLabel.m_Pos;
        E_text.Paint();
    }

    /// <summary>
    /// Shows the diary for a past training day chosen in the calendar: the result, any
    /// extra-session feedback and then trainer satisfaction. On a normal day the feedback is
    /// followed by the fitness change, and the face and bar show the satisfaction percent. On a
    /// krank day the feedback gets the texts 194 and 290 as its heading, and the face and bar are
    /// left out.
    /// </summary>
    private void PaintTrainingsTagebuch()
    {
        TrainingsSpieler m_TrainingsSpieler = Game.getcurrentPlayer().m_TrainingsSpieler;
        this.tagebuchBox.Paint();
        this.TagebuchUeberschriftLabel.m_Text = Sprache.Text(254);
        this.TagebuchUeberschriftLabel.Paint();
        this.TagebuchDatumLabel.m_Text =
            Main.instance.GetSpielewelt().weltKalender.getWoche().getTagString(grafik.selectedDay);
        this.TagebuchDatumLabel.Paint();
        var E_text = new Label
        {
            m_Alligment = TextAnchor.UpperLeft,
            m_Farbe = Enums.Farbe.schwarz,
            m_Fontgr = 18
        };
        E_text.m_Text = E_text.m_Text + "\n\n\n" +
                        m_TrainingsSpieler.getTrainingstagebuch().getTraingsResultString(grafik.selectedDay);
        string sonderschichtFeedback =
            m_TrainingsSpieler.getTrainingstagebuch().getSonderschichtFeedback(grafik.selectedDay);
        if (sonderschichtFeedback != "")
        {
            if (m_TrainingsSpieler.getTrainingstagebuch().getTrainerZufriedenheit(grafik.selectedDay) !=
                TrainingsTag.TrainingsQualitaet.krank)
            {
                E_text.m_Text = E_text.m_Text + "\n\n" + Sprache.Text(252) + ":\n" +
                                sonderschichtFeedback;
                E_text.m_Text = E_text.m_Text + "\n\n" + Sprache.Text(86) + ":\n" +
                                m_TrainingsSpieler.getTrainingstagebuch().getFitnessAenderung(grafik.selectedDay);
            }
            else
            {
                E_text.m_Text = E_text.m_Text + "\n\n" + Sprache.Text(194) + "/" +
                                Sprache.Text(290) + ":\n" + sonderschichtFeedback;
                E_text.m_Text += "\n\n";
            }
        }

        E_text.m_Text = E_text.m_Text + "\n\n\n" + Training_Text.getTrainerZufriedenheitString(
            m_TrainingsSpieler.getTrainingstagebuch().getTrainerZufriedenheit(grafik.selectedDay));
        int status =
            m_TrainingsSpieler.getTrainingstagebuch().getTrainerZufriedenheitsProzent(grafik.selectedDay);
        if (m_TrainingsSpieler.getTrainingstagebuch().getTrainerZufriedenheit(grafik.selectedDay) !=
            TrainingsTag.TrainingsQualitaet.krank)
        {
            ailtonGesicht.m_Status = status;
            ailtonGesicht.Paint(true);
            erfolgsBalken.m_Prozent = status;
            erfolgsBalken.Paint();
        }

        E_text.m_Pos = TagebuchUeberschriftLabel.m_Pos;
        E_text.Paint();
    }

    /// <summary>
    /// Match preview: heading and date only; the body label is empty.
    /// </summary>
    private void PaintSpielVorschau()
    {
        this.tagebuchBox.Paint();
        this.TagebuchUeberschriftLabel.m_Text = Sprache.Text(255);
        this.TagebuchUeberschriftLabel.Paint();
        this.TagebuchDatumLabel.m_Text =
            Main.instance.GetSpielewelt().weltKalender.getWoche().getTagString(this.grafik.selectedDay);
        this.TagebuchDatumLabel.Paint();
        new Label
        {
            m_Alligment = TextAnchor.UpperLeft,
            m_Farbe = Enums.Farbe.schwarz,
            m_Fontgr = 18,
            m_Text = "",
            m_Pos = this.TagebuchUeberschriftLabel.m_Pos
        }.Paint();
    }

    /// <summary>
    /// Past match: heading, date and the extra-session feedback for that day, if there is any.
    /// </summary>
    private void PaintSpielResultat()
    {
        TrainingsSpieler nutzerSpieler = Game.getcurrentPlayer().m_TrainingsSpieler;
        this.tagebuchBox.Paint();
        this.TagebuchUeberschriftLabel.m_Text = Sprache.Text(256);
        this.TagebuchUeberschriftLabel.Paint();
        this.TagebuchDatumLabel.m_Text =
            Main.instance.GetSpielewelt().weltKalender.getWoche().getTagString(this.grafik.selectedDay);
        this.TagebuchDatumLabel.Paint();
        Label label1 = new Label
        {
            m_Alligment = TextAnchor.UpperLeft,
            m_Farbe = Enums.Farbe.schwarz,
            m_Fontgr = 18
        };
        string sonderschichtFeedback =
            nutzerSpieler.getTrainingstagebuch().getSonderschichtFeedback(this.grafik.selectedDay);
        if (sonderschichtFeedback != "")
            label1.m_Text = "\n\n\n\n" + sonderschichtFeedback;
        label1.m_Pos = this.TagebuchUeberschriftLabel.m_Pos;
        label1.Paint();
    }

    /// <summary>
    /// Handles favor drops for tab 3, and only while the player has debtors. A copy dragged off the
    /// container reports its day; that favor is unbooked and every filled card's counts are reread.
    /// A visible card's handle is locked while GetUebrigeGefallenCount for its player is 0 or less.
    /// Dropping a handle books a favor at the returned slot with the element's m_wochenTag. Any
    /// change rebuilds all seven days with UpdateGefallenDragFelder(true).
    /// </summary>
    private void PaintAbschlussTrainingPlanungDrag()
    {
        bool geaendert = false;
        int m_wochenTag = -1;
        if (Game.getcurrentPlayer().m_Sympathie.getGefallenSchuldner().Count != 0)
        {
            GefallenDragContainer.Paint(out m_wochenTag, false, true);
            if (m_wochenTag != -1)
            {
                Game.getcurrentPlayer().m_Sympathie.VorgemerktenGefallenEntfernen((uint)m_wochenTag);
                for (var index = 0; index < 4; ++index)
                {
                    if (gefallenKarten[index].m_Spieler != null)
                    {
                        gefallenKarten[index].verbrauchteGefallen =
                            Game.getcurrentPlayer().m_Sympathie.GetVorgemerkteGefallenCount(gefallenKarten[index]
                                .m_Spieler);
                        gefallenKarten[index].gefallenZahl =
                            Game.getcurrentPlayer().m_Sympathie.getGefallenCount(gefallenKarten[index].m_Spieler);
                    }
                }

                geaendert = true;
            }

            for (var welches = 0; welches < 4; ++welches)
            {
                if (gefallenKarten[welches].visible)
                {
                    m_wochenTag = -1;
                    bool locked = Game.getcurrentPlayer().m_Sympathie.GetUebrigeGefallenCount(gefallenKarten[welches].m_Spieler) <= 0;
                    var position = GefallenDragElement[welches].Paint(out m_wochenTag, false, locked);
                    if (position != -1)
                    {
                        Game.getcurrentPlayer().m_Sympathie.GefallenVormerken(gefallenKarten[welches].m_Spieler,
                            (uint)position, GefallenDragElement[welches].m_wochenTag);
                        geaendert = true;
                        for (var index = 0; index < 4; ++index)
                        {
                            if (gefallenKarten[index].m_Spieler != null)
                            {
                                gefallenKarten[index].verbrauchteGefallen = Game.getcurrentPlayer().m_Sympathie
                                    .GetVorgemerkteGefallenCount(gefallenKarten[index].m_Spieler);
                                gefallenKarten[index].gefallenZahl =
                                    Game.getcurrentPlayer().m_Sympathie.getGefallenCount(gefallenKarten[index]
                                        .m_Spieler);
                            }
                        }
                    }

                    // A day reported through the out parameter counts as a change even when there
                    // was no drop.
                    if (m_wochenTag != -1)
                        geaendert = true;
                }
            }
        }

        if (!geaendert)
            return;
        UpdateGefallenDragFelder(true);
    }

    /// <summary>
    /// Shows the favor panel. Without favors it shows a single message at Positions[55]. Otherwise
    /// it shows a heading at Positions[53] and sets a scroll range from 0 to the favor count with
    /// four visible. The scroll element is painted only when there are more than four favors, and
    /// when its Paint returns true the cards are refilled through FillGefallenListe.
    /// </summary>
    private void PaintAbschlussTrainingPlanung()
    {
        this.abschlussPlanungBox.Paint();
        int individuelleGefallenCount = Game.getcurrentPlayer().m_Sympathie.getIndividuelleGefallenCount();
        if (individuelleGefallenCount == 0)
        {
            this.GefallenLabel.m_Text = Sprache.Text(278);
            this.GefallenLabel.m_Fontgr = 20;
            this.GefallenLabel.m_Pos = this.Positions[55];
            this.GefallenLabel.Paint();
        }
        else
        {
            this.GefallenLabel.m_Fontgr = 18;
            this.GefallenLabel.m_Pos = this.Positions[53];
            this.GefallenLabel.m_Text = Sprache.Text(1804);
            this.GefallenLabel.Paint();
            this.gefallenScrollElement.minWert = 0;
            this.gefallenScrollElement.maxWert = individuelleGefallenCount;
            this.gefallenScrollElement.displayedElements = 4;
        }

        if (individuelleGefallenCount > 4 && this.gefallenScrollElement.Paint())
            this.FillGefallenListe();
        for (var index = 0; index < 4; ++index)
            this.gefallenKarten[index].Paint();
    }

    /// <summary>
    /// Shows the planned training text for the world day of the selected weekday, taken from the
    /// team calendar.
    /// </summary>
    private void PaintTrainingsPlanung()
    {
        int m_wochenTag = Main.instance.GetSpielewelt().weltKalender.getWoche().getTag(grafik.selectedDay).Welttag;
        tagebuchBox.Paint();
        TagebuchUeberschriftLabel.m_Text = Sprache.Text(257);
        TagebuchUeberschriftLabel.Paint();
        TagebuchDatumLabel.m_Text = Main.instance.GetSpielewelt().weltKalender.getWoche().getTagString(grafik.selectedDay);
        TagebuchDatumLabel.Paint();
        var E_text = new Label
        {
            m_Alligment = TextAnchor.UpperLeft,
            m_Farbe = Enums.Farbe.schwarz,
            m_Fontgr = 18
        };
        E_text.m_Text = E_text.m_Text + "\n\n\n" +
                        Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getTagTrainingString(m_wochenTag);
        E_text.m_Pos = this.TagebuchUeberschriftLabel.m_Pos;
        E_text.Paint();
    }

    /// <summary>
    /// Fills up to four cards from the debtor list, starting at the scroll step. A debtor is
    /// skipped if the same name appears before the step or on a card already filled. Example: step
    /// 1 and debtors A, B, A, C, D, E, F: A is remembered, B, C, D and E fill cards 0 to 3, and the
    /// second A is skipped. Cards not filled stay hidden, and the loop also ends once step + index1
    /// exceeds the debtor count.
    /// </summary>
    public void FillGefallenListe()
    {
        Spieler nextGefallenSchuldner = null;
        int refZahl1 = 0;
        int index1 = 0;
        for (int index2 = 0; index2 < 4; ++index2)
            gefallenKarten[index2].visible = false;
        gefallenSpielerNamen.Clear();
        for (int index2 = 0; index2 < gefallenScrollElement.step; ++index2)
            gefallenSpielerNamen.Add(Game.getcurrentPlayer().m_Sympathie.getGefallenSchuldnerAnPosition(index2)
                .GetName(false));
        while (refZahl1 < 4)
        {
            nextGefallenSchuldner =
                Game.getcurrentPlayer().m_Sympathie.getGefallenSchuldnerAnPosition(gefallenScrollElement.step +
                    index1);
            if (nextGefallenSchuldner != null)
            {
                int getGefallenCount = Game.getcurrentPlayer().m_Sympathie.getGefallenCount(nextGefallenSchuldner);
                int grefallenCount = Game.getcurrentPlayer().m_Sympathie.GetVorgemerkteGefallenCount(nextGefallenSchuldner);
                bool doebbrig = false;
                if (gefallenSpielerNamen.Contains(nextGefallenSchuldner.GetName(false)))
                    doebbrig = true;
                for (int aktKarte = 0; aktKarte < refZahl1; ++aktKarte)
                {
                    if (gefallenKarten[aktKarte].m_namensLabel.m_Text == nextGefallenSchuldner.GetName(false))
                        doebbrig = true;
                }

                if (!doebbrig)
                {
                    FillGefallenKarte(refZahl1, nextGefallenSchuldner, getGefallenCount, grefallenCount);
                    ++refZahl1;
                }
            }

            ++index1;
            if (gefallenScrollElement.step + index1 > Game.getcurrentPlayer().m_Sympathie.getGefallenSchuldner().Count)
                refZahl1 = 4;
        }
    }

    /// <summary>
    /// Copies one debtor into card aktKarte and gives the matching drag handle that player's name.
    /// The info text lists four training values of that player, two per line.
    /// </summary>
    private void FillGefallenKarte(int aktKarte, Spieler gefallenSpieler, int gefallenCount, int vormerkCount)
    {
        gefallenKarten[aktKarte].m_Portrait = Spieler_H.getSpielerFoto(gefallenSpieler, ref gefallenKarten[aktKarte].realesBild, false);
        gefallenKarten[aktKarte].m_namensLabel.m_Text = gefallenSpieler.GetName(false);
        gefallenKarten[aktKarte].gefallenZahl = gefallenCount;
        gefallenKarten[aktKarte].verbrauchteGefallen = vormerkCount;
        GefallenDragElement[aktKarte].label.m_Text = gefallenSpieler.GetName(false);
        var str = Sprache.Text(74) + ": " + gefallenSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Passspiel) + " // " + Sprache.Text(73) + ": " +
                  gefallenSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung);
        str = str + "\n" + Sprache.Text(75) + ": " +
              gefallenSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.ErsterKontakt) + " // " + Sprache.Text(85) + ": " +
              gefallenSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Cleverness);
        gefallenKarten[aktKarte].m_Spieler = gefallenSpieler;
        gefallenKarten[aktKarte].m_infoLabel.m_Text = str;
        gefallenKarten[aktKarte].visible = true;
    }

    /// <summary>
    /// Subscribes RePaint to the global repaint event so the screen is rebuilt through SetSchirm;
    /// GetInstance calls this once.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    /// <summary>
    /// Removes the handler. Delegates for the same method on the same object compare equal, so the
    /// new delegate matches the one added.
    /// </summary>
    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    /// <summary>
    /// Dispatches screen actions by code and ignores all of them while main-screen input is blocked
    /// or during tutorial steps 12 to 89. Code 3 clears all seven extra sessions, 4 to 7 select a
    /// tab, 8 to 12 preselect a week intensity, 13 stores it and 14 runs coach planning. Codes 15
    /// to 18, 20 and 21 report popup or step results to the state machine, and 19 selects calendar
    /// day Tag. Any other code does nothing.
    /// </summary>
    public void KlickEvent(int welches, int Tag = -1)
    {
        if (Main_Grafik.BlockMainScreenInput)
            return;
        if (Einstellungen.instance.TTutorial >= 12 && Einstellungen.instance.TTutorial < 90)
            return;
        TrainingsSpieler m_TrainingsSpieler = Game.getcurrentPlayer().m_TrainingsSpieler;
        switch (welches)
        {
            case 3:
                for (int index = 0; index < 7; ++index)
                    m_TrainingsSpieler.setSonderschicht(index, Trainingseinheit.TrainingsEinheitTyp.frei);
                break;
            case 4:
                planungsmodus = 0;
                ToggleMenue[0].m_Bild = guiToken.modusButtonSelektiert;
                ToggleMenue[0].m_textFarbe = 1;
                ToggleMenue[1].m_Bild = guiToken.modusButtonTransparent;
                ToggleMenue[1].m_textFarbe = 0;
                ToggleMenue[2].m_Bild = guiToken.modusButtonTransparent;
                ToggleMenue[2].m_textFarbe = 0;
                ToggleMenue[3].m_Bild = guiToken.modusButtonTransparent;
                ToggleMenue[3].m_textFarbe = 0;
                break;
            case 5:
                planungsmodus = 1;
                ToggleMenue[0].m_Bild = guiToken.modusButtonTransparent;
                ToggleMenue[0].m_textFarbe = 0;
                ToggleMenue[1].m_Bild = guiToken.modusButtonSelektiert;
                ToggleMenue[1].m_textFarbe = 1;
                ToggleMenue[2].m_Bild = guiToken.modusButtonTransparent;
                ToggleMenue[2].m_textFarbe = 0;
                ToggleMenue[3].m_Bild = guiToken.modusButtonTransparent;
                ToggleMenue[3].m_textFarbe = 0;
                // The preselection starts from the stored value read with −99, the same argument
                // that case 13 stores with.
                geplanterEinsatz = m_TrainingsSpieler.getTrainingsEinsatz(-99);
                UpdateEinsatzButtonState();
                break;
            case 6:
                planungsmodus = 2;
                ToggleMenue[0].m_Bild = guiToken.modusButtonTransparent;
                ToggleMenue[0].m_textFarbe = 0;
                ToggleMenue[1].m_Bild = guiToken.modusButtonTransparent;
                ToggleMenue[1].m_textFarbe = 0;
                ToggleMenue[2].m_Bild = guiToken.modusButtonSelektiert;
                ToggleMenue[2].m_textFarbe = 1;
                ToggleMenue[3].m_Bild = guiToken.modusButtonTransparent;
                ToggleMenue[3].m_textFarbe = 0;
                break;
            case 7:
                planungsmodus = 3;
                FillGefallenListe();
                ToggleMenue[0].m_Bild = guiToken.modusButtonTransparent;
                ToggleMenue[0].m_textFarbe = 0;
                ToggleMenue[1].m_Bild = guiToken.modusButtonTransparent;
                ToggleMenue[1].m_textFarbe = 0;
                ToggleMenue[2].m_Bild = guiToken.modusButtonTransparent;
                ToggleMenue[2].m_textFarbe = 0;
                ToggleMenue[3].m_Bild = guiToken.modusButtonSelektiert;
                ToggleMenue[3].m_textFarbe = 1;
                break;
            case 8:
                geplanterEinsatz = Training_H.Einsatz.sparflamme;
                UpdateEinsatzButtonState();
                break;
            case 9:
                geplanterEinsatz = Training_H.Einsatz.wenig;
                UpdateEinsatzButtonState();
                break;
            case 10:
                geplanterEinsatz = Training_H.Einsatz.normal;
                UpdateEinsatzButtonState();
                break;
            case 11:
                geplanterEinsatz = Training_H.Einsatz.hoch;
                UpdateEinsatzButtonState();
                break;
            case 12:
                geplanterEinsatz = Training_H.Einsatz.allesGeben;
                UpdateEinsatzButtonState();
                break;
            case 13:
                if (geplanterEinsatz == Training_H.Einsatz.nichtEingestellt)
                    break;
                m_TrainingsSpieler.setTrainingsEinsatz(geplanterEinsatz, -99);
                UpdateEinsatzDragFelder();
                break;
            case 14:
                // After the coach plans the week, the drag slots and the select fields are
                // reloaded from the stored plan.
                m_TrainingsSpieler.CoWochenplanung();
                UpdateEinsatzDragFelder();
                UpdateSonderschichtDragFelder();
                UpdateTreueSelektfelder();
                break;
            case 15:
                // Today's year day chooses the booking applied: summer periods use booking 0,
                // winter uses booking 1, and other days pass 0 and 0.
                int urlaubResultAnpassung = 0;
                int urlaubResultQualiAnpassung = 0;
                if (Urlaub_H.tagLiegtInSommerurlaubZeit(Main.instance.GetSpielewelt().weltKalender.getAktJahrestag()) ||
                    Urlaub_H.tagLiegtInZweiterSommerurlaubZeit(Main.instance.GetSpielewelt().weltKalender
                        .getAktJahrestag()))
                {
                    urlaubResultAnpassung = Game.getcurrentPlayer().getGebuchterUrlaub(0);
                    urlaubResultQualiAnpassung = Game.getcurrentPlayer().getGebuchterUrlaubQuali(0);
                }
                else if (Urlaub_H.tagLiegtInWinterurlaubZeit(
                             Main.instance.GetSpielewelt().weltKalender.getAktJahrestag()))
                {
                    urlaubResultAnpassung = Game.getcurrentPlayer().getGebuchterUrlaub(1);
                    urlaubResultQualiAnpassung = Game.getcurrentPlayer().getGebuchterUrlaubQuali(1);
                }

                Urlaub_H.resultateVerrechnen(urlaubResultAnpassung, urlaubResultQualiAnpassung,
                    Game.getcurrentPlayer());
                Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine()
                    .UrlaubAbgeschlossen();
                // The table values are refreshed after the holiday results are applied.
                Spieler nutzerSpieler = Game.getcurrentPlayer().m_NutzerSpieler;
                this.spielerwerte.UpdateWerte(nutzerSpieler);
                break;
            case 16:
                Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine()
                    .VerletzungsPopupGeschlossen();
                break;
            case 17:
                Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine()
                    .AnlageausfallPopupGeschlossen();
                break;
            case 18:
                Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine()
                    .gehaltsPopupGesehen = true;
                break;
            case 19:
                // Tag is the day index that PaintKalender returned in PaintStandardLayout.
                grafik.selectedDay = Tag;
                grafik.guiKalender.m_selectedDay = grafik.selectedDay;
                break;
            case 20:
                Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine()
                    .NachrichtPopupGeschlossen();
                break;
            case 21:
                Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine()
                    .planungAbschliessen();
                break;
        }
    }

    /// <summary>
    /// Clears all favor copies. Then, for each weekday with a booked favor, it replaces that day's
    /// slot content with a container copy labelled with the player's name. Because | binds tighter
    /// than &amp;&amp;, the test reads booked &amp;&amp; (index &gt;= aktWochentag | vorbelegung).
    /// With aktWochentag 3 and vorbelegung false, only days 3 to 6 are rebuilt, and days without a
    /// booking keep their slot content.
    /// </summary>
    public void UpdateGefallenDragFelder(bool vorbelegung = false)
    {
        var position = new Rect(0.0f, 0.0f, 0.0f, 0.0f);
        Spieler gefallenes = null;
        GefallenDragContainer.ResetCopies();
        int aktWochentag = Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true);
        for (var index = 0; index < 7; ++index)
        {
            position = GefallenDropBereich.GetDragZiel(index);
            gefallenes = Game.getcurrentPlayer().m_Sympathie.getVorgemerkteGefallenAnPosition((uint)index);
            if (gefallenes != null && index >= aktWochentag | vorbelegung)
            {
                GefallenDropBereich.RemoveBereichList(index);
                GefallenDropBereich.AddDropBereichList(GefallenDragContainer, index);
                GefallenDragContainer.SetPos(position, false, index, gefallenes.GetName(false));
                GefallenDragContainer.CreateCopyLabel(index, gefallenes.GetName(false));
            }
        }
    }

    /// <summary>
    /// Clears the copies of all five templates. Then, for each weekday it rebuilds, it puts the
    /// template matching the stored intensity into that day's slot at the rectangle from
    /// GetDragZiel. For example, hoch stored on day 4 places template 3 there.
    /// </summary>
    public void UpdateEinsatzDragFelder(bool vorbelegung = false)
    {
        for (var index = 0; index < 5; ++index)
            EinsatzDragElement[index].ResetCopies();
        TrainingsSpieler nutzerSpieler = Game.getcurrentPlayer().m_TrainingsSpieler;
        var position = new Rect(0.0f, 0.0f, 0.0f, 0.0f);
        Training_H.Einsatz trainingsEinsatz = Training_H.Einsatz.normal;
        for (var index = 0; index < 7; ++index)
        {
            trainingsEinsatz = nutzerSpieler.getTrainingsEinsatz(index);
            position = EinsatzDropBereich.GetDragZiel(index);
            int aktWochentag = Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true);
            // Past days keep their drop contents unless vorbelegung is set. gemischt and unknown
            // values leave the day empty, as does a day without training (it has no drop slot).
            if ((index >= aktWochentag | vorbelegung) && nutzerSpieler.istTrainingsTag(Main.instance.GetSpielewelt().weltKalender.AktWocheGetWelttagNummer(index)))
            {
                this.EinsatzDropBereich.RemoveBereichList(index);
                switch (trainingsEinsatz)
                {
                    case Training_H.Einsatz.allesGeben:
                        EinsatzDropBereich.AddDropBereichList(EinsatzDragElement[4], index);
                        EinsatzDragElement[4].SetPos(position, false, index, "");
                        continue;
                    case Training_H.Einsatz.hoch:
                        EinsatzDropBereich.AddDropBereichList(EinsatzDragElement[3], index);
                        EinsatzDragElement[3].SetPos(position, false, index, "");
                        continue;
                    case Training_H.Einsatz.normal:
                        EinsatzDropBereich.AddDropBereichList(EinsatzDragElement[2], index);
                        EinsatzDragElement[2].SetPos(position, false, index, "");
                        continue;
                    case Training_H.Einsatz.wenig:
                        EinsatzDropBereich.AddDropBereichList(EinsatzDragElement[1], index);
                        EinsatzDragElement[1].SetPos(position, false, index, "");
                        continue;
                    case Training_H.Einsatz.sparflamme:
                        EinsatzDropBereich.AddDropBereichList(EinsatzDragElement[0], index);
                        EinsatzDragElement[0].SetPos(position, false, index, "");
                        continue;
                    default:
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Clears all fifteen template copies and refills each weekday from today on, or every day with
    /// vorbelegung, using the template for the stored session type. The index and type pairing
    /// matches PaintTagesPlanungDrag. Unlike the intensity rebuild, there is no training-day test
    /// here. frei and unlisted types leave the day empty once its slot content is removed.
    /// </summary>
    public void UpdateSonderschichtDragFelder(bool vorbelegung = false)
    {
        for (var index = 0; index < 15; ++index)
            SonderschichtDragElement[index].ResetCopies();
        TrainingsSpieler nutzerSpieler = Game.getcurrentPlayer().m_TrainingsSpieler;
        var position = new Rect(0.0f, 0.0f, 0.0f, 0.0f);
        Trainingseinheit.TrainingsEinheitTyp spielerTrainingsEinheitTyp = Trainingseinheit.TrainingsEinheitTyp.frei;
        for (var index = 0; index < 7; ++index)
        {
            spielerTrainingsEinheitTyp = nutzerSpieler.getSonderschichtTyp(index);
            position = SonderschichtDropBereich.GetDragZiel(index);
            int aktWochentag = Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true);
            if (index >= aktWochentag | vorbelegung)
            {
                this.SonderschichtDropBereich.RemoveBereichList(index);
                switch (spielerTrainingsEinheitTyp)
                {
                    case Trainingseinheit.TrainingsEinheitTyp.KonditionNormal:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[0], index);
                        SonderschichtDragElement[0].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Krafttraining:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[1], index);
                        SonderschichtDragElement[1].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Jogging:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[2], index);
                        SonderschichtDragElement[2].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Fernschuesse:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[3], index);
                        SonderschichtDragElement[3].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.StrafraumSituationen:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[4], index);
                        SonderschichtDragElement[4].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Sprints:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[5], index);
                        SonderschichtDragElement[5].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Spielsituationen:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[6], index);
                        SonderschichtDragElement[6].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Zweikampf:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[7], index);
                        SonderschichtDragElement[7].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Passspiel:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[8], index);
                        SonderschichtDragElement[8].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Technik:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[9], index);
                        SonderschichtDragElement[9].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Spritzigkeit:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[10], index);
                        SonderschichtDragElement[10].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Elfmeter:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[11], index);
                        SonderschichtDragElement[11].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Eckbaelle:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[12], index);
                        SonderschichtDragElement[12].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Koordination:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[13], index);
                        SonderschichtDragElement[13].SetPos(position, false, index, "");
                        continue;
                    case Trainingseinheit.TrainingsEinheitTyp.Freistoesse:
                        SonderschichtDropBereich.AddDropBereichList(SonderschichtDragElement[14], index);
                        SonderschichtDragElement[14].SetPos(position, false, index, "");
                        continue;
                    default:
                        continue;
                }
            }
        }
    }

    /// <summary>
    /// Highlights the week button for geplanterEinsatz and clears the others. nichtEingestellt is
    /// first turned into normal, and gemischt highlights no button.
    /// </summary>
    private void UpdateEinsatzButtonState()
    {
        if (geplanterEinsatz == Training_H.Einsatz.nichtEingestellt)
            geplanterEinsatz = Training_H.Einsatz.normal;
        switch (geplanterEinsatz)
        {
            case Training_H.Einsatz.sparflamme:
                WochenEinsatz[0].m_Bild = guiToken.einsatzButton;
                WochenEinsatz[1].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[2].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[3].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[4].m_Bild = guiToken.modusButtonTransparent;
                break;
            case Training_H.Einsatz.wenig:
                WochenEinsatz[0].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[1].m_Bild = guiToken.einsatzButton;
                WochenEinsatz[2].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[3].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[4].m_Bild = guiToken.modusButtonTransparent;
                break;
            case Training_H.Einsatz.normal:
                WochenEinsatz[0].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[1].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[2].m_Bild = guiToken.einsatzButton;
                WochenEinsatz[3].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[4].m_Bild = guiToken.modusButtonTransparent;
                break;
            case Training_H.Einsatz.hoch:
                WochenEinsatz[0].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[1].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[2].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[3].m_Bild = guiToken.einsatzButton;
                WochenEinsatz[4].m_Bild = guiToken.modusButtonTransparent;
                break;
            case Training_H.Einsatz.allesGeben:
                WochenEinsatz[0].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[1].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[2].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[3].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[4].m_Bild = guiToken.einsatzButton;
                break;
            case Training_H.Einsatz.gemischt:
                WochenEinsatz[0].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[1].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[2].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[3].m_Bild = guiToken.modusButtonTransparent;
                WochenEinsatz[4].m_Bild = guiToken.modusButtonTransparent;
                break;
        }
    }

    /// <summary>
    /// Handler for the global repaint event. It rebuilds the shared instance, which is this object
    /// when screens are created only through GetInstance.
    /// </summary>
    public void RePaint()
    {
        instance.SetSchirm();
    }

    /// <summary>
    /// Loads the layout rectangles from welt/Layout/Calendar.csv, in the folder above
    /// Application.dataPath, into the shared instance. instance must therefore be set before this
    /// call.
    /// </summary>
    public static void LoadPositons()
    {
        instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Calendar.csv");
    }
}
