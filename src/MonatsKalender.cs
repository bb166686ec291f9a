/*
 * Shows one month as a grid of day cells under a weekday header, with month and year captions and
 * a month selector. The constructor builds the selector, captions and cells, and SetPosition lays
 * the cells out. Both end by calling FuelleKalender, which asks WeltKalender for the days of
 * SelMonat and writes into the cells either calendar entries (m_Typ 0) or the user's match and
 * crest (m_Typ 1). Paint draws everything each frame and refills the grid when the selected month
 * changes.
 */
using System.Collections.Generic;
using UnityEngine;

public class MonatsKalender
{
    public Rect m_Pos;                      // Position allgemein

    public int SelMonat = 1;
    /// <summary>
    /// Forty cells in rows of seven, so the sixth row laid out by SetPosition holds only cells 35
    /// to 39.
    /// </summary>
    public MonatsKalenderblatt[] blaetter = new MonatsKalenderblatt[40];
    public Label[] Wochentag = new Label[7];
    public Selectfeld MonatSel;
    public Label Monat;
    public Label Jahr;
    WeltKalender weltKalender;
    /// <summary>
    /// Chooses what FuelleKalender writes into each cell: 0 for calendar entries, 1 for the user's
    /// match and crest. Any other value leaves only the date.
    /// </summary>
    public int m_Typ;
    GUI_Token guiToken;
    Wappen_Token wappen_Token;
    public MonatsKalender(WeltKalender dweltKalender)
    {
        weltKalender = dweltKalender;
        guiToken = GUI_Token.instance;
        wappen_Token = Wappen_Token.instance;
        for (int i = 0; i < blaetter.Length; i++)
            blaetter[i] = new MonatsKalenderblatt();

        if (MonatSel == null)
        {
            MonatSel = new Selectfeld();
            MonatSel.m_Ebene= 1;
        }
        MonatSel.m_TextAnzahl = 12;
        MonatSel.m_MinWert = 1;
        MonatSel.m_MaxWert = MonatSel.m_TextAnzahl;
        MonatSel.m_Intervall = 1;
        // Fills selector texts 0 to 11 in a shifted month order: i = 0 reads month 6, i = 6 reads
        // 12, i = 7 reads 1 and i = 11 reads 5. The language texts below then replace entries 1 to
        // 11, so only entry 0 keeps a value from this loop.
        for (int i = 0; i < 12; i++)
        {
            int j=i;
            if (i <= 6) j = i + 6; else j = i- 6;
            MonatSel.m_Text[i] = Kalender_H.GetMonatsString(j);
        }
        MonatSel.m_Pos = PCDialog.GetInstance().Positions[44];
        MonatSel.m_Typ = 4;

        MonatSel.m_Fontgr = 18;
        MonatSel.mit_Ueberschrift = false;
        MonatSel.m_Ueberrolllen = true;

        MonatSel.m_Text[1]=Sprache.Text(660);
        MonatSel.m_Text[2]=Sprache.Text(661);
        MonatSel.m_Text[3]=Sprache.Text(662);
        MonatSel.m_Text[4]=Sprache.Text(663);
        MonatSel.m_Text[5]=Sprache.Text(664);
        MonatSel.m_Text[6]=Sprache.Text(665);
        MonatSel.m_Text[7]=Sprache.Text(654);
        MonatSel.m_Text[8]=Sprache.Text(655);
        MonatSel.m_Text[9]=Sprache.Text(656);
        MonatSel.m_Text[10]=Sprache.Text(657);
        MonatSel.m_Text[11]=Sprache.Text(658);
        MonatSel.m_Text[12]=Sprache.Text(659);

        if (SelMonat < MonatSel.m_MaxWert)
            MonatSel.m_Wert = SelMonat;
        else MonatSel.m_Wert = MonatSel.m_MaxWert;

        if (Monat == null) Monat = new Label();
        Monat.m_Fontgr = 24;
        Monat.m_Farbe = Enums.Farbe.schwarz;
        Monat.m_Alligment = TextAnchor.MiddleLeft;
        if (Jahr == null) Jahr = new Label();
        Jahr.m_Fontgr = 24;
        Jahr.m_Farbe = Enums.Farbe.schwarz;
        Jahr.m_Alligment = TextAnchor.MiddleRight;
        for (int i = 0; i < Wochentag.Length; i++)
        {
            if (Wochentag[i] == null) Wochentag[i] = new Label();
            Wochentag[i].m_Fontgr = 24;
            Wochentag[i].m_Alligment = TextAnchor.MiddleCenter;
            // The last header column gets weekday 0 in red, and columns 0 to 5 get weekdays 1 to
            // 6. This matches the column shift in FuelleKalender.
            if (i + 1 >= Wochentag.Length)
            {
                Wochentag[i].m_Text = Kalender_H.GetTagString(0, false);
                Wochentag[i].m_Farbe = Enums.Farbe.rot;
            }
            else
            {
                Wochentag[i].m_Text = Kalender_H.GetTagString(i + 1, false);
                Wochentag[i].m_Farbe = Enums.Farbe.schwarz;
            }
        }
        FuelleKalender();
    }
    void SetSelektedMonat()
    {
    }
    public void FuelleKalender() // alle Einträge im Dialog verändern
    {
        Nullstellen();
        // These locals shadow the Monat and Jahr label fields, hence the explicit this. at the
        // end. They are passed by reference to JuniistJanuarvon1, which supplies the year shown.
        int Jahr = 0;
        int Monat = SelMonat - 1;

        List<WeltTag> monatsListe = weltKalender.GetMonatsListe(SelMonat);
        int index = Kalender_H.GetWochentag(monatsListe[0].Tag, monatsListe[0].Monat, monatsListe[0].Jahr);
        // Maps the weekday of the first day to a start column, so weekday 1 lands in column 0 and
        // weekday 0 in column 6: 1 becomes 0, 3 becomes 2 and 0 becomes 6. monatsListe must hold
        // at least one day, since its first entry is read above.
        if (index > 0) index--;
        else index += 6;

        // Every cell is cleared first, so cells before the start column or after the last day show
        // no text and no old crest.
        for (int i = 0; i < blaetter.Length; i++)
        {
            blaetter[i].TextNullstellen();
        }
        int j = 0;
        for (int i = index; i < blaetter.Length; i++)
        {
            if (j < monatsListe.Count)
            {
                blaetter[i].m_Texte[0] = monatsListe[j].GetDatumString(false, false);
                blaetter[i].m_Texte[1] = "";
                blaetter[i].m_Texte[2] = "";
                if (m_Typ == 0)
                {
                    blaetter[i].m_Fontgr[1] = 16;
                    blaetter[i].m_Texte[1] = Kalender_H.GetRahmenTerminString(monatsListe[j].KalenderRahmen);
                    blaetter[i].m_Fontgr[3] = 16;
                    blaetter[i].m_Texte[3] = Kalender_H.GetRahmenTerminString(monatsListe[j].KalenderSonder);
                    blaetter[i].m_Fontgr[3] = 16;
                    blaetter[i].m_Texte[4] = Kalender_H.GetRahmenTerminString(monatsListe[j].KalenderFeier);
                    blaetter[i].m_Fontgr[4] = 16;
                    blaetter[i].Wappen = null;
                }
                else if (m_Typ==1) 
                {
                    // SpielderMannschaft gives the text for slot 3 and can also hand back a team
                    // through man. A crest is fetched only when it does, and isNT tells whether
                    // that crest is a national team's.
                    Mannschaft man = null;
                    blaetter[i].m_Fontgr[3] = 16;
                    blaetter[i].m_Texte[3] = Kalender_H.SpielderMannschaft(monatsListe[j],Game.getNutzer(),ref man);
                    blaetter[i].m_Texte[4] = "";
                    blaetter[i].m_Texte[1] = "";
                    blaetter[i].m_Texte[2] = "";
                    blaetter[i].Wappen = null;
                    if (man != null)
                    {
                        bool isNT=false;
                        blaetter[i].Wappen = Wappen_Token.GetVereinswappen(man.m_Verein,ref isNT);
                        if (isNT)
                            blaetter[i].Nationalteam=true;
                        else
                            blaetter[i].Nationalteam=false;
                    }
                }
            }
            j++;
        }

        weltKalender.JuniistJanuarvon1(ref Monat, ref Jahr);
        this.Monat.m_Text = Kalender_H.GetMonatsStringStartJuli(SelMonat);
        this.Jahr.m_Text = Jahr.ToString();
    }
    public void SetPosition(Rect Pos,Rect MonatPos,Rect JahresPos,Rect Select)
    {
        m_Pos = Pos;
        Monat.m_Pos = MonatPos;
        Jahr.m_Pos = JahresPos;
        MonatSel.m_Pos = Select;

        // Cell size from splitting the area into 7 columns and 6 rows. With width 700 and height
        // 480, x is 100 and y is 80, so cell 9 (row 1, column 2) starts 200 right and 80 down.
        int x = (int)(m_Pos.width / 7f);
        int y = (int)(m_Pos.height / 6f);
        
        for (int i = 0; i < Wochentag.Length; i++)
        {
            Wochentag[i].m_Pos.yMin = m_Pos.yMin - 35f;
            Wochentag[i].m_Pos.yMax = Wochentag[i].m_Pos.yMin + 35f;
            Wochentag[i].m_Pos.xMin = m_Pos.xMin + (x * i - 1);
            Wochentag[i].m_Pos.xMax = Wochentag[i].m_Pos.xMin + x;
        }
        Rect r = m_Pos;
        for (int j = 0; j < blaetter.Length; j++)
        {
            blaetter[j].m_Pos = r;
        }

        for (int i = 0; i < blaetter.Length; i++)
        {
            if (i < 7)
            {
                blaetter[i].m_Pos.xMin = r.xMin + (x * i);                          // x
            }
            else if (i < 14)
            {
                blaetter[i].m_Pos.xMin = r.xMin + (x * (i - 7));                          // x
                blaetter[i].m_Pos.yMin = r.yMin + y;                         // y
            }
            else if (i < 21)
            {
                blaetter[i].m_Pos.xMin = r.xMin + (x * (i - 14));                          // x
                blaetter[i].m_Pos.yMin = r.yMin + y * 2;                         // y
            }
            else if (i < 28)
            {
                blaetter[i].m_Pos.xMin = r.xMin + (x * (i - 21));                          // x
                blaetter[i].m_Pos.yMin = r.yMin + y * 3;                         // y
            }
            else if (i < 35)
            {
                blaetter[i].m_Pos.xMin = r.xMin + (x * (i - 28));                          // x
                blaetter[i].m_Pos.yMin = r.yMin + y * 4;                         // y
            }
            else
            {
                blaetter[i].m_Pos.xMin = r.xMin + (x  * (i- 35));                          // x
                blaetter[i].m_Pos.yMin = r.yMin + y * 5;                         // y
            }
            blaetter[i].m_Pos.xMax = blaetter[i].m_Pos.xMin + x;
            blaetter[i].m_Pos.yMax = blaetter[i].m_Pos.yMin + y;
        }

        FuelleKalender();
    }

