/*
 * Runs the iPad popup. A top button bar selects one of the sub-dialogs Sympathie, Eigentum,
 * SocialMedia, Immobilienkauf or Kommunikation, and Paint draws the selected one. In tournament
 * mode the bar has two buttons, which map to Sympathie and Kommunikation. While the shared
 * PopUpSichtbar flag is true, the action popup is drawn over the sub-dialog. Layout rectangles are
 * read from a CSV into the static Positions array. The exit button resets the selection and closes
 * the popup screen.
 */
using UnityEngine;

public class iPadDialog : PopDialog
{


    private static iPadDialog instance = null;

    //Widgets
    public Button_Menue TopNavi;
    public Button ExitButton;

    public Enums.IPadmenu ButtonSelektiert;

    //Zustände	
    public static Rect[] Positions = new Rect[20];


    public iPadDialog_Eigentum dEigentum;
    public iPadDialog_SocialMedia dSocialMedia;

    private iPadDialog_Sympathie dSympathie;
    private iPadDialog_IKauf dIKauf;
    private iPadDialog_Komm dKomm;
    private iPadDialog_Aktion dAktion;

    /// <summary>
    /// Static so that iPadDialog_Aktion can clear it from its own exit button.
    /// </summary>
    public static bool PopUpSichtbar = false;


    public iPadDialog()
    {
        PopUpSichtbar = false;
    }

    #region Getter & Setter

    /// <summary>
    /// With no instance, GetInstance builds one first (and runs this method itself). The sub-dialog
    /// references are then fetched again and Sympathie is called up anew.
    /// </summary>
    public static void ResetInstance()
    {
        if (instance == null)
        {
            GetInstance();
        }
        PopUpSichtbar = false;

        instance.dSympathie = iPadDialog_Sympathie.GetInstance();
        instance.dEigentum = iPadDialog_Eigentum.GetInstance();
        instance.dSocialMedia = iPadDialog_SocialMedia.GetInstance();
        instance.dIKauf = iPadDialog_IKauf.GetInstance();
        instance.dKomm = iPadDialog_Komm.GetInstance();
        instance.dAktion = iPadDialog_Aktion.GetInstance();
        instance.dSympathie.Aufruf();

    }

    //Get an instance
    public static iPadDialog GetInstance()
    {
        if (instance == null)
        { 
            instance = new iPadDialog();
			
            // The sub-dialog references must be set before Paint dispatches to them.
            ResetInstance();
            instance.CheckInEvents();
            instance.SetSchirm();
            PopUpSichtbar = false;
        } 
			
        instance.mit_Portrait = false;
		instance.mit_HUD = false;
		instance.mit_WeiterButton = false;
		instance.mit_Verein = false;
		instance.mit_QuickMenue = false;
		instance.mitIconMenue= false;
        instance.mit_Logo = false;
        return instance;
    }

    //Positions and so on
    public override void SetSchirm()
    {
        // Positions is read from the CSV at the end of InitButtons, after SetPos here has taken
        // its values.
        BG = guiToken.Popup[7];
        this.SetPos((int)Positions[0].xMin,
                    (int)Positions[0].yMin,
                    (int)Positions[0].xMax,
                    (int)Positions[0].yMax);

        InitButtons();
        SetTexte();
    }

    private void InitButtons()
    { 
        if (TopNavi == null) {
            // The bar is created once with five buttons. Only its visible count changes between
            // full and tournament mode.
            TopNavi = new Button_Menue(5, false);
            TopNavi.m_AnzahlButtons = 5;
        }

        if (Game.IstTurnier()) {
            TopNavi.m_AnzahlButtons = 2;
        } else {
            TopNavi.m_AnzahlButtons = 5;
        }

        TopNavi.m_Startpos = Positions[1];
        TopNavi.m_ButtonTyp = 18;
        TopNavi.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
        // Button spacing is the width of Positions[1] plus 5.
        TopNavi.m_Abstand = (int)Positions[1].width; //Abstand der Buttons
        TopNavi.m_Abstand += 5;
        TopNavi.m_Fontgr = 18;

        TopNavi.StartB();
        // ButtonSelektiert is synced only when the bar had no selection yet.
        if (TopNavi.m_Sel < 0)
        {
            TopNavi.m_Sel = 0;
            ButtonSelektiert = (Enums.IPadmenu)TopNavi.m_Sel;
        }
		TopNavi.button[0].m_Typ = 19;
		TopNavi.button[0].m_Padding = 10;

        if (!Game.IstTurnier()) {
            TopNavi.button[1].m_Typ = 20;
            TopNavi.button[1].m_Padding = 10;
            TopNavi.button[2].m_Typ = 22;
            TopNavi.button[2].m_Padding = 10;
            TopNavi.button[3].m_Typ = 23;
            TopNavi.button[3].m_Padding = 10;
            TopNavi.button[4].m_Typ = 21;
            TopNavi.button[4].m_Padding = 10;
		    TopNavi.m_Selector = true;
        } else {
            // In tournament mode button 1 takes the type and, in SetTexte, the text that button 4
            // has in full mode.
            TopNavi.button[1].m_Typ = 21;
            TopNavi.button[1].m_Padding = 10;
            TopNavi.m_Selector = true;
        }


        if (ExitButton == null)
        {
            ExitButton = new Button();
            ExitButton.m_Typ = 18;
            ExitButton.m_Ebene = 1;
        }
        ExitButton.m_Pos = Positions[2];
        LoadPositons();
    }

