/*
 * Shows the current player's national team squad as a five-column table that can be sorted by
 * position, strength or age. GetInstance builds one shared dialog on demand, registers RePaint and
 * runs SetSchirm. SetSchirm lays out the labels, the three-button vertical sort menu and the
 * table, then fills the rows through SetTabelle. Paint draws the heading and menu each frame, and
 * when a menu button is chosen it stores the new sort key in wunschsortierung and rebuilds the
 * table before drawing it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class NationalDialog_Kader : PopDialog
{
    /// <summary>
    /// The one shared dialog. After Nullstellen clears it, the next GetInstance call builds a fresh
    /// dialog and registers RePaint again.
    /// </summary>
    private static NationalDialog_Kader instance;
    public SpielerKlickTabelle tab;

    public Label keinEintrag;
    public Button_Menue UnterNaviVerti;

    public Label sortierUeberschrift;

    public void Nullstellen()
    {
        instance = null;
    }

    /// <summary>
    /// Construction runs only while instance is null, but the PopDialog display flags are all
    /// switched off again on every call.
    /// </summary>
    public static NationalDialog_Kader GetInstance()
    {
        if (instance == null)
        {
            instance = new NationalDialog_Kader();
            instance.CheckInEvents();
            instance.SetSchirm();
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

    Nation pNation;
    Mannschaft pNatMannschaft;

   
    /// <summary>
    /// Starts at Position so the default order matches the first menu button. Only Paint changes
    /// it, and it is kept across SetTabelle rebuilds.
    /// </summary>
    SpielerSortWerte.SpielerwerteTyp wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Position;
    public override void SetSchirm()
    {

        if (keinEintrag == null)
        {
            keinEintrag = new Label();
        }
        keinEintrag.m_Pos = PCDialog.GetInstance().Positions[7];
        keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
        keinEintrag.m_Farbe = Enums.Farbe.schwarz;
        keinEintrag.m_Fontgr = 20;
        keinEintrag.m_Text = Sprache.Text(571);

        if (sortierUeberschrift == null)
        {
            sortierUeberschrift= new Label();
        }
        sortierUeberschrift.m_Pos = PositionHolder.NationalDialogPos[23];
        sortierUeberschrift.m_Alligment = TextAnchor.MiddleCenter;
        sortierUeberschrift.m_Farbe = Enums.Farbe.weiss;
        sortierUeberschrift.m_Fontgr = 18;
        sortierUeberschrift.m_BGImage = GUI_Token.instance.LabelBG[0];

        // The menu is created only once, so later SetSchirm calls keep its current selection
        // m_Sel.
        if (UnterNaviVerti == null)
        {
            UnterNaviVerti = new Button_Menue(3);
            UnterNaviVerti.m_AnzahlButtons = 3;
        }

        UnterNaviVerti.m_Startpos = PositionHolder.NationalDialogPos[22];
        UnterNaviVerti.m_ButtonTyp = 25;
        UnterNaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        
        // The step is the height of entry 22 plus one, so a height of 30 gives a step of 31.
        UnterNaviVerti.m_Abstand = (int)PositionHolder.NationalDialogPos[22].height;
        UnterNaviVerti.m_Abstand++;
        UnterNaviVerti.m_Fontgr = 18;
        UnterNaviVerti.StartB();

        // A negative selection is raised to 0, which highlights the Position button and matches
        // the default wunschsortierung.
        if (UnterNaviVerti.m_Sel < 0)
        {
            UnterNaviVerti.m_Sel = 0;
        }
        UnterNaviVerti.m_Selector = true;

        // SetTexte writes into button[0] to button[2], so the menu must already hold three
        // buttons.
        SetTexte();
        if (tab == null)
        {
            tab = new SpielerKlickTabelle();
        }
        tab.m_Pos = new Rect(PositionHolder.NationalDialogPos[24]);

        SetTabelle();
     
    }

 

    /// <summary>
    /// The button labels reuse the text ids of the table headings for position (64), strength (27)
    /// and age (26), so each button names the column it sorts by.
    /// </summary>
    void SetTexte()
    {
        sortierUeberschrift.m_Text = Sprache.Text(588);
  
         UnterNaviVerti.button[0].m_Text = Sprache.Text(64);
        UnterNaviVerti.button[0].m_Ebene = 1;
        UnterNaviVerti.button[1].m_Text = Sprache.Text(27);
        UnterNaviVerti.button[1].m_Ebene = 1;
        UnterNaviVerti.button[2].m_Text = Sprache.Text(26);
        UnterNaviVerti.button[2].m_Ebene = 1;

    }


    /// <summary>
    /// Clears the table and rebuilds every column list from scratch. It runs from SetSchirm and
    /// again after each sort choice in Paint.
    /// </summary>
    void SetTabelle()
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

        // The row count is the squad size capped at 100. A squad of 23 gives 23 rows, and an empty
        // squad gives 0 rows, which makes Paint show keinEintrag.
        tab.m_Anzahl = 100;
        pNatMannschaft = Game.getcurrentPlayer().m_Nationalteam.m_mannschaft;
        if (pNatMannschaft.m_Kader.Count < tab.m_Anzahl)
            tab.m_Anzahl = pNatMannschaft.m_Kader.Count;

        tab.m_ScrollAnzeigeElemente = 18;
        tab.SetScroll(tab.m_ScrollAnzeigeElemente);
        tab.m_Auswahlbalken_aktiv = false;
        tab.m_Ueberschrift[0] = Sprache.Text(64);
        tab.m_Ueberschrift[1] = Sprache.Text(589);
        tab.m_Ueberschrift[2] = Sprache.Text(27);
        tab.m_Ueberschrift[3] = Sprache.Text(26);
        tab.m_Ueberschrift[4] = Sprache.Text(590) + "/" + Sprache.Text(591);

        tab.m_selektiert = -1;
        tab.keinWahlmoeglich = true;

        tab.mitRahmen = false;

        tab.m_Typ = 0;

        tab.m_klickbareSpalte = 1;
        if (pNatMannschaft != null )
        {
             
          

            // Sorting this separate list leaves the order of m_Kader unchanged.
            List<Spieler> testList = new List<Spieler>();
            Spieler s;
           for (int i = 0; i < pNatMannschaft.m_Kader.Count; i++)
            {
                s = pNatMannschaft.m_Kader[i];
                s.getStaerke();
                testList.Add(s);
            }
            SpielerSortWerte s2 = new SpielerSortWerte();
            // The sort key is handed over through the static typ field, so it must be set before
            // Sort is called.
            SpielerSortWerte.typ = wunschsortierung;
            testList.Sort(s2);
            // Only the Position order is reversed after sorting. Strength and age keep the
            // comparer's order.
            if (wunschsortierung == SpielerSortWerte.SpielerwerteTyp.Position)
                testList.Reverse();

            // Each row adds colour status 5 and one entry to each of the five column lists, which
            // keeps the lists the same length. A row with no player gets empty strings.
            for (int i = 0; i < tab.m_Anzahl; i++)
            {
                tab.m_ZeilenFarbStatus.Add(5);
                Spieler t = null;

                if (testList.Count > i)
                {
                     t = testList[i] as Spieler;
                    if (t != null)
                    {
                        tab.m_Spalten1.Add(AufstellungsText.getFeldPositionAsString(t.GetPosEnum(), true));
                        tab.m_Spalten2.Add(t.GetNameGekuerzt(20));
                        tab.m_Spalten3.Add(t.getStaerke().ToString());
                        tab.m_Spalten4.Add(t.GetAlter().ToString());
                        tab.m_Spieler.Add(t);

                        // The user's own player is marked and gets an empty relation cell. Every
                        // other player shows the friend text (590) or the enemy text (591), with
                        // friend checked first, or "-" if neither applies.
                        if (t.Equals(Game.getcurrentPlayer().m_NutzerSpieler))
                        {
                            tab.m_marked.Add(i);
                            tab.m_Spalten5.Add(""); 
                        }
                        else
                        {
                            if (Game.getcurrentPlayer().m_Sympathie.istFreund(t.m_spielerUID))
                                tab.m_Spalten5.Add(Sprache.Text(590));
                            else if (Game.getcurrentPlayer().m_Sympathie.istFeind(t.m_spielerUID))
                                tab.m_Spalten5.Add(Sprache.Text(591));
                            else
                                tab.m_Spalten5.Add("-");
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

    public override bool Paint()
    {
        sortierUeberschrift.Paint(); 
        // Navigation
        int s = UnterNaviVerti.Paint();
        // Only a non-negative return counts as a choice. Values 0, 1 and 2 select Position,
        // Staerke and Alter, and any choice rebuilds the table.
        if (s >= 0)
        {
            switch (s)
            {
                case 0:wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Position; break;
                case 1: wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Staerke;break;
                case 2: wunschsortierung = SpielerSortWerte.SpielerwerteTyp.Alter; break;
            }
            

            SetTabelle();
        }



        GUI.DrawTexture(PositionHolder.NationalDialogPos[3], guiToken.PCBoxen[1]); 

        tab.Paint();

        // The no-entries label is drawn only when the table has zero rows.
        if (tab.m_Anzahl == 0)
            keinEintrag.Paint();

        return false;
    }

    /// <summary>
    /// Runs only when GetInstance creates the dialog, so the handler is added once per instance.
    /// CheckOutEvents removes it again.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    /// <summary>
    /// The handler is empty, so the subscription has no visible effect.
    /// </summary>
    public static void RePaint()
    {

    }
}
