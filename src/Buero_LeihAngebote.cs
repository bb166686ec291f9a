using UnityEngine;

/// <summary>
/// Loan offer screen. Mode 0 shows only the latest offer; mode 1 lists up to 10 stored offers with
/// a club selector.
/// </summary>
public class Buero_LeihAngebote : Schirm
{
        private static Buero_LeihAngebote instance;

        /// <summary>
        /// Replaced by LoadPositons from TeamOffers.csv; the code reads indices up to 16, so the
        /// file must supply at least 17 rects.
        /// </summary>
        public Rect[] Positions = new Rect[1];

        private Bildbutton beendenButton;

        private Button abbruchButton;
        private Button verhandelnButton;
        private Button ablehnenButton;

        private Grafik_Buero grafik;

        private Button_Menue vereinsButtons;

        private Texture2D m_Vereinswappen;

        private Label vereinsnamensLabel;
        private Label ueberschriftLabel;
        private Label infoLabel;

        int selectedVerein;

        int modus;

        bool leihePopupAnzeigen = false;
        MultibuttonPopup leihePopup;

        public static Buero_LeihAngebote GetInstance()
        {
            if (instance == null)
            {
                instance = new Buero_LeihAngebote();
                instance.SetSchirm();
            }
            return instance;
        }

        /// <summary>
        /// Mode must be set before InitButtons, since the layout of labels and buttons depends on
        /// it.
        /// </summary>
        public void InitLeihAngebotSchirm(int fall)
        {
            modus = fall;

            InitButtons();
        }

        public void SetSchirm()
        {
            if (guiToken == null)
            {
                guiToken = GUI_Token.instance;
            }

            if (grafik == null)
            {
                grafik = Grafik_Buero.GetInstance();
            }

            // Reuses the popup if it exists and only moves it back to its default position, since
            // Paint later moves it to position 140.
            if (leihePopup == null)
                leihePopup = new MultibuttonPopup(4, FamilieDialog.Positions[84], "", "");
            else
                leihePopup.m_Pos = FamilieDialog.Positions[84];

            // Resets the selection to the first club whenever the screen is set up.
            selectedVerein = 0;

            // Positions must be loaded before InitButtons, which reads them.
            LoadPositons();

            InitButtons();

        }
        private void InitButtons()
        {
            if (guiToken == null)
            {
                guiToken = GUI_Token.instance;
            }

            ueberschriftLabel = new Label();
            ueberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            ueberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
            ueberschriftLabel.m_Fontgr = 22;
            ueberschriftLabel.m_FontStyle = FontStyle.Bold;
            ueberschriftLabel.m_Pos = Positions[2];

            vereinsnamensLabel = new Label();
            vereinsnamensLabel.m_Farbe = Enums.Farbe.schwarz;
            vereinsnamensLabel.m_Alligment = TextAnchor.UpperLeft;
            vereinsnamensLabel.m_Fontgr = 20;
            vereinsnamensLabel.m_FontStyle = FontStyle.Bold;

            beendenButton = new Bildbutton();
            beendenButton.m_Pos = Positions[1];
            beendenButton.m_Bild = guiToken.m_SponsorSchliessen;
            beendenButton.m_Bild_h = guiToken.m_SponsorSchliessen_H;

            abbruchButton = new Button();
            abbruchButton.m_Typ = 16;
            abbruchButton.m_Pos = Positions[8];
            abbruchButton.m_Text = Sprache.Text(370);
            abbruchButton.m_Ebene = 1;

            verhandelnButton = new Button();
            verhandelnButton.m_Text = Sprache.Text(1835);
            verhandelnButton.m_Ebene = 1;

            ablehnenButton = new Button();
            ablehnenButton.m_Text = Sprache.Text(272);
            ablehnenButton.m_Ebene = 1;

            infoLabel = new Label();

            // In mode 0 the decline button gets no position or type, and the close action is
            // abbruchButton rather than beendenButton.
            switch (modus)
            {
                //neue Angebote
                case 0:
                    infoLabel.m_Farbe = Enums.Farbe.weiss;
                    infoLabel.m_Pos = Positions[5];

                    verhandelnButton.m_Pos = Positions[4];
                    verhandelnButton.m_Typ = 14;

                    vereinsnamensLabel.m_Pos = Positions[3];
                    break;
                //alte Angebote
                case 1:
                    infoLabel.m_Farbe = Enums.Farbe.schwarz;
                    infoLabel.m_Pos = Positions[9];

                    verhandelnButton.m_Pos = Positions[10];
                    verhandelnButton.m_Typ = 15;

                    ablehnenButton.m_Pos = Positions[16];
                    ablehnenButton.m_Typ = 67;

                    vereinsnamensLabel.m_Pos = Positions[15];
                    break;
            }

            infoLabel.m_Alligment = TextAnchor.UpperLeft;
            infoLabel.m_Fontgr = 18;

            if (vereinsButtons == null)
            {
                vereinsButtons = new Button_Menue(10, false);
                vereinsButtons.m_AnzahlButtons = 10;
            }
            vereinsButtons.m_Startpos = Positions[7];
            vereinsButtons.ignorem_ButtonTyp = true;
            vereinsButtons.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
            // Spacing is the row height plus one pixel, e.g. a 40 px row gives 41 px between
            // buttons.
            vereinsButtons.m_Abstand = (int)(Positions[7].height);
            vereinsButtons.m_Abstand++;
            vereinsButtons.m_Fontgr = 18;
            vereinsButtons.StartB();
            vereinsButtons.m_Sel = selectedVerein;
            // Keeps the selection index from going negative.
            if (vereinsButtons.m_Sel < 0)
                vereinsButtons.m_Sel = 0;
            vereinsButtons.m_Selector = true;

            for (int i = 0; i < 10; i++)
            {
                // Button types 38 to 47 give each of the 10 rows its own type.
                vereinsButtons.button[i].m_Typ = 38 + i;
                vereinsButtons.button[i].m_Ebene = 1;
            }

            SetTexte();
        }


