/*
 * Shows up to four active sponsor offers for the current player as business cards and runs the
 * negotiation for a chosen one. GetInstance builds the singleton, loads the layout rectangles, and
 * creates the button, labels and cards. SetTexte fills the cards from the player's negotiations.
 * Paint draws either the offer list or, once a card is clicked, the negotiation screen, and the
 * verhandlungAktiv flag switches between the two. A completed negotiation resets the offers and
 * closes the screen through KlickEvent, while a broken-off or failed one returns to the refreshed
 * list.
 */
using UnityEngine;

public class Buero_SponsorAngebote : Schirm
{
        private static Buero_SponsorAngebote instance;

        /// <summary>
        /// LoadPositons replaces this array with the rectangles it reads. InitButtons reads indexes
        /// 1 to 6 and Paint reads index 0, so the layout file must supply at least seven
        /// rectangles.
        /// </summary>
        public Rect[] Positions = new Rect[1];

        private Button beendenButton;
        private int selectedSponsor;

        private Grafik_Buero grafik;

        private SponsorVerhandlungsSchirm sponsorVerhandlungsSchirm;

        private bool verhandlungAktiv = false;

        /// <summary>
        /// Maps each shown card index to the index of its negotiation in the player's list, with -1
        /// for an empty card.
        /// </summary>
        int[] sponsorVerhandlungsSlot = new int[4];
        private SponsorVisitenkarte[] SponsorKarten = new SponsorVisitenkarte[4];

        private Label slotLabel;
        private Label ueberschriftLabel;

        /// <summary>
        /// Number of cards filled by SetTexte; Paint draws only this many.
        /// </summary>
        int gefundeneAngebote;

        public static Buero_SponsorAngebote GetInstance()
        {
            if (instance == null)
            {
                // The instance is assigned before SetSchirm runs because the static LoadPositons
                // writes through instance.
                instance = new Buero_SponsorAngebote();
                instance.SetSchirm();
            }
            return instance;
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

            LoadPositons();

            InitButtons();
        }
        private void InitButtons()
        {
            if (guiToken == null)
            {
                guiToken = GUI_Token.instance;
            }

            beendenButton = new Button();
            beendenButton.m_Ebene = 1;
            beendenButton.m_Typ = 3;
            beendenButton.m_Pos = Positions[1];
            beendenButton.m_Fontgr = 20;
            beendenButton.m_Text = Sprache.Text(380);

            slotLabel = new Label();
            slotLabel.m_Farbe = Enums.Farbe.weiss;
            slotLabel.m_Alligment = TextAnchor.MiddleCenter;
            slotLabel.m_Fontgr = 20;
            slotLabel.m_Pos = Positions[2];

            ueberschriftLabel = new Label();
            ueberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
            ueberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
            ueberschriftLabel.m_Fontgr = 24;
            ueberschriftLabel.m_Pos = Positions[3];

            for (int i = 0; i < 4; i++)
            {

                SponsorKarten[i] = new SponsorVisitenkarte();
                sponsorVerhandlungsSlot[i] = -1;

                if (i < 3)
                {
                    SponsorKarten[i].m_Pos = Positions[4 + i];
                }
                else
                {
                    // The fourth card takes the vertical place of rectangle 6 but the horizontal
                    // span of rectangle 5. Setting x moves the rect and keeps its width, then
                    // setting xMax fixes the right edge.
                    Rect aktPos = Positions[6];
                    aktPos.x = Positions[5].x;
                    aktPos.xMax = Positions[5].xMax;
                    SponsorKarten[i].m_Pos = aktPos;
                }

            }

            SetTexte();
        }


