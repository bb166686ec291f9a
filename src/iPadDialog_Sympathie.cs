/*
 * Shows a four-page sympathy screen for the current user: trainer, players, press and fans. A tab
 * menu sets the page, and the page decides which action category fills the scrollable action list,
 * which labels and cards are shown and which sympathy bars are drawn. SetSchirm rebuilds labels,
 * buttons, texts, sponsors and actions, in that order. Paint runs every frame and routes clicks on
 * tabs, cards, the scroller and actions back into those builders. A clicked action is checked
 * against the time budget and the account balance. If affordable, it is charged, logged and
 * locked, and then handed to the action dialog as a popup.
 */
using System.Collections.Generic;
using UnityEngine;

public class iPadDialog_Sympathie : PopDialog
{
    /// <summary>
    /// Single shared dialog, created on the first GetInstance call and reused after that.
    /// </summary>
    static iPadDialog_Sympathie instance;
    /// <summary>
    /// Vertical, scrollable list of the actions for the current page. It is rebuilt by
    /// SetNaviAkt(true) and refreshed in place by SetNaviAkt(false).
    /// </summary>
    public AktionButton_Menue NaviAktionen;
    /// <summary>
    /// Index of the last clicked action button. KlickEvent(2) reads it to pick the action from the
    /// current page's action list.
    /// </summary>
    public int ButtonSelektiert = 0;

    /// <summary>
    /// Tab menu whose returned index becomes page: 0 trainer, 1 players, 2 press, 3 fans. In
    /// tournaments only tabs 0 and 1 exist.
    /// </summary>
    Button_Menue sympAuswahlMenue;
    int page = 0;

    /// <summary>
    /// Sub-tab on the player page. spielerPage 0 lists the squad; 1 lists friends and foes, and
    /// only exists when that list is not empty.
    /// </summary>
    Button_Menue spielerAuswahlMenue;
    int spielerPage = 0;

    /// <summary>
    /// Card slot (0 to 3) of the chosen player among the visible cards, not an index into the full
    /// list.
    /// </summary>
    int selectedSpieler = 0;
    /// <summary>
    /// Scroller for the player list; its step is the index of the first name shown on card slot 0.
    /// </summary>
    StepScrollElement spielerScrollElement;

    /// <summary>
    /// Left-aligned labels shared by all pages. Indices 5 and 6 always show time budget and
    /// account; the rest change per page.
    /// </summary>
    public Label[] Texte = new Label[10];
    /// <summary>
    /// Right-aligned labels; SetLabels gives a position only to the first two.
    /// </summary>
    public Label[] TexteR = new Label[7];

    /// <summary>
    /// Per-sponsor follower text, name and image for up to five closed sponsor contracts, filled by
    /// SetSponsoren.
    /// </summary>
    Label[] SponsorFollower = new Label[5];
    Label[] SponsorName = new Label[5];
    Texture2D[] SponsorBild = new Texture2D[5];

    /// <summary>
    /// Trainer cards. They are recreated on every SetButtons call, so their texts and selection
    /// must be set again afterwards by SetTexte and UpdateKarten.
    /// </summary>
    TrainerVisitenkarte[] trainerKarten = new TrainerVisitenkarte[4];
    Spielervisitenkarte[] spielerKarten = new Spielervisitenkarte[4];
    /// <summary>
    /// Display names of the current player source, built by FillSpielerListe. It always has the
    /// same count as spielerKaderPosition, because both are appended together.
    /// </summary>
    List<string> spielerNamen = new List<string>();
    /// <summary>
    /// For each entry in spielerNamen, its index in the source list: squad index on sub-tab 0,
    /// friend/foe list index on sub-tab 1.
    /// </summary>
    List<int> spielerKaderPosition = new List<int>();
    /// <summary>
    /// Player behind each visible card slot, or null for an empty slot. Clicks, the action effect
    /// target and the SPIELERNAME keyword read from it.
    /// </summary>
    Spieler[] spielerListe = new Spieler[4];

