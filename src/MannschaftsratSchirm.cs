/*
 * Builds and draws the team hierarchy dialog in three layouts (popup, club page and national-team
 * page), placing every element from rectangles read out of a layout file. Setting the mode runs
 * SetSchirm. SetSchirm rereads the layout, creates or repositions all labels, cards and menus in
 * InitButtons, and then writes the texts in SetTexte. FillVisitenkarten separately loads one
 * team's players into the tiered cards. Each frame, Paint draws the background, the two-tab menu
 * and one of two pages: the player pyramid, or the user's own weighted score table with its action
 * menu. Choosing an action in KlickEvent charges time and money, recalculates the hierarchy and
 * refills the whole dialog.
 */
using UnityEngine;

/// <summary>
/// Used as one shared instance reached through GetInstance. The static PopUpSichtbar flag decides
/// whether the own-standing page shows the action result dialog or the action menu, and every
/// method reads the mode through m_ratModus.
/// </summary>
public class MannschaftsratSchirm : PopDialog
{
    /// <summary>
    /// Chooses layout and behaviour. Popup draws a stretched background, a horizontal two-tab menu,
    /// the exit button and a fifth pyramid heading. Verein and nationalteam draw a vertical tab
    /// menu and a half pyramid. Popup has value 0, so a new instance starts in popup mode until
    /// m_ratModus is assigned.
    /// </summary>
    public enum mannschaftsratmodus
    {
        popup = 0,
        verein = 1,
        nationalteam = 2
    }

    /// <summary>
    /// The one shared dialog. It is created and built by GetInstance, and ResetInstance reaches it
    /// through this field.
    /// </summary>
    public static MannschaftsratSchirm instance;

    /// <summary>
    /// Static, so every caller sees the same value. KlickEvent sets it to true only after an action
    /// has been paid for and run, and PaintEigeneStellung then draws the result dialog in place of
    /// the action menu. Switching tabs, closing, the constructor and ResetInstance set it back to
    /// false.
    /// </summary>
    public static bool PopUpSichtbar;

    /// <summary>
    /// The seven weights add up to 100 (25 + 10 + 10 + 15 + 25 + 10 + 5). SetTexte shows each one
    /// as a percentage and uses it to scale one row of the own-standing table. For example,
    /// strength 80 gives 80 * 25 / 100 = 20 weighted points.
    /// </summary>
    public static int spielstaerkeGewichtung = 25;

    public static int alterGewichtung = 10;

    /// <summary>
    /// Weight for the years row. SetTexte shows the years value and points as 0, so this row's
    /// weighted points come out as 0 * 10 / 100 = 0.
    /// </summary>
    public static int jahreGewichtung = 10;

    /// <summary>
    /// Weight for team sympathy. It scales calcMannschaftsSympathie with the club or national flag
    /// chosen by the mode.
    /// </summary>
    public static int mannschaftsympathieGewichtung = 15;

    /// <summary>
    /// Weight for coach sympathy. It scales GetTrainerSymphatie(0) in club context and
    /// GetTrainerSymphatie(1) in national context.
    /// </summary>
    public static int trainerSympathieGewichtung = 25;

    /// <summary>
    /// Weight for the traits value from CalcEigenschaftsWert, which is scaled like the others with
    /// a divisor of 100.
    /// </summary>
    public static int eigenschaftenGewichtung = 10;

    /// <summary>
    /// Unlike the other weights, fame is scaled with a divisor of 10000 in SetTexte. For example,
    /// fame 12000 gives 12000 * 5 / 10000 = 6 weighted points.
    /// </summary>
    public static int fameGewichtung = 5;

    /// <summary>
    /// Layout rectangles, used by index. LoadPositons replaces the 20-element starting array as a
    /// whole. InitButtons reads indices up to 272, so the layout file must yield at least 273
    /// entries before every mode can be placed.
    /// </summary>
    public Rect[] Positions = new Rect[20];

    /// <summary>
    /// Card at the top of the pyramid for the captain. It is created in InitButtons, filled in
    /// FillVisitenkarten and clicked through in PaintHierachie.
    /// </summary>
    private Mannschaftsratvisitenkarte KapitaenVisitenkarte;

    /// <summary>
    /// Card slots per tier: 4 council members, 6 established players, 10 teammates and 12
    /// newcomers. FillVisitenkarten fills only 11 newcomer slots from the team and turns the
    /// twelfth into an ellipsis card. The three lower tiers use the short card layout.
    /// </summary>
    private Mannschaftsratvisitenkarte[] ratVisitenkarten = new Mannschaftsratvisitenkarte[4];

    private Mannschaftsratvisitenkarte[] gestandeneSpielerVisitenkarten = new Mannschaftsratvisitenkarte[6];

    private Mannschaftsratvisitenkarte[] kameradVisitenkarten = new Mannschaftsratvisitenkarte[10];

    private Mannschaftsratvisitenkarte[] neulingVisitenkarten = new Mannschaftsratvisitenkarte[12];

    /// <summary>
    /// Close button. It is drawn and checked only in popup mode, and a click on it leads to
    /// KlickEvent(2).
    /// </summary>
    public Button ExitButton;

    /// <summary>
    /// Heading labels for the five pyramid tiers. They are white in popup and club mode and black
    /// in national mode. The fifth, mitlaeufer heading is painted only in popup mode.
    /// </summary>
    private Label kaptiaenUeberschriftLabel;

    private Label mannschaftsratUeberschriftLabel;

    private Label gestandenerSpielerUeberschriftLabel;

    private Label kameradUeberschriftLabel;

    private Label mitlaeuferUeberschriftLabel;

    /// <summary>
    /// Labels of the own-standing table. Each criterion has a name label plus weight (Gewichtung),
    /// raw value (Wert), points (Punkte) and weighted points (FaktorPunkte) cells. The table also
    /// has column headers, a total row and the user's own tier.
    /// </summary>
    private Label eigeneStellungLabel;

    private Label einflussLabel;

    private Label faktorLabel;

    private Label wertLabel;

    private Label gewichtungLabel;

    private Label punkteLabel;

    private Label gesamtLabel;

    private Label gesamtPunkteLabel;

    private Label eigeneHierachieStufeLabel;

    private Label spielstaerkeLabel;

    private Label alterLabel;

    private Label jahreLabel;

    private Label sympathieMannschaftLabel;

    private Label sympathieTrainerLabel;

    private Label eigenschaftenLabel;

    private Label fameLabel;

    private Label aufstellungsBonusLabel;

    private Label spielstaerkeGewichtungLabel;

    private Label alterGewichtungLabel;

    private Label jahreGewichtungLabel;

    private Label sympathieMannschaftGewichtungLabel;

    private Label sympathieTrainerGewichtungLabel;

    private Label fameGewichtungLabel;

    private Label eigenschaftenGewichtungLabel;

    private Label spielstaerkePunkteLabel;

    private Label alterPunkteLabel;

    private Label jahrePunkteLabel;

    private Label sympathieMannschaftPunkteLabel;

    private Label sympathieTrainerPunkteLabel;

    private Label famePunkteLabel;

    private Label eigenschaftenPunkteLabel;

    private Label spielstaerkeFaktorPunkteLabel;

    private Label alterFaktorPunkteLabel;

    private Label jahreFaktorPunkteLabel;

    private Label sympathieMannschaftFaktorPunkteLabel;

    private Label sympathieTrainerFaktorPunkteLabel;

    private Label fameFaktorPunkteLabel;

    private Label eigenschaftenFaktorPunkteLabel;

    private Label aufstellungsBonusFaktorPunkteLabel;

    private Label spielstaerkeWertLabel;

    private Label alterWertLabel;

    private Label jahreWertLabel;

    private Label sympathieMannschaftWertLabel;

    private Label sympathieTrainerWertLabel;

    private Label fameWertLabel;

    private Label eigenschaftenWertLabel;

    /// <summary>
    /// Current page: 0 shows the pyramid and 1 the own-standing table. Only KlickEvent and
    /// PrepareMannschaftsrat change it, and PaintMainScreen draws nothing for any other value.
    /// </summary>
    private int seite;

    /// <summary>
    /// Two-button page menus. The horizontal one is drawn in popup mode, the vertical one in club
    /// and national mode. The chosen button index is passed straight to KlickEvent, so buttons 0
    /// and 1 map directly onto pages 0 and 1.
    /// </summary>
    public Button_Menue UnterNaviHori;

    public Button_Menue UnterNaviVerti;

    /// <summary>
    /// Action menu on the own-standing page. It is constructed once in InitButtons, gets its button
    /// count refreshed on every rebuild and is filled by FuelleNavi.
    /// </summary>
    public AktionButton_Menue NaviAktionen;

    /// <summary>
    /// Index of the last chosen entry in NaviAktionen. KlickEvent(3) uses it to pick the action out
    /// of the current action list, and closing the dialog resets it to 0.
    /// </summary>
    public int ButtonSelektiert;

    /// <summary>
    /// Result dialog for an action that has run. ResetInstance fetches it, and it is painted while
    /// PopUpSichtbar is true.
    /// </summary>
    private Mannschaftsrat_Aktion dAktion;

    private mannschaftsratmodus modus;

    /// <summary>
    /// Every assignment rebuilds the whole dialog through SetSchirm, which includes rereading the
    /// layout file, even when the same value is assigned again. Card contents are kept, because
    /// SetSchirm repositions the cards but does not refill them.
    /// </summary>
    public mannschaftsratmodus m_ratModus
    {
        get
        {
            return modus;
        }
        set
        {
            modus = value;
            SetSchirm();
        }
    }

    /// <summary>
    /// Only clears the shared popup flag. Widgets are built later by SetSchirm, called from
    /// GetInstance.
    /// </summary>
    public MannschaftsratSchirm()
    {
        PopUpSichtbar = false;
    }

    /// <summary>
    /// Makes sure the instance exists and refreshes its link to the shared result dialog. When the
    /// instance is missing, GetInstance creates it and calls back into this method. The callback
    /// finds the instance already set and only does the assignment, so the recursion ends after one
    /// level.
    /// </summary>
    public static void ResetInstance()
    {
        if (MannschaftsratSchirm.instance == null)
        {
            MannschaftsratSchirm.GetInstance();
        }
        MannschaftsratSchirm.instance.dAktion = Mannschaftsrat_Aktion.GetInstance();
        PopUpSichtbar = false;
    }

    /// <summary>
    /// On first use this constructs the instance, links the result dialog and builds all widgets in
    /// the default popup mode. On every call, not just the first, it sets each inherited mit_
    /// display flag to false before returning the instance.
    /// </summary>
    public static MannschaftsratSchirm GetInstance()
    {
        if (MannschaftsratSchirm.instance == null)
        {
            MannschaftsratSchirm.instance = new MannschaftsratSchirm();
            MannschaftsratSchirm.ResetInstance();
            MannschaftsratSchirm.instance.SetSchirm();
            PopUpSichtbar = false;
        }
        MannschaftsratSchirm.instance.mit_Portrait = false;
        MannschaftsratSchirm.instance.mit_HUD = false;
        MannschaftsratSchirm.instance.mit_WeiterButton = false;
        MannschaftsratSchirm.instance.mit_Verein = false;
        MannschaftsratSchirm.instance.mit_QuickMenue = false;
        MannschaftsratSchirm.instance.mitIconMenue = false;
        MannschaftsratSchirm.instance.mit_Logo = false;
        return MannschaftsratSchirm.instance;
    }

    /// <summary>
    /// The order matters. InitButtons rereads the layout and creates every label, menu and card,
    /// and SetTexte then writes into those objects, so running SetTexte first on a new instance
    /// would hit null labels. The dialog bounds are taken from Positions[0] as it stands when
    /// SetPos runs.
    /// </summary>
    public override void SetSchirm()
    {
        BG = guiToken.Popup[10];
        SetPos((int)Positions[0].xMin, (int)Positions[0].yMin, (int)Positions[0].xMax, (int)Positions[0].yMax);
        InitButtons();
        SetTexte();
    }

