/*
 * Shows a popup for choosing, booking and cancelling the current player's holiday. The player
 * picks season 0 or 1 (the sommerurlaubButton and winterurlaubButton), one of 20 destination pins
 * and one of four quality levels. Layout rectangles come from a CSV file. SetSchirm builds the
 * labels and buttons, UpdateButtons marks the selection and places the season's pins, and SetTexte
 * fills the detail texts from the Urlaub_H tables at index selectedTarget + selectedSaison * 20.
 * Paint turns presses into KlickEvent ids, which change the three selection fields and refresh the
 * view, or book or cancel through the current player.
 */
using UnityEngine;

public class UrlaubsDialog : PopDialog
{
    /// <summary>
    /// Single shared dialog, created by GetInstance and reused on later calls.
    /// </summary>
    private static UrlaubsDialog instance;
    /// <summary>
    /// False until SetSchirm has finished; Paint draws nothing before that, so no label or button
    /// is touched before it exists.
    /// </summary>
    private bool ready;
    private Button ExitButton;

    /// <summary>
    /// Destination index 0–19 within the selected season; it picks the highlighted pin and is added
    /// to the season offset for the table lookups.
    /// </summary>
    private byte selectedTarget;
    /// <summary>
    /// Season 0 or 1; times 20 it offsets into the Urlaub_H tables and into the pin rectangles.
    /// </summary>
    private byte selectedSaison;
 
    private Button buchenButton;
    private Button sommerurlaubButton;
    private Button winterurlaubButton;

    private Label ueberschriftLabel, beschreibungsLabel, detailsLinksCaptionLabel, detailsRechtsCaptionLabel, detailsLinksValueLabel, detailsRechtsValueLabel, namensLabel;

    private ButtonPopup bereitsImUrlaubPopup;

    /// <summary>
    /// Replaced by LoadPositons with the CSV contents; the code reads indices up to 54, so the file
    /// needs at least 55 rectangles.
    /// </summary>
    Rect[] Positions = new Rect[1];


    /// <summary>
    /// Quality 0–3, default 1; it selects the factor 0.75, 1.0, 1.5 or 2.0 used for displayed
    /// values and for the price charged.
    /// </summary>
    private byte selectedQuality = 1;
    private Button[] qualitaetsButtons = new Button[4];
   
    

    
    /// <summary>
    /// One button per destination; type and rectangle are set per season in SetPinPositions.
    /// </summary>
    private Button[] pins = new Button[20];

    /// <summary>
    /// Hides every surrounding HUD element and builds the layout; GetInstance sets the same flags
    /// and calls SetSchirm again after construction.
    /// </summary>
    public UrlaubsDialog()
    {
        ready = false;
        SwichtSchirmart(Schirm.Schirmtyp.PopUP);
        mit_Portrait = false;
        mit_HUD = mit_WeiterButton = mit_Verein = mit_QuickMenue = mitIconMenue = mit_Logo = false;
        SetSchirm();
    }