    public static iPadDialog_Sympathie GetInstance()
    {

        // The first call creates the dialog and subscribes RePaint once. Later calls, including
        // each RePaint event, rebuild the screen on the existing instance.
        if (instance == null)
        {
            instance = new iPadDialog_Sympathie();
            instance.CheckInEvents();
            instance.SetSchirm();
        }
        else
        {
            instance.SetSchirm();
            instance.SetTexte();
        }

        // The frame flags are cleared on every call, so the dialog is shown without the standard
        // frame parts, whether it was just created or reused.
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
    /// Returns to the trainer page and rebuilds everything, for opening the screen fresh.
    /// </summary>
    public void Aufruf()
    {

        page = 0;
        SetSchirm();

    }

    /// <summary>
    /// With reset true, or when no menu exists yet, a new action menu is built for the current
    /// page. Otherwise the existing one is kept and only its count, layout and texts are refreshed.
    /// Callers pass false after a card selection and true after a page change.
    /// </summary>
    private void SetNaviAkt (bool reset = false)
    {
        if (NaviAktionen==null || reset)
        {
            if (reset)
                NaviAktionen = null;

            switch(page)
            {
                case 0:
                    // The player page merges two categories, single-player and team sympathy, into
                    // one action list. The other pages use one category each.
                    NaviAktionen = new AktionButton_Menue(NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.TrainerSymphatie, true));
                    break;
                case 1:
                    NaviAktionen = new AktionButton_Menue(NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.SpielerSympathie, Enums.Aktionskategorien.MannschaftsSympathie));
                    break;
                case 2:
                    NaviAktionen = new AktionButton_Menue(NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.PresseSympathie, true));
                    break;
                case 3:
                    NaviAktionen = new AktionButton_Menue(NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.FanSympathie, true));
                    break;
            }
            // Buttons are stacked vertically from Positions[63], using button style 1.
            NaviAktionen.m_Startpos = iPadDialog.Positions[63];
            NaviAktionen.m_ButtonTyp = 1;
            NaviAktionen.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }

        
     
        switch(page)
            {
            case 0:
                // The count is fetched again even for a reused menu, so it matches the current
                // number of available actions. FuelleNavi uses this count as the loop bound.
                NaviAktionen.AnzahlButtons = NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.TrainerSymphatie, true);
                break;
            case 1:
                NaviAktionen.AnzahlButtons = NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.SpielerSympathie, Enums.Aktionskategorien.MannschaftsSympathie);
                break;
            case 2:
                NaviAktionen.AnzahlButtons = NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.PresseSympathie, true);
                break;
            case 3:
                NaviAktionen.AnzahlButtons = NutzerAktionen.instance.GetUserAktion(Game.nutzer[Game.currentPlayer - 1], Enums.Aktionskategorien.FanSympathie, true);
                break;
            }

            // Step between buttons is the button height plus 2 px; for a 40 px button each next
            // one starts 42 px lower. Five buttons are visible before scrolling.
            NaviAktionen.m_Abstand = (int)iPadDialog.Positions[63].height;
            NaviAktionen.m_Abstand += 2;
            NaviAktionen.m_Fontgr = 18;
            NaviAktionen.m_ScrollAnzeigeElemente = 5;
            NaviAktionen.m_ScrollPos = iPadDialog.Positions[64];
            NaviAktionen.m_Scroll.m_MausradPos = NaviAktionen.m_ScrollPos;
            NaviAktionen.m_Scroll.m_MausradPos.xMin = NaviAktionen.m_Startpos.xMin;
            // The mouse-wheel area covers the scroll rectangle vertically and the button column
            // plus 40 px horizontally, so the wheel also works over the scroll bar beside the
            // buttons.
            NaviAktionen.m_Scroll.m_MausradPos.xMax = NaviAktionen.m_Startpos.xMax + 40f;
            NaviAktionen.m_ScrollTyp = 2;
            NaviAktionen.StartB();
            NaviAktionen.mitScroll = true;
            NaviAktionen.SetScroll(NaviAktionen.m_ScrollAnzeigeElemente);
            
                // A negative selection from a fresh menu is clamped to the first button.
                if (NaviAktionen.m_Sel < 0)
                    NaviAktionen.m_Sel = 0;
            NaviAktionen.m_Selector = false;

        // Button texts are filled last, after StartB has created the buttons for the current
        // count.
        FuelleNavi();
    }


    /// <summary>
    /// Copies text, time cost and money cost of each available action into the buttons. It reads
    /// the NutzerAktionen list for the current page by index, up to the count set in SetNaviAkt.
    /// </summary>
    void FuelleNavi()
    {
        for (int i = 0; i < NaviAktionen.AnzahlButtons; i++)
        {
            NAktionen tempA = null;

            switch (page)
            {
                case 0:
                    tempA = NutzerAktionen.instance.m_Aktionen_currentTrainerSy[i];
                    break;
                case 1:
                    tempA = NutzerAktionen.instance.m_Aktionen_currentTeamSy[i];
                    break;
                case 2:
                    tempA = NutzerAktionen.instance.m_Aktionen_currentPresseSy[i];
                    break;
                case 3:
                    tempA = NutzerAktionen.instance.m_Aktionen_currentFanSy[i];
                    break;
            }

            // Keywords are resolved here, so a text with SPIELERNAME shows the player on the
            // selected card. That is why card clicks call SetNaviAkt(false) to refresh the texts.
            NaviAktionen.button[i].m_AktionsText = replaceKeywords(tempA.m_ButtonText);
            NaviAktionen.button[i].m_Zeitaufwand = tempA.m_Zeitkosten;
            NaviAktionen.button[i].m_Kosten = (int)tempA.m_Kosten;
            NaviAktionen.button[i].m_Ebene = 1;
        }


    }


    /// <summary>
    /// Order matters. SetButtons recreates the trainer cards that SetTexte fills, and
    /// SetNaviAkt(true) builds a fresh action menu for the page. On the player page the card list
    /// is filled afterwards.
    /// </summary>
    public override void SetSchirm()
    {


        SetLabels();
        SetButtons();
        SetTexte();
        SetSponsoren();
        SetNaviAkt(true);

        if (page == 1)           
        {
            
            FillSpielerListe();

        }
    }


    /// <summary>
    /// Fills the sponsor slots from the user's closed sponsor contracts. The count is capped at
    /// five to fit the arrays; with seven contracts, only contracts 0 to 4 are shown. Slots beyond
    /// the count keep their earlier contents.
    /// </summary>
    public void SetSponsoren()
    {
        int anzahl = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.countGeschlosseneSponsorvertraege();

        if (anzahl > 5)
            anzahl = 5;

    
        for (int i = 0; i < anzahl; i++)
        {
            // Contracts are read by running index 0 to anzahl-1, so the first closed contracts
            // fill the slots.
            Sponsorvertrag aktSponsorVertrag = (Sponsorvertrag) Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getSponsorvertrag(i);

            Sponsor aktsponsor = aktSponsorVertrag.m_Sponsor;
          
            if (SponsorBild[i] == null)
                SponsorBild[i] = new Texture2D(1, 1);

            SponsorBild[i] = aktsponsor.GetBMP();

            // Labels are created lazily with a fixed style; only their text is refreshed on later
            // calls.
            if (SponsorFollower[i] == null)
            {
                SponsorFollower[i] = new Label();
                SponsorFollower[i].m_Fontgr = 16;
                SponsorFollower[i].m_Farbe = Enums.Farbe.weiss;
                SponsorFollower[i].m_Alligment = TextAnchor.MiddleLeft;
            }
            SponsorFollower[i].m_Text = aktSponsorVertrag.getVertragsSocialMediaString();


            if (SponsorName[i] == null)
            {
                SponsorName[i] = new Label();
                SponsorName[i].m_Fontgr = 16;
                SponsorName[i].m_Farbe = Enums.Farbe.weiss;
                SponsorName[i].m_Alligment = TextAnchor.MiddleLeft;
            }
            SponsorName[i].m_Text = aktsponsor.m_Name;

        }
    
    }


    /// <summary>
    /// Creates missing labels, resets style to white, size 18, and assigns positions from the
    /// shared layout table. Texte[9] and TexteR entries 2 to 6 get no position here.
    /// </summary>
    public void SetLabels()
    {
        for (int i = 0; i < 10; i++)
        {
          

            if (Texte[i] == null)
                Texte[i] = new Label();

            Texte[i].m_Fontgr = 18;
            Texte[i].m_Farbe = Enums.Farbe.weiss;
            Texte[i].m_Alligment = TextAnchor.MiddleLeft;

        }

        Texte[0].m_Pos = iPadDialog.Positions[53];
        Texte[1].m_Pos = iPadDialog.Positions[71];
        Texte[2].m_Pos = iPadDialog.Positions[72];
        Texte[3].m_Pos = iPadDialog.Positions[73];
        Texte[4].m_Pos = iPadDialog.Positions[74];
        Texte[5].m_Pos = iPadDialog.Positions[55];
        // Time and account labels use a smaller font than the page texts.
        Texte[5].m_Fontgr = 16;
        Texte[6].m_Pos = iPadDialog.Positions[56];
        Texte[6].m_Fontgr = 16;
        Texte[7].m_Pos = iPadDialog.Positions[75];
        Texte[8].m_Pos = iPadDialog.Positions[76];

        for (int i=0; i<7; i++)
        {
            if (TexteR[i] == null)
                TexteR[i] = new Label();

            TexteR[i].m_Fontgr = 18;
            TexteR[i].m_Farbe = Enums.Farbe.weiss;
            TexteR[i].m_Alligment = TextAnchor.MiddleRight;

        }
        TexteR[0].m_Pos = iPadDialog.Positions[57];
        TexteR[1].m_Pos = iPadDialog.Positions[58];

    }

    /// <summary>
    /// Builds the tab menu, the player sub-tab menu, the trainer cards and the player card layout.
    /// It is called on every SetSchirm, so existing menus are reset and their selection clamped.
    /// </summary>
    public void SetButtons()
    {
        int anzahl;
        Rect tempRect;
        int tempHeight, tempMargin;


        if (sympAuswahlMenue == null)
        {
            sympAuswahlMenue = new Button_Menue(4, false);
            sympAuswahlMenue.m_AnzahlButtons = 4;
        }

        // In tournaments only the first two tabs, trainer and players, are offered, so pages 2 and
        // 3 cannot be chosen.
        if (!Game.IstTurnier())
        {
            sympAuswahlMenue.m_AnzahlButtons = 4;
            sympAuswahlMenue.ReSet(4, false);
        }
        else
        {
            sympAuswahlMenue.m_AnzahlButtons = 2;
            sympAuswahlMenue.ReSet(2, false);
        }

        sympAuswahlMenue.m_Startpos = iPadDialog.Positions[50];
        sympAuswahlMenue.m_ButtonTyp = 50;
        sympAuswahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        // Horizontal spacing is the button width plus 14 px; for a 120 px button the next starts
        // 134 px to the right.
        sympAuswahlMenue.m_Abstand = (int)iPadDialog.Positions[50].width;
        sympAuswahlMenue.m_Abstand += 14;
        sympAuswahlMenue.m_Fontgr = 18;
        sympAuswahlMenue.StartB();

        if (sympAuswahlMenue.m_Sel < 0)
            sympAuswahlMenue.m_Sel = 0;
        sympAuswahlMenue.m_Selector = true;

        sympAuswahlMenue.button[0].m_Text = Sprache.Text(133);
        sympAuswahlMenue.button[0].m_Ebene = 1;
        sympAuswahlMenue.button[1].m_Text = Sprache.Text(43);

        // For language ID 1 the team label is lowercased.
        if (Sprache.Sprach_ID == 1)
            sympAuswahlMenue.button[1].m_Text = sympAuswahlMenue.button[1].m_Text.ToLower();

        sympAuswahlMenue.button[1].m_Ebene = 1;

        if (!Game.IstTurnier())
        {
            sympAuswahlMenue.button[2].m_Text = Sprache.Text(683);
            sympAuswahlMenue.button[2].m_Ebene = 1;
            sympAuswahlMenue.button[3].m_Text = Sprache.Text(682);
            sympAuswahlMenue.button[3].m_Ebene = 1;
        }


        /// Spieler Auswahl
        anzahl = Game.nutzer[Game.currentPlayer - 1].m_Sympathie.getFeundFeindCount();

        if (spielerAuswahlMenue == null)
        {
            if (anzahl != 0)
                spielerAuswahlMenue = new Button_Menue(2, false);
            else
                spielerAuswahlMenue = new Button_Menue(1, false);
        }

        // The second sub-tab, friends/foes, only exists when the friend/foe count is not zero.
        if (anzahl != 0)
            spielerAuswahlMenue.m_AnzahlButtons = 2;
        else
            spielerAuswahlMenue.m_AnzahlButtons = 1;


        spielerAuswahlMenue.m_Startpos = iPadDialog.Positions[80];
        spielerAuswahlMenue.m_ButtonTyp = 50;
        spielerAuswahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        spielerAuswahlMenue.m_Abstand = (int)iPadDialog.Positions[80].width;
        spielerAuswahlMenue.m_Abstand += 14;
        spielerAuswahlMenue.m_Fontgr = 18;
        spielerAuswahlMenue.StartB();

        if (spielerAuswahlMenue.m_Sel < 0)
            spielerAuswahlMenue.m_Sel = 0;
        spielerAuswahlMenue.m_Selector = true;

        spielerAuswahlMenue.button[0].m_Text = Sprache.Text(574);
        spielerAuswahlMenue.button[0].m_Ebene = 1;
        if (anzahl != 0)
        {
            // The label joins two text entries with a slash.
            spielerAuswahlMenue.button[1].m_Text = Sprache.Text(590) + "/" + Sprache.Text(591);
            spielerAuswahlMenue.button[1].m_Ebene = 1;

        }





        /// Trainer Rechteck zu verteilen
        Rect aktRect = iPadDialog.Positions[67]; 
        // Trainer cards are stacked with a step of 1.2 times the card height. For a 50 px card,
        // the cards start at y, y+60, y+120 and y+180, leaving 10 px gaps.
        tempHeight = (int)iPadDialog.Positions[67].height;
        tempMargin = (int)(tempHeight * 1.2);
        for (int i = 0; i < 4; i++)
        {
            trainerKarten[i] = new TrainerVisitenkarte();
            trainerKarten[i].m_Pos = aktRect;
            aktRect.y += tempMargin;
            aktRect.yMax = aktRect.y + tempHeight;
        }


        /// Spieler Rechteck zu verteilen
        if (spielerScrollElement == null)
        {
            spielerScrollElement = new StepScrollElement();
            
        }
        // The scroller's drag area is Positions[78]. Its scroll area spans from the left edge of
        // the card column (Positions[79]) to the right edge of the scroller box (Positions[77]).
        spielerScrollElement.m_Pos = iPadDialog.Positions[77]; 
        tempRect = iPadDialog.Positions[77]; 
        tempRect.xMin = iPadDialog.Positions[79].xMin;
        tempRect.xMax = iPadDialog.Positions[77].xMax; 
        spielerScrollElement.m_ScrollArea = tempRect;
        spielerScrollElement.DragArea = iPadDialog.Positions[78];


        // Player cards use a tighter step of 1.1 times the height; for 40 px cards each starts 44
        // px below the previous one.
        aktRect = iPadDialog.Positions[79];
        tempHeight = (int)iPadDialog.Positions[79].height;
        tempMargin = (int)(tempHeight * 1.1);
        for (int i = 0; i < 4; i++)
        {
            if (spielerKarten[i] == null)
                spielerKarten[i] = new Spielervisitenkarte();
            spielerKarten[i].m_Pos = aktRect;
            aktRect.y += tempMargin;
            aktRect.yMax = aktRect.y + tempHeight;
        }


    } // End of SetButtons

    /// <summary>
    /// SPIELERNAME is replaced first with the selected card's player name, shortened to 16
    /// characters. If the slot is empty or out of range, it falls back to the generic team text.
    /// All other keywords are then resolved by StringReplacer.
    /// </summary>
    string replaceKeywords(string ausgangsString)
    {
        string ergebnisString = ausgangsString;

        if (ergebnisString.Contains("SPIELERNAME"))
        {
            string spielerName = Sprache.Text(43);

            if (selectedSpieler >= 0 && selectedSpieler < 4)
                if (spielerListe[selectedSpieler] != null)
                    spielerName = spielerListe[selectedSpieler].GetNameGekuerzt(16);

            ergebnisString = ergebnisString.Replace("SPIELERNAME", spielerName);
        }

        ergebnisString = StringReplacer.replaceKeywords(ergebnisString);

        return ergebnisString;
    }



    /// <summary>
    /// The page decides which labels carry text. Blank strings hide unused labels, because every
    /// page paints all ten. The time budget and account lines are refreshed on every page.
    /// </summary>
    void SetTexte() // wird aufgerufen, nachdem der Button- Status abgefragt wurde und danach die Navi- Info gesetzt wurde
    {

        Nutzer currentUser = Game.getcurrentPlayer();

        Nation tempNation;

        switch(page)
        {
            case 0:
                Texte[0].m_Text = "";
                Texte[1].m_Text = "";
                Texte[2].m_Text = "";
                Texte[3].m_Text = "";
                Texte[4].m_Text = "";
                Texte[7].m_Text = "";
                Texte[8].m_Text = "";

                // The national team card needs the user's nation. If no nation is found, the
                // visibility of cards 1 to 3 stays as it was.
                tempNation = Welt_H.SucheNation(currentUser.m_NationID);

                trainerKarten[0].m_Portrait = currentUser.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainerBild();
                // Outside tournaments the club trainer card uses one role text. In tournaments it
                // uses the trainer tab text (133) before the club name.
                if (!Game.IstTurnier())
                    trainerKarten[0].m_namensLabel.m_Text = currentUser.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainername() + ", " + Sprache.Text(684) + " " + currentUser.m_SpielVerein.m_Name;
                else
                    trainerKarten[0].m_namensLabel.m_Text = currentUser.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainername() + ", " + Sprache.Text(133) + " " + currentUser.m_SpielVerein.m_Name;

                trainerKarten[0].m_TrainerInfoLabel.m_Text = currentUser.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainerInfoString();
                // Sympathy slot 0 belongs to the club trainer and slot 1 to the national team
                // trainer. UpdateKarten and PaintTrainerPage use the same indices for
                // selectedTrainer.
                trainerKarten[0].sympathie = currentUser.m_NutzerSpieler.GetTrainerSymphatie(0);
                trainerKarten[0].visible = true;

                if (tempNation != null)
                {
                    if (tempNation.m_Nationalteam != null)
                    { 
                        trainerKarten[1].m_Portrait = tempNation.m_Nationalteam.m_mannschaft.m_coTrainer.getTrainerBild();
                        trainerKarten[1].m_namensLabel.m_Text = tempNation.m_Nationalteam.m_mannschaft.m_coTrainer.getTrainername() + ", " + Sprache.Text(609);

                        trainerKarten[1].m_TrainerInfoLabel.m_Text = tempNation.m_Nationalteam.m_mannschaft.m_coTrainer.getTrainerInfoString();
                        trainerKarten[1].sympathie = currentUser.m_NutzerSpieler.GetTrainerSymphatie(1);
                        trainerKarten[1].visible = true;
                    }
                    else
                        trainerKarten[1].visible = false;

                    // Only two trainer cards are ever filled; cards 2 and 3 are hidden whenever
                    // the nation is found.
                    trainerKarten[2].visible = false;
                    trainerKarten[3].visible = false;

                }

                
                // The trainer cards were just recreated by SetButtons, so their selection flags
                // must be set again here.
                UpdateKarten();

                break;
            case 1:

                Texte[0].m_Text = "";
                Texte[1].m_Text = "";
                Texte[2].m_Text = "";
                Texte[3].m_Text = "";
                Texte[4].m_Text = "";
                Texte[7].m_Text = "";
                Texte[8].m_Text = "";

                break;
            case 2:
                Texte[0].m_Text = Sprache.Text(686) + ":";
                Texte[1].m_Text = Sprache.Text(687);
                Texte[2].m_Text = Sprache.Text(204);
                // The follower count is multiplied by 1000 before formatting, so a stored value of
                // 12 shows as 12,000 in the game's number format.
                Texte[3].m_Text = Sprache.Text(184) + ": " + HF.FormatGTZ(Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler.getFollowerZahl() * 1000, 0, false);
                Texte[4].m_Text = Sprache.Text(685) + ": " + Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.countGeschlosseneSponsorvertraege().ToString();
                Texte[7].m_Text = Sprache.Text(688);
                Texte[8].m_Text = Sprache.Text(689);
                break;
            case 3:
                Texte[0].m_Text = Sprache.Text(690) + ":";
                Texte[1].m_Text = Sprache.Text(687);
                Texte[2].m_Text = "";
                Texte[3].m_Text = "";
                Texte[4].m_Text = "";
                Texte[7].m_Text = "";
                Texte[8].m_Text = "";


                break;
        
        }

        // Alignment is set again on every call. Texte[6] turns right-aligned here, overriding the
        // left alignment from SetLabels.
        Texte[5].m_Alligment = TextAnchor.MiddleLeft;
        Texte[5].m_Text = Sprache.Text(420) + ": " + Game.getcurrentPlayer().m_Zeitbudget.ToString();

        Texte[6].m_Text = Sprache.Text(171) + ": " + HF.FormatGTZ((int)Game.nutzer[Game.currentPlayer - 1].m_Konto, 0, false) + " €";
        Texte[6].m_Alligment = TextAnchor.MiddleRight;

    }


    /// <summary>
    /// Marks the selected trainer card and the selected player card. It has to run after cards are
    /// recreated or after a selection changes.
    /// </summary>
    void UpdateKarten()
    {
        int i, tempCount = 2;

        if (Game.IstTurnier())
            tempCount = 2;

        // Trainer cards are compared with the selected trainer for the first two slots only;
        // player cards are compared with the selected player slot for all four. Both arrays have
        // four entries.
        for (i = 0; i < tempCount; i++)
        {
            if (i == Game.nutzer[Game.currentPlayer - 1].m_Sympathie.selectedTrainer)
                trainerKarten[i].m_selektiert = true;
            else
                trainerKarten[i].m_selektiert = false;
        }

        for (i = 0; i < 4; i++)
        {
            if (i == selectedSpieler)
                spielerKarten[i].m_selektiert = true;
            else
                spielerKarten[i].m_selektiert = false;
        }

    }


    /// <summary>
    /// Runs every frame. A tab click returns its index (negative means no click); it switches the
    /// page, refills the player cards if needed, rebuilds the action menu and refreshes the texts
    /// before the new page is drawn.
    /// </summary>
    public override bool Paint()
    {

        GUI.DrawTexture(iPadDialog.Positions[68], guiToken.Boxen[11]);

        int aktMenueSel = sympAuswahlMenue.Paint();

        if (aktMenueSel >= 0)
        {
            page = aktMenueSel;

            if (page == 1)
                FillSpielerListe();

            SetNaviAkt(true);
            SetTexte();
        }

        GUI.DrawTexture(iPadDialog.Positions[66], guiToken.Boxen[6]);

        switch (page)
        {
            case 0:
                PaintTrainerPage();
            break;
            case 1:
                PaintSpielerPage();
                break;
            case 2:

                PaintPressePage();
                break;

            case 3:

                PaintFansPage();
                break;
        
        }


        // Actions are drawn only while no popup is open. KlickEvent sets PopUpSichtbar after a
        // successful action, so the list stays inactive until that flag is cleared.
        if (!iPadDialog.PopUpSichtbar)
            PaintAktionen();


        return false;



    }



    /// <summary>
    /// A click on an action button stores its index and goes through the same KlickEvent path as
    /// other buttons, with code 2.
    /// </summary>
    public void PaintAktionen()
    {
        int aktSel = NaviAktionen.Paint();

        if (aktSel >= 0) 
        {
            ButtonSelektiert = aktSel;
            KlickEvent(2);

        }



    }


    void PaintTrainerPage()
    {

        GUI.DrawTexture(iPadDialog.Positions[65], guiToken.Boxen[8]);

        for (int i = 0; i < 10; i++)
        {
            Texte[i].Paint();
        }

        for (int i = 0; i < 7; i++)
        {
            TexteR[i].Paint();
        }

        // Two trainer cards are clickable normally; in tournaments only the club trainer card is.
        int anzahl = 2;
        bool OK = false;
            anzahl = 2;


        if (Game.IstTurnier())
            anzahl = 1;

        for (int i = 0; i < anzahl; i++)
        {
            OK = trainerKarten[i].Paint(0);

            if (OK)
            {

                // A selection is stored in the user's sympathy data, not in this dialog. The
                // action list is refreshed in place so its texts and count match the new target.
                Game.nutzer[Game.currentPlayer - 1].m_Sympathie.selectedTrainer = i;
                UpdateKarten();

                SetNaviAkt(false);
            }
        }
    }


    /// <summary>
    /// Draws the sub-tabs, the scroller and the four player cards. Changing the sub-tab resets the
    /// scroll position and selection before the list is refilled, so an old step cannot point past
    /// the end of the new list.
    /// </summary>
    void PaintSpielerPage()
    {

        GUI.DrawTexture(iPadDialog.Positions[65], guiToken.Boxen[8]);

        for (int i = 0; i < 10; i++)
        {
            Texte[i].Paint();
        }

        for (int i = 0; i < 7; i++)
        {
            TexteR[i].Paint();
        }

        // ScrollAuswahlMenue
        int tempValue = spielerAuswahlMenue.Paint();

        if (tempValue>=0)
        {
            if (tempValue != spielerPage)
            {
                spielerPage = tempValue;
                spielerScrollElement.step = 0;
                selectedSpieler = 0;
                FillSpielerListe();
                SetNaviAkt(false);
                SetTexte();
           }
        }

        /// Scroll- Element
        spielerScrollElement.minWert = 0;
        // The scroll range is the number of names, with four shown at once. The scroller is only
        // drawn when more than four names exist.
        spielerScrollElement.maxWert = (spielerNamen.Count);
        spielerScrollElement.displayedElements = 4;

        if (spielerNamen.Count > 4)
        {
            // After a scroll step, the cards are refilled from the new step and the selection
            // returns to the first card.
            if (spielerScrollElement.Paint())
            {
                FillSpielerListe();
                selectedSpieler = 0;
            }

        }
        

        /// Spieler- Liste
        for (int i=0; i< 4;i++)
        {

            // The card returns 1 when the card is selected and 2 when player info is requested;
            // other values mean nothing was clicked.
            switch(spielerKarten[i].PaintSpielerkarte(0))
            {
                case 1:
                    selectedSpieler = i;

                    // The player on the chosen card becomes the target for action effects, even
                    // before an action is clicked.
                    if (spielerListe[selectedSpieler] != null)
                        Wirk_H.aktSpieler = spielerListe[selectedSpieler];

                    UpdateKarten();

                    SetNaviAkt(false);

                    break;
                case 2:
                    SpielerinfoDialog.GetInstance().pSpieler = spielerListe[i];
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
                    break;
            }
    

          


        }

    }

    /// <summary>
    /// Rebuilds the name and index lists for the current sub-tab, leaving out the user's own
    /// player. Up to four cards are then filled, starting at the scroller step. Cards without a
    /// player stay hidden, and their spielerListe slot stays null.
    /// </summary>
    public void FillSpielerListe()
    {

        Spieler tempSpieler = null;

        int aktPos = 0;
        int ignorierWert = 0;
        int kartenCount;

        for (kartenCount = 0; kartenCount < 4; kartenCount++)
            spielerKarten[kartenCount].visible = false;


        spielerNamen.Clear();
        spielerKaderPosition.Clear();


        switch (spielerPage)
        {
            case 0:

                for (int i = 0; i < Game.nutzer[Game.currentPlayer - 1].m_SpielVerein.m_mannschaft.m_Kader.Count; i++)
                {
                    tempSpieler = Game.nutzer[Game.currentPlayer - 1].m_SpielVerein.m_mannschaft.m_Kader[i];
                    // The user's own player is excluded, so the indices in spielerKaderPosition
                    // can skip squad positions.
                    if (!tempSpieler.Equals(Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler))
                    {
                        spielerNamen.Add(tempSpieler.GetName(false));
                        spielerKaderPosition.Add(i);
                    }

                        

                }

                break;
            case 1:

                // Indices stored here point into this list. The second call in the fill loop below
                // relies on it returning the players in the same order.
                List<Spieler> spielerFeindesListe = Game.nutzer[Game.currentPlayer - 1].m_Sympathie.getAlleFreundeUndFeinde();

                for (int i = 0; i < spielerFeindesListe.Count; i++)
                {
                    tempSpieler = spielerFeindesListe[i];
                        if (!tempSpieler.Equals(Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler))
                        {
                            spielerNamen.Add(tempSpieler.GetName(false));
                            spielerKaderPosition.Add(i);
                        }
               
                }
                break;

        }


        // Slots are cleared first, so a slot not refilled below cannot keep a player from the
        // previous list.
        for (int i = 0; i < 4; i++)
            spielerListe[i] = null;

        // ignorierWert counts entries tried since the step. Example with step 2 and five names:
        // entries 2, 3 and 4 fill cards 0 to 2. The next try finds 2+3=5, which is not below 5, so
        // nothing is filled. ignorierWert becomes 4, and 2+4=6>5 ends the loop with card 3 empty.
        while (aktPos < 4)
        {

            switch(spielerPage)
            {
                /// Personen im Kader
                case 0:
                    if (spielerScrollElement.step + ignorierWert < spielerKaderPosition.Count)
                    {
                       tempSpieler = Game.nutzer[Game.currentPlayer - 1].m_SpielVerein.m_mannschaft.m_Kader[spielerKaderPosition[spielerScrollElement.step + ignorierWert]];

                        // A null player fills no card, and the next entry is tried for the same
                        // slot.
                        if (tempSpieler != null)
                        {
                            FillSpielerKarte(aktPos, tempSpieler);
                            aktPos += 1;
                        }
                    }
                    ignorierWert += 1;

               
                    break;

                case 1:

                    List<Spieler> spielerFeindesListe = Game.nutzer[Game.currentPlayer - 1].m_Sympathie.getAlleFreundeUndFeinde();


                    if (spielerScrollElement.step + ignorierWert < spielerKaderPosition.Count)
                    {
                        tempSpieler = spielerFeindesListe[spielerKaderPosition[spielerScrollElement.step + ignorierWert]];

                        if (tempSpieler != null)
                        {
                            FillSpielerKarte(aktPos, tempSpieler);
                            aktPos += 1;
                        }
                    }
                    ignorierWert += 1;


                    break;

               


            }


            if (spielerScrollElement.step + ignorierWert > spielerNamen.Count)
                aktPos = 4;



        }




    }

    /// <summary>
    /// Fills one card slot and records the player in spielerListe, so clicks and actions on that
    /// slot reach the same player. The info line is fixed text, the same for every player.
    /// </summary>
    void FillSpielerKarte (int aktKarte, Spieler tempSpieler)
    {

        spielerKarten[aktKarte].m_Portrait = Spieler_H.getSpielerFoto(tempSpieler, ref spielerKarten[aktKarte].realesBild);
        spielerKarten[aktKarte].m_namensLabel.m_Text = tempSpieler.GetName(false);

        string tempString = Sprache.Text(466);

        tempString += " - " + Sprache.Text(692);

        spielerKarten[aktKarte].m_TrainerInfoLabel.m_Text = tempString;


        spielerKarten[aktKarte].sympathie = tempSpieler.getCurrentUserSympathie();
        spielerKarten[aktKarte].visible = true;
        spielerListe[aktKarte] = tempSpieler;
    
    }



    /// <summary>
    /// Draws the press page: a media sympathy bar, and 33 px below it a bar of the same height for
    /// fame.
    /// </summary>
    void PaintPressePage()
    {
        GUI.DrawTexture(iPadDialog.Positions[69], guiToken.Boxen[12]);

        for (int i = 0; i < 10; i++)
        {
            Texte[i].Paint();
        }

        for (int i = 0; i < 7; i++)
        {
            TexteR[i].Paint();
        }

        Rect tempRect = iPadDialog.Positions[54];
        GBalken.PaintNBalkenmitText(tempRect, Game.nutzer[Game.currentPlayer - 1].m_Sympathie.GetMedienSympahtie());

        tempRect.yMin += 33;
        tempRect.yMax = tempRect.yMin + iPadDialog.Positions[54].height;
        // Fame is scaled by 100/10000 with integer division, so 4599 becomes 45 and shows as 45%.
        int tempFame = (Game.nutzer[Game.currentPlayer - 1].m_Fame * 100) / 10000;
        GBalken.PaintNBalkenmitText(tempRect, tempFame, 0, 0, tempFame + "%");


    }

    /// <summary>
    /// Draws the fans page with a single fan sympathy bar at the same position as the press page's
    /// first bar.
    /// </summary>
    void PaintFansPage()
    {
        GUI.DrawTexture(iPadDialog.Positions[70], guiToken.Boxen[13]);

        for (int i = 0; i < 10; i++)
        {
            Texte[i].Paint();
        }

        for (int i = 0; i < 7; i++)
        {
            TexteR[i].Paint();
        }

        Rect tempRect = iPadDialog.Positions[54];
        GBalken.PaintNBalkenmitText(tempRect, Game.nutzer[Game.currentPlayer - 1].m_Sympathie.GetFansSympahtie());

        tempRect.yMin += 33;

    }


    #region Buttonklick

    /// <summary>
    /// Only code 2, an action click, does anything. Codes 0 and 1 are accepted and ignored.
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



                NAktionen aktion = null;

                // The action is taken from the current page's list at the clicked index. This is
                // the same list and order FuelleNavi used to label the buttons.
                switch (page)
                {
                    case 0:
                        aktion = NutzerAktionen.instance.m_Aktionen_currentTrainerSy[ButtonSelektiert];
                        break;
                    case 1:
                        aktion = NutzerAktionen.instance.m_Aktionen_currentTeamSy[ButtonSelektiert];
                        break;
                    case 2:
                        aktion = NutzerAktionen.instance.m_Aktionen_currentPresseSy[ButtonSelektiert];
                        break;
                    case 3:
                        aktion = NutzerAktionen.instance.m_Aktionen_currentFanSy[ButtonSelektiert];
                        break;
                }


                // The action dialog is reset and given the action before the cost check, so it
                // holds the action whether or not the user can afford it.
                iPadDialog_Aktion.GetInstance().hoch = false;
                iPadDialog_Aktion.GetInstance().SetSchirm();

                iPadDialog_Aktion.GetInstance().dieAktion = aktion;

                // Time must cover the cost, and money must be strictly greater. With a balance of
                // 500, a cost of 500 is refused and shows the money message.
                if (Game.nutzer[Game.currentPlayer - 1].m_Zeitbudget>=aktion.m_Zeitkosten && (long)(ulong)aktion.m_Kosten<Game.nutzer[Game.currentPlayer - 1].m_Konto)
                { 

                    NAktionResult tempResult = Wirk_H.GetResult(aktion);
                    iPadDialog_Aktion.GetInstance().dasResult = tempResult;

                    // On the player page the selected card's player is set as target after the
                    // result is built and before the probabilities are computed.
                    if (page == 1)
                          if (spielerListe[selectedSpieler] != null)
                            Wirk_H.aktSpieler = spielerListe[selectedSpieler];



                    Wirk_H.GetWarscheinlichkeiten(tempResult);


                    int tempzeitaufwand = aktion.m_Zeitkosten;

                    // Charges the time, logs a calendar entry with type 1004, the time cost, the
                    // money cost and today's date, and books the money under social media
                    // expenses.
                    Game.getcurrentPlayer().m_Zeitbudget -= (byte)tempzeitaufwand;

                    Zeiteintrag tempzeitinfo = new Zeiteintrag();
                    ushort tage = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag;
                    ushort monat = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;
                    ushort jahr = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr;

                    tempzeitinfo.initZeiteintrag(1004, tempzeitaufwand, (int)aktion.m_Kosten, tage, monat, jahr);
                    Game.nutzer[Game.currentPlayer - 1].m_nutzerZeitplanung.AddEintrag(tempzeitinfo);

                    Game.getcurrentPlayer().AusgabenVerrechnen(aktion.m_Kosten, Kalkulation.Kontobewegung.SocialMedia);
             

                    // The action is locked by its ID for its lock duration. This lock may change
                    // which actions the rebuild below offers.
                    Game.getcurrentPlayer().m_Aktionen.AddAktionsSperre(aktion.m_id, aktion.m_Zeitsperre);

                    iPadDialog_Aktion.GetInstance().SetWirkung();
 

                    // The screen is rebuilt so time budget, account and the action list reflect
                    // the charge. Then the popup flag is set, which stops PaintAktionen from
                    // running.
                    SetSchirm();


                    iPadDialog.PopUpSichtbar = true;

                }
                else
                {
                    // When both time and money fall short, the time message takes precedence.
                    if (Game.nutzer[Game.currentPlayer - 1].m_Zeitbudget < aktion.m_Zeitkosten)
                        Main_Grafik.ShowQuickPop(Sprache.Text(2131), Sprache.Text(2132), Main_Grafik.PopSchirme.iPadDialog);
                    else
                        Main_Grafik.ShowQuickPop(Sprache.Text(1429), Sprache.Text(1430), Main_Grafik.PopSchirme.iPadDialog);

                }






                break;




        }

    }


    #endregion

    #region Events

    /// <summary>
    /// Subscribes the static RePaint handler. GetInstance calls this only when creating the dialog,
    /// so the handler is added once.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
        


    }

    void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);




    }

    #endregion

    #region Set and Get

    /// <summary>
    /// A repaint event rebuilds the existing dialog through GetInstance, refreshing screen and
    /// texts, or creates it if none exists.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }



    #endregion



}