    public int Paint()
    {
        GUI.DrawTexture(m_Pos, guiToken.Monatskalender[1]);

        for (int i = 0; i < blaetter.Length; i++)
        {
            blaetter[i].Paint();
        }
        for (int i = 0; i < Wochentag.Length; i++)
        {
            Wochentag[i].Paint();
        }
        Jahr.Paint();
        Monat.Paint();

        // TurnierSelekt runs before the selector is drawn, so a month it forces is already in
        // m_Wert. If the selector then returns something other than SelMonat, SelMonat follows it
        // and the grid is refilled.
        TurnierSelekt();

        if (MonatSel.Paint() != SelMonat)
        {
            SelMonat = MonatSel.m_Wert;
            FuelleKalender();
        }
        return 0;
    }
    public void Nullstellen()
    {

    }

    /// <summary>
    /// In tournament mode this restricts the month. For the file WM2022 only selector value 6 is
    /// kept and any other value is set to 5. Otherwise values 1 to 11 are set to 11, leaving 0 and
    /// 12. Each forced change refills the grid.
    /// </summary>
    public void TurnierSelekt()
    {
        if (Game.IstTurnier())
        {
            if( Turnier.m_Datei == "WM2022" )
            {
                if (MonatSel.m_Wert <= 5 || MonatSel.m_Wert > 6) 
                {
                    MonatSel.m_Wert = 5;
                    SelMonat = MonatSel.m_Wert;
                    FuelleKalender();
                }
            }
            else
            {
                    if (MonatSel.m_Wert <= 11 && MonatSel.m_Wert !=0)
                { 
                    MonatSel.m_Wert = 11;
                    SelMonat = MonatSel.m_Wert;
                    FuelleKalender();
                }
            }
        }

    }
}