    public static UrlaubsDialog GetInstance()
    {
        if (instance == null)
        {
            instance = new UrlaubsDialog();
            instance.CheckInEvents();
            instance.SetSchirm();
        }
        // The flags are reapplied on every call, not only when the instance is created.
        instance.mit_Portrait = false;
        instance.mit_HUD = instance.mit_WeiterButton = instance.mit_Verein = instance.mit_QuickMenue = instance.mitIconMenue = instance.mit_Logo = false;

        return instance;
    }
    public override void SetSchirm()
    {
        // Reloads the layout file, so changed rectangles take effect on the next SetSchirm.
        LoadPositons();
        BG = guiToken.UrlaubPopupBackground;
        SetPos((int)Positions[0].xMin, (int)Positions[0].yMin, (int)Positions[0].xMax, (int)Positions[0].yMax);
        // Labels are created only once and reused; position and style are reapplied on every call.
        if (ueberschriftLabel == null)
            ueberschriftLabel = new Label();
        ueberschriftLabel.m_Pos = Positions[2];
        ueberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
        ueberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
        ueberschriftLabel.m_Fontgr = 20;
        ueberschriftLabel.m_FontStyle = FontStyle.Bold;
        ueberschriftLabel.m_Text = Sprache.Text(221);

        


        if (beschreibungsLabel == null)
            beschreibungsLabel = new Label();
        beschreibungsLabel.m_Pos = Positions[53];
        beschreibungsLabel.m_Alligment = TextAnchor.UpperLeft;
        beschreibungsLabel.m_Farbe = Enums.Farbe.schwarz;
        beschreibungsLabel.m_Fontgr = 18;


        if (detailsLinksCaptionLabel == null)
            detailsLinksCaptionLabel = new Label();
        detailsLinksCaptionLabel.m_Pos = Positions[6];
        detailsLinksCaptionLabel.m_Alligment = TextAnchor.UpperLeft;
        detailsLinksCaptionLabel.m_Farbe = Enums.Farbe.schwarz;
        detailsLinksCaptionLabel.m_Fontgr = 18;

        if (detailsRechtsCaptionLabel == null)
            detailsRechtsCaptionLabel = new Label();
        detailsRechtsCaptionLabel.m_Pos = Positions[7];
        detailsRechtsCaptionLabel.m_Alligment = TextAnchor.UpperLeft;
        detailsRechtsCaptionLabel.m_Farbe = Enums.Farbe.schwarz;
        detailsRechtsCaptionLabel.m_Fontgr = 18;

        if (detailsLinksValueLabel == null)
            detailsLinksValueLabel = new Label();
        // The value labels share the caption rectangles but are right-aligned, so each caption
        // line and its number sit on one row of the same box.
        detailsLinksValueLabel.m_Pos = Positions[6];
        detailsLinksValueLabel.m_Alligment = TextAnchor.UpperRight;
        detailsLinksValueLabel.m_Farbe = Enums.Farbe.schwarz;
        detailsLinksValueLabel.m_Fontgr = 18;

        if (detailsRechtsValueLabel == null)
            detailsRechtsValueLabel = new Label();
        detailsRechtsValueLabel.m_Pos = Positions[7];
        detailsRechtsValueLabel.m_Alligment = TextAnchor.UpperRight;
        detailsRechtsValueLabel.m_Farbe = Enums.Farbe.schwarz;
        detailsRechtsValueLabel.m_Fontgr = 18;

        if (namensLabel == null)
            namensLabel = new Label();
        namensLabel.m_Pos = Positions[5];
        namensLabel.m_Alligment = TextAnchor.MiddleLeft;
        namensLabel.m_Farbe = Enums.Farbe.schwarz;
        namensLabel.m_FontStyle = FontStyle.Bold;
        namensLabel.m_Fontgr = 20;

        // The popup shown during the holiday period is rebuilt on every SetSchirm from texts 222
        // and 223.
        bereitsImUrlaubPopup = new ButtonPopup(2, Positions[54], Sprache.Text(222), Sprache.Text(223));

        // Order matters: UpdateButtons needs the pins created by InitButtons, and SetTexte writes
        // to buchenButton, which InitButtons creates.
        InitButtons();
        UpdateButtons();
        SetTexte();

        ready = true;
    }

