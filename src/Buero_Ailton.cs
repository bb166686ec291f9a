/*
 * Builds and runs an office screen that lists 30 paid advice entries from the player's data as a
 * vertical button menu, with a close button and two heading labels. GetInstance creates the single
 * instance and calls SetSchirm, which sets up the menu, loads layout rectangles from a CSV file
 * and then builds the remaining widgets and texts. Paint draws the screen each GUI pass and turns
 * clicks into event numbers for KlickEvent: 2 closes the screen, and 3 to 32 buy entry 0 to 29. A
 * purchase opens a video popup, and while that popup is active Paint and KlickEvent both return at
 * once.
 */
using UnityEngine;
using UnityEngine.UI;

public class Buero_Ailton : Schirm {
    private static Buero_Ailton instance;
    /// <summary>
    /// Layout rectangles addressed by slot: 1 close button, 2 and 3 background textures, 4 and 5
    /// headings, 6 onward menu buttons. LoadPositons replaces the whole array with the CSV result.
    /// </summary>
    public Rect[] Positions = new Rect[60];
    private Label[] Ueber = new Label[2];
    private Button beendenButton;
    private int selectedSponsor;
    private Grafik_Buero grafik;
    private Button_DualMenue bMenue;


    /// <summary>
    /// Lazily creates the shared instance and sets it up once; later calls return the same object.
    /// </summary>
    public static Buero_Ailton GetInstance() {
        if (instance == null) {
            instance = new Buero_Ailton();
            instance.SetSchirm();
        }
        return instance;
    }

    public void SetSchirm() 
    {
        if(guiToken==null)
            guiToken=GUI_Token.instance; //erst in SetSchirm() laden weil verwendeter Code es zum Laden in Awake nutzt

        if (grafik == null) 
        {
            grafik = Grafik_Buero.GetInstance();
        }

        // Menu size; it has to match the 30 entries that SetTexte reads from m_AiltonRat and the
        // event range 3 to 32 in KlickEvent.
        var anzahl = 30;

        if (bMenue == null) 
        {
            bMenue = new Button_DualMenue(anzahl);
        }

        bMenue.m_Startpos = Positions[6];
        bMenue.m_Fontgr = 16;
        bMenue.m_Abstand = 40;
        bMenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        bMenue.m_Selector = true;
        bMenue.m_Sel = 0;
        bMenue.m_Ebene = 1;
        bMenue.m_ButtonTyp = 0;
        bMenue.StartB();

        // Button i takes slot i+6, so the 30 buttons use slots 6 through 35.
        for (int i = 0; i < anzahl; i++) 
        {
            bMenue.button[i].m_Pos = Positions[i + 6];
            bMenue.button[i].m_Typ = 0;
        }

        // LoadPositons must run before InitButtons, which reads the close button and heading
        // rectangles from the array it loads.
        LoadPositons();

        InitButtons();
    }

    private void InitButtons() 
    {
        if(guiToken==null) guiToken=GUI_Token.instance; //erst in SetSchirm() laden weil verwendeter Code es zum Laden in Awake nutzt

        beendenButton=new Button();
        beendenButton.m_Ebene=1;
        beendenButton.m_Typ=15;
        beendenButton.m_Pos=Positions[1];
        beendenButton.m_Fontgr=20;
        beendenButton.m_Text=Sprache.Text(19);

        Ueber[0]=new Label();
        Ueber[0].m_Farbe=Enums.Farbe.schwarz;
        Ueber[0].m_Alligment=TextAnchor.MiddleLeft;
        Ueber[0].m_Fontgr=33;
        Ueber[0].m_Pos=Positions[4];
        Ueber[1]=new Label();
        Ueber[1].m_Farbe=Enums.Farbe.weiss;
        Ueber[1].m_Alligment=TextAnchor.MiddleLeft;
        Ueber[1].m_Fontgr=18;
        Ueber[1].m_Pos=Positions[5];

        SetTexte();
    }

