/*
 * Lists all nations in a table, sorted with NationSortLigenAnzahl and then reversed, and lets the
 * user switch each one between "aktiv" and "aktivierbar" by selecting its row. SetSchirm lays out
 * the widgets, while SetTexte, run on the first Paint, fills the labels and the table rows from
 * the nations' current passive state. Confirming rebuilds the nation list with the same sort so
 * that row i matches nation i, passivates every nation whose row is not "aktiv", and moves on to
 * the player start screen with player 1.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NationenStartSchirm : Schirm
{
    static NationenStartSchirm instance;

    private Button[] Buttons = new Button[2];

    private Label[] Labels = new Label[2];

    private Grafik_Start grafik;

    private Tabelle[] tabelle = new Tabelle[1];

    public NationenStartSchirm()
    {

    }
    
    /// <summary>
    /// Unlike a build-once screen, SetSchirm runs on every call and replaces the table, so toggles
    /// that were not confirmed are not kept.
    /// </summary>
    public static NationenStartSchirm GetInstance()
    {
        if (instance == null)
        {
            instance = new NationenStartSchirm();
        }
        instance.SetSchirm();

        return instance;
    }
    public void SetSchirm()
    {
        if (guiToken == null)
        {
            guiToken = GUI_Token.instance;
        }
        if(grafik == null)
        {
            grafik = Grafik_Start.GetInstance();
        }
        BG = guiToken.BG[1];

        //Buttons

        this.Buttons[0] = new Button();
        // Button positions come from Grafik_Start's layout: index 0 is back and index 1 is
        // confirm.
        this.Buttons[0].m_Pos = Grafik_Start.instance.Positions[6];

        this.Buttons[0].m_Typ = 5;
        this.Buttons[1] = new Button();
        this.Buttons[1].m_Pos = Grafik_Start.instance.Positions[7];
        this.Buttons[1].m_Typ = 4;

        Labels[0] = new Label();
        Labels[0].m_Fontgr = 28;
        // Centred horizontally, since x is half the native width minus half the label width.
        Labels[0].m_Pos = new Rect(GUI_Token.native_width / 2 - 300, 140, 600, 60);

        Labels[1] = new Label();
        Labels[1].m_Fontgr = 18;
        Labels[1].m_Pos = new Rect(GUI_Token.native_width / 2 - 700, 640, 1400, 60);

        tabelle[0] = new Tabelle();
        tabelle[0].m_Pos = new Rect(GUI_Token.native_width / 2 - 500, 200, 1000, 400);

        tabelle[0].m_Scrollan = true;
        tabelle[0].m_Scrollposition = 0;

        tabelle[0].m_AnzahlSpalten = 5;

        tabelle[0].m_SpaltenGroesse[0] = 1;
        tabelle[0].m_SpaltenGroesse[1] = 6;
        tabelle[0].m_SpaltenGroesse[2] = 2;
        tabelle[0].m_SpaltenGroesse[3] = 3;
        tabelle[0].m_SpaltenGroesse[4] = 3;
        tabelle[0].m_SpaltenGroesse[5] = 3;
        tabelle[0].m_SpaltenGroesse[6] = 3;
        tabelle[0].m_SpaltenGroesse[7] = 0;
        tabelle[0].m_SpaltenGroesse[8] = 0;
        tabelle[0].m_SpaltenGroesse[9] = 0;

        tabelle[0].m_PadSteuerungan = false; //Einstellung: q & e Pfeile gehen an bzw. aus bzw. E und Q an / aus bei true
        tabelle[0].m_Pad_makiert = 0; //Einstellung: Voreinstellung falsch

        // The row count is fixed here, and SetTexte later adds exactly this many rows.
        tabelle[0].m_Anzahl = Main.instance.GetSpielewelt().GetAlleNationen().Count;
        tabelle[0].m_Scrollan = true;
        tabelle[0].m_Scrollposition = 0;

        // Fewer than ten nations are shown without scrolling; 7 nations give 7 rows, while 25 show
        // 10 at a time with scrolling on.
        if (tabelle[0].m_Anzahl < 10)
        {
            tabelle[0].m_ScrollAnzeigeElemente = tabelle[0].m_Anzahl;
            tabelle[0].m_Scrollan = false;
        }
        else
        {
            tabelle[0].m_ScrollAnzeigeElemente = 10;
            tabelle[0].m_Scrollan = true;
        }

        tabelle[0].m_Auswahlbalken_aktiv = true;
        tabelle[0].m_Ueberschrift[0] = "Nr";
        tabelle[0].m_Ueberschrift[1] = "Nation";
        tabelle[0].m_Ueberschrift[2] = "Fahne";
        tabelle[0].m_Ueberschrift[3] = "Ligen";
        tabelle[0].m_Ueberschrift[4] = "Simulation";

        tabelle[0].m_selektiert = 0;
        tabelle[0].keinWahlmoeglich = false;
        tabelle[0].mitRahmen = true;
        // Column 2 is drawn as a flag, and its cell value is the nationality ID.
        tabelle[0].m_SpaltenInhalt[2] = Tabelle.Inhalt.Fahne;

    }

    /// <summary>
    /// The headline and the hint are German literals rather than Sprache texts.
    /// </summary>
    private void SetTexte()
    {
        this.Buttons[0].m_Text = Sprache.Text(19);
        this.Buttons[1].m_Text = Sprache.Text(20);

        Labels[0].m_Text = "Aktiv simulierte Nationen wählen";
        Labels[0].m_Farbe = Enums.Farbe.schwarz;

        Labels[1].m_Text = "Ändere bei unwichtigen Ligen den Simulationsstatus von aktiv auf aktivierbar um Rechenzeit einzusparen.";
        Labels[1].m_Farbe = Enums.Farbe.schwarz;


        //tabelle variabel gefüllte Felder

        tabelle[0].NullstellenText();

        List<Nation> nations = new List<Nation>();
        nations = Main.instance.GetSpielewelt().GetAlleNationen();

        // This sort and reverse must match the ones in KlickEvent case 2, because rows are mapped
        // back to nations by index.
        NationSortLigenAnzahl nSort = new NationSortLigenAnzahl();
        nations.Sort(nSort);
        nations.Reverse();

        tabelle[0].m_SpaltenInhalt[2] = Tabelle.Inhalt.Fahne;

        for (int i = 0; i < tabelle[0].m_Anzahl; i++)
        {
            tabelle[0].m_Spalten1.Add((i + 1).ToString());
            tabelle[0].m_Spalten2.Add(Welt_H.Nationalitaeten[(int)nations[i].m_LandID].m_Name);
            tabelle[0].m_Spalten3.Add(Welt_H.Nationalitaeten[(int)nations[i].m_LandID].m_ID.ToString());
            tabelle[0].m_Spalten4.Add(nations[i].m_Ligen.Count.ToString());

            // Passive nations show "passiv", which the toggle in case 3 leaves unchanged.
            if (nations[i].GetObPassiv())
                tabelle[0].m_Spalten5.Add("passiv");
            else
                tabelle[0].m_Spalten5.Add("aktiv");
        }
    }
    public void Paint()
    {
        // An empty back-button text triggers the lazy loading of texts and rows.
        if ((this.Buttons[0].m_Text == "") || (this.Buttons[0].m_Text == " ") || (this.Buttons[0].m_Text == null))
        {
            KlickEvent(0);
        }

        //grafik != BLack?: Anzeige der Ladezeit für den Grafikwechsel geht entweder auf Sollwert oder so lange, bis das ganze geladen ist.
        //grafik == BLack!: Rausgehende Schirm muss das ganze Feld füllen.


        PaintBG();

        if (grafik.PopUpBlocker())
            return;

        GUI_Token.PMatrix(true);
        PaintStretchBG();

        tabelle[0].Paint();
        Labels[0].Paint();
        Labels[1].Paint();

        if (this.Buttons[0].Paint())
        {
            KlickEvent(1);
        }
        if (this.Buttons[1].Paint())
        {
            KlickEvent(2);
        }

        tabelle[0].Paint();
        // m_Update marks a row pick; it is cleared first so that each pick toggles the row only
        // once.
        if (tabelle[0].m_Update)
        {
            tabelle[0].m_Update = false;
            KlickEvent(3);
        }
    }

    /// <summary>
    /// All actions are ignored while Main_Grafik.BlockMainScreenInput is set.
    /// </summary>
    private void KlickEvent(int welches)
    {
        if (Main_Grafik.BlockMainScreenInput) return;

        switch (welches)
        {
            case 0:         //Inhalt Text
                SetTexte();             //Muss leider so
                break;
            case 1:
                grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielEinstellungStartSchirm);
                break;
            case 2:
                // Rebuilt with the same sort as SetTexte, so index i here is the nation in table
                // row i.
                List<Nation> natsSim = new List<Nation>();
                natsSim = Main.instance.GetSpielewelt().GetAlleNationen();

                NationSortLigenAnzahl nSort = new NationSortLigenAnzahl();
                natsSim.Sort(nSort);
                natsSim.Reverse();

                Game.currentPlayer = 1;
                for (int i = 0; i < tabelle[0].m_Spalten5.Count; i++)
                {
                    // Rows showing "aktivierbar" or "passiv" are both passivated.
                    if (tabelle[0].m_Spalten5[i] != "aktiv")
                        natsSim[i].Passivieren();
                }

                grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielerStartSchirm);
                break;
            case 3:
                // Toggles the selected row between "aktiv" and "aktivierbar"; any other value
                // stays as it is.
                if (tabelle[0].m_Spalten5[tabelle[0].m_selektiert] == "aktiv")
                {
                    tabelle[0].m_Spalten5[tabelle[0].m_selektiert] = "aktivierbar";
                }
                else
                {
                    if (tabelle[0].m_Spalten5[tabelle[0].m_selektiert] == "aktivierbar")
                    {
                        tabelle[0].m_Spalten5[tabelle[0].m_selektiert] = "aktiv";
                    }
                }
                break;
        }
    }
}
