/*
 * Builds and draws a singleton social-media screen for the current player: stat labels and bars,
 * up to five closed sponsor contracts, and a scrolling vertical menu of social-media actions.
 * GetInstance creates the dialog once and registers a repaint handler, and later calls rebuild its
 * content. SetSchirm runs SetLabels, SetTexte, SetSponsoren and SetNaviAkt in that order, because
 * the later steps write into labels the first one creates. Each frame, Paint draws everything and
 * hands input to the action menu only while no popup is shown. A chosen button runs KlickEvent(2),
 * which checks time and money, applies the action, books it and opens the result dialog.
 */
using UnityEngine;

public class iPadDialog_SocialMedia : PopDialog
{
    // Instanz holen
    private static iPadDialog_SocialMedia instance;

    //Spieleraktionen
    public AktionButton_Menue NaviAktionen;

    //der geklickte Button
    public int ButtonSelektiert = 0;

    //welchen Text
    public Label[] Texte = new Label[9];
    /// <summary>
    /// Texte slots 0 to 4 and 7 are stacked rows, while 5, 6 and 8 sit at fixed positions; of
    /// TexteR only slots 0 and 1 get a position and text.
    /// </summary>
    public Label[] TexteR = new Label[7];

    // Sponsoren
    private Label[] SponsorFollower = new Label[5];
    /// <summary>
    /// Parallel arrays where index i is the i-th closed sponsor contract, capped at five; entries
    /// stay null until SetSponsoren reaches that index.
    /// </summary>
    private Label[] SponsorName = new Label[5];
    private Texture2D[] SponsorBild = new Texture2D[5];

    public iPadDialog_SocialMedia()
    {
    }

    /// <summary>
    /// The first call creates the dialog, registers the repaint handler and builds the screen;
    /// later calls rebuild the existing one. The display flags below are reset on every call, so
    /// the dialog never shows portrait, HUD, club, menus or logo.
    /// </summary>
    public static iPadDialog_SocialMedia GetInstance()
    {
        if (iPadDialog_SocialMedia.instance == null) // wenn Instanz noch nicht exisitert, neuen Dialog erstellen
        {
            iPadDialog_SocialMedia.instance = new iPadDialog_SocialMedia();
            iPadDialog_SocialMedia.instance.CheckInEvents();
            iPadDialog_SocialMedia.instance.SetSchirm();
        }
        else // wenn Instanz schon existiert, Inhalt wechseln
        {
            iPadDialog_SocialMedia.instance.SetSchirm();
            iPadDialog_SocialMedia.instance.SetTexte();
        }

        iPadDialog_SocialMedia.instance.mit_Portrait = false;
        iPadDialog_SocialMedia.instance.mit_HUD = false;
        iPadDialog_SocialMedia.instance.mit_WeiterButton = false;

        iPadDialog_SocialMedia.instance.mit_Verein = false;
        iPadDialog_SocialMedia.instance.mit_QuickMenue = false;
        iPadDialog_SocialMedia.instance.mitIconMenue = false;
        iPadDialog_SocialMedia.instance.mit_Logo = false;
        return iPadDialog_SocialMedia.instance;
    }

    /// <summary>
    /// Clearing the menu makes SetNaviAkt construct a new one with fresh start position, button
    /// type and vertical layout instead of reusing the old object.
    /// </summary>
    public void UpdateNaviAkt()
    {
        this.NaviAktionen = (AktionButton_Menue)null;
        this.SetNaviAkt();
    }

    private void SetNaviAkt()
    {
        if (this.NaviAktionen == null)
        {
            // Players are stored zero-based but currentPlayer counts from 1, hence the -1 here and
            // throughout.
            this.NaviAktionen = new AktionButton_Menue(NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.SocialMedia, true));

            this.NaviAktionen.m_Startpos = iPadDialog.Positions[48];
            this.NaviAktionen.m_ButtonTyp = 1;
            this.NaviAktionen.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }

        // The button count is refreshed on every call, even when the existing menu object is
        // reused.
        this.NaviAktionen.AnzahlButtons = NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.SocialMedia, true);

        // Row spacing is the height of position 48 plus a 2-pixel gap, e.g. height 40 gives 42.
        this.NaviAktionen.m_Abstand = (int)iPadDialog.Positions[48].height;
        this.NaviAktionen.m_Abstand += 2; //Zwischenraum
        this.NaviAktionen.m_Fontgr = 18;

        this.NaviAktionen.m_ScrollAnzeigeElemente = 5;
        this.NaviAktionen.m_ScrollPos = iPadDialog.Positions[49];
        this.NaviAktionen.m_Scroll.m_MausradPos = this.NaviAktionen.m_ScrollPos;
        this.NaviAktionen.m_Scroll.m_MausradPos.xMin = this.NaviAktionen.m_Startpos.xMin;
        // The mouse-wheel area spans the scroll rect vertically and the button column
        // horizontally, extended 40 pixels to the right.
        this.NaviAktionen.m_Scroll.m_MausradPos.xMax = this.NaviAktionen.m_Startpos.xMax + 40f;

        this.NaviAktionen.m_ScrollTyp = 2;

        // StartB runs before the scroll is set up and before FuelleNavi writes into the button
        // entries.
        this.NaviAktionen.StartB();
        this.NaviAktionen.mitScroll = true;
        this.NaviAktionen.SetScroll(this.NaviAktionen.m_ScrollAnzeigeElemente);

        // A negative selection is clamped so the first entry counts as selected.
        if (this.NaviAktionen.m_Sel < 0)
        {
            this.NaviAktionen.m_Sel = 0;
        }
        //Rahmen nicht darstellen
        this.NaviAktionen.m_Selector = false;
        this.FuelleNavi();
    }

    private void FuelleNavi()
    {
        // Copies text, time cost and cost (truncated to int) from m_Aktionen_currentSMedia at the
        // same index. This assumes that list holds at least AnzahlButtons entries in the order
        // GetUserAktion counted them.
        for (int i = 0; i < this.NaviAktionen.AnzahlButtons; i++)
        {
            NAktionen naktionen = NutzerAktionen.instance.m_Aktionen_currentSMedia[i];

            this.NaviAktionen.button[i].m_AktionsText = naktionen.m_ButtonText;
            this.NaviAktionen.button[i].m_Zeitaufwand = naktionen.m_Zeitkosten;
            this.NaviAktionen.button[i].m_Kosten = (int)naktionen.m_Kosten;
            this.NaviAktionen.button[i].m_Ebene = 1;
        }
    }

    /// <summary>
    /// SetLabels must run first, since SetTexte assigns text to the Label objects it creates.
    /// </summary>
    public override void SetSchirm()
    {
        this.SetLabels();
        this.SetTexte();
        this.SetSponsoren();
        this.SetNaviAkt();
    }

    public void SetSponsoren()
    {
        // Capped at five to match the array sizes, and contracts beyond the fifth are not shown.
        // PaintSponsoren recomputes the same capped count instead of storing it.
        int Sponsorcount = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.countGeschlosseneSponsorvertraege();
        if (Sponsorcount > 5)
        {
            Sponsorcount = 5;
        }
        for (int i = 0; i < Sponsorcount; i++)
        {
            Sponsorvertrag sv = (Sponsorvertrag)Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getSponsorvertrag(i);
            Sponsor sp = sv.m_Sponsor;

            if (this.SponsorBild[i] == null)
            {
                this.SponsorBild[i] = new Texture2D(1, 1);
            }
            this.SponsorBild[i] = sp.GetBMP();

            if (this.SponsorFollower[i] == null)
            {
                this.SponsorFollower[i] = new Label();
                this.SponsorFollower[i].m_Fontgr = 16;
                this.SponsorFollower[i].m_Farbe = Enums.Farbe.weiss;
                this.SponsorFollower[i].m_Alligment = TextAnchor.MiddleLeft;
            }

            this.SponsorFollower[i].m_Text = sv.getVertragsSocialMediaString();

            if (this.SponsorName[i] == null)
            {
                this.SponsorName[i] = new Label();
                this.SponsorName[i].m_Fontgr = 16;
                this.SponsorName[i].m_Farbe = Enums.Farbe.weiss;
                this.SponsorName[i].m_Alligment = TextAnchor.MiddleLeft;
            }
            this.SponsorName[i].m_Text = sp.m_Name;

        }
    }
    /// <summary>
    /// Draws one row per sponsor, each 70 pixels below the previous one, so the third sponsor sits
    /// 140 pixels below the base positions. The Rects are struct copies, so the shared Positions
    /// entries stay unchanged.
    /// </summary>
    private void PaintSponsoren()
    {
        int Sponsorcount = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.countGeschlosseneSponsorvertraege();
        if (Sponsorcount > 5)
        {
            Sponsorcount = 5;
        }
        Rect BildpPos = iPadDialog.Positions[45];
        Rect NamePos = iPadDialog.Positions[46];
        Rect FollowerPos = iPadDialog.Positions[47];
        for (int i = 0; i < Sponsorcount; i++)
        {
            if (this.SponsorBild[i] != null)
            {
                GUI.DrawTexture(BildpPos, SponsorBild[i]);
            }
            //2. Reihe darunter
            BildpPos.yMin += 70;
            BildpPos.yMax += 70;
            //3. Schrift -- Name
            this.SponsorName[i].m_Pos = NamePos;
            this.SponsorName[i].Paint();

            NamePos.yMin += 70;
            NamePos.yMax += 70;
            //4. Schrift -- Follower

            this.SponsorFollower[i].m_Pos = FollowerPos;
            this.SponsorFollower[i].Paint();

            FollowerPos.yMin += 70;
            FollowerPos.yMax += 70;
        }
    }

    /// <summary>
    /// Texte[0] sits at position 38, and rows 1 to 4 each sit 33 pixels below the previous one with
    /// Texte[0]'s height. Texte[7] takes one more step below row 4, i.e. 165 pixels below row 0.
    /// </summary>
    public void SetLabels()
    {
        for (int i = 0; i < 9; i++)
        {
            if (this.Texte[i] == null)
            {
                this.Texte[i] = new Label();
            }

            this.Texte[i].m_Fontgr = 18;
            this.Texte[i].m_Farbe = Enums.Farbe.weiss;
            this.Texte[i].m_Alligment = TextAnchor.MiddleLeft;
        }

        this.Texte[0].m_Pos = iPadDialog.Positions[38];

        for (int i = 1; i < 5; i++)
        {
            this.Texte[i].m_Pos = this.Texte[i - 1].m_Pos;
            this.Texte[i].m_Pos.yMin += 33f;
            this.Texte[i].m_Pos.yMax = Texte[i].m_Pos.yMin + Texte[0].m_Pos.height;
        }

        this.Texte[7].m_Pos = Texte[4].m_Pos;
        this.Texte[7].m_Pos.yMin += 33f;
        this.Texte[7].m_Pos.yMax = Texte[7].m_Pos.yMin + Texte[0].m_Pos.height;

        // These three labels use fixed positions instead of the stacked layout.
        this.Texte[5].m_Pos = iPadDialog.Positions[40];
        this.Texte[6].m_Pos = iPadDialog.Positions[41];
        this.Texte[8].m_Pos = iPadDialog.Positions[148];

        for (int i = 0; i < 7; i++)
        {
            if (this.TexteR[i] == null)
            {
                this.TexteR[i] = new Label();
            }

            this.TexteR[i].m_Fontgr = 18;
            this.TexteR[i].m_Farbe = Enums.Farbe.weiss;
            this.TexteR[i].m_Alligment = TextAnchor.MiddleRight;
        }

        // TexteR entries 2 to 6 are created and painted but get no position here.
        this.TexteR[0].m_Pos = iPadDialog.Positions[42];
        this.TexteR[1].m_Pos = iPadDialog.Positions[43];
    }

    private void SetTexte()
    {
        // Captions come from the language table by numeric id; Text2 reads a second table.
        this.Texte[0].m_Text = Sprache.Text(184); //"Übersicht Follower"
        this.Texte[1].m_Text = Sprache.Text(204); //"Sympathie Fans"
        this.Texte[2].m_Text = Sprache.Text(748); //"Haterate"
        this.Texte[3].m_Text = Sprache.Text(420); //"Privatsphare"
        this.Texte[4].m_Text = Sprache.Text2(57); //"Angebote:"
        this.Texte[7].m_Text = Sprache.Text(186); //"Glück"
        this.Texte[7].m_Alligment = TextAnchor.MiddleLeft;
        this.Texte[8].m_Text = Sprache.Text(203); //"Privatleben";
        this.Texte[8].m_Alligment = TextAnchor.MiddleLeft;

        this.Texte[5].m_Alligment = TextAnchor.MiddleLeft;
        // Shows the caption followed by the player's post count, which KlickEvent increments on
        // each successful action.
        this.Texte[5].m_Text = Sprache.Text(691) +": "+ Game.nutzer[Game.currentPlayer - 1].m_Posts; //Posts

        // The balance is truncated to int before formatting and gets a euro sign appended.
        this.Texte[6].m_Text = Sprache.Text2(1) + ": " + HF.FormatGTZ((int)Game.nutzer[Game.currentPlayer - 1].m_Konto, 0,false)+ " €"; //"Guthaben"
        this.Texte[6].m_Alligment = TextAnchor.MiddleRight;

        this.TexteR[0].m_Alligment = TextAnchor.MiddleRight;
        // The follower count is multiplied by 1000 before display.
        this.TexteR[0].m_Text = HF.FormatGTZ(Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.getFollowerZahl() * 1000, 0,false);

        this.TexteR[1].m_Text = Game.nutzer[Game.currentPlayer - 1].privatLeben.GetStatus();
    }

    /// <summary>
    /// Always returns false after drawing.
    /// </summary>
    public override bool Paint()
    {
        GUI.DrawTexture(iPadDialog.Positions[36], guiToken.Boxen[7]);
        GUI.DrawTexture(iPadDialog.Positions[37], guiToken.Boxen[6]);

        for (int i = 0; i < 9; i++)
        {
            this.Texte[i].Paint();
        }

        for (int i = 0; i < 7; i++)
        {
            this.TexteR[i].Paint();
        }

        Rect BalkenPos = iPadDialog.Positions[39];//Boxpos --> Textinhalt

        // Fame is cast to int before scaling, so the value is fame/100 rounded down; e.g. 4567
        // gives 456700/10000 = 45. It stays within 0 to 100 only while fame is at most 10000.
        int fansView = (int)Game.nutzer[Game.currentPlayer - 1].m_Fame * 100 / 10000; //nurvon 0-100%
        GBalken.PaintNBalkenmitText(BalkenPos, fansView, 0, 30, fansView + "%");


        (BalkenPos).yMin += 33f;
        (BalkenPos).yMax = BalkenPos.yMin + iPadDialog.Positions[39].height;
        // Each further bar sits 33 pixels below the previous one and keeps the height of position
        // 39; this one shows prestige without a caption.
        GBalken.PaintNBalkenmitText(BalkenPos, Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.m_Prestige, 0, 30, "");


        (BalkenPos).yMin += 33f;
        (BalkenPos).yMax = BalkenPos.yMin + iPadDialog.Positions[39].height;
        // The time budget is halved for the bar length, and the unhalved value is shown as text;
        // e.g. 24 fills to 12 with the caption "24".
        GBalken.PaintNBalkenmitText(BalkenPos, (int)Game.nutzer[Game.currentPlayer - 1].m_Zeitbudget / 2, 0, 30, Game.nutzer[Game.currentPlayer - 1].m_Zeitbudget.ToString());


        // The two happiness bars use their own fixed positions.
        GBalken.PaintNBalkenmitText(iPadDialog.Positions[44], (int)Game.nutzer[Game.currentPlayer - 1].privatLeben.m_Glueckslevel, 0, 30, "");
        GBalken.PaintNBalkenmitText(iPadDialog.Positions[149], Game.nutzer[Game.currentPlayer - 1].privatLeben.m_LPGlueckslevel, 0, 30, "");
        this.PaintSponsoren();

        // While a popup is visible, the action menu is neither drawn nor clickable; a successful
        // KlickEvent sets the flag, so the menu stays hidden until code outside this dialog clears
        // it.
        if (!iPadDialog.PopUpSichtbar)
        {
            this.PaintAktionen();
        }

        return false;
    }

    public void PaintAktionen()
    {
        // Paint returns the index of the clicked button, or a negative value when nothing was
        // clicked.
        int Ausgewaehlt = this.NaviAktionen.Paint();
        if (Ausgewaehlt >= 0)
        {
            this.ButtonSelektiert = Ausgewaehlt;
            this.KlickEvent(2);
        }
    }

    /// <summary>
    /// Only case 2, the action menu click, does anything.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        int num = welches;
        switch (num)
        {
            case 0:
                break;
            case 1:
                break;
            case 2:
                NAktionen aktSM = NutzerAktionen.instance.m_Aktionen_currentSMedia[this.ButtonSelektiert];

                // The result dialog is prepared and given the action before the affordability
                // check, so this happens even when the action is refused.
                iPadDialog_Aktion.GetInstance().hoch = true;
                iPadDialog_Aktion.GetInstance().SetSchirm();
                iPadDialog_Aktion.GetInstance().dieAktion = aktSM;

                // Time must be at least the action's time cost, but money must strictly exceed its
                // cost; e.g. with 500 on the account and cost 500 the action is refused, and if
                // time suffices the money popup follows.
                if (Game.nutzer[Game.currentPlayer - 1].m_Zeitbudget >= aktSM.m_Zeitkosten && (long)aktSM.m_Kosten < Game.nutzer[Game.currentPlayer - 1].m_Konto)
                {
                    //Wirkung berechnen
                    NAktionResult Ergebnis = Wirk_H.GetResult(aktSM);

                    iPadDialog_Aktion.GetInstance().dasResult = Ergebnis;
                    Wirk_H.aktSpieler = Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler;
                    Wirk_H.GetWarscheinlichkeiten(Ergebnis);

                    int zeitkostendesEintrags = aktSM.m_Zeitkosten;
                    // Time is deducted as a byte value.
                    Game.getcurrentPlayer().m_Zeitbudget -= (byte)zeitkostendesEintrags;

                    Zeiteintrag ze = new Zeiteintrag();
                    ushort tag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag;
                    ushort monat = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;
                    ushort jahr = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr;

                    // Books a time entry with code 1003 for today's date. The effect lists are
                    // cleared, then filled in parallel with one type and one degree per effect of
                    // the result.
                    ze.initZeiteintrag(1003, zeitkostendesEintrags, (int)aktSM.m_Kosten, tag, monat, jahr);
                    int anzauswirkungen = 0;
                    ze.WirkungsTyp.Clear();
                    ze.WirkungsGrad.Clear();
                    anzauswirkungen = Ergebnis.m_Wirkung.Count;
                    for (int i = 0; i < anzauswirkungen; i++)
                    {
                        ze.WirkungsTyp.Add((uint)Ergebnis.m_Wirkung[i].m_WirkungsArtEnum);
                        ze.WirkungsGrad.Add((float)Ergebnis.m_Wirkung[i].resultat);
                    }
                    Game.nutzer[Game.currentPlayer - 1].m_nutzerZeitplanung.AddEintrag(ze);

                    //Kosten abziehen
                    Game.getcurrentPlayer().AusgabenVerrechnen(aktSM.m_Kosten, Kalkulation.Kontobewegung.SocialMedia, "");

                    // Blocks this action id for its configured lock time.
                    Game.getcurrentPlayer().m_Aktionen.AddAktionsSperre(aktSM.m_id, aktSM.m_Zeitsperre);
                    Game.getcurrentPlayer().m_Posts++;

                    iPadDialog_Aktion.GetInstance().SetWirkung();
                    // Rebuilds the screen so the new balance, post count and menu show before the
                    // result popup.
                    this.SetSchirm();
                    iPadDialog.PopUpSichtbar = true;

                }
                else if (Game.nutzer[Game.currentPlayer - 1].m_Zeitbudget < aktSM.m_Zeitkosten)
                {
                    // Missing time is reported first; otherwise the only remaining cause is
                    // insufficient money.
                    Main_Grafik.ShowQuickPop(Sprache.Text(2131), Sprache.Text(2132), Main_Grafik.PopSchirme.iPadDialog);
                }
                else
                {
                    Main_Grafik.ShowQuickPop(Sprache.Text(1429), Sprache.Text(1430), Main_Grafik.PopSchirme.iPadDialog);
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Registers the static RePaint; GetInstance calls this only once, when it creates the dialog.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(iPadDialog_SocialMedia.RePaint);
    }

    private void CheckOutEvents()
    {
        // Removes the same static handler that CheckInEvents registered.
        EventManager.RePaint -= new EventManager.RePaintDel(iPadDialog_SocialMedia.RePaint);
    }

    /// <summary>
    /// Has an empty body, so repaint events currently have no effect here.
    /// </summary>
    public static void RePaint()
    {
    }
}
