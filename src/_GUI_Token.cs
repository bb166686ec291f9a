/*
 * Builds the pre-match comparison panels that set two players or two teams side by side, plus two
 * small drawing helpers. Each comparison class creates a fixed number of StaerkeVergleich bar rows
 * and TextVergleich text rows in its constructor. Aufruf stacks these rows downward from a start
 * rectangle and fills them with values read from the two sides. Paint draws them every frame, so
 * Aufruf must run before the first Paint. VerhZeile draws a labelled bar with a picture button,
 * and Wappen draws a crest texture picked by index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


    /// <summary>
    /// Compares two players in five bar rows and two text rows, with one info button per side that
    /// opens the player info popup.
    /// </summary>
    public class VorspielSpielerVergleich
{


    public Rect m_StartPosZeilen;
    public Rect m_untereBoxPos;

    public List<StaerkeVergleich> m_Vergleiche = new List<StaerkeVergleich>();

    public List<TextVergleich> m_TextVergleiche = new List<TextVergleich>();

    public Spieler S1;
    public Spieler S2;

    public Button InfoButtonL;
    public Button InfoButtonR;

    /// <summary>
    /// The row counts here, five bars and two text rows, must match the fixed indices used in
    /// Aufruf and the loop bounds in Paint. Bar rows get m_Typ 1, which gives them a wider black
    /// caption. Both info buttons get type 15, level 1 and the same caption text.
    /// </summary>
    public VorspielSpielerVergleich()
    {

        for (int i = 0; i < 5; i++)
        {
            StaerkeVergleich m_SV = new StaerkeVergleich();
            m_SV.m_Typ = 1;
            m_Vergleiche.Add(m_SV);
        }

        for (int i = 0; i < 2; i++)
        {
            TextVergleich m_TV = new TextVergleich();
            m_TextVergleiche.Add(m_TV);
        }

        if (InfoButtonL == null)
        {
            InfoButtonL = new Button();
        }

        InfoButtonL.m_Typ = 15;
        InfoButtonL.m_Text = Sprache.Text(875);
        InfoButtonL.m_Ebene = 1;

        if (InfoButtonR == null)
        {
            InfoButtonR = new Button();
        }

        InfoButtonR.m_Typ = 15;
        InfoButtonR.m_Text = Sprache.Text(875);
        InfoButtonR.m_Ebene = 1;
    }


    /// <summary>
    /// When Sp2 is null, both sides show Sp1. Bar rows are stacked without gaps, each as high as
    /// ZeileStart: with ZeileStart at y 100 and height 30, rows 0 to 4 cover 100-130, 130-160,
    /// 160-190, 190-220 and 220-250. Strength, trainer sympathy and fitness use the range 0 to 100.
    /// Goals and assists use 0 to 40, so a player with 45 goals shows a full bar.
    /// </summary>
    public void Aufruf(Spieler Sp1, Spieler Sp2, Rect ZeileStart, Rect uBoxStart,Rect Button1, Rect Button2, bool Nat)
    {
        S1 = Sp1;


        if (Sp2 == null)
        {
            S2 = Sp1;

        }
        else
        {

            S2 = Sp2;

        }

        m_StartPosZeilen = ZeileStart;
        m_untereBoxPos = uBoxStart;


        m_Vergleiche[0].m_Pos = ZeileStart;
        // The cast drops any fractional height, so a height of 30.6 gives rows 30 high.
        int hoe = (int)ZeileStart.height;
        // yMax is reset from yMin so that row 0 gets the same truncated height as the rows below
        // it.
        m_Vergleiche[0].m_Pos.yMax = m_Vergleiche[0].m_Pos.yMin + hoe;
        m_Vergleiche[0].Aufruf(Sprache.Text(745));
        m_Vergleiche[0].AufrufWerte(0, 100, S1.getStaerke(), S2.getStaerke());

        m_Vergleiche[1].m_Pos = m_Vergleiche[0].m_Pos;
        m_Vergleiche[1].m_Pos.yMin = m_Vergleiche[0].m_Pos.yMax;
        m_Vergleiche[1].m_Pos.yMax = m_Vergleiche[1].m_Pos.yMin + hoe;
        m_Vergleiche[1].Aufruf(Sprache.Text(178));
        int WenigerErhaltungsfaktor = 0;
        // When Nat is set, 1 instead of 0 is passed to GetTrainerSymphatie for both players.
        if (Nat)
        {
            WenigerErhaltungsfaktor = 1;
        }
        m_Vergleiche[1].AufrufWerte(0, 100, S1.GetTrainerSymphatie(WenigerErhaltungsfaktor), S2.GetTrainerSymphatie(WenigerErhaltungsfaktor));


        m_Vergleiche[2].m_Pos = m_Vergleiche[1].m_Pos;
        m_Vergleiche[2].m_Pos.yMin = m_Vergleiche[1].m_Pos.yMax;
        m_Vergleiche[2].m_Pos.yMax = m_Vergleiche[2].m_Pos.yMin + hoe;
        m_Vergleiche[2].Aufruf(Sprache.Text(86));
        m_Vergleiche[2].AufrufWerte(0, 100, (int)S1.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness), S2.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness));
        

        m_Vergleiche[3].m_Pos = m_Vergleiche[2].m_Pos;
        m_Vergleiche[3].m_Pos.yMin = m_Vergleiche[2].m_Pos.yMax;
        m_Vergleiche[3].m_Pos.yMax = m_Vergleiche[3].m_Pos.yMin + hoe;
        m_Vergleiche[3].Aufruf(Sprache.Text(741));
        m_Vergleiche[3].AufrufWerte(0, 40, S1.stats.m_Saisontore, S2.stats.m_Saisontore);

        m_Vergleiche[4].m_Pos = m_Vergleiche[3].m_Pos;
        m_Vergleiche[4].m_Pos.yMin = m_Vergleiche[3].m_Pos.yMax;
        m_Vergleiche[4].m_Pos.yMax = m_Vergleiche[4].m_Pos.yMin + hoe;
        m_Vergleiche[4].Aufruf(Sprache.Text(728));
        m_Vergleiche[4].AufrufWerte(0, 40, S1.stats.m_SaisonAssists, S2.stats.m_SaisonAssists);





        // Text rows start 10 below uBoxStart, and each is as high as uBoxStart itself: y 400 and
        // height 30 give rows at 410-440 and 440-470.
        m_TextVergleiche[0].m_Pos = uBoxStart;
        int textHoe = (int)uBoxStart.height;
        m_TextVergleiche[0].m_Pos.yMin +=10;
        m_TextVergleiche[0].m_Pos.yMax = m_TextVergleiche[0].m_Pos.yMin + textHoe;
        // Row 0 shows both names shortened through GetNameGekuerzt with 30, and row 1 shows the
        // position strings from spielStats.
        m_TextVergleiche[0].Aufruf(Sprache.Text(43),S1.GetNameGekuerzt(30,false),S2.GetNameGekuerzt(30,false));
        // These colours are set after Aufruf because TextVergleich.Aufruf sets both side texts to
        // white; swapping the order would lose the black.
        m_TextVergleiche[0].rechterText.m_Farbe = Enums.Farbe.schwarz;
        m_TextVergleiche[0].linkerText.m_Farbe = Enums.Farbe.schwarz;

        m_TextVergleiche[1].m_Pos = m_TextVergleiche[0].m_Pos;
        m_TextVergleiche[1].m_Pos.yMin = m_TextVergleiche[0].m_Pos.yMax;
        m_TextVergleiche[1].m_Pos.yMax = m_TextVergleiche[1].m_Pos.yMin + textHoe;
        m_TextVergleiche[1].Aufruf(Sprache.Text(845), S1.spielStats.PositionString(), S2.spielStats.PositionString());
        m_TextVergleiche[1].rechterText.m_Farbe = Enums.Farbe.schwarz;
        m_TextVergleiche[1].linkerText.m_Farbe = Enums.Farbe.schwarz;

        // The info buttons only store their rectangles here; they are drawn in Paint.
        InfoButtonL.m_Pos = Button1;

        InfoButtonR.m_Pos = Button2;
    }

    /// <summary>
    /// Draws the text rows first, the bars after them and then the buttons. A button's Paint
    /// returning true counts as a click and opens the popup within the same call.
    /// </summary>
    public void Paint()
    {
        PaintTextVergleich();

        for (int i = 0; i < 5; i++)
        {
            m_Vergleiche[i].Paint();
        }

        if (this.InfoButtonL.Paint()) KlickEvent(1);
        if (this.InfoButtonR.Paint()) KlickEvent(2);
    }

    /// <summary>
    /// A value of 1 selects S1 and 2 selects S2; any other value does nothing. The player is handed
    /// to the dialog before the popup is shown, so the dialog opens on that player.
    /// </summary>
    private void KlickEvent(int welche)
        {
            switch (welche)
            {
                case 1:
                    SpielerinfoDialog.GetInstance().pSpieler = S1;
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
                    break;
                case 2:
                    SpielerinfoDialog.GetInstance().pSpieler = S2;
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
                    break;
            }
        }
    
    public void PaintTextVergleich()
    {


        for (int i = 0; i < 2; i++)
        {
            m_TextVergleiche[i].Paint();
        }
    }

}

    /// <summary>
    /// Compares two clubs in nine bar rows and eleven text rows, or two national teams when the
    /// flag passed to Aufruf is set.
    /// </summary>
    public class VorspielTeamVergleich
    {


        

        public Rect m_StartPosZeilen;
        public Rect m_untereBoxPos;

        

        public List<StaerkeVergleich> m_Vergleiche = new List<StaerkeVergleich>();

        public List<TextVergleich> m_TextVergleiche = new List<TextVergleich>();

        /// <summary>
        /// Set by Aufruf and read by Paint to choose between the club and the national team text
        /// layouts.
        /// </summary>
        private bool Nationalteam;

    public VorspielTeamVergleich()
    {
        // Nine bar rows and eleven text rows are created; indices up to 8 and 10 in Aufruf and the
        // Paint loops rely on these counts.
        for (int i = 0; i < 9; i++)
        {
            StaerkeVergleich m_SV = new StaerkeVergleich();
            m_Vergleiche.Add(m_SV);
        }

        for (int i = 0; i < 11; i++)
        {
            TextVergleich m_TV = new TextVergleich();
            m_TextVergleiche.Add(m_TV);
        }

        Nationalteam = false;

    }


    /// <summary>
    /// Bar rows 0 to 5 show the same data in both modes, while rows 6 to 8 switch source and range
    /// with dNationalteam. Text rows get fixed positions first and then their text from the branch
    /// below.
    /// </summary>
    public void Aufruf(bool dNationalteam, Verein Heim, Verein Gast, Rect ZeileStart, Rect uBoxStart)
    {

        Nationalteam = dNationalteam;

        m_StartPosZeilen = ZeileStart;
        m_untereBoxPos = uBoxStart;


        // Bar rows stack as in VorspielSpielerVergleich: each starts where the previous one ends
        // and takes the height of ZeileStart.
        m_Vergleiche[0].m_Pos = ZeileStart;
        int hoe = (int)ZeileStart.height;
        m_Vergleiche[0].m_Pos.yMax = m_Vergleiche[0].m_Pos.yMin + hoe;
        m_Vergleiche[0].Aufruf(Sprache.Text(745));
        // The averages are cast to int, which truncates, so 67.9 shows as 67.
        m_Vergleiche[0].AufrufWerte(0, 100, (int)Heim.m_mannschaft.m_mannschaftsAufstellung.getStaerkeDurchschnitt(), (int)Gast.m_mannschaft.m_mannschaftsAufstellung.getStaerkeDurchschnitt());

        m_Vergleiche[1].m_Pos = m_Vergleiche[0].m_Pos;
        m_Vergleiche[1].m_Pos.yMin = m_Vergleiche[0].m_Pos.yMax;
        m_Vergleiche[1].m_Pos.yMax = m_Vergleiche[1].m_Pos.yMin + hoe;
        m_Vergleiche[1].Aufruf(Sprache.Text(856));
        m_Vergleiche[1].AufrufWerte(0, 100, (int)Heim.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittSturm(), (int)Gast.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittSturm());


        m_Vergleiche[2].m_Pos = m_Vergleiche[1].m_Pos;
        m_Vergleiche[2].m_Pos.yMin = m_Vergleiche[1].m_Pos.yMax;
        m_Vergleiche[2].m_Pos.yMax = m_Vergleiche[2].m_Pos.yMin + hoe;
        m_Vergleiche[2].Aufruf(Sprache.Text(857));
        m_Vergleiche[2].AufrufWerte(0, 100, (int)Heim.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittMittelfeld(), (int)Gast.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittMittelfeld());

        m_Vergleiche[3].m_Pos = m_Vergleiche[2].m_Pos;
        m_Vergleiche[3].m_Pos.yMin = m_Vergleiche[2].m_Pos.yMax;
        m_Vergleiche[3].m_Pos.yMax = m_Vergleiche[3].m_Pos.yMin + hoe;
        m_Vergleiche[3].Aufruf(Sprache.Text(858));
        m_Vergleiche[3].AufrufWerte(0, 100, (int)Heim.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittAbwehr(), (int)Gast.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittAbwehr());

        m_Vergleiche[4].m_Pos = m_Vergleiche[3].m_Pos;
        m_Vergleiche[4].m_Pos.yMin = m_Vergleiche[3].m_Pos.yMax;
        m_Vergleiche[4].m_Pos.yMax = m_Vergleiche[4].m_Pos.yMin + hoe;
        m_Vergleiche[4].Aufruf(Sprache.Text(615));
        m_Vergleiche[4].AufrufWerte(0, 100, (int)Heim.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittTW(), (int)Gast.m_mannschaft.m_mannschaftsAufstellung.GetStaerkeDurchschnittTW());



        m_Vergleiche[5].m_Pos = m_Vergleiche[4].m_Pos;
        m_Vergleiche[5].m_Pos.yMin = m_Vergleiche[4].m_Pos.yMax;
        m_Vergleiche[5].m_Pos.yMax = m_Vergleiche[5].m_Pos.yMin + hoe;
        m_Vergleiche[5].Aufruf(Sprache.Text(859));
        // Stimmung uses a range of 0 to 200, twice that of the strength rows.
        m_Vergleiche[5].AufrufWerte(0, 200, Heim.m_mannschaft.m_Stimmung, Gast.m_mannschaft.m_Stimmung);


        m_Vergleiche[6].m_Pos = m_Vergleiche[5].m_Pos;
        m_Vergleiche[6].m_Pos.yMin = m_Vergleiche[5].m_Pos.yMax;
        m_Vergleiche[6].m_Pos.yMax = m_Vergleiche[6].m_Pos.yMin + hoe;
        // For national teams, rows 6 to 8 show squad averages on a 0 to 100 scale. For clubs they
        // show financial status (0 to 9), prestige points (0 to 100) and m_Fanauf (0 to 8), each
        // cut to its maximum by AufrufWerte.
        if (dNationalteam)
        {
            m_Vergleiche[6].Aufruf(Sprache.Text(86));
            m_Vergleiche[6].AufrufWerte(0, 100, Heim.m_mannschaft.GetFrischeDurchschnitt(), Gast.m_mannschaft.GetFrischeDurchschnitt());
        }
        else
        {
            m_Vergleiche[6].Aufruf(Sprache.Text(860));
            m_Vergleiche[6].AufrufWerte(0, 9, (int)Heim.getFinanzstatus(), (int)Gast.getFinanzstatus());
        }

        m_Vergleiche[7].m_Pos = m_Vergleiche[6].m_Pos;
        m_Vergleiche[7].m_Pos.yMin = m_Vergleiche[6].m_Pos.yMax;
        m_Vergleiche[7].m_Pos.yMax = m_Vergleiche[7].m_Pos.yMin + hoe;
        if (dNationalteam)
        {
            m_Vergleiche[7].Aufruf(Sprache.Text(84));
            m_Vergleiche[7].AufrufWerte(0, 100, Heim.m_mannschaft.GetMentalDurchschnitt(),Gast.m_mannschaft.GetMentalDurchschnitt());
        }
        else
        {
            m_Vergleiche[7].Aufruf(Sprache.Text(748));
            m_Vergleiche[7].AufrufWerte(0, 100, Heim.m_Fans.m_Prestigepunkte, Gast.m_Fans.m_Prestigepunkte);
    }

        m_Vergleiche[8].m_Pos = m_Vergleiche[7].m_Pos;
        m_Vergleiche[8].m_Pos.yMin = m_Vergleiche[7].m_Pos.yMax;
        m_Vergleiche[8].m_Pos.yMax = m_Vergleiche[8].m_Pos.yMin + hoe;
        if (dNationalteam)
        {
            m_Vergleiche[8].Aufruf(Sprache.Text(83));
            m_Vergleiche[8].AufrufWerte(0, 100, Heim.m_mannschaft.GetKonditionDurchschnitt(), Gast.m_mannschaft.GetKonditionDurchschnitt());
        }
        else
        {
            m_Vergleiche[8].Aufruf(Sprache.Text(682));
            m_Vergleiche[8].AufrufWerte(0, 8, Heim.m_Fans.m_Fanauf,Gast.m_Fans.m_Fanauf);
        }

        // Text rows have a fixed height of 30, whatever the height of uBoxStart, and start 10
        // below its top: with uBoxStart at y 400, row 0 covers 410-440 and row 10 covers 710-740.
        m_TextVergleiche[0].m_Pos = uBoxStart;
        int textH = 30;

        m_TextVergleiche[0].m_Pos.yMin+=10;
        m_TextVergleiche[0].m_Pos.yMax = m_TextVergleiche[0].m_Pos.yMin + textH;


        m_TextVergleiche[1].m_Pos = m_TextVergleiche[0].m_Pos;
        m_TextVergleiche[1].m_Pos.yMin = m_TextVergleiche[0].m_Pos.yMax;
        m_TextVergleiche[1].m_Pos.yMax = m_TextVergleiche[1].m_Pos.yMin + textH;


        m_TextVergleiche[2].m_Pos = m_TextVergleiche[1].m_Pos;
        m_TextVergleiche[2].m_Pos.yMin = m_TextVergleiche[1].m_Pos.yMax;
        m_TextVergleiche[2].m_Pos.yMax = m_TextVergleiche[2].m_Pos.yMin + textH;


        m_TextVergleiche[3].m_Pos = m_TextVergleiche[2].m_Pos;
        m_TextVergleiche[3].m_Pos.yMin = m_TextVergleiche[2].m_Pos.yMax;
        m_TextVergleiche[3].m_Pos.yMax = m_TextVergleiche[3].m_Pos.yMin + textH;


        m_TextVergleiche[4].m_Pos = m_TextVergleiche[3].m_Pos;
        m_TextVergleiche[4].m_Pos.yMin = m_TextVergleiche[3].m_Pos.yMax;
        m_TextVergleiche[4].m_Pos.yMax = m_TextVergleiche[4].m_Pos.yMin + textH;

        m_TextVergleiche[5].m_Pos = m_TextVergleiche[4].m_Pos;
        m_TextVergleiche[5].m_Pos.yMin = m_TextVergleiche[4].m_Pos.yMax;
        m_TextVergleiche[5].m_Pos.yMax = m_TextVergleiche[5].m_Pos.yMin + textH;


        m_TextVergleiche[6].m_Pos = m_TextVergleiche[5].m_Pos;
        m_TextVergleiche[6].m_Pos.yMin = m_TextVergleiche[5].m_Pos.yMax;
        m_TextVergleiche[6].m_Pos.yMax = m_TextVergleiche[6].m_Pos.yMin + textH;


        m_TextVergleiche[7].m_Pos = m_TextVergleiche[6].m_Pos;
        m_TextVergleiche[7].m_Pos.yMin = m_TextVergleiche[6].m_Pos.yMax;
        m_TextVergleiche[7].m_Pos.yMax = m_TextVergleiche[7].m_Pos.yMin + textH;

        m_TextVergleiche[8].m_Pos = m_TextVergleiche[7].m_Pos;
        m_TextVergleiche[8].m_Pos.yMin = m_TextVergleiche[7].m_Pos.yMax;
        m_TextVergleiche[8].m_Pos.yMax = m_TextVergleiche[8].m_Pos.yMin + textH;


        m_TextVergleiche[9].m_Pos = m_TextVergleiche[8].m_Pos;
        m_TextVergleiche[9].m_Pos.yMin = m_TextVergleiche[8].m_Pos.yMax;
        m_TextVergleiche[9].m_Pos.yMax = m_TextVergleiche[9].m_Pos.yMin + textH;


        m_TextVergleiche[10].m_Pos = m_TextVergleiche[9].m_Pos;
        m_TextVergleiche[10].m_Pos.yMin = m_TextVergleiche[9].m_Pos.yMax;
        m_TextVergleiche[10].m_Pos.yMax = m_TextVergleiche[10].m_Pos.yMin + textH;

        // The national team branch fills only text rows 0 to 7, which matches the eight rows that
        // PaintTextVergleichNationalteam draws.
        if (dNationalteam)
        {
            Nation dieHeimNat;
            Nation dieGastNat;

            if (Heim != null && Gast != null)
            {

                m_TextVergleiche[0].Aufruf(Sprache.Text(133), Heim.m_mannschaft.m_coTrainer.getTrainernameKurz(29), Gast.m_mannschaft.m_coTrainer.getTrainernameKurz(29));
                m_TextVergleiche[1].Aufruf(Sprache.Text(140) + " / " + Sprache.Text(141), Heim.getVereinsInfoString(12), Gast.getVereinsInfoString(12));
                m_TextVergleiche[2].Aufruf(Sprache.Text(615), Heim.m_mannschaft.GetTorwart().GetNameGekuerzt(29, false), Gast.m_mannschaft.GetTorwart().GetNameGekuerzt(29, false));
                Spieler HeimKap = Heim.m_mannschaft.getKapitaen();
                Spieler GastKap = Gast.m_mannschaft.getKapitaen();
                // As in the club branch, a missing captain on either side blanks both names.
                if (HeimKap != null && GastKap != null)
                {
                    m_TextVergleiche[3].Aufruf(Sprache.Text(598), HeimKap.GetNameGekuerzt(29, false), GastKap.GetNameGekuerzt(29, false));
                }
                else
                {
                    m_TextVergleiche[3].Aufruf(Sprache.Text(598), "", "");
                }
            }

            // Nations are looked up by each team's flag number; they supply the world ranking and
            // the national team successes in the non-tournament case.
            dieHeimNat = Welt_H.SucheNation(Heim.GetFahneNr());
            dieGastNat = Welt_H.SucheNation(Gast.GetFahneNr());


            // In a tournament, rows 4 to 7 show the teams' own title counts and historical derby
            // lists. Otherwise they show world ranking positions and the successes of each
            // nation's national team.
            if (Game.IstTurnier())
            {
                m_TextVergleiche[4].Aufruf(Sprache.Text(606), Heim.erfolge.m_Meister.ToString(), Gast.erfolge.m_Meister.ToString());
                {
                    string L1 = "";
                    string L2 = "";
                    {
                        L1 = Heim.GetDerbyGegnerListeHistorisch(true);
                        L2 = Gast.GetDerbyGegnerListeHistorisch(true);
                        m_TextVergleiche[5].Aufruf(Sprache.Text(861), L1, L2);
                    }

                    m_TextVergleiche[6].Aufruf(Sprache.Text(138), Heim.erfolge.m_nPokale.ToString(), Gast.erfolge.m_nPokale.ToString());
                    m_TextVergleiche[7].Aufruf(Sprache.Text(604), Heim.erfolge.m_Scup.ToString(), Gast.erfolge.m_Scup.ToString());
                }
            }
            else
            {
                int HeimWR = Main.instance.GetSpielewelt().getRankingPosition(dieHeimNat);
                int GastWR = Main.instance.GetSpielewelt().getRankingPosition(dieGastNat);

                m_TextVergleiche[4].Aufruf(Sprache.Text(862), HeimWR.ToString(), GastWR.ToString());
                m_TextVergleiche[5].Aufruf(Sprache.Text(606), dieHeimNat.m_Nationalteam.erfolge.m_Meister.ToString(), dieGastNat.m_Nationalteam.erfolge.m_Meister.ToString());
                m_TextVergleiche[6].Aufruf(Sprache.Text(138), dieHeimNat.m_Nationalteam.erfolge.m_nPokale.ToString(), dieGastNat.m_Nationalteam.erfolge.m_nPokale.ToString());
                m_TextVergleiche[7].Aufruf(Sprache.Text(604), dieHeimNat.m_Nationalteam.erfolge.m_Scup.ToString(), dieGastNat.m_Nationalteam.erfolge.m_Scup.ToString());
            }
        }
        else
        {
            // The club branch fills all eleven text rows, or only rows 0 to 4 and 9 to 10 when a
            // league lookup fails.
            if (Heim != null && Gast != null)
            {
                m_TextVergleiche[0].Aufruf(Sprache.Text(864), Heim.m_vorstand.getVorstandsNameKurz(29), Gast.m_vorstand.getVorstandsNameKurz(29));
                m_TextVergleiche[1].Aufruf(Sprache.Text(133), Heim.m_mannschaft.m_coTrainer.getTrainernameKurz(29), Gast.m_mannschaft.m_coTrainer.getTrainernameKurz(29));
                m_TextVergleiche[2].Aufruf(Sprache.Text(140) + " / " + Sprache.Text(141), Heim.getVereinsInfoString(12), Gast.getVereinsInfoString(12));
                Spieler HeimKap = Heim.m_mannschaft.getKapitaen();
                Spieler GastKap = Gast.m_mannschaft.getKapitaen();


                if (HeimKap != null && GastKap != null)
                {
                    m_TextVergleiche[3].Aufruf(Sprache.Text(598), HeimKap.GetNameGekuerzt(29, false), GastKap.GetNameGekuerzt(29, false));
                }
                else
                {
                    m_TextVergleiche[3].Aufruf(Sprache.Text(598), "", "");
                }
                #region Gruendung 
                m_TextVergleiche[4].Aufruf(Sprache.Text(683), Heim.m_Gruendungsjahr.ToString(), Gast.m_Gruendungsjahr.ToString());
                #endregion

                // Leagues are looked up by team ID. If either one is missing, rows 5 to 8 are not
                // refilled and keep any text from an earlier Aufruf.
                Liga HeimLiga = Welt_Search.getLigaFuerVereinMitUID(Heim.m_MannschaftsID);
                Liga GastLiga = Welt_Search.getLigaFuerVereinMitUID(Gast.m_MannschaftsID);

                if (HeimLiga != null && GastLiga != null)
                {
                    m_TextVergleiche[5].Aufruf(Sprache.Text(865), HeimLiga.m_Name, GastLiga.m_Name);

                    // The table place is joined with a period and a text, so place 3 gives 3.
                    // followed by Sprache.Text(579).
                    string hPos = HeimLiga.GetTabellenplatz(Heim).ToString() + ". " + Sprache.Text(579);
                    string gPos = GastLiga.GetTabellenplatz(Gast).ToString() + ". " + Sprache.Text(579);
                    m_TextVergleiche[6].Aufruf(Sprache.Text(866), hPos, gPos);

                    string HPo = Pokal_H.PokalTeilnahme(HeimLiga, Heim);
                    string GPo = Pokal_H.PokalTeilnahme(GastLiga, Gast);
                    m_TextVergleiche[7].Aufruf(Sprache.Text(749), HPo, GPo);

                    string hk = "";
                    string gk = "";
                    // KontiPokalTeilnahme returns the participation text and fills the ref string;
                    // the home call's hk becomes the caption of row 8.
                    HPo = Pokal_H.KontiPokalTeilnahme(HeimLiga, Heim, ref hk);
                    GPo = Pokal_H.KontiPokalTeilnahme(GastLiga, Gast, ref gk);
                    m_TextVergleiche[8].Aufruf(hk, HPo, GPo);
                }

                string L1 = "";
                string L2 = "";
                {
                    // L1 and L2 are reused for row 10, and each block assigns both of them before
                    // use.
                    L1 = Heim.GetDerbyGegnerListeLiga(true);
                    L2 = Gast.GetDerbyGegnerListeLiga(true);
                    m_TextVergleiche[9].Aufruf(Sprache.Text(867), L1, L2);
                }

                {
                    L1 = Heim.GetDerbyGegnerListeHistorisch(true);
                    L2 = Gast.GetDerbyGegnerListeHistorisch(true);
                    m_TextVergleiche[10].Aufruf(Sprache.Text(868), L1, L2);
                }
            }
        }






    }

    /// <summary>
    /// The flag stored by the last Aufruf picks the text layout, and all nine bar rows are drawn on
    /// top afterwards.
    /// </summary>
    public void Paint()
    {
        if (!Nationalteam)
        {
            PaintTextVergleich();
        }
        else
        {
            PaintTextVergleichNationalteam();
        }

            for (int i = 0; i < 9; i++)
            {
                m_Vergleiche[i].Paint();
            }
    }

    public void PaintTextVergleich()
    {
        // The club layout draws entry 8 of BackgroundsVorSpiel over the whole lower box and then
        // all eleven text rows.
        GUI.DrawTexture(m_untereBoxPos, GUI_Token_Elemente.instance.BackgroundsVorSpiel[8]);

        for (int i = 0; i < 11; i++)
        {
            m_TextVergleiche[i].Paint();
        }
    }

    public void PaintTextVergleichNationalteam()
    {
        // The background is 90 shorter at the bottom and only rows 0 to 7 are drawn, so a lower
        // box 400 high gets a background 310 high.
        Rect rBox = m_untereBoxPos;
        rBox.yMax -= 90;
        GUI.DrawTexture(rBox, GUI_Token_Elemente.instance.BackgroundsVorSpiel[8]);

        for (int i = 0; i < 8; i++)
        {
            m_TextVergleiche[i].Paint();
        }
    }

}

/// <summary>
/// Draws one labelled bar: a description in the top half of m_Pos, the bar box in the bottom half
/// with the value right-aligned over it, and a square picture button at the bar's left end. Paint
/// returns true when the button is clicked.
/// </summary>
public class VerhZeile
{

    public Rect m_Pos;
    /// <summary>
    /// Taken from GUI_Token.instance in the constructor, so that instance must exist before a row
    /// is created; the bar image is read from it once, at that point.
    /// </summary>
    GUI_Token gui_Token;
    /// <summary>
    /// Textfeld vor dem Balken
    /// </summary>
    public Label m_Besch;

    /// <summary>
    /// Textfeld in dem Balken
    /// </summary>
    public Label m_Wert;

    /// <summary>
    /// Hintergrund des Balkens
    /// </summary>
    public Box Zeile;


    /// <summary>
    /// Radiobutton links
    /// </summary>
    public PicButton picButton;


    public VerhZeile()
    {
        picButton = new PicButton();
        picButton.m_Typ = 0;

        gui_Token = GUI_Token.instance;

        m_Besch = new Label();
        this.m_Besch.m_Farbe = Enums.Farbe.weiss;
        this.m_Besch.m_Fontgr = 24;
        this.m_Besch.m_Alligment = TextAnchor.MiddleLeft;

        m_Wert = new Label();
        this.m_Wert.m_Farbe = Enums.Farbe.schwarz;
        this.m_Wert.m_Fontgr = 24;
        this.m_Wert.m_Alligment = TextAnchor.MiddleRight;

        this.Zeile = new Box();
        Zeile.m_Bild = gui_Token.m_VLeiste;


    }


    /// <summary>
    /// The layout is recomputed on every call, so changes to m_Pos show in the next frame without
    /// any setup call. The button is painted last, over the bar.
    /// </summary>
    public bool Paint()
    {

        Configuration();

        Zeile.Paint();

        m_Besch.Paint();
        m_Wert.Paint();

        if (picButton.Paint()) return true;


        return false;
    }

    private void Configuration()
    {
        // Example with m_Pos at 0, 0 and size 400 by 60: the description covers 0-400 by 0-30 and
        // the bar 0-400 by 30-60. The value label is 396 wide, so its right-aligned text ends 4
        // short of the bar's end, and the button is 30 by 30 at 0, 30.
        this.m_Besch.m_Pos = new Rect(this.m_Pos.xMin, this.m_Pos.yMin, this.m_Pos.width, this.m_Pos.height / 2);
        this.Zeile.m_Pos = new Rect(this.m_Pos.xMin, this.m_Pos.yMin + this.m_Pos.height / 2, this.m_Pos.width, this.m_Pos.height / 2);
        this.m_Wert.m_Pos = new Rect(this.m_Pos.xMin, this.m_Pos.yMin + this.m_Pos.height / 2, this.m_Pos.width - this.m_Pos.width/100, this.m_Pos.height / 2);

        this.picButton.m_Pos = new Rect(this.m_Pos.xMin, this.m_Pos.yMin + this.m_Pos.height / 2, this.m_Pos.height / 2, this.m_Pos.height / 2);


    }

}
/// <summary>
/// Draws one crest texture from the wappen array of Wappen_Token at m_ArrayPos; with the default of
/// -1 nothing is drawn. Paint always returns false. Both token instances are read once, in the
/// constructor.
/// </summary>
public class Wappen
    {

        public Rect m_Pos;

        private GUI_Token guiToken;
        private Wappen_Token wappen_Token;

        public int m_Typ;


    /// <summary>
    /// Position im Array im wappen_Token.wappen - 1 = nicht gesetzt
    /// </summary>
        public int m_ArrayPos = -1;


        public Wappen()
        {
            m_Typ = 0;
            guiToken = GUI_Token.instance;
            wappen_Token = Wappen_Token.instance;
        }

        public bool Paint()
        {

            Configuration();

            if (m_ArrayPos >= 0)
            {
                GUI.DrawTexture(m_Pos, wappen_Token.wappen[m_ArrayPos]);
            }

            return false;
        }

        private void Configuration()
        {
        }

}
