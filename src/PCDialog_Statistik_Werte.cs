/*
 * Shows ranking tables for 26 statistics, picked from two vertical button menus. NaviVerti's 18
 * buttons map directly to ButtonSelektiert 0–17, which are player rankings, and NaviEuro's 8
 * buttons map to 18–25, which are club rankings. GetCurrentTabelle asks the game world to compute
 * the ranking for the current index. SetSchirm then lays out the menus, header labels and the
 * empty-list label, and fills either the player table (SetTabelle) or the club table
 * (SetTabelleTeam) from the world's lists. PaintNavi turns a click into a new index and rebuilds
 * the screen. One static instance is created lazily by GetInstance and refreshed through the
 * RePaint event.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class PCDialog_Statistik_Werte : PopDialog
{
    /// <summary>
    /// Single shared dialog object; GetInstance creates it on first use and Nullstellen sets it
    /// back to null so the next GetInstance builds a fresh one.
    /// </summary>
    private static PCDialog_Statistik_Werte instance  = null;
    
    /// <summary>
    /// Player-statistic menu; its button index equals ButtonSelektiert for values 0 to 17.
    /// </summary>
    public Button_Menue NaviVerti = null;//18
    /// <summary>
    /// Club-statistic menu; its button index is ButtonSelektiert minus 18, so button 3 here means
    /// ButtonSelektiert 21.
    /// </summary>
    public Button_Menue NaviEuro = null;//8

    /// <summary>
    /// Combined selection 0–25: 0 is top players, 1 golden shoe, 2–17 call
    /// CalcStatistik(ButtonSelektiert - 2), and 18–25 call CalcMannschaftStatistik(ButtonSelektiert
    /// - 18). Every branch below splits on the threshold 18.
    /// </summary>
    public int ButtonSelektiert = 0;
    /// <summary>
    /// Player table, filled and painted only while ButtonSelektiert is below 18; TeamTab takes over
    /// from 18 upwards.
    /// </summary>
    public SpielerKlickTabelle tab  = null;
    /// <summary>
    /// Painted over whichever table is active when that table ends up with zero rows.
    /// </summary>
    public Label keinEintrag = null;
    private Nation pNation = null;
    private Liga pLiga = null;

    public Tabelle TeamTab = null;

    /// <summary>
    /// Header labels; Ueber[0] is painted above NaviVerti and Ueber[1] above NaviEuro, and their
    /// texts are set in SetTexte.
    /// </summary>
    public Label[] Ueber = new Label[3];
    /// <summary>
    /// Does no setup itself; GetInstance follows construction with CheckInEvents and SetSchirm,
    /// which builds all controls.
    /// </summary>
    public PCDialog_Statistik_Werte()
    {

    }



    /// <summary>
    /// Clears the static reference and the rows of both tables; the next GetInstance call then
    /// creates and lays out a new dialog.
    /// </summary>
    public  void Nullstellen()
    {
        instance = null;
        tab.Nullstellen();
        TeamTab.Nullstellen();

    }
    /// <summary>
    /// The first call constructs the dialog, subscribes it to RePaint and builds the screen with
    /// repaint false, so both menus start at button 0. Later calls keep the layout and current
    /// selection and only reassign button and header texts. The PopDialog frame flags are reset on
    /// every call.
    /// </summary>
    public static PCDialog_Statistik_Werte GetInstance()
    {
        if (instance == null)
        {
            instance = new PCDialog_Statistik_Werte();
            instance.CheckInEvents();
            instance.SetSchirm(false);
        }
        else
        {
            instance.SetTexte();
        }
        // These switches are forced to false on every access, so no caller can leave them on for
        // this dialog.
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
    /// Runs the world calculation that matches ButtonSelektiert; SetTabelle and SetTabelleTeam then
    /// read the resulting lists. An index outside 0–25 triggers no calculation.
    /// </summary>
    private void GetCurrentTabelle()
    {
        // currentPlayer is 1-based, so player 1 is stored at nutzer[0].
        pNation = Game.nutzer[Game.currentPlayer - 1].m_Spielnation;
        pLiga = Game.nutzer[Game.currentPlayer - 1].m_Spielliga;

        if (ButtonSelektiert == 0)
        {
            // Top-player and golden-shoe rankings are requested for 100 entries, which matches the
            // 100-row cap in SetTabelle.
            Welt_H.CalcTopSpieler(100, Main.instance.GetSpielewelt(),false);
        }
        else if (ButtonSelektiert == 1)
        {
            Welt_H.CalcGoldenerSchuh(100, Main.instance.GetSpielewelt(),false);
        }
        else if (ButtonSelektiert == 2)
        {
            // From here to index 17 the statistic number is ButtonSelektiert minus 2; for example
            // index 9 requests CalcStatistik(7).
            Main.instance.GetSpielewelt().CalcStatistik(0);
        }
        else if (ButtonSelektiert == 3)
        {
            Main.instance.GetSpielewelt().CalcStatistik(1);
        }
        else if (ButtonSelektiert == 4)
        {
            Main.instance.GetSpielewelt().CalcStatistik(2);
        }
        else if (ButtonSelektiert == 5)
        {
            Main.instance.GetSpielewelt().CalcStatistik(3);
        }
        else if (ButtonSelektiert == 6)
        {
            Main.instance.GetSpielewelt().CalcStatistik(4);
        }
        else if (ButtonSelektiert == 7)
        {
            Main.instance.GetSpielewelt().CalcStatistik(5);
        }
        else if (ButtonSelektiert == 8)
        {
            Main.instance.GetSpielewelt().CalcStatistik(6);
        }
        else if (ButtonSelektiert == 9)
        {
            Main.instance.GetSpielewelt().CalcStatistik(7);
        }
        else if (ButtonSelektiert == 10)
        {
            Main.instance.GetSpielewelt().CalcStatistik(8);
        }
        else if (ButtonSelektiert == 11)
        {
            Main.instance.GetSpielewelt().CalcStatistik(9);
        }
        else if (ButtonSelektiert == 12)
        {
            Main.instance.GetSpielewelt().CalcStatistik(10);
        }
        else if (ButtonSelektiert == 13)
        {
            Main.instance.GetSpielewelt().CalcStatistik(11);
        }
        else if (ButtonSelektiert == 14)
        {
            Main.instance.GetSpielewelt().CalcStatistik(12);
        }
        else if (ButtonSelektiert == 15)
        {
            Main.instance.GetSpielewelt().CalcStatistik(13);
        }
        else if (ButtonSelektiert == 16)
        {
            Main.instance.GetSpielewelt().CalcStatistik(14);
        }
        else if (ButtonSelektiert == 17)
        {
            Main.instance.GetSpielewelt().CalcStatistik(15);
        }
        else if (ButtonSelektiert == 18)
        {
            // Club statistics start at index 18 and use ButtonSelektiert minus 18, so index 25
            // requests CalcMannschaftStatistik(7).
            Main.instance.GetSpielewelt().CalcMannschaftStatistik(0);
        }
        else if (ButtonSelektiert == 19)
        {
            Main.instance.GetSpielewelt().CalcMannschaftStatistik(1);
        }
        else if (ButtonSelektiert == 20)
        {
            Main.instance.GetSpielewelt().CalcMannschaftStatistik(2);
        }
        else if (ButtonSelektiert == 21)
        {
            Main.instance.GetSpielewelt().CalcMannschaftStatistik(3);
        }
        else if (ButtonSelektiert == 22)
        {
            Main.instance.GetSpielewelt().CalcMannschaftStatistik(4);
        }
        else if (ButtonSelektiert == 23)
        {
            Main.instance.GetSpielewelt().CalcMannschaftStatistik(5);
        }
        else if (ButtonSelektiert == 24)
        {
            Main.instance.GetSpielewelt().CalcMannschaftStatistik(6);
        }
        else if (ButtonSelektiert == 25)
        {
            Main.instance.GetSpielewelt().CalcMannschaftStatistik(7);
        }
    }
    /// <summary>
    /// Sets the selector flag on only the menu that owns the current index. At 17, NaviVerti is on
    /// and NaviEuro is off; at 18 it is the other way round.
    /// </summary>
    void SetSelector()
    {
        if(NaviVerti != null)
        {
            if(ButtonSelektiert > 17)
            {
                NaviVerti.m_Selector = false;
            }
            else
			{
                NaviVerti.m_Selector = true;
            }
        }

        if (NaviEuro != null)
        {
            if (ButtonSelektiert < 18 )
            {
                NaviEuro.m_Selector = false;
            }
            else
            {
                NaviEuro.m_Selector = true;
            }
        }
    }
    /// <summary>
    /// Builds or re-lays out every control and then fills the active table. With repaint false, a
    /// menu that has no selection (m_Sel below 0) starts at button 0. With repaint true, which is
    /// the path after a click, the owning menu's m_Sel is synced to ButtonSelektiert.
    /// GetCurrentTabelle runs first so that the table fill reads freshly computed lists.
    /// </summary>
    public void SetSchirm(bool repaint = false)
    {
        GetCurrentTabelle();

        if (keinEintrag == null)
        {
            keinEintrag  = new Label();
        }
        keinEintrag.m_Pos = PCDialog.GetInstance().Positions[7];
        keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
        keinEintrag.m_Farbe = Enums.Farbe.schwarz;
        keinEintrag.m_Fontgr = 20;
        keinEintrag.m_Text = Sprache.Text(571);


        // Created only once; its position and type survive later calls, while the settings below
        // are reapplied every time.
        if (NaviVerti == null)
        {
            NaviVerti = new Button_Menue(18, false);
            NaviVerti.m_Startpos = PCDialog.GetInstance().Positions[90];
            NaviVerti.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
            NaviVerti.m_ButtonTyp = 25;
            NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        // m_Abstand is reset from the row height on each call, so the +2 steps never pile up
        // across calls. With a height of 30, the first StartB uses 32 and the second uses 34.
        NaviVerti.m_AnzahlButtons = 18;
        NaviVerti.m_Abstand = (int)PCDialog.GetInstance().Positions[90].height;
        NaviVerti.m_Abstand = NaviVerti.m_Abstand + 2;
        NaviVerti.m_Fontgr = 18;
        NaviVerti.StartB();
        // A negative m_Sel means no button is chosen yet. On a repaint after a club-menu click,
        // this menu's m_Sel is left as it was, and SetSelector only hides its selector.
        if (NaviVerti.m_Sel < 0 && repaint == false)
        {
            NaviVerti.m_Sel = 0;
        }
        else if (repaint == true && ButtonSelektiert < 18)
        {
            NaviVerti.m_Sel = ButtonSelektiert;
        }
        // Menus are set up in sequence, so NaviEuro may still hold the previous call's state here;
        // SetSelector runs again after NaviEuro is configured.
        SetSelector();
        NaviVerti.m_Abstand = NaviVerti.m_Abstand + 2;
        NaviVerti.m_Fontgr = 18;
        NaviVerti.m_ScrollAnzeigeElemente = 14;

        // With 14 visible elements and 18 buttons, the else branch is taken, so the menu's right
        // edge comes from Positions[99] rather than Positions[10].
        if (NaviVerti.m_ScrollAnzeigeElemente >= NaviVerti.m_AnzahlButtons)
        {
            NaviVerti.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        }
        else
        {
            NaviVerti.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[99].xMax;
        }
        // StartB runs again so the buttons are laid out with the changed spacing and right edge.
        NaviVerti.StartB();

        NaviVerti.m_ScrollAnzeigeElemente = 14;
        NaviVerti.mitScroll = true;
        NaviVerti.SetScroll(NaviVerti.m_ScrollAnzeigeElemente);
        NaviVerti.m_ScrollPos = PCDialog.GetInstance().Positions[100];
        // The mouse-wheel area copies the scroll rectangle and then starts it at the menu's left
        // edge, so it covers the buttons as well as the scroll area.
        NaviVerti.m_Scroll.m_MausradPos = NaviVerti.m_ScrollPos;
        NaviVerti.m_Scroll.m_MausradPos.xMin = NaviVerti.m_Startpos.xMin;
        NaviVerti.m_Scroll.KlickIntervall = 0.5f;
        NaviVerti.m_ScrollTyp = 2;


        if (NaviEuro == null)
        {
            NaviEuro = new Button_Menue(1, false);
            NaviEuro.m_Startpos = PCDialog.GetInstance().Positions[101];
            NaviEuro.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
            NaviEuro.m_ButtonTyp = 25;
            NaviEuro.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        // Eight club buttons with 6 visible, so this menu also scrolls and also uses the narrower
        // Positions[99] edge.
        NaviEuro.m_AnzahlButtons = 8;
        NaviEuro.m_Abstand = (int)PCDialog.GetInstance().Positions[101].height;
        NaviEuro.m_Abstand = NaviEuro.m_Abstand + 2;
        NaviEuro.m_Fontgr = 18;
        NaviEuro.StartB();
        if (NaviEuro.m_Sel < 0 && repaint == false)
        {
            NaviEuro.m_Sel = 0;
        }
        else if (repaint == true && ButtonSelektiert > 17)
        {
            // Converts the combined index back to this menu's own button: ButtonSelektiert 20
            // selects NaviEuro button 2.
            NaviEuro.m_Sel = ButtonSelektiert- 18;
        }
        SetSelector();

        NaviEuro.m_ScrollAnzeigeElemente = 6;

        if (NaviEuro.m_ScrollAnzeigeElemente >= NaviEuro.m_AnzahlButtons)
        {
            NaviEuro.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        }
        else
        {
            NaviEuro.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[99].xMax;
        }
        NaviEuro.StartB();

        NaviEuro.m_ScrollAnzeigeElemente = 6;
        NaviEuro.mitScroll = true;
        NaviEuro.SetScroll(NaviEuro.m_ScrollAnzeigeElemente);
        NaviEuro.m_ScrollPos = PCDialog.GetInstance().Positions[102];
        NaviEuro.m_Scroll.m_MausradPos = NaviEuro.m_ScrollPos;
        NaviEuro.m_Scroll.m_MausradPos.xMin = NaviEuro.m_Startpos.xMin;
        NaviEuro.m_Scroll.KlickIntervall = 0.5f;
        NaviEuro.m_ScrollTyp = 2;





        // Both tables and keinEintrag share Positions[7]. new Rect gives each table its own copy
        // of the rectangle, and Paint draws only one table at a time.
        if (tab == null)
        {
            tab = new SpielerKlickTabelle();
        }
        tab.m_Pos = new Rect(PCDialog.GetInstance().Positions[7]);


        if (TeamTab == null)
        {
            TeamTab = new Tabelle();
        }
        TeamTab.m_Pos = new Rect(PCDialog.GetInstance().Positions[7]);


        // Each header label is created once and gets its position, style and background again on
        // every layout.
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
        Ueber[1].m_Pos = PCDialog.GetInstance().Positions[103];
        Ueber[1].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[1].m_Farbe = Enums.Farbe.weiss;
        Ueber[1].m_Fontgr = 18;
        Ueber[1].m_BGImage = GUI_Token.instance.LabelBG[0];


        if (Ueber[2] == null)
        {
            Ueber[2] = new Label();
        }
        Ueber[2].m_Pos = PCDialog.GetInstance().Positions[98];
        Ueber[2].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[2].m_Farbe = Enums.Farbe.weiss;
        Ueber[2].m_Fontgr = 18;
        Ueber[2].m_BGImage = GUI_Token.instance.LabelBG[0];

        // Only the table that will be painted is refilled; the other keeps its old rows until it
        // becomes active again.
        if (ButtonSelektiert < 18)
        {
            SetTabelle();
        }
        else
        {
            SetTabelleTeam();
        }
        // Runs after both menus are built, because it writes into their button arrays.
        SetTexte();
    }
    /// <summary>
    /// Fills the four-column club table (rank, crest, name, value) from the world's m_TeamStatistik
    /// list, up to 100 rows. The value column depends on ButtonSelektiert 18–25.
    /// </summary>
    private void SetTabelleTeam()
    {
        List<Verein> Liste = null;

        Liste = Main.instance.GetSpielewelt().m_TeamStatistik;


        // Rows are appended with Add below, so clearing first keeps the rows of the previous
        // selection from piling up.
        TeamTab.Nullstellen();

        // Per-column size and kind values for the four columns; column 1 is rendered as a club
        // crest from the crest number stored in m_Spalten2.
        TeamTab.m_AnzahlSpalten = 4;

        TeamTab.m_SpaltenGroesse[0] = 2;
        TeamTab.m_SpaltenArt[0] = 1;
        TeamTab.m_SpaltenGroesse[1] = 1;
        TeamTab.m_SpaltenArt[1] = 0;
        TeamTab.m_SpaltenGroesse[2] = 11;
        TeamTab.m_SpaltenArt[2] = 4;
        TeamTab.m_SpaltenGroesse[3] = 6;
        TeamTab.m_SpaltenArt[3] = 3;

        TeamTab.m_PadSteuerungan = false;
        TeamTab.m_Pad_makiert = 0;
        // Row count is min(100, list size): 37 clubs give 37 rows and 250 give 100. An empty list
        // gives 0 rows, and Paint then shows keinEintrag.
        TeamTab.m_Anzahl = 100;
        if (Liste.Count < TeamTab.m_Anzahl)
        {
            TeamTab.m_Anzahl = Liste.Count;
        }

        TeamTab.m_ScrollAnzeigeElemente = 18;
        TeamTab.SetScroll(TeamTab.m_ScrollAnzeigeElemente);
        TeamTab.m_Auswahlbalken_aktiv = false;
        TeamTab.m_Ueberschrift[0] = Sprache.Text(579);
        TeamTab.m_Ueberschrift[1] = "";
        TeamTab.m_Ueberschrift[2] = Sprache.Text(589);

        // Selections 23–25 have their own value header; 18–22 all share text 27.
        if (ButtonSelektiert == 23)
        {
            TeamTab.m_Ueberschrift[3] = Sprache.Text(26);
        }
        else if(ButtonSelektiert == 24)
        {
            TeamTab.m_Ueberschrift[3] = Sprache.Text(1297);
        }
        else if (ButtonSelektiert == 25)
        {
            TeamTab.m_Ueberschrift[3] = Sprache.Text(184);
        }
        else if (ButtonSelektiert >= 18)
        {
            TeamTab.m_Ueberschrift[3] = Sprache.Text(27);
        }

        TeamTab.m_selektiert = -1;
        TeamTab.keinWahlmoeglich = true;
        TeamTab.mitRahmen = false;
        TeamTab.m_Typ = 0;
        TeamTab.m_SpaltenInhalt[1] = Tabelle.Inhalt.VereinsWappen;


        // Rank column counts from 1, and the first row gets colour status 1 while all others get
        // 5.
        for (int j = 0; j < TeamTab.m_Anzahl; j++)
        {
            TeamTab.m_Spalten1.Add((j + 1).ToString());

            if (j == 0)
            {
                TeamTab.m_ZeilenFarbStatus.Add(1);
            }
            else
            {
                TeamTab.m_ZeilenFarbStatus.Add(5);
            }
            Verein verein = null;

            verein = Liste[j];
            // Runs on each club's co-trainer before any of that club's values are read in this
            // iteration.
            verein.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(false, false,0);
            TeamTab.m_Spalten2.Add(verein.m_WappenNr.ToString());
            TeamTab.m_Spalten3.Add(verein.GetNamenKurz(20));
            if (ButtonSelektiert == 18)
            {

                // One decimal place via {0:F1}, so an average of 74.25 shows as 74.3 (the decimal
                // separator follows the current culture).
                string wert = string.Format("{0:F1}", verein.m_mannschaft.GetStaerkeDurchschnitt());
                TeamTab.m_Spalten4.Add(wert);
            }

            else if (ButtonSelektiert == 19)
            {

                string wert = string.Format("{0:F1}", verein.m_mannschaft.GetStaerkeDurchschnittAbwehr());
                TeamTab.m_Spalten4.Add(wert);
            }

            else if (ButtonSelektiert == 20)
            {

                string wert = string.Format("{0:F1}", verein.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittMittelfeld());
                TeamTab.m_Spalten4.Add(wert);
            }

            else if (ButtonSelektiert == 21)
            {

                string wert = string.Format("{0:F1}", verein.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittSturm());
                TeamTab.m_Spalten4.Add(wert);
            }
            else if (ButtonSelektiert == 22)
            {

                string wert = string.Format("{0:F1}", verein.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittTW());
                TeamTab.m_Spalten4.Add(wert);
            }
            else if (ButtonSelektiert == 23)
            {

                string wert = string.Format("{0:F1}", verein.m_mannschaft.GetAlterDurchschnitt());
                TeamTab.m_Spalten4.Add(wert);
            }

            else if (ButtonSelektiert == 24)
            {
                // The float cast comes before the division, so the result keeps its fraction.
                // 12,500,000 becomes 12.5 and shows as "12.50" followed by text 1375.
                float Wert = (float)verein.m_mannschaft.GetMarktwertGesamt() / 1000000;
                string f = string.Format("{0:F2}", Wert) + " " + Sprache.Text(1375);
                TeamTab.m_Spalten4.Add(f);
            }
            else if (ButtonSelektiert == 25)
            {
                // The total is divided by 100 and shown with two decimals, so 2345 becomes
                // "23.45", followed by two spaces and text 1375.
                float Wert = (float)verein.m_mannschaft.GetFollowerGesamt() / 100;
                string f = string.Format("{0:F2}", Wert);
                f = f + "  "+Sprache.Text(1375);
                TeamTab.m_Spalten4.Add(f);
            }
        }
    }
    /// <summary>
    /// Fills the five-column player table (rank, crest, player, club, value). Index 0 reads the
    /// world's top players, 1 reads the current player's continent golden-shoe list, and 2–17 read
    /// the shared m_Statistik list. SetSchirm only calls this for values below 18, so one of these
    /// lists is always chosen there.
    /// </summary>
    void SetTabelle()
    {

        List<Spieler> Liste = null;

        if (ButtonSelektiert == 0)
        {
            Liste = Main.instance.GetSpielewelt().m_TopSpieler;
        }
        else if (ButtonSelektiert == 1)
        {
            Liste = Game.getcurrentPlayer().m_Spielkontinent.m_GoldenerSchuh;
        }
        else if (ButtonSelektiert >= 2 && ButtonSelektiert <= 17)
        {
            Liste = Main.instance.GetSpielewelt().m_Statistik;
        }


        // Clearing is required because every column is appended with Add.
        tab.Nullstellen();
        tab.m_AnzahlSpalten = 5;

        tab.m_SpaltenGroesse[0] = 2;
        tab.m_SpaltenArt[0] = 1;
        tab.m_SpaltenGroesse[1] = 2;
        tab.m_SpaltenGroesse[2] = 12;
        tab.m_SpaltenArt[2] = 4;
        tab.m_SpaltenGroesse[3] = 11;
        tab.m_SpaltenArt[3] = 4;
        tab.m_SpaltenGroesse[4] = 4;
        tab.m_SpaltenArt[4] = 3;
        
        tab.m_PadSteuerungan = false;
        tab.m_Pad_makiert = 0;
        // Same 100-row cap as the club table: the row count is the smaller of 100 and the list
        // size.
        tab.m_Anzahl = 100;
        if (Liste.Count < tab.m_Anzahl)
        {
            tab.m_Anzahl = Liste.Count;
        }

        tab.m_ScrollAnzeigeElemente = 18;
        tab.SetScroll(tab.m_ScrollAnzeigeElemente);
        tab.m_Auswahlbalken_aktiv = false;
        tab.m_Ueberschrift[0] = Sprache.Text(579);
        tab.m_Ueberschrift[1] = "";
        tab.m_Ueberschrift[2] = Sprache.Text(589);
        tab.m_Ueberschrift[3] = Sprache.Text(125);


        // Header of the value column. Indices 0, 9–15 and 17 share text 27; the other indices have
        // their own text.
        if (ButtonSelektiert == 0)
        {
            tab.m_Ueberschrift[4] = Sprache.Text(27);
        }
        else if (ButtonSelektiert == 1)
        {
            tab.m_Ueberschrift[4] = Sprache.Text(1214);
        }
        else if (ButtonSelektiert == 2)
        {
            tab.m_Ueberschrift[4] = Sprache.Text(385);
        }
        else if (ButtonSelektiert == 3)
        {
            tab.m_Ueberschrift[4] = Sprache.Text(1369);
        }
        else if (ButtonSelektiert == 4)
        {
            tab.m_Ueberschrift[4] = Sprache.Text(1373);
        }
        else if (ButtonSelektiert == 5)
        {
            tab.m_Ueberschrift[4] = Sprache.Text(969);
        }
        else if (ButtonSelektiert == 6)
        {
            tab.m_Ueberschrift[4] = Sprache.Text(1374);
        }
        else if (ButtonSelektiert == 7)
        {
            tab.m_Ueberschrift[4] = Sprache.Text(184);
        }
        else if (ButtonSelektiert == 8)
        {
            tab.m_Ueberschrift[4] = Sprache.Text(748);
        }
        else if (ButtonSelektiert >= 9 && ButtonSelektiert <= 15)
        {
            tab.m_Ueberschrift[4] = Sprache.Text(27);
        }
        else if (ButtonSelektiert == 16)
        {
            tab.m_Ueberschrift[4] = Sprache.Text(637);
        }
        else if (ButtonSelektiert == 17)
        {
            tab.m_Ueberschrift[4] = Sprache.Text(27);
        }

        tab.m_selektiert = -1;
        tab.keinWahlmoeglich = true;
        tab.mitRahmen = false;
        tab.m_Typ = 0;
        // Column 2 (the player name) is the clickable column; m_Spieler is the player list the
        // clickable table is given.
        tab.m_klickbareSpalte = 2;
        tab.m_SpaltenInhalt[1] = Tabelle.Inhalt.VereinsWappen;
        

        for (int j = 0; j < tab.m_Anzahl; j++)
        {
            tab.m_Spalten1.Add((j + 1).ToString());
            if (j == 0)
            {
                tab.m_ZeilenFarbStatus.Add(1);
            }
            else
            {
                tab.m_ZeilenFarbStatus.Add(5);
            }
           
            Verein verein = null;
            Spieler spi = null;

            // m_Anzahl never exceeds Liste.Count, so for every row drawn this test holds.
            if (Liste.Count > j)
            {
                spi = Liste[j];

                // A negative team id means the player has no club: crest and club cells get empty
                // strings so all columns keep the same length, and the player is not added to
                // m_Spieler.
                if (spi.m_MannschaftsID >= 0)
                {
                    // The id is narrowed to UInt16 for the lookup. If no club is found, the crest
                    // and club cells are left empty, but the player is still added to m_Spieler.
                    verein = Welt_Search.getVereinMitUID((UInt16)spi.m_MannschaftsID);
                    if (verein == null)
                    {
                        tab.m_Spalten2.Add("");
                        tab.m_Spalten4.Add("");
                    }
                    else
                    {
                        tab.m_Spalten2.Add(verein.m_WappenNr.ToString());
                        tab.m_Spalten4.Add(verein.GetNamenKurz(20));
                    }

                    tab.m_Spieler.Add(spi);
                }
                else
                {
                    tab.m_Spalten2.Add("");
                    tab.m_Spalten4.Add("");
                }
                // Player names are shortened to 20 characters, matching the club-name limit.
                tab.m_Spalten3.Add(spi.GetNameGekuerzt(20, false));

                if (ButtonSelektiert == 0)
                {
                    tab.m_Spalten5.Add(spi.m_Staerke.ToString());
                }
                else if (ButtonSelektiert == 1)
                {
                    float Zahl = spi.GetGoldeneSchuhPunkte();
                    string f = string.Format("{0:F1}", Zahl);
                    tab.m_Spalten5.Add(f);
                }
                else if (ButtonSelektiert == 2)
                {
                    tab.m_Spalten5.Add(spi.GetAlter().ToString());
                }
                else if (ButtonSelektiert == 3)
                {
                    // The scorer-point call gets 1 in tournament mode and 0 otherwise.
                    int SaisonspielZahl = 0;
                    if (Game.IstTurnier())
                    {
                        SaisonspielZahl = 1;
                    }

                    tab.m_Spalten5.Add(spi.stats.GetScorerPunkte(SaisonspielZahl).ToString());

                }
                else if (ButtonSelektiert == 4)
                {
                    tab.m_Spalten5.Add(spi.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schnelligkeit).ToString());
                }
                else if (ButtonSelektiert == 5)
                {
                    string Zahl = string.Format("{0:F1}", spi.stats.GetNotenschnitt());
                    tab.m_Spalten5.Add(Zahl);
                }
                else if (ButtonSelektiert == 6)
                {
                    tab.m_Spalten5.Add(spi.m_Koerpergroesse.ToString());
                }
                else if (ButtonSelektiert == 7)
                {
                    // The stored follower value is shown as is with a K suffix, so 250 appears as
                    // "250K".
                    tab.m_Spalten5.Add(spi.m_FollowerTSD.ToString()+ "K");
                }
                else if (ButtonSelektiert == 8)
                {
                    //prestige
                    tab.m_Spalten5.Add(spi.m_Prestige.ToString());
                }
                else if (ButtonSelektiert == 9)
                {
                    tab.m_Spalten5.Add(spi.getTrainingswert(TrainingsWert.TrainingsWertTyp.Kopfball).ToString());
                }
                else if (ButtonSelektiert == 10)
                {
                    tab.m_Spalten5.Add(spi.getTrainingswert(TrainingsWert.TrainingsWertTyp.Torinstinkt).ToString());
                }
                else if (ButtonSelektiert == 11)
                {
                    tab.m_Spalten5.Add(spi.getTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling).ToString());
                }
                else if (ButtonSelektiert == 12)
                {
                    tab.m_Spalten5.Add(spi.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schusstaerke).ToString());
                }
                else if (ButtonSelektiert == 13)
                {
                    tab.m_Spalten5.Add(spi.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schusstechnik).ToString());
                }
                else if (ButtonSelektiert == 14)
                {
                    tab.m_Spalten5.Add(spi.getTrainingswert(TrainingsWert.TrainingsWertTyp.Freistoesse).ToString());
                }
                else if (ButtonSelektiert == 15)
                {
                    tab.m_Spalten5.Add(spi.getTrainingswert(TrainingsWert.TrainingsWertTyp.Elfmeter).ToString());
                }
                else if (ButtonSelektiert == 16)
                {
                    // Market value is formatted by Spieler_H instead of being converted here,
                    // unlike the club table's division by one million.
                    tab.m_Spalten5.Add(Spieler_H.GetMarktwertKurz(spi));
                    
                }
                else if (ButtonSelektiert == 17)
                {
                    tab.m_Spalten5.Add(spi.m_Staerke.ToString());
                }
            }
            else
            {
                tab.m_Spalten1.Add("");
                tab.m_Spalten2.Add("");
                tab.m_Spalten3.Add("");
                tab.m_Spalten4.Add("");
                tab.m_Spalten5.Add("");
            }
            
        }
    }
    /// <summary>
    /// Assigns menu and header texts without touching layout. GetInstance calls it for existing
    /// instances, so it needs both menus and all three labels to exist already. Each button index
    /// is written only if m_AnzahlButtons exceeds it; with the 18 and 8 set in SetSchirm, every
    /// button is labelled.
    /// </summary>
    void SetTexte()
    {

        // Button 0 is written without a count check, so NaviVerti must have at least one button.
        NaviVerti.button[0].m_Text = Sprache.Text(1527);
        NaviVerti.button[0].m_Ebene = 1;
        if (NaviVerti.m_AnzahlButtons > 1)
        {
            NaviVerti.button[1].m_Text = Sprache.Text(818);
            NaviVerti.button[1].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 2)
        {
            NaviVerti.button[2].m_Text = Sprache.Text(732);
            NaviVerti.button[2].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 3)
        {
            NaviVerti.button[3].m_Text = Sprache.Text(1368);
            NaviVerti.button[3].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 4)
        {
            NaviVerti.button[4].m_Text = Sprache.Text(1372);
            NaviVerti.button[4].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 5)
        {
            NaviVerti.button[5].m_Text = Sprache.Text(796);
            NaviVerti.button[5].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 6)
        {
            NaviVerti.button[6].m_Text = Sprache.Text(36);
            NaviVerti.button[6].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 7)
        {
            NaviVerti.button[7].m_Text = Sprache.Text(184);
            NaviVerti.button[7].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 8)
        {
            NaviVerti.button[8].m_Text = Sprache.Text(748);
            NaviVerti.button[8].m_Ebene = 1;        
        }
        if (NaviVerti.m_AnzahlButtons > 9)
        {
            NaviVerti.button[9].m_Text = Sprache.Text(80);
            NaviVerti.button[9].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 10)
        {
            NaviVerti.button[10].m_Text = Sprache.Text(72);
            NaviVerti.button[10].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 11)
        {
            NaviVerti.button[11].m_Text = Sprache.Text(81);
            NaviVerti.button[11].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 12)
        {
            NaviVerti.button[12].m_Text = Sprache.Text(78);
            NaviVerti.button[12].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 13)
        {
            NaviVerti.button[13].m_Text = Sprache.Text(79);
            NaviVerti.button[13].m_Ebene = 1;            
        }
        if (NaviVerti.m_AnzahlButtons > 14)
        {
            NaviVerti.button[14].m_Text = Sprache.Text(76);
            NaviVerti.button[14].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 15)
        {
            NaviVerti.button[15].m_Text = Sprache.Text(77);
            NaviVerti.button[15].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 16)
        {
            NaviVerti.button[16].m_Text = Sprache.Text(1297);
            NaviVerti.button[16].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 17)
        {
            NaviVerti.button[17].m_Text = Sprache.Text(615);
            NaviVerti.button[17].m_Ebene = 1;
        }


        // Club menu labels line up with ButtonSelektiert 18–25, which is button index plus 18.
        if (NaviEuro.m_AnzahlButtons > 0)
        {
            NaviEuro.button[0].m_Text = Sprache.Text(139);
            NaviEuro.button[0].m_Ebene = 1;
        }
        if (NaviEuro.m_AnzahlButtons > 1)
        {
            NaviEuro.button[1].m_Text = Sprache.Text(1382);
            NaviEuro.button[1].m_Ebene = 1;
        }
        if (NaviEuro.m_AnzahlButtons > 2)
        {
            NaviEuro.button[2].m_Text = Sprache.Text(1383);
            NaviEuro.button[2].m_Ebene = 1;
        }
        if (NaviEuro.m_AnzahlButtons > 3)
        {
            NaviEuro.button[3].m_Text = Sprache.Text(1384);
            NaviEuro.button[3].m_Ebene = 1;
        }
        if (NaviEuro.m_AnzahlButtons > 4)
        {
            NaviEuro.button[4].m_Text = Sprache.Text(1385);
            NaviEuro.button[4].m_Ebene = 1;
        }
        if (NaviEuro.m_AnzahlButtons > 5)
        {
            NaviEuro.button[5].m_Text = Sprache.Text(26);
            NaviEuro.button[5].m_Ebene = 1;
        }
        if (NaviEuro.m_AnzahlButtons > 6)
        {
            NaviEuro.button[6].m_Text = Sprache.Text(1297);
            NaviEuro.button[6].m_Ebene = 1;
        }
        if (NaviEuro.m_AnzahlButtons > 7)
        {
            NaviEuro.button[7].m_Text = Sprache.Text(184);
            NaviEuro.button[7].m_Ebene = 1;
        }

        // Ueber[2] also gets text here, though Paint only draws Ueber[0] and Ueber[1].
        Ueber[0].m_Text = Sprache.Text(730);
        Ueber[1].m_Text = Sprache.Text(729);
        Ueber[2].m_Text = Sprache.Text(733);
    }
    /// <summary>
    /// Menus are drawn first because a click there rebuilds the tables during this call. The active
    /// table is then painted with its new content. Always returns false.
    /// </summary>
    public override bool Paint()
    {
        PaintNavi();
        if (ButtonSelektiert < 18)
        {
            tab.Paint();
            if (tab.m_Anzahl == 0)
            {
                keinEintrag.Paint();
            }
        }
        else
        {
            TeamTab.Paint();
            if (TeamTab.m_Anzahl == 0)
            {
                keinEintrag.Paint();
            }
        }
        return false;
    }


    /// <summary>
    /// Each menu's Paint returns the clicked button index, or a negative value when nothing was
    /// clicked. A NaviVerti click is used as is; a NaviEuro click is shifted by 18. If both report
    /// a click in one frame, the NaviEuro one wins.
    /// </summary>
    public void PaintNavi()
    {
        int klicknavi = NaviVerti.Paint();


        if (NaviVerti.m_AnzahlButtons > 0)
        {
            Ueber[0].Paint();
        }

        int klicknavi2 = NaviEuro.Paint();

        // Example: NaviEuro button 2 clicked gives klicknavi3 = 20, the average-midfield club
        // ranking.
        int klicknavi3 = klicknavi;
        if(klicknavi2 >= 0)
        {
            klicknavi3 = 18 + klicknavi2;
        }

        if (NaviEuro.m_AnzahlButtons > 0)
        {
            Ueber[1].Paint();
        }

        // After a click the ranking is recalculated and the whole screen is rebuilt with repaint
        // true. SetSchirm calls GetCurrentTabelle again itself, and SetSelector runs a final time
        // once both menus are done.
        if (klicknavi >= 0 || klicknavi2 >= 0)
        {
            ButtonSelektiert = klicknavi3;
            GetCurrentTabelle();
            SetSchirm(true);
            SetSelector();
        }


    }

    /// <summary>
    /// Every listed case only breaks, and other values match no case, so no click event changes
    /// this dialog's state.
    /// </summary>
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
    /// Called once, right after the instance is created in GetInstance, so RePaint is subscribed
    /// once per created instance.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }
    /// <summary>
    /// Removes the same static RePaint handler that CheckInEvents added.
    /// </summary>
    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }
    /// <summary>
    /// Event handler: rebuilds the dialog if the instance was cleared, and otherwise refreshes
    /// texts and the PopDialog flags through GetInstance.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }
}