    public void SetTexte() 
    {
        Ueber[0].m_Text=Sprache.Text(169);
        Ueber[1].m_Text=Sprache.Text(170);
        mit_HUD=false;

        for (int x = 0; x < 30; x++) 
        {
            // The cost is formatted with HF.FormatGTZ and then gets a euro sign appended.
            bMenue.button[x].m_Text = Game.getNutzer().m_AiltonRat[x].m_Text;
            uint i = Game.getNutzer().m_AiltonRat[x].m_Kosten;
            bMenue.button[x].m_Text2 = HF.FormatGTZ(i, 0, false);
            bMenue.button[x].m_Text2 += "€";

            // An entry with a time lock above zero is disabled, so Paint ignores clicks on it
            // until SetTexte runs again with the lock at zero.
            if (Game.getNutzer().m_AiltonRat[x].m_Zeitsperre > 0) bMenue.button[x].m_aktiviert = false;

            else bMenue.button[x].m_aktiviert = true;
        }
    }

    public void Paint() {
        mit_HUD=false;

        if(grafik.PopUpBlocker()==true)
            return;

        if(guiToken==null)
            guiToken=GUI_Token.instance; //erst in Paint() laden weil verwendeter Code es zum Laden in Awake nutzt
        // While the purchase video plays, nothing of this screen is drawn and no click is handled.
        if(Main_Grafik.instance.currentPopSchirm==Main_Grafik.PopSchirme.Video)
            return;

        // Slot 3 is drawn first and slot 2 over it; IMGUI draws in call order.
        GUI.DrawTexture(Positions[3], GUI_Token.instance.BGSeite[21]);
        GUI.DrawTexture(Positions[2], GUI_Token.instance.BGSeite[20]);
        if(beendenButton.Paint()) KlickEvent(2);

        for (int i = 0; i < Ueber.Length; i++) {
            Ueber[i].Paint();
        }

        // bMenue.Paint returns the clicked index or -1; index j becomes event 3+j, so button 0
        // gives event 3 and reads m_AiltonRat[0].
        int j = bMenue.Paint();
        if (j != -1 && bMenue.button[j].m_aktiviert) KlickEvent(3 + j);
    }

    /// <summary>
    /// Handles event numbers from Paint; it repeats the popup and video checks, so any call made
    /// while a popup is open does nothing.
    /// </summary>
    private void KlickEvent(int welches)
    {
        if(grafik.PopUpBlocker()==true || Main_Grafik.instance.currentPopSchirm==Main_Grafik.PopSchirme.Video)
            return;

        Nutzer n=Game.nutzer[Game.currentPlayer-1];

        switch(welches)
        {
            case 0: SetTexte(); break;
            case 1: break;
            // Closes the screen by switching back to the 3D view and clearing the office area, the
            // popup state and the input blocks.
            case 2: 
                Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BG3D);
                Grafik_Buero.currentBereich=Grafik_Buero.Schirme.Nichts;
                Grafik_Buero.instance.RePaint();
                Main_Grafik.BlockMainScreenInput = false;
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                WorkSpaceVisibilityController.getInstance().CheckVisibility(false);
                Main_Grafik.BlockMainScreenInput = false;
                Main_Grafik.BlockObjekteMenue = false;
                Grafik_Buero.currentBereich= Grafik_Buero.Schirme.Nichts;
                break;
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
            case 23: 
            case 24: 
            case 25: 
            case 26: 
            case 27: 
            case 28: 
            case 29: 
            case 30: 
            case 31: 
            case 32: 
                // Example: with an account of 500 and a cost of 800, only the short popup is shown
                // and no purchase starts.
                if(Game.getcurrentPlayer().m_Konto < Game.getcurrentPlayer().m_AiltonRat[welches-3].m_Kosten)
                {
                    Main_Grafik.ShowQuickPop(Sprache.Text(1429),Sprache.Text(1430),Main_Grafik.PopSchirme.Keiner);
                    break;
                }
                // Kauf 
                MusicPlayer.instance.MusikLautlos();
                Main_Grafik.instance.currentPopSchirm=Main_Grafik.PopSchirme.Video;
                Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Video);
                VideoDialog.GetInstance().m_ailtonRat=Game.getcurrentPlayer().m_AiltonRat[welches-3];
                VideoDialog.GetInstance().m_Titel.m_Text=Game.getcurrentPlayer().m_AiltonRat[welches-3].m_Text;
                VideoDialog.instance.StartVideo();
                break;
            default: break;
        }
    }

    //loadpositions
    public static void LoadPositons() {
		instance.Positions=PosReader.readPositions(Application.dataPath + "/../welt/Layout/AiltonScreen.csv");
    }
}
