/*
 * Runs a four-page dialog for the current player's PR appointments and time budget, kept as one
 * lazily created static instance. GetInstance builds it on first use, subscribing RePaint and
 * laying out all controls; later calls only refresh texts and buttons, and every call clears the
 * PopDialog display flags. Each Paint first calls SetSchirm, which repositions labels and toggles
 * from PCDialog.Positions2 and refills their texts, then draws the page held in anzeigeSeite. Row
 * i on a list page shows entry i + verschiebung, the scroll offset taken from the scroll bar.
 * Top-menu buttons 0 to 3 switch pages through KlickEvent, and the advisor button sends event 4,
 * which runs CoPRPlanung.
 */
using System.Linq;
using System;
using System.Collections.Generic;

using Enums;
using UnityEngine;

/// <summary>
/// Holds per-page layout state in instance fields. Paint reads them after SetSchirm has recreated
/// or repositioned every control, so fields that start as null are filled before they are drawn.
/// </summary>
public class PCDialog_PRundZeit : PopDialog
{
  /// <summary>
  /// Shared instance returned by GetInstance; Nullstellen sets it back to null so the next
  /// GetInstance builds a fresh dialog.
  /// </summary>
  private static PCDialog_PRundZeit instance;
  public int ButtonSelektiert;
  /// <summary>
  /// Player whose appointments are shown and edited, set in SetSchirm; initToggles,
  /// PaintEinstellungen and CoPRPlanung read this field, while SetTexte and the other paint methods
  /// ask Game.getcurrentPlayer() themselves.
  /// </summary>
  private Nutzer pNutzer;
  public Label BoxU;
  private Button_Menue topMenue;
  /// <summary>
  /// Current page: 0 planning with toggles, 1 previous-month results, 2 time-entry statement, 3
  /// advisor influence. Starts at 0, and KlickEvent changes it.
  /// </summary>
  private int anzeigeSeite;
  private Label zeitUeberschriftLabel;
  private Label kostenUeberschriftLabel;
  private Label ausgabenUeberschriftLabel;
  private Label auswirkungUeberschriftLabel;
  private Label stichtagUeberschriftLabel;
  private Label gesamtZeitUeberschriftLabel;
  private Label gesamtKostenUeberschriftLabel;
  private Label freizeitUeberschriftLabel;
  private Label gesamtZeitLabel;
  private Label gesamtKostenLabel;
  private Label freizeitLabel;
  private Button beraterButton;
  private StepScrollElement scrollBar;
  /// <summary>
  /// Scroll offset into the appointment or time-entry list; row i displays the entry at index i +
  /// verschiebung.
  /// </summary>
  private int verschiebung;
  private BeraterVisitenkarte BeraterKarte;
  private Label Ueber;
  private Label Kateg;
  private Label SpezialWirkung;
  private Label zeitInfoUeberschrift;
  private DoubleScrollLabel zeitInfo;
  private Label zeitInfoResultat;
  /// <summary>
  /// The row arrays hold one control per visible row; 12 matches every row loop in this class and
  /// scrollBar.displayedElements.
  /// </summary>
  private Label[] prTypLabel = new Label[12];
  private Label[] prNameLabel = new Label[12];
  private Label[] prKostenLabel = new Label[12];
  private Label[] prZeitLabel = new Label[12];
  private Label[] prStichtagLabel = new Label[12];
  private Toggle[] prToggles = new Toggle[12];
  /// <summary>
  /// Five effect fields for the advisor page, indices 0 to 4, created and placed by
  /// SetAngestelltenInfos and labelled by SetBeraterText.
  /// </summary>
  public List<Wirkungsfeld> WFeld = new List<Wirkungsfeld>();

  public void Nullstellen()
  {
    // Only the static reference and the offset are reset; the next GetInstance then runs the full
    // creation path again.
    instance = null;
    verschiebung = 0;
  }