    private void SetTexte()
    {
        // Season offset into the tables: destination 3 reads entry 3 in season 0 and entry 23 in
        // season 1.
        int saisonIndex = selectedSaison * 20;
        namensLabel.m_Text = Urlaub_H.s_Bezeichnung[selectedTarget + saisonIndex];
        beschreibungsLabel.m_Text = Urlaub_H.s_Beschreibung[selectedTarget + saisonIndex];
        // Four caption lines, matched line by line by the four value lines built below.
        detailsLinksCaptionLabel.m_Text = Sprache.Text(224);
        detailsLinksCaptionLabel.m_Text += "\n" + Sprache.Text(204);
        detailsLinksCaptionLabel.m_Text += "\n" + Sprache.Text(186);
        detailsLinksCaptionLabel.m_Text += "\n" + Sprache.Text(203);
        // Same mapping as in the booking branch of KlickEvent; a quality outside 0–3 keeps 1.0.
        float faktor = 1.0f;
        switch (selectedQuality)
        {
            case 0:
                faktor = 0.75f;
                break;
            case 1:
                faktor = 1.0f;
                break;
            case 2:
                faktor = 1.5f;
                break;
            case 3:
                faktor = 2.0f;
                break;
        }
        // Each value is multiplied and then truncated to int: a cost of 1000 shows 750 at quality
        // 0 and 2000 at quality 3.
        detailsLinksValueLabel.m_Text = HF.FormatGTZ((int)(Urlaub_H.s_Kosten[selectedTarget + saisonIndex] * faktor), 0, false) + " €";
        detailsLinksValueLabel.m_Text += "\n" + (int)(Urlaub_H.s_Fame[selectedTarget + saisonIndex] * faktor);
        detailsLinksValueLabel.m_Text += "\n" + (int)(Urlaub_H.s_Glueck[selectedTarget + saisonIndex] * faktor);
        detailsLinksValueLabel.m_Text += "\n" + (int)(Urlaub_H.s_GlueckPartner[selectedTarget + saisonIndex] * faktor);

        detailsRechtsCaptionLabel.m_Text = Sprache.Text(86);
        detailsRechtsCaptionLabel.m_Text += "\n" + Sprache.Text(184);
        // A third caption line appears only when the destination's Wirkung1 is nonzero; it has no
        // matching value line.
        if (Urlaub_H.s_Wirkung1[selectedTarget + saisonIndex] != 0)
            detailsRechtsCaptionLabel.m_Text += "\n" + Urlaub_H.getWirkungsString(Urlaub_H.s_Wirkung1[selectedTarget + saisonIndex]);

        detailsRechtsValueLabel.m_Text = ((int)(Urlaub_H.s_Fitness[selectedTarget + saisonIndex] * faktor)) + "%";
        detailsRechtsValueLabel.m_Text += "\n" + (int)(Urlaub_H.s_Follower[selectedTarget + saisonIndex] * faktor) + " " + Sprache.Text(1616);

        // Keeps the book button text in step with the season being shown.
        setBuchButtonText();

    }

    /// <summary>
    /// Text 225 while nothing is booked for the selected season and 226 once a booking exists;
    /// getGebuchterUrlaub returns 0 when there is no booking.
    /// </summary>
    private void setBuchButtonText()
    {
        if (Game.getcurrentPlayer().getGebuchterUrlaub(selectedSaison) == 0)
        {
            buchenButton.m_Text = Sprache.Text(225);
        }
        else
        {
            buchenButton.m_Text = Sprache.Text(226);
        }
    }