        public void SetTexte()
        {
            Nutzer currentNutzer = Game.getcurrentPlayer();
            
            // The heading is a fixed string and not taken from Sprache.
            ueberschriftLabel.m_Text = "Leihangebot";

            Leihangebot leihangebot = null;
            switch (modus)
            {
                case 0:
                    leihangebot = currentNutzer.m_Verhandlungen.getLatestLeihangebot();
                    if (leihangebot != null)
                    {
                        // Opening mode 0 marks the latest offer as seen, which also makes it
                        // appear in the mode 1 list.
                        leihangebot.m_bereitsGesehen = true;
                        WorkSpaceVisibilityController.getInstance().CheckVisibility(true);
                    }
                    break;
                case 1:
                    leihangebot = currentNutzer.m_Verhandlungen.getLeihangebot(selectedVerein);

                    // Rebuilds the menu each time, so rows for removed offers do not keep old
                    // names.
                    vereinsButtons.ReSet(10, false);
                    vereinsButtons.m_Startpos = Positions[7];
                    vereinsButtons.ignorem_ButtonTyp = true;
                    vereinsButtons.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
                    vereinsButtons.m_Abstand = (int)(Positions[7].height);
                    vereinsButtons.m_Abstand++;
                    vereinsButtons.m_Fontgr = 18;
                    vereinsButtons.StartB();
                    vereinsButtons.m_Sel = selectedVerein;
                    if (vereinsButtons.m_Sel < 0)
                        vereinsButtons.m_Sel = 0;
                    vereinsButtons.m_Selector = true;

                    for (int i = 0; i < 10; i++)
                    {
                        vereinsButtons.button[i].m_Typ = 38 + i;
                        vereinsButtons.button[i].m_Ebene = 1;

                        Leihangebot leihAngebot = currentNutzer.m_Verhandlungen.getLeihangebot(i);
                        if (leihAngebot != null)
                        {
                            Verein verein = leihAngebot.getVerein();

                            // The latest offer stays hidden from the list until it has been seen
                            // in mode 0.
                            if (currentNutzer.m_Verhandlungen.isLatestLeihAngebot(verein.m_Name) 
                                && !(currentNutzer.m_Verhandlungen.getLatestLeihangebot().m_bereitsGesehen)){
                                vereinsButtons.button[i].m_Sichtbar = false;
                            }
                            else
                            {
                                vereinsButtons.button[i].m_Text = verein.m_Name;
                                vereinsButtons.button[i].m_Sichtbar = true;
                            }
                        }
                        else
                        {
                            vereinsButtons.button[i].m_Sichtbar = false;
                        }
                    }

                    break;

                default:
                    break;
            }

            // With no offer, the labels and crest keep whatever they showed before.
            if (leihangebot != null)
            {
                bool dummy = false;

                Verein verein = leihangebot.getVerein(); 

                vereinsnamensLabel.m_Text = verein.m_Name;

                m_Vereinswappen = Wappen_Token.GetVereinswappen(verein, ref dummy);

                infoLabel.m_Text = Sprache.Text(133) + ": " + leihangebot.getVereinsInfoString(10);
                infoLabel.m_Text += "\n" + Sprache.Text(27) + ": " + leihangebot.getVereinsInfoString(6);
                infoLabel.m_Text += "\n" + Sprache.Text(126) + ": " + leihangebot.getVereinsInfoString(1);
                infoLabel.m_Text += "\n" + Sprache.Text(866) + ": " + leihangebot.getVereinsInfoString(11);
                infoLabel.m_Text += "\n\n";
            }

        }

