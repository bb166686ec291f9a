/*
 * Builds and paints the side menu: a horizontal bar of three tabs (TopNavi) and a vertical list of
 * buttons (NaviVerti) for the chosen tab. The tabs are sport, private and statistics. UpdateMenue
 * sizes NaviVerti with a getAnzahl method, then fills the button texts with the matching init
 * method. While filling, it appends each button's action to menuePunkte, so a button index from
 * NaviVerti.Paint is also an index into menuePunkte. A click hands that entry to the level's mouse
 * handler, then rebuilds the menu with the current player, since the optional buttons depend on
 * that player's state. Rectangles come from a CSV layout file that is re-read on every
 * InitButtons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static MouseMenue;

public class SideMenue
{
    /// <summary>
    /// Layout from the CSV file: [0] the first vertical button, [1] the menu background, [2] the
    /// first tab. It is static, so all instances share it, and each load replaces it.
    /// </summary>
    public static Rect[] Positions = new Rect[3];

    public Button_Menue NaviVerti;
    /// <summary>
    /// Parallel to the NaviVerti buttons: entry i is the action of button i.
    /// </summary>
    public List<Mpunkte> menuePunkte = new List<Mpunkte>();
    /// <summary>
    /// Current tab: 0 sport, 1 private, 2 statistics.
    /// </summary>
    int menueWahl;

    public Bildbutton_Menue TopNavi;
    /// <summary>
    /// Set at the end of InitButtons; until it is set, PaintSideMenu only initializes and draws
    /// nothing.
    /// </summary>
    bool ready;

    public SideMenue()
    {
        InitButtons();
        // Called without a player. This works only because menueWahl starts at 0 and the sport
        // menu never reads its argument; the other two tabs need a non-null player.
        UpdateMenue();
    }

    void InitButtons()
    {
        LoadPositons();
        // TopNavi is created once; later calls only reapply layout, icons and texts.
        if (TopNavi == null)
        {
            TopNavi = new Bildbutton_Menue(3);
            TopNavi.AnzahlButtons = 3;
        }
        TopNavi.m_Startpos = Positions[2];
        TopNavi.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        // Tabs step by their own width plus 5, leaving a 5-unit gap between them.
        TopNavi.m_Abstand = ((int)Positions[2].width);
        TopNavi.m_Abstand += 5;
        TopNavi.m_Fontgr = 15;
        TopNavi.StartB();

        // menueWahl is taken from TopNavi only when no tab was selected yet.
        if (TopNavi.m_Sel < 0)
        {
            TopNavi.m_Sel = 0;
            menueWahl = TopNavi.m_Sel;
        }

        //Buttons:------------------------
        for (int a = 0; a < 3; a++)
        {
            TopNavi.button[a].m_TextUnten = false;
            TopNavi.button[a].mitText = true;
            TopNavi.button[a].m_textFarbe = 1;
        }

        TopNavi.button[0].m_Text = Sprache.Text(516);
        TopNavi.button[0].m_Bild = GUI_Token.instance.Icons[9];
        TopNavi.button[0].m_Bild_s = GUI_Token.instance.Icons_s[9];
        TopNavi.button[0].m_Bild_h = GUI_Token.instance.Icons_h[9];

        TopNavi.button[1].m_Text = Sprache.Text(517);
        TopNavi.button[1].m_Bild = GUI_Token.instance.Icons[8];
        TopNavi.button[1].m_Bild_s = GUI_Token.instance.Icons_s[8];
        TopNavi.button[1].m_Bild_h = GUI_Token.instance.Icons_h[8];

        TopNavi.button[2].m_Text = Sprache.Text(498);
        TopNavi.button[2].m_Bild = GUI_Token.instance.Icons[10];
        TopNavi.button[2].m_Bild_s = GUI_Token.instance.Icons_s[10];
        TopNavi.button[2].m_Bild_h = GUI_Token.instance.Icons_h[10];

        ready = true;
    }

    public void UpdateMenue(Nutzer checkNutzer = null)
    {
        if (NaviVerti == null)
        {
            NaviVerti = new Button_Menue(1);
            NaviVerti.m_Startpos = Positions[0];
            NaviVerti.m_ButtonTyp = 58;
            NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }

        // The button count must be known before StartB.
        switch (menueWahl)
        {
            case 0: NaviVerti.m_AnzahlButtons = getAnzahlSportbuttons(checkNutzer); break;
            case 1: NaviVerti.m_AnzahlButtons = getAnzahlPrivatbuttons(checkNutzer); break;
            case 2: NaviVerti.m_AnzahlButtons = getAnzahlStatistikbuttons(checkNutzer); break;
        }

        NaviVerti.m_Startpos = Positions[0];
        // Buttons step by their height plus 1, giving a 1-unit gap.
        NaviVerti.m_Abstand = ((int)Positions[0].height);
        NaviVerti.m_Abstand++;
        NaviVerti.m_Fontgr = 18;
        NaviVerti.StartB();

        if (NaviVerti.m_Sel < 0)
        {
            NaviVerti.m_Sel = 0;
        }

        menuePunkte.Clear();
        NaviVerti.m_Selector = false; // Verhindert Buggy-Mausselektor
        // InitButtons runs again here, reloading the layout file, before the list for the tab is
        // filled.
        switch (menueWahl)
        {
            case 0:
                InitButtons();
                initSportMenue(checkNutzer);
                break;

            case 1:
                InitButtons();
                initPrivatMenue(checkNutzer);
                break;

            case 2:
                InitButtons();
                initStatistikMenue(checkNutzer);
                break;
        }
    }

    void initSportMenue(Nutzer checkNutzer)
    {
        NaviVerti.button[0].m_Text = Sprache.Text(455);
        NaviVerti.button[0].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.PC);

        NaviVerti.button[1].m_Text = Sprache.Text(448);
        NaviVerti.button[1].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.AiltonScreen);

        NaviVerti.button[2].m_Text = Sprache.Text(125);
        NaviVerti.button[2].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.Wimpel);

        NaviVerti.button[3].m_Text = Sprache.Text(176);
        NaviVerti.button[3].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.Nationalteam);

        NaviVerti.button[4].m_Text = Sprache.Text(464);
        NaviVerti.button[4].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.TaktikboardDialog);

        NaviVerti.button[5].m_Text = Sprache.Text(465);
        NaviVerti.button[5].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.MannschaftsratDialog);

        NaviVerti.button[6].m_Text = Sprache.Text(466);
        NaviVerti.button[6].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.Spielerinfo);

        NaviVerti.button[7].m_Text = Sprache.Text(447);
        NaviVerti.button[7].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.TorwandTraining);
    }

    int getAnzahlSportbuttons(Nutzer checkNutzer)
    {
        // Matches the eight buttons labelled in initSportMenue.
        int a = 8;
        return a;
    }

    /// <summary>
    /// Seven fixed buttons, then up to three optional ones from slot 7 in a fixed order. Example:
    /// with SMS waiting and an active sponsor negotiation but no club offer, slot 7 becomes
    /// FreundinVideo and slot 8 the sponsor offers.
    /// </summary>
    void initPrivatMenue(Nutzer checkNutzer)
    {
        NaviVerti.button[0].m_Text = Sprache.Text(459);
        NaviVerti.button[0].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.Tablet);

        NaviVerti.button[1].m_Text = Sprache.Text(221);
        NaviVerti.button[1].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.UrlaubsDialog);

        NaviVerti.button[2].m_Text = Sprache.Text(202);
        NaviVerti.button[2].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.Familie);

        NaviVerti.button[3].m_Text = Sprache.Text(468);
        NaviVerti.button[3].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.beraterAngebote_An);

        NaviVerti.button[4].m_Text = Sprache.Text(467);
        NaviVerti.button[4].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.Gesundheit);

        NaviVerti.button[5].m_Text = Sprache.Text(462);
        NaviVerti.button[5].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.TuerCasino);

        NaviVerti.button[6].m_Text = Sprache.Text(476);
        NaviVerti.button[6].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.Laptop);

        int index = 0;
        int offset = 7;
        if (checkNutzer.m_NutzerHandy.SMSAnzahl > 0)
        {//Button aktivieren
            NaviVerti.button[offset + index].m_Text = Sprache.Text(460);
            NaviVerti.button[offset + index].m_Ebene = 1;
            menuePunkte.Add(Mpunkte.FreundinVideo);
            index++;
        }
        // The club offer appears only while the player has not changed clubs and the newest
        // running club negotiation has not been seen yet.
        if (checkNutzer.m_Verhandlungen.countLaufendeVereinsverhandlungen() > 0 &&
            !checkNutzer.m_BereitsGewechselt &&
            checkNutzer.m_Verhandlungen.getLatestVereinsverhandlung() != null &&
            !checkNutzer.m_Verhandlungen.getLatestVereinsverhandlung().m_bereitsGesehen)
        {//Button aktivieren
            NaviVerti.button[offset + index].m_Text = Sprache.Text(446);
            NaviVerti.button[offset + index].m_Ebene = 1;
            menuePunkte.Add(Mpunkte.vereinsAngebote_An);
            index++;
        }
        if (checkNutzer.m_Verhandlungen.countAktiveSponsorverhandlungen() > 0)
        {//Button aktivieren
            NaviVerti.button[offset + index].m_Text = Sprache.Text(445);
            NaviVerti.button[offset + index].m_Ebene = 1;
            menuePunkte.Add(Mpunkte.sponsorAngebote_An);
            index++;
        }
    }

    /// <summary>
    /// Repeats exactly the conditions of initPrivatMenue, so the button count equals the number of
    /// slots that method writes.
    /// </summary>
    int getAnzahlPrivatbuttons(Nutzer checkNutzer)
    {
        int a = 7;
        if (checkNutzer.m_NutzerHandy.SMSAnzahl > 0)
        {
            a++;
        }
        if (checkNutzer.m_Verhandlungen.countLaufendeVereinsverhandlungen() > 0 &&
            !checkNutzer.m_BereitsGewechselt &&
            checkNutzer.m_Verhandlungen.getLatestVereinsverhandlung() != null &&
            !checkNutzer.m_Verhandlungen.getLatestVereinsverhandlung().m_bereitsGesehen)
        {
            a++;
        }
        if (checkNutzer.m_Verhandlungen.countAktiveSponsorverhandlungen() > 0)
        {
            a++;
        }

        return a;
    }

    /// <summary>
    /// Six fixed buttons, then up to four optional ones from slot 6: newspaper, sponsor overview,
    /// club offer overview and follow-up contracts.
    /// </summary>
    void initStatistikMenue(Nutzer checkNutzer)
    {
        NaviVerti.button[0].m_Text = Sprache.Text(453);
        NaviVerti.button[0].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.optionenDialog);

        NaviVerti.button[1].m_Text = Sprache.Text(454);
        NaviVerti.button[1].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.speicherdialogPopup);

        NaviVerti.button[2].m_Text = Sprache.Text(440);
        NaviVerti.button[2].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.KalenderDialog);

        NaviVerti.button[3].m_Text = Sprache.Text(458);
        NaviVerti.button[3].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.TVShow);

        NaviVerti.button[4].m_Text = Sprache.Text(441);
        NaviVerti.button[4].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.Erfolge);

        NaviVerti.button[5].m_Text = Sprache.Text(451);
        NaviVerti.button[5].m_Ebene = 1;
        menuePunkte.Add(Mpunkte.Vertraege_An);

        int index = 0;
        int offset = 6;
        if (checkNutzer.nutzerZeitung.ZeitungZeigen())
        {//Button aktivieren
            NaviVerti.button[offset + index].m_Text = Sprache.Text(475);
            NaviVerti.button[offset + index].m_Ebene = 1;
            menuePunkte.Add(Mpunkte.SpielZeitung);
            index++;
        }
        if (checkNutzer.m_Verhandlungen.countGeschlosseneSponsorvertraege() > 0)
        {//Button aktivieren
            NaviVerti.button[offset + index].m_Text = Sprache.Text(442);
            NaviVerti.button[offset + index].m_Ebene = 1;
            menuePunkte.Add(Mpunkte.sponsorUebersicht_An);
            index++;
        }
        int anzvereinsverhandlungal = checkNutzer.m_Verhandlungen.countLaufendeVereinsverhandlungen();
        if (anzvereinsverhandlungal > 0 &&
           !checkNutzer.m_BereitsGewechselt &&
            checkNutzer.m_Verhandlungen.getLatestVereinsverhandlung() != null)
        {
            // The overview is shown when more than one club negotiation is running, or when the
            // only one has already been seen. This is the reverse of the single unseen case that
            // the private tab shows.
            if (anzvereinsverhandlungal > 1 ||
                (anzvereinsverhandlungal == 1 && checkNutzer.m_Verhandlungen.getLatestVereinsverhandlung().m_bereitsGesehen))
            {//Button aktivieren
                // Besides the count of active negotiations, this also checks that the slot exists
                // in NaviVerti.button.
                if (checkNutzer.m_Verhandlungen.countAktiveVereinsverhandlungen() > 0 && (offset + index < NaviVerti.button.Count))
                {//Button aktivieren
                    NaviVerti.button[offset + index].m_Text = Sprache.Text(452);
                    NaviVerti.button[offset + index].m_Ebene = 1;
                    menuePunkte.Add(Mpunkte.vereinsAngebotUebersicht_An);
                    index++;
                }
            }
        }
        if (checkNutzer.m_Verhandlungen.hatAnschlussVertrag())
        {//Button aktivieren
            NaviVerti.button[offset + index].m_Text = Sprache.Text(450);
            NaviVerti.button[offset + index].m_Ebene = 1;
            menuePunkte.Add(Mpunkte.folgevertraegeAn);
            index++;
        }
    }

    /// <summary>
    /// Repeats the conditions of initStatistikMenue so the count matches the slots filled there.
    /// </summary>
    int getAnzahlStatistikbuttons(Nutzer checkNutzer)
    {
        int a = 6;
        if (checkNutzer.nutzerZeitung.ZeitungZeigen())
        {
            a++;
        }
        if (checkNutzer.m_Verhandlungen.countGeschlosseneSponsorvertraege() > 0)
        {
            a++;
        }
        int anzvereinsverhandlungal = checkNutzer.m_Verhandlungen.countLaufendeVereinsverhandlungen();
        if (anzvereinsverhandlungal > 0 &&
            !checkNutzer.m_BereitsGewechselt &&
            checkNutzer.m_Verhandlungen.getLatestVereinsverhandlung() != null)
        {
            if (anzvereinsverhandlungal > 1 ||
                (anzvereinsverhandlungal == 1 && checkNutzer.m_Verhandlungen.getLatestVereinsverhandlung().m_bereitsGesehen))
            {
                if (checkNutzer.m_Verhandlungen.countAktiveVereinsverhandlungen() > 0)
                {
                    a++;
                }
            }
        }
        if (checkNutzer.m_Verhandlungen.hatAnschlussVertrag())
        {
            a++;
        }

        return a;
    }

    public void PaintSideMenu()
    {
        if (!ready)
        {
            // The frame in which initialization happens draws nothing.
            InitButtons();
            return;
        }

        GUI.DrawTexture(Positions[1], GUI_Token.instance.HDLevel1[1]);

        PaintTopNavi();

        // Paint returns the index of the clicked button, or a negative value when nothing was
        // clicked.
        int auswahl = NaviVerti.Paint();
        if (auswahl >= 0)
        {
            KlickEvent(auswahl);
            SetSchirm();
        }
    }

    public void PaintTopNavi()
    {
        // A tab click switches menueWahl, marks that tab and rebuilds the vertical list for the
        // current player.
        int md = TopNavi.Paint();
        if (md >= 0)
        {
            menueWahl = md;
            TopNavi.button[menueWahl].m_selektiert = true;
            SetSchirm();
            UpdateMenue(Game.getcurrentPlayer());
        }

        Rect cP = TopNavi.button[menueWahl].m_Pos;
    }

    public void KlickEvent(int welches)
    {
        //Tutorial handling
        if (Einstellungen.instance.TTutorial <= 2)
        {
            if (Einstellungen.instance.TTutorial == 0)
            {
                return;
            }
            switch (menuePunkte[welches])
            {
                case Mpunkte.TorwandTraining:
                    {
                        //do nothing:
                    }
                    break;
                default:
                    return;
            }
        }

        Main_Grafik.PopSchirme currentpop = Main_Grafik.instance.currentPopSchirm;
        // Only indices inside menuePunkte trigger an action; the screen update and rebuild below
        // run in every case that reaches here.
        if (welches >= 0 && welches < menuePunkte.Count)
        {
            if (menuePunkte[welches] == Mpunkte.AiltonScreen || menuePunkte[welches] == Mpunkte.TuerCasino)
            {
                Main_Grafik.MenueOpen = false; // Menü muss geschlossen werden, wenn das Casino oder der Lebensgefährten-Raum geöffnet wird; sonst macht das Menü Probleme
            }
            LevelControll.instance.grafik_MouseHandler.HandleSelection(menuePunkte[welches]);
        }
        SetSchirm();
        // Rebuilds the list with the current player, because the action may have changed which
        // optional buttons apply.
        UpdateMenue(Game.getcurrentPlayer());
    }

    public void SetSchirm()
    {
        Main_Grafik.instance.SetSchirm();
    }

    //einbindung der Positionen aus csv Datei
    public void LoadPositons()
    {
        // The path goes one level above the application data folder into welt/Layout.
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/SideMenue.csv");
    }
}
