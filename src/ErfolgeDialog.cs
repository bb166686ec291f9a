/*
 * A singleton pop-up dialog shows four tabbed pages chosen from a horizontal top menu, plus an
 * exit button. GetInstance creates or refreshes the instance and the singletons of its four page
 * dialogs, and subscribes RePaint to EventManager only when it creates the instance. Paint
 * rebuilds the layout on every frame from the static Positions table, then draws the background,
 * the tabs and the page held in the page field. The exit button resets the camera mode and clears
 * the current pop-up screen in Main_Grafik.
 */
using UnityEngine;
using System;

public class ErfolgeDialog : PopDialog
{

  private static ErfolgeDialog instance = null;

  /// <summary>
  /// Layout rectangles indexed by role: 0 is the background, 2 the exit button, 4 the tab bar start
  /// (its width is the tab spacing) and 5 the achievements backdrop. Until LoadPositons replaces
  /// the array, all 50 entries are default empty rectangles.
  /// </summary>
  public static Rect[] Positions = new Rect[50];

  /// <summary>
  /// Action code for the exit button, kept outside the tab range 0 to 3 so KlickEvent can tell it
  /// apart from a tab index.
  /// </summary>
  private const int KLICK_SCHLIESSEN = 8;

  //menue
  public Button_Menue TopNavi;
  public Button ExitButton;

  /// <summary>
  /// Index of the visible tab, 0 to 3; any other value matches no case in PaintMainScreen, so no
  /// page is drawn.
  /// </summary>
  public int page;
  public ErfolgeDialog_Erfolge dErfolge;
  public ErfolgeDialog_Lebenslauf dLebenslauf;
  public ErfolgeDialog_Karriereverlauf dKarriereverlauf;
  public ErfolgeDialog_Highscore dHighscore;


  //constructor
  public ErfolgeDialog()
  {

    page = 0;
  }


  #region globale parameter setzen
  /// <summary>
  /// Resets the page, the instance and the sub dialogs.
  /// </summary>
  public void Nullstellen()
  {
    page = 0;
    // Clearing the static instance makes the next GetInstance build a new dialog and subscribe it
    // to EventManager again.
    instance = null;
    if (dErfolge != null)
    {
      dErfolge.Nullstellen();
    }
    if (dLebenslauf != null)
    {
      dLebenslauf.Nullstellen();
    }
    if (dKarriereverlauf != null)
    {
      dKarriereverlauf.Nullstellen();
    }
    if (dHighscore != null)
    {
      dHighscore.Nullstellen();
    }
  }

  #endregion

  #region singleton

  //singleton
  public static ErfolgeDialog GetInstance()
  {
    if (instance == null)
    {
      instance = new ErfolgeDialog();
      // The four page references are fetched again on every call, so they follow whatever instance
      // each page singleton currently returns.
      instance.dErfolge = ErfolgeDialog_Erfolge.GetInstance();
      instance.dLebenslauf = ErfolgeDialog_Lebenslauf.GetInstance();
      instance.dKarriereverlauf = ErfolgeDialog_Karriereverlauf.GetInstance();
      instance.dHighscore = ErfolgeDialog_Highscore.GetInstance();
      // Subscription happens only here, when the instance is created.
      instance.CheckInEvents();


    }
    else
    {
      instance.dErfolge = ErfolgeDialog_Erfolge.GetInstance();
      instance.dLebenslauf = ErfolgeDialog_Lebenslauf.GetInstance();
      instance.dKarriereverlauf = ErfolgeDialog_Karriereverlauf.GetInstance();
      instance.dHighscore = ErfolgeDialog_Highscore.GetInstance();
    }


    //for repaint call
    instance.SetSchirm();


    // Clears the base-dialog display flags each time the instance is handed out.
    instance.mit_Portrait = false;
    instance.mit_HUD = false;
    instance.mit_WeiterButton = false;
    instance.mit_Verein = false;
    instance.mit_QuickMenue = false;
    instance.mitIconMenue = false;
    instance.mit_Logo = false;
    return instance;
  }