        /// <summary>
        /// Returns true only when a popup button was pressed, so the caller can react to an
        /// accepted, declined or cancelled loan.
        /// </summary>
        public bool Paint()
        {

            if (guiToken == null)
            {
                guiToken = GUI_Token.instance;
            }

            // While the popup is shown the normal screen is not drawn at all.
            if (leihePopupAnzeigen)
            {

                Nutzer currentNutzer = Game.getcurrentPlayer();

                Leihangebot leihangebot = null;

                switch (modus)
                {
                    case 0:
                        leihangebot = currentNutzer.m_Verhandlungen.getLatestLeihangebot();
                        break;
                    case 1:
                        leihangebot = currentNutzer.m_Verhandlungen.getLeihangebot(selectedVerein);
                        break;
                }

                if (leihangebot != null)
                {
                    string text = "Möchtest du dich an " + leihangebot.getLeihangebotsname() + " ausleihen lassen?";
                    text += "\nDas Gehalt wird weiterhin vom alten Verein gezahlt.";
                    text += "\nSpielbezogene Prämien werden halbiert.";
                    text += "\nMeisterprämien werden nicht ausgezahlt.";
                    leihePopup.setText(text);
                    leihePopup.setUeberschrift("Leihangebot von " + leihangebot.getLeihangebotsname());
                    // Popup results are 1 for agree, 2 for decline, 3 for cancel and 0 while no
                    // button was pressed.
                    leihePopup.PreparePopupButtons(3, "Zustimmen|Ablehnen|Abbrechen");
                    leihePopup.m_Pos = FamilieDialog.Positions[140];
                    leihePopup.PopupButtons[0].m_Pos = FamilieDialog.Positions[142];
                    leihePopup.PopupButtons[0].m_Ebene = 1;
                    leihePopup.PopupButtons[1].m_Pos = FamilieDialog.Positions[143];
                    leihePopup.PopupButtons[1].m_Ebene = 1;
                    leihePopup.PopupButtons[2].m_Pos = FamilieDialog.Positions[144];
                    leihePopup.PopupButtons[2].m_Ebene = 1;
                    leihePopup.UeberschriftLabel.m_Pos = FamilieDialog.Positions[145];
                    leihePopup.TextLabel.m_Pos = FamilieDialog.Positions[146];

                    switch (leihePopup.Paint(true))
                    {
                        case 0:
                            break;
                        //ZUSTIMMEN
                        case 1:
                            // The loan starts before the offer is removed, since the club is taken
                            // from the offer.
                            currentNutzer.starteLeihe(leihangebot.getVerein());
                            currentNutzer.m_Verhandlungen.entferneLeihAngebot(leihangebot.getLeihangebotsname());
                            LevelControll.instance.UpdateVisibility();
                            WorkSpaceVisibilityController.instance.UpdateMaterial();
                            leihePopupAnzeigen = false;
                            return true;
                        //ABLEHNEN
                        case 2:
                            currentNutzer.m_Verhandlungen.entferneLeihAngebot(leihangebot.getLeihangebotsname());
                            LevelControll.instance.UpdateVisibility();
                            leihePopupAnzeigen = false;
                            return true;

                        //ABBRECHEN
                        case 3:
                            leihePopupAnzeigen = false;
                            return true;
                        default:
                            // Any other result closes the popup without action.
                            leihePopupAnzeigen = false;
                            break;
                    }                    
                }
                else
                {
                    // Closes the popup if the offer disappeared, for example after it was removed.
                    leihePopupAnzeigen = false;
                }
            }
            else
            {
                switch (modus)
                {

                    case 0:

                        GUI.DrawTexture(Positions[0], guiToken.m_VereinsangebotHintergrund);
                        PaintGewaehltesAngebot();

                        break;

                    case 1:

                        PaintAlteAngebote();
                        PaintGewaehltesAngebot();

                        break;

                    default:
                        break;

                }

            }
            return false;

        }

