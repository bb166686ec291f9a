/*
 * Shows the player's credit screen on the PC and handles taking out and paying off loans. It has
 * two pages: page 0 lists the loan offers not yet taken, with an amount slider and a term choice,
 * and page 1 lists the loans already taken, with a button for early repayment. GetInstance builds
 * the single instance once; SetTextFelder does the layout; SetTexte and UpdateButtons refresh the
 * texts and the lender menu from the current player's finances. Paint runs every frame and sends
 * clicks to KlickEvent, and the RePaint event calls GetInstance again to refresh the open dialog.
 */
using UnityEngine;

public class PCDialog_Finanzen_Kredit : PopDialog

{
    /// <summary>
    /// The one shared dialog object. Once it is set, GetInstance only refreshes it and does not
    /// rebuild it.
    /// </summary>
    private static PCDialog_Finanzen_Kredit instance;

    // Labels
    private Label kreditdetailUeberschriftLabel;
    private Label laufzeitUeberschriftLabel;
    private Label betragUeberschriftLabel;
    private Label captionLabel;
    private Label werteLabel;

    /// <summary>
    /// Filled in SetSchirm from Game.nutzer. Every other method fetches the player again with
    /// Game.getcurrentPlayer().
    /// </summary>
    private Nutzer pNutzer;

    private Button_Menue kreditTopMenue;
    public Button_Menue kreditgeberAuswahlMenue;
    private Button_Menue laufzeitMenue;
    private int anzeigeSeite = 0; // 0 = Aufnahme, 1 = Details vorhandener Kredite
    public Label kleingedrucktesLabel;
    private Label buttonUeberschrift;
    private Slider betragSlider;
    private Button abschlussButton;
    /// <summary>
    /// Shown only on the loans-taken page and linked to KlickEvent(3).
    /// </summary>
    private Button sondertilgungButton;

    /// <summary>
    /// Zero-based index of the chosen button in kreditgeberAuswahlMenue. The credit getters take a
    /// one-based number, so each lookup passes this value plus 1.
    /// </summary>
    private int gewaehltesKreditinstitut = 0;

    /// <summary>
    /// Get the dialog through GetInstance, which also subscribes RePaint and sets up the layout.
    /// </summary>
    public PCDialog_Finanzen_Kredit()
    {

    } // Singelton!