    private void InitButtons()
    {
        LoadPositons();
        BG = guiToken.UrlaubPopupBackground;

        // Buttons are created once; type, layer and rectangle are reassigned on every call.
        if (ExitButton == null)
            ExitButton = new Button();
        ExitButton.m_Typ = 33;
        ExitButton.m_Ebene = 1;
        ExitButton.m_Pos = Positions[1];


        if (sommerurlaubButton == null)
            sommerurlaubButton = new Button();
        sommerurlaubButton.m_Typ = 30;
        sommerurlaubButton.m_Ebene = 1;
        sommerurlaubButton.m_Fontgr = 18;
        sommerurlaubButton.m_Pos = Positions[3];

        if (winterurlaubButton == null)
            winterurlaubButton = new Button();
        winterurlaubButton.m_Typ = 30;
        winterurlaubButton.m_Ebene = 1;
        winterurlaubButton.m_Fontgr = 18;
        winterurlaubButton.m_Text = Sprache.Text(220);
        winterurlaubButton.m_Pos = Positions[4];

        if (buchenButton == null)
            buchenButton = new Button();
        buchenButton.m_Typ = 30;
        buchenButton.m_Ebene = 1;
        buchenButton.m_Fontgr = 18;
        buchenButton.m_Pos = Positions[8];


        for (int i = 0; i < 4; i++)
        {
            if (qualitaetsButtons[i] == null)
                qualitaetsButtons[i] = new Button();
            qualitaetsButtons[i].m_Typ = 32;
            qualitaetsButtons[i].m_Ebene = 1;
            qualitaetsButtons[i].m_Fontgr = 16;
            switch (i)
            {
                case 0:
                    qualitaetsButtons[i].m_Text = Sprache.Text(227);
                    break;
                case 1:
                    qualitaetsButtons[i].m_Text = Sprache.Text(228);
                    break;
                case 2:
                    qualitaetsButtons[i].m_Text = Sprache.Text(229);
                    break;
                case 3:
                    qualitaetsButtons[i].m_Text = Sprache.Text(230);
                    break;
            }
            // Quality button i uses rectangle 9 + i, so the four buttons occupy rectangles 9–12.
            qualitaetsButtons[i].m_Pos = Positions[9 + i];
        }

        // Only layer and font are set here; type and rectangle depend on the season and are set in
        // SetPinPositions.
        for (int i = 0; i < 20; i++)
        {
            if (pins[i] == null)
                pins[i] = new Button();
            pins[i].m_Ebene = 1;
            pins[i].m_Fontgr = 16;
        }
    }

    private void SetPinPositions()
    {
        int saisonIndex = selectedSaison * 20;
        for(int i=0; i < 20; i++)
        {
            // Pin type cycles with i modulo 4 through 34, 35, 36 and 37, so pin 9 gets 35.
            switch (i)
            {
                case 0:
                case 4:
                case 8:
                case 12:
                case 16:
                case 20:
                    pins[i].m_Typ = 34;
                    break;

                case 1:
                case 5:
                case 9:
                case 13:
                case 17:
                    pins[i].m_Typ = 35;
                    break;

                case 2:
                case 6:
                case 10:
                case 14:
                case 18:
                    pins[i].m_Typ = 36;
                    break;

                case 3:
                case 7:
                case 11:
                case 15:
                case 19:
                    pins[i].m_Typ = 37;
                    break;
            }
            // Season 0 pins use rectangles 13–32 and season 1 pins use 33–52; for example, season
            // 1 pin 5 reads Positions[38].
            pins[i].m_Pos = Positions[13+i + saisonIndex];
        }
       
    }

    public void UpdateButtons()
    {
        // Only the pin whose index equals selectedTarget is marked.
        for(int i=0; i < 20; i++)
        {
            if (i == selectedTarget)
                pins[i].m_selektiert = true;
            else
                pins[i].m_selektiert = false;
        }

        for(int i=0; i < 4; i++)
        {
            if (i == selectedQuality)
                qualitaetsButtons[i].m_selektiert = true;
            else
                qualitaetsButtons[i].m_selektiert = false;
        }

        switch (selectedSaison)
        {
            case 0:
                sommerurlaubButton.m_selektiert = true;
                winterurlaubButton.m_selektiert = false;
                break;

            case 1:
                sommerurlaubButton.m_selektiert = false;
                winterurlaubButton.m_selektiert = true;
                break;
        }

        sommerurlaubButton.m_Text = Sprache.Text(219);

        // Pins are placed last, so a season change moves them onto that season's rectangles.
        SetPinPositions();

    }