    //Texte setzen
    private void SetTexte()
    {
        if (!Game.IstTurnier()) {
            TopNavi.button[0].m_Text = Sprache.Text(596) + " ";
            TopNavi.button[1].m_Text = Sprache.Text(183) + "  ";
            TopNavi.button[2].m_Text = Sprache.Text(679) + "  ";
            TopNavi.button[3].m_Text = Sprache.Text(680) + "  ";
            TopNavi.button[4].m_Text = Sprache.Text(681) + "  ";
        } else {
            TopNavi.button[0].m_Text = Sprache.Text(596) + " ";
            TopNavi.button[1].m_Text = Sprache.Text(681) + "  ";
        }
    }

    #endregion

    #region Paint & Events

    //Zeichnen
    public override bool Paint()
    {
        // The popup is drawn last, over the sub-dialog, and PaintMainScreen runs after
        // PaintTopNavi so a click in this frame shows at once.
        GUI_Token.PMatrix(true);
        PaintStretchBG();
        PaintScreen();
        PaintTopNavi();
        PaintMainScreen(ButtonSelektiert);
        return false;
    }

	public void PaintMainScreen(Enums.IPadmenu welcher)
    {
        switch (welcher)
        {
            case Enums.IPadmenu.Sympathie:
                dSympathie.Paint();
                break;
            case Enums.IPadmenu.Eigentum:
                dEigentum.Paint();
                break;
            case Enums.IPadmenu.SocialMedia:
                dSocialMedia.Paint();
                break;
            case Enums.IPadmenu.Immobilienkauf:
                dIKauf.Paint();
                break;
            case Enums.IPadmenu.Kommunikation:
                dKomm.Paint();
                break;
        }
        // The action popup is drawn over the active sub-dialog whenever the flag is set.
        if (PopUpSichtbar)
        {
			dAktion.Paint();
		}
    }
		
	public void PaintTopNavi()
    {
        // A negative result means no button was clicked in this frame.
        int p = TopNavi.Paint();

        if (ExitButton.Paint())
        {
            KlickEvent(8);
        }
        // xOrt is the index of the button to underline. In full mode it is the enum value. In
        // tournament mode Kommunikation maps to button 1 and everything else to 0.
        int xOrt = Game.IstTurnier() ? (ButtonSelektiert == Enums.IPadmenu.Kommunikation ? 1 : 0) : (int)ButtonSelektiert;
        if (p >= 0)
        {
            if (!Game.IstTurnier()) {
                // In full mode a button index maps directly onto the IPadmenu value.
                ButtonSelektiert = (Enums.IPadmenu)p;
                xOrt = (int)ButtonSelektiert;
            } else {
                if (p == 0) {
                    ButtonSelektiert = Enums.IPadmenu.Sympathie;
                    xOrt = 0;
                } else {
                    ButtonSelektiert = Enums.IPadmenu.Kommunikation;
                    xOrt = 1;
                }
            }

            if (ButtonSelektiert == Enums.IPadmenu.Kommunikation)
            {
                dKomm.InitSkills();
            }
           
            // Any tab change closes the action popup.
            PopUpSichtbar = false;
            // The raw button index is passed on. In tournament mode p = 1 therefore reaches the
            // Kommunikation branch of case 1.
            KlickEvent(p);
        }
        //mit Strich markieren welcher ausgewählt ist
        Rect str = TopNavi.button[xOrt].m_Pos;

        // The underline starts 7 below the button, is 10 high and is inset by 10 on the left and 5
        // on the right. For a button at x 50–200 and y 100–140, that gives x 60–195 and y 147–157.
        str.yMin = str.yMax + 7;
        str.yMax = str.yMin + 10;
        str.xMin = str.xMin + 10;
        str.xMax = str.xMax - 5;
        GUI.DrawTexture(str, GUI_Token.instance.iPadStrich);


    }

    public override void PaintStretchBG()
    {        
        GUI.DrawTexture(Positions[0], BG);
    }

    //Interaktion auf der Base
    public override void KlickEvent(int welches)
    {
        // welches is a top button index, or 8 for the exit button.
        switch (welches)
        {
			case 0:
                break;
            case 1:
                if (!Game.IstTurnier()) {
                    // Its texts anew: balance and posts may have changed on another tab.
                    iPadDialog_SocialMedia.GetInstance();
                    dSocialMedia.UpdateNaviAkt();
                } else {
                    dKomm.InitSkills();
                    dKomm.Aufruf();
                }
                break;
            case 2:
                break;
            case 3:
                break;
            case 4:

                if (!Game.IstTurnier()) {
                    dKomm.InitSkills();
                    dKomm.Aufruf();
                }

                break;
            case 5:
                break;
            case 6:
                break;
            case 7:
                break;
            case 8:
                // Closing goes back to the first tab, clears the shown popup screen, updates
                // visibility and fires event 0.
                ButtonSelektiert = Enums.IPadmenu.Sympathie;
                TopNavi.m_Sel = 0;

                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                LevelControll.instance.UpdateVisibility();
                EventManager.CallEvent(0);
                break;
            default:
                break;

        }
    }

    //Anmeldung für die Events
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    //Abmeldung
    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    public static void RePaint()
    {
        GetInstance();
    }
    #endregion

    #region Helfer

    public static void LoadPositons()
    {
        // The path is relative to the folder above Application.dataPath. The read replaces the
        // whole static array.
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/iPadDialog.csv");
    }

    #endregion

}
