/*
 * Shows one matchday of a league from the current player's nation as a scrollable fixture list,
 * with a vertical button column to switch league and a selector to step through matchdays.
 * GetInstance keeps a single static instance. Its first call subscribes to the repaint event and
 * builds the screen through SetSchirm, which resolves league and matchday, configures selector and
 * buttons, then fills a new SpieltagPlan and the button labels. Paint calls SetSchirm again
 * whenever the league button or matchday selector changes, so ButtonSelektiert and SelSpieltag are
 * the state that carries across rebuilds.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Popup zur Anzeige von eigenen Mannschaftsseiten
/// </summary>
public class PCDialog_Eigene_Spieltage : PopDialog
{
    /// <summary>
    /// Shared dialog; GetInstance creates it on first use and Nullstellen clears it so the next
    /// call builds a new one.
    /// </summary>
    static PCDialog_Eigene_Spieltage instance;
    public Button_Menue NaviVerti;
    /// <summary>
    /// Index into the nation's m_Ligen list, taken from the clicked navigation button; 0 until a
    /// button is clicked.
    /// </summary>
    public int ButtonSelektiert;
    public SpieltagPlan plan;
    public LigaSpieltag pSpieltag = null;
    public Selectfeld spieltagSel;
    /// <summary>
    /// Zero-based matchday index. As an int field it starts at 0, which GetCurrentSpieltag treats
    /// as the first matchday; only a negative value selects the league's current matchday.
    /// </summary>
    public int SelSpieltag;
    // die zusätzlich benötigt werden
    Nation pNation = null;
    Liga pLiga = null;
    
    /// <summary>
    /// Drops the static instance and resets the plan, so the next GetInstance call creates,
    /// subscribes and builds a fresh dialog.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
        plan.Nullstellen();
    }

    /// <summary>
    /// A new instance subscribes to RePaint and builds its screen, while an existing one only
    /// refreshes its button labels. The display flags are set to false on every call, whichever
    /// path is taken.
    /// </summary>
    public static PCDialog_Eigene_Spieltage GetInstance()
    {
        if (instance == null)
        {
            instance = new PCDialog_Eigene_Spieltage();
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

    void GetCurrentSpieltag()
    {
        // currentPlayer is 1-based, hence the -1 to index Game.nutzer.
        pNation = Game.nutzer[Game.currentPlayer - 1].m_Spielnation;
        pLiga = pNation.m_Ligen[ButtonSelektiert];
        
        // Clamps the index to the last matchday: 34 matchdays give a highest index of 33, so a
        // stored 40 becomes 33. With no matchdays the limit is -1, which leads into the fallback
        // branch.
        if (SelSpieltag > pLiga.GetSpieltageAnzahl(true,false,false) -1)
            SelSpieltag = pLiga.GetSpieltageAnzahl(true,false,false) -1;
        if (SelSpieltag > -1)
                pSpieltag = pLiga.GetSpieltag(SelSpieltag);
        else
        {
            // Fallback to the league's current matchday; m_Runde is 1-based, so round 5 gives
            // index 4. Without a current matchday the index becomes 0 and pSpieltag stays null, so
            // SetTabelle and Paint skip the plan.
            pSpieltag = pLiga.GetCurrentSpieltag();            
            if (pSpieltag != null)
                SelSpieltag = pSpieltag.m_Runde - 1;            
            else
                SelSpieltag = 0;
        }
    }
    /// <summary>
    /// Erstellen
    /// </summary>
    public override void SetSchirm()
    {
        GetCurrentSpieltag();

        if (spieltagSel == null)
        {
            spieltagSel = new Selectfeld();
            spieltagSel.m_Ebene = 1;
        }

        // The selector runs from 0 to matchday count minus 1, matching the zero-based SelSpieltag.
        spieltagSel.m_TextAnzahl = pLiga.GetSpieltageAnzahl(true, false, false) - 1;

        spieltagSel.m_MinWert = 0;
        spieltagSel.m_MaxWert = spieltagSel.m_TextAnzahl;
        spieltagSel.m_DeltaWert = 1;
        spieltagSel.m_Intervall = 1;
        spieltagSel.m_Pos = PCDialog.GetInstance().Positions[44];
        spieltagSel.m_Typ = 3;
        spieltagSel.BonusText = Sprache.Text(58);//Text "Spieltag"
        spieltagSel.m_Fontgr = 18;
        spieltagSel.mit_Ueberschrift = false;
        spieltagSel.m_Ueberrolllen = true;


        // The selector value is SelSpieltag capped at m_MaxWert.
        if (SelSpieltag < spieltagSel.m_MaxWert)
            spieltagSel.m_Wert = SelSpieltag;
        else
            spieltagSel.m_Wert = spieltagSel.m_MaxWert;

        // Created once with one button per league; later rebuilds only update count, spacing and
        // font and call StartB again.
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

        // A new plan is made on every rebuild, so rows from a previous matchday or league are not
        // carried over.
        plan = new SpieltagPlan();
        plan.m_Pos = new Rect(PCDialog.GetInstance().Positions[41]);
        SetTabelle();
        SetTexte();

    }

    void SetTabelle()
    {
        // With no matchday resolved the plan is left unfilled and Paint does not draw it.
        if (pSpieltag == null) return;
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

        // Starts at the match count; the loop adds one for each inserted date header row.
        plan.m_Anzahl = pSpieltag.m_dSpiele.Count;
        plan.m_ScrollAnzeigeElemente = 9;
        plan.SetScroll(plan.m_ScrollAnzeigeElemente);
        plan.m_ScrollScreenPos = new Rect(PCDialog.GetInstance().Positions[43]);
        plan.m_Auswahlbalken_aktiv = false;
        plan.m_ZeilenUeberschrift[0] = Sprache.Text(58);
        plan.m_selektiert = -1;
        plan.keinWahlmoeglich = true;
        plan.m_Typ = 0;  // reine Übersichtstabelle
        plan.m_SpaltenInhalt[1] = Tabelle.Inhalt.VereinsWappen;
        plan.m_SpaltenInhalt[3] = Tabelle.Inhalt.VereinsWappen;

        int help = 0;
        // Sorted by date so each later jahresTag opens a group. Days 120, 120, 121 give header,
        // two matches, header, one match, raising m_Anzahl from 3 to 5. Since help starts at 0, a
        // match on day 0 gets no header.
        pSpieltag.SortSpieltagDate();
        for (int i = 0; i < pSpieltag.m_dSpiele.Count; i++)
        {
            if (pSpieltag.m_dSpiele[i].jahresTag > help)
            {
                help = pSpieltag.m_dSpiele[i].jahresTag;
                // Header row: the formatted date with a fixed prefix in the first column, empty
                // cells elsewhere, never marked.
                string neu = Main.instance.GetSpielewelt().weltKalender.Jahrestag[(int)pSpieltag.m_dSpiele[i].jahresTag].GetDatumString(true, false);
                plan.m_Spalten1.Add("S1O2N" + neu);
                plan.m_Spalten2.Add("");
                plan.m_Spalten3.Add("");
                plan.m_Spalten4.Add("");
                plan.m_Spalten5.Add("");
                plan.m_Elementmarkiert.Add(false);
                plan.m_Anzahl++;
            }
            plan.m_Spalten1.Add(pSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.m_Name);
            plan.m_Spalten2.Add(pSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.m_WappenNr.ToString());
            // Scheduled matches show a dash instead of a score, a bye leaves the middle cells
            // empty and puts a text in the last column, all other matches show home and away goals
            // as "H : A".
            if (pSpieltag.m_dSpiele[i].m_ArtEnum == LigaSpiel.Spielart.termin || pSpieltag.m_dSpiele[i].m_ArtEnum == LigaSpiel.Spielart.grobtermin)
            {
                plan.m_Spalten3.Add(" - ");
                plan.m_Spalten4.Add(pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.m_WappenNr.ToString());
                plan.m_Spalten5.Add(pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.m_Name);
            }
            else if (pSpieltag.m_dSpiele[i].m_ArtEnum == LigaSpiel.Spielart.spielfrei)
            {
                plan.m_Spalten3.Add("");
                plan.m_Spalten4.Add("");
                plan.m_Spalten5.Add(Sprache.Text(578));
            }
            else
            {
                plan.m_Spalten3.Add(pSpieltag.m_dSpiele[i].m_HeimTore.ToString() + " : " + pSpieltag.m_dSpiele[i].m_AuswTore.ToString());
                plan.m_Spalten4.Add(pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.m_WappenNr.ToString());
                plan.m_Spalten5.Add(pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.m_Name);
            }

            // Each match row is marked when either club is a user's club, keeping
            // m_Elementmarkiert in step with the column lists.
            if (pSpieltag.m_dSpiele[i].getAuswaertsMannschaft().m_Verein.istNutzerVerein() ||
                pSpieltag.m_dSpiele[i].getHeimMannschaft().m_Verein.istNutzerVerein())
                plan.m_Elementmarkiert.Add(true);
            else
                plan.m_Elementmarkiert.Add(false);
        }

        // Scroll settings are applied again now that m_Anzahl includes the header rows.
        plan.m_ScrollAnzeigeElemente = 9;
        plan.SetScroll(plan.m_ScrollAnzeigeElemente);
        plan.m_ScrollScreenPos = new Rect(PCDialog.GetInstance().Positions[43]);
    }

    /// <summary>
    /// Texte neu setzen
    /// </summary>
    void SetTexte()
    {
        // Labels up to three league buttons with fixed texts; button[0] is accessed
        // unconditionally, so at least one league is required.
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

        // On a difference from SelSpieltag, the selector's m_Wert is taken over and the whole
        // screen rebuilt for that matchday.
        int wert = spieltagSel.Paint();
        if (wert != SelSpieltag)
        {
            SelSpieltag = spieltagSel.m_Wert;
            SetSchirm();
        }
        if (pSpieltag != null)
            plan.Paint();


        return false;
    }


    public void PaintNavi()
    {
        // A non-negative return is used as the league index and triggers a rebuild; SelSpieltag is
        // kept and GetCurrentSpieltag clamps it to the new league's matchday count.
        int wert = NaviVerti.Paint();
        if (wert >= 0)
        {
            ButtonSelektiert = wert;
            KlickEvent(wert);
            SetSchirm();
        }
    }

    /// <summary>
    /// Every case is empty; switching league happens in PaintNavi through ButtonSelektiert and
    /// SetSchirm.
    /// </summary>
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
        // A new delegate for the same static method is equal to the one added, so this removes it.
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }


    /// <summary>
    /// Rüduck von der esten Seite
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }
}