        private void PaintGewaehltesAngebot()
        {
            vereinsnamensLabel.Paint();
            ueberschriftLabel.Paint();
            infoLabel.Paint();

            switch (modus)
            {
                case 0:

                    if (m_Vereinswappen != null)
                    {
                        GUI.DrawTexture(Positions[13], m_Vereinswappen);
                    }
                    GUI.DrawTexture(Positions[12], GUI_Token.instance.BGSeite[13]);


                    if (abbruchButton.Paint())
                    {
                        KlickEvent(2);
                    }
                    break;

                case 1:

                    if (m_Vereinswappen != null)
                    {
                        GUI.DrawTexture(Positions[14], m_Vereinswappen);
                    }

                    if (beendenButton.Paint())
                    {
                        KlickEvent(2);
                    }
                    break;
            }

            if (verhandelnButton.Paint())
            {
                switch (modus)
                {
                    case 0:
                        KlickEvent(1);
                        break;

                    case 1:
                        KlickEvent(3);
                        break;
                }
            }
            if (ablehnenButton.Paint())
            {
                KlickEvent(4);
            }

        }

        private void PaintAlteAngebote()
        {
            GUI.DrawTexture(Positions[11], guiToken.m_Vereinsmappe);

            int ret;

            ret = vereinsButtons.Paint();

            if (ret >= 0)
            {

                // A result below zero means no row was clicked this frame.
                selectedVerein = ret; vereinsButtons.m_Sel = selectedVerein;

                SetTexte();
            }
        }

        private void KlickEvent(int welches)
        {

            // Clicks are ignored while another popup blocks input.
            if (grafik.PopUpBlocker() || Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Allgemein)
                return;

            Nutzer currentNutzer = Game.getcurrentPlayer();

            switch (welches)
            {

                case 0: SetTexte(); break;

                case 1:
                    // Mode 0 only opens the popup when a latest offer exists.
                    if (currentNutzer.m_Verhandlungen.getLatestLeihangebot() != null)
                    {
                        leihePopupAnzeigen = true;
                    }
                    break;

                // Closes the screen: reloads the layout, returns the office to no area and
                // releases the main screen input.
                case 2:
                    LoadPositons();
                    InitButtons();
                    Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                    Grafik_Buero.instance.RePaint();
                    Main_Grafik.BlockMainScreenInput = false;
                    Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                    WorkSpaceVisibilityController.getInstance().CheckVisibility(true);
                    break;

                case 3:
                    if(currentNutzer.m_Verhandlungen.getLeihangebot(selectedVerein) == null)
                    {
                        break;
                    }

                    leihePopupAnzeigen = true;

                    break;

                case 4:
                    // Removes by list index, then falls back to the first club because the indices
                    // shift.
                    currentNutzer.m_Verhandlungen.entferneLeihAngebot(selectedVerein);
                    selectedVerein = 0;

                    // When no active loan offer remains, the screen is closed instead of showing
                    // an empty list.
                    if (currentNutzer.m_Verhandlungen.countAktiveLeihverhandlungen() == 0)
                    {
                        KlickEvent(2);
                        break;
                    }

                    InitButtons();
                    break;
            }

        }
        public static void LoadPositons()
        {
            // Needs the instance to exist; it is only called from instance methods or after
            // GetInstance.
            instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/TeamOffers.csv");
        }
}
