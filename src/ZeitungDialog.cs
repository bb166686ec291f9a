/*
 * Runs the newspaper popup as one shared instance that can show a season-start, a season-end or a
 * match-day paper. GetInstance and ResetInstance choose the mode, fetch the matching sub-page
 * singleton and lay out the frame and buttons. Each Paint call then draws the mode's background,
 * the sub-page and its navigation buttons. Button presses go through KlickEvent, which moves the
 * static page counter seite, closes the popup and moves on the game's week or day state, or
 * rebuilds the match paper for the current player. Layout comes from the static Positions table,
 * which LoadPositons reloads from a CSV file.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ZeitungDialog : PopDialog
{ 
    /// <summary>
    /// This clears the flag declared on PopDialog. ZeitungDialog.PopUpSichtbar, used elsewhere in
    /// this class, names the static field this class declares itself, which hides the inherited
    /// one.
    /// </summary>
    public ZeitungDialog()
    {
        PopDialog.PopUpSichtbar = false;
    }

    /// <summary>
    /// Switches the shared paper to mode welches and prepares the matching sub-page. With no
    /// instance, it goes through GetInstance, which calls back into this method once the instance
    /// is stored, so on that path the sub-page is fetched and set up twice. Only the field for the
    /// chosen mode is assigned here.
    /// </summary>
    public static void ResetInstance(Enums.ZeitungMenue welches){
        if (instance == null){
            GetInstance(welches);
        }
        instance.ButtonSelektiert = welches;
        ZeitungDialog.PopUpSichtbar = false;
        switch (instance.ButtonSelektiert){
           case Enums.ZeitungMenue.SaisonAnfang :  instance.dSaisonAnfang = ZeitungDialog_Saisoanfang.GetInstance();
                                                instance.dSaisonAnfang.SetSchirm();
         
                                                break;  
           case  Enums.ZeitungMenue.SaisonendeZeitung:   instance.dSaison = ZeitungDialog_Saison.GetInstance();
                                                        // Of the three modes, only the season-end page gets
                                                        // Aufruf, and it is called before that page's
                                                        // SetSchirm.
                                                        instance.dSaison.Aufruf();
                                                  instance.dSaison.SetSchirm();
                                                  break; 
           case Enums.ZeitungMenue.SpielZeitung:  instance.dSpiel = ZeitungDialog_Spiel.GetInstance();
                                                instance.dSpiel.SetSchirm();
                                              
                                                break;  
        } 
    }


    public static ZeitungDialog GetInstance(Enums.ZeitungMenue welches)
    {
        if (ZeitungDialog.instance == null)
        {
            // The instance is stored before ResetInstance runs. ResetInstance tests instance for
            // null, so storing it later would make the two methods call each other without end.
            ZeitungDialog.instance = new ZeitungDialog();
            ZeitungDialog.ResetInstance(welches);
          
            ZeitungDialog.instance.CheckInEvents();
            ZeitungDialog.instance.SetSchirm();
            ZeitungDialog.PopUpSichtbar = false;

        }
     
        // The display flags are cleared on every call, for a new or a reused instance alike.
        ZeitungDialog.instance.mit_Portrait = false;
        ZeitungDialog.instance.mit_HUD = false;
        ZeitungDialog.instance.mit_WeiterButton = false;
        ZeitungDialog.instance.mit_Verein = false;
        ZeitungDialog.instance.mit_QuickMenue = false;
        ZeitungDialog.instance.mitIconMenue = false;
        ZeitungDialog.instance.mit_Logo = false;
        return ZeitungDialog.instance;
    }

    public override void SetSchirm()
    {
        this.BG = this.guiToken.Popup[10];
        // SetPos receives the edges of layout entry 0, as xMin, yMin, xMax and yMax cast to int.
        this.SetPos((int)ZeitungDialog.Positions[0].xMin, (int)ZeitungDialog.Positions[0].yMin, (int)ZeitungDialog.Positions[0].xMax, (int)ZeitungDialog.Positions[0].yMax);
        this.InitButtons();
        this.SetTexte();
    }







    /// <summary>
    /// Buttons and their images are created only once, but their positions are copied from
    /// Positions on every call, so a SetSchirm after LoadPositons moves them to the reloaded
    /// layout. Image index 0 serves both exit buttons, 1 the forward button and 2 the back button.
    /// </summary>
    private void InitButtons()
    {
        if (this.ExitButton == null)
        {
            this.ExitButton = new Bildbutton();
            this.ExitButton.m_Bild = this.guiToken.zeitungButton[0];
            this.ExitButton.m_Bild_h = this.guiToken.zeitungButtonHover[0];
        }
        this.ExitButton.m_Pos = ZeitungDialog.Positions[1];
        if (this.exitButtonSpielzeitung == null)
        {
            this.exitButtonSpielzeitung = new Bildbutton();
            this.exitButtonSpielzeitung.m_Bild = this.guiToken.zeitungButton[0];
            this.exitButtonSpielzeitung.m_Bild_h = this.guiToken.zeitungButtonHover[0];
        }
        this.exitButtonSpielzeitung.m_Pos = ZeitungDialog.Positions[13];
        if (this.vorButton == null)
        {
            this.vorButton = new Bildbutton();
            this.vorButton.m_Bild = this.guiToken.zeitungButton[1];
            this.vorButton.m_Bild_h =this.guiToken.zeitungButtonHover[1];
        }
        this.vorButton.m_Pos = ZeitungDialog.Positions[14];
        if (this.zurueckButton == null)
        {
            this.zurueckButton = new Bildbutton();
            this.zurueckButton.m_Bild = this.guiToken.zeitungButton[2];
            this.zurueckButton.m_Bild_h = this.guiToken.zeitungButtonHover[2];
        }
        this.zurueckButton.m_Pos = ZeitungDialog.Positions[15];
    }

    private void SetTexte()
    {
    }

    public override bool Paint()
    {
        // Drawing runs in this order: transform matrix, mode background, the base class's
        // PaintScreen, then the mode's page and buttons.
        GUI_Token.PMatrix(true);
        this.PaintStretchBG();
        this.PaintScreen();
        this.PaintMainScreen(this.ButtonSelektiert);
     
     
        return false;
    }

    /// <summary>
    /// Draws the sub-page for welcher and its buttons. Presses go to KlickEvent 8 to close, 2 for
    /// the next page and 3 for the previous page. seite decides which navigation buttons appear:
    /// page 0 gets forward only, page 1 gets both and page 2 gets back only. Paging this way keeps
    /// seite between 0 and 2. For keines, no case matches and nothing is drawn.
    /// </summary>
    public void PaintMainScreen(Enums.ZeitungMenue welcher)
    {
        switch (welcher)
        {

            case Enums.ZeitungMenue.SaisonAnfang :
                                                dSaisonAnfang.Paint();
                                                if (this.ExitButton.Paint())
                                                {
                                                    this.KlickEvent(8);
                                                }
                                                break;
            case Enums.ZeitungMenue.SaisonendeZeitung:
                                                        this.dSaison.Paint();
                                              
                                                         if (this.exitButtonSpielzeitung.Paint())
                                                        {
                                                        this.KlickEvent(8);
                                                        }


                                                         switch (ZeitungDialog.seite){
                                                            case 0:                             
                                                                        if (this.vorButton.Paint())
                                                                       {
                                                                           // While Left Shift is held, the forward button is
                                                                           // still drawn on the first page but its click is
                                                                           // ignored.
                                                                           if (!Input.GetKey(KeyCode.LeftShift))
                                                                            KlickEvent(2);
                                                                       }
                                                                       break;
                                                           case 1:
                                                                       if (this.vorButton.Paint())
                                                                       {
                                                                             KlickEvent(2);
                                                                       }
                                                                       if (this.zurueckButton.Paint())
                                                                       {
                                                                             KlickEvent(3);
                                                                       }

                                                                       break;
                                                            case 2:
                                                                       if (this.zurueckButton.Paint())
                                                                       {
                                                                             KlickEvent(3);
                                                                       }
                                                                       break;
                                                          }
                                                         break;


            case Enums.ZeitungMenue.SpielZeitung:
                                                     this.dSpiel.Paint();
                                                         if (this.exitButtonSpielzeitung.Paint())
                                                        {
                                                        this.KlickEvent(8);
                                                        }


                                                         switch(ZeitungDialog.seite){
                                                            case 0:                             
                                                                        if (this.vorButton.Paint())
                                                                       {
                                                                           if (!Input.GetKey(KeyCode.LeftShift))
                                                                                KlickEvent(2);
                                                                       }
                                                                       break;
                                                           case 1:
                                                                       // The && short-circuits. When vorButtonAnzeigen
                                                                       // returns false, the forward button on page 1 is
                                                                       // neither drawn nor clickable, so page 2 cannot be
                                                                       // reached for that match.
                                                                       if ((this.vorButtonAnzeigen())&&(this.vorButton.Paint()))
                                                                       {
                                                                             KlickEvent(2);
                                                                       }
                                                                       if (this.zurueckButton.Paint())
                                                                       {
                                                                             KlickEvent(3);
                                                                       }

                                                                       break;
                                                            case 2:
                                                                       if (this.zurueckButton.Paint())
                                                                       {
                                                                             KlickEvent(3);
                                                                       }
                                                                       break;
                                                          }
                                                         break;
           
        } 

    }

    /// <summary>
    /// Picks the background for each mode. Season start draws popup image 12 at entry 61. Season
    /// end uses zeitungBG entries 3 to 5 and the match paper uses entries 0 to 2, both chosen by
    /// seite. For example, seite 1 draws entry 4 for season end and entry 1 for a match. The seite
    /// &lt; 3 checks keep the index inside those ranges.
    /// </summary>
    public override void PaintStretchBG(){
         switch(this.ButtonSelektiert){
            case Enums.ZeitungMenue.SaisonAnfang:
                                           GUI.DrawTexture(ZeitungDialog.Positions[61], this.guiToken.Popup[12]); 
                                           break;
            case Enums.ZeitungMenue.SaisonendeZeitung:
                                          if (ZeitungDialog.seite < 3){
                                            GUI.DrawTexture(ZeitungDialog.Positions[60], GUI_Token.instance.zeitungsPoolToken.getFrontPagePicture());
                                            GUI.DrawTexture(ZeitungDialog.Positions[0], GUI_Token.instance.zeitungBG[ZeitungDialog.seite + 3]); 
                                          }
                                          break;
                                           
            case Enums.ZeitungMenue.SpielZeitung:
                        if (ZeitungDialog.seite < 3){
                           GUI.DrawTexture(ZeitungDialog.Positions[0], GUI_Token.instance.zeitungBG[ZeitungDialog.seite]); 
                       }
                       break;                                   
 

        }

    }



    /// <summary>
    /// Codes 2 and 3 reload the layout and move one page, 8 closes the popup and finishes the
    /// current mode, and 9 rebuilds the match paper. Codes 0 and 1 do nothing.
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
                // Positions is replaced before the page changes. The backgrounds read it every
                // frame, so they follow at once, while the buttons keep their copied rectangles
                // until InitButtons runs again.
                LoadPositons();
                ZeitungDialog.seite += 1;
                break;
            case 3:
                LoadPositons();
                ZeitungDialog.seite -= 1;
                break;
            case 8:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                // The day state is read here, before the SpielZeitung branch below calls
                // SpieltagZeitungWeiter and moves the state machine on.
                if (Main.instance.GetSpielewelt().weltKalender.weekStateMachine.m_WeltTagStatemachine.getState ()== WeltTagStatemachine.WeltTagState.Spieltagszeitung)
                {
                    Game.getcurrentPlayer().ZeitungGesehen = true;
                }
                // Closing does something different per mode: season end sets SaisonendeVorbei on
                // the week state machine, season start calls Main.Transfers, and the match paper
                // advances the day state machine and refreshes ZeitungDialog_Spiel's labels.
                switch (this.ButtonSelektiert)
                {
                    case Enums.ZeitungMenue.SaisonendeZeitung :  Main.instance.GetSpielewelt().weltKalender.weekStateMachine.SaisonendeVorbei = true;
                                                              break;
                    case Enums.ZeitungMenue.SaisonAnfang :   Main.Transfers();
                                                             break;
                    case  Enums.ZeitungMenue.SpielZeitung: Main.instance.GetSpielewelt().weltKalender.weekStateMachine.m_WeltTagStatemachine.SpieltagZeitungWeiter();
                                                            ZeitungDialog_Spiel.GetInstance().SetLabels();
                                                          break;
                }
                break;
            case 9:
                break;

        }

        // Every code except 9 returns here, so the preparation below runs only for 9.
        if (welches != 9)
        {
            return;
        }

        Nutzer nutzer = null;
        nutzer = Game.getcurrentPlayer();
        // With no cup match stored, the paper is built from the league match of letzterSpieltag;
        // otherwise it is built from the stored cup match. Both paths then pass the current player
        // to ZeitungDialog_Spiel.PrepareZeitung.
        if (nutzer.nutzerZeitung.dPokalSpiel == null) {
            LigaSpiel ls = nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getLigaSpiel(nutzer.nutzerZeitung.letzterSpieltag);
            nutzer.nutzerZeitung.PrepareZeitungLiga(ls, nutzer, nutzer.nutzerZeitung.letzterSpieltag);
            ZeitungDialog_Spiel.GetInstance().PrepareZeitung(Game.getcurrentPlayer());
        }
        else {
            PokalSpiel ps = nutzer.nutzerZeitung.dPokalSpiel;
            nutzer.nutzerZeitung.PrepareZeitungPokal(ps, nutzer, nutzer.nutzerZeitung.letzterSpieltag);
            ZeitungDialog_Spiel.GetInstance().PrepareZeitung(Game.getcurrentPlayer());
        }
    }

    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(ZeitungDialog.RePaint);
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(ZeitungDialog.RePaint);
    }

    public static void RePaint()
    {
        // Rebuilds through GetInstance with the current mode. It reads instance without a null
        // check, so an instance must exist; the handler is hooked up only from CheckInEvents on an
        // existing instance.
        ZeitungDialog.GetInstance(ZeitungDialog.instance.ButtonSelektiert);
    }
    // falls .csv verwendet wird
    public static void LoadPositons() {
        // The file sits one folder above Application.dataPath, under welt/Layout. The result
        // replaces the whole array, so its length is whatever PosReader returns, not the 180 of
        // the initializer.
        ZeitungDialog.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/ZeitungDialog.csv");
    }

    /// <summary>
    /// Decides whether page 1 of the match paper shows the forward button. Type 1 always allows it.
    /// Type 2 looks up the cup match for letzterSpieltag: a missing match or cup gives false, the
    /// cup types listed below give false, and any other cup type gives true. For example, type 3
    /// shows the button and type 8 hides it. Any other letzterSpieltagTyp gives false.
    /// </summary>
    public bool vorButtonAnzeigen(){
        if (Game.getcurrentPlayer().nutzerZeitung.m_letzterSpieltagTyp == 1){
            return true;
    }
        if (Game.getcurrentPlayer().nutzerZeitung.m_letzterSpieltagTyp == 2){
              
             
            int spieltagnr = Game.getcurrentPlayer().nutzerZeitung.letzterSpieltag;
            PokalSpiel ps = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(spieltagnr);
            if ((ps != null)&&(ps.pPokal != null)){
                  
                switch (ps.pPokal.m_Pokaltyp)
                {
                    case 2:
                    case 4:
                    case 8:
                    case 9:
                    case 11:
                    case 12:
                    case 13:
                    case 15:
                    case 16:
                        return false;
                }   
               return true;   
           }
         }
        return false;
    }



    public static ZeitungDialog instance = null;

    /// <summary>
    /// Layout rectangles read by fixed index in this dialog and its sub-pages. Until LoadPositons
    /// runs, each entry is a default Rect.
    /// </summary>
    public static Rect[] Positions = new Rect[180];

    public static bool PopUpSichtbar = false;

    /// <summary>
    /// Current page of the paged papers. It is static, so all modes share it, and only KlickEvent 2
    /// and 3 change it in this class.
    /// </summary>
    public static int seite = 0;



   

    public Bildbutton ExitButton;

    public Bildbutton exitButtonSpielzeitung;

    public Bildbutton vorButton;

    public Bildbutton zurueckButton;

    /// <summary>
    /// ResetInstance assigns only the sub-page field for the current mode, and PaintMainScreen uses
    /// only that one.
    /// </summary>
    public ZeitungDialog_Saison dSaison;

     public ZeitungDialog_Saisoanfang dSaisonAnfang;

     public ZeitungDialog_Spiel dSpiel;

     /// <summary>
     /// Starts as keines, for which neither PaintMainScreen nor PaintStretchBG draws anything,
     /// until ResetInstance sets a real mode.
     /// </summary>
     private Enums.ZeitungMenue ButtonSelektiert = Enums.ZeitungMenue.keines;
}