  #endregion

  #region Schirm init
  //---------------------------------------------------------------------------
  // Funktion : SetSchirm                   Klasse: ErfolgeDialog

  // Aufgabe  :
  // Hintergrund und Buttons setzen

  /// <summary>
  /// Sets the pics bg & button and colorizes button (toggle on/off);
  /// </summary>
  public override void SetSchirm()
  {
    BG = guiToken.ErfolgeBG[0];
    InitButtons();
    // BG-position malen
    SetPos((int)Positions[0].xMin, (int)Positions[0].yMin, (int)Positions[0].width, (int)Positions[0].height);
    SetTexte();
  }



  private void InitButtons()
  {
    // The menu is created lazily once, but its layout fields are reassigned on each call, so a
    // reloaded Positions table takes effect.
    if (TopNavi == null)
    {
      TopNavi = new Button_Menue(4, false);
      TopNavi.m_AnzahlButtons = 4;
    }
    TopNavi.m_Startpos = Positions[4];
    TopNavi.m_ButtonTyp = (int)Button.TYPE.BUTTON_DIALOG_SAISONWAHL;
    TopNavi.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
    TopNavi.m_Abstand = (int)Positions[4].width;
    TopNavi.m_Fontgr = 16;
    TopNavi.StartB();

    // A negative selection means no tab is selected yet, so the first tab and page 0 become the
    // default.
    if (TopNavi.m_Sel<0)
    {
      TopNavi.m_Sel = 0;
      page = TopNavi.m_Sel;
    }
    TopNavi.m_Selector = true;
    SetTexte();
    //---------------------------
    if (ExitButton == null)
    {
      ExitButton = new Button();
      ExitButton.m_Typ = (int)Button.TYPE.BUTTON_HILFE_SCHLIESSE_HILFE;
      ExitButton.m_Ebene = 1;
    }
    ExitButton.m_Pos = Positions[2];
  }

  private void SetTexte()
  {
    // Captions come from Sprache text ids. Button index i must match case i in PaintMainScreen.
    TopNavi.button[0].m_Text = Sprache.Text(1567);
    TopNavi.button[0].m_Ebene = 1;

    TopNavi.button[1].m_Text = Sprache.Text(1717);
    TopNavi.button[1].m_Ebene = 1;

    TopNavi.button[2].m_Text = Sprache.Text(1718);
    TopNavi.button[2].m_Ebene = 1;

    TopNavi.button[3].m_Text = Sprache.Text(1719);
    TopNavi.button[3].m_Ebene = 1;

  }
  #endregion


  #region Paint-Funktionen

  //---------------------------------------------------------------------------
  // Funktion : Paint                      Klasse: ErfolgeDialog
  // Aufgabe  :
  // Schirm malen

  /// <summary>
  /// Paints this instance.
  /// </summary>
  public override bool Paint()
  {
    // SetSchirm runs on every frame, so layout and captions are rebuilt before drawing.
    SetSchirm();
    GUI_Token.PMatrix(true);
    PaintStretchBG();
    PaintScreen();
    PaintTopNavi();
    PaintMainScreen(page);

    return false;
  }
  //---------------------------------------------------------------------------
  // Funktion : PaintMainScreen             Klasse: ErfolgeDialog
  // Aufgabe  :
  // Oberflächen malen

  /// <summary>
  /// Paints the main screen.
  /// </summary>
  public void PaintMainScreen(int welcher)
  {
    // Dispatches on the page field: 0 Erfolge, 1 Karriereverlauf, 2 Lebenslauf, 3 Highscore.
    switch (page)
    {
      case 0:
        PaintErfolge();
        break;
      case 1:
        PaintKarriereVerlauf();
        break;
      case 2:
        PaintLebenslauf();
        break;

      case 3:
        PaintHighscore();
        break;
      default:
        break;

    }
  }