    /// <summary>
    /// Loads one team into the pyramid cards: the captain, then 4 council members, 6 established
    /// players, 10 teammates and 11 newcomers, each fetched from the team by index. Every card is
    /// reset first, so a slot the team no longer fills does not keep an old player. The cards must
    /// already exist, which SetSchirm ensures by way of GetInstance.
    /// </summary>
    public void FillVisitenkarten(Mannschaft tempMannschaft)
    {
        KapitaenVisitenkarte.Reset();
        // With no captain, the card stays reset and shows nobody.
        Spieler kapitaen = tempMannschaft.getKapitaen();
        if (kapitaen != null)
        {
            // Marks the card of the user's own player. Only true is ever assigned in this method,
            // and nothing here sets it back to false.
            if (Game.istNutzerSpieler(kapitaen))
            {
                KapitaenVisitenkarte.istSpieler = true;
            }
            // The points shown depend on whether the current user's next match is an
            // international, not on the dialog mode. Game.currentPlayer counts from 1, so player 1
            // reads nutzer[0].
            KapitaenVisitenkarte.m_PunkteLabel.m_Text = Sprache.Text(583) + ": " + kapitaen.getMannschaftsratPunkte(Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel) + " ";
            // Captain and council cards pass 14 to GetNameGekuerzt, while the narrower short cards
            // of the lower tiers pass 12.
            KapitaenVisitenkarte.m_namensLabel.m_Text = kapitaen.GetNameGekuerzt(14);
            // The portrait lookup also writes the card's realesBild through the ref argument.
            KapitaenVisitenkarte.m_Portrait = Spieler_H.getSpielerFoto(kapitaen, ref KapitaenVisitenkarte.realesBild);
            KapitaenVisitenkarte.m_PositionsLabel.m_Text = Spieler_H.GettxtPosition(kapitaen.m_HauptPosition);
            KapitaenVisitenkarte.m_Spieler = kapitaen;
        }
        // Council members at indices 0 to 3 are collected first and then copied into the four full
        // cards. A null entry leaves its card reset.
        System.Collections.Generic.List<Spieler> mannschaftsraete = new System.Collections.Generic.List<Spieler>();
        mannschaftsraete.Clear();
        for (int i = 0; i < 4; i++)
        {
            mannschaftsraete.Add(tempMannschaft.getMannschaftsrat(i));
        }
        for (int j = 0; j < 4; j++)
        {
            ratVisitenkarten[j].Reset();
            if (j < mannschaftsraete.Count && mannschaftsraete[j] != null)
            {
                if (Game.istNutzerSpieler(mannschaftsraete[j]))
                {
                    ratVisitenkarten[j].istSpieler = true;
                }
                // Full cards write their points into m_PunkteLabel. The lower tiers write into
                // m_PunkteLabelKurzkarte, which matches the kurz flag that InitButtons sets on
                // those cards.
                ratVisitenkarten[j].m_PunkteLabel.m_Text = Sprache.Text(583) + ": " + mannschaftsraete[j].getMannschaftsratPunkte(Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel) + " ";
                ratVisitenkarten[j].m_namensLabel.m_Text = mannschaftsraete[j].GetNameGekuerzt(14);
                ratVisitenkarten[j].m_Portrait = Spieler_H.getSpielerFoto(mannschaftsraete[j], ref ratVisitenkarten[j].realesBild);
                ratVisitenkarten[j].m_PositionsLabel.m_Text = Spieler_H.GettxtPosition(mannschaftsraete[j].m_HauptPosition);
                ratVisitenkarten[j].m_Spieler = mannschaftsraete[j];
            }
        }
        // Established players at indices 0 to 5 fill the six short cards in the same way, with a
        // reset before each fill.
        System.Collections.Generic.List<Spieler> gestandene = new System.Collections.Generic.List<Spieler>();
        gestandene.Clear();
        for (int k = 0; k < 6; k++)
        {
            gestandene.Add(tempMannschaft.getGestandeneSpieler(k));
        }
        for (int l = 0; l < 6; l++)
        {
            gestandeneSpielerVisitenkarten[l].Reset();
            if (l < gestandene.Count && gestandene[l] != null)
            {
                if (Game.istNutzerSpieler(gestandene[l]))
                {
                    gestandeneSpielerVisitenkarten[l].istSpieler = true;
                }
                gestandeneSpielerVisitenkarten[l].m_PunkteLabelKurzkarte.m_Text = Sprache.Text(583) + ": " + gestandene[l].getMannschaftsratPunkte(Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel) + " ";
                gestandeneSpielerVisitenkarten[l].m_namensLabel.m_Text = gestandene[l].GetNameGekuerzt(12);
                gestandeneSpielerVisitenkarten[l].m_Portrait = Spieler_H.getSpielerFoto(gestandene[l], ref gestandeneSpielerVisitenkarten[l].realesBild);
                gestandeneSpielerVisitenkarten[l].m_PositionsLabel.m_Text = Spieler_H.GettxtPosition(gestandene[l].m_HauptPosition);
                gestandeneSpielerVisitenkarten[l].m_Spieler = gestandene[l];
            }
        }
        // Teammates at indices 0 to 9 fill the ten short cards, and null entries leave their cards
        // empty.
        System.Collections.Generic.List<Spieler> kameraden = new System.Collections.Generic.List<Spieler>();
        kameraden.Clear();
        for (int m = 0; m < 10; m++)
        {
            kameraden.Add(tempMannschaft.getMannschaftskamerad(m));
        }
        for (int n = 0; n < 10; n++)
        {
            kameradVisitenkarten[n].Reset();
            if (n < kameraden.Count && kameraden[n] != null)
            {
                if (Game.istNutzerSpieler(kameraden[n]))
                {
                    kameradVisitenkarten[n].istSpieler = true;
                }
                kameradVisitenkarten[n].m_PunkteLabelKurzkarte.m_Text = Sprache.Text(583) + ": " + kameraden[n].getMannschaftsratPunkte(Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel) + " ";
                kameradVisitenkarten[n].m_namensLabel.m_Text = kameraden[n].GetNameGekuerzt(12);
                kameradVisitenkarten[n].m_Portrait = Spieler_H.getSpielerFoto(kameraden[n], ref kameradVisitenkarten[n].realesBild);
                kameradVisitenkarten[n].m_PositionsLabel.m_Text = Spieler_H.GettxtPosition(kameraden[n].m_HauptPosition);
                kameradVisitenkarten[n].m_Spieler = kameraden[n];
            }
        }
        // Only newcomers at indices 0 to 10 are read. Players beyond index 10 get no card, because
        // slot 11 is kept for the ellipsis card below.
        System.Collections.Generic.List<Spieler> neulinge = new System.Collections.Generic.List<Spieler>();
        neulinge.Clear();
        for (int neulingNr = 0; neulingNr < 11; neulingNr++)
        {
            neulinge.Add(tempMannschaft.getNeuling(neulingNr));
        }
        for (int neulingNr = 0; neulingNr < 11; neulingNr++)
        {
            neulingVisitenkarten[neulingNr].Reset();
            if (neulingNr < neulinge.Count && neulinge[neulingNr] != null)
            {
                if (Game.istNutzerSpieler(neulinge[neulingNr]))
                {
                    neulingVisitenkarten[neulingNr].istSpieler = true;
                }
                neulingVisitenkarten[neulingNr].m_PunkteLabelKurzkarte.m_Text = Sprache.Text(583) + ": " + neulinge[neulingNr].getMannschaftsratPunkte(Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel) + " ";
                neulingVisitenkarten[neulingNr].m_namensLabel.m_Text = neulinge[neulingNr].GetNameGekuerzt(12);
                neulingVisitenkarten[neulingNr].m_Portrait = Spieler_H.getSpielerFoto(neulinge[neulingNr], ref neulingVisitenkarten[neulingNr].realesBild);
                neulingVisitenkarten[neulingNr].m_PositionsLabel.m_Text = Spieler_H.GettxtPosition(neulinge[neulingNr].m_HauptPosition);
                neulingVisitenkarten[neulingNr].m_Spieler = neulinge[neulingNr];
            }
        }
        // The twelfth newcomer card is never given a player here. It is reset and shows only an
        // ellipsis, with no points, portrait or position, and this method does not assign its
        // m_Spieler.
        neulingVisitenkarten[11].Reset();
        neulingVisitenkarten[11].m_PunkteLabelKurzkarte.m_Text = "";
        neulingVisitenkarten[11].m_namensLabel.m_Text = "...";
        neulingVisitenkarten[11].m_Portrait = null;
        neulingVisitenkarten[11].m_PositionsLabel.m_Text = "";
    }

