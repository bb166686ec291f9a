/*
 * Shows the newspaper's league table as a popup. A horizontal button row has one button per league
 * of the current user's nation, and below it a seven-column Tabelle. SetSchirm selects the league
 * at ButtonSelektiert, runs Liga_H.CalcRangfolge and regenerates the scorer list. SetTabelle then
 * builds each row from Liga_H's static rank, games, goal and points arrays. Clicking a league
 * button stores its index and rebuilds the whole screen. One shared instance comes from
 * GetInstance, which switches off the base dialog's portrait, HUD, buttons and logo on every call.
 */
using System;

/// <summary>
/// Die Tabelle in der Zeitung
/// </summary>
public class Zeitungs_Tabelle : PopDialog
{
    //Instance
    private static Zeitungs_Tabelle instance;
    public Button_Menue NaviVerti;
    /// <summary>
    /// Index into pNation.m_Ligen. It starts at 0, so the first league is shown until another
    /// button is clicked.
    /// </summary>
    public int ButtonSelektiert;
    public Tabelle tab;
    private Nation pNation;
    private Liga pLiga;

    public Zeitungs_Tabelle()
	{

	}

    /// <summary>
    /// Drops the shared instance so the next GetInstance builds a new one. tab must already exist,
    /// as it does once SetSchirm has run.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;

