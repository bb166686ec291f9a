/*
 * Hosts six tabs (AufstellungsDialog, Kader, Gegner, Erfolge, Uebersicht and MannschaftsratSchirm)
 * behind a horizontal button menu. GetInstance keeps one shared container and stores the
 * sub-dialog singletons in static fields, refreshing most of them on every call. The
 * AufstellungsDialog is fetched and prepared only on first creation. Each frame Paint draws the
 * menu; a click stores the tab index in ButtonSelektiert and calls KlickEvent to prepare that
 * sub-dialog, and PaintMainScreen draws the selected one.
 */
using UnityEngine;

    public class VereinDialog_Eigene : PopDialog
    {
        private static VereinDialog_Eigene instance;

        public Label BoxU;
        public Button_Menue UnterNaviHori;
        /// <summary>
        /// Tab index 0–5 drawn by PaintMainScreen; it also indexes UnterNaviHori.button in
        /// PaintNavi, so it must stay below 6.
        /// </summary>
        public int ButtonSelektiert;
        /// <summary>
        /// Static, so every container instance shares the same sub-dialog references.
        /// </summary>
        private static VereinDialog_Eigene_Uebersicht dUebersicht;
        private static AufstellungsDialog dAufstellung;
        private static VereinDialog_Eigene_Kader dKader;
        
        private static VereinDialog_Eigene_Gegner dGegner;
        private static VereinDialog_Eigene_Erfolge dErfolge;

        private static MannschaftsratSchirm mannschaftsratDialog;


        /// <summary>
        /// Clears the shared container and the singletons of dUebersicht, dKader and dGegner; the
        /// other sub-dialogs are not touched here.
        /// </summary>
        public void Nullstellen()
        {
            instance = null;
            if (dUebersicht != null)
                dUebersicht.Nullstellen();
            if (dKader != null)
                dKader.Nullstellen();
            if (dGegner != null)
                dGegner.Nullstellen();
        }
        public static VereinDialog_Eigene GetInstance()
        {
            if (instance == null)
            {
                instance = new VereinDialog_Eigene();
                dUebersicht = VereinDialog_Eigene_Uebersicht.GetInstance();

                dAufstellung = AufstellungsDialog.GetInstance();
                // The lineup dialog is prepared once here; later calls reuse it and only reset its
                // wahlFarbe below.
                dAufstellung.PrepareAufstellung(false,1);

                dKader = VereinDialog_Eigene_Kader.GetInstance();
                dGegner = VereinDialog_Eigene_Gegner.GetInstance();
                dErfolge = VereinDialog_Eigene_Erfolge.GetInstance();
                mannschaftsratDialog = MannschaftsratSchirm.GetInstance();
                instance.CheckInEvents();
                instance.SetSchirm();
            }
            else
            {
                dUebersicht = VereinDialog_Eigene_Uebersicht.GetInstance();
                dKader = VereinDialog_Eigene_Kader.GetInstance();
                dGegner = VereinDialog_Eigene_Gegner.GetInstance();
                dErfolge = VereinDialog_Eigene_Erfolge.GetInstance();
                mannschaftsratDialog = MannschaftsratSchirm.GetInstance();
                // SetSchirm sets the texts again; both calls rely on BoxU and UnterNaviHori
                // existing from the first creation.
                instance.SetTexte();
                instance.SetSchirm();
            }

            dAufstellung.wahlFarbe = Enums.Farbe.weiss;

            instance.mit_Portrait = false;
            instance.mit_HUD = instance.mit_WeiterButton = instance.mit_Verein = instance.mit_QuickMenue = instance.mitIconMenue = instance.mit_Logo = false;

            return instance;
        }
        public override void SetSchirm()
        {
            if (BoxU == null)
            {
                BoxU = new Label();
            }
            BoxU.m_Pos = PositionHolder.VereinDialogPos[4];
            BoxU.m_Alligment = TextAnchor.MiddleCenter;
            BoxU.m_Farbe = Enums.Farbe.weiss;
            BoxU.m_Fontgr = 18;

            if (UnterNaviHori == null)
            {
                // Created once with six buttons, which SetTexte addresses by index 0–5.
                UnterNaviHori = new Button_Menue(6, false);
                //Menge der Buttons je Zeile 
                UnterNaviHori.m_AnzahlButtons = 6;
            }
            UnterNaviHori.m_Startpos = PositionHolder.VereinDialogPos[5];
            UnterNaviHori.m_ButtonTyp = 25;
            UnterNaviHori.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
            // The spacing is the width of VereinDialogPos[5] plus one, so a width of 120 gives
            // 121.
            UnterNaviHori.m_Abstand = (int)PositionHolder.VereinDialogPos[5].width;
            UnterNaviHori.m_Abstand += 1;
            UnterNaviHori.m_Fontgr = 18;
            UnterNaviHori.StartB();
            // A negative m_Sel after StartB is clamped to 0, the first tab.
            if (UnterNaviHori.m_Sel < 0) UnterNaviHori.m_Sel = 0;
            UnterNaviHori.m_Selector = true;

            SetTexte();
        }

        private void SetTexte()
        {
            BoxU.m_Text = "";
            
            UnterNaviHori.button[0].m_Text = Sprache.Text(573);
            UnterNaviHori.button[0].m_Ebene = 1;
            
            UnterNaviHori.button[1].m_Text = Sprache.Text(574);
            UnterNaviHori.button[1].m_Ebene = 1;
            
            UnterNaviHori.button[2].m_Text = Sprache.Text(1566);
            UnterNaviHori.button[2].m_Ebene = 1;

            UnterNaviHori.button[3].m_Text = Sprache.Text(1567);
            UnterNaviHori.button[3].m_Ebene = 1;
            
            UnterNaviHori.button[4].m_Text = Sprache.Text(575);
            UnterNaviHori.button[4].m_Ebene = 1;
            
            UnterNaviHori.button[5].m_Text = Sprache.Text(576);
            UnterNaviHori.button[5].m_Ebene = 1;
        }


        public override bool Paint()
        {

            // Position is reapplied every frame; the box text is always empty.
            BoxU.m_Pos = PositionHolder.VereinDialogPos[4];
            BoxU.Paint();
            PaintNavi();
            PaintMainScreen(ButtonSelektiert);
            return false;

        }

        public void PaintMainScreen(int welcher)
        {
            switch (welcher)
            {
                case 0:
                    // In the werte mode of the lineup dialog, an extra background from
                    // WimpelBoxen[3] is drawn behind it first.
                    if (dAufstellung.aktModus == AufstellungsDialog.anzeigeModus.werte)
                    {
                        GUI.DrawTexture(PositionHolder.VereinDialogPos[7], guiToken.WimpelBoxen[3]);
                    }
                    dAufstellung.Paint();
                    break;

                case 1:
                    dKader.Paint();
                    break;

                case 2:
                    dGegner.Paint();
                    break;

                case 3:
                    dErfolge.Paint();
                    break;

                case 4:
                    dUebersicht.Paint();
                    break;

                case 5:
                    mannschaftsratDialog.Paint();
                    break;

            }
        }

        public void PaintNavi()
        {
            // The menu returns the clicked index, or a negative value when nothing was clicked in
            // this frame.
            int rueckg = UnterNaviHori.Paint();
            if (rueckg >= 0)
            {
                ButtonSelektiert = rueckg;
                KlickEvent(rueckg);
            }
            Rect darstellung = UnterNaviHori.button[ButtonSelektiert].m_Pos;
        }

        public override void KlickEvent(int welches)
        {

            // Ids 0–5 prepare the sub-dialog of the matching tab before it is painted; id 8 closes
            // the popup.
            switch (welches)
            {
                case 0:
                    dAufstellung.SetSchirm();
                    break;

                case 1:
                    dKader.SetSchirm();
                    break;

                case 2:
                    dGegner.Aufruf();
                    dGegner.SetSchirm();
                    break;

                case 3:
                    // dErfolge and dUebersicht are pointed at the current player's club before
                    // their layout is rebuilt.
                    dErfolge.m_Verein = Game.getcurrentPlayer().m_SpielVerein;
                    dErfolge.SetSchirm();
                    break;

                case 4:
                    dUebersicht.m_Verein = Game.getcurrentPlayer().m_SpielVerein;
                    dUebersicht.SetSchirm();
                    break;

                case 5:
                    // The council dialog is switched to its club mode before being prepared.
                    mannschaftsratDialog.m_ratModus = MannschaftsratSchirm.mannschaftsratmodus.verein;
                    mannschaftsratDialog.PrepareMannschaftsrat(false);
                    break;

                case 8:
                    Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                    break;
            }
        }

        public void CheckInEvents()
        {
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
    }
