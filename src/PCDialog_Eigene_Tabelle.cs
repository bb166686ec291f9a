/*
 * Shows the ranked league table of one league from the current player's nation, with a vertical
 * button column to switch league. GetInstance keeps a single static instance; its first call
 * subscribes to the repaint event and builds through SetSchirm, which ranks the selected league,
 * sets up the buttons, refills the reused Tabelle from the ranking and sets the button labels.
 * Paint draws buttons and table and rebuilds everything after a league click.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Popup zur Anzeige von eigenen Mannschaftsseiten
/// </summary>
public class PCDialog_Eigene_Tabelle : PopDialog
{
    /// <summary>
    /// Shared dialog; Nullstellen clears it so the next GetInstance call builds anew.
    /// </summary>
    static PCDialog_Eigene_Tabelle instance;
    public Button_Menue NaviVerti;
    /// <summary>
    /// Index into the nation's m_Ligen list, 0 until a navigation button is clicked.
    /// </summary>
    public int ButtonSelektiert;
    public Tabelle tab;
    // die zusätzlich benötigt werden
    Nation pNation = null;
    Liga pLiga = null;
    public void Nullstellen()
    {
        instance = null;
        tab.Nullstellen();
    }

    /// <summary>
    /// A new instance subscribes to RePaint and builds its screen, an existing one only refreshes
    /// its labels; the display flags are set to false on every call.
    /// </summary>
    public static PCDialog_Eigene_Tabelle GetInstance()
    {
        if (instance == null)
        {
            instance = new PCDialog_Eigene_Tabelle();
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

    void GetCurrentTabelle()
    {
        // currentPlayer is 1-based, hence the -1.
        pNation = Game.nutzer[Game.currentPlayer - 1].m_Spielnation;
        pLiga = pNation.m_Ligen[ButtonSelektiert];
        // SetTabelle reads ranked clubs, games, goal difference and points from Liga_H's static
        // arrays by table position, so this ranking call comes first.
        Liga_H.CalcRangfolge(pLiga.m_Mannschaften, false, false, null);
    }
    /// <summary>
    /// Erstellen
    /// </summary>
    public override void SetSchirm()
    {
        GetCurrentTabelle();


        if (NaviVerti == null)
        {
            NaviVerti = new Button_Menue(pNation.m_Ligen.Count, false);
            NaviVerti.m_Startpos = PCDialog.GetInstance().Positions[6];
            NaviVerti.m_ButtonTyp = 25;
            NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        NaviVerti.m_AnzahlButtons = pNation.m_Ligen.Count;
        NaviVerti.m_Abstand = (int)PCDialog.GetInstance().Positions[6].height;
        NaviVerti.m_Abstand += 2;
        NaviVerti.m_Fontgr = 18;
        NaviVerti.StartB();

        if (NaviVerti.m_Sel < 0)
            NaviVerti.m_Sel = 0;
        NaviVerti.m_Selector = true;

        // The table object is kept across rebuilds; only its position is set again.
        if (tab == null) 
            tab = new Tabelle();
        tab.m_Pos = new Rect(PCDialog.GetInstance().Positions[7]);
        SetTabelle();
        SetTexte();

    }

    void SetTabelle()
    {
        // Reset first because the same Tabelle is reused and rows are appended below.
        tab.Nullstellen();


        tab.m_AnzahlSpalten = 7;
        tab.m_SpaltenGroesse[0] = 2;
        tab.m_SpaltenArt[0] = 1;
        tab.m_SpaltenGroesse[1] = 1;
        tab.m_SpaltenGroesse[2] = 1;
        tab.m_SpaltenGroesse[3] = 12;
        tab.m_SpaltenArt[3] = 4;
        tab.m_SpaltenGroesse[4] = 2;
        tab.m_SpaltenArt[4] = 3;
        tab.m_SpaltenGroesse[5] = 2;
        tab.m_SpaltenArt[5] = 3;
        tab.m_SpaltenGroesse[6] = 2;
        tab.m_SpaltenArt[6] = 3;
        tab.m_PadSteuerungan = false;
        tab.m_Pad_makiert = 0;


        // One row per club in the league.
        tab.m_Anzahl = pLiga.m_Mannschaften.Count;
        tab.m_ScrollAnzeigeElemente = 18;
        tab.SetScroll(tab.m_ScrollAnzeigeElemente);
        tab.m_Auswahlbalken_aktiv = false;
        tab.m_Ueberschrift[0] = Sprache.Text(579);//"Platz";
        tab.m_Ueberschrift[1] = "";
        tab.m_Ueberschrift[2] = "";
        tab.m_Ueberschrift[3] = Sprache.Text(125);//Text "Verein";
        tab.m_Ueberschrift[4] = Sprache.Text(581);//"Spiele";
        tab.m_Ueberschrift[5] = Sprache.Text(582);//"Tordifferenz";
        tab.m_Ueberschrift[6] = Sprache.Text(583);//"Punkte";

        tab.m_selektiert = -1;
        tab.keinWahlmoeglich = true;
        tab.mitRahmen = false;
        tab.m_Typ = 0;  // reine Übersichtstabelle
        tab.m_SpaltenInhalt[1] = Tabelle.Inhalt.Tendenz;
        tab.m_SpaltenInhalt[2] = Tabelle.Inhalt.VereinsWappen;


        for (int i = 0; i < tab.m_Anzahl; i++)
        {
            // die Ziffer zum Sortiert werden
            tab.m_Spalten1.Add((i + 1).ToString());

            // Tendency column: "0" for an unchanged place or while the league is at matchday 2 or
            // earlier, "1" when the 0-based row index is below the stored previous place, else
            // "2". Row 3 with previous place 5 gives "1".
            if (i == Liga_H.s_Rangfolge[i].m_vereinsStatistik.m_TabellenplatzVorSpieltag ||
                pLiga.m_aktSpieltag <= 2)
                tab.m_Spalten2.Add("0");
            else if (i < Liga_H.s_Rangfolge[i].m_vereinsStatistik.m_TabellenplatzVorSpieltag)
                tab.m_Spalten2.Add("1");
            else
                tab.m_Spalten2.Add("2");

            // Row colour comes from the league's per-place list; places beyond its length get 0.
            if (i < pLiga.m_TabellenplatzFarbe.Count)
                tab.m_ZeilenFarbStatus.Add((int)pLiga.m_TabellenplatzFarbe[i]);
            else
                tab.m_ZeilenFarbStatus.Add(0);

            tab.m_Spalten3.Add(Liga_H.s_Rangfolge[i].m_WappenNr.ToString());
            tab.m_Spalten4.Add(Liga_H.s_Rangfolge[i].m_Name);          
            // User clubs are recorded by row index.
            if (Liga_H.s_Rangfolge[i].istNutzerVerein())
                tab.m_marked.Add(i);
            // These statistics arrays are indexed by the same table position as s_Rangfolge.
            tab.m_Spalten5.Add(Liga_H.s_Spiele[i].ToString());
            tab.m_Spalten6.Add(Liga_H.s_TorVerhaeltnis[i].ToString());
            tab.m_Spalten7.Add(Liga_H.s_Punkte[i].ToString());
        }


    }

    /// <summary>
    /// Texte neu setzen
    /// </summary>
    void SetTexte()
    {
        // Labels up to three league buttons; button[0] is accessed unconditionally, so at least
        // one league is required.
        NaviVerti.button[0].m_Text = Sprache.Text(1098); //	"1. Liga"
        NaviVerti.button[0].m_Ebene = 1;
        if (NaviVerti.m_AnzahlButtons > 1)
        {
            NaviVerti.button[1].m_Text = Sprache.Text(1099); //	"2. Liga"
            NaviVerti.button[1].m_Ebene = 1;
        }
        if (NaviVerti.m_AnzahlButtons > 2)
        {
            NaviVerti.button[2].m_Text = Sprache.Text(1100); //	"3. Liga"
            NaviVerti.button[2].m_Ebene = 1;
        }
    }

    /// <summary>
    /// Malen, es all mit einem Rutsch: plus mitmalen
    /// </summary>
    /// <returns></returns>
    public override bool Paint()
    {
        PaintNavi();


       
        tab.Paint();
        


        return false;
    }


    public void PaintNavi()
    {
        // A non-negative return is used as the league index and triggers a full rebuild with a new
        // ranking.
        int wert = NaviVerti.Paint();
        if (wert >= 0)
        {
            ButtonSelektiert = wert;
            KlickEvent(wert);
            SetSchirm();
        }
    }

    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 0: break;
            case 1: break;
            case 2: break;
            case 3: break;
            case 4: break;
            case 5: break;
            case 6: break;
            case 7: break;
            case 8: break;
        }
    }

    /// <summary>
    /// bei Eventt
    /// wird aufgerufen wenn die Messages ins Haus kommen
    /// </summary>
    public void CheckInEvents()
    {
        // Each RePaint event then calls GetInstance, which refreshes the labels of the existing
        // dialog.
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }
    /// <summary>
    /// bei Eventt
    /// </summary>
    void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }


    /// <summary>
    /// Rüduck von der esten Seite
    /// </summary>
    public static void RePaint()
    {
        // Creates the dialog if it was cleared, otherwise only re-sets the button texts.
        GetInstance();
    }
}