        tab.Nullstellen();
        
    }

    public static Zeitungs_Tabelle GetInstance()
    {

        // Only the first call builds the screen. Later calls just reload the button texts so a
        // changed language shows.
        if (instance == null)
		{
            instance = new Zeitungs_Tabelle();
			instance.CheckInEvents();
            instance.SetSchirm();
        }
		else
		{
            //Texte zu aktualisieren, falls Sprache gewechselt wurde
            instance.SetTexte();
		}
		//Was aus der Base angezeigt werden soll
		instance.mit_Portrait = false;
		instance.mit_HUD = false;
		instance.mit_WeiterButton = false;
		instance.mit_Verein = false;
		instance.mit_QuickMenue = false;
		instance.mitIconMenue= false;
        instance.mit_Logo = false;
        return instance;
    }

    

    private void GetCurrentTabelle()
    {
        // Game.currentPlayer counts from 1, so player 1 reads nutzer[0].
        pNation = Game.nutzer[Game.currentPlayer - 1].m_Spielnation;
        pLiga = pNation.m_Ligen[ButtonSelektiert];
        // SetTabelle reads Liga_H.s_Rangfolge, s_Spiele, s_TorVerhaeltnis and s_Punkte, so the
        // ranking must be computed for the selected league before it runs.
        Liga_H.CalcRangfolge(pLiga.m_Mannschaften);
        ZeitungDialog_Spiel.pNutzer.nutzerZeitung.RegenerateTorschuetzenliste(ZeitungDialog_Spiel.pNutzer, pLiga);
    }

    


    public override void SetSchirm()
    {
        GetCurrentTabelle();

        if (NaviVerti == null)
        {
            // The menu is created once. Later calls only update the start position and the button
            // count below.
            NaviVerti = new Button_Menue(pNation.m_Ligen.Count);
            NaviVerti.m_Startpos = ZeitungDialog.Positions[38];
            NaviVerti.m_ButtonTyp = 25;
            NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        }

        NaviVerti.m_Startpos = ZeitungDialog.Positions[38];
        NaviVerti.m_AnzahlButtons = pNation.m_Ligen.Count;
        // Button spacing is the width of Positions[38] plus 2. A width of 120, for example, gives
        // 122.
        NaviVerti.m_Abstand = (int)ZeitungDialog.Positions[38].width;
        NaviVerti.m_Abstand += 2; //Abstand der Buttons
        NaviVerti.m_Fontgr = 18;

        NaviVerti.StartB();
        // Without a selection yet, the first league button is highlighted.
        if (NaviVerti.m_Sel < 0)
        {
            NaviVerti.m_Sel = 0;
        }
        NaviVerti.m_Selector = true;

        if (tab == null) {
            tab = new Tabelle();
        }
        // The table gets its own copy of Positions[39].
        tab.m_Pos = new UnityEngine.Rect(ZeitungDialog.Positions[39]);
        SetTabelle();

        SetTexte();
    }

    private void SetTabelle()
    {
        // The table is cleared before every build, so switching leagues never mixes rows.
        tab.Nullstellen();
        //1. Layout
        tab.m_AnzahlSpalten = 7;
        tab.m_SpaltenGroesse[0] = 2;
        tab.m_SpaltenArt[0] = 1;
        tab.m_SpaltenGroesse[1] = 1;
        tab.m_SpaltenGroesse[2] = 1;

        tab.m_SpaltenGroesse[3] = 6;
        tab.m_SpaltenArt[3] = 0;
        tab.m_SpaltenGroesse[4] = 2;
        tab.m_SpaltenArt[4] = 3;
        tab.m_SpaltenGroesse[5] = 2;
        tab.m_SpaltenArt[5] = 3;
        tab.m_SpaltenGroesse[6] = 2;
        tab.m_SpaltenArt[6] = 3;
        tab.m_PadSteuerungan = false;
        tab.m_Pad_makiert = 0;

        
        //2. Inhalt
        tab.m_Anzahl = pLiga.m_Mannschaften.Count;
        // Up to 18 rows are shown at once; SetScroll is given that count.
        tab.m_ScrollAnzeigeElemente = 18;
        tab.SetScroll(tab.m_ScrollAnzeigeElemente);
        tab.m_Auswahlbalken_aktiv = false;

        //3. Überschriften
        tab.m_Ueberschrift[0] = Sprache.Text(579);
        tab.m_Ueberschrift[1] = "";
        tab.m_Ueberschrift[2] = "";
        tab.m_Ueberschrift[3] = Sprache.Text(125);
        tab.m_Ueberschrift[4] = Sprache.Text(581);
        tab.m_Ueberschrift[5] = Sprache.Text(582);
        tab.m_Ueberschrift[6] = Sprache.Text(583);

        //4. Sonstiges
        tab.m_selektiert = -1;
        tab.keinWahlmoeglich = true;
        tab.mitRahmen = false;
        tab.m_Typ = 3;
        tab.m_Fontgr = 14;

        //5. evt. inhalt ändern
        tab.m_SpaltenInhalt[1] = Tabelle.Inhalt.Tendenz; //die tendenz
        // Columns 1 and 2 turn the strings in m_Spalten2 (trend code) and m_Spalten3 (crest
        // number) into a trend mark and a crest.
        tab.m_SpaltenInhalt[2] = Tabelle.Inhalt.VereinsWappen; //das bild

        //Inhalt der einzelnn Spalten
        for (int i = 0; i < tab.m_Anzahl; i++)
        {
            tab.m_Spalten1.Add((i + 1).ToString()); //Tabellenplatzanzeige
            // Trend code "0" is written on matchday 1 or when row index i equals the stored
            // previous place. "1" is written when i is below it, and "2" otherwise. For example, i
            // = 2 with a stored place of 5 gives "1".
            if ((i == Liga_H.s_Rangfolge[i].m_vereinsStatistik.m_TabellenplatzVorSpieltag || pLiga.m_aktSpieltag == 1)) {
                tab.m_Spalten2.Add("0");
            } else if (i < Liga_H.s_Rangfolge[i].m_vereinsStatistik.m_TabellenplatzVorSpieltag) {
                tab.m_Spalten2.Add("1");
            } else {
                tab.m_Spalten2.Add("2");
            }

            // Rows beyond the league's colour list get colour status 0.
            if (i < pLiga.m_TabellenplatzFarbe.Count) {
                tab.m_ZeilenFarbStatus.Add((int)pLiga.m_TabellenplatzFarbe[i]);
            } else {
                tab.m_ZeilenFarbStatus.Add(0);
            }
            tab.m_Spalten3.Add(Liga_H.s_Rangfolge[i].m_WappenNr.ToString()); //Wappennummer
            tab.m_Spalten4.Add(Liga_H.s_Rangfolge[i].GetNamenKurz(14));

            // m_marked holds the row indexes of user clubs.
            if (Liga_H.s_Rangfolge[i].istNutzerVerein() == true)
            {
                tab.m_marked.Add(i);
            }
            tab.m_Spalten5.Add(Liga_H.s_Spiele[i].ToString());
            tab.m_Spalten6.Add(Liga_H.s_TorVerhaeltnis[i].ToString());
            tab.m_Spalten7.Add(Liga_H.s_Punkte[i].ToString());
        }
    }

    private void SetTexte()
    {

        // Texts are set for at most three buttons, and only as far as m_AnzahlButtons reaches.
        // NaviVerti must already exist.
        NaviVerti.button[0].m_Text = Sprache.Text(1098);
        NaviVerti.button[0].m_Ebene = 1;
        if (NaviVerti.m_AnzahlButtons > 1)
        {
            NaviVerti.button[1].m_Text = Sprache.Text(1099);
            NaviVerti.button[1].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 2)
        {
            NaviVerti.button[2].m_Text = Sprache.Text(1100);
            NaviVerti.button[2].m_Ebene = 1;
        }

    }
    public override bool Paint()
    {
        PaintNavi();
        tab.Paint();
        return false;
    }

    public void PaintNavi()
    {
        int p = NaviVerti.Paint();
        // A click gives a button index of 0 or more. The index becomes the selected league and the
        // whole screen is rebuilt for it.
        if (p >= 0)
        {
            ButtonSelektiert = p;
            KlickEvent(p);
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
            default:
                break;

        }
    }

    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    public static void RePaint()
    {
        // On an existing instance, GetInstance refreshes the button texts.
        GetInstance();
    }
}
