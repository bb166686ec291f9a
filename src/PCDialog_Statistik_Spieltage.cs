/*
 * Shows one league matchday's fixtures and results, with the league picked through three linked
 * vertical menus: continent, then nation, then league. GetInstance keeps one static dialog. On
 * first use it registers for repaint events and builds the screen; later calls only refresh the
 * button captions. SetSchirm is the central rebuild: it resolves the selection into a league and
 * matchday, then lays out the headers, the matchday selector, the menus and the fixture table, in
 * that order. Paint rebuilds everything through SetSchirm whenever a menu or the matchday selector
 * reports a change, so all state lives in the selection indices and SelSpieltag.
 */
using UnityEngine;
using UnityEngine.UI;

public class PCDialog_Statistik_Spieltage : PopDialog
{
    /// <summary>
    /// Shared by GetInstance, RePaint and Nullstellen; null means the next GetInstance builds a
    /// fresh dialog.
    /// </summary>
    private static PCDialog_Statistik_Spieltage instance;

    public Button_Menue NaviVertiKontinent;

    public Button_Menue NaviVertiNation;

    public Button_Menue NaviVertiLiga;

    public int ButtonSelektiertLiga;

    public int ButtonSelektiertKontinent;

    public int ButtonSelektiertNation;

    public SpieltagPlan plan;

    public LigaSpieltag pSpieltag;

    public Selectfeld spieltagSel;

    /// <summary>
    /// Zero-based matchday index shown in the table and selector; GetCurrentSpieltag clamps it to
    /// the chosen league's matchday count.
    /// </summary>
    public int SelSpieltag;

    public Label[] Ueber = new Label[3];

    private Nation pNation;

    private Liga pLiga;

    private Kontinent pKontienent;

