/*
 * Shows cup statistics in a popup: the user picks a continent, a nation and then a national cup,
 * relegation or international cup, and sees one matchday's fixtures or a group-phase ranking
 * table. Paint polls the button menus each frame, and a click stores the choice in the selection
 * fields and calls SetSchirm. SetSchirm resolves continent, nation, cup and matchday through
 * GetCurrentSpieltag, refills the three active-cup lists, resizes the menus to them, labels every
 * button and fills the fixture plan or table through Aufruf. One instance lives in a static field;
 * GetInstance builds it and registers RePaint, and Nullstellen drops it. Everything after
 * GetCurrentSpieltag reads pKontinent, pNation and pPokal, so that step must come first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PCDialog_Statistik_Pokal : PopDialog
{
  /// <summary>
  /// The one shared dialog. GetInstance builds it on first use and Nullstellen sets it back to
  /// null, so the next GetInstance builds a fresh one.
  /// </summary>
  private static PCDialog_Statistik_Pokal instance;
  /// <summary>
  /// Five headings. Entries 0 to 2 are painted only while the national, international or relegation
  /// menu has buttons; entries 3 and 4 are always painted.
  /// </summary>
  public Label[] Ueber = new Label[5];
  public Button_Menue NaviVertiKontinent = (Button_Menue) null;
  public Button_Menue NaviVertiNation = (Button_Menue) null;
  public Button_Menue NaviVerti = (Button_Menue) null;
  public Button_Menue NaviEuro = (Button_Menue) null;
  public Button_Menue NaviRel = (Button_Menue) null;
  /// <summary>
  /// Refilled by GetAktiveNationalePokale, GetAktiveRelegationen and GetAktiveIntPokale. Entry n of
  /// each list is the cup behind button n of the matching menu, and SetTexte reads the button names
  /// from these lists.
  /// </summary>
  public List<Pokal> dienationalenPokale = new List<Pokal>();
  public List<Pokal> dieRelegationen = new List<Pokal>();
  public List<Pokal> dienIntPokale = new List<Pokal>();
  public int ButtonSelektiert;
  /// <summary>
  /// First ButtonSelektiert value of the international buttons. It lies past every relegation
  /// button: the relegation count is saved as a byte, so buttons 3 to 3 + 254.
  /// </summary>
  public const int ErsterIntPokal = 3 + 255;
  /// <summary>
  /// Index into the world's continent list. A continent change does not reset
  /// ButtonSelektiertNation; the nation lookups set it to 0 when it is past the new continent's
  /// nation count.
  /// </summary>
  public int ButtonSelektiertKontinent;
  public int ButtonSelektiertNation;
  public SpieltagPlan plan;
  /// <summary>
  /// The matchday whose games are shown. While it is null, Paint draws the keinEintrag label and
  /// PaintTabellenBereich draws neither the plan nor the table.
  /// </summary>
  public PokalSpielTag pSpieltag;
  public Selectfeld spieltagSel;
  /// <summary>
  /// Zero-based matchday choice: the cup's matchday number is SelSpieltag + 1. A negative value
  /// makes GetSpieltagsAnzeige take the cup's current matchday and store its round minus one here.
  /// </summary>
  public int SelSpieltag;
  public Selectfeld tabelleSel;
  /// <summary>
  /// Zero-based group index for the ranking table. CalcPokalTabelle lowers it to the last group
  /// when it is past the group count.
  /// </summary>
  public int SelTabelle;
  /// <summary>
  /// Switches the lower area: off shows the fixture plan, on shows the group table in tab.
  /// </summary>
  public Toggle TabTog;
  public Label keinEintrag;
  public Tabelle tab;
  private Nation pNation;
  private Pokal pPokal;
  private Kontinent pKontinent;
  /// <summary>
  /// Set by GetAktiveIntPokale for the current continent and read by GetCurrentSpieltagInt to tell
  /// which of its four slot layouts applies.
  /// </summary>
  private bool mitSupercup = false;
  private bool mitClubWM = false;

  public PCDialog_Statistik_Pokal() => this.TabTog.m_On_Off = false;

  /// <summary>
  /// Clears the shared instance and, if one was built, the fixture plan.
  /// </summary>
  public void Nullstellen()
  {
    PCDialog_Statistik_Pokal.instance = (PCDialog_Statistik_Pokal) null;
    if (this.plan == null)
      return;
    this.plan.Nullstellen();
  }

  /// <summary>
  /// The first call builds the dialog, hooks RePaint and runs the full SetSchirm. Later calls,
  /// including every RePaint event, only relabel the buttons through SetTexte, using the lists
  /// filled by the last SetSchirm. On every call the frame parts are switched off again.
  /// </summary>
  public static PCDialog_Statistik_Pokal GetInstance()
  {
    if (PCDialog_Statistik_Pokal.instance == null)
    {
      PCDialog_Statistik_Pokal.instance = new PCDialog_Statistik_Pokal();
      PCDialog_Statistik_Pokal.instance.CheckInEvents();
      PCDialog_Statistik_Pokal.instance.SetSchirm();
    }
    else
      PCDialog_Statistik_Pokal.instance.SetTexte();
    PCDialog_Statistik_Pokal.instance.mit_Portrait = false;
    PCDialog_Statistik_Pokal.instance.mit_HUD = false;
    PCDialog_Statistik_Pokal.instance.mit_WeiterButton = false;
    PCDialog_Statistik_Pokal.instance.mit_Verein = false;
    PCDialog_Statistik_Pokal.instance.mit_QuickMenue = false;
    PCDialog_Statistik_Pokal.instance.mitIconMenue = false;
    PCDialog_Statistik_Pokal.instance.mit_Logo = false;
    return PCDialog_Statistik_Pokal.instance;
  }

  private void GetCurrentSpieltag()
  {
    // ButtonSelektiert is one index over three button groups: 0-2 pick a national cup, 3 to
    // ErsterIntPokal - 1 a relegation (offset 3), ErsterIntPokal and up an international cup
    // (offset ErsterIntPokal). PaintNavi, PaintNaviRel and PaintNaviEuro write it with these
    // offsets, so the ranges here must match them.
    if (this.ButtonSelektiert < 3)
      this.GetCurrentSpieltagNational();
    else if (this.ButtonSelektiert < PCDialog_Statistik_Pokal.ErsterIntPokal)
      this.GetCurrentSpieltagRelegation();
    else if (this.ButtonSelektiert > 0)
      this.GetCurrentSpieltagInt();
    // Runs for all three groups: it resolves the nation again and then picks the matchday of
    // whatever cup is now in pPokal.
    this.GetSpieltagsAnzeige();
  }

  /// <summary>
  /// Resolves continent and nation from the two indexes, then the matchday of pPokal. Example with
  /// a cup of 6 matchdays: SelSpieltag 7 is past the last index 5, so it becomes 0 and matchday 1
  /// is fetched. SelSpieltag -1 fetches the current matchday instead and, if one exists, stores its
  /// round minus one.
  /// </summary>
  private void GetSpieltagsAnzeige()
  {
    this.pKontinent = Main.instance.GetSpielewelt().m_Kontinente[this.ButtonSelektiertKontinent];
    if (this.pKontinent.m_Nationen.Count <= this.ButtonSelektiertNation)
      this.ButtonSelektiertNation = 0;
    if (this.ButtonSelektiertNation < this.pKontinent.m_Nationen.Count)
    {
      this.pNation = this.pKontinent.m_Nationen[this.ButtonSelektiertNation];
    }
    else
    {
      this.ButtonSelektiertNation = 0;
      this.NaviVertiNation.m_Sel = 0;
      this.pNation = this.pKontinent.m_Nationen[this.ButtonSelektiertNation];
    }
    if (this.pPokal == null)
    {
      this.SelSpieltag = 0;
    }
    else
    {
      int spieltageAnzahl = this.pPokal.GetSpieltageAnzahl(this.pPokal.m_Runden);
      if (this.SelSpieltag > spieltageAnzahl - 1)
        this.SelSpieltag = 0;
      if (this.SelSpieltag >= 0)
      {
        this.pSpieltag = this.pPokal.GetSpieltag(this.SelSpieltag + 1);
      }
      else
      {
        this.pSpieltag = this.pPokal.GetCurrentSpieltag();
        if (this.pSpieltag != null)
          this.SelSpieltag = this.pSpieltag.m_Runde - 1;
        else
          this.SelSpieltag = 0;
      }
    }
  }

  /// <summary>
  /// Maps the combined index back to a relegation slot: ButtonSelektiert 5 gives entry 2 of the
  /// active relegations.
  /// </summary>
  private void GetCurrentSpieltagRelegation()
  {
    int index = this.ButtonSelektiert - 3;
    this.pKontinent = Main.instance.GetSpielewelt().m_Kontinente[this.ButtonSelektiertKontinent];
    if (this.pKontinent.m_Nationen.Count <= this.ButtonSelektiertNation)
      this.ButtonSelektiertNation = 0;
    if (this.ButtonSelektiertNation < this.pKontinent.m_Nationen.Count)
    {
      this.pNation = this.pKontinent.m_Nationen[this.ButtonSelektiertNation];
    }
    else
    {
      this.ButtonSelektiertNation = 0;
      this.NaviVertiNation.m_Sel = 0;
      this.pNation = this.pKontinent.m_Nationen[this.ButtonSelektiertNation];
    }
    // Like the buttons, this indexes the active relegations from GetAktiveRelegationen. So button n
    // matches entry n of dieRelegationen.
    this.GetAktiveRelegationen();
    // A slot past the active list sends the selection back to national button 0; pPokal is not
    // changed in this call.
    if (this.dieRelegationen.Count <= index)
      this.ButtonSelektiert = 0;
    else
      this.pPokal = this.dieRelegationen[index];
  }

  /// <summary>
  /// Turns an international button index into a cup. The slots count the club world cup, the
  /// supercup, the active continental cups and then VTTests, in the same order GetAktiveIntPokale
  /// fills dienIntPokale.
  /// </summary>
  private void GetCurrentSpieltagInt()
  {
    this.pKontinent = Main.instance.GetSpielewelt().m_Kontinente[this.ButtonSelektiertKontinent];
    if (this.pKontinent.m_Nationen.Count <= this.ButtonSelektiertNation)
      this.ButtonSelektiertNation = 0;
    if (this.ButtonSelektiertNation < this.pKontinent.m_Nationen.Count)
    {
      this.pNation = this.pKontinent.m_Nationen[this.ButtonSelektiertNation];
    }
    else
    {
      this.ButtonSelektiertNation = 0;
      this.NaviVertiNation.m_Sel = 0;
      this.pNation = this.pKontinent.m_Nationen[this.ButtonSelektiertNation];
    }
    // The layout follows the order GetAktiveIntPokale fills dienIntPokale, so it runs first to set
    // these flags for this continent. Otherwise the offsets shift by one and a button opens the
    // wrong cup.
    this.GetAktiveIntPokale();
    // The continental cups are counted as the menu lists them: the active ones only.
    List<Pokal> aktiveEuropapokale = this.pKontinent.m_Europapokale.FindAll(p => p.m_Aktiviert);
    if (this.mitClubWM && this.mitSupercup)
    {
      if (this.ButtonSelektiert == PCDialog_Statistik_Pokal.ErsterIntPokal)
      {
        this.pPokal = Main.instance.GetSpielewelt().m_ClubWeltmeisterschaft;
      }
      else
      {
        if (this.ButtonSelektiert == PCDialog_Statistik_Pokal.ErsterIntPokal + 1)
        {
          this.pPokal = this.pKontinent.m_Supercup;
          return;
        }
        // With both the club world cup and the supercup active, ErsterIntPokal is the club world
        // cup, ErsterIntPokal+1 the supercup, ErsterIntPokal+2 to ErsterIntPokal+1+Count the
        // continental cups, and ErsterIntPokal+2+Count the VTTests. Example: with 3 continental
        // cups, ErsterIntPokal+2 to +4 are cups and ErsterIntPokal+5 is VTTests.
        int vtTestsIndex = PCDialog_Statistik_Pokal.ErsterIntPokal + 2 + aktiveEuropapokale.Count;
        if (aktiveEuropapokale.Count > this.ButtonSelektiert - (PCDialog_Statistik_Pokal.ErsterIntPokal + 2))
        {
          this.pPokal = aktiveEuropapokale[this.ButtonSelektiert - (PCDialog_Statistik_Pokal.ErsterIntPokal + 2)];
          return;
        }
        // The VTTests slot is chosen by position alone; its m_Aktiviert flag is not read here.
        if (this.ButtonSelektiert == vtTestsIndex)
        {
          this.pPokal = this.pKontinent.m_VTTests;
          return;
        }
        // A slot past every layout position falls back to national button 0 and clears pPokal, so
        // GetSpieltagsAnzeige only resets SelSpieltag.
        this.ButtonSelektiert = 0;
        this.pPokal = (Pokal) null;
      }
    }
    else if (this.mitClubWM)
    {
      if (this.ButtonSelektiert == PCDialog_Statistik_Pokal.ErsterIntPokal)
      {
        this.pPokal = Main.instance.GetSpielewelt().m_ClubWeltmeisterschaft;
      }
      else
      {
        // Without the supercup the continental cups start at ErsterIntPokal+1 and VTTests sits at
        // ErsterIntPokal+1+Count.
        int vtTestsIndex = PCDialog_Statistik_Pokal.ErsterIntPokal + 1 + aktiveEuropapokale.Count;
        if (aktiveEuropapokale.Count > this.ButtonSelektiert - (PCDialog_Statistik_Pokal.ErsterIntPokal + 1))
        {
          this.pPokal = aktiveEuropapokale[this.ButtonSelektiert - (PCDialog_Statistik_Pokal.ErsterIntPokal + 1)];
          return;
        }
        if (this.ButtonSelektiert == vtTestsIndex)
        {
          this.pPokal = this.pKontinent.m_VTTests;
          return;
        }
        this.ButtonSelektiert = 0;
        this.pPokal = (Pokal) null;
      }
    }
    else if (this.mitSupercup)
    {
      if (this.ButtonSelektiert == PCDialog_Statistik_Pokal.ErsterIntPokal)
      {
        this.pPokal = this.pKontinent.m_Supercup;
      }
      else
      {
        // Same shift as with only the club world cup, except slot ErsterIntPokal holds the
        // continental supercup.
        int vtTestsIndex = PCDialog_Statistik_Pokal.ErsterIntPokal + 1 + aktiveEuropapokale.Count;
        if (aktiveEuropapokale.Count > this.ButtonSelektiert - (PCDialog_Statistik_Pokal.ErsterIntPokal + 1))
        {
          this.pPokal = aktiveEuropapokale[this.ButtonSelektiert - (PCDialog_Statistik_Pokal.ErsterIntPokal + 1)];
          return;
        }
        if (this.ButtonSelektiert == vtTestsIndex)
        {
          this.pPokal = this.pKontinent.m_VTTests;
          return;
        }
        this.ButtonSelektiert = 0;
        this.pPokal = (Pokal) null;
      }
    }
    else
    {
      // With neither extra cup a value below ErsterIntPokal is left alone, so pPokal keeps whatever
      // was chosen before.
      if (this.ButtonSelektiert < PCDialog_Statistik_Pokal.ErsterIntPokal)
        return;
      // Example with 2 active continental cups: ErsterIntPokal (258) and 259 pick those cups, 260
      // picks VTTests, and 261 or higher resets the selection to 0 with no cup.
      int vtTestsIndex = PCDialog_Statistik_Pokal.ErsterIntPokal + aktiveEuropapokale.Count;
      if (aktiveEuropapokale.Count > this.ButtonSelektiert - PCDialog_Statistik_Pokal.ErsterIntPokal)
        this.pPokal = aktiveEuropapokale[this.ButtonSelektiert - PCDialog_Statistik_Pokal.ErsterIntPokal];
      else if (this.ButtonSelektiert == vtTestsIndex)
      {
        this.pPokal = this.pKontinent.m_VTTests;
      }
      else
      {
        this.ButtonSelektiert = 0;
        this.pPokal = (Pokal) null;
      }
    }
  }

  /// <summary>
  /// Picks a national cup for buttons 0 to 2 of the current nation. It needs the nation to have at
  /// least three entries in m_natPokale, because GetAktiveNationalePokale reads indexes 0 to 2.
  /// </summary>
  private void GetCurrentSpieltagNational()
  {
    this.pKontinent = Main.instance.GetSpielewelt().m_Kontinente[this.ButtonSelektiertKontinent];
    // A nation index left over from a larger continent is reset here and in the nation menu, so
    // the menu highlight matches the nation that is shown.
    if (this.ButtonSelektiertNation >= this.pKontinent.m_Nationen.Count)
    {
      this.ButtonSelektiertNation = 0;
      this.NaviVertiNation.m_Sel = 0;
    }
    this.pNation = this.pKontinent.m_Nationen[this.ButtonSelektiertNation];
    // ButtonSelektiert indexes the active cups, like the button list. Past that list it falls back
    // to m_natPokale directly.
    this.pPokal = this.GetAktiveNationalePokale() > this.ButtonSelektiert ? this.dienationalenPokale[this.ButtonSelektiert] : this.pNation.m_natPokale[this.ButtonSelektiert];
  }

  /// <summary>
  /// Builds the continent and nation menus. The continent menu is created once, because the
  /// continent count does not change. The nation menu is reset on every call because its button
  /// count follows pKontinent, so this must run after GetCurrentSpieltag.
  /// </summary>
  private void SetNavi()
  {
    if (this.NaviVertiKontinent == null)
    {
      this.NaviVertiKontinent = new Button_Menue(Main.instance.GetSpielewelt().m_Kontinente.Count, false);
      this.NaviVertiKontinent.m_Startpos = PCDialog.GetInstance().Positions[77];
      this.NaviVertiKontinent.m_ButtonTyp = 25;
      this.NaviVertiKontinent.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
    }
    this.NaviVertiKontinent.m_AnzahlButtons = Main.instance.GetSpielewelt().m_Kontinente.Count;
    this.NaviVertiKontinent.m_Abstand = (int) PCDialog.GetInstance().Positions[77].height;
    this.NaviVertiKontinent.m_Abstand += 2;
    this.NaviVertiKontinent.m_Fontgr = 18;
    this.NaviVertiKontinent.m_Selector = true;
    this.NaviVertiKontinent.m_ScrollAnzeigeElemente = 3;
    // When every button fits in the three visible rows, the menu is widened to the right edge of
    // Positions[10].
    if (this.NaviVertiKontinent.m_ScrollAnzeigeElemente >= this.NaviVertiKontinent.m_AnzahlButtons)
      this.NaviVertiKontinent.m_Startpos.xMax = (float) (int) PCDialog.GetInstance().Positions[10].xMax;
    this.NaviVertiKontinent.StartB();
    this.NaviVertiKontinent.m_ScrollAnzeigeElemente = 3;
    this.NaviVertiKontinent.mitScroll = true;
    // Scrolling is set up after StartB, with mouse-wheel bounds from the scroll area's rectangle,
    // widened to the same right edge as the buttons.
    this.NaviVertiKontinent.SetScroll(this.NaviVertiKontinent.m_ScrollAnzeigeElemente);
    this.NaviVertiKontinent.m_ScrollPos = PCDialog.GetInstance().Positions[79];
    this.NaviVertiKontinent.m_Scroll.m_MausradPos = this.NaviVertiKontinent.m_ScrollPos;
    this.NaviVertiKontinent.m_Scroll.m_MausradPos.xMin = this.NaviVertiKontinent.m_Startpos.xMin;
    this.NaviVertiKontinent.m_Scroll.m_MausradPos.xMax = (float) (int) PCDialog.GetInstance().Positions[10].xMax;
    this.NaviVertiKontinent.m_ScrollTyp = 2;
    this.NaviVertiKontinent.m_Scroll.KlickIntervall = 2f;
    // With no selection yet, the first continent is marked.
    if (this.NaviVertiKontinent.m_Sel < 0)
      this.NaviVertiKontinent.m_Sel = 0;
    // ReSet instead of a new object keeps the current m_Sel, which the negative check at the end
    // only raises to 0.
    if (this.NaviVertiNation == null)
      this.NaviVertiNation = new Button_Menue(this.pKontinent.m_Nationen.Count, false);
    else
      this.NaviVertiNation.ReSet(this.pKontinent.m_Nationen.Count, false);
    this.NaviVertiNation.m_Startpos = PCDialog.GetInstance().Positions[78];
    this.NaviVertiNation.m_ButtonTyp = 25;
    this.NaviVertiNation.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
    this.NaviVertiNation.m_AnzahlButtons = this.pKontinent.m_Nationen.Count;
    this.NaviVertiNation.m_Abstand = (int) PCDialog.GetInstance().Positions[78].height;
    this.NaviVertiNation.m_Abstand += 2;
    this.NaviVertiNation.m_Fontgr = 18;
    this.NaviVertiNation.m_Selector = true;
    this.NaviVertiNation.m_ScrollAnzeigeElemente = 5;
    if (this.NaviVertiNation.m_ScrollAnzeigeElemente >= this.NaviVertiNation.m_AnzahlButtons)
      this.NaviVertiNation.m_Startpos.xMax = (float) (int) PCDialog.GetInstance().Positions[10].xMax;
    this.NaviVertiNation.StartB();
    this.NaviVertiNation.m_ScrollAnzeigeElemente = 5;
    this.NaviVertiNation.mitScroll = true;
    this.NaviVertiNation.SetScroll(this.NaviVertiNation.m_ScrollAnzeigeElemente);
    this.NaviVertiNation.m_ScrollPos = PCDialog.GetInstance().Positions[80];
    this.NaviVertiNation.m_Scroll.m_MausradPos = this.NaviVertiNation.m_ScrollPos;
    this.NaviVertiNation.m_Scroll.m_MausradPos.xMin = this.NaviVertiNation.m_Startpos.xMin;
    this.NaviVertiNation.m_Scroll.KlickIntervall = 2f;
    this.NaviVertiNation.m_Scroll.m_MausradPos.xMax = (float) (int) PCDialog.GetInstance().Positions[10].xMax;
    this.NaviVertiNation.m_ScrollTyp = 2;
    if (this.NaviVertiNation.m_Sel >= 0)
      return;
    this.NaviVertiNation.m_Sel = 0;
  }

  /// <summary>
  /// Sets the matchday selector to run from 0 to the number of scheduled matchdays minus one.
  /// Example: 4 scheduled matchdays give values 0 to 3 and m_TextAnzahl 3. With one scheduled
  /// matchday m_TextAnzahl is 0, and PaintTabellenBereich then does not paint the selector.
  /// </summary>
  public void PaintSelektfelder()
  {
    if (this.spieltagSel == null)
    {
      this.spieltagSel = new Selectfeld();
      this.spieltagSel.m_Ebene = 1;
    }
    this.spieltagSel.m_TextAnzahl = this.pPokal == null ? 0 : this.pPokal.GetSpieltageTerminiert(this.pPokal.m_Runden) - 1;
    this.spieltagSel.m_MinWert = 0;
    this.spieltagSel.m_MaxWert = this.spieltagSel.m_TextAnzahl;
    this.spieltagSel.m_DeltaWert = 1;
    this.spieltagSel.m_Intervall = 1;
    this.spieltagSel.m_Pos = PCDialog.GetInstance().Positions[44];
    this.spieltagSel.m_Typ = 3;
    this.spieltagSel.BonusText = Sprache.Text(58);
    this.spieltagSel.m_Fontgr = 18;
    this.spieltagSel.mit_Ueberschrift = false;
    this.spieltagSel.m_Ueberrolllen = true;
    // The shown value is capped at the maximum: SelSpieltag 5 with maximum 3 shows 3.
    if (this.SelSpieltag < this.spieltagSel.m_MaxWert)
      this.spieltagSel.m_Wert = this.SelSpieltag;
    else
      this.spieltagSel.m_Wert = this.spieltagSel.m_MaxWert;
    if (this.pPokal == null)
    {
      this.TabTog.m_On_Off = false;
    }
    else
    {
      // Only cups with a group phase get a group selector. It runs from 0 to group count minus
      // one, so 8 groups give 0 to 7, and SelTabelle is capped the same way.
      if (this.pPokal.m_Gruppenphase <= 0)
        return;
      if (this.tabelleSel == null)
      {
        this.tabelleSel = new Selectfeld();
        this.tabelleSel.m_Ebene = 1;
      }
      this.tabelleSel.m_TextAnzahl = this.pPokal.m_Gruppenanzahl;
      this.tabelleSel.m_MinWert = 0;
      this.tabelleSel.m_MaxWert = this.tabelleSel.m_TextAnzahl - 1;
      this.tabelleSel.m_DeltaWert = 1;
      this.tabelleSel.m_Intervall = 1;
      this.tabelleSel.m_Pos = PCDialog.GetInstance().Positions[44];
      this.tabelleSel.m_Typ = 3;
      this.tabelleSel.BonusText = Sprache.Text(577) + " ";
      this.tabelleSel.m_Fontgr = 18;
      this.tabelleSel.mit_Ueberschrift = false;
      this.tabelleSel.m_Ueberrolllen = true;
      if (this.SelTabelle < this.tabelleSel.m_MaxWert)
        this.tabelleSel.m_Wert = this.SelTabelle;
      else
        this.tabelleSel.m_Wert = this.tabelleSel.m_MaxWert;
    }
  }

  /// <summary>
  /// Rebuilds the whole screen from the selection fields. The cup and matchday are resolved first,
  /// the toggle is set up before its state is read, the group ranking is computed when the table is
  /// on, and then labels, selectors and the three cup menus follow. SetNavi and SetTexte come after
  /// the menus because SetTexte writes one label per button from the freshly filled lists, and
  /// Aufruf finally fills the plan and the table.
  /// </summary>
  public override void SetSchirm()
  {
    this.GetCurrentSpieltag();
    if (this.plan == null)
      this.plan = new SpieltagPlan();
    this.plan.m_Pos = new Rect(PCDialog.GetInstance().Positions[41]);
    if (this.tab == null)
      this.tab = new Tabelle();
    this.tab.m_Pos = new Rect(PCDialog.GetInstance().Positions[87]);
    if (this.keinEintrag == null)
      this.keinEintrag = new Label();
    this.ConfigToggles();
    if (this.TabTog.m_On_Off)
      this.GetCurrentTabelle();
    this.keinEintrag.m_Pos = PCDialog.GetInstance().Positions[7];
    this.keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
    this.keinEintrag.m_Farbe = Enums.Farbe.schwarz;
    this.keinEintrag.m_Fontgr = 20;
    this.keinEintrag.m_Text = Sprache.Text(571);
    if (this.Ueber[0] == null)
      this.Ueber[0] = new Label();
    this.Ueber[0].m_Pos = PCDialog.GetInstance().Positions[11];
    this.Ueber[0].m_Alligment = TextAnchor.MiddleCenter;
    this.Ueber[0].m_Farbe = Enums.Farbe.weiss;
    this.Ueber[0].m_Fontgr = 18;
    this.Ueber[0].m_BGImage = GUI_Token.instance.LabelBG[0];
    if (this.Ueber[1] == null)
      this.Ueber[1] = new Label();
    this.Ueber[1].m_Pos = PCDialog.GetInstance().Positions[81];
    this.Ueber[1].m_Alligment = TextAnchor.MiddleCenter;
    this.Ueber[1].m_Farbe = Enums.Farbe.weiss;
    this.Ueber[1].m_Fontgr = 18;
    this.Ueber[1].m_BGImage = GUI_Token.instance.LabelBG[0];
    if (this.Ueber[2] == null)
      this.Ueber[2] = new Label();
    this.Ueber[2].m_Pos = PCDialog.GetInstance().Positions[89];
    this.Ueber[2].m_Alligment = TextAnchor.MiddleCenter;
    this.Ueber[2].m_Farbe = Enums.Farbe.weiss;
    this.Ueber[2].m_Fontgr = 18;
    this.Ueber[2].m_BGImage = GUI_Token.instance.LabelBG[0];
    if (this.Ueber[3] == null)
      this.Ueber[3] = new Label();
    this.Ueber[3].m_Pos = PCDialog.GetInstance().Positions[83];
    this.Ueber[3].m_Alligment = TextAnchor.MiddleCenter;
    this.Ueber[3].m_Farbe = Enums.Farbe.weiss;
    this.Ueber[3].m_Fontgr = 18;
    this.Ueber[3].m_BGImage = GUI_Token.instance.LabelBG[0];
    if (this.Ueber[4] == null)
      this.Ueber[4] = new Label();
    this.Ueber[4].m_Pos = PCDialog.GetInstance().Positions[84];
    this.Ueber[4].m_Alligment = TextAnchor.MiddleCenter;
    this.Ueber[4].m_Farbe = Enums.Farbe.weiss;
    this.Ueber[4].m_Fontgr = 18;
    this.Ueber[4].m_BGImage = GUI_Token.instance.LabelBG[0];
    this.PaintSelektfelder();
    // The count also refills dienationalenPokale. When it differs from the existing menu, the
    // buttons are recreated so that SetTexte and the list stay the same length.
    int anzahlButtons1 = this.GetAktiveNationalePokale();
    if (this.NaviVerti == null)
    {
      this.NaviVerti = new Button_Menue(anzahlButtons1, false);
      this.NaviVerti.m_Startpos = PCDialog.GetInstance().Positions[90];
      this.NaviVerti.m_Startpos.xMax = (float) (int) PCDialog.GetInstance().Positions[10].xMax;
      this.NaviVerti.m_ButtonTyp = 25;
      this.NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
    }
    else if (anzahlButtons1 != this.NaviVerti.m_AnzahlButtons)
    {
      this.NaviVerti.Nullstellen();
      this.NaviVerti.recreateButtons(anzahlButtons1, false);
    }
    this.NaviVerti.m_AnzahlButtons = anzahlButtons1;
    if (anzahlButtons1 > 0)
    {
      this.NaviVerti.m_Abstand = (int) PCDialog.GetInstance().Positions[90].height;
      this.NaviVerti.m_Abstand += 2;
      this.NaviVerti.m_Fontgr = 18;
      this.NaviVerti.StartB();
      // The national menu takes over the highlight only while the combined index is in 0 to 2;
      // otherwise its marker is off.
      if (this.ButtonSelektiert >= 0 && this.ButtonSelektiert < 3)
        this.NaviVerti.m_Sel = this.ButtonSelektiert;
      if (this.NaviVerti.m_Sel < 0)
        this.NaviVerti.m_Sel = 0;
      if (this.ButtonSelektiert >= 3)
        this.NaviVerti.m_Selector = false;
      else
        this.NaviVerti.m_Selector = true;
    }
    // The relegation menu shows two rows at a time and scrolls beyond that; its selection is
    // ButtonSelektiert - 3.
    int anzahlButtons2 = this.GetAktiveRelegationen();
    if (this.NaviRel == null)
    {
      this.NaviRel = new Button_Menue(anzahlButtons2, false);
      this.NaviRel.m_Startpos = PCDialog.GetInstance().Positions[88];
      this.NaviRel.m_Startpos.xMax = (float) (int) PCDialog.GetInstance().Positions[10].xMax;
      this.NaviRel.m_ButtonTyp = 25;
      this.NaviRel.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
    }
    this.NaviRel.m_Startpos = PCDialog.GetInstance().Positions[88];
    this.NaviRel.m_AnzahlButtons = anzahlButtons2;
    if (anzahlButtons2 > 0)
    {
      this.NaviRel.m_Abstand = (int) PCDialog.GetInstance().Positions[88].height;
      this.NaviRel.m_Abstand += 2;
      this.NaviRel.m_Fontgr = 18;
      this.NaviRel.m_ScrollAnzeigeElemente = 2;
      if (this.NaviRel.m_ScrollAnzeigeElemente >= this.NaviRel.m_AnzahlButtons)
        this.NaviRel.m_Startpos.xMax = (float) (int) PCDialog.GetInstance().Positions[10].xMax;
      this.NaviRel.StartB();
      this.NaviRel.m_ScrollAnzeigeElemente = 2;
      this.NaviRel.mitScroll = true;
      this.NaviRel.SetScroll(this.NaviRel.m_ScrollAnzeigeElemente);
      this.NaviRel.m_ScrollPos = PCDialog.GetInstance().Positions[91];
      this.NaviRel.m_Scroll.m_MausradPos = this.NaviRel.m_ScrollPos;
      this.NaviRel.m_Scroll.m_MausradPos.xMin = this.NaviRel.m_Startpos.xMin;
      this.NaviRel.m_ScrollTyp = 2;
      this.NaviRel.m_Scroll.KlickIntervall = 2f;
      if (this.ButtonSelektiert >= 3)
        this.NaviRel.m_Sel = this.ButtonSelektiert - 3;
      if (this.NaviRel.m_Sel < 0)
        this.NaviRel.m_Sel = 0;
      // Its marker is on only in the relegation range, from 3 up to ErsterIntPokal - 1.
      if (this.ButtonSelektiert < 3)
        this.NaviRel.m_Selector = false;
      else if (this.ButtonSelektiert >= PCDialog_Statistik_Pokal.ErsterIntPokal)
        this.NaviRel.m_Selector = false;
      else
        this.NaviRel.m_Selector = true;
    }
    // This call also resets and sets mitClubWM and mitSupercup for the current continent.
    int anzahlButtons3 = this.GetAktiveIntPokale();
    if (this.NaviEuro == null)
    {
      this.NaviEuro = new Button_Menue(anzahlButtons3, false);
      this.NaviEuro.m_Startpos = PCDialog.GetInstance().Positions[85];
      this.NaviEuro.m_Startpos.xMax = (float) (int) PCDialog.GetInstance().Positions[10].xMax;
      this.NaviEuro.m_ButtonTyp = 25;
      this.NaviEuro.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
    }
    else if (anzahlButtons3 != this.NaviEuro.m_AnzahlButtons)
    {
      this.NaviEuro.Nullstellen();
      this.NaviEuro.recreateButtons(anzahlButtons3, false);
    }
    this.NaviEuro.m_Startpos = PCDialog.GetInstance().Positions[85];
    this.NaviEuro.m_AnzahlButtons = anzahlButtons3;
    if (anzahlButtons3 > 0)
    {
      this.NaviEuro.m_Abstand = (int) PCDialog.GetInstance().Positions[85].height;
      this.NaviEuro.m_Abstand += 2;
      this.NaviEuro.m_Fontgr = 18;
      this.NaviEuro.m_ScrollAnzeigeElemente = 5;
      // With up to five buttons the menu uses the wider right edge; with more it keeps the right
      // edge of Positions[85], and the rest is reached by scrolling.
      if (this.NaviEuro.m_ScrollAnzeigeElemente >= this.NaviEuro.m_AnzahlButtons)
        this.NaviEuro.m_Startpos.xMax = (float) (int) PCDialog.GetInstance().Positions[10].xMax;
      else
        this.NaviEuro.m_Startpos.xMax = (float) (int) PCDialog.GetInstance().Positions[85].xMax;
      this.NaviEuro.StartB();
      this.NaviEuro.m_ScrollAnzeigeElemente = 5;
      this.NaviEuro.mitScroll = true;
      this.NaviEuro.SetScroll(this.NaviEuro.m_ScrollAnzeigeElemente);
      this.NaviEuro.m_ScrollPos = PCDialog.GetInstance().Positions[92];
      this.NaviEuro.m_Scroll.m_MausradPos = this.NaviEuro.m_ScrollPos;
      this.NaviEuro.m_Scroll.m_MausradPos.xMin = this.NaviEuro.m_Startpos.xMin;
      this.NaviEuro.m_Scroll.KlickIntervall = 2f;
      this.NaviEuro.m_ScrollTyp = 2;
      // International buttons are numbered from ErsterIntPokal. This only matches dienIntPokale
      // when every slot before the chosen one is active.
      if (this.ButtonSelektiert >= PCDialog_Statistik_Pokal.ErsterIntPokal)
        this.NaviEuro.m_Sel = this.ButtonSelektiert - PCDialog_Statistik_Pokal.ErsterIntPokal;
      if (this.NaviEuro.m_Sel < 0)
        this.NaviEuro.m_Sel = 0;
      if (this.ButtonSelektiert < PCDialog_Statistik_Pokal.ErsterIntPokal)
        this.NaviEuro.m_Selector = false;
      else
        this.NaviEuro.m_Selector = true;
    }
    this.SetNavi();
    this.SetTexte();
    this.Aufruf();
  }

  /// <summary>
  /// The fixture plan needs a matchday. SetLigaTabelle returns on its own for cups that are off or
  /// have no group phase.
  /// </summary>
  public void Aufruf()
  {
    if (this.pSpieltag != null)
      this.SetTabelle();
    if (this.pPokal == null)
      return;
    this.SetLigaTabelle();
  }

  /// <summary>
  /// Computes the group ranking only for an active cup with a group phase, for the group in
  /// SelTabelle.
  /// </summary>
  private void GetCurrentTabelle()
  {
    if (this.pPokal == null || !this.pPokal.m_Aktiviert || this.pPokal.m_Gruppenphase <= 0)
      return;
    this.CalcPokalTabelle(this.SelTabelle);
  }

  /// <summary>
  /// Ranks one group of the group-phase round, whose participants sit at index m_Gruppenphase - 1
  /// because rounds are counted from 1. Group g covers participant slots g * size to g * size +
  /// size - 1. Example: 4 teams per group, group 2 covers slots 8 to 11. SetLigaTabelle reads the
  /// ranking from Liga_H's static lists right after this call.
  /// </summary>
  private void CalcPokalTabelle(int Gruppe)
  {
    if (this.pPokal == null || !this.pPokal.m_Aktiviert || this.pPokal.m_Gruppenphase <= 0 || this.pPokal.m_RundenTeilnehmer.Count <= this.pPokal.m_Gruppenphase - 1 || this.pPokal.m_RundenTeilnehmer[this.pPokal.m_Gruppenphase - 1] == null)
      return;
    if (Gruppe >= this.pPokal.m_Gruppenanzahl)
      Gruppe = this.pPokal.m_Gruppenanzahl - 1;
    List<Verein> dVerein = new List<Verein>();
    dVerein.Clear();
    int ersterIndex = Gruppe * this.pPokal.m_Gruppenmannschaften;
    int endIndex = ersterIndex + this.pPokal.m_Gruppenmannschaften;
    // With no participants drawn yet, Liga_H is not called.
    if (this.pPokal.m_RundenTeilnehmer[this.pPokal.m_Gruppenphase - 1].dVerein.Count <= 0)
      return;
    for (int index = ersterIndex; index < endIndex; ++index)
      dVerein.Add(this.pPokal.m_RundenTeilnehmer[this.pPokal.m_Gruppenphase - 1].dVerein[index]);
    Liga_H.CalcRangfolge(dVerein, true, false, this.pPokal);
  }

  /// <summary>
  /// Fills the seven-column group table: position, column 2 with a fixed value, crest, club name,
  /// games, goal difference and points. The Tendenz and VereinsWappen contents are set for columns
  /// 1 and 2, and each row holding the user's club goes into m_marked.
  /// </summary>
  private void SetLigaTabelle()
  {
    if (this.pPokal == null || !this.pPokal.m_Aktiviert || this.pPokal.m_Gruppenphase <= 0)
      return;
    if (this.TabTog.m_On_Off)
      this.CalcPokalTabelle(this.SelTabelle);
    this.tab.Nullstellen();
    this.tab.m_AnzahlSpalten = 7;
    this.tab.m_SpaltenGroesse[0] = 2;
    this.tab.m_SpaltenArt[0] = 1;
    this.tab.m_SpaltenGroesse[1] = 1;
    this.tab.m_SpaltenGroesse[2] = 1;
    this.tab.m_SpaltenGroesse[3] = 12;
    this.tab.m_SpaltenArt[3] = 4;
    this.tab.m_SpaltenGroesse[4] = 2;
    this.tab.m_SpaltenArt[4] = 3;
    this.tab.m_SpaltenGroesse[5] = 2;
    this.tab.m_SpaltenArt[5] = 3;
    this.tab.m_SpaltenGroesse[6] = 2;
    this.tab.m_SpaltenArt[6] = 3;
    this.tab.m_PadSteuerungan = false;
    this.tab.m_Pad_makiert = 0;
    // One row per ranked club. s_Spiele, s_TorVerhaeltnis and s_Punkte are read at the same index,
    // so they must be at least as long as s_Rangfolge.
    this.tab.m_Anzahl = Liga_H.s_Rangfolge.Count;
    this.tab.m_ScrollAnzeigeElemente = 18;
    this.tab.SetScroll(this.tab.m_ScrollAnzeigeElemente);
    this.tab.m_Auswahlbalken_aktiv = false;
    this.tab.m_Ueberschrift[0] = Sprache.Text(579);
    this.tab.m_Ueberschrift[1] = "";
    this.tab.m_Ueberschrift[2] = "";
    this.tab.m_Ueberschrift[3] = Sprache.Text(125);
    this.tab.m_Ueberschrift[4] = Sprache.Text(581);
    this.tab.m_Ueberschrift[5] = Sprache.Text(582);
    this.tab.m_Ueberschrift[6] = Sprache.Text(583);
    this.tab.m_selektiert = -1;
    this.tab.keinWahlmoeglich = true;
    this.tab.mitRahmen = false;
    this.tab.m_Typ = 0;
    this.tab.m_SpaltenInhalt[1] = Tabelle.Inhalt.Tendenz;
    this.tab.m_SpaltenInhalt[2] = Tabelle.Inhalt.VereinsWappen;
    this.tab.m_Spalten1.Clear();
    this.tab.m_Spalten2.Clear();
    this.tab.m_Spalten3.Clear();
    this.tab.m_Spalten4.Clear();
    this.tab.m_Spalten5.Clear();
    this.tab.m_Spalten6.Clear();
    this.tab.m_Spalten7.Clear();
    for (int index = 0; index < this.tab.m_Anzahl; ++index)
    {
      this.tab.m_Spalten1.Add((index + 1).ToString());
      this.tab.m_Spalten2.Add("99");
      this.tab.m_Spalten3.Add(Liga_H.s_Rangfolge[index].m_WappenNr.ToString());
      this.tab.m_Spalten4.Add(Liga_H.s_Rangfolge[index].m_Name);
      if (Liga_H.s_Rangfolge[index].istNutzerVerein())
        this.tab.m_marked.Add(index);
      this.tab.m_Spalten5.Add(Liga_H.s_Spiele[index].ToString());
      this.tab.m_Spalten6.Add(Liga_H.s_TorVerhaeltnis[index].ToString());
      this.tab.m_Spalten7.Add(Liga_H.s_Punkte[index].ToString());
    }
  }

  /// <summary>
  /// Creates the toggle if needed and gives it its two state texts and its position; it is called
  /// from SetSchirm before TabTog.m_On_Off is read there.
  /// </summary>
  private void ConfigToggles()
  {
    if (this.TabTog == null)
      this.TabTog = new Toggle();
    this.TabTog.StatusText[0] = Sprache.Text(58);
    this.TabTog.StatusText[1] = Sprache.Text(584);
    this.TabTog.m_Pos = PCDialog.GetInstance().Positions[86];
  }

  /// <summary>
  /// Checks exactly the first three national cups in order, so the cups that are off do not take up
  /// buttons. Example: if only cups 0 and 2 are active, button 1 opens cup 2.
  /// </summary>
  public int GetAktiveNationalePokale()
  {
    this.dienationalenPokale.Clear();
    if (this.pNation.m_natPokale[0].m_Aktiviert)
      this.dienationalenPokale.Add(this.pNation.m_natPokale[0]);
    if (this.pNation.m_natPokale[1].m_Aktiviert)
      this.dienationalenPokale.Add(this.pNation.m_natPokale[1]);
    if (this.pNation.m_natPokale[2].m_Aktiviert)
      this.dienationalenPokale.Add(this.pNation.m_natPokale[2]);
    return this.dienationalenPokale.Count;
  }

  /// <summary>
  /// Keeps the active relegations in their stored order; button n of the relegation menu opens
  /// entry n.
  /// </summary>
  public int GetAktiveRelegationen()
  {
    this.dieRelegationen.Clear();
    for (int index = 0; index < this.pNation.m_Relegationen.Count; ++index)
    {
      if (this.pNation.m_Relegationen[index].m_Aktiviert)
        this.dieRelegationen.Add(this.pNation.m_Relegationen[index]);
    }
    return this.dieRelegationen.Count;
  }

  /// <summary>
  /// Lists the active international cups in menu order: club world cup, continental supercup,
  /// active continental cups, VTTests. Example: with the club world cup off, the supercup on, 2 of
  /// 3 continental cups on and VTTests on, it returns 4, and button 0 is the supercup.
  /// </summary>
  public int GetAktiveIntPokale()
  {
    this.dienIntPokale.Clear();
    this.mitSupercup = false;
    this.mitClubWM = false;
    if (Main.instance.GetSpielewelt().m_ClubWeltmeisterschaft.m_Aktiviert)
    {
      this.dienIntPokale.Add(Main.instance.GetSpielewelt().m_ClubWeltmeisterschaft);
      this.mitClubWM = true;
    }
    if (this.pKontinent.m_Supercup.m_Aktiviert)
    {
      this.dienIntPokale.Add(this.pKontinent.m_Supercup);
      this.mitSupercup = true;
    }
    for (int index = 0; index < this.pKontinent.m_Europapokale.Count; ++index)
    {
      if (this.pKontinent.m_Europapokale[index].m_Aktiviert)
        this.dienIntPokale.Add(this.pKontinent.m_Europapokale[index]);
    }
    if (this.pKontinent.m_VTTests.m_Aktiviert)
      this.dienIntPokale.Add(this.pKontinent.m_VTTests);
    return this.dienIntPokale.Count;
  }

  /// <summary>
  /// Fills the five-column fixture plan: home name, home crest, result, away crest, away name. It
  /// needs a non-null pSpieltag, which is why Aufruf checks it.
  /// </summary>
  private void SetTabelle()
  {
    this.Ueber[0].m_Text = Sprache.Text(794);
    this.Ueber[1].m_Text = Sprache.Text(1440);
    this.Ueber[2].m_Text = Sprache.Text(587);
    this.Ueber[3].m_Text = Sprache.Text(592);
    this.Ueber[4].m_Text = Sprache.Text(593);
    this.plan.Nullstellen();
    this.plan.m_AnzahlSpalten = 5;
    this.plan.m_SpaltenGroesse[0] = 5;
    this.plan.m_SpaltenArt[0] = 5;
    this.plan.m_SpaltenGroesse[1] = 1;
    this.plan.m_SpaltenArt[1] = 0;
    this.plan.m_SpaltenGroesse[2] = 1;
    this.plan.m_SpaltenArt[2] = 1;
    this.plan.m_SpaltenGroesse[3] = 1;
    this.plan.m_SpaltenArt[3] = 0;
    this.plan.m_SpaltenGroesse[4] = 5;
    this.plan.m_SpaltenArt[4] = 0;
    this.plan.m_Zeilenabstand = 8;
    this.plan.m_PadSteuerungan = false;
    this.plan.m_Pad_makiert = 0;
    // m_Anzahl starts at the game count and is then corrected. Example: 5 games on 2 days with one
    // game lacking a home team gives 5 + 2 - 1 = 6 rows.
    this.plan.m_Anzahl = this.pSpieltag.m_dSpiele.Count;
    this.plan.m_ScrollAnzeigeElemente = 9;
    this.plan.SetScroll(this.plan.m_ScrollAnzeigeElemente);
    this.plan.m_ScrollScreenPos = new Rect(PCDialog.GetInstance().Positions[43]);
    this.plan.m_Auswahlbalken_aktiv = false;
    this.plan.m_ZeilenUeberschrift[0] = Sprache.Text(58);
    this.plan.m_selektiert = -1;
    this.plan.keinWahlmoeglich = true;
    this.plan.m_Typ = 0;
    this.plan.m_SpaltenInhalt[1] = Tabelle.Inhalt.VereinsWappen;
    this.plan.m_SpaltenInhalt[3] = Tabelle.Inhalt.VereinsWappen;
    // letzterJahresTag holds the last year-day seen. Once the games are sorted by date, a date header row is
    // inserted whenever the day rises. Each header adds one to m_Anzahl, so headers and games
    // together are counted for scrolling.
    int letzterJahresTag = 0;
    this.pSpieltag.SortSpieltagDate();
    for (int index = 0; index < this.pSpieltag.m_dSpiele.Count; ++index)
    {
      // The comparison is strictly greater and starts from 0, so a game on year-day 0 gets no
      // header row.
      if (this.pSpieltag.m_dSpiele[index].jahresTag > letzterJahresTag)
      {
        letzterJahresTag = this.pSpieltag.m_dSpiele[index].jahresTag;
        // The header text is the calendar date of that year-day with a fixed prefix in the first
        // column. The other four columns are empty and the row is never marked.
        string datumString = Main.instance.GetSpielewelt().weltKalender.Jahrestag[(int) this.pSpieltag.m_dSpiele[index].jahresTag].GetDatumString(true, false);
        this.plan.m_Spalten1.Add("S1O2N" + datumString);
        this.plan.m_Spalten2.Add("");
        this.plan.m_Spalten3.Add("");
        this.plan.m_Spalten4.Add("");
        this.plan.m_Spalten5.Add("");
        this.plan.m_Elementmarkiert.Add(false);
        ++this.plan.m_Anzahl;
      }
      PokalSpiel dSpiel = this.pSpieltag.m_dSpiele[index];
      // A game without a home team is skipped, and m_Anzahl no longer counts it.
      if (dSpiel.getHeimMannschaft() == null)
      {
        --this.plan.m_Anzahl;
        continue;
      }
      string heimName = dSpiel.getHeimMannschaft().m_Verein.m_Name;
      // Only finished games show a winner: result 1 uppercases the home name and result 2 the away
      // name.
      int spielrundenSieger = Spiel_H.GetSpielrundenSieger(dSpiel);
      if (spielrundenSieger == 1 && dSpiel.m_ArtEnum == PokalSpiel.Spielart.fertig)
        heimName = heimName.ToUpper();
      this.plan.m_Spalten1.Add(heimName);
      this.plan.m_Spalten2.Add(dSpiel.getHeimMannschaft().m_Verein.m_WappenNr.ToString());
      // Scheduled games show a dash instead of a score. A bye shows a fixed text where the away
      // name would be. Other games show the score, with a second line after extra time or a
      // penalty shoot-out.
      if (dSpiel.m_ArtEnum == PokalSpiel.Spielart.termin || dSpiel.m_ArtEnum == PokalSpiel.Spielart.grobtermin)
      {
        this.plan.m_Spalten3.Add(" - ");
        this.plan.m_Spalten4.Add(dSpiel.getAuswaertsMannschaft().m_Verein.m_WappenNr.ToString());
        this.plan.m_Spalten5.Add(dSpiel.getAuswaertsMannschaft().m_Verein.m_Name);
      }
      else if (dSpiel.m_ArtEnum == PokalSpiel.Spielart.spielfrei)
      {
        this.plan.m_Spalten3.Add("");
        this.plan.m_Spalten4.Add("");
        this.plan.m_Spalten5.Add(Sprache.Text(578));
      }
      else
      {
        if (dSpiel.m_SpielendeEnum == PokalSpiel.SpielEnde.Verlaengerung)
          this.plan.m_Spalten3.Add(dSpiel.m_HeimTore.ToString() + " : " + dSpiel.m_AuswTore.ToString() + "\n" + Sprache.Text(337));
        else if (dSpiel.m_SpielendeEnum == PokalSpiel.SpielEnde.Elfmeterschiessen)
          this.plan.m_Spalten3.Add(dSpiel.m_HeimTore.ToString() + " : " + dSpiel.m_AuswTore.ToString() + "\n" + Sprache.Text(338));
        else
          this.plan.m_Spalten3.Add(dSpiel.m_HeimTore.ToString() + " : " + dSpiel.m_AuswTore.ToString());
        this.plan.m_Spalten4.Add(dSpiel.getAuswaertsMannschaft().m_Verein.m_WappenNr.ToString());
        string auswaertsName = dSpiel.getAuswaertsMannschaft().m_Verein.m_Name;
        if (spielrundenSieger == 2 && dSpiel.m_ArtEnum == PokalSpiel.Spielart.fertig)
          auswaertsName = auswaertsName.ToUpper();
        this.plan.m_Spalten5.Add(auswaertsName);
      }
      // A row is marked when either club is the user's.
      if (dSpiel.getAuswaertsMannschaft().m_Verein.istNutzerVerein() || dSpiel.getHeimMannschaft().m_Verein.istNutzerVerein())
        this.plan.m_Elementmarkiert.Add(true);
      else
        this.plan.m_Elementmarkiert.Add(false);
    }
    // SetScroll runs again now that m_Anzahl holds the final row count, including the headers.
    this.plan.m_ScrollAnzeigeElemente = 9;
    this.plan.SetScroll(this.plan.m_ScrollAnzeigeElemente);
    this.plan.m_ScrollScreenPos = new Rect(PCDialog.GetInstance().Positions[43]);
  }

  /// <summary>
  /// Labels every button of the five menus from the world data and the three cup lists. It relies
  /// on each menu having at least as many buttons as it loops over, and on the lists matching the
  /// current continent and nation.
  /// </summary>
  private void SetTexte()
  {
    for (int index = 0; index < Main.instance.GetSpielewelt().m_Kontinente.Count; ++index)
    {
      this.NaviVertiKontinent.button[index].m_Text = Main.instance.GetSpielewelt().m_Kontinente[index].m_Name;
      this.NaviVertiKontinent.button[index].m_Ebene = 1;
    }
    for (int index = 0; index < this.pKontinent.m_Nationen.Count; ++index)
    {
      this.NaviVertiNation.button[index].m_Text = this.pKontinent.m_Nationen[index].t_Name;
      this.NaviVertiNation.button[index].m_Ebene = 1;
    }
    for (int index = 0; index < this.NaviVerti.m_AnzahlButtons; ++index)
    {
      this.NaviVerti.button[index].m_Text = this.dienationalenPokale[index].m_Name;
      this.NaviVerti.button[index].m_Ebene = 1;
    }
    for (int index = 0; index < this.NaviEuro.m_AnzahlButtons; ++index)
    {
      this.NaviEuro.button[index].m_Text = this.dienIntPokale[index].m_Name;
      this.NaviEuro.button[index].m_Ebene = 1;
    }
    for (int index = 0; index < this.NaviRel.m_AnzahlButtons; ++index)
    {
      this.NaviRel.button[index].m_Text = this.dieRelegationen[index].m_Name;
      this.NaviRel.button[index].m_Ebene = 1;
    }
  }

  /// <summary>
  /// Runs each frame. A continent or nation click rebuilds the screen and returns at once, so the
  /// cup menus are not painted this frame with their old button counts. After a nation click the
  /// continent menu is painted once more before returning.
  /// </summary>
  public override bool Paint()
  {
    if (this.pSpieltag == null)
      this.keinEintrag.Paint();
    if (this.NaviVerti.m_AnzahlButtons > 0)
      this.Ueber[0].Paint();
    if (this.NaviEuro.m_AnzahlButtons > 0)
      this.Ueber[1].Paint();
    if (this.NaviRel.m_AnzahlButtons > 0)
      this.Ueber[2].Paint();
    this.Ueber[3].Paint();
    this.Ueber[4].Paint();
    int kontinentAuswahl = this.NaviVertiKontinent.Paint();
    if (kontinentAuswahl >= 0)
    {
      this.ButtonSelektiertKontinent = kontinentAuswahl;
      this.KlickEvent(kontinentAuswahl);
      this.SetSchirm();
      return false;
    }
    int nationAuswahl = this.NaviVertiNation.Paint();
    if (nationAuswahl >= 0)
    {
      this.ButtonSelektiertNation = nationAuswahl;
      this.KlickEvent(nationAuswahl);
      this.SetSchirm();
      this.NaviVertiKontinent.Paint();
      return false;
    }
    if (this.NaviVerti.m_AnzahlButtons > 0)
      this.PaintNavi();
    if (this.NaviEuro.m_AnzahlButtons > 0)
      this.PaintNaviEuro();
    if (this.NaviRel.m_AnzahlButtons > 0)
      this.PaintNaviRel();
    this.PaintTabellenBereich();
    return false;
  }

  /// <summary>
  /// Paints the matchday selector while the table is off and stores a changed value, then handles
  /// the group toggle. The toggle is offered only when the chosen matchday's round is the group
  /// phase; otherwise it is forced off and SelTabelle goes back to 0. Last it paints the plan or
  /// the table.
  /// </summary>
  public void PaintTabellenBereich()
  {
    if (this.spieltagSel.m_TextAnzahl > 0)
    {
      if (!this.TabTog.m_On_Off && this.spieltagSel.Paint() != this.SelSpieltag)
      {
        this.SelSpieltag = this.spieltagSel.m_Wert;
        this.SetSchirm();
      }
    }
    else if (this.SelSpieltag != 0)
    {
      this.SelSpieltag = 0;
      this.SetSchirm();
    }
    if (this.tabelleSel != null)
    {
      if (this.pPokal != null && this.SelSpieltag > -1)
      {
        if (this.pPokal.m_Aktiviert && this.pPokal.GetRundevomSpieltag(this.SelSpieltag + 1) == this.pPokal.m_Gruppenphase && this.pPokal.m_Gruppenphase > 0)
        {
          if (this.tabelleSel.m_TextAnzahl > 0 && this.pSpieltag != null)
          {
            // Pressing the toggle rebuilds the screen, so GetCurrentTabelle computes the ranking
            // for the new state.
            if (this.TabTog.PaintPressed())
              this.SetSchirm();
            if (this.TabTog.m_On_Off && this.tabelleSel.Paint() != this.SelTabelle)
            {
              this.SelTabelle = this.tabelleSel.m_Wert;
              this.SetSchirm();
            }
          }
          else
          {
            this.TabTog.m_On_Off = false;
            if (this.SelTabelle != 0)
            {
              this.SelTabelle = 0;
              this.SetSchirm();
            }
          }
        }
        else
        {
          this.TabTog.m_On_Off = false;
          if (this.SelTabelle != 0)
          {
            this.SelTabelle = 0;
            this.SetSchirm();
          }
        }
      }
      else
        this.TabTog.m_On_Off = false;
    }
    if (this.pSpieltag == null)
      return;
    if (!this.TabTog.m_On_Off)
      this.plan.Paint();
    else
      this.tab.Paint();
  }

  /// <summary>
  /// A national click stores the button index 0 to 2 directly. SetSchirm then recomputes all three
  /// menu markers from ButtonSelektiert.
  /// </summary>
  public void PaintNavi()
  {
    int auswahl = this.NaviVerti.Paint();
    if (auswahl < 0)
      return;
    this.NaviVerti.m_Selector = true;
    this.NaviEuro.m_Selector = false;
    this.ButtonSelektiert = auswahl;
    this.KlickEvent(auswahl);
    this.SetSchirm();
  }

  /// <summary>
  /// A relegation click is stored with offset 3: relegation button 1 becomes ButtonSelektiert 4.
  /// </summary>
  public void PaintNaviRel()
  {
    int auswahl = this.NaviRel.Paint();
    if (auswahl < 0)
      return;
    this.NaviVerti.m_Selector = false;
    this.NaviEuro.m_Selector = false;
    this.NaviRel.m_Selector = true;
    this.ButtonSelektiert = 3 + auswahl;
    this.KlickEvent(auswahl);
    this.SetSchirm();
  }

  /// <summary>
  /// An international click is stored with offset ErsterIntPokal: button 2 becomes 260.
  /// </summary>
  public void PaintNaviEuro()
  {
    int auswahl = this.NaviEuro.Paint();
    if (auswahl < 0)
      return;
    this.NaviVerti.m_Selector = false;
    this.NaviEuro.m_Selector = true;
    this.ButtonSelektiert = PCDialog_Statistik_Pokal.ErsterIntPokal + auswahl;
    this.KlickEvent(auswahl);
    this.SetSchirm();
  }

  public override void KlickEvent(int welches)
  {
    switch (welches)
    {
      case 0:
        break;
      case 1:
        break;
      case 2:
        break;
      case 3:
        break;
      case 4:
        break;
      case 5:
        break;
      case 6:
        break;
      case 7:
        break;
      case 8:
        break;
    }
  }

  /// <summary>
  /// Hooks the static RePaint to the global repaint event; each event then goes through
  /// GetInstance.
  /// </summary>
  public void CheckInEvents() => EventManager.RePaint += new EventManager.RePaintDel(PCDialog_Statistik_Pokal.RePaint);

  private void CheckOutEvents() => EventManager.RePaint -= new EventManager.RePaintDel(PCDialog_Statistik_Pokal.RePaint);

  /// <summary>
  /// Builds the dialog on first use, or else only relabels its buttons.
  /// </summary>
  public static void RePaint() => PCDialog_Statistik_Pokal.GetInstance();
}