    /// <summary>
    /// Clears only the static reference, so the next GetInstance builds a new dialog. It does not
    /// undo the RePaint subscription.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
    }

    public static PCDialog_Finanzen_Kredit GetInstance()
    {
        // On the first call it subscribes to events and builds the layout. Later calls, including
        // those from RePaint, only refresh texts and buttons.
        if (instance == null)
        {
            instance = new PCDialog_Finanzen_Kredit();
            instance.CheckInEvents();
            instance.SetSchirm();
        }
        else
        {
            instance.SetTexte();
            instance.UpdateButtons();
        }
        // These display flags are reset on every call, so each refresh switches off the portrait,
        // HUD, logo and the other frame parts again.
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;
        return instance;
    }

    public override void SetSchirm()
    {
        // Game.currentPlayer is one-based here, so player 1 reads Game.nutzer[0].
        pNutzer = Game.nutzer[Game.currentPlayer - 1];
        // SetTextFelder must run first, because SetTexte and UpdateButtons write into the labels
        // and menu buttons that it creates.
        SetTextFelder();
        SetTexte();
        UpdateButtons();
    
    }



    /// <summary>
    /// Each control is created only once, but its position and style are set again on every call.
    /// All rectangles come from PCDialog's Positions2 table, so a change to the shared layout moves
    /// these controls too.
    /// </summary>
    private void SetTextFelder()
    {
        if (captionLabel == null)
        {
            captionLabel = new Label();
        }
        captionLabel.m_Pos = PCDialog.GetInstance().Positions2[4];
        captionLabel.m_Alligment = TextAnchor.UpperLeft;
        captionLabel.m_Farbe = Enums.Farbe.weiss;
        captionLabel.m_Fontgr = 18;

        if (werteLabel == null)
        {
            werteLabel = new Label();
        }
        werteLabel.m_Pos = PCDialog.GetInstance().Positions2[5];
        werteLabel.m_Alligment = TextAnchor.UpperRight;
        werteLabel.m_Farbe = Enums.Farbe.weiss;
        werteLabel.m_Fontgr = 18;

        if (kleingedrucktesLabel == null)
        {
            kleingedrucktesLabel = new Label();
        }
        kleingedrucktesLabel.m_Pos = PCDialog.GetInstance().Positions2[10];
        kleingedrucktesLabel.m_Alligment = TextAnchor.UpperLeft;
        kleingedrucktesLabel.m_Farbe = Enums.Farbe.weiss;
        kleingedrucktesLabel.m_Fontgr = 18;

        if (kreditdetailUeberschriftLabel == null)
        {
            kreditdetailUeberschriftLabel = new Label();
        }
        kreditdetailUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[2];
        kreditdetailUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
        kreditdetailUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        kreditdetailUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        kreditdetailUeberschriftLabel.m_Fontgr = 22;

        if (laufzeitUeberschriftLabel == null)
        {
            laufzeitUeberschriftLabel = new Label();
        }
        laufzeitUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[11];
        laufzeitUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
        laufzeitUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        laufzeitUeberschriftLabel.m_Fontgr = 18;
        if (betragUeberschriftLabel == null)
        {
            betragUeberschriftLabel = new Label();
        }
        betragUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[12];
        betragUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
        betragUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        betragUeberschriftLabel.m_Fontgr = 18;

        if (kreditTopMenue == null)
        {
            // Two buttons: index 0 opens the offer page and index 1 opens the loans-taken page.
            // Paint passes the clicked index straight to KlickEvent.
            kreditTopMenue = new Button_Menue(2, false);
            kreditTopMenue.m_AnzahlButtons = 2;
        }
        kreditTopMenue.m_Startpos = PCDialog.GetInstance().Positions2[0];
        kreditTopMenue.m_ButtonTyp = 25;
        kreditTopMenue.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        // The gap is the button width plus 2 pixels, so the horizontal buttons sit side by side
        // with a small space. The other two menus use a gap of 1 pixel.
        kreditTopMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[0].width;
        kreditTopMenue.m_Abstand = kreditTopMenue.m_Abstand + 2;
        kreditTopMenue.m_Fontgr = 18;
        kreditTopMenue.StartB();
        // If the selection is negative after StartB, it is set to the first button so that a
        // selector is always shown.
        if (kreditTopMenue.m_Sel < 0)
        {
            kreditTopMenue.m_Sel = 0;
        }
        kreditTopMenue.m_Selector = true;

        if (kreditgeberAuswahlMenue == null)
        {
            // Built for at most five lenders. UpdateButtons later resizes it to the real number of
            // offers or loans.
            kreditgeberAuswahlMenue = new Button_Menue(5, false);
            kreditgeberAuswahlMenue.m_AnzahlButtons = 5; // maximal
        }
        kreditgeberAuswahlMenue.m_Startpos = PCDialog.GetInstance().Positions2[3];
        kreditgeberAuswahlMenue.m_ButtonTyp = 25;
        kreditgeberAuswahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        kreditgeberAuswahlMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[3].height;
        kreditgeberAuswahlMenue.m_Abstand++;
        kreditgeberAuswahlMenue.m_Fontgr = 18;
        kreditgeberAuswahlMenue.StartB();
        if (kreditgeberAuswahlMenue.m_Sel < 0)
        {
            kreditgeberAuswahlMenue.m_Sel = 0;
        }
        kreditgeberAuswahlMenue.m_Selector = true;

        if (betragSlider == null)
        {
            betragSlider = new Slider();
            betragSlider.m_istEuroBetrag = true;
            betragSlider.lab[0].m_Text = "";
            betragSlider.m_Typ = 2;

        }
        // The amount goes back to 0 each time the layout is built. On the offer page the slider
        // range is then taken from the chosen lender.
        betragSlider.SetPos(PCDialog.GetInstance().Positions2[6], true);
        betragSlider.SetWert(0);
        betragSlider.m_Fontgr = 16;
        betragSlider.m_Farbe = Enums.Farbe.weiss;
        if (anzeigeSeite == 0)
        {
            UpdateSlider();
        }

        if (buttonUeberschrift == null)
        {
            buttonUeberschrift = new Label();
        }
        buttonUeberschrift.m_Pos = PCDialog.GetInstance().Positions2[13];
        buttonUeberschrift.m_Alligment = TextAnchor.MiddleCenter;
        buttonUeberschrift.m_Farbe = Enums.Farbe.weiss;
        buttonUeberschrift.m_Fontgr = 18;
        buttonUeberschrift.m_BGImage = GUI_Token.instance.LabelBG[0];

        if (laufzeitMenue == null)
        {
            laufzeitMenue = new Button_Menue(5,false);
            // One button for each term of 12, 24, 36, 48 and 60 months. SetTexte sets their labels
            // and UpdateZeitbuttons and PaintKreditAngebote map between index and months.
            laufzeitMenue.m_AnzahlButtons = 5;
        }
        laufzeitMenue.m_Startpos = PCDialog.GetInstance().Positions2[7];
        laufzeitMenue.m_ButtonTyp = 25;
        laufzeitMenue.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        laufzeitMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[7].width;
        laufzeitMenue.m_Abstand++;
        laufzeitMenue.m_Fontgr = 18;
        laufzeitMenue.StartB();
        if (laufzeitMenue.m_Sel < 0) { laufzeitMenue.m_Sel = 0; }
        laufzeitMenue.m_Selector = true;

        if (abschlussButton == null)
        {
            abschlussButton = new Button();
        }
        abschlussButton.m_Typ = 25;
        abschlussButton.m_Pos = PCDialog.GetInstance().Positions2[8];
        // The German comments on these two buttons read "take out a loan" and "special repayment".
        abschlussButton.m_Text = Sprache.Text(1486); // kredit aufnehmen
        abschlussButton.m_Ebene = 1;

        if (sondertilgungButton == null)
        {
            sondertilgungButton = new Button();
        }
        sondertilgungButton.m_Typ = 25;
        sondertilgungButton.m_Pos = PCDialog.GetInstance().Positions2[9];
        sondertilgungButton.m_Text = Sprache.Text(1487); // Sondertilgung
        sondertilgungButton.m_Ebene = 1;

    }

    /// <summary>
    /// Sets the slider range from 0 up to the chosen offer's limit, which the offer works out from
    /// the player's credit limit. If there are no offers, the range is left as it was.
    /// </summary>
    private void UpdateSlider()
    {
        {
            Nutzer n = Game.getcurrentPlayer();
            if (n.finanzen.getUnbelieheneKreditAnzahl() > 0)
            {
                betragSlider.Leiste.m_MinWert = 0;
                long limitInEuro = n.finanzen.getUnbeliehenenKredit(gewaehltesKreditinstitut + 1).getKreditLimitInEuro(n.getKreditlimit());

                int limit = 0;
                // The limit is a long value but the slider holds an int, so anything above two
                // billion is capped. For example, 3,500,000,000 becomes 2,000,000,000, while
                // 750,000 passes through as it is.
                if (limitInEuro > 2000000000)
                {
                    limit = 2000000000;
                }
                else
                {
                    limit = (int)limitInEuro; ;
                }
                betragSlider.Leiste.m_MaxWert = limit;
                betragSlider.UpdateLeistenbeschriftung();
            }
        }
    }

    /// <summary>
    /// Selects the term button that matches the chosen offer's stored term. The index is months /
    /// 12 - 1, so 36 months selects button 2.
    /// </summary>
    private void UpdateZeitbuttons()
    {
        Nutzer n = Game.getcurrentPlayer();
        // -1 stands for "no offer", and the whole update is then skipped.
        int zeit = n.finanzen.getUnbelieheneKreditAnzahl() > 0 ? n.finanzen.getUnbeliehenenKredit(gewaehltesKreditinstitut + 1).m_Laufzeit : -1;
        if (zeit >= 0)
        {
            switch (zeit)
            {
                case 12:
                    {
                        laufzeitMenue.m_Sel = 0;
                        break;
                    }
                case 24: 
                {
                        laufzeitMenue.m_Sel = 1;
                        break;
                }
                case 36:
                {
                        laufzeitMenue.m_Sel = 2;
                        break;
                }
                case 48:
                {
                        laufzeitMenue.m_Sel = 3;
                        break;
                }
                case 60:
                {
                        laufzeitMenue.m_Sel = 4;
                        break;
                }
                // A term other than the five listed leaves the previous selection as it was.
                default: break;
            }
            laufzeitMenue.m_Selector = true;

        }
    }

    /// <summary>
    /// Builds the left-hand caption column as a stack of lines. The first two lines are the same on
    /// both pages, and the rest depend on anzeigeSeite. After that it fills the values column and
    /// sets the fixed button labels.
    /// </summary>
    private void SetTexte()
    {
        Nutzer n = Game.getcurrentPlayer();
        
        // Label
        laufzeitUeberschriftLabel.m_Text = Sprache.Text(340) + " (" + Sprache.Text(1473) + ")";
        betragUeberschriftLabel.m_Text = Sprache.Text(1474); // angepeilter Betrag
        
        captionLabel.m_Text = Sprache.Text(1477); // Zinssatz

        captionLabel.m_Text = captionLabel.m_Text + "\n" + Sprache.Text(1488);

        // Passed true only when the player has a consultant employed. It runs before any credit
        // info is read, so the values shown below come after this update.
        n.finanzen.SKrediteEZB(n.angestellte.m_Berater != null);



        switch (anzeigeSeite)
        {
            case (0):
                {

                    captionLabel.m_Text = captionLabel.m_Text + "\n" + Sprache.Text(1489);
                    captionLabel.m_Text = captionLabel.m_Text + "\n" + Sprache.Text(1490);
                    captionLabel.m_Text = captionLabel.m_Text + "\n" + Sprache.Text(340); // Laufzeit
                    captionLabel.m_Text = captionLabel.m_Text + "\n" + Sprache.Text(1474); // angepeilter Betrag
                    buttonUeberschrift.m_Text = Sprache.Text(1491);
                    // On the offer page the chosen offer is worked out again with the current
                    // slider amount, so the values text that follows matches the slider.
                    if (n.finanzen.getUnbelieheneKreditAnzahl() > 0)
                    {
                        n.finanzen.getUnbeliehenenKredit(gewaehltesKreditinstitut + 1).RecalculateKredit(betragSlider.Leiste.m_Wert);
                    }
                    break;
                }
            case (1):
                {
                    captionLabel.m_Text = captionLabel.m_Text + "\n" + Sprache.Text(1492);
                    captionLabel.m_Text = captionLabel.m_Text + "\n" + Sprache.Text(1493);
                    captionLabel.m_Text = captionLabel.m_Text + "\n" + Sprache.Text(1474); // angepeilter Betrag

                    buttonUeberschrift.m_Text = Sprache.Text(1494);

                    break;
                }

        }

        // Runs after the caption lines are built, so both columns belong to the same page and
        // lender.
        UpdateWerteText();

        if (anzeigeSeite == 0)
        {
            UpdateSlider();
        }

        // Buttons
        kreditTopMenue.button[0].m_Text = Sprache.Text(1495); // Aufnahme
        kreditTopMenue.button[0].m_Ebene = 1;
        kreditTopMenue.button[1].m_Text = Sprache.Text(1496); // Kredit Verwaltung
        kreditTopMenue.button[1].m_Ebene = 1;

        // These labels are plain month counts. They must stay in the same order as the
        // index-to-months mapping in PaintKreditAngebote and UpdateZeitbuttons.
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
    /// Rebuilds the lender menu for the current page. On page 0 it has one button per offer not yet
    /// taken, and on page 1 one button per loan already taken. Button i shows the name of the
    /// credit with number i + 1.
    /// </summary>
    public void UpdateButtons()
    {
        Nutzer n = Game.getcurrentPlayer();
        switch (anzeigeSeite)
        {
            case (0):
                {
                    // ReSet changes the button count, so the layout is set again and StartB is
                    // called before the buttons are labelled.
                    kreditgeberAuswahlMenue.ReSet(n.finanzen.getUnbelieheneKreditAnzahl(), false);
                    kreditgeberAuswahlMenue.m_Startpos = PCDialog.GetInstance().Positions2[3];
                    kreditgeberAuswahlMenue.m_ButtonTyp = 25;
                    kreditgeberAuswahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
                    kreditgeberAuswahlMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[3].height;
                    kreditgeberAuswahlMenue.m_Abstand++;
                    kreditgeberAuswahlMenue.m_Fontgr = 18;
                    kreditgeberAuswahlMenue.StartB();

                    if (kreditgeberAuswahlMenue.m_Sel < 0)
                    {
                        kreditgeberAuswahlMenue.m_Sel = 0;
                    }

                    kreditgeberAuswahlMenue.m_Selector = true;

                    for (int i = 0; i < kreditgeberAuswahlMenue.button.Count; i++)
                    {
                        kreditgeberAuswahlMenue.button[i].m_Text = n.finanzen.getUnbeliehenenKredit(i + 1).m_Name;
                        kreditgeberAuswahlMenue.button[i].m_Ebene = 1;
                    }


                    // Only the offer page has term buttons, so only it brings them in line with
                    // the chosen offer.
                    UpdateZeitbuttons();
                    break;
                }
            case (1):
                {
                    // On the loans-taken page the count and names come from the taken-loans list,
                    // not the offers list.
                    kreditgeberAuswahlMenue.ReSet(n.finanzen.getBelieheneKreditAnzahl(), false);
                    kreditgeberAuswahlMenue.m_Startpos = PCDialog.GetInstance().Positions2[3];
                    kreditgeberAuswahlMenue.m_ButtonTyp = 25;
                    kreditgeberAuswahlMenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
                    kreditgeberAuswahlMenue.m_Abstand = (int)PCDialog.GetInstance().Positions2[3].height;
                    kreditgeberAuswahlMenue.m_Abstand++;
                    kreditgeberAuswahlMenue.m_Fontgr = 18;
                    kreditgeberAuswahlMenue.StartB();

                    if (kreditgeberAuswahlMenue.m_Sel < 0)
                    {
                        kreditgeberAuswahlMenue.m_Sel = 0;
                    }

                    kreditgeberAuswahlMenue.m_Selector = true;

                    for (int i = 0; i < kreditgeberAuswahlMenue.button.Count; i++)
                    {
                        kreditgeberAuswahlMenue.button[i].m_Text = n.finanzen.getBeliehenenKredit(i + 1).m_Name;
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Fills the heading with the chosen credit's name and the values column with its getKreditInfo
    /// text. If the list for the current page is empty, both are set to an empty string.
    /// </summary>
    private void UpdateWerteText()
    {
        Nutzer nNutzer = Game.getcurrentPlayer();
        switch (anzeigeSeite)
        {
            case 0:
                {

                    
                    if (nNutzer.finanzen.getUnbelieheneKreditAnzahl() > 0)
                    {
                        kreditdetailUeberschriftLabel.m_Text = nNutzer.finanzen.getUnbeliehenenKredit(gewaehltesKreditinstitut + 1).m_Name;
                        // With the slider at 0, the offer's stored amount is also set to 0, so the
                        // info text shows no amount left over from before. The German comment says
                        // the slider takes priority.
                        if (betragSlider.Leiste.m_Wert == 0) // slider hat Vorrang
                        {
                            nNutzer.finanzen.getUnbeliehenenKredit(gewaehltesKreditinstitut + 1).m_Betrag = 0;
                        }
                        werteLabel.m_Text = nNutzer.finanzen.getUnbeliehenenKredit(gewaehltesKreditinstitut + 1).getKreditInfo(true,nNutzer.getKreditlimit(), betragSlider.Leiste.m_Wert);
                    }
                    else
                    {
                        kreditdetailUeberschriftLabel.m_Text = "";
                        werteLabel.m_Text = "";
                    }

                    break;
                }
            case 1:
                {
                    if (nNutzer.finanzen.getBelieheneKreditAnzahl() > 0)
                    {
                        kreditdetailUeberschriftLabel.m_Text = nNutzer.finanzen.getBeliehenenKredit(gewaehltesKreditinstitut + 1).m_Name;
                        // For a loan already taken the info is asked for with false and amount 0,
                        // since no new amount applies here.
                        werteLabel.m_Text = nNutzer.finanzen.getBeliehenenKredit(gewaehltesKreditinstitut + 1).getKreditInfo(false, nNutzer.getKreditlimit(),0);
                    }
                    else
                    {
                        kreditdetailUeberschriftLabel.m_Text = "";
                        werteLabel.m_Text = "";
                    }
                    break;
                }

        }
    }

    /// <summary>
    /// Runs every frame. It draws the current page, then the shared frame, the top menu, the lender
    /// menu and the customer box. It always returns false.
    /// </summary>
    public override bool Paint()
    {
        Nutzer n = Game.getcurrentPlayer();
        switch (anzeigeSeite)
        {
            case (0):
                {
                    PaintKreditAngebote();
                    break;
                }
            case (1):
                {
                    // The details page is drawn only if at least one loan has been taken, because
                    // its labels refer to a chosen loan.
                    if (n.finanzen.getBelieheneKreditAnzahl() > 0)
                    {
                        PaintKreditDetails();
                    }
                    break;
                }

        }
        // The German comment describes a cropped image in the top right corner.
        GUI.DrawTexture(PCDialog.GetInstance().Positions2[16], guiToken.PCBoxen[14]); // Play rechts oben zugeschnitten

        // A Paint result of 0 or more is the clicked button index. Here the index matches
        // KlickEvent cases 0 and 1 directly.
        int p = kreditTopMenue.Paint();
        if (p >= 0)
        {
            KlickEvent(p);
        }

        buttonUeberschrift.Paint();

        int i = kreditgeberAuswahlMenue.Paint();
        if (i >= 0)
        {
            // A new lender was clicked. The page is redrawn for it, and on the offer page the
            // slider range and term buttons follow the new offer.
            gewaehltesKreditinstitut = i;
            SetTexte();
            if (anzeigeSeite == 0)
            {
                UpdateSlider();
                UpdateZeitbuttons();
            }

            // This comes after the SetTexte call above, so the texts built this frame still use
            // the old slider value. The next frame rebuilds them with 0.
            betragSlider.Leiste.m_Wert = 0; // erst auf 0 setzen, damit die Aufnahmemöglichkeit verschwindet.
        }


        PaintKundendaten();
        return false;
    }

    /// <summary>
    /// Draws four caption and value pairs: credit limit left, interest rate, wealth and total
    /// loans. Each pair shares one rectangle, with the caption aligned to the top and the value to
    /// the bottom. The labels are made new on every frame and are not stored.
    /// </summary>
    private void PaintKundendaten()
    {
        Nutzer n = Game.getcurrentPlayer();
        GUI.DrawTexture(PCDialog.GetInstance().Positions2[14], guiToken.PCBoxen[13]); // Kreditdaten

        Label kreditlimitLabel = new Label();
        kreditlimitLabel.m_Text = Sprache.Text(1497);
        kreditlimitLabel.m_Fontgr = 18;
        kreditlimitLabel.m_Pos = PCDialog.GetInstance().Positions2[15];
        kreditlimitLabel.m_Alligment = TextAnchor.UpperLeft;
        kreditlimitLabel.Paint();

        Label kreditlimitWertLabel = new Label();
        // Shows the remaining credit limit as a full amount with no decimals and a euro sign.
        kreditlimitWertLabel.m_Text = HF.FormatGTZ(n.getRestkreditrahmen(),0,false) + " €";
        kreditlimitWertLabel.m_Fontgr = 18;
        kreditlimitWertLabel.m_Farbe = Enums.Farbe.schwarz;
        kreditlimitWertLabel.m_Pos = PCDialog.GetInstance().Positions2[15];
        kreditlimitWertLabel.m_Alligment = TextAnchor.LowerLeft;
        kreditlimitWertLabel.Paint();

        Label zinssatzLabel = new Label();
        zinssatzLabel.m_Text = Sprache.Text(1498);
        zinssatzLabel.m_Fontgr = 18;
        zinssatzLabel.m_Pos = PCDialog.GetInstance().Positions2[17];
        zinssatzLabel.m_Alligment = TextAnchor.UpperLeft;
        zinssatzLabel.Paint();

        Label zinssatzWertLabel = new Label();
        // Shows the shared interest rate on Finanzen as a number followed by a percent sign.
        zinssatzWertLabel.m_Text = Finanzen.ezbZins.ToString() + "%";
        zinssatzWertLabel.m_Fontgr = 18;
        zinssatzWertLabel.m_Farbe = Enums.Farbe.schwarz;
        zinssatzWertLabel.m_Pos = PCDialog.GetInstance().Positions2[17];
        zinssatzWertLabel.m_Alligment = TextAnchor.LowerLeft;
        zinssatzWertLabel.Paint();

        Label vermoegenLabel = new Label();
        vermoegenLabel.m_Text = Sprache.Text2(19);
        vermoegenLabel.m_Fontgr = 18;
        vermoegenLabel.m_Pos = PCDialog.GetInstance().Positions2[18];
        vermoegenLabel.m_Alligment = TextAnchor.UpperLeft;
        vermoegenLabel.Paint();

        Label vermoegenWertLabel = new Label();
        // The amount is shown short and a negative wealth gets its minus sign in front.
        vermoegenWertLabel.m_Text = (n.GetVermoegen() < 0 ? "-" : "") + HF.FormatGTZKurz((uint)System.Math.Abs(n.GetVermoegen()), 0, false, false);
        vermoegenWertLabel.m_Fontgr = 18;
        vermoegenWertLabel.m_Farbe = Enums.Farbe.schwarz;
        vermoegenWertLabel.m_Pos = PCDialog.GetInstance().Positions2[18];
        vermoegenWertLabel.m_Alligment = TextAnchor.LowerLeft;
        vermoegenWertLabel.Paint();

        Label kreditsummeLabel = new Label();
        kreditsummeLabel.m_Text = Sprache.Text(1442);
        kreditsummeLabel.m_Fontgr = 18;
        kreditsummeLabel.m_Pos = PCDialog.GetInstance().Positions2[19];
        kreditsummeLabel.m_Alligment = TextAnchor.UpperLeft;
        kreditsummeLabel.Paint();

        Label kreditsummeWertLabel = new Label();
        // The loan total is cast to uint before it is given to the short formatter.
        kreditsummeWertLabel.m_Text = HF.FormatGTZKurz((uint)n.finanzen.getKreditSumme(), 0, false, false) + " €";
        kreditsummeWertLabel.m_Fontgr = 18;
        kreditsummeWertLabel.m_Farbe = Enums.Farbe.schwarz;
        kreditsummeWertLabel.m_Pos = PCDialog.GetInstance().Positions2[19];
        kreditsummeWertLabel.m_Alligment = TextAnchor.LowerLeft;
        kreditsummeWertLabel.Paint();



    }


    /// <summary>
    /// Page 1: the chosen loan's name, captions and values, plus the early repayment button.
    /// </summary>
    private void PaintKreditDetails()
    {
        GUI.DrawTexture(PCDialog.GetInstance().Positions2[1], guiToken.PCBoxen[11]);
        kreditdetailUeberschriftLabel.Paint();
        captionLabel.Paint();
        werteLabel.Paint();
        // A click here is handled like case 3 of KlickEvent and pays off the chosen loan.
        if (sondertilgungButton.Paint())
        {
            KlickEvent(3);
        }
    }

    /// <summary>
    /// Page 0: draws the chosen offer and lets the player pick the amount and the term. SetTexte
    /// runs on every frame here, so the offer is worked out again with whatever amount the slider
    /// holds right now.
    /// </summary>
    private void PaintKreditAngebote()
    {
        GUI.DrawTexture(PCDialog.GetInstance().Positions2[1], guiToken.PCBoxen[11]); // BG
        kreditdetailUeberschriftLabel.Paint();
        laufzeitUeberschriftLabel.Paint();
        betragUeberschriftLabel.Paint();
        captionLabel.Paint();
        werteLabel.Paint();

        // The amount is checked before and after the slider is drawn, so a negative value set
        // anywhere, or one produced by dragging, never reaches the offer calculation. It also
        // keeps the later uint cast in KlickEvent non-negative.
        if (betragSlider.Leiste.m_Wert < 0)
        {
            betragSlider.Leiste.m_Wert = 0;
        }

        betragSlider.Paint();
        if (betragSlider.Leiste.m_Wert < 0)
        {
            betragSlider.Leiste.m_Wert = 0;
        }
        Nutzer n = Game.getcurrentPlayer();
        int neuerStand = betragSlider.Leiste.m_Wert;

        Kredit k = n.finanzen.getUnbeliehenenKredit(gewaehltesKreditinstitut + 1);

        SetTexte();

        
        kleingedrucktesLabel.Paint();

        int l = laufzeitMenue.Paint();
        // Maps the clicked index to months as (index + 1) * 12. For example, index 3 gives 48. An
        // unknown index keeps the starting value of 12.
        if (l >= 0) // Laufzeit hat sich geändert
        {
            ushort zeit = 12;
            switch (l)
            {
                case 0: 
                    {
                        zeit = 12;
                        break;
                    }
                case 1: 
                {
                        zeit = 24;
                        break;
                }
                case 2:
                {
                        zeit = 36;
                        break;
                }
                case 3:
                    {
                        zeit = 48;
                        break;
                }
                case 4:
                    {
                        zeit = 60;
                        break;
                }
                default: break;

            }
            // The offer is changed and the texts rebuilt only when the term is really different,
            // so clicking the current term again does nothing.
            if (k != null && k.m_Laufzeit != zeit)
            {
                k.m_Laufzeit = zeit;
                SetTexte();
            }

            
        }


        // The && stops early, so while the amount is 0 the take-out button is not even drawn and
        // cannot be clicked.
        if (betragSlider.Leiste.m_Wert != 0 && abschlussButton.Paint())
        {
            KlickEvent(2);
        }
    }


    /// <summary>
    /// Called once, when GetInstance first builds the dialog. Subscribing again would make RePaint
    /// run more than once for each event.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }
    private void CheckOutEvents()
    {
        // Removing the handler works because delegates for the same static method count as equal.
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    /// <summary>
    /// Static so that it can serve as the event handler. It refreshes the existing dialog through
    /// GetInstance, or builds one if the instance was cleared.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }


    /// <summary>
    /// Numbers 0 and 1 switch pages, 2 takes out the chosen offer and 3 pays off the chosen loan
    /// early. Each case sets the lender selection back to the first entry.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        Nutzer n = Game.getcurrentPlayer();
        switch (welches)
        {
            case (0): // Aufnahme
                {

                    // On switching to the offers page, the lender buttons are rebuilt before the
                    // slider range is read. The amount is set to 0 before SetTexte, so the new
                    // page starts with no amount chosen.
                    anzeigeSeite = 0;
                    kreditgeberAuswahlMenue.m_Sel = 0;
                    gewaehltesKreditinstitut = 0;
                    UpdateButtons();
                    UpdateSlider();
                    betragSlider.Leiste.m_Wert = 0;
                    SetTexte();
                    break;
                }
            case (1): // Verwaltung
                {
                    anzeigeSeite = 1;
                    kreditgeberAuswahlMenue.m_Sel = 0;
                    gewaehltesKreditinstitut = 0;
                    UpdateButtons();
                    SetTexte();
                    break;
                }
            case (2): // Finanz
                {
                    // The slider amount is booked as income under the offer's name. The offer is
                    // then worked out again and given that amount. The value is not negative here,
                    // because PaintKreditAngebote clamps it every frame.
                    int rBetrag = betragSlider.Leiste.m_Wert;
                    n.EinnahmenVerrechnen(rBetrag, Kalkulation.Kontobewegung.Kreditaufnahme, n.finanzen.getUnbeliehenenKredit(gewaehltesKreditinstitut + 1).m_Name);
                    n.finanzen.getUnbeliehenenKredit(gewaehltesKreditinstitut + 1).RecalculateKredit(rBetrag);
                    n.finanzen.getUnbeliehenenKredit(gewaehltesKreditinstitut + 1).m_Betrag = (uint)rBetrag;

                    // The menu is rebuilt after the booking, so the lender list matches the
                    // player's lists again. The amount is then set back to 0.
                    kreditgeberAuswahlMenue.m_Sel = 0;
                    gewaehltesKreditinstitut = 0;
                    UpdateButtons();
                    betragSlider.Leiste.m_Wert = 0;

                    break;
                }
            case (3): // Vorzeitige Sondertilgung
                {
                    // Early repayment makes two bookings under the loan's name: first the amount
                    // from getRueckzahlungsBetrag as interest expense, then the stored principal
                    // as loan repayment. Both amounts are read before the principal is set to 0.
                    Kredit hilf = n.finanzen.getBeliehenenKredit(gewaehltesKreditinstitut + 1);
                    n.AusgabenVerrechnen(hilf.getRueckzahlungsBetrag(), Kalkulation.Kontobewegung.Zinsaufwand, hilf.m_Name);

                    n.AusgabenVerrechnen(hilf.m_Betrag, Kalkulation.Kontobewegung.Kreditrueckzahlung ,hilf.m_Name);
                    hilf.m_Betrag = 0;

                    kreditgeberAuswahlMenue.m_Sel = 0;
                    gewaehltesKreditinstitut = 0;
                    UpdateButtons();
                    SetTexte();
                    break;
                }
        }


    }
}
