/*
 * Shows a top scorer list, taken from the selected league of the current player's nation or, in
 * tournament mode, from the tournament cup, with a vertical button column and a message label for
 * an empty list. GetInstance keeps a single static instance; its first call subscribes to the
 * repaint event and builds through SetSchirm, which computes the scorer list, configures label and
 * buttons, refills the reused table and labels the buttons. Game.IstTurnier() is checked again
 * while filling rows, choosing cup or league list and the goal figure shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Popup zur Anzeige von eigenen Mannschaftsseiten
/// </summary>
public class PCDialog_Eigene_Torjaeger : PopDialog
{
    static PCDialog_Eigene_Torjaeger instance;
    public Button_Menue NaviVerti;
    public int ButtonSelektiert;
    public SpielerKlickTabelle tab;
    public Label keinEintrag;
    // die zusätzlich benötigt werden
    Nation pNation = null;
    Liga pLiga = null;
    /// <summary>
    /// Set only in tournament mode and null otherwise; SetTabelle reads it whenever
    /// Game.IstTurnier() is true.
    /// </summary>
    Pokal pPokal;
    public void Nullstellen()
    {
        instance = null;
        tab.Nullstellen();
    }

    public static PCDialog_Eigene_Torjaeger GetInstance()
    {
        if (instance == null)
        {
            instance = new PCDialog_Eigene_Torjaeger();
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
    /// Both branches resolve nation and league from ButtonSelektiert, and pNation sizes the button
    /// column; the tournament branch computes the cup's scorer list instead of the league's.
    /// </summary>
    void GetCurrentTabelle()
    {
        if (Game.IstTurnier())
        {
            pNation = Game.nutzer[Game.currentPlayer - 1].m_Spielnation;
            pLiga = pNation.m_Ligen[ButtonSelektiert];
            pPokal = Turnier.m_Pokal;
            pPokal.CalcTorjaeger();
        }
        else
        {
            pNation = Game.nutzer[Game.currentPlayer - 1].m_Spielnation;
            pLiga = pNation.m_Ligen[ButtonSelektiert];
            pLiga.CalcTorjaeger(false);
            pPokal = null;
        }

    }
    /// <summary>
    /// Erstellen
    /// </summary>
    public override void SetSchirm()
    {
        GetCurrentTabelle();

        // Label created once and drawn by Paint only when the table has no rows, in the same slot
        // as the table.
        if(keinEintrag == null)
        {
            keinEintrag = new Label();              
        }
        keinEintrag.m_Pos = PCDialog.GetInstance().Positions[7];
        keinEintrag.m_Alligment = TextAnchor.MiddleCenter; 
        keinEintrag.m_Farbe = Enums.Farbe.schwarz;           
        keinEintrag.m_Fontgr = 20;
        keinEintrag.m_Text = Sprache.Text(571);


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

        if (tab == null)
            tab = new SpielerKlickTabelle();
        tab.m_Pos = new Rect(PCDialog.GetInstance().Positions[7]);
        SetTabelle();
        SetTexte();

    }

    void SetTabelle()
    {
        // Reset first because the same table is reused and rows are appended below.
        tab.Nullstellen();


        tab.m_AnzahlSpalten = 5;
        tab.m_SpaltenGroesse[0] = 2;
        tab.m_SpaltenArt[0] = 1;
        tab.m_SpaltenGroesse[1] = 2;
        // Name
        tab.m_SpaltenGroesse[2] = 12;
        tab.m_SpaltenArt[2] = 4;
        // Verein
        tab.m_SpaltenGroesse[3] = 12;
        tab.m_SpaltenArt[3] = 4;
        // Tore
        tab.m_SpaltenGroesse[4] = 3;
        tab.m_SpaltenArt[4] = 3;
        tab.m_PadSteuerungan = false;
        tab.m_Pad_makiert = 0;

        // Row count is the scorer list length capped at 100: 37 scorers give 37 rows, 250 give
        // 100.
        tab.m_Anzahl = 100;
        if (Game.IstTurnier())
        {
            if (pPokal.m_TorjaegerListe.Count < tab.m_Anzahl)
                tab.m_Anzahl = pPokal.m_TorjaegerListe.Count;   
        }
        else
        {
            if (pLiga.m_TorjaegerListe.Count < tab.m_Anzahl)
                tab.m_Anzahl = pLiga.m_TorjaegerListe.Count;
        }
        
        tab.m_ScrollAnzeigeElemente = 18;
        tab.SetScroll(tab.m_ScrollAnzeigeElemente);
        tab.m_Auswahlbalken_aktiv = false;
        tab.m_Ueberschrift[0] = Sprache.Text(579);//"Platz";        
        tab.m_Ueberschrift[1] = "";
        tab.m_Ueberschrift[2] = Sprache.Text(589);//"Spieler";
        tab.m_Ueberschrift[3] = Sprache.Text(125);//Text "Verein";       
        tab.m_Ueberschrift[4] = Sprache.Text(741);//Text "Sp-Tore";       
        tab.m_selektiert = -1;
        tab.keinWahlmoeglich = true;
        tab.mitRahmen = false;
        tab.m_Typ = 0;  // reine Übersichtstabelle
        // Column 2 holds player names; the matching players are collected in m_Spieler.
        tab.m_klickbareSpalte = 2;
        tab.m_SpaltenInhalt[1] = Tabelle.Inhalt.VereinsWappen;
        
        for (int i = 0; i < tab.m_Anzahl; i ++)        
        {
            // die Ziffer zum Sortiert werden
            tab.m_Spalten1.Add((i + 1).ToString());
            // The first row gets colour status 1, all others 5.
            if (i == 0)
                tab.m_ZeilenFarbStatus.Add(1);
            else
                tab.m_ZeilenFarbStatus.Add(5);
            Verein v = null;
            Spieler sp = null;

            // Picks cup or league list with the same mode check as GetCurrentTabelle.
            List<Spieler> torjaegerListe = null;
            if (Game.IstTurnier())
                torjaegerListe = pPokal.m_TorjaegerListe;
            else
                torjaegerListe = pLiga.m_TorjaegerListe;
            if (torjaegerListe.Count > i)
            {
                sp = torjaegerListe[i];
                
                // With a club ID of 0 or more, crest and short club name come from the cup or
                // league and the player goes into m_Spieler; otherwise those cells stay empty and
                // the player is not added, so m_Spieler can hold fewer entries than there are
                // rows.
                if (sp.m_MannschaftsID >= 0)
                {
                    if (Game.IstTurnier())
                        v = pPokal.GetVereinMitID((UInt16)sp.m_MannschaftsID);
                    else
                        v= pLiga.GetVereinMitID((UInt16)sp.m_MannschaftsID);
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
                // League mode shows season goals, tournament mode international goals.
                if(!Game.IstTurnier())
                    tab.m_Spalten5.Add(sp.stats.m_Saisontore.ToString());
                else    
                    tab.m_Spalten5.Add(sp.stats.m_Laenderspieltore.ToString());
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
    /// Texte neu setzen
    /// </summary>
    void SetTexte()
    {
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

        // The fixed labels are replaced by league names for as many buttons as exist; SetSchirm
        // sets pNation before its SetTexte call.
        if (pNation != null && pNation.m_Ligen.Count > 0)
        {
            for (int i = 0; i < pNation.m_Ligen.Count; i++)
            {
                if (i < NaviVerti.m_AnzahlButtons)
                    NaviVerti.button[i].m_Text = pNation.m_Ligen[i].m_Name;
            }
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

        // Empty list: the message label is drawn over the empty table.
        if (tab.m_Anzahl == 0)
            keinEintrag.Paint();

        return false;
    }


    public void PaintNavi()
    {
        // A non-negative return is used as the league index and triggers a rebuild with a freshly
        // computed scorer list.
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