    public override bool Paint()
    {

        if (!ready)
            return false;

        // Never set after this, so Paint always returns false.
        bool ret = false;

        // While the current day of the world calendar lies in the holiday period, only the message
        // popup is painted.
        if (!Urlaub_H.tagLiegInUrlaubszeit(Main.instance.GetSpielewelt().weltKalender.getAktJahrestag()))
        {
            GUI_Token.PMatrix(true);
            PaintStretchBG();
            PaintScreen();
            // Click ids: 1 exit, 28 winterurlaubButton, 29 sommerurlaubButton, 30 book or cancel,
            // 24–27 quality, 2–21 pins.
            if (ExitButton.Paint())
                KlickEvent(1);
            if (winterurlaubButton.Paint())
                KlickEvent(28);
            if (sommerurlaubButton.Paint())
                KlickEvent(29);
            if (buchenButton.Paint())
                KlickEvent(30);

            // Nonzero means a booking exists for the shown season; the pin loop below treats the
            // value as the booked pin index plus one.
            byte gebuchterUrlaub = Game.getcurrentPlayer().getGebuchterUrlaub(selectedSaison);
            //qualitaetsbuttons
            for (int i = 0; i < 4; i++)
            {
                // Quality buttons are greyed out while a booking exists, and GUI.enabled is
                // restored after each one so the following controls stay active.
                if (gebuchterUrlaub == 0)
                {
                    GUI.enabled = true;
                }
                else
                {
                    GUI.enabled = false;
                }
                if (qualitaetsButtons[i].Paint())
                    KlickEvent(24+i);
                GUI.enabled = true;

            }
            // With no booking, all 20 pins are drawn; with one, only the booked pin is drawn, e.g.
            // a stored 4 shows pin 3 alone. As a result, no other destination can be selected
            // while the booking stands.
            for (int i = 0; i < 20; i++)
            {
                if (gebuchterUrlaub == 0)
                {
                    if (pins[i].Paint())
                        KlickEvent(2 + i);

                }
                else if (gebuchterUrlaub - 1 == i)
                {
                    if (pins[i].Paint())
                        KlickEvent(2 + i);
                }
            }
        }
        else
        {
            // Result 1 from the popup closes the dialog through the same path as the exit button.
            if (bereitsImUrlaubPopup.Paint(false) == 1)
            {
                KlickEvent(1);
            }
        }

        return ret;
    }

    public override void PaintStretchBG()
    {
        GUI.DrawTexture(Positions[0], BG);
    }

    /// <summary>
    /// On opening, a booked holiday of the shown season is shown with its destination and comfort
    /// level, as switching to the season shows it (after a load the dialog still held other ones).
    /// </summary>
    public void PrepareKarte()
    {
        // 29 - selectedSaison maps season 0 to id 29 and season 1 to id 28, re-entering the
        // current season.
        if (Game.getcurrentPlayer().getGebuchterUrlaub(selectedSaison) != 0)
            KlickEvent(29 - selectedSaison);
    }

    public override void PaintScreen()
    {
        ueberschriftLabel.Paint();
        namensLabel.Paint();
        beschreibungsLabel.Paint();
        detailsLinksCaptionLabel.Paint();
        detailsLinksValueLabel.Paint();
        detailsRechtsCaptionLabel.Paint();
        detailsRechtsValueLabel.Paint();
    }

    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 1:
                // Closing clears the active popup, then reloads the layout and reapplies the label
                // and button rectangles; pin rectangles follow at the next UpdateButtons.
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                LoadPositons();
                namensLabel.m_Pos = Positions[5];
                detailsRechtsValueLabel.m_Pos = Positions[7];
                detailsLinksValueLabel.m_Pos = Positions[6];
                detailsRechtsCaptionLabel.m_Pos = Positions[7];
                detailsLinksCaptionLabel.m_Pos = Positions[6];
                ueberschriftLabel.m_Pos = Positions[2];
                beschreibungsLabel.m_Pos = Positions[53];
                InitButtons();
                break;
            
            //pins
            
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
            case 12:
            case 13:
            case 14:
            case 15:
            case 16:
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
                // The pin id minus 2 is the destination index, so id 7 selects destination 5.
                selectedTarget = (byte)(welches - 2);
                UpdateButtons();
                SetTexte();
                break;