        public void SetTexte()
        {
            ueberschriftLabel.m_Text = Sprache.Text(381);

            // Game.currentPlayer is one-based here, hence the minus one when indexing nutzer.
            slotLabel.m_Text = Sprache.Text(382) + ": " + Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getFreieSponsorvertragSlots();

            int countSponsoren;
            // At most the first four negotiations are examined, matching the four cards.
            if ((countSponsoren = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.countSponsorverhandlungen()) > 4)
            {
                countSponsoren = 4;
            }

            gefundeneAngebote = 0;

            for (int i = 0; i < 4; i++)
            {
                sponsorVerhandlungsSlot[i] = -1;
            }

            // Example: if negotiations 0 and 2 are active and 1 is not, cards 0 and 1 get slots 0
            // and 2, and gefundeneAngebote ends at 2.
            for (int i = 0; i < countSponsoren; i++)
            {
                Sponsorverhandlung sponsorverhandlung = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getSponsorverhandlung(i);

                Sponsor sponsor = ((Sponsorvertrag)sponsorverhandlung.getVertragspartnerZielvertrag()).m_Sponsor;

                // Only negotiations in aktiv status get a card, so cards fill in
                // order with no gaps and gefundeneAngebote counts them.
                if (sponsorverhandlung.getStatus() == Verhandlung.Verhandlungsstatus.aktiv)
                {
                    SponsorKarten[gefundeneAngebote].m_Portrait = sponsor.GetBMP();
                    SponsorKarten[gefundeneAngebote].m_infoLabel.m_Text = sponsor.getInfoString(true) + "\n\n" +
                                                                            Sprache.Text(383) + ": " + sponsorverhandlung.getVertragsGehaltString() + "\n" +
                                                                            Sprache.Text(340) + ": " + sponsorverhandlung.getVertragsLaufzeitString() + "\n" +
                                                                            sponsorverhandlung.getVertragsTerminzeitString() + "\n" +
                                                                            sponsorverhandlung.getVertragsSocialMediaString();
                    SponsorKarten[gefundeneAngebote].m_namensLabel.m_Text = sponsor.m_Name;
                    sponsorVerhandlungsSlot[gefundeneAngebote] = i;

                    gefundeneAngebote++;
                }
            }

        }

        public void Paint()
        {
            if (guiToken == null)
            {
                guiToken = GUI_Token.instance;
            }

            if (!verhandlungAktiv)
            {

                GUI.DrawTexture(Positions[0], guiToken.m_SponsorAngebotsHintergrund);
                ueberschriftLabel.Paint();
                slotLabel.Paint();

                for(int i = 0; i < gefundeneAngebote; i++)
                {
                    // A click translates the card index back to the negotiation index before the
                    // negotiation is started.
                    if (SponsorKarten[i].Paint(1))
                    {
                        selectedSponsor = sponsorVerhandlungsSlot[i];
                        KlickEvent(1);
                    }
                }

                if (beendenButton.Paint())
                {
                    KlickEvent(2);
                    return;
                }


            }
            else
            {
                PaintVerhandlungsSchirm();
            }

        }


        void PaintVerhandlungsSchirm()
        {
            sponsorVerhandlungsSchirm.Paint();

            Nutzer currentNutzer = Game.nutzer[Game.currentPlayer - 1];

            // Any status other than these three leaves verhandlungAktiv set, so the negotiation
            // screen keeps drawing on the next frame.
            switch (sponsorVerhandlungsSchirm.getStatus())
            {
                case Enums.VerhandlungsSchirmStatus.unterbrochen:
                case Enums.VerhandlungsSchirmStatus.gescheitert:

                    verhandlungAktiv = false;

                    SetTexte();
                    break;

                case Enums.VerhandlungsSchirmStatus.abschluss:

                    verhandlungAktiv = false;

                    SetTexte();
                    // After a deal the offers are reset first, then KlickEvent(2) closes the
                    // sponsor screen.
                    currentNutzer.m_Verhandlungen.sponsorAngeboteZuruecksetzen();
                    KlickEvent(2);

                    break;
            }

        }


        void KlickEvent(int welches)
        {

            // Clicks are ignored while a pop-up blocks the office or the general pop-up is open.
            // This guard also applies to the close call that follows a completed negotiation.
            if (grafik.PopUpBlocker() || Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Allgemein)
                return;

            Nutzer currentNutzer = Game.nutzer[Game.currentPlayer - 1];

            switch (welches)
            {

                case 0: SetTexte(); break;

                case 1:
                    //Verhandlung Starten 
                    sponsorVerhandlungsSchirm = SponsorVerhandlungsSchirm.GetInstance();
                    sponsorVerhandlungsSchirm.InitSchirm(Game.nutzer[Game.currentPlayer - 1], Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getSponsorverhandlung(selectedSponsor));
                    //Verhandlung sekundenreceiver
                    Invoker.getInstance().registerSekundenReceiver(Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getSponsorverhandlung(selectedSponsor));

                    Grafik_Buero.currentBereich = Grafik_Buero.Schirme.SponsorVerhandlung;

                    verhandlungAktiv = true;
                    break;

                case 2:
                    // Closing returns the office to no sub-area, repaints it, unblocks main-screen
                    // input, clears the pop-up state and rechecks workspace visibility.
                    Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                    Grafik_Buero.instance.RePaint();
                    Main_Grafik.BlockMainScreenInput = false;
                    Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                    WorkSpaceVisibilityController.getInstance().CheckVisibility(true);
                    break;
            }

        }
        public static void LoadPositons()
        {            
            // The CSV path is resolved from the parent folder of Application.dataPath into
            // welt/Layout.
            instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/SponsorLetter.csv");
        }


}
