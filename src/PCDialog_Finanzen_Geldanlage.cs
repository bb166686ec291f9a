/*
 * Lets the current player put money into investment offers and pay out existing investments, drawn
 * as an immediate-mode GUI dialog. A single shared instance is built by GetInstance; SetSchirm
 * lays out labels, menus, slider and buttons, then SetTexte and UpdateButtons fill texts and the
 * offer list from the player's finanzen. Paint draws either the offer page or the
 * existing-investments page depending on anzeigeSeite, and turns menu and button clicks into
 * selection changes or KlickEvent codes 0 to 3. The selection index gewaehltesanlageinstitut is
 * shared by all methods: on page 0 it indexes offers, on page 1 it indexes invested Anlagen, and
 * every page switch resets it to 0.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PCDialog_Finanzen_Geldanlage : PopDialog
{

    /// <summary>
    /// The one shared dialog object. GetInstance creates it on first use, and after Nullstellen the
    /// next GetInstance builds and lays out a fresh one.
    /// </summary>
    private static PCDialog_Finanzen_Geldanlage instance;

    public int ButtonSelektiert = 0;
    Label anlagedetailUeberschriftLabel;
    Label laufzeitUeberschriftLabel;
    Label betragUeberschriftLabel;
    Label captionLabel;
    Label werteLabel;

    Nutzer pNutzer;

    Button_Menue anlageTopMenue;
    public Button_Menue anlagenanbieterAuswahlMenue;
    Button_Menue laufzeitMenue;
    /// <summary>
    /// Chooses which page Paint, SetTexte, UpdateButtons and UpdateWerteText work on. Only
    /// KlickEvent codes 0 and 1 change it.
    /// </summary>
    int anzeigeSeite = 0; //0 = neue Anlagegen, 1 = bestehende Anlagen

    Label buttonUeberschrift;
    Slider betragSlider;
    Button abschlussButton;
    Button auszahlungsButton;


    /// <summary>
    /// Index of the selected entry in anlagenanbieterAuswahlMenue. On page 0 the switches classify
    /// offers by this index directly (0–11), not by the offer's m_anlageTyp. On page 1 it is only a
    /// position in the list of invested Anlagen.
    /// </summary>
    int gewaehltesanlageinstitut;

    /// <summary>
    /// Company-name field, drawn only for offer indexes 6–11. Its text is written back into the
    /// selected Unternehmen's m_firmenname on every frame in PaintanlageAngebote.
    /// </summary>
    Textfield unternehmensNamensfeld;


    /// <summary>
    /// Clears only the static reference. The dialog is then rebuilt the next time GetInstance runs.
    /// </summary>
    public void Nullstellen()
    {

        instance = null;
    }

    /// <summary>
    /// The first call constructs the dialog, subscribes RePaint and runs the full layout. Later
    /// calls only refresh texts and menu buttons. Because RePaint calls this method, each repaint
    /// event also refreshes an existing dialog.
    /// </summary>
    public static PCDialog_Finanzen_Geldanlage GetInstance()
    {
        if (instance == null)
        {
            instance = new PCDialog_Finanzen_Geldanlage();
            instance.CheckInEvents();
            instance.SetSchirm();

        }
        else
        {
            instance.SetTexte();
            instance.UpdateButtons();
        }

        // These flags are reset on every call, not just on creation, so the dialog is always shown
        // without portrait, HUD, continue button and the other extras, even if something changed
        // them in between.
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
    /// The controls must exist before texts are set, because SetTexte writes into captionLabel and
    /// into the buttons of anlageTopMenue and laufzeitMenue. InitFirmennamen runs before
    /// UpdateButtons so the offer buttons can show company names.
    /// </summary>
    public override void SetSchirm()
    {

        // Game.currentPlayer is treated as 1-based here; subtracting 1 gives the index into
        // Game.nutzer, e.g. player 1 → nutzer[0].
        pNutzer = Game.nutzer[Game.currentPlayer - 1];

        unternehmensNamensfeld = new Textfield();
        unternehmensNamensfeld.m_Pos = PCDialog.GetInstance().Positions2[30];
        unternehmensNamensfeld.m_Fontgr = 18;
        unternehmensNamensfeld.mit_Ueberschrift = true;
        unternehmensNamensfeld.Ueberschrift.m_Text = Sprache.Text(1470);
        unternehmensNamensfeld.Ueberschrift.m_Farbe = Enums.Farbe.weiss;
        unternehmensNamensfeld.Ueberschrift.m_Fontgr = 18;

        SetTextFelder();
        SetTexte();
        InitFirmennamen();
        UpdateButtons();

    }

    /// <summary>
    /// Runs for the six offers at indexes 6 through 11 (the bound 12 is exclusive). Each one is
    /// cast to Unternehmen and asked to set up its company name for the player.
    /// </summary>
    public void InitFirmennamen()
    {
        Nutzer player = Game.getcurrentPlayer();
        for (int i = 6;i < 12; i++)
        {
            ((Unternehmen)(object)player.finanzen.getAnlageAngebot(i)).InitFirmennamen(player);
        }
    }



    /// <summary>
    /// Each control is created only while its field is null, then its position and style are
    /// reassigned. Repeated calls therefore reuse the same objects, and keep state such as a menu's
    /// m_Sel, while taking fresh rectangles from PCDialog's Positions2 table.
    /// </summary>
    void SetTextFelder()
    {
        if (captionLabel == null)
            captionLabel = new Label();
        captionLabel.m_Pos = PCDialog.GetInstance().Positions2[24];
        captionLabel.m_Alligment = TextAnchor.UpperLeft;
        captionLabel.m_Farbe = Enums.Farbe.weiss;
        captionLabel.m_Fontgr = 18;

        if (werteLabel == null)
            werteLabel = new Label();
        werteLabel.m_Pos = PCDialog.GetInstance().Positions2[25];
        werteLabel.m_Alligment = TextAnchor.UpperRight;
        werteLabel.m_Farbe = Enums.Farbe.weiss;
        werteLabel.m_Fontgr = 18;

        if (anlagedetailUeberschriftLabel == null)
            anlagedetailUeberschriftLabel = new Label();
        anlagedetailUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[22];
        anlagedetailUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
        anlagedetailUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        anlagedetailUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        anlagedetailUeberschriftLabel.m_Fontgr = 22;

        if (laufzeitUeberschriftLabel == null)
            laufzeitUeberschriftLabel = new Label();
        laufzeitUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[31];
        laufzeitUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
        laufzeitUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        laufzeitUeberschriftLabel.m_Fontgr = 18;

        if (betragUeberschriftLabel == null)
            betragUeberschriftLabel = new Label();
        betragUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[32];
        betragUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
        betragUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        betragUeberschriftLabel.m_Fontgr = 18;






        //Buttons
        if (anlageTopMenue == null)
        {
            // Two tab buttons. Paint passes the clicked index straight to KlickEvent, so button 0
            // opens page 0 and button 1 opens page 1.
            anlageTopMenue = new Button_Menue(2, false);
            anlageTopMenue.m_AnzahlButtons = 2;
        }

        anlageTopMenue.m_Startpos = PCDialog.GetInstance().Positions2[20];
        anlageTopMenue.m_ButtonTyp = 25;
        anlageTopMenue.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;

        // The spacing is the button width plus a 2 px gap, so the horizontal buttons sit side by
        // side.
        anlageTopMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[20].width;
        anlageTopMenue.m_Abstand += 2;
        anlageTopMenue.m_Fontgr = 18;


        anlageTopMenue.StartB();

        // Clamping a negative m_Sel to 0 keeps the first button marked once the selector is
        // switched on.
        if (anlageTopMenue.m_Sel < 0)
            anlageTopMenue.m_Sel = 0;
        anlageTopMenue.m_Selector = true;



        if (anlagenanbieterAuswahlMenue == null)
        {
            // Starts with 12 buttons, one per offer index 0–11. UpdateButtons later resizes it to
            // the number of invested Anlagen while page 1 is shown.
            anlagenanbieterAuswahlMenue = new Button_Menue(12, false);
            anlagenanbieterAuswahlMenue.m_AnzahlButtons = 12;
        }
        anlagenanbieterAuswahlMenue.m_Startpos = PCDialog.GetInstance().Positions2[23];
        anlagenanbieterAuswahlMenue.m_ButtonTyp = 25;
        anlagenanbieterAuswahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        anlagenanbieterAuswahlMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[23].height;
        anlagenanbieterAuswahlMenue.m_Abstand += 1;
        anlagenanbieterAuswahlMenue.m_Fontgr = 18;


        anlagenanbieterAuswahlMenue.StartB();

        if (anlagenanbieterAuswahlMenue.m_Sel < 0)
            anlagenanbieterAuswahlMenue.m_Sel = 0;
        anlagenanbieterAuswahlMenue.m_Selector = true;




       




        // Created once as a euro-amount slider. The SetWert(0) below runs on every layout, so a
        // relayout clears any chosen amount.
        if (betragSlider == null)
        {
            betragSlider = new Slider();
            betragSlider.m_istEuroBetrag = true;
            betragSlider.lab[0].m_Text = "";
            betragSlider.m_Typ = 2;
        }

        betragSlider.SetPos(PCDialog.GetInstance().Positions2[26], true);
        betragSlider.SetWert(0);
        betragSlider.m_Fontgr = 16;
        betragSlider.m_Farbe = Enums.Farbe.weiss;

        // Sets the minimum and maximum for the current selection and balance, so the slider has
        // bounds before the first Paint.
        UpdateSlider();



        if (buttonUeberschrift == null)
        {
            buttonUeberschrift = new Label();
        }
        buttonUeberschrift.m_Pos = PCDialog.GetInstance().Positions2[33];
        buttonUeberschrift.m_Alligment = TextAnchor.MiddleCenter;
        buttonUeberschrift.m_Farbe = Enums.Farbe.weiss;
        buttonUeberschrift.m_Fontgr = 18;
        buttonUeberschrift.m_BGImage = GUI_Token.instance.LabelBG[0];

        if (laufzeitMenue == null)
        {
            // Five duration buttons; button i stands for the duration 12·(i+1), e.g. index 2 ↔ 36.
            // The labels are set in SetTexte, and UpdateZeitbuttons and PaintanlageAngebote map
            // between index and value.
            laufzeitMenue = new Button_Menue(5, false);
            laufzeitMenue.m_AnzahlButtons = 5;
        }

        laufzeitMenue.m_Startpos = PCDialog.GetInstance().Positions2[27];
        laufzeitMenue.m_ButtonTyp = 25;
        laufzeitMenue.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;

        laufzeitMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[27].width;
        laufzeitMenue.m_Abstand++;
        laufzeitMenue.m_Fontgr = 18;


        laufzeitMenue.StartB();

        if (laufzeitMenue.m_Sel < 0)
            laufzeitMenue.m_Sel = 0;
        laufzeitMenue.m_Selector = true;


        // abschlussButton's text is overwritten each frame in PaintanlageAngebote according to the
        // offer kind. auszahlungsButton is drawn only on page 1.
        if (abschlussButton == null)
            abschlussButton = new Button();
        abschlussButton.m_Typ = 25;
        abschlussButton.m_Pos = PCDialog.GetInstance().Positions2[28];
        abschlussButton.m_Text = Sprache.Text(1471);
        abschlussButton.m_Ebene = 1;
        if (auszahlungsButton == null)
        {
            auszahlungsButton = new Button();
            
        }
        auszahlungsButton.m_Typ = 25;
        auszahlungsButton.m_Pos = PCDialog.GetInstance().Positions2[29];
        auszahlungsButton.m_Text = Sprache.Text(1472);
        auszahlungsButton.m_Ebene = 1;


    }

    /// <summary>
    /// The minimum depends on the offer index: 0–1 → 100, 2–5 → 1000, 6–11 → 100000. Any other
    /// index keeps the previous minimum. The maximum is the player's account balance.
    /// </summary>
    void UpdateSlider()
    {
        long kontoGuthaben = Game.getcurrentPlayer().m_Konto;
        switch (gewaehltesanlageinstitut)
        {
            
            case 0:
            case 1:
                betragSlider.Leiste.m_MinWert = 100;
                break;
            
            case 2:
            case 3:
            case 4:
            case 5:
                betragSlider.Leiste.m_MinWert = 1000;
                break;
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
                betragSlider.Leiste.m_MinWert = 100000;
                break;
        }
        int x = 0;

        // The long balance is capped so it fits the int maximum of the slider (int.MaxValue is
        // 2,147,483,647). For example, a balance of 3,500,000,000 gives a maximum of
        // 2,000,000,000, while a balance of 50,000 gives 50,000.
        if(kontoGuthaben > 2000000000)
        {
            x = 2000000000;
        }
        else
        {
            x = (int)kontoGuthaben;
        }

        

        betragSlider.Leiste.m_MaxWert = x;
        // Rewrites the slider's scale labels to match the new bounds.
        betragSlider.UpdateLeistenbeschriftung();
    }

    /// <summary>
    /// Marks the button that matches the stored duration of the selected offer: 12→0, 24→1, 36→2,
    /// 48→3, 60→4. A negative value returns without touching the menu. Any other value leaves m_Sel
    /// as it was but still turns the selector on. It always reads getAnlageAngebot, so it reflects
    /// offers, not invested Anlagen.
    /// </summary>
    void UpdateZeitbuttons()
    {
        int wert = Game.getcurrentPlayer().finanzen.getAnlageAngebot(gewaehltesanlageinstitut).m_Laufzeit;
        if (wert < 0)
            return;
        switch (wert)
        {
            case 12:
                laufzeitMenue.m_Sel = 0;
                break;
            case 24:
                laufzeitMenue.m_Sel = 1;
                break;
            case 36:
                laufzeitMenue.m_Sel = 2;
                break;
            case 48:
                laufzeitMenue.m_Sel = 3;
                break;
            case 60:
                laufzeitMenue.m_Sel = 4;
                break;
        }
        laufzeitMenue.m_Selector = true;
    }


    /// <summary>
    /// Rebuilds the caption rows, section titles and button captions from the current page and
    /// selection. PaintanlageAngebote calls it on every frame, so on page 0 the offer is
    /// recalculated and the slider bounds refreshed each frame as well.
    /// </summary>
    void SetTexte()
    {
        Nutzer player = Game.getcurrentPlayer();

        //Wird der Berater benötigt ?
        bool istBereaterAngestellt = false;
        // Whether a Berater is employed is passed to RecalculateAnlage.
        if (player.angestellte.m_Berater != null)
            istBereaterAngestellt = true;


        // Index 0 leaves this label's text unchanged. PaintanlageAngebote only draws the label for
        // indexes 1–5 anyway.
        if(gewaehltesanlageinstitut != 0)
        {
            laufzeitUeberschriftLabel.m_Text = Sprache.Text(340) + " (" + Sprache.Text(1473) + ")";
        }
            

        betragUeberschriftLabel.m_Text = Sprache.Text(1474);

        // On page 0 the flag is decided by the selected index (6–11). On page 1 it is decided by
        // the selected invested Anlage's m_anlageTyp, because there the index is only a list
        // position.
        bool istaktieAuswahl = false;
        switch (anzeigeSeite)
        {
            case 0:

                switch (gewaehltesanlageinstitut)
                {
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        istaktieAuswahl = true;
                        break;

                }

                break;
            case 1:
                if (player.finanzen.getInvestierteAnlageAnzahl() > 0)
                {
                    Anlage anlage = player.finanzen.getInvestierteAnlage(gewaehltesanlageinstitut);
                    if (anlage != null)
                    {
                        switch (anlage.m_anlageTyp)
                        {
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                                istaktieAuswahl = true;
                                break;
                        }
                    }
                }
                break;

        }



        // This first assignment replaces the caption; every later line is appended with "\n", so
        // each call starts from a clean text.
        if (!istaktieAuswahl)
        {
            captionLabel.m_Text = Sprache.Text(1477);
        }
        else
        {
            captionLabel.m_Text = Sprache.Text(1478);
        }



        // For page 0, two fixed rows follow, plus one more for indexes 2–5 or a different one for
        // 6–11. Example: index 7 gives rows 1478, 340, 1474 and 1480, then 669 further below, five
        // lines in all.
        switch (anzeigeSeite)
        {
            
            case 0:
                captionLabel.m_Text += ("\n" + Sprache.Text(340));
                captionLabel.m_Text += ("\n" + Sprache.Text(1474));

                switch (gewaehltesanlageinstitut)
                {
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        captionLabel.m_Text += ("\n" + Sprache.Text(1479));
                        break;
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        captionLabel.m_Text += ("\n" + Sprache.Text(1480));
                        break;
                }

                buttonUeberschrift.m_Text = Sprache.Text(1476);

                // The selected offer is recalculated with the advisor flag before UpdateWerteText
                // reads its info. UpdateSlider then refreshes the bounds against the current
                // balance.
                player.finanzen.getAnlageAngebot(gewaehltesanlageinstitut).RecalculateAnlage(istBereaterAngestellt);

                UpdateSlider();
                break;
            case 1:

                captionLabel.m_Text += ("\n" + Sprache.Text(1481));
                captionLabel.m_Text += ("\n" + Sprache.Text(1474));
                buttonUeberschrift.m_Text = Sprache.Text(1482);


                // This check keeps getInvestierteAnlage from being read when the list is empty.
                // Type 0 adds no extra row and type 1 adds row 1483.
                if (player.finanzen.getInvestierteAnlageAnzahl() > 0)
                {

                    switch (player.finanzen.getInvestierteAnlage(gewaehltesanlageinstitut).m_anlageTyp)
                    {
                        case 0:
                            break;
                        case 1:
                            captionLabel.m_Text += ("\n" + Sprache.Text(1483));
                            break;
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                            captionLabel.m_Text += ("\n" + Sprache.Text(1479));
                            break;
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            captionLabel.m_Text += ("\n" + Sprache.Text(1480));
                            break;
                    }
                }
                break;
        }

        if (istaktieAuswahl)
        {
            captionLabel.m_Text += ("\n" + Sprache.Text(669));
        }
        

        // Runs after the caption so the value text matches the current selection and slider
        // amount.
        UpdateWerteText();

        anlageTopMenue.button[0].m_Text = Sprache.Text(1484);
        anlageTopMenue.button[0].m_Ebene = 1;
        anlageTopMenue.button[1].m_Text = Sprache.Text(1485);
        anlageTopMenue.button[1].m_Ebene = 1;


        // These fixed captions must stay in step with the index-to-value switches in
        // UpdateZeitbuttons and PaintanlageAngebote.
        laufzeitMenue.button[0].m_Text = "12";
        laufzeitMenue.button[0].m_Ebene = 1;
        laufzeitMenue.button[1].m_Text = "24";
        laufzeitMenue.button[1].m_Ebene = 1;
        laufzeitMenue.button[2].m_Text = "36";
        laufzeitMenue.button[2].m_Ebene = 1;
        laufzeitMenue.button[3].m_Text = "48";
        laufzeitMenue.button[3].m_Ebene = 1;
        laufzeitMenue.button[4].m_Text = "60";
        laufzeitMenue.button[4].m_Ebene = 1;
    }


    /// <summary>
    /// Resizes the offer menu with ReSet and lays it out again. Page 0 always gets 12 buttons for
    /// offers 0–11, and page 1 gets one button per invested Anlage. Each button shows m_Name, plus
    /// a second line with the company name for types 6–11.
    /// </summary>
    public void UpdateButtons()
    {
        Nutzer player = Game.getcurrentPlayer();

        switch (anzeigeSeite)
        {
            case 0:
                anlagenanbieterAuswahlMenue.ReSet(12, false);
                anlagenanbieterAuswahlMenue.m_Startpos = PCDialog.GetInstance().Positions2[23];
                anlagenanbieterAuswahlMenue.m_ButtonTyp = 25;
                anlagenanbieterAuswahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
                anlagenanbieterAuswahlMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[23].height;
                anlagenanbieterAuswahlMenue.m_Abstand += 1;
                anlagenanbieterAuswahlMenue.m_Fontgr = 18;


                anlagenanbieterAuswahlMenue.StartB();

                if (anlagenanbieterAuswahlMenue.m_Sel < 0)
                    anlagenanbieterAuswahlMenue.m_Sel = 0;
                anlagenanbieterAuswahlMenue.m_Selector = true;

                for (int i = 0; i < anlagenanbieterAuswahlMenue.button.Count; i++)
                {
                    Anlage anlage = player.finanzen.getAnlageAngebot(i);
                    anlagenanbieterAuswahlMenue.button[i].m_Text = anlage.m_Name;

                    switch (anlage.m_anlageTyp)
                    {
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            Unternehmen unternehmen = (Unternehmen)(object)anlage;

                            Button unternehmensButton = anlagenanbieterAuswahlMenue.button[i];
                            unternehmensButton.m_Text += "\n" + unternehmen.m_firmenname;
                            
                            
                            // After the loop the field holds the name of the last Unternehmen it
                            // visited. UpdateWerteText later sets it to the selected offer's name
                            // when the index is 6–11.
                            unternehmensNamensfeld.m_Text = unternehmen.m_firmenname;

                            break;
                    }



                    anlagenanbieterAuswahlMenue.button[i].m_Ebene = 1;
                    anlagenanbieterAuswahlMenue.button[i].forcedAligment = 5;
                    
                }

                // Brings the duration buttons in line with the selected offer's stored duration.
                UpdateZeitbuttons();
                break;
            case 1:
                // With no invested Anlagen the menu gets zero buttons and the loop below does not
                // run.
                anlagenanbieterAuswahlMenue.ReSet(player.finanzen.getInvestierteAnlageAnzahl(), false);
                anlagenanbieterAuswahlMenue.m_Startpos = PCDialog.GetInstance().Positions2[23];
                anlagenanbieterAuswahlMenue.m_ButtonTyp = 25;
                anlagenanbieterAuswahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
                anlagenanbieterAuswahlMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[23].height;
                anlagenanbieterAuswahlMenue.m_Abstand += 1;
                anlagenanbieterAuswahlMenue.m_Fontgr = 18;


                anlagenanbieterAuswahlMenue.StartB();

                if (anlagenanbieterAuswahlMenue.m_Sel < 0)
                    anlagenanbieterAuswahlMenue.m_Sel = 0;
                anlagenanbieterAuswahlMenue.m_Selector = true;

                for (int i = 0; i < anlagenanbieterAuswahlMenue.button.Count; i++)
                {
                    Anlage anlage = player.finanzen.getInvestierteAnlage(i);
                    anlagenanbieterAuswahlMenue.button[i].m_Text = anlage.m_Name;

                    switch (anlage.m_anlageTyp)
                    {
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            Unternehmen unternehmen = (Unternehmen)(object)anlage;

                            Button unternehmensButton = anlagenanbieterAuswahlMenue.button[i];
                            unternehmensButton.m_Text += "\n" + unternehmen.m_firmenname;
                            
                            
                            unternehmensNamensfeld.m_Text = unternehmen.m_firmenname;

                            break;
                    }
                }
                break;
        }
    }

    /// <summary>
    /// Fills the headline and value text from the selected entry. Page 0 passes the current slider
    /// amount, so the info shows the amount being considered. Page 1 passes 0 with both flags
    /// false. A null entry leaves the previous texts in place.
    /// </summary>
    private void UpdateWerteText()
    {
        Nutzer player = Game.getcurrentPlayer();


        switch (anzeigeSeite)
        {
            case 0:
                Anlage anlage = player.finanzen.getAnlageAngebot(gewaehltesanlageinstitut);
                if(anlage == null)
                {
                    return;
                }
                anlagedetailUeberschriftLabel.m_Text = anlage.m_Name;
                werteLabel.m_Text = anlage.getAnlageInfo(true,betragSlider.Leiste.m_Wert,true);
                

                switch (gewaehltesanlageinstitut)
                {
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        Unternehmen unternehmen = (Unternehmen)(object)player.finanzen.getAnlageAngebot(gewaehltesanlageinstitut);
                        unternehmensNamensfeld.m_Text = unternehmen.m_firmenname;

                        break;

                   
                }
                


                break;
            case 1:
                Anlage anlage2 = player.finanzen.getInvestierteAnlage(gewaehltesanlageinstitut);
                if (anlage2 != null)
                {
                    anlagedetailUeberschriftLabel.m_Text = anlage2.m_Name;
                    werteLabel.m_Text = anlage2.getAnlageInfo(false, 0,false);
                }


                break;
        }
    }



    /// <summary>
    /// Draws the current page first, then the frame texture, the tab menu and the offer/Anlage
    /// list, so later items are drawn over earlier ones. It always returns false.
    /// </summary>
    public override bool Paint()
    {
        Nutzer player = Game.getcurrentPlayer();

        switch (anzeigeSeite)
        {
            case 0:
                
                PaintanlageAngebote();
                break;
            case 1:
                // With no invested Anlagen, page 1 shows only the frame and the menus.
                if(player.finanzen.getInvestierteAnlageAnzahl() > 0)
                    PaintanlageDetails();
                break;
        }

        UnityEngine.GUI.DrawTexture(PCDialog.GetInstance().Positions2[36], guiToken.PCBoxen[14]);

        {
            int wahlButtonIndex = anlageTopMenue.Paint();
            if (wahlButtonIndex >= 0)
            {
                KlickEvent(wahlButtonIndex);
            }
        }


        buttonUeberschrift.Paint();

        {
            int wahlButtonIndex = anlagenanbieterAuswahlMenue.Paint();
            if(wahlButtonIndex >= 0)
            {
                // A list click stores the new index and refreshes texts. On page 0 it also
                // refreshes the slider bounds and the duration buttons.
                gewaehltesanlageinstitut = wahlButtonIndex;
                SetTexte();
                if (anzeigeSeite == 0)
                {
                    UpdateSlider();
                    UpdateZeitbuttons();
                }
                    

                // Resetting the amount to 0 hides abschlussButton until the player picks a new
                // amount.
                betragSlider.Leiste.m_Wert = 0;
            }
                
        }

        return false;



    }

    /// <summary>
    /// Shows the selected invested Anlage. The payout button appears only for types 0, 1 and 6–11;
    /// types 2–5 show details without it. A click goes to KlickEvent(3).
    /// </summary>
    void PaintanlageDetails()
    {
        UnityEngine.GUI.DrawTexture(PCDialog.GetInstance().Positions2[21], guiToken.PCBoxen[11]);

        anlagedetailUeberschriftLabel.Paint();


        captionLabel.Paint();
        werteLabel.Paint();


        bool zeigeauszahlungsknopf = false;

        Nutzer player = Game.getcurrentPlayer();
        if(player.finanzen.getInvestierteAnlageAnzahl() > 0)
        {
            Anlage anlage = player.finanzen.getInvestierteAnlage(gewaehltesanlageinstitut);
            if(anlage != null)
            {
                switch (anlage.m_anlageTyp)
                {
                    case 0:
                    case 1:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        zeigeauszahlungsknopf = true;
                        break;
                }

                if(zeigeauszahlungsknopf)
                    if (auszahlungsButton.Paint()==true)
                    {
                        KlickEvent(3);
                    }
            }
        }

        


    }



    /// <summary>
    /// Duration buttons are shown only for indexes 1–5, the company-name field only for 6–11, and
    /// the confirm button only when the slider amount is not zero.
    /// </summary>
    void PaintanlageAngebote()
    {
        UnityEngine.GUI.DrawTexture(PCDialog.GetInstance().Positions2[21], guiToken.PCBoxen[11]);

        anlagedetailUeberschriftLabel.Paint();
        bool zeigeLaufzeitButtons = false;
        switch (gewaehltesanlageinstitut)
        {
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                zeigeLaufzeitButtons = true;
                break;
        }

        


        betragUeberschriftLabel.Paint();

      
        captionLabel.Paint();
        werteLabel.Paint();
        betragSlider.Paint();

        Nutzer player = Game.getcurrentPlayer();

        //Wird der Berater benötigt ?
        bool istBereaterAngestellt = false;
        if (player.angestellte.m_Berater != null)
            istBereaterAngestellt = true;


        

        // This offer object is also the one whose m_Laufzeit the duration buttons change below.
        Anlage anlage = player.finanzen.getAnlageAngebot(gewaehltesanlageinstitut);

        // Called every frame after the slider is drawn, so the value text follows the slider while
        // it is dragged.
        SetTexte();



        if (zeigeLaufzeitButtons)
        {
            laufzeitUeberschriftLabel.Paint();

            int wahlButtonIndex = laufzeitMenue.Paint();
            if(wahlButtonIndex >= 0)
            {
                // Maps the button index back to a duration. Example: clicking index 2 stores 36
                // and recalculates, but only if 36 differs from the stored value, so clicking the
                // already selected duration again does nothing.
                ushort laufzeitWert = 12;
                switch (wahlButtonIndex)
                {
                    case 0:
                        laufzeitWert = 12;
                        break;
                    case 1:
                        laufzeitWert = 24;
                        break;
                    case 2:
                        laufzeitWert = 36;
                        break;
                    case 3:
                        laufzeitWert = 48;
                        break;
                    case 4:
                        laufzeitWert = 60;
                        break;
                }

                if (anlage.m_Laufzeit != laufzeitWert)
                {
                    anlage.m_Laufzeit = laufzeitWert;
                    anlage.RecalculateAnlage(istBereaterAngestellt);
                    SetTexte();

                }
                    
            }
        }

        bool zeigefirmennamensfeld = false;
        switch (gewaehltesanlageinstitut)
        {
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
                zeigefirmennamensfeld = true;
                break;
        }

        if (zeigefirmennamensfeld)
        {
            // The field's Paint returns the edited text. It is copied into the Unternehmen on
            // every frame, so typing renames the company at once, before any investment is made.
            unternehmensNamensfeld.m_Text = unternehmensNamensfeld.Paint();
            Unternehmen unternehmen = (Unternehmen)(object)player.finanzen.getAnlageAngebot(gewaehltesanlageinstitut);
            unternehmen.m_firmenname = unternehmensNamensfeld.m_Text;            
        }

        
        



        // The button text is 1475 for indexes 6–11 and 1476 otherwise. A click sends code 2, which
        // invests the slider amount.
        if(betragSlider.Leiste.m_Wert != 0)
        {
            if(zeigefirmennamensfeld)
            {
                abschlussButton.m_Text = Sprache.Text(1475);
            }
            else
            {
                abschlussButton.m_Text = Sprache.Text(1476);
            }
            if (abschlussButton.Paint())
            {
                KlickEvent(2);
            }
                
        }


    }



    /// <summary>
    /// Subscribes the static RePaint to EventManager.RePaint. GetInstance calls this only when it
    /// creates the instance.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);

    }
    private void CheckOutEvents()
    {

        // Delegates for the same static method compare equal, so this new delegate removes the one
        // added in CheckInEvents.
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    /// <summary>
    /// Goes through GetInstance: an existing dialog refreshes its texts and buttons, and a missing
    /// one is created and laid out.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }


    /// <summary>
    /// Codes: 0 opens the offer page, 1 opens the invested page, 2 invests, 3 pays out. Both page
    /// switches reset the menu selection, the index and the slider amount to 0.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        Nutzer player = Game.getcurrentPlayer();


       
        switch (welches)
        {
            case 0:

                anlagenanbieterAuswahlMenue.m_Sel = 0;

                anzeigeSeite = 0;
                gewaehltesanlageinstitut = 0;

                UpdateButtons();

                // Texts are refreshed if recomputing the bounds changed the amount. The amount is
                // then set to 0 and the texts are refreshed once more either way.
                int alterBetrag = betragSlider.Leiste.m_Wert;
                UpdateSlider();
                if (alterBetrag != betragSlider.Leiste.m_Wert)
                {
                    SetTexte();
                }
                betragSlider.Leiste.m_Wert = 0;


        

                    SetTexte();
                
                



                break;
            case 1:
                anlagenanbieterAuswahlMenue.m_Sel = 0;

                anzeigeSeite = 1;
                gewaehltesanlageinstitut = 0;

                betragSlider.Leiste.m_Wert = 0;

                UpdateButtons();
                SetTexte();
                break;
            case 2:
                // Investment needs the balance to be at least the slider amount. Example: with a
                // balance of 150,000, an amount of 120,000 is booked as an expense under the
                // offer's name. An amount of 200,000 instead opens quick pop 1429/1430 and changes
                // nothing.
                int effektiveranlagebetrag = betragSlider.Leiste.m_Wert;
                if(Game.getcurrentPlayer().m_Konto >= effektiveranlagebetrag)
                {
                    player.AusgabenVerrechnen(effektiveranlagebetrag, Kalkulation.Kontobewegung.Geldanlage, player.finanzen.getAnlageAngebot(gewaehltesanlageinstitut).m_Name);

                    // The amount is stored in the offer as uint before GeldAnlegen is called with
                    // the same index.
                    player.finanzen.getAnlageAngebot(gewaehltesanlageinstitut).m_Betrag = (uint)effektiveranlagebetrag;
                    player.finanzen.GeldAnlegen(gewaehltesanlageinstitut);
                    betragSlider.Leiste.m_Wert = 0;
                    UpdateButtons();
                    SetTexte();
                }
                else
                {
                    Main_Grafik.ShowQuickPop(Sprache.Text(1429), Sprache.Text(1430), Main_Grafik.PopSchirme.PCDialog);   
                }

                break;
            case 3:

                // Pays out the full m_Betrag, less calculateAufloesungsgebuehr for type 1 only.
                // Example: m_Betrag 10,000 with a fee of 250 credits 9,750 as income.
                Anlage anlage = player.finanzen.getInvestierteAnlage(gewaehltesanlageinstitut);

                uint auszahlungsbetrag = anlage.m_Betrag;

                if(anlage.m_anlageTyp == 1)
                {
                    auszahlungsbetrag -= (uint)anlage.calculateAufloesungsgebuehr();
                }

                player.EinnahmenVerrechnen(auszahlungsbetrag, Kalkulation.Kontobewegung.Anlagenauszahlung, anlage.m_Name);



                // The amount is zeroed and the entry removed. The index then returns to 0, because
                // the old position no longer refers to the same entry in the shortened list.
                anlage.m_Betrag = 0;
                player.finanzen.EntferneInvestierteAnlage(gewaehltesanlageinstitut);
                gewaehltesanlageinstitut = 0;
                UpdateButtons();
                SetTexte();
                break;




        }

    }


}
