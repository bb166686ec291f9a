/// <summary>
/// A singleton pop-up dialog with three tabs for the current player: a character page with a
/// scrollable list of actions that cost time and money, a page listing trainable skills where one
/// can be picked for training, and a page showing the hired personal coach's effects and how each
/// character trait influences skills. SetSchirm builds and positions every label, bar, toggle and
/// menu, reusing objects that already exist, and then fills in the texts. Paint draws the
/// background and the tab menu each frame and hands off to one Paint method per tab. Clicking an
/// action runs KlickEvent, which checks time and money, books the action into the player's schedule
/// and account, and fills the action result dialog. A RePaint event handler calls GetInstance,
/// which refreshes the texts of the existing instance.
/// </summary>
public class iPadDialog_Komm : PopDialog
{
    /// <summary>
    /// Created on the first GetInstance call and returned by every later call.
    /// </summary>
    private static iPadDialog_Komm instance;

    /// <summary>
    /// Heading and effect labels for the two fixed skills skill1 and skill2; these rows have no bar
    /// and no toggle.
    /// </summary>
    private Label[] fixFaehigkeitenUeberschriften = new Label[2];

    private Label[] fixFaehigkeitenBeschreibung = new Label[2];

    private Button_Menue AuswahlMenue;

    /// <summary>
    /// Index of the active tab: 0 is the character page, 1 the skills page, 2 the influence page.
    /// It is set from the tab menu in Paint and starts at 0.
    /// </summary>
    private int page;

    /// <summary>
    /// The 11-element arrays below are parallel, with one entry per trainable-skill row; row i
    /// always belongs to the skill faehigkeitsIDs[i].
    /// </summary>
    private StaerkeAnzeige[] faehigkeitenFortschrittAnzeige = new StaerkeAnzeige[11];

    private Label[] faehigkeitenUeberschriften = new Label[11];

    private Label[] faehigkeitenBeschreibung = new Label[11];

    private Toggle[] faehigkeitsToggles = new Toggle[11];

    private Label kostenInfoLabel;

    private Label[] spartenUeberschriften = new Label[2];

    /// <summary>
    /// skill1 and skill2 hold the player's two fixed skills as 1-based IDs, since InitSkills
    /// compares them with row IDs plus 1. They are copied from the player in InitSkills.
    /// </summary>
    private int skill1 = 0;

    private int skill2 = 0;

    /// <summary>
    /// Skill currently chosen for training, as a 0-based ID; -1 matches no row.
    /// </summary>
    private int trainingsSkill3 = 0;

    /// <summary>
    /// 0-based skill IDs shown in the 11 rows, in ascending order and without the two fixed skills.
    /// Every entry is 0 until InitSkills runs.
    /// </summary>
    private int[] faehigkeitsIDs = new int[11];

    /// <summary>
    /// Four column headings on the skills page; their vertical extent always comes from
    /// Positions[90].
    /// </summary>
    private Label[] ueberschriften = new Label[4];

    /// <summary>
    /// Four effect fields on the influence page. SetAngestelltenInfos grows the list until indices
    /// 0 to 3 exist, and PaintEinfluss and SetPersonalCoachText index those four directly.
    /// </summary>
    public System.Collections.Generic.List<Wirkungsfeld> WFeld = new System.Collections.Generic.List<Wirkungsfeld>();

    private BeraterVisitenkarte personalCoachKarte;

    private Selectfeld charakterSelekt;

    private Label Ueber;

    private Label Kateg;

    private Label SpezialWirkung;

    private Label eigenschaftFaehigkeitInfoUeberschrift;

    private DoubleScrollLabel eigenschaftFaehigkeitInfo;

    private Label zeitInfoResultat;

    /// <summary>
    /// Selected entry of charakterSelekt: 0 to 2 pick the player's first, second or third character
    /// trait, and 3 picks the entry labelled with text 61.
    /// </summary>
    private int anzeigeCharakter = 0;

    private Label EigenschaftenUeberschrift;

    public Label[] Texte = new Label[8];

    public AktionButton_Menue NaviAktionen;

    /// <summary>
    /// Index into m_Aktionen_currentCharakter of the action button clicked last; KlickEvent reads
    /// it.
    /// </summary>
    public int ButtonSelektiert = 0;

    private CharakterbuttonMenue charakterbuttonMenue;

    /// <summary>
    /// Returns the shared dialog. The first call builds the whole screen and subscribes RePaint;
    /// later calls only refresh the texts through SetTexte, so positions are not recomputed. Every
    /// call switches off the portrait, HUD, continue button, club, quick menu, icon menu and logo
    /// flags.
    /// </summary>
    public static iPadDialog_Komm GetInstance()
    {
        if (instance == null)
        {
            instance = new iPadDialog_Komm();
            // Subscribing happens only on creation, so RePaint is registered once for the single
            // instance.
            instance.CheckInEvents();
            instance.SetSchirm();
        }
        else
        {
            instance.SetTexte();
        }
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;
        return instance;
    }

    /// <summary>
    /// Discards the action menu so that SetNaviAkt constructs a new one instead of only
    /// reconfiguring the existing object.
    /// </summary>
    public void UpdateNaviAkt()
    {
        NaviAktionen = null;
        SetNaviAkt();
    }