            case 24:
            case 25:
            case 26:
            case 27:
                // Ids 24–27 map to quality levels 0–3.
                selectedQuality = (byte)(welches - 24);
                UpdateButtons();
                SetTexte();
                break;

            case 28:
                selectedSaison = 1;
                // Switching season jumps to the destination the player has stored for that season,
                // and to its comfort level when one is booked.
                selectedTarget = Game.getcurrentPlayer().winterurlaubsZiel;
                if (Game.getcurrentPlayer().getGebuchterUrlaub(1) != 0)
                    selectedQuality = Game.getcurrentPlayer().getGebuchterUrlaubQuali(1);
                UpdateButtons();
                SetTexte();
                break;

            case 29:
                selectedSaison = 0;
                selectedTarget = Game.getcurrentPlayer().sommerurlaubsZiel;
                // As in the other season's case, the booked quality replaces the selection only
                // when a booking exists; otherwise the previous quality stays.
                if (Game.getcurrentPlayer().getGebuchterUrlaub(0) != 0)
                    selectedQuality = Game.getcurrentPlayer().getGebuchterUrlaubQuali(0);
                UpdateButtons();
                SetTexte();
                break;

            case 30:
                int saisonIndex = selectedSaison * 20;
                float faktor = 1.0f;
                switch (selectedQuality)
                {
                    case 0:
                        faktor = 0.75f;
                        break;
                    case 1:
                        faktor = 1.0f;
                        break;
                    case 2:
                        faktor = 1.5f;
                        break;
                    case 3:
                        faktor = 2.0f;
                        break;
                }
                
                // Without a booking the button books; with one it cancels.
                if (Game.getcurrentPlayer().getGebuchterUrlaub(selectedSaison) == 0)
                {
                    // The float price is compared with the account balance, while the charge below
                    // truncates to long: a cost of 999 at quality 0 is compared as 749.25 and
                    // charged as 749.
                    if (Urlaub_H.s_Kosten[selectedTarget + saisonIndex] * faktor <= Game.getcurrentPlayer().m_Konto)
                    {
                        Game.getcurrentPlayer().AusgabenVerrechnen((long)(Urlaub_H.s_Kosten[selectedTarget + saisonIndex] * faktor), Kalkulation.Kontobewegung.urlaubsbuchung, Urlaub_H.s_Bezeichnung[selectedTarget + saisonIndex]);
                        Game.getcurrentPlayer().UrlaubBuchen(selectedSaison, selectedTarget, selectedQuality);
                    }
                    else
                    {
                        // Quick popup from texts 1429 and 1430 that passes
                        // PopSchirme.UrlaubsDialog as the screen to come back to.
                        Main_Grafik.ShowQuickPop(Sprache.Text(1429), Sprache.Text(1430), Main_Grafik.PopSchirme.UrlaubsDialog);
                    }
                }
                else
                {
                    // Cancelling refunds half the price computed from the current selection: a
                    // cost of 2000 at quality 2 was charged 3000 and refunds 1500. The selection
                    // reflects the booking because Paint offers only the booked pin and locks the
                    // quality buttons while booked.
                    Game.getcurrentPlayer().EinnahmenVerrechnen((long)(Urlaub_H.s_Kosten[selectedTarget + saisonIndex] * faktor * 0.5f), Kalkulation.Kontobewegung.urlaubsstornierung, Urlaub_H.s_Bezeichnung[selectedTarget + saisonIndex]);
                    Game.getcurrentPlayer().UrlaubStornieren(selectedSaison);
                }
                // Switches the button text to the opposite action after booking or cancelling.
                setBuchButtonText();
                break;
        }
    }

    public void CheckInEvents()
    {
        // The static RePaint handler only makes sure the shared instance exists.
        EventManager.RePaint += RePaint;
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }

    public static void RePaint()
    {
        GetInstance();
    }

    public void LoadPositons()
    {
        // The layout file is read from welt/Layout, one folder above Application.dataPath.
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/UrlaubsDialog.csv");

    }
}