    /// <summary>
    /// Drops the static dialog so the next GetInstance builds it again, and clears the current
    /// plan.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
        plan.Nullstellen();
    }

    /// <summary>
    /// Builds and wires the dialog only on the first call; later calls just rewrite the menu
    /// captions. The display flags below are reset on every call, whichever branch ran.
    /// </summary>
    public static PCDialog_Statistik_Spieltage GetInstance()
    {
        if (instance == null)
        {
            instance = new PCDialog_Statistik_Spieltage();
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
    /// Resolves the three menu indices into continent, nation, league and matchday, in that order,
    /// since each list comes from the one before. Out-of-range nation or league indices fall back
    /// to 0, in both the field and the menu's m_Sel. This covers the case where a new continent has
    /// fewer nations than the old one.
    /// </summary>
    private void GetCurrentSpieltag()
    {
        pKontienent = Main.instance.GetSpielewelt().m_Kontinente[ButtonSelektiertKontinent];

        if (ButtonSelektiertNation >= pKontienent.m_Nationen.Count)
        {
            ButtonSelektiertNation = 0;
            NaviVertiNation.m_Sel = 0;
        }

        pNation = pKontienent.m_Nationen[ButtonSelektiertNation];

        if (ButtonSelektiertLiga >= pNation.m_Ligen.Count)
        {
            ButtonSelektiertLiga = 0;
            NaviVertiLiga.m_Sel = 0;
        }

        // After the reset above this is true only when the nation has no leagues (Count 0, index
        // 0). The player's own league is then used, with currentPlayer read as one-based.
        if (pNation.m_Ligen.Count <= ButtonSelektiertLiga)
        {
            pLiga = Game.nutzer[Game.currentPlayer - 1].m_Spielliga;
        }
        else
        {
            pLiga = pNation.m_Ligen[ButtonSelektiertLiga];
        }

        // Clamps to the last matchday: with 34 matchdays an index of 40 becomes 33. With no
        // matchdays it becomes -1, which selects the branch below.
        if (SelSpieltag > pLiga.GetSpieltageAnzahl(true, false, false) - 1)
        {
            SelSpieltag = pLiga.GetSpieltageAnzahl(true, false, false) - 1;
        }

        if (SelSpieltag > -1)
        {
            pSpieltag = pLiga.GetSpieltag(SelSpieltag);
        }
        else
        {
            // Falls back to the league's current matchday. Its m_Runde is one-based, so round 5 is
            // stored as index 4. If there is no matchday at all, the index becomes 0.
            pSpieltag = pLiga.GetCurrentSpieltag();

            if (pSpieltag != null)
            {
                SelSpieltag = pSpieltag.m_Runde - 1;
            }
            else
            {
                SelSpieltag = 0;
            }
        }
    }

    /// <summary>
    /// Must run after the selection changes. The labels, selector and menus are created once and
    /// restyled on each call, while the plan is rebuilt from scratch. SetTexte comes last because
    /// it writes into menu buttons that SetNavi has just sized.
    /// </summary>
    public override void SetSchirm()
    {
        GetCurrentSpieltag();

        if (Ueber[0] == null)
        {
            Ueber[0] = new Label();
        }

        Ueber[0].m_Pos = PCDialog.GetInstance().Positions[11];
        Ueber[0].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[0].m_Farbe = Enums.Farbe.weiss;
        Ueber[0].m_Fontgr = 18;
        Ueber[0].m_BGImage = GUI_Token.instance.LabelBG[0];

        if (Ueber[1] == null)
        {
            Ueber[1] = new Label();
        }

        Ueber[1].m_Pos = PCDialog.GetInstance().Positions[12];
        Ueber[1].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[1].m_Farbe = Enums.Farbe.weiss;
        Ueber[1].m_Fontgr = 18;
        Ueber[1].m_BGImage = GUI_Token.instance.LabelBG[0];

        if (Ueber[2] == null)
        {
            Ueber[2] = new Label();
        }

        Ueber[2].m_Pos = PCDialog.GetInstance().Positions[13];
        Ueber[2].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[2].m_Farbe = Enums.Farbe.weiss;
        Ueber[2].m_Fontgr = 18;
        Ueber[2].m_BGImage = GUI_Token.instance.LabelBG[0];

        if (spieltagSel == null)
        {
            spieltagSel = new Selectfeld();
            spieltagSel.m_Ebene = 1;
        }

        // The selector runs from 0 to the last matchday index: 34 matchdays gives 0..33.
        spieltagSel.m_TextAnzahl = pLiga.GetSpieltageAnzahl(true, false, false) - 1;
        spieltagSel.m_MinWert = 0;
        spieltagSel.m_MaxWert = spieltagSel.m_TextAnzahl;
        spieltagSel.m_DeltaWert = 1;
        spieltagSel.m_Intervall = 1;
        spieltagSel.m_Pos = PCDialog.GetInstance().Positions[44];
        spieltagSel.m_Typ = 3;
        spieltagSel.BonusText = Sprache.Text(58);
        spieltagSel.m_Fontgr = 18;
        spieltagSel.mit_Ueberschrift = false;
        spieltagSel.m_Ueberrolllen = true;

        // Keeps the selector value inside its range when SelSpieltag is beyond m_MaxWert.
        if (SelSpieltag < spieltagSel.m_MaxWert)
        {
            spieltagSel.m_Wert = SelSpieltag;
        }
        else
        {
            spieltagSel.m_Wert = spieltagSel.m_MaxWert;
        }

        SetNavi();

        // A new plan is needed on every rebuild because SetTabelle only appends rows. Reusing the
        // old plan would pile the new fixtures on top of the previous ones.
        plan = new SpieltagPlan();
        plan.m_Pos = new Rect(PCDialog.GetInstance().Positions[41]);
        SetTabelle();

        SetTexte();
    }

    /// <summary>
    /// Lays out the three menus side by side. The continent menu is built only once. The nation and
    /// league menus are built or reset on every call, because their button counts depend on the
    /// current continent and nation.
    /// </summary>
    private void SetNavi()
    {
        //Kontinente
        if (NaviVertiKontinent == null)
        {
            NaviVertiKontinent = new Button_Menue(Main.instance.GetSpielewelt().m_Kontinente.Count, false);
            NaviVertiKontinent.m_Startpos = PCDialog.GetInstance().Positions[8];
            NaviVertiKontinent.m_ButtonTyp = 25;
            NaviVertiKontinent.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }

        NaviVertiKontinent.m_AnzahlButtons = Main.instance.GetSpielewelt().m_Kontinente.Count;
        NaviVertiKontinent.m_Abstand = (int)PCDialog.GetInstance().Positions[8].height;
        NaviVertiKontinent.m_Abstand += 2;    //EsWird sonst nicht voll angezeigt
        NaviVertiKontinent.m_Fontgr = 18;
        NaviVertiKontinent.m_Selector = true;
        NaviVertiKontinent.m_ScrollAnzeigeElemente = 6;

        // When every button fits in the visible rows, the button area is widened to the league
        // column's right edge.
        if (NaviVertiKontinent.m_ScrollAnzeigeElemente >= NaviVertiKontinent.m_AnzahlButtons)
        {
            NaviVertiKontinent.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        }

        NaviVertiKontinent.StartB();
        NaviVertiKontinent.m_ScrollAnzeigeElemente = 6;
        NaviVertiKontinent.mitScroll = true;
        NaviVertiKontinent.SetScroll(NaviVertiKontinent.m_ScrollAnzeigeElemente);
        NaviVertiKontinent.m_ScrollPos = PCDialog.GetInstance().Positions[15];
        // The mouse-wheel area spans from the menu's left edge to the right edge of the league
        // column.
        NaviVertiKontinent.m_Scroll.m_MausradPos = NaviVertiKontinent.m_ScrollPos;
        NaviVertiKontinent.m_Scroll.m_MausradPos.xMin = NaviVertiKontinent.m_Startpos.xMin;
        NaviVertiKontinent.m_Scroll.m_MausradPos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        NaviVertiKontinent.m_ScrollTyp = 2;

        // A negative m_Sel is treated as no selection and is moved to the first entry.
        if (NaviVertiKontinent.m_Sel < 0)
        {
            NaviVertiKontinent.m_Sel = 0;
        }

        //Nationen
        if (NaviVertiNation == null)
        {
            NaviVertiNation = new Button_Menue(pKontienent.m_Nationen.Count, false);
        }
        else
        {
            NaviVertiNation.ReSet(pKontienent.m_Nationen.Count, false);
        }

        NaviVertiNation.m_Startpos = PCDialog.GetInstance().Positions[9];
        NaviVertiNation.m_ButtonTyp = 25;
        NaviVertiNation.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        NaviVertiNation.m_AnzahlButtons = pKontienent.m_Nationen.Count;
        NaviVertiNation.m_Abstand = (int)PCDialog.GetInstance().Positions[9].height;
        NaviVertiNation.m_Abstand += 2;    //EsWird sonst nicht voll angezeigt
        NaviVertiNation.m_Fontgr = 18;
        NaviVertiNation.m_Selector = true;
        NaviVertiNation.m_ScrollAnzeigeElemente = 8;

        if (NaviVertiNation.m_ScrollAnzeigeElemente >= NaviVertiNation.m_AnzahlButtons)
        {
            NaviVertiNation.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        }

        NaviVertiNation.StartB();
        NaviVertiNation.m_ScrollAnzeigeElemente = 8;
        NaviVertiNation.mitScroll = true;
        NaviVertiNation.SetScroll(NaviVertiNation.m_ScrollAnzeigeElemente);
        NaviVertiNation.m_ScrollPos = PCDialog.GetInstance().Positions[14];
        NaviVertiNation.m_Scroll.m_MausradPos = NaviVertiNation.m_ScrollPos;
        NaviVertiNation.m_Scroll.m_MausradPos.xMin = NaviVertiNation.m_Startpos.xMin;
        NaviVertiNation.m_Scroll.m_MausradPos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        NaviVertiNation.m_ScrollTyp = 2;

        if (NaviVertiNation.m_Sel < 0)
        {
            NaviVertiNation.m_Sel = 0;
        }

        //Ligen
        if (NaviVertiLiga == null)
        {
            // The nation and league menus take their sizes from pKontienent and pNation, so
            // GetCurrentSpieltag must have run first.
            NaviVertiLiga = new Button_Menue(pNation.m_Ligen.Count, false);
        }
        else
        {
            NaviVertiLiga.ReSet(pNation.m_Ligen.Count, false);
        }

        NaviVertiLiga.m_Startpos = PCDialog.GetInstance().Positions[10];
        NaviVertiLiga.m_ButtonTyp = 25;
        NaviVertiLiga.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        NaviVertiLiga.m_AnzahlButtons = pNation.m_Ligen.Count;
        NaviVertiLiga.m_Abstand = (int)PCDialog.GetInstance().Positions[10].height;
        NaviVertiLiga.m_Abstand += 2;    //EsWird sonst nicht voll angezeigt
        NaviVertiLiga.m_Fontgr = 18;
        NaviVertiLiga.m_Selector = true;
        NaviVertiLiga.m_ScrollAnzeigeElemente = 3;

        // Unlike the other two menus, the league menu is narrowed to the nation column's right
        // edge when it does not fit in its visible rows.
        if (NaviVertiLiga.m_ScrollAnzeigeElemente >= NaviVertiLiga.m_AnzahlButtons)
        {
            NaviVertiLiga.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        }
        else
        {
            NaviVertiLiga.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[9].xMax;
        }

        NaviVertiLiga.StartB();
        NaviVertiLiga.m_ScrollAnzeigeElemente = 3;
        NaviVertiLiga.mitScroll = true;
        NaviVertiLiga.SetScroll(NaviVertiLiga.m_ScrollAnzeigeElemente);
        NaviVertiLiga.m_ScrollPos = PCDialog.GetInstance().Positions[16];
        NaviVertiLiga.m_Scroll.m_MausradPos = NaviVertiLiga.m_ScrollPos;
        NaviVertiLiga.m_Scroll.m_MausradPos.xMin = NaviVertiLiga.m_Startpos.xMin;
        NaviVertiLiga.m_Scroll.m_MausradPos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        NaviVertiLiga.m_ScrollTyp = 2;

        if (NaviVertiLiga.m_Sel < 0)
        {
            NaviVertiLiga.m_Sel = 0;
        }
    }

    /// <summary>
    /// Fills the plan with five columns: home name, home crest, result, away crest and away name.
    /// Crest columns receive the club's crest number as text. With no matchday it returns before
    /// setting the header texts, and Paint then skips the plan.
    /// </summary>
    private void SetTabelle()
    {
        if (pSpieltag == null)
        {
            return;
        }

        Ueber[0].m_Text = Sprache.Text(592);	// continents
        Ueber[1].m_Text = Sprache.Text(593);	// nations
        Ueber[2].m_Text = Sprache.Text(1526);	// leagues
        plan.m_AnzahlSpalten = 5;
        plan.m_SpaltenGroesse[0] = 5;
        plan.m_SpaltenArt[0] = 5;
        plan.m_SpaltenGroesse[1] = 1;
        plan.m_SpaltenArt[1] = 0;
        plan.m_SpaltenGroesse[2] = 1;
        plan.m_SpaltenArt[2] = 1;
        plan.m_SpaltenGroesse[3] = 1;
        plan.m_SpaltenArt[3] = 0;
        plan.m_SpaltenGroesse[4] = 5;
        plan.m_SpaltenArt[4] = 0;
        plan.m_Zeilenabstand = 8;
        plan.m_PadSteuerungan = false;
        plan.m_Pad_makiert = 0;
        // Starts as the number of games; each date row added below raises it by one.
        plan.m_Anzahl = pSpieltag.m_dSpiele.Count;
        plan.m_ScrollAnzeigeElemente = 9;
        plan.SetScroll(plan.m_ScrollAnzeigeElemente);
        plan.m_ScrollScreenPos = new Rect(PCDialog.GetInstance().Positions[43]);
        plan.m_Auswahlbalken_aktiv = false;
        plan.m_ZeilenUeberschrift[0] = Sprache.Text(58);
        plan.m_selektiert = -1;
        plan.keinWahlmoeglich = true;
        plan.m_Typ = 0;
        plan.m_SpaltenInhalt[1] = Tabelle.Inhalt.VereinsWappen;
        plan.m_SpaltenInhalt[3] = Tabelle.Inhalt.VereinsWappen;
        int jahresTag = 0;
        // Sorting by date lets a date row be inserted whenever the day number rises. Games on days
        // 12, 12 and 15 give: date, game, game, date, game, so m_Anzahl becomes 3 + 2 = 5. Games
        // on day 0 get no date row, because jahresTag starts at 0.
        pSpieltag.SortSpieltagDate();

        for (int sp = 0; sp < pSpieltag.m_dSpiele.Count; sp++)
        {
            // Datumstempel ?
            if (pSpieltag.m_dSpiele[sp].jahresTag > jahresTag)
            {
                jahresTag = pSpieltag.m_dSpiele[sp].jahresTag;
                string datum = Main.instance.GetSpielewelt().weltKalender.Jahrestag[pSpieltag.m_dSpiele[sp].jahresTag].GetDatumString(true, false);
                // A date row fills every column and the highlight list, so all lists stay the same
                // length.
                plan.m_Spalten1.Add("S1O2N" + datum);
                plan.m_Spalten2.Add("");
                plan.m_Spalten3.Add("");
                plan.m_Spalten4.Add("");
                plan.m_Spalten5.Add("");
                plan.m_Elementmarkiert.Add(false);
                plan.m_Anzahl++;
            }

            // Heimmannschaft
            plan.m_Spalten1.Add(pSpieltag.m_dSpiele[sp].getHeimMannschaft().m_Verein.m_Name);
            plan.m_Spalten2.Add(pSpieltag.m_dSpiele[sp].getHeimMannschaft().m_Verein.m_WappenNr.ToString());

            // Scheduled games show " - " instead of a score. A bye fills columns 3 to 5 here, and
            // the check below skips the away entries so that no column gets two entries for one
            // row.
            if (pSpieltag.m_dSpiele[sp].m_ArtEnum == LigaSpiel.Spielart.termin ||
                pSpieltag.m_dSpiele[sp].m_ArtEnum == LigaSpiel.Spielart.grobtermin)
            {
                plan.m_Spalten3.Add(" - ");
            }
            else if (pSpieltag.m_dSpiele[sp].m_ArtEnum == LigaSpiel.Spielart.spielfrei)
            {
                plan.m_Spalten3.Add("");
                plan.m_Spalten4.Add("");
                plan.m_Spalten5.Add(Sprache.Text(578));	// "spielfrei");
            }
            else
            {
                plan.m_Spalten3.Add(pSpieltag.m_dSpiele[sp].m_HeimTore + " : " + pSpieltag.m_dSpiele[sp].m_AuswTore);
            }

            if (pSpieltag.m_dSpiele[sp].m_ArtEnum != LigaSpiel.Spielart.spielfrei)
            {
                plan.m_Spalten4.Add(pSpieltag.m_dSpiele[sp].getAuswaertsMannschaft().m_Verein.m_WappenNr.ToString());
                plan.m_Spalten5.Add(pSpieltag.m_dSpiele[sp].getAuswaertsMannschaft().m_Verein.m_Name);
            }

            // Rows involving a user's club, home or away, are highlighted.
            if (pSpieltag.m_dSpiele[sp].getAuswaertsMannschaft().m_Verein.istNutzerVerein() ||
                pSpieltag.m_dSpiele[sp].getHeimMannschaft().m_Verein.istNutzerVerein())
            {
                plan.m_Elementmarkiert.Add(true);
            }
            else
            {
                plan.m_Elementmarkiert.Add(false);
            }
        }

        // Repeats the scroll setup now that m_Anzahl includes the date rows.
        plan.m_ScrollAnzeigeElemente = 9;
        plan.SetScroll(plan.m_ScrollAnzeigeElemente);
        plan.m_ScrollScreenPos = new Rect(PCDialog.GetInstance().Positions[43]);
    }

    /// <summary>
    /// Writes captions into the buttons by index. Each loop runs over the same list that SetNavi
    /// used for that menu's button count.
    /// </summary>
    private void SetTexte()
    {
        for (int i = 0; i < Main.instance.GetSpielewelt().m_Kontinente.Count; i++)
        {
            NaviVertiKontinent.button[i].m_Text = Main.instance.GetSpielewelt().m_Kontinente[i].m_Name;
            NaviVertiKontinent.button[i].m_Ebene = 1;
        }

        for (int i = 0; i < pKontienent.m_Nationen.Count; i++)
        {
            NaviVertiNation.button[i].m_Text = pKontienent.m_Nationen[i].t_Name;
            NaviVertiNation.button[i].m_Ebene = 1;
        }

        for (int i = 0; i < pNation.m_Ligen.Count; i++)
        {
            NaviVertiLiga.button[i].m_Text = pNation.m_Ligen[i].m_Name;
            NaviVertiLiga.button[i].m_Ebene = 1;
        }
    }

    public override bool Paint()
    {
        PaintNavi();

        for (int i = 0; i < 3; i++)
        {
            Ueber[i].Paint();
        }

        // The selector's returned value is compared with the stored matchday. Any difference
        // adopts m_Wert and rebuilds the whole screen for the new matchday.
        if (spieltagSel.Paint() != SelSpieltag)
        {
            SelSpieltag = spieltagSel.m_Wert;
            SetSchirm();
        }

        if (pSpieltag != null)
        {
            plan.Paint();
        }

        return false;
    }

    /// <summary>
    /// A non-negative return from a menu's Paint is taken as a new selection and triggers a full
    /// rebuild. Choosing a continent keeps the old nation and league indices; GetCurrentSpieltag
    /// resets them to 0 if they no longer fit.
    /// </summary>
    public void PaintNavi()
    {
        int rueck = NaviVertiKontinent.Paint();

        if (rueck >= 0)
        {
            ButtonSelektiertKontinent = rueck;
            KlickEvent(rueck);
            SetSchirm();
        }

        rueck = NaviVertiNation.Paint();

        if (rueck >= 0)
        {
            ButtonSelektiertNation = rueck;
            KlickEvent(rueck);
            SetSchirm();
        }

        rueck = NaviVertiLiga.Paint();

        if (rueck >= 0)
        {
            ButtonSelektiertLiga = rueck;
            KlickEvent(rueck);
            SetSchirm();
        }
    }

    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 0:
                break;

            case 1:
                break;

            case 2:
                break;

            case 3:
                break;

            case 4:
                break;

            case 5:
                break;

            case 6:
                break;

            case 7:
                break;

            case 8:
                break;
        }
    }

    /// <summary>
    /// Hooks RePaint to the event manager, so each repaint event runs GetInstance and refreshes the
    /// captions.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += RePaint;
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }

    public static void RePaint()
    {
        GetInstance();
    }
}