    /// <summary>
    /// Creates the vertical action menu only when none exists. On every call it re-reads the number
    /// of character-building actions for the current player and reconfigures spacing, scrolling and
    /// selection. The count comes from GetUserAktion with mitClear set, and FuelleNavi then fills
    /// that many buttons.
    /// </summary>
    private void SetNaviAkt()
    {
        if (NaviAktionen == null)
        {
            NaviAktionen = new AktionButton_Menue(NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.Charakterbildung, mitClear: true));
            NaviAktionen.m_Startpos = iPadDialog.Positions[125];
            NaviAktionen.m_ButtonTyp = 1;
            NaviAktionen.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        NaviAktionen.AnzahlButtons = NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.Charakterbildung, mitClear: true);
        // Buttons are spaced by the height of Positions[48] plus 2 pixels; for example, a height
        // of 40 gives a step of 42.
        NaviAktionen.m_Abstand = (int)iPadDialog.Positions[48].height;
        NaviAktionen.m_Abstand += 2;
        NaviAktionen.m_Fontgr = 18;
        NaviAktionen.m_ScrollAnzeigeElemente = 5;
        NaviAktionen.m_ScrollPos = iPadDialog.Positions[126];
        // The mouse-wheel area starts as the scroll rectangle. It is then widened from the button
        // column's left edge to 40 pixels past its right edge, so it covers the buttons as well.
        NaviAktionen.m_Scroll.m_MausradPos = NaviAktionen.m_ScrollPos;
        NaviAktionen.m_Scroll.m_MausradPos.xMin = NaviAktionen.m_Startpos.xMin;
        NaviAktionen.m_Scroll.m_MausradPos.xMax = NaviAktionen.m_Startpos.xMax + 40f;
        NaviAktionen.m_ScrollTyp = 2;
        NaviAktionen.StartB();
        NaviAktionen.mitScroll = true;
        NaviAktionen.SetScroll(NaviAktionen.m_ScrollAnzeigeElemente);
        // A negative selection is clamped to the first button.
        if (NaviAktionen.m_Sel < 0)
        {
            NaviAktionen.m_Sel = 0;
        }
        NaviAktionen.m_Selector = false;
        FuelleNavi();
    }

    /// <summary>
    /// Copies the text, time cost, money cost (truncated to int) and layer 1 from each action of
    /// the current character into the button with the same index. m_Aktionen_currentCharakter must
    /// hold at least AnzahlButtons entries.
    /// </summary>
    private void FuelleNavi()
    {
        for (int i = 0; i < NaviAktionen.AnzahlButtons; i++)
        {
            NAktionen nAktionen = NutzerAktionen.instance.m_Aktionen_currentCharakter[i];
            NaviAktionen.button[i].m_AktionsText = nAktionen.m_ButtonText;
            NaviAktionen.button[i].m_Zeitaufwand = nAktionen.m_Zeitkosten;
            NaviAktionen.button[i].m_Kosten = (int)nAktionen.m_Kosten;
            NaviAktionen.button[i].m_Ebene = 1;
        }
    }

    /// <summary>
    /// Builds the whole screen, and the order matters. SetButtons, SetLabels,
    /// SetFortschrittsleisten and SetAngestelltenInfos create the labels and the coach card that
    /// SetTexte writes into, so running SetTexte earlier would dereference null fields. Each step
    /// reuses objects that already exist and only resets their positions and styles.
    /// </summary>
    public override void SetSchirm()
    {
        SetButtons();
        SetLabels();
        SetEigenschaftenInfos();
        SetFortschrittsleisten();
        SetAngestelltenInfos();
        SetTexte();
        SetNaviAkt();
        ConfigSelektfelder();
    }

    /// <summary>
    /// InitSkills is not called here, so the skill rows keep the IDs from the last InitSkills call.
    /// </summary>
    public void Aufruf()
    {
        SetSchirm();
    }

    /// <summary>
    /// Builds the trainable-skill rows. Of the 13 IDs 0 to 12, each one whose 1-based value matches
    /// neither fixed skill goes into faehigkeitsIDs, in order. With two different fixed skills in
    /// 1..13, exactly 11 remain, which is the array length. Example: skill1 = 3 and skill2 = 7 drop
    /// IDs 2 and 6, leaving 0, 1, 3, 4, 5, 7, 8, 9, 10, 11, 12. Toggles, texts and the character
    /// heading are then refreshed to match.
    /// </summary>
    public void InitSkills()
    {
        int anzahl = 0;
        int faehigkeitsID = 0;
        skill1 = Game.getcurrentPlayer().m_NutzerSpieler.m_SPSkill;
        skill2 = Game.getcurrentPlayer().m_NutzerSpieler.m_SPSkill2;
        // The player stores this skill 1-based (PaintSpezialFaehigkeiten writes ID + 1), so
        // subtracting 1 gives the row ID; a stored 0 gives -1.
        trainingsSkill3 = Game.getcurrentPlayer().m_SPSkill3 - 1;
        for (int i = 0; i < 13; i++)
        {
            faehigkeitsID = i;
            if (faehigkeitsID + 1 != skill1 && faehigkeitsID + 1 != skill2)
            {
                faehigkeitsIDs[anzahl] = faehigkeitsID;
                anzahl++;
            }
        }
        UpdateToggles();
        SetTexte();
        SetEigenschaftenInfos();
    }

    /// <summary>
    /// Styles the character page heading and passes the current player to the character button
    /// menu. The menu object is created once and re-initialised with the player on every call.
    /// </summary>
    private void SetEigenschaftenInfos()
    {
        Nutzer niu = Game.getcurrentPlayer();
        Spieler nSpieler = niu.m_NutzerSpieler;

        if (EigenschaftenUeberschrift == null)
        {
            EigenschaftenUeberschrift = new Label();
        }
        EigenschaftenUeberschrift.m_Pos = iPadDialog.Positions[127];
        EigenschaftenUeberschrift.m_Alligment = UnityEngine.TextAnchor.MiddleCenter;
        EigenschaftenUeberschrift.m_Farbe = Enums.Farbe.weiss;
        EigenschaftenUeberschrift.m_Fontgr = 20;
        EigenschaftenUeberschrift.m_FontStyle = UnityEngine.FontStyle.Bold;
        if (charakterbuttonMenue == null)
        {
            charakterbuttonMenue = new CharakterbuttonMenue();
        }
        charakterbuttonMenue.initValues(niu);
        EigenschaftenUeberschrift.m_Text = Sprache.Text(60);
    }

    /// <summary>
    /// Sets up the four-entry trait selector. Entries 0 to 2 show the player's three traits as
    /// positive/negative names, each half cut to 14 characters, and entry 3 shows text 61. With no
    /// current player, entries 0 to 2 keep their previous texts. The selection is set to
    /// anzeigeCharakter so it matches the heading and the info box.
    /// </summary>
    private void ConfigSelektfelder()
    {
        if (charakterSelekt == null)
        {
            charakterSelekt = new Selectfeld();
            charakterSelekt.m_TextAnzahl = 4;
            charakterSelekt.m_Ebene = 1;
        }
        Nutzer nutzer = Game.getcurrentPlayer();
        if (nutzer != null)
        {
            // Character values are stored 1-based, hence the -1 before looking up the trait names;
            // the same offset is used wherever traits are read in this class.
            charakterSelekt.m_Text[0] = StringHelper.Kuerzen(Training_Text.getEigenschaft(nutzer.m_NutzerSpieler.m_Charakter1 - 1, positiv: true), 14) + "/" + StringHelper.Kuerzen(Training_Text.getEigenschaft(nutzer.m_NutzerSpieler.m_Charakter1 - 1, positiv: false), 14);
            charakterSelekt.m_Text[1] = StringHelper.Kuerzen(Training_Text.getEigenschaft(nutzer.m_NutzerSpieler.m_Charakter2 - 1, positiv: true), 14) + "/" + StringHelper.Kuerzen(Training_Text.getEigenschaft(nutzer.m_NutzerSpieler.m_Charakter2 - 1, positiv: false), 14);
            charakterSelekt.m_Text[2] = StringHelper.Kuerzen(Training_Text.getEigenschaft(nutzer.m_NutzerSpieler.m_Charakter3 - 1, positiv: true), 14) + "/" + StringHelper.Kuerzen(Training_Text.getEigenschaft(nutzer.m_NutzerSpieler.m_Charakter3 - 1, positiv: false), 14);
        }
        charakterSelekt.m_Text[3] = Sprache.Text(61);
        charakterSelekt.m_Pos = iPadDialog.Positions[106];
        charakterSelekt.m_Typ = 4;
        charakterSelekt.m_Fontgr = 20;
        charakterSelekt.mit_Ueberschrift = false;
        charakterSelekt.m_Wert = anzeigeCharakter;
    }

    /// <summary>
    /// Lays out the fixed-skill rows, the 11 trainable-skill rows with their bars, descriptions and
    /// toggles, and the headings. Label rows step by zeilenSchritt, which is 1.1 times the height of
    /// Positions[85] (the bar height), not of Positions[86]. Example: a bar height of 20 gives a
    /// step of 22.
    /// </summary>
    private void SetFortschrittsleisten()
    {
        int leistenHoehe = (int)iPadDialog.Positions[85].height;
        int leistenSchritt = (int)((float)leistenHoehe * 1.1f);
        // Rect is a struct, so each assignment of these locals to m_Pos copies them. Advancing a
        // local afterwards moves only the rows that follow.
        UnityEngine.Rect position = iPadDialog.Positions[85];
        int zeilenHoehe = (int)iPadDialog.Positions[86].height;
        int zeilenSchritt = (int)((float)leistenHoehe * 1.1f);
        UnityEngine.Rect position2 = iPadDialog.Positions[91];
        UnityEngine.Rect position3 = iPadDialog.Positions[86];

        UnityEngine.Rect position4 = iPadDialog.Positions[92];
        UnityEngine.Rect position5 = iPadDialog.Positions[88];

        UnityEngine.Rect position6 = iPadDialog.Positions[89];
        if (ueberschriften[0] == null)
        {
            ueberschriften[0] = new Label();
        }
        // Each heading takes its horizontal extent from its column rectangle and its vertical
        // extent from Positions[90], so all four share one header line.
        ueberschriften[0].m_Pos = position2;
        ueberschriften[0].m_Pos.y = iPadDialog.Positions[90].y;
        ueberschriften[0].m_Pos.yMax = iPadDialog.Positions[90].yMax;
        ueberschriften[0].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        ueberschriften[0].m_Farbe = Enums.Farbe.weiss;
        ueberschriften[0].m_Fontgr = 20;
        ueberschriften[0].m_FontStyle = UnityEngine.FontStyle.Bold;
        if (ueberschriften[1] == null)
        {
            ueberschriften[1] = new Label();
        }
        ueberschriften[1].m_Pos = position4;
        ueberschriften[1].m_Pos.y = iPadDialog.Positions[90].y;
        ueberschriften[1].m_Pos.yMax = iPadDialog.Positions[90].yMax;
        ueberschriften[1].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        ueberschriften[1].m_Farbe = Enums.Farbe.weiss;
        ueberschriften[1].m_Fontgr = 20;
        ueberschriften[1].m_FontStyle = UnityEngine.FontStyle.Bold;
        if (ueberschriften[2] == null)
        {
            ueberschriften[2] = new Label();
        }
        ueberschriften[2].m_Pos = iPadDialog.Positions[95];
        ueberschriften[2].m_Pos.y = iPadDialog.Positions[90].y;
        ueberschriften[2].m_Pos.yMax = iPadDialog.Positions[90].yMax;
        ueberschriften[2].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        ueberschriften[2].m_Farbe = Enums.Farbe.weiss;
        ueberschriften[2].m_Fontgr = 20;
        ueberschriften[2].m_FontStyle = UnityEngine.FontStyle.Bold;
        if (ueberschriften[3] == null)
        {
            ueberschriften[3] = new Label();
        }
        ueberschriften[3].m_Pos = iPadDialog.Positions[93];
        ueberschriften[3].m_Pos.y = iPadDialog.Positions[90].y;
        ueberschriften[3].m_Pos.yMax = iPadDialog.Positions[90].yMax;
        ueberschriften[3].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        ueberschriften[3].m_Farbe = Enums.Farbe.weiss;
        ueberschriften[3].m_Fontgr = 20;
        ueberschriften[3].m_FontStyle = UnityEngine.FontStyle.Bold;
        if (fixFaehigkeitenUeberschriften[0] == null)
        {
            fixFaehigkeitenUeberschriften[0] = new Label();
        }
        fixFaehigkeitenUeberschriften[0].m_Pos = position2;
        fixFaehigkeitenUeberschriften[0].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        fixFaehigkeitenUeberschriften[0].m_Farbe = Enums.Farbe.weiss;
        fixFaehigkeitenUeberschriften[0].m_Fontgr = 20;
        // The second fixed-skill row sits one step below the first and is zeilenHoehe high.
        position2.y += zeilenSchritt;
        position2.yMax = position2.y + zeilenHoehe;
        if (fixFaehigkeitenUeberschriften[1] == null)
        {
            fixFaehigkeitenUeberschriften[1] = new Label();
        }
        fixFaehigkeitenUeberschriften[1].m_Pos = position2;
        fixFaehigkeitenUeberschriften[1].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        fixFaehigkeitenUeberschriften[1].m_Farbe = Enums.Farbe.weiss;
        fixFaehigkeitenUeberschriften[1].m_Fontgr = 20;
        if (fixFaehigkeitenBeschreibung[0] == null)
        {
            fixFaehigkeitenBeschreibung[0] = new Label();
        }
        fixFaehigkeitenBeschreibung[0].m_Pos = position4;
        fixFaehigkeitenBeschreibung[0].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        fixFaehigkeitenBeschreibung[0].m_Farbe = Enums.Farbe.weiss;
        fixFaehigkeitenBeschreibung[0].m_Fontgr = 20;
        // The second fixed-skill description moves down by the same step as its heading, so the
        // two stay on one line.
        position4.y += zeilenSchritt;
        position4.yMax = position4.y + zeilenHoehe;
        if (fixFaehigkeitenBeschreibung[1] == null)
        {
            fixFaehigkeitenBeschreibung[1] = new Label();
        }
        fixFaehigkeitenBeschreibung[1].m_Pos = position4;
        fixFaehigkeitenBeschreibung[1].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        fixFaehigkeitenBeschreibung[1].m_Farbe = Enums.Farbe.weiss;
        fixFaehigkeitenBeschreibung[1].m_Fontgr = 20;
        if (kostenInfoLabel == null)
        {
            kostenInfoLabel = new Label();
        }
        kostenInfoLabel.m_Pos = iPadDialog.Positions[117];
        kostenInfoLabel.m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        kostenInfoLabel.m_Farbe = Enums.Farbe.weiss;
        kostenInfoLabel.m_FontStyle = UnityEngine.FontStyle.Bold;
        kostenInfoLabel.m_Fontgr = 20;
        // Each bar gets the current rectangle before it is advanced. Setting y keeps the height,
        // and setting yMax then sets the height to leistenHoehe. Example: a start y of 100 and a
        // height of 20 put the bars at 100, 122, 144 and so on.
        for (int i = 0; i < 11; i++)
        {
            if (faehigkeitenFortschrittAnzeige[i] == null)
            {
                faehigkeitenFortschrittAnzeige[i] = new StaerkeAnzeige();
            }
            faehigkeitenFortschrittAnzeige[i].m_links = false;
            faehigkeitenFortschrittAnzeige[i].m_Min = 0;
            faehigkeitenFortschrittAnzeige[i].m_Max = 100;
            faehigkeitenFortschrittAnzeige[i].m_Pos = position;
            // Aufruf runs once per bar here at layout time; SetFortschrittsWerte calls it again
            // after setting each value.
            faehigkeitenFortschrittAnzeige[i].Aufruf();
            position.y += leistenSchritt;
            position.yMax = position.y + leistenHoehe;
            if (faehigkeitenUeberschriften[i] == null)
            {
                faehigkeitenUeberschriften[i] = new Label();
            }
            faehigkeitenUeberschriften[i].m_Pos = position3;
            faehigkeitenUeberschriften[i].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
            faehigkeitenUeberschriften[i].m_Farbe = Enums.Farbe.weiss;
            faehigkeitenUeberschriften[i].m_Fontgr = 20;
            position3.y += zeilenSchritt;
            position3.yMax = position3.y + zeilenHoehe;
        }
        // Descriptions and toggles start from their own rectangles but use the same row step, so
        // row j of each column lines up with row j of the names.
        for (int j = 0; j < 11; j++)
        {
            if (faehigkeitenBeschreibung[j] == null)
            {
                faehigkeitenBeschreibung[j] = new Label();
            }
            faehigkeitenBeschreibung[j].m_Pos = position5;
            faehigkeitenBeschreibung[j].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
            faehigkeitenBeschreibung[j].m_Farbe = Enums.Farbe.weiss;
            faehigkeitenBeschreibung[j].m_Fontgr = 20;
            position5.y += zeilenSchritt;
            position5.yMax = position5.y + zeilenHoehe;
            if (faehigkeitsToggles[j] == null)
            {
                faehigkeitsToggles[j] = new Toggle();
            }
            faehigkeitsToggles[j].m_Pos = position6;
            position6.y += zeilenSchritt;
            position6.yMax = position6.y + zeilenHoehe;
        }
        if (spartenUeberschriften[0] == null)
        {
            spartenUeberschriften[0] = new Label();
        }
        spartenUeberschriften[0].m_Pos = iPadDialog.Positions[119];
        spartenUeberschriften[0].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        spartenUeberschriften[0].m_Farbe = Enums.Farbe.weiss;
        spartenUeberschriften[0].m_Fontgr = 20;
        spartenUeberschriften[0].m_FontStyle = UnityEngine.FontStyle.Bold;
        if (spartenUeberschriften[1] == null)
        {
            spartenUeberschriften[1] = new Label();
        }
        spartenUeberschriften[1].m_Pos = iPadDialog.Positions[120];
        spartenUeberschriften[1].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        spartenUeberschriften[1].m_Farbe = Enums.Farbe.weiss;
        spartenUeberschriften[1].m_Fontgr = 20;
        spartenUeberschriften[1].m_FontStyle = UnityEngine.FontStyle.Bold;
    }

    /// <summary>
    /// Sets bar values and effect texts for the 11 rows from the current player. Progress is
    /// indexed by the 0-based ID, while the effect text takes the 1-based ID. Called on every paint
    /// of the skills tab, so the bars follow progress without a rebuild.
    /// </summary>
    private void SetFortschrittsWerte()
    {
        for (int i = 0; i < 11; i++)
        {
            faehigkeitenFortschrittAnzeige[i].m_Wert = Game.getcurrentPlayer().m_SPSkill3Fortschritt[faehigkeitsIDs[i]];
            faehigkeitenBeschreibung[i].m_Text = Spieler_H.SpecialSkillWirkungsText(faehigkeitsIDs[i] + 1);
            faehigkeitenFortschrittAnzeige[i].Aufruf();
        }
    }

    /// <summary>
    /// Lays out the influence page: the notice shown without a coach, the category heading, the
    /// coach card, the four effect fields and the special-effect text. Missing WFeld entries are
    /// appended one at a time until indices 0 to 3 exist; a list that already has four is only
    /// repositioned.
    /// </summary>
    private void SetAngestelltenInfos()
    {
        if (Ueber == null)
        {
            Ueber = new Label();
        }
        Ueber.m_Fontgr = 20;
        Ueber.m_Farbe = Enums.Farbe.weiss;
        Ueber.m_Pos = iPadDialog.Positions[101];
        Ueber.m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        if (Kateg == null)
        {
            Kateg = new Label();
        }
        Kateg.m_Fontgr = 20;
        Kateg.m_Farbe = Enums.Farbe.weiss;
        Kateg.m_Pos = iPadDialog.Positions[103];
        Kateg.m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        if (personalCoachKarte == null)
        {
            personalCoachKarte = new BeraterVisitenkarte(0);
        }
        personalCoachKarte.m_Pos = iPadDialog.Positions[96];
        personalCoachKarte.m_Typ = 3;
        if (WFeld.Count <= 0)
        {
            WFeld.Add(new Wirkungsfeld());
        }
        WFeld[0].m_Pos = iPadDialog.Positions[97];
        WFeld[0].m_Typ = 1;
        if (WFeld.Count <= 1)
        {
            WFeld.Add(new Wirkungsfeld());
        }
        WFeld[1].m_Pos = iPadDialog.Positions[98];
        WFeld[1].m_Typ = 1;
        if (WFeld.Count <= 2)
        {
            WFeld.Add(new Wirkungsfeld());
        }
        WFeld[2].m_Pos = iPadDialog.Positions[99];
        WFeld[2].m_Typ = 1;
        if (WFeld.Count <= 3)
        {
            WFeld.Add(new Wirkungsfeld());
        }
        WFeld[3].m_Pos = iPadDialog.Positions[100];
        WFeld[3].m_Typ = 1;
        if (SpezialWirkung == null)
        {
            SpezialWirkung = new Label();
        }
        SpezialWirkung.m_Pos = iPadDialog.Positions[107];
        SpezialWirkung.m_Farbe = Enums.Farbe.schwarz;
        SpezialWirkung.m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        SpezialWirkung.m_Fontgr = 18;
    }

    /// <summary>
    /// Switches on the row whose ID equals trainingsSkill3 and switches all other rows off; with
    /// -1, every toggle is off. Because InitSkills fills distinct IDs, at most one toggle is on
    /// afterwards.
    /// </summary>
    private void UpdateToggles()
    {
        for (int i = 0; i < 11; i++)
        {
            if (faehigkeitsIDs[i] == trainingsSkill3)
            {
                faehigkeitsToggles[i].m_On_Off = true;
            }
            else
            {
                faehigkeitsToggles[i].m_On_Off = false;
            }
        }
    }

    /// <summary>
    /// Creates and styles the two status labels Texte[0] and Texte[1], plus the heading and the
    /// two-column text box of the influence page. Texte[2] to Texte[7] are not touched here.
    /// </summary>
    public void SetLabels()
    {
        for (int i = 0; i < 2; i++)
        {
            if (Texte[i] == null)
            {
                Texte[i] = new Label();
            }
            Texte[i].m_Fontgr = 18;
            Texte[i].m_Farbe = Enums.Farbe.weiss;
            Texte[i].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        }
        Texte[0].m_Pos = iPadDialog.Positions[133];
        Texte[1].m_Pos = iPadDialog.Positions[134];
        if (eigenschaftFaehigkeitInfoUeberschrift == null)
        {
            eigenschaftFaehigkeitInfoUeberschrift = new Label();
        }
        eigenschaftFaehigkeitInfoUeberschrift.m_Fontgr = 20;
        eigenschaftFaehigkeitInfoUeberschrift.m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        eigenschaftFaehigkeitInfoUeberschrift.m_Farbe = Enums.Farbe.weiss;
        eigenschaftFaehigkeitInfoUeberschrift.m_Pos = iPadDialog.Positions[108];
        if (eigenschaftFaehigkeitInfo == null)
        {
            eigenschaftFaehigkeitInfo = new DoubleScrollLabel();
        }
        eigenschaftFaehigkeitInfo.m_Fontgr = 18;
        eigenschaftFaehigkeitInfo.m_Farbe = Enums.Farbe.weiss;
        eigenschaftFaehigkeitInfo.m_Pos = iPadDialog.Positions[109];
    }

    /// <summary>
    /// Configures the tab menu. In a tournament only two tabs are shown, so page 2 cannot be
    /// chosen. The count is re-evaluated on every call. Buttons sit side by side, each step being
    /// the width of Positions[81] plus 14 pixels.
    /// </summary>
    public void SetButtons()
    {
        if (AuswahlMenue == null)
        {
            AuswahlMenue = new Button_Menue(3, mitDebug: false);
            AuswahlMenue.m_AnzahlButtons = 3;
        }
        if (Game.IstTurnier())
        {
            AuswahlMenue.m_AnzahlButtons = 2;
        }
        else
        {
            AuswahlMenue.m_AnzahlButtons = 3;
        }
        AuswahlMenue.m_Startpos = iPadDialog.Positions[81];
        AuswahlMenue.m_ButtonTyp = 50;
        AuswahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        AuswahlMenue.m_Abstand = (int)iPadDialog.Positions[81].width;
        AuswahlMenue.m_Abstand += 14;
        AuswahlMenue.m_Fontgr = 18;
        AuswahlMenue.StartB();
        if (AuswahlMenue.m_Sel < 0)
        {
            AuswahlMenue.m_Sel = 0;
        }
        AuswahlMenue.m_Selector = true;
        AuswahlMenue.button[0].m_Text = Sprache.Text2(45);
        AuswahlMenue.button[0].m_Ebene = 1;
        AuswahlMenue.button[1].m_Text = Sprache.Text(61);
        AuswahlMenue.button[1].m_Ebene = 1;
        // The third tab's text is set only when that tab is shown.
        if (!Game.IstTurnier())
        {
            AuswahlMenue.button[2].m_Text = Sprache.Text2(46);
            AuswahlMenue.button[2].m_Ebene = 1;
        }
    }

    /// <summary>
    /// Writes the fixed headings and the player-dependent texts: fixed-skill names and effects, the
    /// 11 row names, the coach card, the time budget and the account balance. Every label must
    /// already exist, which SetSchirm ensures by running the layout methods first.
    /// </summary>
    private void SetTexte()
    {
        Nutzer aktNutzer = Game.getcurrentPlayer();
        ueberschriften[0].m_Text = Sprache.Text(632);
        ueberschriften[1].m_Text = Sprache.Text2(2);
        ueberschriften[2].m_Text = Sprache.Text2(3);
        ueberschriften[3].m_Text = Sprache.Text2(4);
        spartenUeberschriften[0].m_Text = Sprache.Text(1806);
        spartenUeberschriften[1].m_Text = Sprache.Text2(5);
        fixFaehigkeitenUeberschriften[0].m_Text = Spieler_H.SpecialSkillText(skill1);
        fixFaehigkeitenUeberschriften[1].m_Text = Spieler_H.SpecialSkillText(skill2);
        fixFaehigkeitenBeschreibung[0].m_Text = Spieler_H.SpecialSkillWirkungsText(skill1);
        fixFaehigkeitenBeschreibung[1].m_Text = Spieler_H.SpecialSkillWirkungsText(skill2);
        kostenInfoLabel.m_Text = Sprache.Text2(129);
        for (int i = 0; i < 11; i++)
        {
            // Row names use the 1-based ID, as all skill text lookups in this class do.
            faehigkeitenUeberschriften[i].m_Text = Spieler_H.SpecialSkillText(faehigkeitsIDs[i] + 1);
        }
        Ueber.m_Text = Sprache.Text2(6);
        Kateg.m_Text = Sprache.Text(348);
        setPersonalInfos();
        Texte[0].m_Alligment = UnityEngine.TextAnchor.MiddleLeft;
        Texte[0].m_Text = Sprache.Text(420) + ": " + Game.getcurrentPlayer().m_Zeitbudget;
        // The balance is truncated to int before formatting and shown with a euro sign. This label
        // is right-aligned, while the time label is left-aligned.
        Texte[1].m_Text = Sprache.Text2(1) + ": " + HF.FormatGTZ((int)aktNutzer.m_Konto, 0) + " €";
        Texte[1].m_Alligment = UnityEngine.TextAnchor.MiddleRight;
        SetEinflussUeberschrift(aktNutzer);
        setEinflussTexte();
    }

    /// <summary>
    /// Builds the influence heading from text 7 and the selected trait. For 0 to 2 it adds the
    /// trait's positive and negative names, each cut to 14 characters and joined by a slash; for 3
    /// it adds text 61. A null player or any other selection leaves only the prefix and a trailing
    /// space.
    /// </summary>
    private void SetEinflussUeberschrift(Nutzer tempNutzer)
    {
        string text = "";
        if (tempNutzer != null)
        {
            switch (anzeigeCharakter)
            {
                case 0:
                    text = StringHelper.Kuerzen(Training_Text.getEigenschaft(tempNutzer.m_NutzerSpieler.m_Charakter1 - 1, positiv: true), 14) + "/" + StringHelper.Kuerzen(Training_Text.getEigenschaft(tempNutzer.m_NutzerSpieler.m_Charakter1 - 1, positiv: false), 14);
                    break;
                case 1:
                    text = StringHelper.Kuerzen(Training_Text.getEigenschaft(tempNutzer.m_NutzerSpieler.m_Charakter2 - 1, positiv: true), 14) + "/" + StringHelper.Kuerzen(Training_Text.getEigenschaft(tempNutzer.m_NutzerSpieler.m_Charakter2 - 1, positiv: false), 14);
                    break;
                case 2:
                    text = StringHelper.Kuerzen(Training_Text.getEigenschaft(tempNutzer.m_NutzerSpieler.m_Charakter3 - 1, positiv: true), 14) + "/" + StringHelper.Kuerzen(Training_Text.getEigenschaft(tempNutzer.m_NutzerSpieler.m_Charakter3 - 1, positiv: false), 14);
                    break;
                case 3:
                    text = Sprache.Text(61);
                    break;
            }
        }
        eigenschaftFaehigkeitInfoUeberschrift.m_Text = Sprache.Text2(7) + " " + text;
    }

    /// <summary>
    /// Fills both columns of the influence box with the selected trait's influence strings, the
    /// first column with first set to true and the second with false. Selection 3 clears both
    /// columns; any value outside 0 to 3 keeps the previous texts.
    /// </summary>
    private void setEinflussTexte()
    {
        Nutzer nutzer = Game.getcurrentPlayer();
        switch (anzeigeCharakter)
        {
            default:
                return;
            case 0:
                eigenschaftFaehigkeitInfo.m_Text = nutzer.getEigenschaftSpezialfaehigkeitEinflussString(first: true, (Enums.Charakter)(nutzer.m_NutzerSpieler.m_Charakter1 - 1));
                eigenschaftFaehigkeitInfo.m_ZweitText = nutzer.getEigenschaftSpezialfaehigkeitEinflussString(first: false, (Enums.Charakter)(nutzer.m_NutzerSpieler.m_Charakter1 - 1));
                return;
            case 1:
                eigenschaftFaehigkeitInfo.m_Text = nutzer.getEigenschaftSpezialfaehigkeitEinflussString(first: true, (Enums.Charakter)(nutzer.m_NutzerSpieler.m_Charakter2 - 1));
                eigenschaftFaehigkeitInfo.m_ZweitText = nutzer.getEigenschaftSpezialfaehigkeitEinflussString(first: false, (Enums.Charakter)(nutzer.m_NutzerSpieler.m_Charakter2 - 1));
                return;
            case 2:
                eigenschaftFaehigkeitInfo.m_Text = nutzer.getEigenschaftSpezialfaehigkeitEinflussString(first: true, (Enums.Charakter)(nutzer.m_NutzerSpieler.m_Charakter3 - 1));
                eigenschaftFaehigkeitInfo.m_ZweitText = nutzer.getEigenschaftSpezialfaehigkeitEinflussString(first: false, (Enums.Charakter)(nutzer.m_NutzerSpieler.m_Charakter3 - 1));
                return;
            case 3:
                eigenschaftFaehigkeitInfo.m_Text = "";
                eigenschaftFaehigkeitInfo.m_ZweitText = "";
                return;
        }
    }

    /// <summary>
    /// Fills the coach card with portrait, info text, monthly cost and name when a coach is hired.
    /// Without a coach the card is left unchanged; PaintEinfluss draws it only when a coach exists.
    /// </summary>
    private void setPersonalInfos()
    {
        Nutzer nutzer = Game.getcurrentPlayer();
        if (nutzer.angestellte.m_PersonalCoach != null)
        {
            PersonalCoach personalCoach = nutzer.angestellte.m_PersonalCoach;
            personalCoachKarte.m_Portrait = BeraterBilderToken.instance.personalCoachBilder[(int)personalCoach.getAussehen()];
            personalCoachKarte.m_infoLabel.m_Text = personalCoach.getInfoString(mitZeilenumbruch: true);
            // The monthly cost is appended on its own line below the info text.
            personalCoachKarte.m_infoLabel.m_Text += "\n" + HF.FormatGTZ(nutzer.m_Verhandlungen.getBeraterMonatskosten(3)) + " €";
            personalCoachKarte.m_namensLabel.m_Text = personalCoach.getName();
        }
    }

    /// <summary>
    /// Sets the four effect fields for the hired coach. Only WFeld[1] depends on the coach's
    /// competence: schlecht and normal map to gleich, gut to besser, sehrgut to vielbesser and
    /// genial to sehrvielbesser. Fields 0 and 2 always show gleich, and field 3 is hidden with
    /// empty text. The last line reads the coach directly, so callers must only call this with a
    /// coach present, as PaintEinfluss does.
    /// </summary>
    private void SetPersonalCoachText(Nutzer pNutzer)
    {
        if (pNutzer.angestellte.m_PersonalCoach != null)
        {
            switch (pNutzer.angestellte.m_PersonalCoach.getKompetenzStufe())
            {
                case Enums.KompetenzStufe.schlecht:
                    WFeld[1].Welche = Enums.Tendenz.gleich;
                    break;
                case Enums.KompetenzStufe.normal:
                    WFeld[1].Welche = Enums.Tendenz.gleich;
                    break;
                case Enums.KompetenzStufe.gut:
                    WFeld[1].Welche = Enums.Tendenz.besser;
                    break;
                case Enums.KompetenzStufe.sehrgut:
                    WFeld[1].Welche = Enums.Tendenz.vielbesser;
                    break;
                case Enums.KompetenzStufe.genial:
                    WFeld[1].Welche = Enums.Tendenz.sehrvielbesser;
                    break;
            }
        }
        WFeld[0].Welche = Enums.Tendenz.gleich;
        WFeld[2].Welche = Enums.Tendenz.gleich;
        WFeld[3].Welche = Enums.Tendenz.gleich;
        WFeld[0].TLabel.m_Text = Sprache.Text2(47);
        WFeld[1].TLabel.m_Text = Sprache.Text2(61);
        WFeld[2].TLabel.m_Text = Sprache.Text2(58);
        WFeld[3].TLabel.m_Text = "";
        WFeld[0].visible = true;
        WFeld[1].visible = true;
        WFeld[2].visible = true;
        WFeld[3].visible = false;
        SpezialWirkung.m_Text = Sprache.Text2(59) + ": " + pNutzer.angestellte.m_PersonalCoach.getSpezialisierungsString(leerSpezialisierungAnzeigen: true) + "\n" + pNutzer.angestellte.m_PersonalCoach.getPersonalCoachCharakterWirkungsString();
    }

    /// <summary>
    /// Draws the frame background and the tab menu, then the active page. Choosing a tab other than
    /// the current one clears iPadDialog.PopUpSichtbar, which PaintEigenschaften checks before
    /// drawing the action list. Always returns false.
    /// </summary>
    public override bool Paint()
    {
        UnityEngine.GUI.DrawTexture(iPadDialog.Positions[83], guiToken.Boxen[11]);
        // Only a non-negative result counts as a tab click; otherwise the current page stays.
        int auswahl = AuswahlMenue.Paint();
        if (auswahl >= 0)
        {
            if (auswahl != page)
            {
                iPadDialog.PopUpSichtbar = false;
            }
            page = auswahl;
        }
        switch (page)
        {
            case 0:
                PaintEigenschaften();
                break;
            case 1:
                PaintSpezialFaehigkeiten();
                break;
            case 2:
                PaintEinfluss();
                break;
        }
        return false;
    }

    /// <summary>
    /// Draws the influence page. With a coach it draws the card, the effect fields and, when the
    /// coach's character is not keine, the special-effect box; without a coach it draws only the
    /// notice label. The effect fields are recomputed on every frame through SetPersonalCoachText.
    /// </summary>
    public void PaintEinfluss()
    {
        UnityEngine.GUI.DrawTexture(iPadDialog.Positions[87], guiToken.Boxen[21]);
        Nutzer nutzer = Game.getcurrentPlayer();
        if (nutzer.angestellte.m_PersonalCoach != null)
        {
            personalCoachKarte.Paint();
            SetPersonalCoachText(nutzer);
            // WFeld must hold at least four entries here, which SetAngestelltenInfos ensures.
            for (int i = 0; i < 4; i++)
            {
                WFeld[i].Paint();
            }
            if (nutzer.angestellte.m_PersonalCoach.getPersonalCoachCharakter() != Enums.PersonalCoachCharakter.keine)
            {
                UnityEngine.GUI.DrawTexture(iPadDialog.Positions[102], guiToken.Boxen[22]);
                UnityEngine.GUI.DrawTexture(iPadDialog.Positions[104], guiToken.m_FeinTendenz[4]);
                SpezialWirkung.Paint();
            }
        }
        else
        {
            Ueber.Paint();
        }
        Kateg.Paint();
        // When the selector returns a value other than the shown trait, its m_Wert becomes the new
        // selection and the heading and influence texts are rebuilt; otherwise nothing is
        // recomputed.
        if (charakterSelekt.Paint() != anzeigeCharakter)
        {
            anzeigeCharakter = charakterSelekt.m_Wert;
            SetEinflussUeberschrift(nutzer);
            setEinflussTexte();
        }
        eigenschaftFaehigkeitInfoUeberschrift.Paint();
        eigenschaftFaehigkeitInfo.Paint();
    }

    /// <summary>
    /// Draws the character page: two backgrounds, the heading, the time and money labels, the
    /// character buttons and the action list.
    /// </summary>
    public void PaintEigenschaften()
    {
        UnityEngine.GUI.DrawTexture(iPadDialog.Positions[123], guiToken.Boxen[20]);
        UnityEngine.GUI.DrawTexture(iPadDialog.Positions[124], guiToken.Boxen[6]);
        EigenschaftenUeberschrift.Paint();
        Texte[0].Paint();
        Texte[1].Paint();
        charakterbuttonMenue.Paint();
        // The action list is skipped while the flag is set, so no second action can be clicked
        // behind the result pop-up; KlickEvent sets the flag after a successful action.
        if (!iPadDialog.PopUpSichtbar)
        {
            PaintAktionen();
        }
    }

    /// <summary>
    /// Paints the action list and, on a click, stores the index and handles it as event 2.
    /// </summary>
    public void PaintAktionen()
    {
        int auswahl = NaviAktionen.Paint();
        if (auswahl >= 0)
        {
            ButtonSelektiert = auswahl;
            KlickEvent(2);
        }
    }

    /// <summary>
    /// Draws the skills page. Bar values are refreshed first, then the headings and fixed skills
    /// are drawn, then each row's toggle, description, background, bar and name. Row backgrounds
    /// start at Positions[94] and step by 1.01 times its height; for example, a height of 30 gives
    /// 30.3, truncated to a step of 30.
    /// </summary>
    public void PaintSpezialFaehigkeiten()
    {
        SetFortschrittsWerte();
        UnityEngine.GUI.DrawTexture(iPadDialog.Positions[87], guiToken.Boxen[19]);
        kostenInfoLabel.Paint();
        for (int i = 0; i < 2; i++)
        {
            fixFaehigkeitenBeschreibung[i].Paint();
            fixFaehigkeitenUeberschriften[i].Paint();
            spartenUeberschriften[i].Paint();
        }
        for (int j = 0; j < 4; j++)
        {
            ueberschriften[j].Paint();
        }
        UnityEngine.Rect position = iPadDialog.Positions[94];
        int zeilenHoehe = (int)iPadDialog.Positions[94].height;
        int zeilenSchritt = (int)((float)zeilenHoehe * 1.01f);
        bool toggleGeklickt = false;
        for (int k = 0; k < 11; k++)
        {
            // Because of the short-circuit, a toggle is painted and clickable only for skills with
            // progress below 100. A click stores the 1-based ID on the player, keeps the 0-based
            // ID locally and switches every other toggle off.
            if (Game.getcurrentPlayer().m_SPSkill3Fortschritt[faehigkeitsIDs[k]] < 100 && faehigkeitsToggles[k].Paint())
            {
                Game.getcurrentPlayer().m_SPSkill3 = (byte)(faehigkeitsIDs[k] + 1);
                trainingsSkill3 = faehigkeitsIDs[k];
                UpdateToggles();
                toggleGeklickt = true;
            }
            faehigkeitenBeschreibung[k].Paint();
            // Row backgrounds use their own rectangle, so changing Positions[94] moves only the
            // backgrounds and not the labels or toggles.
            UnityEngine.GUI.DrawTexture(position, GUI_Token_Elemente.instance.BackgroundsVorSpiel[11]);
            position.y += zeilenSchritt;
            position.yMax = position.y + zeilenHoehe;
            faehigkeitenFortschrittAnzeige[k].Paint();
            faehigkeitenUeberschriften[k].Paint();
        }
        if (!toggleGeklickt)
        {
            Game.getcurrentPlayer().m_SPSkill3 = 0;
            trainingsSkill3 = 0;
        }
    }

    /// <summary>
    /// Handles only event 2, a click on an action button; any other value returns at once. It sets
    /// up the action dialog with the chosen action, then runs the action only if the time budget
    /// covers the time cost and the money cost is strictly below the balance. Example: with 5 time
    /// units and a time cost of 5 the time check passes, but with 1000 on the account and a cost of
    /// 1000 the money check fails.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            default:
                return;
            case 2:
                break;
        }
        NAktionen nAktionen = NutzerAktionen.instance.m_Aktionen_currentCharakter[ButtonSelektiert];
        // The action dialog is set up and given the action before the checks, so this happens even
        // when the action is refused.
        iPadDialog_Aktion.GetInstance().hoch = false;
        iPadDialog_Aktion.GetInstance().SetSchirm();
        iPadDialog_Aktion.GetInstance().dieAktion = nAktionen;
        if (Game.nutzer[Game.currentPlayer - 1].m_Zeitbudget >= nAktionen.m_Zeitkosten && (long)nAktionen.m_Kosten < Game.nutzer[Game.currentPlayer - 1].m_Konto)
        {
            // aktSpieler is set before GetWarscheinlichkeiten runs on the computed result.
            NAktionResult nAktionResult = Wirk_H.GetResult(nAktionen);
            iPadDialog_Aktion.GetInstance().dasResult = nAktionResult;
            Wirk_H.aktSpieler = Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler;
            Wirk_H.GetWarscheinlichkeiten(nAktionResult);
            int zeitkosten = nAktionen.m_Zeitkosten;
            Game.getcurrentPlayer().m_Zeitbudget -= (byte)zeitkosten;
            // The schedule entry has type 1003, the time and money cost, and today's date. Its
            // effect lists are cleared and then filled in parallel, one type and one degree per
            // result effect, so index i of both lists describes the same effect.
            Zeiteintrag zeiteintrag = new Zeiteintrag();
            ushort tag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag;
            ushort monat = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;
            ushort jahr = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr;
            zeiteintrag.initZeiteintrag(1003, zeitkosten, (int)nAktionen.m_Kosten, tag, monat, jahr);
            zeiteintrag.WirkungsTyp.Clear();
            zeiteintrag.WirkungsGrad.Clear();
            int count = nAktionResult.m_Wirkung.Count;
            for (int i = 0; i < count; i++)
            {
                zeiteintrag.WirkungsTyp.Add((uint)(int)nAktionResult.m_Wirkung[i].m_WirkungsArtEnum);
                zeiteintrag.WirkungsGrad.Add((float)nAktionResult.m_Wirkung[i].resultat);
            }
            Game.nutzer[Game.currentPlayer - 1].m_nutzerZeitplanung.AddEintrag(zeiteintrag);
            UnityEngine.Debug.Log("<color=red>Kein Berater</color>");
            // The cost is booked as an expense and the action is blocked for its m_Zeitsperre.
            // SetSchirm then rebuilds the screen, so the time and money labels and the action
            // count show the new values.
            Game.getcurrentPlayer().AusgabenVerrechnen(nAktionen.m_Kosten, Kalkulation.Kontobewegung.beraterGehalt);
            Game.getcurrentPlayer().m_Aktionen.AddAktionsSperre(nAktionen.m_id, nAktionen.m_Zeitsperre);
            iPadDialog_Aktion.GetInstance().SetWirkung();
            SetSchirm();
            // Set last, after the result dialog is filled. It hides the action list in
            // PaintEigenschaften, and choosing a different tab clears it again.
            iPadDialog.PopUpSichtbar = true;
        }
        else
        {
            // When both checks fail, the time message is shown; the money message appears only
            // when there is enough time.
            if (Game.nutzer[Game.currentPlayer - 1].m_Zeitbudget < nAktionen.m_Zeitkosten)
            {
                Main_Grafik.ShowQuickPop(Sprache.Text(2131), Sprache.Text(2132), Main_Grafik.PopSchirme.iPadDialog);
            }
            else
            {
                Main_Grafik.ShowQuickPop(Sprache.Text(1429), Sprache.Text(1430), Main_Grafik.PopSchirme.iPadDialog);
            }
        }
    }

    /// <summary>
    /// Subscribes RePaint, so each repaint event refreshes this dialog's texts through GetInstance.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += RePaint;
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }

    /// <summary>
    /// Static event handler: GetInstance refreshes the texts of the existing instance, or builds
    /// the instance if none exists.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }
}