    /// <summary>
    /// On the first call each widget is created, and on every call it is restyled and repositioned
    /// for the current mode. Widgets and their selections therefore survive mode changes. The
    /// layout is reread first because every position below indexes Positions.
    /// </summary>
    private void InitButtons()
    {
        LoadPositons();
        if (ExitButton == null)
        {
            ExitButton = new Button();
        }
        ExitButton.m_Ebene = 1;
        ExitButton.m_Typ = 55;
        // The exit button uses Positions[1] in all three modes.
        ExitButton.m_Pos = Positions[1];
        if (kaptiaenUeberschriftLabel == null)
        {
            kaptiaenUeberschriftLabel = new Label();
        }
        kaptiaenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        // Tier headings are white in popup and club mode and black in national mode. All five are
        // bold, size 20 and left aligned.
        switch (m_ratModus)
        {
            case mannschaftsratmodus.popup:
            case mannschaftsratmodus.verein:
                kaptiaenUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
                break;
            case mannschaftsratmodus.nationalteam:
                kaptiaenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
                break;
        }
        kaptiaenUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
        kaptiaenUeberschriftLabel.m_Fontgr = 20;
        // Heading positions: club mode uses indices 124 to 128, national mode 130 to 134, and
        // popup mode 2, 3, 5, 7 and 9.
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                kaptiaenUeberschriftLabel.m_Pos = Positions[125];
                break;
            case mannschaftsratmodus.nationalteam:
                kaptiaenUeberschriftLabel.m_Pos = Positions[131];
                break;
            case mannschaftsratmodus.popup:
                kaptiaenUeberschriftLabel.m_Pos = Positions[3];
                break;
        }
        if (mannschaftsratUeberschriftLabel == null)
        {
            mannschaftsratUeberschriftLabel = new Label();
        }
        mannschaftsratUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.popup:
            case mannschaftsratmodus.verein:
                mannschaftsratUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
                break;
            case mannschaftsratmodus.nationalteam:
                mannschaftsratUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
                break;
        }
        mannschaftsratUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
        mannschaftsratUeberschriftLabel.m_Fontgr = 20;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                mannschaftsratUeberschriftLabel.m_Pos = Positions[128];
                break;
            case mannschaftsratmodus.nationalteam:
                mannschaftsratUeberschriftLabel.m_Pos = Positions[134];
                break;
            case mannschaftsratmodus.popup:
                mannschaftsratUeberschriftLabel.m_Pos = Positions[5];
                break;
        }
        if (gestandenerSpielerUeberschriftLabel == null)
        {
            gestandenerSpielerUeberschriftLabel = new Label();
        }
        gestandenerSpielerUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.popup:
            case mannschaftsratmodus.verein:
                gestandenerSpielerUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
                break;
            case mannschaftsratmodus.nationalteam:
                gestandenerSpielerUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
                break;
        }
        gestandenerSpielerUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
        gestandenerSpielerUeberschriftLabel.m_Fontgr = 20;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                gestandenerSpielerUeberschriftLabel.m_Pos = Positions[127];
                break;
            case mannschaftsratmodus.nationalteam:
                gestandenerSpielerUeberschriftLabel.m_Pos = Positions[133];
                break;
            case mannschaftsratmodus.popup:
                gestandenerSpielerUeberschriftLabel.m_Pos = Positions[7];
                break;
        }
        if (kameradUeberschriftLabel == null)
        {
            kameradUeberschriftLabel = new Label();
        }
        kameradUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.popup:
            case mannschaftsratmodus.verein:
                kameradUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
                break;
            case mannschaftsratmodus.nationalteam:
                kameradUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
                break;
        }
        kameradUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
        kameradUeberschriftLabel.m_Fontgr = 20;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                kameradUeberschriftLabel.m_Pos = Positions[126];
                break;
            case mannschaftsratmodus.nationalteam:
                kameradUeberschriftLabel.m_Pos = Positions[132];
                break;
            case mannschaftsratmodus.popup:
                kameradUeberschriftLabel.m_Pos = Positions[9];
                break;
        }
        if (mitlaeuferUeberschriftLabel == null)
        {
            mitlaeuferUeberschriftLabel = new Label();
        }
        mitlaeuferUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.popup:
            case mannschaftsratmodus.verein:
                mitlaeuferUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
                break;
            case mannschaftsratmodus.nationalteam:
                mitlaeuferUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
                break;
        }
        mitlaeuferUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
        mitlaeuferUeberschriftLabel.m_Fontgr = 20;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                mitlaeuferUeberschriftLabel.m_Pos = Positions[124];
                break;
            case mannschaftsratmodus.nationalteam:
                mitlaeuferUeberschriftLabel.m_Pos = Positions[130];
                break;
            case mannschaftsratmodus.popup:
                mitlaeuferUeberschriftLabel.m_Pos = Positions[2];
                break;
        }
        // The own-standing title and the criterion column header are white, size 20 in every mode,
        // unlike the tier headings, whose colour depends on the mode.
        if (eigeneStellungLabel == null)
        {
            eigeneStellungLabel = new Label();
        }
        eigeneStellungLabel.m_FontStyle = FontStyle.Bold;
        eigeneStellungLabel.m_Farbe = Enums.Farbe.weiss;
        eigeneStellungLabel.m_Alligment = TextAnchor.MiddleLeft;
        eigeneStellungLabel.m_Fontgr = 20;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                eigeneStellungLabel.m_Pos = Positions[169];
                break;
            case mannschaftsratmodus.nationalteam:
                eigeneStellungLabel.m_Pos = Positions[170];
                break;
            case mannschaftsratmodus.popup:
                eigeneStellungLabel.m_Pos = Positions[20];
                break;
        }
        if (einflussLabel == null)
        {
            einflussLabel = new Label();
        }
        einflussLabel.m_FontStyle = FontStyle.Bold;
        einflussLabel.m_Farbe = Enums.Farbe.weiss;
        einflussLabel.m_Alligment = TextAnchor.MiddleLeft;
        einflussLabel.m_Fontgr = 20;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                einflussLabel.m_Pos = Positions[171];
                break;
            case mannschaftsratmodus.nationalteam:
                einflussLabel.m_Pos = Positions[172];
                break;
            case mannschaftsratmodus.popup:
                einflussLabel.m_Pos = Positions[48];
                break;
        }
        // Table cells are size 16. Criterion names and their values are black, and the column
        // headers Faktor, Wert, Gewichtung, Punkte and Gesamt are white. From 173 up to 256, the
        // club position is an odd index and the national one the next even index, for example 173
        // and 174 for the strength name. Popup mode uses its own separate indices.
        if (spielstaerkeLabel == null)
        {
            spielstaerkeLabel = new Label();
        }
        spielstaerkeLabel.m_FontStyle = FontStyle.Bold;
        spielstaerkeLabel.m_Farbe = Enums.Farbe.schwarz;
        spielstaerkeLabel.m_Alligment = TextAnchor.MiddleLeft;
        spielstaerkeLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                spielstaerkeLabel.m_Pos = Positions[173];
                break;
            case mannschaftsratmodus.nationalteam:
                spielstaerkeLabel.m_Pos = Positions[174];
                break;
            case mannschaftsratmodus.popup:
                spielstaerkeLabel.m_Pos = Positions[30];
                break;
        }
        if (faktorLabel == null)
        {
            faktorLabel = new Label();
        }
        faktorLabel.m_FontStyle = FontStyle.Bold;
        faktorLabel.m_Farbe = Enums.Farbe.weiss;
        faktorLabel.m_Alligment = TextAnchor.MiddleLeft;
        faktorLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                faktorLabel.m_Pos = Positions[175];
                break;
            case mannschaftsratmodus.nationalteam:
                faktorLabel.m_Pos = Positions[176];
                break;
            case mannschaftsratmodus.popup:
                faktorLabel.m_Pos = Positions[21];
                break;
        }
        if (alterLabel == null)
        {
            alterLabel = new Label();
        }
        alterLabel.m_FontStyle = FontStyle.Bold;
        alterLabel.m_Farbe = Enums.Farbe.schwarz;
        alterLabel.m_Alligment = TextAnchor.MiddleLeft;
        alterLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                alterLabel.m_Pos = Positions[177];
                break;
            case mannschaftsratmodus.nationalteam:
                alterLabel.m_Pos = Positions[178];
                break;
            case mannschaftsratmodus.popup:
                alterLabel.m_Pos = Positions[31];
                break;
        }
        if (wertLabel == null)
        {
            wertLabel = new Label();
        }
        wertLabel.m_FontStyle = FontStyle.Bold;
        wertLabel.m_Farbe = Enums.Farbe.weiss;
        wertLabel.m_Alligment = TextAnchor.MiddleLeft;
        wertLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                wertLabel.m_Pos = Positions[179];
                break;
            case mannschaftsratmodus.nationalteam:
                wertLabel.m_Pos = Positions[180];
                break;
            case mannschaftsratmodus.popup:
                wertLabel.m_Pos = Positions[22];
                break;
        }
        if (jahreLabel == null)
        {
            jahreLabel = new Label();
        }
        jahreLabel.m_FontStyle = FontStyle.Bold;
        jahreLabel.m_Farbe = Enums.Farbe.schwarz;
        jahreLabel.m_Alligment = TextAnchor.MiddleLeft;
        jahreLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                jahreLabel.m_Pos = Positions[181];
                break;
            case mannschaftsratmodus.nationalteam:
                jahreLabel.m_Pos = Positions[182];
                break;
            case mannschaftsratmodus.popup:
                jahreLabel.m_Pos = Positions[32];
                break;
        }
        if (jahreWertLabel == null)
        {
            jahreWertLabel = new Label();
        }
        jahreWertLabel.m_FontStyle = FontStyle.Bold;
        jahreWertLabel.m_Farbe = Enums.Farbe.schwarz;
        jahreWertLabel.m_Alligment = TextAnchor.MiddleLeft;
        jahreWertLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                jahreWertLabel.m_Pos = Positions[183];
                break;
            case mannschaftsratmodus.nationalteam:
                jahreWertLabel.m_Pos = Positions[184];
                break;
            case mannschaftsratmodus.popup:
                jahreWertLabel.m_Pos = Positions[40];
                break;
        }
        if (jahrePunkteLabel == null)
        {
            jahrePunkteLabel = new Label();
        }
        jahrePunkteLabel.m_FontStyle = FontStyle.Bold;
        jahrePunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        // Points and weighted-points cells are right aligned so that numbers line up in their
        // columns. Names, weights and raw values are left aligned.
        jahrePunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        jahrePunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                jahrePunkteLabel.m_Pos = Positions[185];
                break;
            case mannschaftsratmodus.nationalteam:
                jahrePunkteLabel.m_Pos = Positions[186];
                break;
            case mannschaftsratmodus.popup:
                jahrePunkteLabel.m_Pos = Positions[45];
                break;
        }
        if (jahreFaktorPunkteLabel == null)
        {
            jahreFaktorPunkteLabel = new Label();
        }
        jahreFaktorPunkteLabel.m_FontStyle = FontStyle.Bold;
        jahreFaktorPunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        jahreFaktorPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        jahreFaktorPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                jahreFaktorPunkteLabel.m_Pos = Positions[187];
                break;
            case mannschaftsratmodus.nationalteam:
                jahreFaktorPunkteLabel.m_Pos = Positions[188];
                break;
            case mannschaftsratmodus.popup:
                jahreFaktorPunkteLabel.m_Pos = Positions[83];
                break;
        }
        if (gewichtungLabel == null)
        {
            gewichtungLabel = new Label();
        }
        gewichtungLabel.m_FontStyle = FontStyle.Bold;
        gewichtungLabel.m_Farbe = Enums.Farbe.weiss;
        gewichtungLabel.m_Alligment = TextAnchor.MiddleLeft;
        gewichtungLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                gewichtungLabel.m_Pos = Positions[189];
                break;
            case mannschaftsratmodus.nationalteam:
                gewichtungLabel.m_Pos = Positions[190];
                break;
            case mannschaftsratmodus.popup:
                gewichtungLabel.m_Pos = Positions[23];
                break;
        }
        if (sympathieMannschaftLabel == null)
        {
            sympathieMannschaftLabel = new Label();
        }
        sympathieMannschaftLabel.m_FontStyle = FontStyle.Bold;
        sympathieMannschaftLabel.m_Farbe = Enums.Farbe.schwarz;
        sympathieMannschaftLabel.m_Alligment = TextAnchor.MiddleLeft;
        sympathieMannschaftLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                sympathieMannschaftLabel.m_Pos = Positions[191];
                break;
            case mannschaftsratmodus.nationalteam:
                sympathieMannschaftLabel.m_Pos = Positions[192];
                break;
            case mannschaftsratmodus.popup:
                sympathieMannschaftLabel.m_Pos = Positions[33];
                break;
        }
        if (sympathieMannschaftWertLabel == null)
        {
            sympathieMannschaftWertLabel = new Label();
        }
        sympathieMannschaftWertLabel.m_FontStyle = FontStyle.Bold;
        sympathieMannschaftWertLabel.m_Farbe = Enums.Farbe.schwarz;
        sympathieMannschaftWertLabel.m_Alligment = TextAnchor.MiddleLeft;
        sympathieMannschaftWertLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                sympathieMannschaftWertLabel.m_Pos = Positions[193];
                break;
            case mannschaftsratmodus.nationalteam:
                sympathieMannschaftWertLabel.m_Pos = Positions[194];
                break;
            case mannschaftsratmodus.popup:
                sympathieMannschaftWertLabel.m_Pos = Positions[41];
                break;
        }
        if (sympathieMannschaftPunkteLabel == null)
        {
            sympathieMannschaftPunkteLabel = new Label();
        }
        sympathieMannschaftPunkteLabel.m_FontStyle = FontStyle.Bold;
        sympathieMannschaftPunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        sympathieMannschaftPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        sympathieMannschaftPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                sympathieMannschaftPunkteLabel.m_Pos = Positions[195];
                break;
            case mannschaftsratmodus.nationalteam:
                sympathieMannschaftPunkteLabel.m_Pos = Positions[196];
                break;
            case mannschaftsratmodus.popup:
                sympathieMannschaftPunkteLabel.m_Pos = Positions[46];
                break;
        }
        if (sympathieMannschaftFaktorPunkteLabel == null)
        {
            sympathieMannschaftFaktorPunkteLabel = new Label();
        }
        sympathieMannschaftFaktorPunkteLabel.m_FontStyle = FontStyle.Bold;
        sympathieMannschaftFaktorPunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        sympathieMannschaftFaktorPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        sympathieMannschaftFaktorPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                sympathieMannschaftFaktorPunkteLabel.m_Pos = Positions[197];
                break;
            case mannschaftsratmodus.nationalteam:
                sympathieMannschaftFaktorPunkteLabel.m_Pos = Positions[198];
                break;
            case mannschaftsratmodus.popup:
                sympathieMannschaftFaktorPunkteLabel.m_Pos = Positions[84];
                break;
        }
        if (punkteLabel == null)
        {
            punkteLabel = new Label();
        }
        punkteLabel.m_FontStyle = FontStyle.Bold;
        punkteLabel.m_Farbe = Enums.Farbe.weiss;
        punkteLabel.m_Alligment = TextAnchor.MiddleLeft;
        punkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                punkteLabel.m_Pos = Positions[199];
                break;
            case mannschaftsratmodus.nationalteam:
                punkteLabel.m_Pos = Positions[200];
                break;
            case mannschaftsratmodus.popup:
                punkteLabel.m_Pos = Positions[24];
                break;
        }
        if (sympathieTrainerLabel == null)
        {
            sympathieTrainerLabel = new Label();
        }
        sympathieTrainerLabel.m_FontStyle = FontStyle.Bold;
        sympathieTrainerLabel.m_Farbe = Enums.Farbe.schwarz;
        sympathieTrainerLabel.m_Alligment = TextAnchor.MiddleLeft;
        sympathieTrainerLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                sympathieTrainerLabel.m_Pos = Positions[201];
                break;
            case mannschaftsratmodus.nationalteam:
                sympathieTrainerLabel.m_Pos = Positions[202];
                break;
            case mannschaftsratmodus.popup:
                sympathieTrainerLabel.m_Pos = Positions[34];
                break;
        }
        if (sympathieTrainerWertLabel == null)
        {
            sympathieTrainerWertLabel = new Label();
        }
        sympathieTrainerWertLabel.m_FontStyle = FontStyle.Bold;
        sympathieTrainerWertLabel.m_Farbe = Enums.Farbe.schwarz;
        sympathieTrainerWertLabel.m_Alligment = TextAnchor.MiddleLeft;
        sympathieTrainerWertLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                sympathieTrainerWertLabel.m_Pos = Positions[203];
                break;
            case mannschaftsratmodus.nationalteam:
                sympathieTrainerWertLabel.m_Pos = Positions[204];
                break;
            case mannschaftsratmodus.popup:
                sympathieTrainerWertLabel.m_Pos = Positions[42];
                break;
        }
        if (fameWertLabel == null)
        {
            fameWertLabel = new Label();
        }
        fameWertLabel.m_FontStyle = FontStyle.Bold;
        fameWertLabel.m_Farbe = Enums.Farbe.schwarz;
        fameWertLabel.m_Alligment = TextAnchor.MiddleLeft;
        fameWertLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                fameWertLabel.m_Pos = Positions[205];
                break;
            case mannschaftsratmodus.nationalteam:
                fameWertLabel.m_Pos = Positions[206];
                break;
            case mannschaftsratmodus.popup:
                fameWertLabel.m_Pos = Positions[78];
                break;
        }
        if (eigenschaftenWertLabel == null)
        {
            eigenschaftenWertLabel = new Label();
        }
        eigenschaftenWertLabel.m_FontStyle = FontStyle.Bold;
        eigenschaftenWertLabel.m_Farbe = Enums.Farbe.schwarz;
        eigenschaftenWertLabel.m_Alligment = TextAnchor.MiddleLeft;
        eigenschaftenWertLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                eigenschaftenWertLabel.m_Pos = Positions[207];
                break;
            case mannschaftsratmodus.nationalteam:
                eigenschaftenWertLabel.m_Pos = Positions[208];
                break;
            case mannschaftsratmodus.popup:
                eigenschaftenWertLabel.m_Pos = Positions[81];
                break;
        }
        if (sympathieTrainerPunkteLabel == null)
        {
            sympathieTrainerPunkteLabel = new Label();
        }
        sympathieTrainerPunkteLabel.m_FontStyle = FontStyle.Bold;
        sympathieTrainerPunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        sympathieTrainerPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        sympathieTrainerPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                sympathieTrainerPunkteLabel.m_Pos = Positions[209];
                break;
            case mannschaftsratmodus.nationalteam:
                sympathieTrainerPunkteLabel.m_Pos = Positions[210];
                break;
            case mannschaftsratmodus.popup:
                sympathieTrainerPunkteLabel.m_Pos = Positions[47];
                break;
        }
        if (sympathieTrainerFaktorPunkteLabel == null)
        {
            sympathieTrainerFaktorPunkteLabel = new Label();
        }
        sympathieTrainerFaktorPunkteLabel.m_FontStyle = FontStyle.Bold;
        sympathieTrainerFaktorPunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        sympathieTrainerFaktorPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        sympathieTrainerFaktorPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                sympathieTrainerFaktorPunkteLabel.m_Pos = Positions[211];
                break;
            case mannschaftsratmodus.nationalteam:
                sympathieTrainerFaktorPunkteLabel.m_Pos = Positions[212];
                break;
            case mannschaftsratmodus.popup:
                sympathieTrainerFaktorPunkteLabel.m_Pos = Positions[85];
                break;
        }
        if (eigenschaftenPunkteLabel == null)
        {
            eigenschaftenPunkteLabel = new Label();
        }
        eigenschaftenPunkteLabel.m_FontStyle = FontStyle.Bold;
        eigenschaftenPunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        eigenschaftenPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        eigenschaftenPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                eigenschaftenPunkteLabel.m_Pos = Positions[213];
                break;
            case mannschaftsratmodus.nationalteam:
                eigenschaftenPunkteLabel.m_Pos = Positions[214];
                break;
            case mannschaftsratmodus.popup:
                eigenschaftenPunkteLabel.m_Pos = Positions[80];
                break;
        }
        if (eigenschaftenFaktorPunkteLabel == null)
        {
            eigenschaftenFaktorPunkteLabel = new Label();
        }
        eigenschaftenFaktorPunkteLabel.m_FontStyle = FontStyle.Bold;
        eigenschaftenFaktorPunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        eigenschaftenFaktorPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        eigenschaftenFaktorPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                eigenschaftenFaktorPunkteLabel.m_Pos = Positions[215];
                break;
            case mannschaftsratmodus.nationalteam:
                eigenschaftenFaktorPunkteLabel.m_Pos = Positions[216];
                break;
            case mannschaftsratmodus.popup:
                eigenschaftenFaktorPunkteLabel.m_Pos = Positions[86];
                break;
        }
        if (famePunkteLabel == null)
        {
            famePunkteLabel = new Label();
        }
        famePunkteLabel.m_FontStyle = FontStyle.Bold;
        famePunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        famePunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        famePunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                famePunkteLabel.m_Pos = Positions[217];
                break;
            case mannschaftsratmodus.nationalteam:
                famePunkteLabel.m_Pos = Positions[218];
                break;
            case mannschaftsratmodus.popup:
                famePunkteLabel.m_Pos = Positions[82];
                break;
        }
        if (fameFaktorPunkteLabel == null)
        {
            fameFaktorPunkteLabel = new Label();
        }
        fameFaktorPunkteLabel.m_FontStyle = FontStyle.Bold;
        fameFaktorPunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        fameFaktorPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        fameFaktorPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                fameFaktorPunkteLabel.m_Pos = Positions[219];
                break;
            case mannschaftsratmodus.nationalteam:
                fameFaktorPunkteLabel.m_Pos = Positions[220];
                break;
            case mannschaftsratmodus.popup:
                fameFaktorPunkteLabel.m_Pos = Positions[87];
                break;
        }
        // The lineup bonus row has only a name cell and a weighted-points cell. Here club mode
        // uses 268, national 269 and popup 267. The name label below uses 271, 272 and 270.
        if (aufstellungsBonusFaktorPunkteLabel == null)
        {
            aufstellungsBonusFaktorPunkteLabel = new Label();
        }
        aufstellungsBonusFaktorPunkteLabel.m_FontStyle = FontStyle.Bold;
        aufstellungsBonusFaktorPunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        aufstellungsBonusFaktorPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        aufstellungsBonusFaktorPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                aufstellungsBonusFaktorPunkteLabel.m_Pos = Positions[268];
                break;
            case mannschaftsratmodus.nationalteam:
                aufstellungsBonusFaktorPunkteLabel.m_Pos = Positions[269];
                break;
            case mannschaftsratmodus.popup:
                aufstellungsBonusFaktorPunkteLabel.m_Pos = Positions[267];
                break;
        }
        if (eigenschaftenLabel == null)
        {
            eigenschaftenLabel = new Label();
        }
        eigenschaftenLabel.m_FontStyle = FontStyle.Bold;
        eigenschaftenLabel.m_Farbe = Enums.Farbe.schwarz;
        eigenschaftenLabel.m_Alligment = TextAnchor.MiddleLeft;
        eigenschaftenLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                eigenschaftenLabel.m_Pos = Positions[221];
                break;
            case mannschaftsratmodus.nationalteam:
                eigenschaftenLabel.m_Pos = Positions[222];
                break;
            case mannschaftsratmodus.popup:
                eigenschaftenLabel.m_Pos = Positions[16];
                break;
        }
        if (fameLabel == null)
        {
            fameLabel = new Label();
        }
        fameLabel.m_FontStyle = FontStyle.Bold;
        fameLabel.m_Farbe = Enums.Farbe.schwarz;
        fameLabel.m_Alligment = TextAnchor.MiddleLeft;
        fameLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                fameLabel.m_Pos = Positions[223];
                break;
            case mannschaftsratmodus.nationalteam:
                fameLabel.m_Pos = Positions[224];
                break;
            case mannschaftsratmodus.popup:
                fameLabel.m_Pos = Positions[17];
                break;
        }
        if (aufstellungsBonusLabel == null)
        {
            aufstellungsBonusLabel = new Label();
        }
        aufstellungsBonusLabel.m_FontStyle = FontStyle.Bold;
        aufstellungsBonusLabel.m_Farbe = Enums.Farbe.schwarz;
        aufstellungsBonusLabel.m_Alligment = TextAnchor.MiddleLeft;
        aufstellungsBonusLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                aufstellungsBonusLabel.m_Pos = Positions[271];
                break;
            case mannschaftsratmodus.nationalteam:
                aufstellungsBonusLabel.m_Pos = Positions[272];
                break;
            case mannschaftsratmodus.popup:
                aufstellungsBonusLabel.m_Pos = Positions[270];
                break;
        }
        // Total row: a white header at 225 or 226 (popup 25), and a right-aligned white value at
        // 235 or 236 (popup 26) that SetTexte fills with the user's council points.
        if (gesamtLabel == null)
        {
            gesamtLabel = new Label();
        }
        gesamtLabel.m_FontStyle = FontStyle.Bold;
        gesamtLabel.m_Farbe = Enums.Farbe.weiss;
        gesamtLabel.m_Alligment = TextAnchor.MiddleLeft;
        gesamtLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                gesamtLabel.m_Pos = Positions[225];
                break;
            case mannschaftsratmodus.nationalteam:
                gesamtLabel.m_Pos = Positions[226];
                break;
            case mannschaftsratmodus.popup:
                gesamtLabel.m_Pos = Positions[25];
                break;
        }
        if (spielstaerkeGewichtungLabel == null)
        {
            spielstaerkeGewichtungLabel = new Label();
        }
        spielstaerkeGewichtungLabel.m_FontStyle = FontStyle.Bold;
        spielstaerkeGewichtungLabel.m_Farbe = Enums.Farbe.schwarz;
        spielstaerkeGewichtungLabel.m_Alligment = TextAnchor.MiddleLeft;
        spielstaerkeGewichtungLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                spielstaerkeGewichtungLabel.m_Pos = Positions[227];
                break;
            case mannschaftsratmodus.nationalteam:
                spielstaerkeGewichtungLabel.m_Pos = Positions[228];
                break;
            case mannschaftsratmodus.popup:
                spielstaerkeGewichtungLabel.m_Pos = Positions[35];
                break;
        }
        if (spielstaerkeWertLabel == null)
        {
            spielstaerkeWertLabel = new Label();
        }
        spielstaerkeWertLabel.m_FontStyle = FontStyle.Bold;
        spielstaerkeWertLabel.m_Farbe = Enums.Farbe.schwarz;
        spielstaerkeWertLabel.m_Alligment = TextAnchor.MiddleLeft;
        spielstaerkeWertLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                spielstaerkeWertLabel.m_Pos = Positions[229];
                break;
            case mannschaftsratmodus.nationalteam:
                spielstaerkeWertLabel.m_Pos = Positions[230];
                break;
            case mannschaftsratmodus.popup:
                spielstaerkeWertLabel.m_Pos = Positions[38];
                break;
        }
        if (spielstaerkePunkteLabel == null)
        {
            spielstaerkePunkteLabel = new Label();
        }
        spielstaerkePunkteLabel.m_FontStyle = FontStyle.Bold;
        spielstaerkePunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        spielstaerkePunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        spielstaerkePunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                spielstaerkePunkteLabel.m_Pos = Positions[231];
                break;
            case mannschaftsratmodus.nationalteam:
                spielstaerkePunkteLabel.m_Pos = Positions[232];
                break;
            case mannschaftsratmodus.popup:
                spielstaerkePunkteLabel.m_Pos = Positions[43];
                break;
        }
        if (spielstaerkeFaktorPunkteLabel == null)
        {
            spielstaerkeFaktorPunkteLabel = new Label();
        }
        spielstaerkeFaktorPunkteLabel.m_FontStyle = FontStyle.Bold;
        spielstaerkeFaktorPunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        spielstaerkeFaktorPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        spielstaerkeFaktorPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                spielstaerkeFaktorPunkteLabel.m_Pos = Positions[233];
                break;
            case mannschaftsratmodus.nationalteam:
                spielstaerkeFaktorPunkteLabel.m_Pos = Positions[234];
                break;
            case mannschaftsratmodus.popup:
                spielstaerkeFaktorPunkteLabel.m_Pos = Positions[88];
                break;
        }
        if (gesamtPunkteLabel == null)
        {
            gesamtPunkteLabel = new Label();
        }
        gesamtPunkteLabel.m_FontStyle = FontStyle.Bold;
        gesamtPunkteLabel.m_Farbe = Enums.Farbe.weiss;
        gesamtPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        gesamtPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                gesamtPunkteLabel.m_Pos = Positions[235];
                break;
            case mannschaftsratmodus.nationalteam:
                gesamtPunkteLabel.m_Pos = Positions[236];
                break;
            case mannschaftsratmodus.popup:
                gesamtPunkteLabel.m_Pos = Positions[26];
                break;
        }
        if (alterGewichtungLabel == null)
        {
            alterGewichtungLabel = new Label();
        }
        alterGewichtungLabel.m_FontStyle = FontStyle.Bold;
        alterGewichtungLabel.m_Farbe = Enums.Farbe.schwarz;
        alterGewichtungLabel.m_Alligment = TextAnchor.MiddleLeft;
        alterGewichtungLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                alterGewichtungLabel.m_Pos = Positions[237];
                break;
            case mannschaftsratmodus.nationalteam:
                alterGewichtungLabel.m_Pos = Positions[238];
                break;
            case mannschaftsratmodus.popup:
                alterGewichtungLabel.m_Pos = Positions[36];
                break;
        }
        if (alterWertLabel == null)
        {
            alterWertLabel = new Label();
        }
        alterWertLabel.m_FontStyle = FontStyle.Bold;
        alterWertLabel.m_Farbe = Enums.Farbe.schwarz;
        alterWertLabel.m_Alligment = TextAnchor.MiddleLeft;
        alterWertLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                alterWertLabel.m_Pos = Positions[239];
                break;
            case mannschaftsratmodus.nationalteam:
                alterWertLabel.m_Pos = Positions[240];
                break;
            case mannschaftsratmodus.popup:
                alterWertLabel.m_Pos = Positions[39];
                break;
        }
        if (alterPunkteLabel == null)
        {
            alterPunkteLabel = new Label();
        }
        alterPunkteLabel.m_FontStyle = FontStyle.Bold;
        alterPunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        alterPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        alterPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                alterPunkteLabel.m_Pos = Positions[241];
                break;
            case mannschaftsratmodus.nationalteam:
                alterPunkteLabel.m_Pos = Positions[242];
                break;
            case mannschaftsratmodus.popup:
                alterPunkteLabel.m_Pos = Positions[44];
                break;
        }
        if (alterFaktorPunkteLabel == null)
        {
            alterFaktorPunkteLabel = new Label();
        }
        alterFaktorPunkteLabel.m_FontStyle = FontStyle.Bold;
        alterFaktorPunkteLabel.m_Farbe = Enums.Farbe.schwarz;
        alterFaktorPunkteLabel.m_Alligment = TextAnchor.MiddleRight;
        alterFaktorPunkteLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                alterFaktorPunkteLabel.m_Pos = Positions[243];
                break;
            case mannschaftsratmodus.nationalteam:
                alterFaktorPunkteLabel.m_Pos = Positions[244];
                break;
            case mannschaftsratmodus.popup:
                alterFaktorPunkteLabel.m_Pos = Positions[89];
                break;
        }
        // Shows the name of the user's own tier, right aligned and in white, at 245, 246 or popup
        // 27.
        if (eigeneHierachieStufeLabel == null)
        {
            eigeneHierachieStufeLabel = new Label();
        }
        eigeneHierachieStufeLabel.m_FontStyle = FontStyle.Bold;
        eigeneHierachieStufeLabel.m_Farbe = Enums.Farbe.weiss;
        eigeneHierachieStufeLabel.m_Alligment = TextAnchor.MiddleRight;
        eigeneHierachieStufeLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                eigeneHierachieStufeLabel.m_Pos = Positions[245];
                break;
            case mannschaftsratmodus.nationalteam:
                eigeneHierachieStufeLabel.m_Pos = Positions[246];
                break;
            case mannschaftsratmodus.popup:
                eigeneHierachieStufeLabel.m_Pos = Positions[27];
                break;
        }
        if (jahreGewichtungLabel == null)
        {
            jahreGewichtungLabel = new Label();
        }
        jahreGewichtungLabel.m_FontStyle = FontStyle.Bold;
        jahreGewichtungLabel.m_Farbe = Enums.Farbe.schwarz;
        jahreGewichtungLabel.m_Alligment = TextAnchor.MiddleLeft;
        jahreGewichtungLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                jahreGewichtungLabel.m_Pos = Positions[247];
                break;
            case mannschaftsratmodus.nationalteam:
                jahreGewichtungLabel.m_Pos = Positions[248];
                break;
            case mannschaftsratmodus.popup:
                jahreGewichtungLabel.m_Pos = Positions[37];
                break;
        }
        if (sympathieMannschaftGewichtungLabel == null)
        {
            sympathieMannschaftGewichtungLabel = new Label();
        }
        sympathieMannschaftGewichtungLabel.m_FontStyle = FontStyle.Bold;
        sympathieMannschaftGewichtungLabel.m_Farbe = Enums.Farbe.schwarz;
        sympathieMannschaftGewichtungLabel.m_Alligment = TextAnchor.MiddleLeft;
        sympathieMannschaftGewichtungLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                sympathieMannschaftGewichtungLabel.m_Pos = Positions[249];
                break;
            case mannschaftsratmodus.nationalteam:
                sympathieMannschaftGewichtungLabel.m_Pos = Positions[250];
                break;
            case mannschaftsratmodus.popup:
                sympathieMannschaftGewichtungLabel.m_Pos = Positions[28];
                break;
        }
        if (sympathieTrainerGewichtungLabel == null)
        {
            sympathieTrainerGewichtungLabel = new Label();
        }
        sympathieTrainerGewichtungLabel.m_FontStyle = FontStyle.Bold;
        sympathieTrainerGewichtungLabel.m_Farbe = Enums.Farbe.schwarz;
        sympathieTrainerGewichtungLabel.m_Alligment = TextAnchor.MiddleLeft;
        sympathieTrainerGewichtungLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                sympathieTrainerGewichtungLabel.m_Pos = Positions[251];
                break;
            case mannschaftsratmodus.nationalteam:
                sympathieTrainerGewichtungLabel.m_Pos = Positions[252];
                break;
            case mannschaftsratmodus.popup:
                sympathieTrainerGewichtungLabel.m_Pos = Positions[29];
                break;
        }
        if (fameGewichtungLabel == null)
        {
            fameGewichtungLabel = new Label();
        }
        fameGewichtungLabel.m_FontStyle = FontStyle.Bold;
        fameGewichtungLabel.m_Farbe = Enums.Farbe.schwarz;
        fameGewichtungLabel.m_Alligment = TextAnchor.MiddleLeft;
        fameGewichtungLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                fameGewichtungLabel.m_Pos = Positions[253];
                break;
            case mannschaftsratmodus.nationalteam:
                fameGewichtungLabel.m_Pos = Positions[254];
                break;
            case mannschaftsratmodus.popup:
                fameGewichtungLabel.m_Pos = Positions[77];
                break;
        }
        if (eigenschaftenGewichtungLabel == null)
        {
            eigenschaftenGewichtungLabel = new Label();
        }
        eigenschaftenGewichtungLabel.m_FontStyle = FontStyle.Bold;
        eigenschaftenGewichtungLabel.m_Farbe = Enums.Farbe.schwarz;
        eigenschaftenGewichtungLabel.m_Alligment = TextAnchor.MiddleLeft;
        eigenschaftenGewichtungLabel.m_Fontgr = 16;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                eigenschaftenGewichtungLabel.m_Pos = Positions[255];
                break;
            case mannschaftsratmodus.nationalteam:
                eigenschaftenGewichtungLabel.m_Pos = Positions[256];
                break;
            case mannschaftsratmodus.popup:
                eigenschaftenGewichtungLabel.m_Pos = Positions[79];
                break;
        }
        // Both tab menus are created once with two buttons. Below, only the start position of the
        // menu drawn in the current mode is taken from the layout: vertical 123 or 168, horizontal
        // 19.
        if (UnterNaviHori == null)
        {
            UnterNaviHori = new Button_Menue(2);
            UnterNaviHori.m_AnzahlButtons = 2;
        }
        if (UnterNaviVerti == null)
        {
            UnterNaviVerti = new Button_Menue(2);
            UnterNaviVerti.m_AnzahlButtons = 2;
        }
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                UnterNaviVerti.m_Startpos = Positions[123];
                break;
            case mannschaftsratmodus.nationalteam:
                UnterNaviVerti.m_Startpos = Positions[168];
                break;
            case mannschaftsratmodus.popup:
                UnterNaviHori.m_Startpos = Positions[19];
                break;
        }
        // The horizontal tab step is the width of Positions[19] plus 1. For example, a width of
        // 150 gives a step of 151.
        UnterNaviHori.m_ButtonTyp = 25;
        UnterNaviHori.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        UnterNaviHori.m_Abstand = (int)Positions[19].width;
        UnterNaviHori.m_Abstand++;
        UnterNaviHori.m_Fontgr = 18;
        // StartB runs after type, spacing and font are set. A negative selection is then raised to
        // 0, so one tab always shows as chosen.
        UnterNaviHori.StartB();
        if (UnterNaviHori.m_Sel < 0)
        {
            UnterNaviHori.m_Sel = 0;
        }
        UnterNaviHori.m_Selector = true;
        UnterNaviVerti.m_ButtonTyp = 25;
        UnterNaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        // The vertical tab step is the height of the mode's start rectangle plus 1, for example
        // height 40 gives 41. In popup mode only the horizontal start is assigned here, and the
        // vertical menu is not drawn in that mode.
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                UnterNaviVerti.m_Abstand = (int)Positions[123].height;
                break;
            case mannschaftsratmodus.nationalteam:
                UnterNaviVerti.m_Abstand = (int)Positions[168].height;
                break;
            case mannschaftsratmodus.popup:
                UnterNaviHori.m_Startpos = Positions[19];
                break;
        }
        UnterNaviVerti.m_Abstand++;
        UnterNaviVerti.m_Fontgr = 18;
        UnterNaviVerti.StartB();
        if (UnterNaviVerti.m_Sel < 0)
        {
            UnterNaviVerti.m_Sel = 0;
        }
        UnterNaviVerti.m_Selector = true;
        // Card positions per mode. Club: captain 90, council 91-94, established 95-100, teammates
        // 101-110, newcomers 111-122. National: 135, 136-139, 140-145, 146-155, 156-167. Popup: 8,
        // 11-14, 49-54, 55-64, 65-76.
        if (KapitaenVisitenkarte == null)
        {
            KapitaenVisitenkarte = new Mannschaftsratvisitenkarte();
        }
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                KapitaenVisitenkarte.m_Pos = Positions[90];
                break;
            case mannschaftsratmodus.nationalteam:
                KapitaenVisitenkarte.m_Pos = Positions[135];
                break;
            case mannschaftsratmodus.popup:
                KapitaenVisitenkarte.m_Pos = Positions[8];
                break;
        }
        // Missing cards are created here. This is the only place the card arrays get their
        // objects, so FillVisitenkarten and PaintHierachie depend on this running first.
        for (int i = 0; i < 4; i++)
        {
            if (ratVisitenkarten[i] == null)
            {
                ratVisitenkarten[i] = new Mannschaftsratvisitenkarte();
            }
            switch (m_ratModus)
            {
                case mannschaftsratmodus.verein:
                    ratVisitenkarten[i].m_Pos = Positions[91 + i];
                    break;
                case mannschaftsratmodus.nationalteam:
                    ratVisitenkarten[i].m_Pos = Positions[136 + i];
                    break;
                case mannschaftsratmodus.popup:
                    ratVisitenkarten[i].m_Pos = Positions[11 + i];
                    break;
            }
        }
        for (int j = 0; j < 6; j++)
        {
            if (gestandeneSpielerVisitenkarten[j] == null)
            {
                gestandeneSpielerVisitenkarten[j] = new Mannschaftsratvisitenkarte();
            }
            switch (m_ratModus)
            {
                case mannschaftsratmodus.verein:
                    gestandeneSpielerVisitenkarten[j].m_Pos = Positions[95 + j];
                    break;
                case mannschaftsratmodus.nationalteam:
                    gestandeneSpielerVisitenkarten[j].m_Pos = Positions[140 + j];
                    break;
                case mannschaftsratmodus.popup:
                    gestandeneSpielerVisitenkarten[j].m_Pos = Positions[49 + j];
                    break;
            }
            // The three lower tiers use the short card, whose points go into
            // m_PunkteLabelKurzkarte.
            gestandeneSpielerVisitenkarten[j].kurz = true;
        }
        for (int k = 0; k < 10; k++)
        {
            if (kameradVisitenkarten[k] == null)
            {
                kameradVisitenkarten[k] = new Mannschaftsratvisitenkarte();
            }
            switch (m_ratModus)
            {
                case mannschaftsratmodus.verein:
                    kameradVisitenkarten[k].m_Pos = Positions[101 + k];
                    break;
                case mannschaftsratmodus.nationalteam:
                    kameradVisitenkarten[k].m_Pos = Positions[146 + k];
                    break;
                case mannschaftsratmodus.popup:
                    kameradVisitenkarten[k].m_Pos = Positions[55 + k];
                    break;
            }
            kameradVisitenkarten[k].kurz = true;
        }
        for (int l = 0; l < 12; l++)
        {
            if (neulingVisitenkarten[l] == null)
            {
                neulingVisitenkarten[l] = new Mannschaftsratvisitenkarte();
            }
            switch (m_ratModus)
            {
                case mannschaftsratmodus.verein:
                    neulingVisitenkarten[l].m_Pos = Positions[111 + l];
                    break;
                case mannschaftsratmodus.nationalteam:
                    neulingVisitenkarten[l].m_Pos = Positions[156 + l];
                    break;
                case mannschaftsratmodus.popup:
                    neulingVisitenkarten[l].m_Pos = Positions[65 + l];
                    break;
            }
            neulingVisitenkarten[l].kurz = true;
        }
        // The action menu is constructed only once, with the count for the mode's category at that
        // moment. Club mode uses the club hierarchy actions and national mode the national ones.
        // Popup mode uses national when a tournament runs or the next match is an international,
        // and club otherwise. Later calls skip construction.
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                if (NaviAktionen == null)
                {
                    NaviAktionen = new AktionButton_Menue(NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.MannschaftsHierachieVerein));
                }
                break;
            case mannschaftsratmodus.nationalteam:
                if (NaviAktionen == null)
                {
                    NaviAktionen = new AktionButton_Menue(NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.MannschaftsHierachieNational));
                }
                break;
            case mannschaftsratmodus.popup:
                if (Game.IstTurnier())
                {
                    if (NaviAktionen == null)
                    {
                        NaviAktionen = new AktionButton_Menue(NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.MannschaftsHierachieNational));
                    }
                }
                else if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                {
                    if (NaviAktionen == null)
                    {
                        NaviAktionen = new AktionButton_Menue(NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.MannschaftsHierachieNational));
                    }
                }
                else if (NaviAktionen == null)
                {
                    NaviAktionen = new AktionButton_Menue(NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.MannschaftsHierachieVerein));
                }
                break;
        }
        // Layout per mode: club uses start 262 and scroll area 265, national 263 and 266, popup
        // 261 and 264. Only popup sets vielAbstand. The step starts at the start rectangle's
        // height and is raised by 2 below.
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                NaviAktionen.m_Startpos = Positions[262];
                NaviAktionen.m_ButtonTyp = 1;
                NaviAktionen.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
                NaviAktionen.m_Abstand = (int)Positions[262].height;
                NaviAktionen.vielAbstand = false;
                NaviAktionen.m_ScrollPos = Positions[265];
                break;
            case mannschaftsratmodus.nationalteam:
                NaviAktionen.m_Startpos = Positions[263];
                NaviAktionen.m_ButtonTyp = 1;
                NaviAktionen.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
                NaviAktionen.m_Abstand = (int)Positions[263].height;
                NaviAktionen.vielAbstand = false;
                NaviAktionen.m_ScrollPos = Positions[266];
                break;
            case mannschaftsratmodus.popup:
                NaviAktionen.m_Startpos = Positions[261];
                NaviAktionen.m_ButtonTyp = 1;
                NaviAktionen.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
                NaviAktionen.m_Abstand = (int)Positions[261].height;
                NaviAktionen.vielAbstand = true;
                NaviAktionen.m_ScrollPos = Positions[264];
                break;
        }
        // The button count is refreshed on every call using the same mode rule as construction.
        // The reused menu object therefore follows the current category even though its
        // constructor argument came from the first build.
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                NaviAktionen.AnzahlButtons = NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.MannschaftsHierachieVerein);
                break;
            case mannschaftsratmodus.nationalteam:
                NaviAktionen.AnzahlButtons = NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.MannschaftsHierachieNational);
                break;
            case mannschaftsratmodus.popup:
                if (Game.IstTurnier())
                {
                    NaviAktionen.AnzahlButtons = NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.MannschaftsHierachieNational);
                }
                else if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                {
                    NaviAktionen.AnzahlButtons = NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.MannschaftsHierachieNational);
                }
                else
                {
                    NaviAktionen.AnzahlButtons = NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.MannschaftsHierachieVerein);
                }
                break;
        }
        // Four entries are visible at a time. The mouse-wheel area takes its vertical extent from
        // the scroll rectangle but spans horizontally from the menu's left edge to 40 past its
        // right edge. For example, a menu at x 100 to 300 gives 100 to 340.
        NaviAktionen.m_Abstand += 2;
        NaviAktionen.m_Fontgr = 18;
        NaviAktionen.m_ScrollAnzeigeElemente = 4;
        NaviAktionen.m_Scroll.m_MausradPos = NaviAktionen.m_ScrollPos;
        NaviAktionen.m_Scroll.m_MausradPos.xMin = NaviAktionen.m_Startpos.xMin;
        NaviAktionen.m_Scroll.m_MausradPos.xMax = NaviAktionen.m_Startpos.xMax + 40f;
        NaviAktionen.m_ScrollTyp = 2;
        // StartB builds the buttons before scrolling is switched on and sized to four entries.
        // FuelleNavi runs last because it writes into those buttons.
        NaviAktionen.StartB();
        NaviAktionen.mitScroll = true;
        NaviAktionen.SetScroll(NaviAktionen.m_ScrollAnzeigeElemente);
        // A negative selection is raised to 0, so the first action shows as chosen.
        if (NaviAktionen.m_Sel < 0)
        {
            NaviAktionen.m_Sel = 0;
        }
        NaviAktionen.m_Selector = true;
        FuelleNavi();
    }

    /// <summary>
    /// Copies text, time cost and money cost of each current action into the matching menu button.
    /// The action list is chosen with the same mode rule as in InitButtons, so button i shows
    /// action i. The list must hold at least AnzahlButtons entries.
    /// </summary>
    private void FuelleNavi()
    {
        for (int i = 0; i < NaviAktionen.AnzahlButtons; i++)
        {
            NAktionen nAktionen = null;
            switch (m_ratModus)
            {
                case mannschaftsratmodus.verein:
                    nAktionen = NutzerAktionen.instance.m_Aktionen_currentMannschaftsHierachieVerein[i];
                    break;
                case mannschaftsratmodus.nationalteam:
                    nAktionen = NutzerAktionen.instance.m_Aktionen_currentMannschaftsHierachieNational[i];
                    break;
                case mannschaftsratmodus.popup:
                    if (Game.IstTurnier())
                    {
                        nAktionen = NutzerAktionen.instance.m_Aktionen_currentMannschaftsHierachieNational[i];
                    }
                    else if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                    {
                        nAktionen = NutzerAktionen.instance.m_Aktionen_currentMannschaftsHierachieNational[i];
                    }
                    else
                    {
                        nAktionen = NutzerAktionen.instance.m_Aktionen_currentMannschaftsHierachieVerein[i];
                    }
                    break;
            }
            // The money cost is cast to int for the button. The action keeps its own value, which
            // KlickEvent uses for the actual charge.
            NaviAktionen.button[i].m_AktionsText = nAktionen.m_ButtonText;
            NaviAktionen.button[i].m_Zeitaufwand = nAktionen.m_Zeitkosten;
            NaviAktionen.button[i].m_Kosten = (int)nAktionen.m_Kosten;
            NaviAktionen.button[i].m_Ebene = 1;
        }
    }

    /// <summary>
    /// Writes every fixed text, then clears all value cells and refills them only when there is a
    /// current user with a player. A missing player therefore leaves the table empty instead of
    /// showing numbers from before. Requires the labels and both tab menus that InitButtons
    /// creates.
    /// </summary>
    private void SetTexte()
    {
        Nutzer nutzer = Game.getcurrentPlayer();
        Spieler spieler = null;
        kaptiaenUeberschriftLabel.m_Text = Sprache.Text(598);
        mannschaftsratUeberschriftLabel.m_Text = Sprache.Text(599);
        // The council heading gets a second line holding another text in brackets.
        Label label = mannschaftsratUeberschriftLabel;
        label.m_Text = label.m_Text + "\n(" + Sprache.Text(600) + ")";
        gestandenerSpielerUeberschriftLabel.m_Text = Sprache.Text(601);
        kameradUeberschriftLabel.m_Text = Sprache.Text(602);
        // Club mode replaces the teammates heading with a different text. The player branch below
        // does the same for club and national mode, but only when a player exists.
        if (m_ratModus == mannschaftsratmodus.verein)
        {
            kameradUeberschriftLabel.m_Text = Sprache.Text(678);
        }
        mitlaeuferUeberschriftLabel.m_Text = Sprache.Text(603);
        eigeneStellungLabel.m_Text = Sprache.Text(634);
        einflussLabel.m_Text = Sprache.Text(635);
        faktorLabel.m_Text = Sprache.Text(636);
        wertLabel.m_Text = Sprache.Text(637);
        gewichtungLabel.m_Text = Sprache.Text(583);
        punkteLabel.m_Text = Sprache.Text(638);
        gesamtLabel.m_Text = Sprache.Text(639) + ":";
        // Weights are shown as whole percentages, for example "25%".
        spielstaerkeGewichtungLabel.m_Text = spielstaerkeGewichtung + "%";
        alterGewichtungLabel.m_Text = alterGewichtung + "%";
        jahreGewichtungLabel.m_Text = jahreGewichtung + "%";
        sympathieMannschaftGewichtungLabel.m_Text = mannschaftsympathieGewichtung + "%";
        sympathieTrainerGewichtungLabel.m_Text = trainerSympathieGewichtung + "%";
        eigenschaftenGewichtungLabel.m_Text = eigenschaftenGewichtung + "%";
        fameGewichtungLabel.m_Text = fameGewichtung + "%";
        eigeneHierachieStufeLabel.m_Text = "";
        gesamtPunkteLabel.m_Text = "";
        spielstaerkeWertLabel.m_Text = "";
        alterWertLabel.m_Text = "";
        jahreWertLabel.m_Text = "";
        sympathieMannschaftWertLabel.m_Text = "";
        sympathieTrainerWertLabel.m_Text = "";
        fameWertLabel.m_Text = "";
        eigenschaftenWertLabel.m_Text = "";
        spielstaerkePunkteLabel.m_Text = "";
        alterPunkteLabel.m_Text = "";
        jahrePunkteLabel.m_Text = "";
        sympathieMannschaftPunkteLabel.m_Text = "";
        sympathieTrainerPunkteLabel.m_Text = "";
        famePunkteLabel.m_Text = "";
        eigenschaftenPunkteLabel.m_Text = "";
        spielstaerkeFaktorPunkteLabel.m_Text = "";
        alterFaktorPunkteLabel.m_Text = "";
        jahreFaktorPunkteLabel.m_Text = "";
        sympathieMannschaftFaktorPunkteLabel.m_Text = "";
        sympathieTrainerFaktorPunkteLabel.m_Text = "";
        fameFaktorPunkteLabel.m_Text = "";
        eigenschaftenFaktorPunkteLabel.m_Text = "";
        aufstellungsBonusFaktorPunkteLabel.m_Text = "";
        if (nutzer != null)
        {
            // The own-tier text reuses the tier heading texts. A stage not listed here leaves the
            // label empty.
            switch (nutzer.m_NutzerSpieler.m_hierachieStufe)
            {
                case Enums.HierachieStufe.Kapitaen:
                    eigeneHierachieStufeLabel.m_Text = Sprache.Text(598);
                    break;
                case Enums.HierachieStufe.Mannschaftsrat:
                    eigeneHierachieStufeLabel.m_Text = Sprache.Text(600);
                    break;
                case Enums.HierachieStufe.GestandenerSpieler:
                    eigeneHierachieStufeLabel.m_Text = Sprache.Text(601);
                    break;
                case Enums.HierachieStufe.Mannschaftskamerad:
                    eigeneHierachieStufeLabel.m_Text = Sprache.Text(602);
                    break;
                case Enums.HierachieStufe.Neuling:
                    eigeneHierachieStufeLabel.m_Text = Sprache.Text(603);
                    break;
            }
            spieler = nutzer.m_NutzerSpieler;
            if (spieler != null)
            {
                // Total points depend on whether the next match is an international, independent
                // of the dialog mode, just as on the cards.
                gesamtPunkteLabel.m_Text = spieler.getMannschaftsratPunkte(Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel) + " " + Sprache.Text(583);
                // Raw value column. The years value is always shown as 0.
                spielstaerkeWertLabel.m_Text = spieler.getStaerke() + "";
                // The age cell shows the age plus a unit text, while the points column below shows
                // getAlterPunkte instead.
                alterWertLabel.m_Text = spieler.GetAlter() + " " + Sprache.Text(640);
                jahreWertLabel.m_Text = 0 + "";
                // Club mode uses the club sympathy values (false and 0), national mode the
                // national ones (true and 1). In popup mode a tournament selects the club values,
                // otherwise an international next match selects the national ones.
                switch (m_ratModus)
                {
                    case mannschaftsratmodus.verein:
                        sympathieMannschaftWertLabel.m_Text = spieler.calcMannschaftsSympathie(national: false) + "";
                        sympathieTrainerWertLabel.m_Text = spieler.GetTrainerSymphatie(0) + "";
                        kameradUeberschriftLabel.m_Text = Sprache.Text(678);
                        break;
                    case mannschaftsratmodus.nationalteam:
                        sympathieMannschaftWertLabel.m_Text = spieler.calcMannschaftsSympathie(national: true) + "";
                        sympathieTrainerWertLabel.m_Text = spieler.GetTrainerSymphatie(1) + "";
                        kameradUeberschriftLabel.m_Text = Sprache.Text(678);
                        break;
                    case mannschaftsratmodus.popup:
                        if (Game.IstTurnier())
                        {
                            sympathieMannschaftWertLabel.m_Text = spieler.calcMannschaftsSympathie(national: false) + "";
                            sympathieTrainerWertLabel.m_Text = spieler.GetTrainerSymphatie(0) + "";
                        }
                        else if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                        {
                            sympathieMannschaftWertLabel.m_Text = spieler.calcMannschaftsSympathie(national: true) + "";
                            sympathieTrainerWertLabel.m_Text = spieler.GetTrainerSymphatie(1) + "";
                        }
                        else
                        {
                            sympathieMannschaftWertLabel.m_Text = spieler.calcMannschaftsSympathie(national: false) + "";
                            sympathieTrainerWertLabel.m_Text = spieler.GetTrainerSymphatie(0) + "";
                        }
                        break;
                }
                fameWertLabel.m_Text = nutzer.m_Fame + "";
                // For the traits value, popup mode looks only at whether the next match is an
                // international.
                switch (m_ratModus)
                {
                    case mannschaftsratmodus.verein:
                        eigenschaftenWertLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: false) + "";
                        break;
                    case mannschaftsratmodus.nationalteam:
                        eigenschaftenWertLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: true) + "";
                        break;
                    case mannschaftsratmodus.popup:
                        if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                        {
                            eigenschaftenWertLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: true) + "";
                        }
                        else
                        {
                            eigenschaftenWertLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: false) + "";
                        }
                        break;
                }
                // Points column: strength, sympathy, fame and traits repeat their raw values. Only
                // age differs, and years stays 0.
                spielstaerkePunkteLabel.m_Text = spieler.getStaerke() + "";
                alterPunkteLabel.m_Text = spieler.getAlterPunkte() + "";
                jahrePunkteLabel.m_Text = 0 + "";
                switch (m_ratModus)
                {
                    case mannschaftsratmodus.verein:
                        sympathieMannschaftPunkteLabel.m_Text = spieler.calcMannschaftsSympathie(national: false) + "";
                        sympathieTrainerPunkteLabel.m_Text = spieler.GetTrainerSymphatie(0) + "";
                        break;
                    case mannschaftsratmodus.nationalteam:
                        sympathieMannschaftPunkteLabel.m_Text = spieler.calcMannschaftsSympathie(national: true) + "";
                        sympathieTrainerPunkteLabel.m_Text = spieler.GetTrainerSymphatie(1) + "";
                        break;
                    case mannschaftsratmodus.popup:
                        if (Game.IstTurnier())
                        {
                            sympathieMannschaftPunkteLabel.m_Text = spieler.calcMannschaftsSympathie(national: false) + "";
                            sympathieTrainerPunkteLabel.m_Text = spieler.GetTrainerSymphatie(0) + "";
                        }
                        else if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                        {
                            sympathieMannschaftPunkteLabel.m_Text = spieler.calcMannschaftsSympathie(national: true) + "";
                            sympathieTrainerPunkteLabel.m_Text = spieler.GetTrainerSymphatie(1) + "";
                        }
                        else
                        {
                            sympathieMannschaftPunkteLabel.m_Text = spieler.calcMannschaftsSympathie(national: false) + "";
                            sympathieTrainerPunkteLabel.m_Text = spieler.GetTrainerSymphatie(0) + "";
                        }
                        break;
                }
                famePunkteLabel.m_Text = nutzer.m_Fame + "";
                switch (m_ratModus)
                {
                    case mannschaftsratmodus.verein:
                        eigenschaftenPunkteLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: false) + "";
                        break;
                    case mannschaftsratmodus.nationalteam:
                        eigenschaftenPunkteLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: true) + "";
                        break;
                    case mannschaftsratmodus.popup:
                        // Unlike the value cell above, here a tournament selects the national
                        // traits value in popup mode.
                        if (Game.IstTurnier())
                        {
                            eigenschaftenPunkteLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: true) + "";
                        }
                        else if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                        {
                            eigenschaftenPunkteLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: true) + "";
                        }
                        else
                        {
                            eigenschaftenPunkteLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: false) + "";
                        }
                        break;
                }
                // Weighted points are points * weight / 100. With integer operands the division
                // truncates, for example age points 55 * 10 / 100 = 5.
                spielstaerkeFaktorPunkteLabel.m_Text = (spieler.getStaerke() * spielstaerkeGewichtung / 100) + "";
                alterFaktorPunkteLabel.m_Text = (spieler.getAlterPunkte() * alterGewichtung / 100) + "";
                jahreFaktorPunkteLabel.m_Text = (0 * jahreGewichtung / 100) + "";
                switch (m_ratModus)
                {
                    case mannschaftsratmodus.verein:
                        sympathieMannschaftFaktorPunkteLabel.m_Text = spieler.calcMannschaftsSympathie(national: false) * mannschaftsympathieGewichtung / 100 + "";
                        sympathieTrainerFaktorPunkteLabel.m_Text = spieler.GetTrainerSymphatie(0) * trainerSympathieGewichtung / 100 + "";
                        break;
                    case mannschaftsratmodus.nationalteam:
                        sympathieMannschaftFaktorPunkteLabel.m_Text = spieler.calcMannschaftsSympathie(national: true) * mannschaftsympathieGewichtung / 100 + "";
                        sympathieTrainerFaktorPunkteLabel.m_Text = spieler.GetTrainerSymphatie(1) * trainerSympathieGewichtung / 100 + "";
                        break;
                    case mannschaftsratmodus.popup:
                        if (Game.IstTurnier())
                        {
                            sympathieMannschaftFaktorPunkteLabel.m_Text = spieler.calcMannschaftsSympathie(national: false) * mannschaftsympathieGewichtung / 100 + "";
                            sympathieTrainerFaktorPunkteLabel.m_Text = spieler.GetTrainerSymphatie(0) * trainerSympathieGewichtung / 100 + "";
                        }
                        else if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                        {
                            sympathieMannschaftFaktorPunkteLabel.m_Text = spieler.calcMannschaftsSympathie(national: true) * mannschaftsympathieGewichtung / 100 + "";
                            sympathieTrainerFaktorPunkteLabel.m_Text = spieler.GetTrainerSymphatie(1) * trainerSympathieGewichtung / 100 + "";
                        }
                        else
                        {
                            sympathieMannschaftFaktorPunkteLabel.m_Text = spieler.calcMannschaftsSympathie(national: false) * mannschaftsympathieGewichtung / 100 + "";
                            sympathieTrainerFaktorPunkteLabel.m_Text = spieler.GetTrainerSymphatie(0) * trainerSympathieGewichtung / 100 + "";
                        }
                        break;
                }
                // Fame is divided by 10000. With integer values, fame below 2000 shows 0 at weight
                // 5 (1999 * 5 / 10000 = 0).
                fameFaktorPunkteLabel.m_Text = nutzer.m_Fame * fameGewichtung / 10000 + "";
                switch (m_ratModus)
                {
                    case mannschaftsratmodus.verein:
                        eigenschaftenFaktorPunkteLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: false) * eigenschaftenGewichtung / 100 + "";
                        break;
                    case mannschaftsratmodus.nationalteam:
                        eigenschaftenFaktorPunkteLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: true) * eigenschaftenGewichtung / 100 + "";
                        break;
                    case mannschaftsratmodus.popup:
                        // For weighted traits, popup mode again looks only at the next match and
                        // ignores tournaments.
                        if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                        {
                            eigenschaftenFaktorPunkteLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: true) * eigenschaftenGewichtung / 100 + "";
                        }
                        else
                        {
                            eigenschaftenFaktorPunkteLabel.m_Text = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(national: false) * eigenschaftenGewichtung / 100 + "";
                        }
                        break;
                }
                // The lineup bonus comes from the user's m_TrainingsSpieler. Popup mode uses the
                // national bonus during a tournament or before an international, and the club
                // bonus otherwise.
                switch (m_ratModus)
                {
                    case mannschaftsratmodus.verein:
                        aufstellungsBonusFaktorPunkteLabel.m_Text = nutzer.m_TrainingsSpieler.m_HierachieBonusVerein + "";
                        break;
                    case mannschaftsratmodus.nationalteam:
                        aufstellungsBonusFaktorPunkteLabel.m_Text = nutzer.m_TrainingsSpieler.m_HierachieBonusNational + "";
                        break;
                    case mannschaftsratmodus.popup:
                        if (Game.IstTurnier())
                        {
                            aufstellungsBonusFaktorPunkteLabel.m_Text = nutzer.m_TrainingsSpieler.m_HierachieBonusNational + "";
                        }
                        else if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                        {
                            aufstellungsBonusFaktorPunkteLabel.m_Text = nutzer.m_TrainingsSpieler.m_HierachieBonusNational + "";
                        }
                        else
                        {
                            aufstellungsBonusFaktorPunkteLabel.m_Text = nutzer.m_TrainingsSpieler.m_HierachieBonusVerein + "";
                        }
                        break;
                }
            }
        }
        // Criterion names and tab captions are written whether or not a player exists. The
        // horizontal and vertical menus share their second caption text.
        spielstaerkeLabel.m_Text = Sprache.Text(641);
        alterLabel.m_Text = Sprache.Text(26);
        jahreLabel.m_Text = Sprache.Text(642);
        sympathieMannschaftLabel.m_Text = Sprache.Text(643);
        sympathieTrainerLabel.m_Text = Sprache.Text(178);
        eigenschaftenLabel.m_Text = Sprache.Text(60);
        fameLabel.m_Text = Sprache.Text(204);
        aufstellungsBonusLabel.m_Text = Sprache.Text(1376);
        UnterNaviHori.button[0].m_Text = Sprache.Text(645);
        UnterNaviHori.button[0].m_Ebene = 1;
        UnterNaviHori.button[1].m_Text = Sprache.Text(646);
        UnterNaviHori.button[1].m_Ebene = 1;
        UnterNaviVerti.button[0].m_Text = Sprache.Text(576);
        UnterNaviVerti.button[0].m_Ebene = 1;
        UnterNaviVerti.button[1].m_Text = Sprache.Text(646);
        UnterNaviVerti.button[1].m_Ebene = 1;
    }

    /// <summary>
    /// Each frame first calls GUI_Token.PMatrix(true) and draws the mode's background: the
    /// stretched image in popup mode, a box texture in club mode and nothing in national mode. It
    /// then draws the base screen, the tabs and the active page. Always returns false.
    /// </summary>
    public override bool Paint()
    {
        GUI_Token.PMatrix(true);
        switch (m_ratModus)
        {
            case mannschaftsratmodus.popup:
                PaintStretchBG();
                break;
            case mannschaftsratmodus.verein:
                GUI.DrawTexture(PositionHolder.VereinDialogPos[7], guiToken.WimpelBoxen[3]);
                break;
        }
        PaintScreen();
        PaintNavi();
        PaintMainScreen();
        return false;
    }

    /// <summary>
    /// Only non-negative results count as a choice. A tab different from the current page is passed
    /// to KlickEvent, where 0 and 1 switch pages, and choosing the current tab again does nothing.
    /// </summary>
    public void PaintNavi()
    {
        int auswahl = -1;
        switch (m_ratModus)
        {
            case mannschaftsratmodus.popup:
                auswahl = UnterNaviHori.Paint();
                break;
            case mannschaftsratmodus.verein:
            case mannschaftsratmodus.nationalteam:
                auswahl = UnterNaviVerti.Paint();
                break;
        }
        if (auswahl >= 0 && auswahl != seite)
        {
            KlickEvent(auswahl);
        }
    }

    /// <summary>
    /// Club and national modes draw the half pyramid image and popup mode the full one. Only popup
    /// mode draws the fifth heading.
    /// </summary>
    private void PaintHierachie()
    {
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                GUI.DrawTexture(Positions[18], guiToken.RatPyramideHalb);
                break;
            case mannschaftsratmodus.nationalteam:
                GUI.DrawTexture(Positions[129], guiToken.RatPyramideHalb);
                break;
            case mannschaftsratmodus.popup:
                GUI.DrawTexture(Positions[10], guiToken.RatPyramide);
                break;
        }
        kaptiaenUeberschriftLabel.Paint();
        mannschaftsratUeberschriftLabel.Paint();
        gestandenerSpielerUeberschriftLabel.Paint();
        kameradUeberschriftLabel.Paint();
        if (m_ratModus == mannschaftsratmodus.popup)
        {
            mitlaeuferUeberschriftLabel.Paint();
        }
        // A card whose Paint returns true and that holds a player opens the player info popup for
        // that player. The m_Spieler check keeps cards without a player from opening it.
        if (KapitaenVisitenkarte != null && KapitaenVisitenkarte.Paint() && KapitaenVisitenkarte.m_Spieler != null)
        {
            SpielerinfoDialog.GetInstance().pSpieler = KapitaenVisitenkarte.m_Spieler;
            Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
        }
        for (int i = 0; i < 4; i++)
        {
            if (ratVisitenkarten[i] != null && ratVisitenkarten[i].Paint() && ratVisitenkarten[i].m_Spieler != null)
            {
                SpielerinfoDialog.GetInstance().pSpieler = ratVisitenkarten[i].m_Spieler;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
            }
        }
        for (int j = 0; j < 6; j++)
        {
            if (gestandeneSpielerVisitenkarten[j] != null && gestandeneSpielerVisitenkarten[j].Paint() && gestandeneSpielerVisitenkarten[j].m_Spieler != null)
            {
                SpielerinfoDialog.GetInstance().pSpieler = gestandeneSpielerVisitenkarten[j].m_Spieler;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
            }
        }
        for (int k = 0; k < 10; k++)
        {
            if (kameradVisitenkarten[k] != null && kameradVisitenkarten[k].Paint() && kameradVisitenkarten[k].m_Spieler != null)
            {
                SpielerinfoDialog.GetInstance().pSpieler = kameradVisitenkarten[k].m_Spieler;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
            }
        }
        // All twelve newcomer cards are painted, including the ellipsis card in the last slot.
        for (int l = 0; l < 12; l++)
        {
            if (neulingVisitenkarten[l] != null && neulingVisitenkarten[l].Paint() && neulingVisitenkarten[l].m_Spieler != null)
            {
                SpielerinfoDialog.GetInstance().pSpieler = neulingVisitenkarten[l].m_Spieler;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
            }
        }
    }

    /// <summary>
    /// Draws the two table boxes at the mode's positions and every label of the table. It then
    /// draws either the last action's result dialog or the action menu, depending on the shared
    /// PopUpSichtbar flag.
    /// </summary>
    private void PaintEigeneStellung()
    {
        switch (m_ratModus)
        {
            case mannschaftsratmodus.verein:
                GUI.DrawTexture(Positions[257], guiToken.RatBoxRight);
                GUI.DrawTexture(Positions[259], guiToken.RatBoxLeft);
                break;
            case mannschaftsratmodus.nationalteam:
                GUI.DrawTexture(Positions[258], guiToken.RatBoxRight);
                GUI.DrawTexture(Positions[260], guiToken.RatBoxLeft);
                break;
            case mannschaftsratmodus.popup:
                GUI.DrawTexture(Positions[4], guiToken.RatBoxRight);
                GUI.DrawTexture(Positions[6], guiToken.RatBoxLeft);
                break;
        }
        eigeneStellungLabel.Paint();
        einflussLabel.Paint();
        faktorLabel.Paint();
        wertLabel.Paint();
        gewichtungLabel.Paint();
        punkteLabel.Paint();
        gesamtLabel.Paint();
        gesamtPunkteLabel.Paint();
        eigeneHierachieStufeLabel.Paint();
        spielstaerkeLabel.Paint();
        spielstaerkeGewichtungLabel.Paint();
        spielstaerkeWertLabel.Paint();
        spielstaerkePunkteLabel.Paint();
        spielstaerkeFaktorPunkteLabel.Paint();
        alterLabel.Paint();
        alterGewichtungLabel.Paint();
        alterWertLabel.Paint();
        alterPunkteLabel.Paint();
        alterFaktorPunkteLabel.Paint();
        jahreLabel.Paint();
        jahreGewichtungLabel.Paint();
        jahreWertLabel.Paint();
        jahrePunkteLabel.Paint();
        jahreFaktorPunkteLabel.Paint();
        sympathieMannschaftLabel.Paint();
        sympathieMannschaftGewichtungLabel.Paint();
        sympathieMannschaftWertLabel.Paint();
        sympathieMannschaftPunkteLabel.Paint();
        sympathieMannschaftFaktorPunkteLabel.Paint();
        sympathieTrainerLabel.Paint();
        sympathieTrainerGewichtungLabel.Paint();
        sympathieTrainerWertLabel.Paint();
        sympathieTrainerPunkteLabel.Paint();
        sympathieTrainerFaktorPunkteLabel.Paint();
        eigenschaftenLabel.Paint();
        eigenschaftenGewichtungLabel.Paint();
        eigenschaftenWertLabel.Paint();
        eigenschaftenPunkteLabel.Paint();
        eigenschaftenFaktorPunkteLabel.Paint();
        fameLabel.Paint();
        fameGewichtungLabel.Paint();
        fameWertLabel.Paint();
        famePunkteLabel.Paint();
        fameFaktorPunkteLabel.Paint();
        aufstellungsBonusLabel.Paint();
        aufstellungsBonusFaktorPunkteLabel.Paint();
        // While the result dialog is shown, the action menu is not painted, so no second action
        // can be chosen until a tab switch or closing clears the flag.
        if (PopUpSichtbar)
        {
            dAktion.Paint();
        }
        else
        {
            PaintAktionen();
        }
    }

    /// <summary>
    /// The chosen entry is stored in ButtonSelektiert before KlickEvent(3) runs, because the
    /// handler reads the action through that index.
    /// </summary>
    public void PaintAktionen()
    {
        int auswahl = NaviAktionen.Paint();
        if (auswahl >= 0)
        {
            ButtonSelektiert = auswahl;
            KlickEvent(3);
        }
    }

    /// <summary>
    /// Page 0 draws the pyramid and page 1 the own-standing table, and any other value draws
    /// neither. The exit button exists in every mode but is drawn and checked only in popup mode.
    /// </summary>
    public void PaintMainScreen()
    {
        switch (seite)
        {
            case 0:
                PaintHierachie();
                break;
            case 1:
                PaintEigeneStellung();
                break;
        }
        if (m_ratModus == mannschaftsratmodus.popup && ExitButton.Paint())
        {
            KlickEvent(2);
        }
    }

    /// <summary>
    /// The popup background is stretched over the dialog rectangle Positions[0].
    /// </summary>
    public override void PaintStretchBG()
    {
        GUI.DrawTexture(Positions[0], guiToken.RatBackground);
    }

    /// <summary>
    /// Loads the club team, or the national team when national is true, into the cards. It then
    /// opens the pyramid page with the first vertical tab selected and leaves the horizontal tab
    /// selection unchanged.
    /// </summary>
    public void PrepareMannschaftsrat(bool national = false)
    {
        if (!national)
        {
            FillVisitenkarten(Game.getcurrentPlayer().m_SpielVerein.m_mannschaft);
        }
        else
        {
            FillVisitenkarten(Game.getcurrentPlayer().m_Nationalteam.m_mannschaft);
        }
        seite = 0;
        UnterNaviVerti.m_Sel = 0;
    }

    /// <summary>
    /// Handles the page tabs (0 and 1), closing (2) and running the selected action (3). Any other
    /// code does nothing.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 0:
                seite = 0;
                PopUpSichtbar = false;
                break;
            case 1:
                seite = 1;
                PopUpSichtbar = false;
                break;
            case 2:
                // Closing hides the popup screen and resets the shared flag and every selection,
                // so the next opening starts on the first tab and first action. The page in seite
                // is left as it is; PrepareMannschaftsrat resets it.
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                PopUpSichtbar = false;
                NaviAktionen.m_Sel = 0;
                ButtonSelektiert = 0;
                UnterNaviVerti.m_Sel = 0;
                UnterNaviHori.m_Sel = 0;
                break;
            case 3:
                {
                    // The action is looked up with the same mode rule used to fill the menu, so
                    // ButtonSelektiert indexes the list the buttons came from.
                    NAktionen nAktionen = null;
                    switch (m_ratModus)
                    {
                        case mannschaftsratmodus.verein:
                            nAktionen = NutzerAktionen.instance.m_Aktionen_currentMannschaftsHierachieVerein[ButtonSelektiert];
                            break;
                        case mannschaftsratmodus.nationalteam:
                            nAktionen = NutzerAktionen.instance.m_Aktionen_currentMannschaftsHierachieNational[ButtonSelektiert];
                            break;
                        case mannschaftsratmodus.popup:
                            if (Game.IstTurnier())
                            {
                                nAktionen = NutzerAktionen.instance.m_Aktionen_currentMannschaftsHierachieNational[ButtonSelektiert];
                            }
                            else if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                            {
                                nAktionen = NutzerAktionen.instance.m_Aktionen_currentMannschaftsHierachieNational[ButtonSelektiert];
                            }
                            else
                            {
                                nAktionen = NutzerAktionen.instance.m_Aktionen_currentMannschaftsHierachieVerein[ButtonSelektiert];
                            }
                            break;
                    }
                    // The result dialog receives the mode and the action before the affordability
                    // check, so it holds this action even when the action is refused. It is only
                    // shown after success.
                    Mannschaftsrat_Aktion.GetInstance().InitSchirm(m_ratModus);
                    Mannschaftsrat_Aktion.GetInstance().dieAktion = nAktionen;
                    // Requires a time budget at least as large as the time cost and a balance
                    // strictly greater than the money cost. For example, cost 500 against a
                    // balance of 500 is refused with the money message.
                    if (Game.nutzer[Game.currentPlayer - 1].m_Zeitbudget >= nAktionen.m_Zeitkosten && nAktionen.m_Kosten < Game.nutzer[Game.currentPlayer - 1].m_Konto)
                    {
                        // The result and its probabilities are computed before any time or money
                        // is charged.
                        NAktionResult nAktionResult = Wirk_H.GetResult(nAktionen);
                        Mannschaftsrat_Aktion.GetInstance().dasResult = nAktionResult;
                        Wirk_H.GetWarscheinlichkeiten(nAktionResult);
                        int zeitkosten = nAktionen.m_Zeitkosten;
                        // Time is subtracted as a byte, for example a budget of 10 and a cost of 4
                        // leave 6. The check above keeps the cost within the budget.
                        Game.getcurrentPlayer().m_Zeitbudget -= (byte)zeitkosten;
                        // The spent time and money are logged in the user's schedule for today's
                        // calendar date, under a fixed entry id.
                        Zeiteintrag zeiteintrag = new Zeiteintrag();
                        ushort tag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag;
                        ushort monat = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;
                        ushort jahr = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr;
                        zeiteintrag.initZeiteintrag(1004, zeitkosten, (int)nAktionen.m_Kosten, tag, monat, jahr);
                        Game.nutzer[Game.currentPlayer - 1].m_nutzerZeitplanung.AddEintrag(zeiteintrag);
                        // Money is booked as an expense under the SocialMedia account movement.
                        // The action is then blocked for its m_Zeitsperre under its id.
                        Game.getcurrentPlayer().AusgabenVerrechnen(nAktionen.m_Kosten, Kalkulation.Kontobewegung.SocialMedia, "");
                        Game.getcurrentPlayer().m_Aktionen.AddAktionsSperre(nAktionen.m_id, nAktionen.m_Zeitsperre);
                        // Recalculates the hierarchy of the affected team. In popup mode during a
                        // tournament, both the club and the national team are recalculated.
                        switch (m_ratModus)
                        {
                            case mannschaftsratmodus.verein:
                                Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.calcMannschaftsHierachie();
                                break;
                            case mannschaftsratmodus.nationalteam:
                                Game.getcurrentPlayer().m_Nationalteam.m_mannschaft.calcMannschaftsHierachie();
                                break;
                            case mannschaftsratmodus.popup:
                                if (Game.IstTurnier())
                                {
                                    Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.calcMannschaftsHierachie();
                                    Game.getcurrentPlayer().m_Nationalteam.m_mannschaft.calcMannschaftsHierachie();
                                }
                                else if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                                {
                                    Game.getcurrentPlayer().m_Nationalteam.m_mannschaft.calcMannschaftsHierachie();
                                }
                                else
                                {
                                    Game.getcurrentPlayer().m_SpielVerein.m_mannschaft.calcMannschaftsHierachie();
                                }
                                break;
                        }
                        // SetWirkung runs on the result dialog after the hierarchy is up to date.
                        // The cards are then refilled: the club team in a tournament or before a
                        // club match, the national team before an international.
                        Mannschaftsrat_Aktion.GetInstance().SetWirkung();
                        if (Game.IstTurnier())
                        {
                            FillVisitenkarten(Game.getcurrentPlayer().m_SpielVerein.m_mannschaft);
                        }
                        else if (Game.nutzer[Game.currentPlayer - 1].m_NutzerNextGegner.istLaenderspiel)
                        {
                            FillVisitenkarten(Game.getcurrentPlayer().m_Nationalteam.m_mannschaft);
                        }
                        else
                        {
                            FillVisitenkarten(Game.getcurrentPlayer().m_SpielVerein.m_mannschaft);
                        }
                        // Rebuilds the layout, texts and action menu so that the table and the
                        // button count reflect the new state. The flag that shows the result
                        // dialog is set last.
                        SetSchirm();
                        PopUpSichtbar = true;
                    }
                    else if (Game.nutzer[Game.currentPlayer - 1].m_Zeitbudget < nAktionen.m_Zeitkosten)
                    {
                        if (m_ratModus == mannschaftsratmodus.popup)
                        {
                            Main_Grafik.ShowQuickPop(Sprache.Text(2131), Sprache.Text(2132), Main_Grafik.PopSchirme.MannschaftsratDialog);
                        }
                    }
                    else if (m_ratModus == mannschaftsratmodus.popup)
                    {
                        Main_Grafik.ShowQuickPop(Sprache.Text(1429), Sprache.Text(1430), Main_Grafik.PopSchirme.MannschaftsratDialog);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Rereads the layout file from a folder beside the data path on every call. InitButtons calls
    /// this on every rebuild, so each mode assignment and each successful action reads the file
    /// again.
    /// </summary>
    public void LoadPositons()
    {
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Mannschaftsrat.csv");
    }
}
