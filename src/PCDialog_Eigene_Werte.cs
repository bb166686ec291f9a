/*
 * A singleton pop-up dialog that shows ranked statistics tables for the current user's league or,
 * in tournament mode, for the tournament cup. Two vertical button menus drive it, and one combined
 * index (ButtonSelektiert) records the choice: entries 0–17 pick a player list and 18–25 pick a
 * team list. On every selection, GetCurrentTabelle asks the league or cup to recompute the
 * matching list. SetSchirm then rebuilds the menus and labels and fills either the player table or
 * the team table, and SetTexte writes the captions. Paint draws the menus first, so a click
 * handled in PaintNavi rebuilds the active table in the same frame.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// A dialog subclass kept as one shared instance; its fields are created lazily on the first
/// SetSchirm call and reused afterwards.
/// </summary>
public class PCDialog_Eigene_Werte : PopDialog
{
 
    /// <summary>
    /// Created on the first GetInstance call and reset to null by Nullstellen, so the next
    /// GetInstance call after a reset builds a fresh dialog.
    /// </summary>
    private static PCDialog_Eigene_Werte instance = null;

    /// <summary>
    /// Player-list menu with 18 buttons; its button index equals ButtonSelektiert for values 0–17.
    /// </summary>
    public Button_Menue NaviVerti = null;
    /// <summary>
    /// Team-list menu with 8 buttons; its button index is ButtonSelektiert − 18, so button 0 here
    /// is combined index 18.
    /// </summary>
    public Button_Menue NaviEuro = null;
    /// <summary>
    /// Combined selection index in the range 0–25. Values below 18 show the player table tab, and
    /// 18 and above show TeamTab.
    /// </summary>
    public int ButtonSelektiert = 0;
    /// <summary>
    /// Player table, five columns, filled by SetTabelle.
    /// </summary>
    public SpielerKlickTabelle tab;
    /// <summary>
    /// Placed over the same rectangle as the tables and painted only when the active table has zero
    /// rows.
    /// </summary>
    public Label keinEintrag;

    Nation pNation = null;
    /// <summary>
    /// Both are read from the current user on every GetCurrentTabelle call; pPokal stays null
    /// outside tournament mode, and the table builders check that.
    /// </summary>
    Liga pLiga = null;
    Pokal pPokal = null;

    /// <summary>
    /// Team table, four columns, filled by SetTabelleTeam; it shares its rectangle with tab, and
    /// only one of the two is painted at a time.
    /// </summary>
    public Tabelle TeamTab;
    /// <summary>
    /// Header labels; SetTexte sets the text of all three, while PaintNavi paints index 0 above
    /// NaviVerti and index 1 above NaviEuro.
    /// </summary>
    public Label[] Ueber = new Label[3];
    /// <summary>
    /// Drops the shared instance and clears both tables; the next GetInstance call then constructs,
    /// subscribes and lays out a new dialog.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
        tab.Nullstellen();
        TeamTab.Nullstellen();
    }
    /// <summary>
    /// The first call constructs the dialog, subscribes RePaint and builds the screen with repaint
    /// false, so each menu selects its first entry. Later calls only rewrite the captions. Either
    /// way the PopDialog display flags are set to false before the instance is returned.
    /// </summary>
    public static PCDialog_Eigene_Werte GetInstance()
    {

        if (instance == null)
        {
            instance = new PCDialog_Eigene_Werte();
            instance.CheckInEvents();
            instance.SetSchirm(false);
        }
        else
        {
            // SetTexte writes into NaviVerti and NaviEuro, which only exist after the first
            // SetSchirm call; that is why this path is reached only once an instance exists.
            instance.SetTexte();
        }
        // These flags are reset on every call, not only on creation, so settings changed elsewhere
        // are overwritten each time the dialog is fetched.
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
    /// Recomputes the list for the current selection on the cup (tournament mode) or on the league.
    /// Index 0 computes assists and 1 computes top players with 100 as the argument. Indices 2–17
    /// call CalcStatistik(index − 2), and 18–25 call CalcMannschaftStatistik(index − 18). For
    /// example, 5 calls CalcStatistik(3) and 20 calls CalcMannschaftStatistik(2). Any other index
    /// recomputes nothing. SetTabelle and SetTabelleTeam later read the lists these calls leave on
    /// the Pokal or Liga object.
    /// </summary>
    private void GetCurrentTabelle()
    {
        // Game.currentPlayer is one-based here, so user 1 is read from nutzer[0].
        pNation = Game.nutzer[Game.currentPlayer - 1].m_Spielnation;
        pLiga = Game.nutzer[Game.currentPlayer - 1].m_Spielliga;
        if (Game.IstTurnier())
        {

            // pPokal is assigned before the early return below; the table builders rely on it
            // being non-null in tournament mode.
            pPokal = Turnier.m_Pokal;

            switch (ButtonSelektiert)
            {
                case 0:
                    pPokal.CalcAssists();
                    break;
                case 1:
                    pPokal.CalcTopSpieler(100);
                    break;
                case  2:
                    pPokal.CalcStatistik(0);
                    break;
                case 3:
                    pPokal.CalcStatistik(1);
                    break;
                case 4:
                    pPokal.CalcStatistik(2);
                    break;
                case 5:
                    pPokal.CalcStatistik(3);
                    break;
                case 6:
                    pPokal.CalcStatistik(4);
                    break;
                case 7:
                    pPokal.CalcStatistik(5);
                    break;
                case 8:
                    pPokal.CalcStatistik(6);
                    break;
                case 9:
                    pPokal.CalcStatistik(7);
                    break;
                case 10:
                    pPokal.CalcStatistik(8);
                    break;
                case 11:
                    pPokal.CalcStatistik(9);
                    break;
                case 12:
                    pPokal.CalcStatistik(10);
                    break;
                case 13:
                    pPokal.CalcStatistik(11);
                    break;
                case 14:
                    pPokal.CalcStatistik(12);
                    break;
                case 15:
                    pPokal.CalcStatistik(13);
                    break;
                case 16:
                    pPokal.CalcStatistik(14);
                    break;
                case 17:
                    pPokal.CalcStatistik(15);
                    break;
                case 18:
                    pPokal.CalcMannschaftStatistik(0);
                    break;
                case 19:
                    pPokal.CalcMannschaftStatistik(1);
                    break;
                case 20:
                   pPokal.CalcMannschaftStatistik(2);
                    break;
                case 21:
                    pPokal.CalcMannschaftStatistik(3);
                    break;
                case 22:
                    pPokal.CalcMannschaftStatistik(4);
                    break;
                case 23:
                    pPokal.CalcMannschaftStatistik(5);
                    break;
                case 24:
                    pPokal.CalcMannschaftStatistik(6);
                    break;
                case 25:
                    pPokal.CalcMannschaftStatistik(7);
                    break;
            }





            return;
        }
        // Cleared so that a cup from an earlier tournament call is not kept outside tournament
        // mode.
        pPokal = null;
        // Same index mapping as the tournament branch; the league methods for assists and top
        // players take an additional false argument.
        switch (ButtonSelektiert)
        {
            case 0:
                pLiga.CalcAssists(false);
                break;
            case 1:
                pLiga.CalcTopSpieler(100, false);
                break;
            case 2:
                pLiga.CalcStatistik(0);
                break;
            case 3:
                pLiga.CalcStatistik(1);
                break;
            case 4:
                pLiga.CalcStatistik(2);
                break;
            case 5:
                pLiga.CalcStatistik(3);
                break;
            case 6:
                pLiga.CalcStatistik(4);
                break;
            case 7:
                pLiga.CalcStatistik(5);
                break;
            case 8:
                pLiga.CalcStatistik(6);
                break;
            case 9:
                pLiga.CalcStatistik(7);
                break;
            case 10:
                pLiga.CalcStatistik(8);
                break;
            case 11:
                pLiga.CalcStatistik(9);
                break;
            case 12:
                pLiga.CalcStatistik(10);
                break;
            case 13:
                pLiga.CalcStatistik(11);
                break;
            case 14:
                pLiga.CalcStatistik(12);
                break;
            case 15:
                pLiga.CalcStatistik(13);
                break;
            case 16:
                pLiga.CalcStatistik(14);
                break;
            case 17:
                pLiga.CalcStatistik(15);
                break;
            case 18:
                pLiga.CalcMannschaftStatistik(0);
                break;
            case 19:
                pLiga.CalcMannschaftStatistik(1);
                break;
            case 20:
                pLiga.CalcMannschaftStatistik(2);
                break;
            case 21:
                pLiga.CalcMannschaftStatistik(3);
                break;
            case 22:
                pLiga.CalcMannschaftStatistik(4);
                break;
            case 23:
                pLiga.CalcMannschaftStatistik(5);
                break;
            case 24:
                pLiga.CalcMannschaftStatistik(6);
                break;
            case 25:
                pLiga.CalcMannschaftStatistik(7);
                break;

        }
    }

    /// <summary>
    /// Lights the selector of exactly one menu: NaviVerti for indices 0–17 and NaviEuro for 18 and
    /// above. For example, ButtonSelektiert 20 switches NaviVerti's selector off and NaviEuro's on.
    /// Each menu is skipped while it is still null.
    /// </summary>
    private void SetSelector()
    {
        if(NaviVerti != null)
        {
            if(ButtonSelektiert > 17 )
            {
                NaviVerti.m_Selector = false;
            }
            else
            {
                NaviVerti.m_Selector = true;
            }

        }

        if(NaviEuro != null)
        {
            if (ButtonSelektiert < 18)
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
    /// Recomputes the selected list and then lays out the whole screen from the layout rectangles
    /// of the PCDialog singleton. It builds or updates both menus, positions the header labels and
    /// the empty-list label, and then fills the table for the current index. repaint is true when
    /// called after a menu click and keeps the menu selections in step with ButtonSelektiert.
    /// </summary>
    public void SetSchirm(bool repaint = false)
    {
        GetCurrentTabelle();

        if (keinEintrag == null)
        {
            keinEintrag = new Label();
        }
        // Uses the same rectangle as the tables (Positions[7]), so the message appears over the
        // empty table area.
        keinEintrag.m_Pos = PCDialog.GetInstance().Positions[7];
        keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
        keinEintrag.m_Farbe = Enums.Farbe.schwarz;
        keinEintrag.m_Fontgr = 20;
        keinEintrag.m_Text = Sprache.Text(571);
        // The menu is created once; later calls keep the instance and only reset its count,
        // spacing and scroll values below.
        if (NaviVerti == null)
        {
            NaviVerti = new Button_Menue(18, false);
            NaviVerti.m_Startpos = PCDialog.GetInstance().Positions[90];
            NaviVerti.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
            NaviVerti.m_ButtonTyp = (int)Bildbutton.PfeilTyp.uebersichtBG;
            NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        NaviVerti.m_AnzahlButtons = 18;
        // Spacing is the slot height plus 2; it is reset here on each call, so repeated SetSchirm
        // calls do not let it grow.
        NaviVerti.m_Abstand = (int)PCDialog.GetInstance().Positions[90].height;
        NaviVerti.m_Abstand += 2;
        NaviVerti.m_Fontgr = 18;
        NaviVerti.StartB();

        // On a fresh build with nothing selected (m_Sel < 0), the first entry is chosen. On a
        // repaint, the selection is synced only when the index belongs to this menu. Otherwise
        // m_Sel keeps its value.
        if (NaviVerti.m_Sel < 0 && repaint == false)
        {
            NaviVerti.m_Sel = 0;
        }
        else if (repaint && ButtonSelektiert < 18)
        {
            NaviVerti.m_Sel = ButtonSelektiert;
        }
        SetSelector();

        // Adds another 2, so the second StartB call lays the buttons out with the slot height plus
        // 4.
        NaviVerti.m_Abstand += 2;
        NaviVerti.m_Fontgr = 18;
        NaviVerti.m_ScrollAnzeigeElemente = 14;
        // With 14 visible entries and 18 buttons, this comparison is false, so the else branch
        // applies and the right edge comes from Positions[99].
        if (NaviVerti.m_ScrollAnzeigeElemente >= NaviVerti.m_AnzahlButtons)
        {
            NaviVerti.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        }
        else
        {
            NaviVerti.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[99].xMax;
        }

        // StartB runs a second time so that the changed right edge and spacing take effect before
        // the scroll setup.
        NaviVerti.StartB();
        NaviVerti.m_ScrollAnzeigeElemente = 14;
        NaviVerti.mitScroll = true;
        // SetScroll receives the 14 visible entries. The m_MausradPos rectangle is copied from the
        // scroll rectangle and then has its left edge moved to the menu's left edge.
        NaviVerti.SetScroll(NaviVerti.m_ScrollAnzeigeElemente);
        NaviVerti.m_ScrollPos = PCDialog.GetInstance().Positions[100];
        NaviVerti.m_Scroll.m_MausradPos = NaviVerti.m_ScrollPos;
        NaviVerti.m_Scroll.m_MausradPos.xMin = NaviVerti.m_Startpos.xMin;
        NaviVerti.m_Scroll.KlickIntervall = 0.5f;


        NaviVerti.m_ScrollTyp = (int)Scroll.ScrollTyp.ScrollButtons;

        if (NaviEuro == null)
        {
            // Constructed with 1 but resized to 8 buttons just below, before StartB runs.
            NaviEuro = new Button_Menue(1, false);
            NaviEuro.m_Startpos = PCDialog.GetInstance().Positions[101];
            NaviEuro.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
            NaviEuro.m_ButtonTyp = (int)Bildbutton.PfeilTyp.uebersichtBG;
            NaviEuro.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        NaviEuro.m_AnzahlButtons = 8;
        NaviEuro.m_Abstand = (int)PCDialog.GetInstance().Positions[101].height;
        NaviEuro.m_Abstand += 2;
        NaviEuro.m_Fontgr = 18;
        NaviEuro.StartB();

        // Same selection rule as NaviVerti. On a repaint with ButtonSelektiert 23, this menu's
        // m_Sel becomes 5.
        if (NaviEuro.m_Sel < 0 && repaint == false)
        {
            NaviEuro.m_Sel = 0;
        }
        else if (repaint && ButtonSelektiert > 17)
        {
            NaviEuro.m_Sel = ButtonSelektiert - 18;
        }
        SetSelector();
        // Six visible entries against 8 buttons, so here too the else branch applies and the right
        // edge comes from Positions[99].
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


        NaviEuro.m_ScrollTyp = (int)Scroll.ScrollTyp.ScrollButtons;


        if(tab == null)
        {
            tab = new SpielerKlickTabelle();
        }
        // Both tables get the same rectangle; Paint shows only the one that matches
        // ButtonSelektiert.
        tab.m_Pos = new Rect(PCDialog.GetInstance().Positions[7]);
        if(TeamTab == null)
        {
            TeamTab = new Tabelle();
        }
        TeamTab.m_Pos = new Rect(PCDialog.GetInstance().Positions[7]);

        // The three header labels share alignment, colour, font size and background and differ
        // only in position; their texts are set in SetTexte.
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




        // 18 is the boundary between the two menus: indices from NaviVerti fill the player table
        // and indices from NaviEuro fill the team table.
        if (ButtonSelektiert < 18)
        {
            SetTabelle();
        }
        else
        {
            SetTabelleTeam();
        }
           


        // Runs last because it writes into the buttons of both menus, which are set up above.
        SetTexte();
    }

    /// <summary>
    /// Fills TeamTab from the team statistics list of the cup or league with four columns: rank,
    /// crest, short name and one value. It returns without touching the table when the cup or
    /// league is null. It shows at most 100 rows. The value column depends on the index: 18–22 are
    /// strength averages, 23 is the age average, 24 is total market value and 25 is total
    /// followers.
    /// </summary>
    private void SetTabelleTeam()
    {
        List<Verein> tabelle = null;
        if (Game.IstTurnier())
        {
            if (pPokal != null)
            {
                tabelle = pPokal.m_TeamStatistik;
            }
            else
            {
                return;
            }
            
        }
        else
        {
            if (pLiga != null)
            {
                tabelle = pLiga.m_TeamStatistik;
            }
            else
            {
                return;
            }

           
        }
        // The table is cleared before columns and rows are added, so rows from an earlier
        // selection do not remain.
        TeamTab.Nullstellen();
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
        // Caps the row count at 100 and at the list size. A list of 30 teams gives 30 rows, and an
        // empty list gives 0, which makes Paint show keinEintrag.
        TeamTab.m_Anzahl = 100;
        if (tabelle.Count < TeamTab.m_Anzahl)
        {
            TeamTab.m_Anzahl = tabelle.Count;
        }
        TeamTab.m_ScrollAnzeigeElemente = 18;
        TeamTab.SetScroll(TeamTab.m_ScrollAnzeigeElemente);
        TeamTab.m_Auswahlbalken_aktiv = false;
        TeamTab.m_Ueberschrift[0] = Sprache.Text(579);
        TeamTab.m_Ueberschrift[1] = "";
        TeamTab.m_Ueberschrift[2] = Sprache.Text(589);
        // The value column heading has its own text for 23, 24 and 25; indices 18–22 share one
        // text.
        if (ButtonSelektiert == 23)
        {
            TeamTab.m_Ueberschrift[3] = Sprache.Text(26);
        }
        else if (ButtonSelektiert == 24)
        {
            TeamTab.m_Ueberschrift[3] = Sprache.Text(1297);
        }
        else if (ButtonSelektiert == 25)
        {
            TeamTab.m_Ueberschrift[3] = Sprache.Text(184);
        }
        else
        {
            if (ButtonSelektiert >= 18)
            {
                TeamTab.m_Ueberschrift[3] = Sprache.Text(27);
            }
        }
        

        TeamTab.m_selektiert = -1;
        TeamTab.keinWahlmoeglich = true;
        TeamTab.mitRahmen = false;
        TeamTab.m_Typ = 0;




        // Column 1 is marked as crest content; each row stores the club's crest number as text in
        // m_Spalten2.
        TeamTab.m_SpaltenInhalt[1] = Tabelle.Inhalt.VereinsWappen;
        for (int i = 0; i < TeamTab.m_Anzahl; i++)
        {
            TeamTab.m_Spalten1.Add((i + 1).ToString());
            // Only the first row, the top-ranked team, gets the MeineTeamsHell colour; all others
            // get none.
            if (i == 0)
            {
                TeamTab.m_ZeilenFarbStatus.Add((int)Tabelle.FarbStatus.MeineTeamsHell);
            }
            else
            {
                TeamTab.m_ZeilenFarbStatus.Add((int)Tabelle.FarbStatus.ohne);
            }
            Verein v = null;
            v = tabelle[i];

            // Called on each listed team's assistant coach before any of that team's values below
            // are read.
            v.m_mannschaft.m_coTrainer.SpielAufstCoTrainer(false, false, 0);

            TeamTab.m_Spalten2.Add(v.m_WappenNr.ToString());
            TeamTab.m_Spalten3.Add(v.GetNamenKurz(20));
            if (ButtonSelektiert == 18)
            {
                 // F1 rounds to one decimal, so an average of 72.345 is shown as "72.3".
                 string s = string.Format("{0:F1}", v.m_mannschaft.GetStaerkeDurchschnitt());
                TeamTab.m_Spalten4.Add(s);
            }
            else if (ButtonSelektiert == 19)
            {
                string s = string.Format("{0:F1}", v.m_mannschaft.GetStaerkeDurchschnittAbwehr());
                TeamTab.m_Spalten4.Add(s);
            }
            else if (ButtonSelektiert == 20)
            {
                string s = string.Format("{0:F1}", v.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittMittelfeld());
                TeamTab.m_Spalten4.Add(s);
            }
            else if (ButtonSelektiert == 21)
            {
                string s = string.Format("{0:F1}", v.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittSturm());
                TeamTab.m_Spalten4.Add( s);
            }
            else if (ButtonSelektiert == 22)
            {
                string s = string.Format("{0:F1}", v.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittTW());
                TeamTab.m_Spalten4.Add(s);
            }
            else if (ButtonSelektiert == 23)
            {
                string s = string.Format("{0:F1}", v.m_mannschaft.GetAlterDurchschnitt());
                TeamTab.m_Spalten4.Add(s);
            }
            else if (ButtonSelektiert == 24)
            {
                // The total is divided by one million and shown with two decimals, so 12,500,000
                // becomes "12.50", followed by a space and text 1375.
                float wert = v.m_mannschaft.GetMarktwertGesamt() / 1000000.0f;
                string marktwert = string.Format("{0:F2}", wert) + " " + Sprache.Text(1375);
                TeamTab.m_Spalten4.Add(marktwert);
            }
            else if (ButtonSelektiert == 25)
            {
                // The follower total is divided by 100 and shown with two decimals, so 4567
                // becomes "45.67", followed by two spaces and text 1375.
                float fans = v.m_mannschaft.GetFollowerGesamt() / 100.0f;
                string followeranzahl = string.Format("{0:F2}", fans);
                followeranzahl = followeranzahl + "  " + Sprache.Text(1375);

                TeamTab.m_Spalten4.Add(followeranzahl);
            }



        }
    }

    /// <summary>
    /// Fills the player table from one list of the cup or league with five columns: rank, crest,
    /// player name, club name and one value. Index 0 uses the assist list and 1 the top-player
    /// list. Indices 2–17 all read m_Statistik, whose contents come from the CalcStatistik call
    /// that GetCurrentTabelle made for the same index. In tournament mode it returns without
    /// changes when no cup is set.
    /// </summary>
    private void SetTabelle()
    {
        List<Spieler> tabelle = null;
        if (Game.IstTurnier())
        {
            if (pPokal != null)
            {
                

                switch (ButtonSelektiert)
                {
                    case 0:
                        tabelle = pPokal.m_AssistsListe;
                        break;
                    case 1:
                        tabelle = pPokal.m_TopSpieler;
                        break;
                    case 2:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 3:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 4:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 5:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 6:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 7:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 8:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 9:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 10:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 11:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 12:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 13:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 14:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 15:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 16:
                        tabelle = pPokal.m_Statistik;
                        break;
                    case 17:
                        tabelle = pPokal.m_Statistik;
                        break;


                }
               
            }
            else
            {
                return;
            }
           

        }
        else
        {
            switch (ButtonSelektiert)
            {
                case 0:
                    tabelle = pLiga.m_AssistsListe;
                    break;
                case 1:
                    tabelle = pLiga.m_TopSpieler;
                    break;
                case 2:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 3:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 4:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 5:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 6:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 7:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 8:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 9:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 10:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 11:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 12:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 13:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 14:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 15:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 16:
                    tabelle = pLiga.m_Statistik;
                    break;
                case 17:
                    tabelle = pLiga.m_Statistik;
                    break;


            }
        }

      
        // Clearing first means the five column lists below start empty for each rebuild.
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
        // Same cap as the team table: at most 100 rows and never more than the list size.
        tab.m_Anzahl = 100;
        if (tabelle.Count < tab.m_Anzahl)
        {
            tab.m_Anzahl = tabelle.Count;
        }
        tab.m_ScrollAnzeigeElemente = 18;
        tab.SetScroll(tab.m_ScrollAnzeigeElemente);
        tab.m_Auswahlbalken_aktiv = false;
        tab.m_Ueberschrift[0] = Sprache.Text(579);
        tab.m_Ueberschrift[1] = "";
        tab.m_Ueberschrift[2] = Sprache.Text(589);
        tab.m_Ueberschrift[3] = Sprache.Text(125);

        // The heading of the value column follows the index; several indices share the same text.
        switch (ButtonSelektiert)
        {
            case 0:
                tab.m_Ueberschrift[4] = Sprache.Text(728);
                break;
            case 1:
                tab.m_Ueberschrift[4] = Sprache.Text(27);
                break;
            case 2:
                tab.m_Ueberschrift[4] = Sprache.Text(385);
                break;
            case 3:
                tab.m_Ueberschrift[4] = Sprache.Text(1369);
                break;
            case 4:
                tab.m_Ueberschrift[4] = Sprache.Text(1373);
                break;
            case 5:
                tab.m_Ueberschrift[4] = Sprache.Text(969);
                break;
            case 6:
                tab.m_Ueberschrift[4] = Sprache.Text(1374);
                break;
            case 7:
                tab.m_Ueberschrift[4] = Sprache.Text(184);
                break;
            case 8:
                tab.m_Ueberschrift[4] = Sprache.Text(748);
                break;
            case 9:
                tab.m_Ueberschrift[4] = Sprache.Text(27);
                break;
            case 10:
                tab.m_Ueberschrift[4] = Sprache.Text(27);
                break;
            case 11:
                tab.m_Ueberschrift[4] = Sprache.Text(27);
                break;
            case 12:
                tab.m_Ueberschrift[4] = Sprache.Text(27);
                break;
            case 13:
                tab.m_Ueberschrift[4] = Sprache.Text(27);
                break;
            case 14:
                tab.m_Ueberschrift[4] = Sprache.Text(27);
                break;
            case 15:
                tab.m_Ueberschrift[4] = Sprache.Text(27);
                break;
            case 16:
                tab.m_Ueberschrift[4] = Sprache.Text(637);
                break;
            case 17:
                tab.m_Ueberschrift[4] = Sprache.Text(27);
                break;
        }

        tab.m_selektiert = -1;
        tab.keinWahlmoeglich = true;
        tab.mitRahmen = false;
        tab.m_Typ = 0;

        // Column 2, the player name, is the clickable column.
        tab.m_klickbareSpalte = 2;

        tab.m_SpaltenInhalt[1] = Tabelle.Inhalt.VereinsWappen;
        for (int i = 0; i < tab.m_Anzahl; i++)
        {
            tab.m_Spalten1.Add((i + 1).ToString());
            if (i == 0)
            {
                tab.m_ZeilenFarbStatus.Add((int)Tabelle.FarbStatus.MeineTeamsHell);
            }
            else
            {
                tab.m_ZeilenFarbStatus.Add((int)Tabelle.FarbStatus.ohne);
            }
            Verein v = null;
            Spieler sp = null;
            // A row is filled from the list when the list has an entry at i; otherwise all five
            // cells of that row are blank.
            if (tabelle.Count > i)
            {
                sp = tabelle[i];
                // Only a non-negative club ID is looked up, which keeps the ushort cast in range.
                // The lookup goes through pLiga in both league and tournament mode. Players
                // without a club get blank crest and club cells and are not added to m_Spieler.
                if(sp.m_MannschaftsID >= 0)
                {
                    v = pLiga.GetVereinMitID((ushort)sp.m_MannschaftsID);
                    tab.m_Spalten2.Add(v.m_WappenNr.ToString());
                    tab.m_Spalten4.Add(v.GetNamenKurz(20));
                    tab.m_Spieler.Add(sp);
                }
                else
                {
                    tab.m_Spalten2.Add("");
                    tab.m_Spalten4.Add("");
                }
                
                tab.m_Spalten3.Add(sp.GetNameGekuerzt(20, false));
                // Assists come from the season counter in a league and from the
                // international-match counter in a tournament.
                if (ButtonSelektiert == 0)
                {
                    if (!Game.IstTurnier())
                    {
                        tab.m_Spalten5.Add(sp.stats.m_SaisonAssists.ToString());
                    }
                    else
                    {
                        tab.m_Spalten5.Add(sp.stats.m_LaenderspielAssists.ToString());
                    }
                    
                }
                else if (ButtonSelektiert == 1)
                {
                    tab.m_Spalten5.Add(sp.m_Staerke.ToString());
                }
                else if (ButtonSelektiert == 2)
                {
                    tab.m_Spalten5.Add(sp.GetAlter().ToString());
                }
                else if (ButtonSelektiert == 3)
                {
                    // GetScorerPunkte receives 0 in a league and 1 in a tournament.
                    int ltg = 0;
                    if(Game.IstTurnier())
                    {
                        ltg = 1;
                    }
                    tab.m_Spalten5.Add(sp.stats.GetScorerPunkte(ltg).ToString());
                }
                else if (ButtonSelektiert == 4)
                {
                    tab.m_Spalten5.Add(sp.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schnelligkeit).ToString());
                }
                else if (ButtonSelektiert == 5)
                {
                    // The rating average is shown with one decimal, so 2.456 becomes "2.5".
                    string s = string.Format("{0:F1}", sp.stats.GetNotenschnitt());
                    tab.m_Spalten5.Add(s);


                }
                else if (ButtonSelektiert == 6)
                {
                    tab.m_Spalten5.Add(sp.m_Koerpergroesse.ToString());
                }
                else if (ButtonSelektiert == 7)
                {
                    // m_FollowerTSD is shown with a "K" suffix, so 250 becomes "250K".
                    tab.m_Spalten5.Add(sp.m_FollowerTSD.ToString() + "K");
                }
                else if (ButtonSelektiert == 8)
                {
                    tab.m_Spalten5.Add(sp.m_Prestige.ToString());
                }
                else if (ButtonSelektiert == 9)
                {
                    tab.m_Spalten5.Add(sp.getTrainingswert(TrainingsWert.TrainingsWertTyp.Kopfball).ToString());
                }
                else if (ButtonSelektiert == 10)
                {
                    tab.m_Spalten5.Add(sp.getTrainingswert(TrainingsWert.TrainingsWertTyp.Torinstinkt).ToString());
                }
                else if (ButtonSelektiert == 11)
                {
                    tab.m_Spalten5.Add(sp.getTrainingswert(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling).ToString());
                }
                else if (ButtonSelektiert == 12)
                {
                    tab.m_Spalten5.Add(sp.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schusstaerke).ToString());
                }
                else if (ButtonSelektiert == 13)
                {
                    tab.m_Spalten5.Add(sp.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schusstechnik).ToString());
                }
                else if (ButtonSelektiert == 14)
                {
                    tab.m_Spalten5.Add(sp.getTrainingswert(TrainingsWert.TrainingsWertTyp.Freistoesse).ToString());
                }
                else if (ButtonSelektiert == 15)
                {
                    tab.m_Spalten5.Add(sp.getTrainingswert(TrainingsWert.TrainingsWertTyp.Elfmeter).ToString());
                }
                else if (ButtonSelektiert == 16)
                {
                    // The market value text comes from Spieler_H.GetMarktwertKurz, not from local
                    // formatting.
                    tab.m_Spalten5.Add(Spieler_H.GetMarktwertKurz(sp));
                }
                else if (ButtonSelektiert == 17)
                {
                    tab.m_Spalten5.Add(sp.m_Staerke.ToString());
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
    /// Writes the language texts into the menu buttons and header labels and sets every button's
    /// m_Ebene to 1. Button 0 of NaviVerti is written without a check, while every later button is
    /// guarded by m_AnzahlButtons, so a smaller count never indexes past the buttons that exist.
    /// SetSchirm calls it after layout, and GetInstance calls it on an existing instance.
    /// </summary>
    private void SetTexte()
    {
        NaviVerti.button[0].m_Text = Sprache.Text(728);
        NaviVerti.button[0].m_Ebene = 1;
        if (NaviVerti.m_AnzahlButtons > 1)
        {
            NaviVerti.button[1].m_Text = Sprache.Text(731);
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







        // NaviEuro's captions follow the team-list order used in SetTabelleTeam: button 5 is index
        // 23, 6 is 24 and 7 is 25.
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


        Ueber[0].m_Text = Sprache.Text(730);
        // The header above NaviEuro uses a different text in tournament mode than in league mode.
        if (Game.IstTurnier())
        {
            Ueber[1].m_Text = Sprache.Text(1386);
        }
        else
        {
            Ueber[1].m_Text = Sprache.Text(729);
        }

        Ueber[2].m_Text = Sprache.Text(733);

    }

    /// <summary>
    /// Paints the menus first, because a click there can change ButtonSelektiert and rebuild the
    /// tables. The table drawn afterwards therefore already matches the new choice. The empty-list
    /// label is drawn on top when the active table has no rows. The method returns false in every
    /// case.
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
    /// Paints both menus and their headers and handles a click. A result of 0 or more from a menu's
    /// Paint is treated as the clicked button. The combined index is that button for NaviVerti and
    /// 18 plus the button for NaviEuro. For example, NaviEuro returning 3 gives index 21. If both
    /// report a click, NaviEuro's wins.
    /// </summary>
    public void PaintNavi()
    {
        int i = NaviVerti.Paint();
        if (NaviVerti.m_AnzahlButtons > 0)
        {
            Ueber[0].Paint();
        }
        int z = NaviEuro.Paint();
        int s = i;
        if (z >= 0)
        {
            s = 18 + z;
        }

        if (NaviEuro.m_AnzahlButtons > 0)
        {
            Ueber[1].Paint();
        }

       


        // Any click stores the new index and rebuilds the screen with repaint true, so both menus'
        // selections are synced to it. SetSchirm itself calls GetCurrentTabelle and SetSelector
        // again, so the statistics are computed twice per click.
        if (i >= 0 || z >= 0)
        {
            ButtonSelektiert = s;
            GetCurrentTabelle();
            SetSchirm(true);
            SetSelector();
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
    /// Hooks the static RePaint onto EventManager.RePaint; GetInstance calls this once, when it
    /// creates the instance.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += RePaint; //reload seite
        
    }

    /// <summary>
    /// Removes the same static handler that CheckInEvents adds.
    /// </summary>
    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
        
    }

    /// <summary>
    /// Event target: it goes through GetInstance, which refreshes the captions of the existing
    /// dialog or builds a new one when Nullstellen has cleared the instance.
    /// </summary>
    public static void RePaint() //reload seite
    {
        GetInstance();
    }
}
