/*
 * Lists the current player's squad in a five-column table that a vertical four-button menu can
 * re-sort by position, strength, age or sympathy. SetSchirm builds the no-entries label and the
 * menu, labels the buttons through SetTexte, then creates a new table and fills it through
 * SetTabelle. When a button is picked, Paint stores the matching sort key in wunschsortierung and
 * rebuilds the table. It shows the no-entries label when the table has no rows. GetInstance keeps
 * one shared dialog subscribed to repaint events and re-runs SetSchirm on each call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VereinDialog_Eigene_Kader : PopDialog
{
    private static VereinDialog_Eigene_Kader instance;

    public int ButtonSelektiert;

    public int SelTabelle;

    private Pokal pPokal;

    private Welt pWelt;

    public SpielerKlickTabelle tab;
    public Label keinEintrag;
    public Button_Menue UnterNaviVerti;

    private Mannschaft pMannschaft;
    /// <summary>
    /// Sort key kept across rebuilds; SetTabelle copies it into the static SpielerSortWerte.typ
    /// before sorting.
    /// </summary>
    private SpielerSortWerte.SpielerwerteTyp wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Position;

    public VereinDialog_Eigene_Kader()
    {
    }

    public void Nullstellen()
    {
        instance = null;
    }

    public static VereinDialog_Eigene_Kader GetInstance()
    {
        if (instance == null)
        {
            instance = new VereinDialog_Eigene_Kader();
            instance.CheckInEvents();
            instance.SetSchirm();
            instance.SetTexte();
        }
        else
        {
            instance.SetSchirm();
            instance.SetTexte();
        }

        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false; instance.mitIconMenue = false;
        instance.mit_Logo = false;
        instance.pWelt = Main.instance.GetSpielewelt();

        return instance;
    }

    public override void SetSchirm()
    {
        if (keinEintrag == null)
        {
            keinEintrag = new Label();
        }
        keinEintrag.m_Pos = PositionHolder.VereinDialogPos[9];
        keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
        keinEintrag.m_Farbe = Enums.Farbe.schwarz;
        keinEintrag.m_Fontgr = 20;
        keinEintrag.m_Text = Sprache.Text(571); //Keine Einträge

        if (UnterNaviVerti == null)
        {
            // The menu is built only once, with four buttons; SetTexte relies on button indexes 0
            // to 3.
            UnterNaviVerti = new Button_Menue(4, false)
            {
                m_AnzahlButtons = 4
            };
        }
        UnterNaviVerti.m_Startpos = PositionHolder.VereinDialogPos[11];
        UnterNaviVerti.m_ButtonTyp = 25;
        UnterNaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        // Spacing is the integer part of the rectangle height plus one, so a height of 40.6 gives
        // 41.
        UnterNaviVerti.m_Abstand = (int)PositionHolder.VereinDialogPos[11].height;
        UnterNaviVerti.m_Abstand++;
        UnterNaviVerti.m_Fontgr = 18;
        UnterNaviVerti.StartB();
        // A negative m_Sel after StartB is reset to 0, the index of the Position button, which
        // matches the default sort key.
        if (UnterNaviVerti.m_Sel < 0)
        {
            UnterNaviVerti.m_Sel = 0;
        }
        UnterNaviVerti.m_Selector = true;

        SetTexte();

        // A new table replaces the old one on every SetSchirm call, so rows from earlier builds
        // are gone before SetTabelle fills it.
        tab = new SpielerKlickTabelle
        {
            m_Pos = new Rect(PositionHolder.VereinDialogPos[12])
        };
        SetTabelle();
    }

    public override bool Paint()
    {
        GUI.DrawTexture(PositionHolder.VereinDialogPos[7], guiToken.WimpelBoxen[3]);

        // A non-negative result is the picked button index. It maps to the sort keys in the same
        // order as the button texts, and the table is rebuilt at once.
        int result = UnterNaviVerti.Paint();
        if (result >= 0)
        {
            switch (result)
            {
                case 0:
                    wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Position;
                    break;
                case 1:
                    wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Staerke;
                    break;
                case 2:
                    wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Alter;
                    break;
                case 3:
                    wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Sympathie;
                    break;
            }
            SetTabelle();
        }

        GUI.DrawTexture(PositionHolder.VereinDialogPos[13], guiToken.PCBoxen[1]);

        tab.Paint();

        // m_Anzahl is set by SetTabelle and capped at the squad size, so an empty squad shows the
        // no-entries label over the table.
        if (tab.m_Anzahl == 0)
        {
            keinEintrag.Paint();
        }

        return false;
    }
    private void SetTexte()
    {
        UnterNaviVerti.button[0].m_Text = Sprache.Text(64);
        UnterNaviVerti.button[0].m_Ebene = 1; // "Position";
        UnterNaviVerti.button[1].m_Text = Sprache.Text(27);
        UnterNaviVerti.button[1].m_Ebene = 1; // "Stärke";
        UnterNaviVerti.button[2].m_Text = Sprache.Text(26);
        UnterNaviVerti.button[2].m_Ebene = 1; // "Alter";
        UnterNaviVerti.button[3].m_Text = Sprache.Text(596);
        UnterNaviVerti.button[3].m_Ebene = 1; // "Sympathie";
    }
    /// <summary>
    /// Resets the table and sets five columns with their widths and types. It caps the rows at the
    /// smaller of 100 and the squad size, then sorts a new list of the squad's players and writes
    /// one row per index.
    /// </summary>
    private void SetTabelle()
    {
        tab.Nullstellen();
        tab.m_AnzahlSpalten = 5;
        tab.m_SpaltenGroesse[0] = 4;
        tab.m_SpaltenArt[0] = 3;
        tab.m_SpaltenGroesse[1] = 10;
        tab.m_SpaltenArt[1] = 4;
        tab.m_SpaltenGroesse[2] = 4;
        tab.m_SpaltenArt[2] = 3;
        tab.m_SpaltenGroesse[3] = 4;
        tab.m_SpaltenArt[3] = 3;
        tab.m_SpaltenGroesse[4] = 6;
        tab.m_SpaltenArt[4] = 4;

        tab.m_PadSteuerungan = false;
        tab.m_Pad_makiert = 0;
        // Row cap: a squad of 25 gives 25 rows, while a squad of 120 shows only the first 100
        // after sorting.
        tab.m_Anzahl = 100;

        pMannschaft = Game.getcurrentPlayer().m_SpielVerein.m_mannschaft;
        if (pMannschaft.m_Kader.Count < tab.m_Anzahl)
        {
            tab.m_Anzahl = pMannschaft.m_Kader.Count;
        }
        tab.m_ScrollAnzeigeElemente = 18;
        tab.SetScroll(tab.m_ScrollAnzeigeElemente);
        tab.m_Auswahlbalken_aktiv = false;
        tab.m_Ueberschrift[0] = Sprache.Text(1574);
        tab.m_Ueberschrift[1] =  Sprache.Text(589);
        tab.m_Ueberschrift[2] =  Sprache.Text(27);
        tab.m_Ueberschrift[3] =  Sprache.Text(26);
        tab.m_Ueberschrift[4] =  Sprache.Text(596);
        tab.m_selektiert = -1;
        tab.keinWahlmoeglich = true;
        tab.mitRahmen = false;
        tab.m_Typ = 0;
        tab.m_klickbareSpalte = 1;

        if (pMannschaft != null)
        {
            List<Spieler> sortierpool = new List<Spieler>();
            Spieler temp;
            for (int a = 0; a < pMannschaft.m_Kader.Count; a++)
            {
                temp = pMannschaft.m_Kader[a];
                temp.getStaerke();
                sortierpool.Add(temp);
            }
            SpielerSortWerte sorter = new SpielerSortWerte();
            // The sort key reaches the comparer through a static field, so it has to be set before
            // Sort runs.
            SpielerSortWerte.typ = wunschsortierung;
            sortierpool.Sort(sorter);
            // Only the Position order is reversed; the other keys keep the comparer's order.
            if (wunschsortierung == SpielerSortWerte.SpielerwerteTyp.Position)
            {
                sortierpool.Reverse();
            }

            // Each row adds colour status 5 and one entry to every column list, which keeps all
            // the lists the same length. The blank-cell branch runs only if the sorted list is
            // shorter than m_Anzahl.
            for (int a = 0; a < tab.m_Anzahl; a++)
            {
                tab.m_ZeilenFarbStatus.Add(5);
                Spieler einSpieler = null;
                if (sortierpool.Count > a)
                {
                    einSpieler = sortierpool[a];
                }
                if (einSpieler != null)
                {
                    tab.m_Spalten1.Add(AufstellungsText.getFeldPositionAsString(einSpieler.GetPosEnum(), true));
                    tab.m_Spalten2.Add(einSpieler.GetNameGekuerzt(20, false));
                    tab.m_Spalten3.Add(einSpieler.getStaerke().ToString());
                    tab.m_Spalten4.Add(einSpieler.GetAlter().ToString());
                    tab.m_Spieler.Add(einSpieler);
                    // The row of the player equal to the current player's m_NutzerSpieler is added
                    // to m_marked and gets an empty sympathy cell instead of a number.
                    if (einSpieler.Equals(Game.getcurrentPlayer().m_NutzerSpieler))
                    {
                        tab.m_marked.Add(a);                        
                        tab.m_Spalten5.Add("");
                    }
                    else
                    {
                        tab.m_Spalten5.Add(einSpieler.getCurrentUserSympathie().ToString());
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
    }
    /// <summary>
    /// Every case is empty, so no click index changes this dialog.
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
    public void CheckInEvents()
    {
        EventManager.RePaint += RePaint;
    }
    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }

    /// <summary>
    /// Repaint handler: GetInstance re-runs SetSchirm, which creates and fills a new table.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }
}