  private void PaintErfolge()
  {
    // Only the achievements page draws an extra backdrop at Positions[5] under its content.
    GUI.DrawTexture(Positions[5], guiToken.ErfolgeBG[1]);
    dErfolge.Paint();
  }
  private void PaintKarriereVerlauf()
  {
    dKarriereverlauf.Paint();
  }
  private void PaintLebenslauf()
  {
    dLebenslauf.Paint();
  }



  private void PaintHighscore()
  {
    dHighscore.Paint();
  }

  //---------------------------------------------------------------------------
  // Funktion : SelectTopNaviPoint          Klasse: ErfolgeDialog
  // Aufgabe  :
  // Tabbutton auf Action-Call selektieren und darstellen

  /// <summary>
  /// Selects TopNaviPoints by Callfunctions
  /// </summary>
  public void SelectTopNaviPoint(int newSelection)
  {
    int welches = newSelection;

    // Negative selections are ignored and leave the current page unchanged.
    if (welches >= 0)
    {
      page = newSelection;
      TopNavi.button[page].m_selektiert = true;
      TopNavi.m_Sel = page;
      KlickEvent(welches);
      SetSchirm();
    }
  }

  //---------------------------------------------------------------------------
  // Funktion : PaintTopNavi            Klasse: ErfolgeDialog

  // Aufgabe  :
  // obere navigation

  /// <summary>
  /// Paints TopNavi
  /// </summary>
  public void PaintTopNavi()
  {
    // Returns the index of the clicked tab, or a negative value when no tab was clicked on this
    // frame.
    int welches = TopNavi.Paint();

    // The exit click is handled before any tab click on the same frame.
    if (ExitButton.Paint())
    {
      KlickEvent(KLICK_SCHLIESSEN);
    }
    if (welches >= 0)
    {
      page = welches;
      TopNavi.button[page].m_selektiert = true;
      // A tab index reaches KlickEvent's default case and does nothing there; the page switch
      // itself is done by setting page.
      KlickEvent(welches);
      SetSchirm();
    }
    Button button = TopNavi.button[page];
    Rect pos = button.m_Pos;
  }

  /// <summary>
  /// Paint the background
  /// </summary>
  public override void PaintStretchBG()
  {
    GUI.DrawTexture(Positions[0], BG);
  }
  //---------------------------------------------------------------------------
  // Funktion : KlickEvent                 Klasse: ErfolgeDialog

  // Aufgabe  :
  // Action-Handler

  /// <summary> Main dispatcher for top navi buttons
  /// 
  /// </summary>
  /// <param name="welches">Welches.</param>
  public override void KlickEvent(int welches)
  {
    switch (welches)
    {
      case KLICK_SCHLIESSEN:
        // The camera mode is set only when a main camera exists.
        if (Camera.main != null)
        {
          Camera.main.GetComponent<RotateMoveCamera>().SetCamMode(5);
        }

        // Setting the current pop-up screen to Keiner closes this dialog.
        Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
        break;
      default:
        break;
    }
  }
  #endregion

  #region Event-behandlung
  //methode im aktuellen dialog einklinken 
  public void CheckInEvents()
  {
    // CheckOutEvents removes this handler again.
    EventManager.RePaint += RePaint;
  }

  //vor schließen unbedingt wegklinken
  private void CheckOutEvents()
  {
    EventManager.RePaint -= RePaint;
  }


  #region Account changed events
  /// <summary>
  /// Callfunction for events (in this case the repaint-event)
  /// </summary>
  public static void RePaint()
  {
    // Works only through the side effects of GetInstance: it fetches the page dialogs again, runs
    // SetSchirm and resets the display flags.
    ErfolgeDialog ed = GetInstance();
  }
  #endregion

  #endregion

  #region tool functions
  public static void LoadPositons()
  {
    // Reads the layout CSV from the welt/Layout folder in the parent of Application.dataPath and
    // replaces the whole Positions table.
    Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/ErfolgeDialog.csv");
  }
  #endregion

}