  public PCDialog_PRundZeit() { }
  /// <summary>
  /// Returns the shared dialog. The first call creates it, registers the RePaint handler and builds
  /// the layout. Later calls skip the rebuild and only refresh texts and buttons.
  /// </summary>
  public static PCDialog_PRundZeit GetInstance()
  {
    if (instance == null)
    {
      instance = new PCDialog_PRundZeit();
      // Registering the handler only in the creation branch keeps one instance from subscribing
      // RePaint more than once.
      instance.CheckInEvents();
      instance.SetSchirm();
    }
    else
    {
      instance.SetTexte();
      instance.UpdateButtons();
    }
    // These flags are reapplied on every call, so whatever else set them, this dialog shows no
    // portrait, HUD, continue button, club, quick menu, icon menu or logo.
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
  /// Rebuilds the whole screen from the current PCDialog positions. Order matters: initLabels,
  /// SetAngestelltenInfos and SetTextFelder create the labels, Ueber, Kateg and topMenue, and
  /// SetTexte writes into all of them, so it must run after these.
  /// </summary>
  public override void SetSchirm()
  {
    // Game.currentPlayer is 1-based here, so player 1 is element 0 of Game.nutzer.
    pNutzer = Game.nutzer[Game.currentPlayer - 1];

    if (BoxU == null)
    {
      BoxU = new Label();
    }
    BoxU.m_Pos = PCDialog.GetInstance().Positions2[59];
    BoxU.m_Alligment = TextAnchor.UpperCenter;
    BoxU.m_Farbe = Enums.Farbe.weiss;
    BoxU.m_Fontgr = 18;

    if (scrollBar == null)
    {
      scrollBar = new StepScrollElement();
    }
    scrollBar.m_Pos = PCDialog.GetInstance().Positions2[67];
    // The scroll area keeps the vertical extent of Positions2[67] but starts at the left edge of
    // Positions2[69], widening the area past the bar itself.
    Rect tempRect;
    tempRect = PCDialog.GetInstance().Positions2[67];
    tempRect.xMin = PCDialog.GetInstance().Positions2[69].xMin;
    tempRect.xMax = PCDialog.GetInstance().Positions2[67].xMax;
    scrollBar.m_ScrollArea = tempRect;
    scrollBar.DragArea = PCDialog.GetInstance().Positions2[80];

    initLabels();
    initToggles();
    SetAngestelltenInfos();
    SetTextFelder();
    SetTexte();
    UpdateButtons();

  }

  /// <summary>
  /// Places one toggle per row and sets it from the matching appointment's geplant flag. Each row
  /// frame starts at Positions2[61] and moves down by its own height. The toggle sits dy below the
  /// frame top, keeping the height of Positions2[66].
  /// </summary>
  void initToggles()
  {
    float h = PCDialog.GetInstance().Positions2[66].height;
    // Worked example: with Positions2[61].y = 100, Positions2[66].y = 95 and a frame height of 30,
    // dy is 5, so row 0's toggle is at y 105 and row 1's at y 135.
    float dy = PCDialog.GetInstance().Positions2[61].y - PCDialog.GetInstance().Positions2[66].y;
    Rect rahmen = PCDialog.GetInstance().Positions2[61];
    float hRahmen = PCDialog.GetInstance().Positions2[61].height;
    // Only geplant == 1 turns a toggle on. A value of 0, any other value, a null entry, an index
    // past the list end or a missing player all leave it off.
    for (int i = 0; i < 12; i++)
    {
      if (prToggles[i] == null)
      {
        prToggles[i] = new Toggle();
      }
      prToggles[i].m_Pos = PCDialog.GetInstance().Positions2[66];
      prToggles[i].m_Pos.y = rahmen.y + dy;
      prToggles[i].m_Pos.yMax = prToggles[i].m_Pos.y + h;
      rahmen.y += hRahmen;
      rahmen.yMax = rahmen.y + hRahmen;

      PRTermin tempTermin = null;


      if (pNutzer != null)
      {
        if (pNutzer.m_nutzerZeitplanung.prTermine.Count > (i + verschiebung))
        {
          tempTermin = pNutzer.m_nutzerZeitplanung.prTermine[i + verschiebung];
          if (tempTermin != null)
          {
            if (tempTermin.geplant == 0)
            {
              prToggles[i].m_On_Off = false;
            }
            else if (tempTermin.geplant == 1)
            {
              prToggles[i].m_On_Off = true;
            }
            else
            {
              prToggles[i].m_On_Off = false;
            }
          }
          else
          {
            prToggles[i].m_On_Off = false;
          }
        }
        else
        {
          prToggles[i].m_On_Off = false;
        }
      }
      else
      {
        prToggles[i].m_On_Off = false;
      }

    }
  }
  /// <summary>
  /// Stacks the five column labels of each of the 12 rows from Positions2[62].y in steps of that
  /// rect's height, taking each column's x and width from the rect for the current page. It then
  /// sets up the headings, totals and the page-3 labels, whose positions do not depend on the page.
  /// </summary>
  void initLabels()
  {
    float h = PCDialog.GetInstance().Positions2[62].height;
    float posy = PCDialog.GetInstance().Positions2[62].y;

    for (int i = 0; i < 12; i++)
    {
      if (prTypLabel[i] == null)
      {
        prTypLabel[i] = new Label();
      }
      prTypLabel[i].m_Fontgr = 18;
      prTypLabel[i].m_Alligment = TextAnchor.MiddleLeft;
      prTypLabel[i].m_Farbe = Farbe.schwarz;
      // Page 3 matches no case, so the label keeps the rectangle from the last list page and only
      // its y values are reset below.
      switch (anzeigeSeite)
      {
        case 0:
          prTypLabel[i].m_Pos = PCDialog.GetInstance().Positions2[62];
          break;
        case 1:
          prTypLabel[i].m_Pos = PCDialog.GetInstance().Positions2[85];
          break;
        case 2:
          prTypLabel[i].m_Pos = PCDialog.GetInstance().Positions2[94];
          break;
        default:
          break;
      }

      // Setting y moves the rect and yMax then fixes the height to h. With posy starting at 200
      // and h = 25, row 3 ends up spanning 275 to 300.
      prTypLabel[i].m_Pos.y = posy;
      prTypLabel[i].m_Pos.yMax = prTypLabel[i].m_Pos.y + h;

      if (prKostenLabel[i] == null)
      {
        prKostenLabel[i] = new Label();
      }
      prKostenLabel[i].m_Fontgr = 18;
      prKostenLabel[i].m_Alligment = TextAnchor.MiddleLeft;
      prKostenLabel[i].m_Farbe = Farbe.schwarz;
      switch (anzeigeSeite)
      {
        case 0:
          prKostenLabel[i].m_Pos = PCDialog.GetInstance().Positions2[63];
          break;
        case 1:
          prKostenLabel[i].m_Pos = PCDialog.GetInstance().Positions2[86];
          break;
        case 2:
          prKostenLabel[i].m_Pos = PCDialog.GetInstance().Positions2[93];
          break;
        default:
          break;
      }
      prKostenLabel[i].m_Pos.y = posy;
      prKostenLabel[i].m_Pos.yMax = prKostenLabel[i].m_Pos.y + h;

      if (prZeitLabel[i] == null)
      {
        prZeitLabel[i] = new Label();
      }
      prZeitLabel[i].m_Fontgr = 18;
      prZeitLabel[i].m_Alligment = TextAnchor.MiddleLeft;
      prZeitLabel[i].m_Farbe = Farbe.schwarz;
      switch (anzeigeSeite)
      {
        case 0:
          prZeitLabel[i].m_Pos = PCDialog.GetInstance().Positions2[64];
          break;
        case 1:
          prZeitLabel[i].m_Pos = PCDialog.GetInstance().Positions2[87];
          break;
        case 2:
          prZeitLabel[i].m_Pos = PCDialog.GetInstance().Positions2[95];
          break;
        default:
          break;
      }
      prZeitLabel[i].m_Pos.y = posy;
      prZeitLabel[i].m_Pos.yMax = prZeitLabel[i].m_Pos.y + h;

      if (prStichtagLabel[i] == null)
      {
        prStichtagLabel[i] = new Label();
      }
      prStichtagLabel[i].m_Fontgr = 18;
      prStichtagLabel[i].m_Alligment = TextAnchor.MiddleLeft;
      prStichtagLabel[i].m_Farbe = Farbe.schwarz;
      switch (anzeigeSeite)
      {
        case 0:
          prStichtagLabel[i].m_Pos = PCDialog.GetInstance().Positions2[82];
          break;
        case 1:
          prStichtagLabel[i].m_Pos = PCDialog.GetInstance().Positions2[84];
          break;
        case 2:
          prStichtagLabel[i].m_Pos = PCDialog.GetInstance().Positions2[96];
          break;
        default:
          break;
      }
      prStichtagLabel[i].m_Pos.y = posy;
      prStichtagLabel[i].m_Pos.yMax = prStichtagLabel[i].m_Pos.y + h;

      if (prNameLabel[i] == null)
      {
        prNameLabel[i] = new Label();
      }
      prNameLabel[i].m_Fontgr = 18;
      prNameLabel[i].m_Alligment = TextAnchor.MiddleLeft;
      prNameLabel[i].m_Farbe = Farbe.schwarz;
      switch (anzeigeSeite)
      {
        case 0:
          prNameLabel[i].m_Pos = PCDialog.GetInstance().Positions2[65];
          break;
        case 1:
          prNameLabel[i].m_Pos = PCDialog.GetInstance().Positions2[88];
          break;
        case 2:
          prNameLabel[i].m_Pos = PCDialog.GetInstance().Positions2[97];
          break;
        default:
          break;
      }
      prNameLabel[i].m_Pos.y = posy;
      prNameLabel[i].m_Pos.yMax = prNameLabel[i].m_Pos.y + h;

      // The next row starts directly below this one, with no gap.
      posy += h;
    }

    if (ausgabenUeberschriftLabel == null)
    {
      ausgabenUeberschriftLabel = new Label();
    }
    ausgabenUeberschriftLabel.m_Fontgr = 18;
    ausgabenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
    ausgabenUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
    ausgabenUeberschriftLabel.m_Farbe = Farbe.weiss;
    switch (anzeigeSeite)
    {
      case 0:
        ausgabenUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[70];
        break;
      case 1:
        ausgabenUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[89];
        break;
      case 2:
        ausgabenUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[98];
        break;
      default:
        break;
    }


    if (kostenUeberschriftLabel == null)
    {
      kostenUeberschriftLabel = new Label();
    }
    kostenUeberschriftLabel.m_Fontgr = 18;
    kostenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
    kostenUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
    kostenUeberschriftLabel.m_Farbe = Farbe.weiss;
    switch (anzeigeSeite)
    {
      case 0:
        kostenUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[71];
        break;
      case 1:
        kostenUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[90];
        break;
      case 2:
        kostenUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[99];
        break;
      default:
        break;
    }

    if (zeitUeberschriftLabel == null)
    {
      zeitUeberschriftLabel = new Label();
    }
    zeitUeberschriftLabel.m_Fontgr = 18;
    zeitUeberschriftLabel.m_FontStyle = FontStyle.Bold;
    zeitUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
    zeitUeberschriftLabel.m_Farbe = Farbe.weiss;
    switch (anzeigeSeite)
    {
      case 0:
        zeitUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[72];
        break;
      case 1:
        zeitUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[91];
        break;
      case 2:
        zeitUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[100];
        break;
      default:
        break;
    }

    if (stichtagUeberschriftLabel == null)
    {
      stichtagUeberschriftLabel = new Label();
    }
    stichtagUeberschriftLabel.m_Fontgr = 18;
    stichtagUeberschriftLabel.m_FontStyle = FontStyle.Bold;
    stichtagUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
    stichtagUeberschriftLabel.m_Farbe = Farbe.weiss;
    switch (anzeigeSeite)
    {
      case 0:
        stichtagUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[81];
        break;
      case 1:
        stichtagUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[83];
        break;
      case 2:
        stichtagUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[101];
        break;
      default:
        break;
    }

    if (auswirkungUeberschriftLabel == null)
    {
      auswirkungUeberschriftLabel = new Label();
    }
    auswirkungUeberschriftLabel.m_Fontgr = 18;
    auswirkungUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
    auswirkungUeberschriftLabel.m_Farbe = Farbe.schwarz;
    switch (anzeigeSeite)
    {
      case 0:
        auswirkungUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[73];
        break;
      case 1:
        auswirkungUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[92];
        break;
      case 2:
        auswirkungUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[102];
        break;
      default:
        break;
    }

    // The total and free-time labels use fixed rectangles on every page. Only their texts change
    // per page in SetTexte.
    if (gesamtZeitUeberschriftLabel == null)
    {
      gesamtZeitUeberschriftLabel = new Label();
    }
    gesamtZeitUeberschriftLabel.m_Fontgr = 16;
    gesamtZeitUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
    gesamtZeitUeberschriftLabel.m_Farbe = Farbe.weiss;
    gesamtZeitUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[74];

    if (gesamtKostenUeberschriftLabel == null)
    {
      gesamtKostenUeberschriftLabel = new Label();
    }
    gesamtKostenUeberschriftLabel.m_Fontgr = 16;
    gesamtKostenUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
    gesamtKostenUeberschriftLabel.m_Farbe = Farbe.weiss;
    gesamtKostenUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[75];

    if (freizeitUeberschriftLabel == null)
    {
      freizeitUeberschriftLabel = new Label();
    }
    freizeitUeberschriftLabel.m_Fontgr = 16;
    freizeitUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
    freizeitUeberschriftLabel.m_Farbe = Farbe.weiss;
    freizeitUeberschriftLabel.m_Pos = PCDialog.GetInstance().Positions2[76];

    if (gesamtZeitLabel == null)
    {
      gesamtZeitLabel = new Label();
    }
    gesamtZeitLabel.m_Fontgr = 16;
    gesamtZeitLabel.m_Alligment = TextAnchor.MiddleLeft;
    gesamtZeitLabel.m_Farbe = Farbe.schwarz;
    gesamtZeitLabel.m_Pos = PCDialog.GetInstance().Positions2[77];

    if (gesamtKostenLabel == null)
    {
      gesamtKostenLabel = new Label();
    }
    gesamtKostenLabel.m_Fontgr = 16;
    gesamtKostenLabel.m_Alligment = TextAnchor.MiddleLeft;
    gesamtKostenLabel.m_Farbe = Farbe.schwarz;
    gesamtKostenLabel.m_Pos = PCDialog.GetInstance().Positions2[78];

    if (freizeitLabel == null)
    {
      freizeitLabel = new Label();
    }
    freizeitLabel.m_Fontgr = 16;
    freizeitLabel.m_Alligment = TextAnchor.MiddleLeft;
    freizeitLabel.m_Farbe = Farbe.schwarz;
    freizeitLabel.m_Pos = PCDialog.GetInstance().Positions2[79];

    if (zeitInfoUeberschrift == null)
    {
      zeitInfoUeberschrift = new Label();
    }
    zeitInfoUeberschrift.m_Fontgr = 24;
    zeitInfoUeberschrift.m_Alligment = TextAnchor.MiddleLeft;
    zeitInfoUeberschrift.m_Farbe = Farbe.weiss;
    zeitInfoUeberschrift.m_Pos = PCDialog.GetInstance().Positions2[127];

    if (zeitInfo == null)
    {
      zeitInfo = new DoubleScrollLabel();
    }
    zeitInfo.m_Fontgr = 16;
    zeitInfo.m_Farbe = Farbe.weiss;
    zeitInfo.m_Pos = PCDialog.GetInstance().Positions2[128];

    if (zeitInfoResultat == null)
    {
      zeitInfoResultat = new Label();
    }
    zeitInfoResultat.m_Fontgr = 16;
    zeitInfoResultat.m_Alligment = TextAnchor.MiddleLeft;
    zeitInfoResultat.m_Farbe = Farbe.weiss;
    zeitInfoResultat.m_Pos = PCDialog.GetInstance().Positions2[129];
  }

  /// <summary>
  /// Creates the four-button top menu once, then reapplies its layout and starts it on each call.
  /// </summary>
  void SetTextFelder()
  {
    if (topMenue == null)
    {
      topMenue = new Button_Menue(4, false);
      topMenue.m_AnzahlButtons = 4;
    }

    topMenue.m_Startpos = PCDialog.GetInstance().Positions2[60];
    topMenue.m_ButtonTyp = 25;
    topMenue.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
    // Button spacing is the width of Positions2[60] plus 2, so the buttons run horizontally from
    // that start rect.
    topMenue.m_Abstand = (int)(PCDialog.GetInstance().Positions2[60].width);
    topMenue.m_Abstand += 2;
    topMenue.m_Fontgr = 18;
    topMenue.StartB();
    // A negative selection is raised to 0, so the first tab shows as selected when nothing has
    // been chosen.
    if (topMenue.m_Sel < 0)
    {
      topMenue.m_Sel = 0;
    }
    topMenue.m_Selector = true;
  }

  /// <summary>
  /// Fills texts for the current page from the current player's planning data, then sets the menu
  /// captions, advisor labels and advisor card.
  /// </summary>
  void SetTexte()
  {
    Nutzer currentNutzer = Game.getcurrentPlayer();


    switch (anzeigeSeite)
    {
      case 0:
        // The month here is the current calendar month, used for the stichtag column and the
        // heading.
        int ietzterMonat = Main.instance.GetSpielewelt().weltKalender.getMonat();
        PRTermin tempTermin = null;
        long Monatsgehalt = currentNutzer.m_Verhandlungen.getVereinsMonatsgehalt();
        // The loop reads 12 appointments starting at verschiebung without a count check, so this
        // page needs at least verschiebung + 12 entries in prTermine.
        for (int i = 0; i < 12; i++)
        {
          tempTermin = currentNutzer.m_nutzerZeitplanung.prTermine[i + verschiebung];
          prTypLabel[i].m_Text = tempTermin.m_Name;
          // Cost is the appointment's percentage times the club's monthly salary, truncated to
          // int. For example, 0.05 × 200000 gives 10000 €.
          prKostenLabel[i].m_Text = HF.FormatGTZ((int)(tempTermin.m_ProzentBetrag * Monatsgehalt), 0, false) + " €";
          prZeitLabel[i].m_Text = tempTermin.calculateZeit().ToString() + " " + Sprache.Text(1509) + " " + tempTermin.getUnterstuetzerString();
          prStichtagLabel[i].m_Text = tempTermin.stichtag.ToString() + ". " + Kalender_H.GetMonatsString(ietzterMonat);
        }
        ausgabenUeberschriftLabel.m_Text = Sprache.Text(1459) + " " + Kalender_H.GetMonatsString(ietzterMonat);
        kostenUeberschriftLabel.m_Text = Sprache.Text(224);
        zeitUeberschriftLabel.m_Text = Sprache.Text(993);
        auswirkungUeberschriftLabel.m_Text = "";
        stichtagUeberschriftLabel.m_Text = Sprache.Text(1510);

        gesamtKostenUeberschriftLabel.m_Text = Sprache.Text(1511);
        gesamtZeitUeberschriftLabel.m_Text = Sprache.Text(1512);
        freizeitUeberschriftLabel.m_Text = Sprache.Text(1513);
        gesamtKostenLabel.m_Text = HF.FormatGTZ(currentNutzer.m_nutzerZeitplanung.getPlankosten(currentNutzer.m_Verhandlungen.getVereinsMonatsgehalt()), 0, false) + " €";
        gesamtZeitLabel.m_Text = currentNutzer.m_nutzerZeitplanung.getPlanstunden().ToString() + " " + Sprache.Text(1509);
        // Free time depends on the player's time budget and on the current day of the month.
        freizeitLabel.m_Text = currentNutzer.m_nutzerZeitplanung.getFreizeit(currentNutzer.m_Zeitbudget, Main.instance.GetSpielewelt().weltKalender.getMonatstag()).ToString() + " " + Sprache.Text(1509);
        break;
      case 1:

        PRTermin tempTermin1 = null;
        long Monatsgehalt2 = currentNutzer.m_Verhandlungen.getVereinsMonatsgehalt();
        // The previous month wraps from 0 back to 11, so getMonat() is treated as 0-based: in
        // month 0 the heading names month 11.
        int ietzterMonat2 = Main.instance.GetSpielewelt().weltKalender.getMonat() - 1;
        if (ietzterMonat2 < 0)
        {
          ietzterMonat2 = 11;
        }
        // On the results page the cost and time columns stay empty, and the stichtag column
        // carries each appointment's result string instead.
        for (int i = 0; i < 12; i++)
        {
          tempTermin1 = currentNutzer.m_nutzerZeitplanung.prTermine[i + verschiebung];
          prTypLabel[i].m_Text = tempTermin1.m_Name;
          if (tempTermin1.vormonatDurchgefuehrt == 1)
          {
            prKostenLabel[i].m_Text = "";
            prZeitLabel[i].m_Text = "";
          }
          else
          {
            prKostenLabel[i].m_Text = "";
            prZeitLabel[i].m_Text = "";
          }



          prStichtagLabel[i].m_Text = tempTermin1.getResultstring();
        }
        ausgabenUeberschriftLabel.m_Text = Sprache.Text(1094) + " " + Kalender_H.GetMonatsString(ietzterMonat2);
        kostenUeberschriftLabel.m_Text = "";
        zeitUeberschriftLabel.m_Text = "";
        stichtagUeberschriftLabel.m_Text = Sprache.Text(1514);
        freizeitUeberschriftLabel.m_Text = Sprache.Text(1515); ;

        gesamtKostenUeberschriftLabel.m_Text = Sprache.Text(1511);
        gesamtZeitUeberschriftLabel.m_Text = Sprache.Text(1512);
        // The totals switch to the previous month's cost and hours, and the free-time line shows
        // the budget stored for last month.
        gesamtKostenLabel.m_Text = HF.FormatGTZ(currentNutzer.m_nutzerZeitplanung.getVormonatKosten(currentNutzer.m_Verhandlungen.getVereinsMonatsgehalt()), 0, false) + " €";
        gesamtZeitLabel.m_Text = currentNutzer.m_nutzerZeitplanung.getVormonatStunden().ToString() + " " + Sprache.Text(1509);
        freizeitLabel.m_Text = currentNutzer.m_nutzerZeitplanung.m_ZeitbudgetLetzerMonat.ToString() + " " + Sprache.Text(1509);
        break;
      case 2: //Kontoauszug

        Zeiteintrag tempEintrag = null;
        long Monatsgehalt3 = currentNutzer.m_Verhandlungen.getVereinsMonatsgehalt();
        int ietzterMonat3 = Main.instance.GetSpielewelt().weltKalender.getMonat() - 1;

        // Every row is blanked and reset to black first, so rows without a usable entry show
        // nothing and a green row does not keep its colour after scrolling.
        for (int i = 0; i < 12; i++)
        {
          prStichtagLabel[i].m_Text = "";
          prTypLabel[i].m_Text = "";
          prZeitLabel[i].m_Text = "";
          prKostenLabel[i].m_Text = "";
          prNameLabel[i].m_Text = "";

          prTypLabel[i].m_Farbe = Farbe.schwarz;
          prZeitLabel[i].m_Farbe = Farbe.schwarz;

          // Index 0 of the statement array is never shown, and indexes at or past its length are
          // skipped, so scrolling past the end yields blank rows.
          if ((i + verschiebung) > 0)
          {
            if ((i + verschiebung) < currentNutzer.m_nutzerZeitplanung.zeiteintraegeKontoauszug.Length)
            {
              tempEintrag = currentNutzer.m_nutzerZeitplanung.zeiteintraegeKontoauszug[i + verschiebung];

              if (tempEintrag != null)
              {
                // Entries with zero duration are left blank, even when they exist.
                if (tempEintrag.m_dauer != 0)
                {
                  prZeitLabel[i].m_Text = tempEintrag.m_dauer.ToString() + " " + Sprache.Text(1509);  //Std

                  // Entries of type 9999 have their type and time drawn in dark green.
                  if (tempEintrag.m_ZeiteintragTyp == 9999)
                  {
                    prTypLabel[i].m_Farbe = Farbe.dunkelgruen;
                    prZeitLabel[i].m_Farbe = Farbe.dunkelgruen;
                  }

                  prTypLabel[i].m_Text = tempEintrag.getTypString();

                  // The cost column is filled only for positive costs. Zero or negative amounts
                  // leave it empty.
                  if (tempEintrag.m_Kosten > 0)
                    prKostenLabel[i].m_Text = HF.FormatGTZ(tempEintrag.m_Kosten, 0, false) + " €";
                  prNameLabel[i].m_Text = "";
                  prStichtagLabel[i].m_Text = tempEintrag.getDatumString();
                }
              }
            }
          }

        }
        ausgabenUeberschriftLabel.m_Text = Sprache.Text(1516);
        kostenUeberschriftLabel.m_Text = Sprache.Text(224);
        zeitUeberschriftLabel.m_Text = Sprache.Text(993);
        stichtagUeberschriftLabel.m_Text = Sprache.Text(1514);
        freizeitUeberschriftLabel.m_Text = Sprache.Text(420);

        // This page has no cost or hour totals; the free-time slot shows the player's whole time
        // budget instead.
        gesamtKostenUeberschriftLabel.m_Text = "";
        gesamtZeitUeberschriftLabel.m_Text = "";
        gesamtKostenLabel.m_Text = "";
        gesamtZeitLabel.m_Text = "";
        freizeitLabel.m_Text = currentNutzer.m_Zeitbudget.ToString() + " " + Sprache.Text(1509);
        break;

      // Page 3 only fills the time-influence box, which shows two texts from
      // getZeitbudgetEinflussString with true and false.
      case 3:
        zeitInfoUeberschrift.m_Text = Sprache.Text(1517);
        zeitInfo.m_Text = currentNutzer.getZeitbudgetEinflussString(true);
        zeitInfo.m_ZweitText = currentNutzer.getZeitbudgetEinflussString(false);
        break;
      default:
        break;

    }

    UpdateWerteText();
    topMenue.button[0].m_Text = Sprache.Text(5); //Zeit
    // For language ID 1 the first tab caption is shown in lower case.
    if (Sprache.Sprach_ID == 1)
    {
      topMenue.button[0].m_Text = Sprache.Text(5).ToLower();
    }
    topMenue.button[0].m_Ebene = 1;
    topMenue.button[1].m_Text = Sprache.Text(1094); //"Auswertung";
    topMenue.button[1].m_Ebene = 1;
    topMenue.button[2].m_Text = Sprache.Text(1518); //"Planung";
    topMenue.button[2].m_Ebene = 1;
    topMenue.button[3].m_Text = Sprache.Text2(46);// "Einfluss";
    topMenue.button[3].m_Ebene = 1;
    BoxU.m_Text = Sprache.Text(1381);

    Ueber.m_Text = Sprache.Text(1519);
    Kateg.m_Text = Sprache.Text(1464);

    // Runs on every call, so the advisor card reflects a newly hired advisor without rebuilding
    // the dialog.
    setPersonalInfos();

  }

  /// <summary>
  /// Only page 0 has a button to set up: the advisor button that starts automatic planning. Other
  /// pages leave it untouched.
  /// </summary>
  public void UpdateButtons()
  {
    Nutzer currentNutzer = Game.getcurrentPlayer();
    switch (anzeigeSeite)
    {
      case 0:
        if (beraterButton == null)
        {
          beraterButton = new Button();
        }
        beraterButton.m_Text = Sprache.Text(1520);
        beraterButton.m_Pos = PCDialog.GetInstance().Positions2[68];
        break;
      case 1:
      case 2:
        break;
      default:
        break;
    }


  }

  void UpdateWerteText()
  {
    Nutzer currentNutzer = Game.getcurrentPlayer();

    switch (anzeigeSeite)
    {
      case 0:
        break;
      case 1:
        break;
      case 2:
        break;
      case 3:
        break;
      default:
        break;
    }
  }

  /// <summary>
  /// Redraws the dialog. SetSchirm runs first on each call, so layout and texts follow any position
  /// or data change. The method returns false.
  /// </summary>
  public override bool Paint()
  {
    SetSchirm();

    GUI.DrawTexture(PCDialog.GetInstance().Positions2[58], guiToken.PrBackground);

    Rect tempRect = PCDialog.GetInstance().Positions2[61];
    float hRahmen = PCDialog.GetInstance().Positions2[61].height;
    // Draws 12 row stripes from Positions2[61] downward, alternating the two bar textures on even
    // and odd rows.
    for (int i = 0; i < 12; i++)
    {
      if (i % 2 == 0)
      {
        GUI.DrawTexture(tempRect, guiToken.PrBlaubalken);
      }
      else
      {
        GUI.DrawTexture(tempRect, guiToken.PrWeissbalken);
      }
      tempRect.y += hRahmen;
      tempRect.yMax = tempRect.y + hRahmen;
    }

    Nutzer currentNutzer = Game.getcurrentPlayer();

    switch (anzeigeSeite)
    {
      case 0:
        PaintEinstellungen();
        break;
      case 1:
        PaintErgebnisse();
        break;
      case 2:
        PaintZeitplanung();
        break;
      case 3:
        PaintEinfluss();
        break;
      default:
        break;
    }

    BoxU.Paint();
    // The menu reports a clicked button as its index, 0 to 3, and a negative value otherwise.
    int Welcher = topMenue.Paint();
    if (Welcher >= 0)
    {
      KlickEvent(Welcher);
    }

    return false;
  }

  /// <summary>
  /// Draws the advisor page. With an advisor, it draws the card and the five effect fields, plus
  /// the special-effect box when the advisor's character is not the enum's default. Without one, it
  /// shows the Ueber label. The time-influence box is drawn in either case.
  /// </summary>
  public void PaintEinfluss()
  {

    GUI.DrawTexture(PCDialog.GetInstance().Positions[56], guiToken.PCBoxen[6]);
    // This local shadows the pNutzer field and always holds the player from
    // Game.getcurrentPlayer().
    Nutzer pNutzer = Game.getcurrentPlayer();
    GUI.DrawTexture(PCDialog.GetInstance().Positions2[119], guiToken.Boxen[18]);
    if (pNutzer.angestellte.m_Berater != null)
    {
      BeraterKarte.Paint(0);
      SetBeraterText(pNutzer);
      // Needs five WFeld entries, which SetAngestelltenInfos ensures through SetSchirm at the
      // start of Paint.
      for (int i = 0; i < 5; i++)
      {
        WFeld[i].Paint();
      }
      if (pNutzer.angestellte.m_Berater.getBeraterCharakter() != default(Enums.BeraterCharakter))
      {
        GUI.DrawTexture(PCDialog.GetInstance().Positions2[136], guiToken.Boxen[22]);
        GUI.DrawTexture(PCDialog.GetInstance().Positions2[131], guiToken.m_FeinTendenz[4]);
        SpezialWirkung.Paint();
      }
    }
    else
    {
      Ueber.Paint();
    }
    Kateg.Paint();

    GUI.DrawTexture(PCDialog.GetInstance().Positions2[130], guiToken.Boxen[17]);

    zeitInfoResultat.Paint();
    zeitInfoUeberschrift.Paint();
    zeitInfo.Paint();



  }


  /// <summary>
  /// Draws only the type and result columns for the previous month. The scroll bar keeps the range
  /// last set by PaintEinstellungen.
  /// </summary>
  private void PaintErgebnisse()
  {
    for (int i = 0; i < 12; i++)
    {
      prTypLabel[i].Paint();
      prStichtagLabel[i].Paint();
    }

    // A scroll change moves the offset and rebuilds the screen at once, so the rows show the new
    // window in this same pass.
    if (scrollBar.Paint())
    {
      verschiebung = scrollBar.step;
      SetSchirm();
    }

    ausgabenUeberschriftLabel.Paint();
    kostenUeberschriftLabel.Paint();
    zeitUeberschriftLabel.Paint();
    stichtagUeberschriftLabel.Paint();
    gesamtKostenUeberschriftLabel.Paint();
    gesamtKostenLabel.Paint();
    gesamtZeitUeberschriftLabel.Paint();
    gesamtZeitLabel.Paint();
    freizeitUeberschriftLabel.Paint();
    freizeitLabel.Paint();
  }

  /// <summary>
  /// Draws the planning page. After each toggle is painted, its state is written back to the
  /// appointment's geplant flag (0 or 1), and SetTexte runs so the totals match the toggles within
  /// the same pass.
  /// </summary>
  private void PaintEinstellungen()
  {
    for (int i = 0; i < 12; i++)
    {
      prToggles[i].Paint();
      PRTermin tempTermin = null;
      if (pNutzer != null)
      {
        if (pNutzer.m_nutzerZeitplanung.prTermine.Count > (i + verschiebung))
        {
          tempTermin = pNutzer.m_nutzerZeitplanung.prTermine[i + verschiebung];
          if (tempTermin != null)
          {
            if (prToggles[i].m_On_Off == false)
            {
              tempTermin.geplant = 0;
            }
            else
            {
              tempTermin.geplant = 1;
            }
            // This refresh runs once for every row with a valid appointment, not only for rows
            // whose toggle changed.
            SetTexte();
          }
        }
      }
      prTypLabel[i].Paint();
      prKostenLabel[i].Paint();
      prZeitLabel[i].Paint();
      prStichtagLabel[i].Paint();
    }

    scrollBar.minWert = 0;
    // The scroll range spans the whole appointment list, with 12 rows visible at a time.
    scrollBar.maxWert = pNutzer.m_nutzerZeitplanung.prTermine.Count;
    scrollBar.displayedElements = 12;
    if (scrollBar.Paint())
    {
      verschiebung = scrollBar.step;
      SetSchirm();
    }

    ausgabenUeberschriftLabel.Paint();
    kostenUeberschriftLabel.Paint();
    zeitUeberschriftLabel.Paint();
    stichtagUeberschriftLabel.Paint();
    gesamtKostenUeberschriftLabel.Paint();
    gesamtKostenLabel.Paint();
    gesamtZeitUeberschriftLabel.Paint();
    gesamtZeitLabel.Paint();
    freizeitUeberschriftLabel.Paint();
    freizeitLabel.Paint();


    // The advisor button is drawn only when the player has an advisor. Clicking it goes through
    // KlickEvent(4), which plans automatically.
    if (Game.getcurrentPlayer().angestellte.m_Berater != null)
    {
      if (beraterButton.Paint())
      {
        KlickEvent(4);
      }
    }
  }


  /// <summary>
  /// Draws the time-entry statement: headings, the player's time budget and all five columns of the
  /// 12 rows. The scroll bar uses the range last set on the planning page.
  /// </summary>
  private void PaintZeitplanung()
  {
    ausgabenUeberschriftLabel.Paint();
    kostenUeberschriftLabel.Paint();
    zeitUeberschriftLabel.Paint();
    freizeitUeberschriftLabel.Paint();
    freizeitLabel.Paint();

    for (int i = 0; i < 12; i++)
    {
      prTypLabel[i].Paint();
      prKostenLabel[i].Paint();
      prZeitLabel[i].Paint();
      prStichtagLabel[i].Paint();
      prNameLabel[i].Paint();
    }

    if (scrollBar.Paint())
    {
      verschiebung = scrollBar.step;
      SetSchirm();
    }
  }

  public void CheckInEvents()
  {
    // Subscribes the static RePaint, so repaint events refresh the shared instance.
    EventManager.RePaint += new EventManager.RePaintDel(RePaint);
  }

  void CheckOutEvents()
  {
    EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
  }

  /// <summary>
  /// Refreshes the dialog through GetInstance, which updates texts and buttons of the existing
  /// instance or creates one. The returned value is not used.
  /// </summary>
  public static void RePaint()
  {
    PCDialog_PRundZeit tempDialog = PCDialog_PRundZeit.GetInstance();
  }

  /// <summary>
  /// Cases 0 to 3 switch to that page, scroll back to the top and rebuild. Case 4 runs automatic
  /// planning and rebuilds without changing page. Other values do nothing.
  /// </summary>
  public override void KlickEvent(int welches)
  {
    Nutzer currentNutzer = Game.getcurrentPlayer();
    switch (welches)
    {
      case 0:
        this.anzeigeSeite = 0;
        // The offset and the bar's step are both reset, so the new page starts at row 0 and the
        // bar matches it.
        scrollBar.step = 0;
        verschiebung = 0;
        UpdateButtons();
        SetTexte();
        // Positions are reloaded before SetSchirm, which reads them to lay out the new page.
        PCDialog.GetInstance().LoadPositons();
        SetSchirm();
        break;
      case 1:
        this.anzeigeSeite = 1;
        scrollBar.step = 0;
        verschiebung = 0;
        UpdateButtons();
        SetTexte();
        PCDialog.GetInstance().LoadPositons();
        SetSchirm();
        break;
      case 2:
        this.anzeigeSeite = 2;
        scrollBar.step = 0;
        verschiebung = 0;
        UpdateButtons();
        SetTexte();
        PCDialog.GetInstance().LoadPositons();
        SetSchirm();
        break;
      case 3:
        this.anzeigeSeite = 3;
        scrollBar.step = 0;
        verschiebung = 0;
        UpdateButtons();
        SetTexte();
        PCDialog.GetInstance().LoadPositons();
        SetSchirm();
        break;
      case 4:
        CoPRPlanung();
        UpdateButtons();
        SetTexte();
        PCDialog.GetInstance().LoadPositons();
        SetSchirm();
        break;
      default:
        break;
    }
  }

  /// <summary>
  /// Creates the advisor-page controls and places them. WFeld is grown to exactly five entries and
  /// never duplicated on repeated calls, because each Add only happens while the list is still too
  /// short.
  /// </summary>
  void SetAngestelltenInfos()
  {
    if (Ueber == null)
    {
      Ueber = new Label();
    }
    Ueber.m_Fontgr = 20;
    Ueber.m_Farbe = Enums.Farbe.schwarz;
    Ueber.m_Pos = PCDialog.GetInstance().Positions2[120];
    Ueber.m_Alligment = TextAnchor.MiddleLeft;

    if (Kateg == null)
    {
      Kateg = new Label();
    }

    Kateg.m_Fontgr = 24;
    Kateg.m_Farbe = Enums.Farbe.weiss;
    Kateg.m_Pos = PCDialog.GetInstance().Positions2[121];
    Kateg.m_Alligment = TextAnchor.MiddleLeft;

    if (BeraterKarte == null)
    {
      BeraterKarte = new BeraterVisitenkarte(2);
    }

    BeraterKarte.m_Typ = 3;
    BeraterKarte.m_Pos = PCDialog.GetInstance().Positions2[122];
    if (WFeld.Count <= 0)
    {
      WFeld.Add(new Wirkungsfeld());
    }
    WFeld[0].m_Typ = 1;
    WFeld[0].m_Pos = PCDialog.GetInstance().Positions2[123];
    if (WFeld.Count <= 1)
    {
      WFeld.Add(new Wirkungsfeld());
    }
    WFeld[1].m_Pos = PCDialog.GetInstance().Positions2[124];
    WFeld[1].m_Typ = 1;
    if (WFeld.Count <= 2)
    {
      WFeld.Add(new Wirkungsfeld());
    }
    WFeld[2].m_Pos = PCDialog.GetInstance().Positions2[125];
    WFeld[2].m_Typ = 1;
    if (WFeld.Count <= 3)
    {
      WFeld.Add(new Wirkungsfeld());
    }
    WFeld[3].m_Pos = PCDialog.GetInstance().Positions2[126];
    WFeld[3].m_Typ = 1;

    if (WFeld.Count <= 4)
    {
      WFeld.Add(new Wirkungsfeld());
    }
    // The fifth effect field takes its rectangle from Positions2[132], not from the run 123 to 126
    // used by the first four.
    WFeld[4].m_Pos = PCDialog.GetInstance().Positions2[132];
    WFeld[4].m_Typ = 1;

    if (SpezialWirkung == null)
    {
      SpezialWirkung = new Label();
    }
    SpezialWirkung.m_Pos = PCDialog.GetInstance().Positions2[135];
    SpezialWirkung.m_Farbe = Farbe.schwarz;
    SpezialWirkung.m_Alligment = TextAnchor.UpperLeft;
    SpezialWirkung.m_Fontgr = 18;

  }

  /// <summary>
  /// Fills the advisor card only when an advisor exists. Otherwise the card keeps whatever it held
  /// before.
  /// </summary>
  void setPersonalInfos()
  {
    Nutzer currentUser = Game.getcurrentPlayer();
    if (currentUser.angestellte.m_Berater != null)
    {
      Berater tempBerater = currentUser.angestellte.m_Berater;
      // The portrait comes from the advisor's appearance enum cast to an index into the picture
      // table.
      BeraterKarte.m_Portrait = BeraterBilderToken.instance.beraterBilder[(int)tempBerater.getAussehen()];
      BeraterKarte.m_infoLabel.m_Text = tempBerater.getInfoString(true, -99);
      // A second line adds the advisor's monthly cost, as returned by getBeraterMonatskosten(0).
      BeraterKarte.m_infoLabel.m_Text += "\n" + HF.FormatGTZ(currentUser.m_Verhandlungen.getBeraterMonatskosten(0), 0, false) + " €";
      BeraterKarte.m_namensLabel.m_Text = tempBerater.getName();
    }
  }
  /// <summary>
  /// Sets the effect-field tendencies and captions from the advisor's competence level, along with
  /// the specialisation text. The caller must ensure that the advisor is not null.
  /// </summary>
  void SetBeraterText(Nutzer pNutzer)
  {

    WFeld[0].Welche = Enums.Tendenz.gleich;
    WFeld[1].Welche = Enums.Tendenz.gleich;
    WFeld[3].Welche = Enums.Tendenz.gleich;

    // Poor and normal levels hide field 4 and leave field 3 neutral. Good, very good and genius
    // raise fields 3 and 4 together in three steps and show field 4. For an unknown level, field 3
    // stays neutral and field 4 keeps its earlier visibility.
    switch (pNutzer.angestellte.m_Berater.getKompetenzStufe())
    {
      case Enums.KompetenzStufe.schlecht:
        WFeld[3].Welche = Enums.Tendenz.gleich;
        WFeld[4].visible = false;
        WFeld[4].Welche = Enums.Tendenz.gleich;
        break;
      case Enums.KompetenzStufe.normal:
        WFeld[3].Welche = Enums.Tendenz.gleich;
        WFeld[4].visible = false;
        WFeld[4].Welche = Enums.Tendenz.gleich;
        break;
      case Enums.KompetenzStufe.gut:
        WFeld[3].Welche = Enums.Tendenz.besser;
        WFeld[4].Welche = Enums.Tendenz.besser;
        WFeld[4].visible = true;
        break;
      case Enums.KompetenzStufe.sehrgut:
        WFeld[3].Welche = Enums.Tendenz.vielbesser;
        WFeld[4].Welche = Enums.Tendenz.vielbesser;
        WFeld[4].visible = true;
        break;
      case Enums.KompetenzStufe.genial:
        WFeld[3].Welche = Enums.Tendenz.sehrvielbesser;
        WFeld[4].Welche = Enums.Tendenz.sehrvielbesser;
        WFeld[4].visible = true;
        break;
      default:
        break;
    }

    WFeld[0].TLabel.m_Text = Sprache.Text(1521);
    WFeld[1].TLabel.m_Text = Sprache.Text(1522);
    WFeld[2].TLabel.m_Text = Sprache.Text(1523);
    WFeld[3].TLabel.m_Text = Sprache.Text(1524);
    WFeld[4].TLabel.m_Text = Sprache.Text2(64);
    WFeld[0].visible = true;
    WFeld[1].visible = true;
    WFeld[2].visible = true;
    WFeld[3].visible = true;
    SpezialWirkung.m_Text = Sprache.Text2(59) + ": " + pNutzer.angestellte.m_Berater.getSpezialisierungsString(true) + "\n" + pNutzer.angestellte.m_Berater.getBeraterCharakterWirkungsString();
  }

  //PR-Termine in zufaelliger Reihenfolge einplanen, solange 30% von Freizeit und Kontostand reichen
  void CoPRPlanung()
  {
    // Resets every appointment to unplanned, then plans them in random order. An appointment is
    // planned when its hours and its cost (percentage × monthly salary) both fit what is left of
    // the two budgets.
    long tempKosten = pNutzer.m_Verhandlungen.getVereinsMonatsgehalt();

    List<PRTermin> tempTermine = new List<PRTermin>();
    foreach (PRTermin item in pNutzer.m_nutzerZeitplanung.prTermine)
    {
      item.geplant = 0;
      tempTermine.Add(item);
    }

    // A new Random on each call gives a fresh order, so repeated clicks can produce different
    // plans.
    System.Random rng = new System.Random();
    uint freizeit = (uint)pNutzer.m_nutzerZeitplanung.getFreizeit(pNutzer.m_Zeitbudget, Main.instance.GetSpielewelt().weltKalender.getMonatstag());
    // The time budget is 30% of free time, truncated: 50 free hours give 15.
    freizeit = (uint)((double)freizeit * 0.3);
    long geld = pNutzer.m_Konto;
    // The money budget is 30% of the account balance, truncated: 100000 gives 30000.
    geld = (long)((double)geld * 0.3);
    // Ordering by a random key per item shuffles the list. The ToList copy fixes that order before
    // the loop runs.
    foreach (PRTermin item in System.Linq.Enumerable.OrderBy(tempTermine, a => rng.Next()).ToList())
    {
      // Worked example: with 15 hours and 30000 left, an appointment taking 10 hours and costing
      // 0.05 × 200000 = 10000 is planned, leaving 5 hours and 20000 for the later ones.
      if (item.calculateZeit() <= freizeit && (item.m_ProzentBetrag * tempKosten) <= geld)
      {
        freizeit -= (uint)item.calculateZeit();
        geld -= (long)(item.m_ProzentBetrag * tempKosten);
        item.geplant = 1;
      }
    }
  }
}
