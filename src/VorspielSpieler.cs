/*
 * Builds and draws the pre-match screen for the user's own player. It shows the assistant coach's
 * verdict on his lineup slot, a comparison with a fellow forward, the teammates who owe him a
 * favour, and options to talk to the coach or spend a joker. One shared instance comes from
 * GetInstance, which calls Aufruf to gather the user, verdict, competitor, debtors and forwards,
 * and SetSchirm to lay out the widgets. Each frame Paint rebuilds layout and texts, draws the
 * panels chosen by Darstellungsmode, and sends button presses to KlickEvent, which changes the
 * mode, the favour flag and the talk state. Favour choices are written into the user's match
 * event.
 */
using UnityEngine;
using System.Collections.Generic;


public class VorspielSpieler : PopDialog {

  /// <summary>
  /// Creates the comparison view, the forward selector and the talk handler. It starts with the
  /// first forward selected, no favour requested, no talk held and no competitor.
  /// </summary>
  public VorspielSpieler()
  {
    if (vergl == null)
      vergl = new VorspielSpielerVergleich();
    if (SSelekt == null)
    {
      SSelekt = new Selectfeld();
      SSelekt.m_Ebene = 1; //drunter
    }
    if (Gespraech == null) { Gespraech = new VorspielSpielerGespraech(this); }

    Spielernr = 0;
    Gefallengefordert = false;
    GespracheVorbei = false;
    pKonkurrent = null;
  }

  /// <summary>
  /// Drops the shared instance so the next GetInstance builds a fresh dialog. It also clears this
  /// object's favour, talk, competitor and guarantee flags.
  /// </summary>
  public void Nullstellen()
  {
    instance = null;
    Gefallengefordert = false;
    GespracheVorbei = false;
    pKonkurrent = null;
    Aufstellungsgarantie_genutzt = false;
  }

  /// <summary>
  /// Looks the player up once by scene object name and caches it. PlayVideo and PaintInfoSchirm use
  /// it without a null check, so this must run first.
  /// </summary>
  public void GetVideoPlayer()
  {
    if (universalVideoPlayer == null)
      universalVideoPlayer = GameObject.Find("SimpelVideoPlayer").GetComponent<SimpelVideoPlayer>();
  }

  /// <summary>
  /// Collects what the screen shows: whose turn it is, the player's lineup slot, the coach's
  /// verdict and competitor, the debtors and the forwards. It then lays out the screen and starts
  /// the matching video. It runs on every GetInstance, so the data is refreshed each time the
  /// dialog is requested.
  /// </summary>
  public void Aufruf()
  {
    GetVideoPlayer();
    // This default stays when no user is found, so PlayVideo falls back to the not-in-squad clip
    // unless the verdict is injured or suspended.
    eigenePosition = Enums.SpielPlatz.nichtimKader;
    // In multiplayer the user whose turn it is gets the screen; pMultiHeimDran picks home or
    // guest.
    if (Game.istMultiplayerSpiel)
    {
      if (Game.pMultiHeimDran)
      {
        pNutzer = Game.pNutzerHeim;
      }
      else
      {
        pNutzer = Game.pNutzerGast;
      }
    }
    else
    {
      pNutzer = Game.getcurrentPlayer();
    }   

    if (pNutzer != null)
    {
      eigenePosition = pNutzer.m_NutzerSpieler.spielStats.m_wechsel;

      // The verdict comes from the national team's assistant coach for international matches and
      // from the club's otherwise. The call may also set pKonkurrent through the ref argument.
      if (VorspielDialog.instance.Nationalspiel)
      {
        Urteil = pNutzer.m_Nationalteam.m_mannschaft.m_coTrainer.GetUrteil(pNutzer.m_NutzerSpieler, VorspielDialog.instance.Pokalspiel, VorspielDialog.instance.Nationalspiel, VorspielDialog.instance.PTyp, ref pKonkurrent);
      }
      else
      {
        Urteil = pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.GetUrteil(pNutzer.m_NutzerSpieler, VorspielDialog.instance.Pokalspiel, VorspielDialog.instance.Nationalspiel, VorspielDialog.instance.PTyp, ref pKonkurrent);

      }
    }

    // Without a user, only the menu, layout and video are set up. The debtor, comparison and
    // forward steps below all dereference pNutzer.
    if (pNutzer == null)
    {
      SetNaviAkt();
      SetSchirm();
      PlayVideo();
      return;
    }

    bool fehlt = false;

    GefallenSchuldner = pNutzer.m_Sympathie.getGefallenSchuldnerSpieler();

    // getStaerke is called on each debtor before sorting; its return value is not used here.
    for (int i = 0; i < GefallenSchuldner.Count; i++)
    {
      GefallenSchuldner[i].getStaerke();
    }

    // Sort type 1 is written into the static SpielerSortWerte.typ, so it applies to every sort
    // that uses that class. Because the type is 1, the sorted list is then reversed, turning the
    // comparer's order around.
    int SortTyp = 1;
    SpielerSortWerte Sortierer = new SpielerSortWerte();
    SpielerSortWerte.typ = (SpielerSortWerte.SpielerwerteTyp)SortTyp;
    GefallenSchuldner.Sort(Sortierer);
    if (SortTyp == 1)
    {
      GefallenSchuldner.Reverse();
    }

    // A favour already requested for this match takes the photo slot; otherwise the first debtor
    // after sorting is shown. With no debtors and no request, Schuldner keeps its previous
    // texture.
    if (VorspielDialog.instance.dasSpiel != null && pNutzer.nutzerMatchEvent.Gefallen)
    {
      Schuldner = Spieler_H.getSpielerFoto(pNutzer.nutzerMatchEvent.GefallenSpieler, ref fehlt, false);
    }
    else if (GefallenSchuldner.Count > 0)
      Schuldner = Spieler_H.getSpielerFoto(GefallenSchuldner[0], ref fehlt, false);


    // The comparison uses the forward list still held from the previous call, indexed by
    // Spielernr, because the list is only refreshed below. On the first call the list is empty and
    // null is passed as the comparison partner.
    if (Stuermer.Count > 0)
    {
      vergl.Aufruf(pNutzer.m_NutzerSpieler, Stuermer[Spielernr], VorspielDialog.Positions[55], VorspielDialog.Positions[56], VorspielDialog.Positions[57], VorspielDialog.Positions[58], VorspielDialog.instance.Nationalspiel);
    }
    else
    {
      vergl.Aufruf(pNutzer.m_NutzerSpieler, null, VorspielDialog.Positions[55], VorspielDialog.Positions[56], VorspielDialog.Positions[57], VorspielDialog.Positions[58], VorspielDialog.instance.Nationalspiel);
    }
    // Refreshes the forwards from the lineup of the national team or the club, the same source as
    // the verdict.
    Stuermer.Clear();

    if (VorspielDialog.instance.Nationalspiel)
    {
      Stuermer = pNutzer.m_Nationalteam.m_mannschaft.m_mannschaftsAufstellung.GetMitstuermer();
    }
    else
    {
      Stuermer = pNutzer.m_SpielVerein.m_mannschaft.m_mannschaftsAufstellung.GetMitstuermer();
    }

    // The selector shows one entry per forward, each name cut to 18 characters. Position, type and
    // selected value 0 are reset on every call.
    SSelekt.m_TextAnzahl = Stuermer.Count;
    SSelekt.m_Ebene = 1; //kein m_updatefehler auslösen
    for (int i = 0; i < Stuermer.Count; i++)
    {
      SSelekt.m_Text[i] = Stuermer[i].GetNameGekuerzt(18, false);
    }
    SSelekt.m_Pos = VorspielDialog.Positions[59];
    SSelekt.m_Typ = 1;
    SSelekt.m_Wert = 0;

    // SetNaviAkt needs pKonkurrent and Urteil from above for its button texts, and PlayVideo needs
    // the video player cached at the start.
    SetNaviAkt();
    SetSchirm();
    PlayVideo();
  }

  /// <summary>
  /// Picks one non-looping clip from the aufdemFeld set. The verdict is checked first (index 3
  /// injured, 4 suspended), then the lineup slot (2 not in squad, 1 bench only, 0 otherwise). For
  /// example, a bench player with verdict knapp gets clip 1.
  /// </summary>
  public void PlayVideo()
  {
    universalVideoPlayer.VP.isLooping = false;
    if (Urteil == Enums.TrainerUrteil.verletzt)
    {
      universalVideoPlayer.PlayVideoManager(VIDEO_Token.instance.aufdemFeld[3], null, true);
      return;
    }
    else if (Urteil == Enums.TrainerUrteil.gesperrt)
    {
      universalVideoPlayer.PlayVideoManager(VIDEO_Token.instance.aufdemFeld[4], null, true);
      return;
    }
    if (eigenePosition == Enums.SpielPlatz.nichtimKader)
    {
      universalVideoPlayer.PlayVideoManager(VIDEO_Token.instance.aufdemFeld[2], null, true);

      return;
    }
    else if (eigenePosition == Enums.SpielPlatz.nuraufderBank)
    {
      universalVideoPlayer.PlayVideoManager(VIDEO_Token.instance.aufdemFeld[1], null, true);

      return;
    }
    else
    {
      universalVideoPlayer.PlayVideoManager(VIDEO_Token.instance.aufdemFeld[0], null, true);

    }
  }

 

  /// <summary>
  /// Shared dialog object, created lazily by GetInstance and cleared by Nullstellen.
  /// </summary>
  private static VorspielSpieler instance;

  /// <summary>
  /// Returns the shared dialog, creating it and subscribing it to RePaint on first use; an existing
  /// one only gets its texts refreshed first. In both cases Aufruf runs again afterwards, so a new
  /// dialog runs Aufruf twice. The inherited display flags for portrait, HUD, continue button,
  /// club, quick menu, icon menu and logo are switched off each time.
  /// </summary>
  public static VorspielSpieler GetInstance()
  {

    if (instance == null)
    {
      instance = new VorspielSpieler();
      instance.Aufruf();
      instance.CheckInEvents();
      instance.SetSchirm();
    }
    else
      instance.SetTexte();

    instance.Aufruf();
    instance.mit_Portrait = false;
    instance.mit_HUD = false;
    instance.mit_WeiterButton = false;
    instance.mit_Verein = false;
    instance.mit_QuickMenue = false;
    instance.mitIconMenue = false;
    instance.mit_Logo = false;
    return instance;
  }

  Label Headline;
  Label[] Ueber = new Label[4];

  /// <summary>
  /// 0 shows verdict and video, 2 the talk result, and any other value the three talk options; only
  /// KlickEvent changes it.
  /// </summary>
  int Darstellungsmode;
  Button ButtonGesp;
  Button ButtonGefallen;

  public SpielerKlickTabelle tab;

    Enums.SpielPlatz eigenePosition;
  Enums.TrainerUrteil Urteil;
  Spieler pKonkurrent;
  Nutzer pNutzer;

  VorspielSpielerVergleich vergl;
  Selectfeld SSelekt;
  /// <summary>
  /// Index into Stuermer of the forward shown in the comparison; Paint keeps it in step with the
  /// selector's value.
  /// </summary>
  int Spielernr;
  Texture2D Schuldner;
  Label Spielername;
  Label SpielerWerte;
  Label GefallenText;
  /// <summary>
  /// True while a favour is requested for this match; KlickEvent flips it together with
  /// nutzerMatchEvent.Gefallen.
  /// </summary>
  bool Gefallengefordert;

  VorspielSpielerGespraech Gespraech;
  List<Spieler> Stuermer = new List<Spieler>();
  List<Spieler> GefallenSchuldner = new List<Spieler>();
  Label TrainerUeber;

  public Button_Menue NaviAktionen;

    public int ButtonSelektiert;

  /// <summary>
  /// Set once a talk option has been chosen; afterwards the talk button appears only on the result
  /// view.
  /// </summary>
  public bool GespracheVorbei;
  Label GespraechResult;
  /// <summary>
  /// Hardness of the chosen talk option, 0 to 2, passed to the talk evaluation.
  /// </summary>
  int GespraechsHaerte;

  public SimpelVideoPlayer universalVideoPlayer;

  Label JokerUeberschrift;
  Label JokerText;
  Label JokerAnzahl;
  Label Jokerunten;

  Button JokerButton;

  /// <summary>
  /// Set once the joker has been spent, so the joker panel is not offered again until Nullstellen.
  /// </summary>
  bool Aufstellungsgarantie_genutzt;

  /// <summary>
  /// Lays out all labels and buttons. Each widget is created on first use and repositioned on every
  /// call, because Paint calls this each frame. It ends with SetTexte, so the texts follow the
  /// current state.
  /// </summary>
  public override void SetSchirm()
  {
    if (Headline == null)
    {
      Headline = new Label();
    }
    Headline.m_Fontgr = 28;
    Headline.m_Farbe = Enums.Farbe.schwarz;
    Headline.m_Pos = VorspielDialog.Positions[4];
    Headline.m_Alligment = TextAnchor.MiddleCenter;


    // The first three header labels are created and styled here; the second is then switched to
    // white.
    if (Ueber[0] == null)
    { Ueber[0] = new Label(); }
    for (int i = 0; i < 3; i++)
    {
      if (Ueber[i] == null)
      { Ueber[i] = new Label(); }
      Ueber[i].m_Fontgr = 20;
      Ueber[i].m_Farbe = Enums.Farbe.schwarz;
      Ueber[i].m_Alligment = TextAnchor.MiddleLeft;
    }
    Ueber[0].m_Pos = VorspielDialog.Positions[49];
    Ueber[1].m_Pos = VorspielDialog.Positions[50];
    Ueber[1].m_Farbe = Enums.Farbe.weiss;
    Ueber[2].m_Pos = VorspielDialog.Positions[51];


    if (ButtonGesp == null)
    {
      ButtonGesp = new Button();
    }
    ButtonGesp.m_Pos = VorspielDialog.Positions[53];
    ButtonGesp.m_Typ = (int)Button_H.BUTTONTYP.zielMenueprofil;
    ButtonGesp.m_Ebene = 1; //drunter


    if (ButtonGefallen == null)
    {
      ButtonGefallen = new Button();
    }
    ButtonGefallen.m_Pos = VorspielDialog.Positions[54];
    ButtonGefallen.m_Typ = (int)Button_H.BUTTONTYP.zielMenueprofil;
    ButtonGefallen.m_Ebene = 1; //drunter

    if (JokerButton == null)
    {
      JokerButton = new Button();
    }
    JokerButton.m_Pos = VorspielDialog.Positions[71];
    JokerButton.m_Typ = (int)Button_H.BUTTONTYP.zielMenueprofil;
    JokerButton.m_Ebene = 1; //drunter


    // The table is rebuilt on each call, which resets its selection to the first row. The previous
    // selection is restored when it still fits the new row count: row 4 survives a rebuild with 6
    // rows but not with 3.
    if (tab == null)
    {
      tab = new SpielerKlickTabelle();
    }
    tab.m_Pos = new Rect(VorspielDialog.Positions[60]);
    int alteAuswahl = tab.m_selektiert;
    SetTabelle();
    if ((alteAuswahl >= 0) && (alteAuswahl < tab.m_Anzahl))
    {
      tab.m_selektiert = alteAuswahl;
    }

    if (Spielername == null)
    {
      Spielername = new Label();
    }
    Spielername.m_Fontgr = 20;
    Spielername.m_Farbe = Enums.Farbe.weiss;
    Spielername.m_Pos = VorspielDialog.Positions[63];
    Spielername.m_Alligment = TextAnchor.MiddleLeft;

    if (SpielerWerte == null)
    {
      SpielerWerte = new Label();
    }
    SpielerWerte.m_Fontgr = 16;
    SpielerWerte.m_Farbe = Enums.Farbe.weiss;
    SpielerWerte.m_Pos = VorspielDialog.Positions[64];
    SpielerWerte.m_Alligment = TextAnchor.UpperLeft;

    if (GefallenText == null)
    {
      GefallenText = new Label();
    }
    GefallenText.m_Fontgr = 20;
    GefallenText.m_Farbe = Enums.Farbe.schwarz;
    GefallenText.m_Pos = VorspielDialog.Positions[65];
    GefallenText.m_Alligment = TextAnchor.MiddleLeft;

    if (JokerText == null)
    {
      JokerText = new Label();
    }
    JokerText.m_Fontgr = 20;
    JokerText.m_Farbe = Enums.Farbe.schwarz;
    JokerText.m_Pos = VorspielDialog.Positions[65];
    JokerText.m_Alligment = TextAnchor.MiddleLeft;

    if (JokerUeberschrift == null)
    {
      JokerUeberschrift = new Label();
    }
    JokerUeberschrift.m_Fontgr = 20;
    JokerUeberschrift.m_Farbe = Enums.Farbe.schwarz;
    JokerUeberschrift.m_Pos = VorspielDialog.Positions[73];
    JokerUeberschrift.m_Alligment = TextAnchor.UpperLeft;

    if (JokerAnzahl == null)
    {
      JokerAnzahl = new Label();
    }
    JokerAnzahl.m_Fontgr = 20;
    JokerAnzahl.m_Farbe = Enums.Farbe.schwarz;
    JokerAnzahl.m_Pos = VorspielDialog.Positions[72];
    JokerAnzahl.m_Alligment = TextAnchor.UpperLeft;

    if (TrainerUeber == null)
    {
      TrainerUeber = new Label();
    }
    TrainerUeber.m_Fontgr = 20;
    TrainerUeber.m_Farbe = Enums.Farbe.schwarz;
    TrainerUeber.m_Pos = VorspielDialog.Positions[66];
    TrainerUeber.m_Alligment = TextAnchor.MiddleLeft;
    // The coach line shows his name cut to 16 characters plus his info string, from the national
    // team or the club. Without a user it keeps its old text.
    if (pNutzer != null)
    {
      if (VorspielDialog.instance.Nationalspiel)
      {
        TrainerUeber.m_Text = pNutzer.m_Nationalteam.m_mannschaft.m_coTrainer.getTrainernameKurz(16) + " - " + pNutzer.m_Nationalteam.m_mannschaft.m_coTrainer.getTrainerInfoString();
      }
      else
      {
        TrainerUeber.m_Text = pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(16) + " - " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainerInfoString();
      }
    }

    if (GespraechResult == null)
    {
      GespraechResult = new Label();
    }
    GespraechResult.m_Fontgr = 20;
    GespraechResult.m_Farbe = Enums.Farbe.schwarz;
    GespraechResult.m_Pos = VorspielDialog.Positions[69];
    GespraechResult.m_Alligment = TextAnchor.UpperLeft;

    SetTexte();
  }

  /// <summary>
  /// Refills the debtor table from scratch with three columns: field position, shortened name (the
  /// clickable column) and strength. Six rows are visible before scrolling. A row is marked when
  /// the debtor is the user's own player, and null entries give empty cells.
  /// </summary>
  void SetTabelle()
  {
    tab.Nullstellen();
    tab.m_AnzahlSpalten = 3;
    tab.m_SpaltenGroesse[0] = 4;
    tab.m_SpaltenArt[0] = 3;//linksb

    tab.m_SpaltenGroesse[1] = 20;
    tab.m_SpaltenArt[1] = 4;//zentriert

    tab.m_SpaltenGroesse[2] = 4;
    tab.m_SpaltenArt[2] = 3;//linksb

    tab.m_PadSteuerungan = false;
    tab.m_Pad_makiert = 0;
    tab.m_Anzahl = GefallenSchuldner.Count;

    tab.m_ScrollAnzeigeElemente = 6;
    tab.SetScroll(tab.m_ScrollAnzeigeElemente);
    tab.m_ScroollScreenPos = new Rect(VorspielDialog.Positions[61]);
    tab.m_Auswahlbalken_aktiv = true;
    tab.m_Ueberschrift[0] = "";
    tab.m_Ueberschrift[1] = "";
    tab.m_Ueberschrift[2] = "";
    // Selects the first row whenever there are rows; SetSchirm may restore the earlier choice
    // afterwards.
    if (tab.m_Anzahl > 0)
    {
      tab.m_selektiert = 0;
    }

    tab.keinWahlmoeglich = false;
    tab.mitRahmen = false;
    tab.m_Typ = Tabelle.TYP.mitGrafiken;
    tab.m_klickbareSpalte = 1; //Name

    if (tab.m_Anzahl > 0)
    {
      for (int i = 0; i < tab.m_Anzahl; i++)
      {
        tab.m_ZeilenFarbStatus.Add(5);
        Spieler dPlayer = null;
        if (GefallenSchuldner.Count > i)
        {
          dPlayer = GefallenSchuldner[i];
          if (dPlayer != null)
          {
            tab.m_Spalten1.Add(AufstellungsText.getFeldPositionAsString(dPlayer.GetPosEnum(), true));
            tab.m_Spalten2.Add(dPlayer.GetNameGekuerzt(20, false));
            tab.m_Spalten3.Add(dPlayer.getStaerke().ToString());
            tab.m_Spieler.Add(dPlayer);
            if (dPlayer.Equals(pNutzer.m_NutzerSpieler))
            {
              tab.m_marked.Add(i);
            }
          }
          else
          {
            tab.m_Spalten1.Add("");
            tab.m_Spalten2.Add("");
            tab.m_Spalten3.Add("");
          }
        }
        else
        {
          tab.m_Spalten1.Add("");
          tab.m_Spalten2.Add("");
          tab.m_Spalten3.Add("");
        }
      }
    }
  }
  /// <summary>
  /// Fills every text from the language table based on verdict, lineup slot, favour flag and
  /// Darstellungsmode. It reads pKonkurrent and Urteil as left by Aufruf.
  /// </summary>
  void SetTexte()
  {
    Headline.m_Text = Sprache.Text(825);   // Fokus
    Headline.m_Text = Headline.m_Text.ToUpper();

    // In multiplayer the headline shows the name of the user whose turn it is instead of the fixed
    // title.
    if (Game.istMultiplayerSpiel)
    {
      if (Game.pMultiHeimDran)
      {
        Headline.m_Text = Game.pNutzerHeim.GetNamen();
      }
      else
      {
        Headline.m_Text = Game.pNutzerGast.GetNamen();
      }
    }

    // Fallback for the bench texts when the verdict names no competitor.
    string KonkName = Sprache.Text(826);  //Trainer
    if (pKonkurrent != null)
      KonkName = pKonkurrent.GetNameGekuerzt(20, false);

    if (pNutzer != null)
    {
      // An injury from the verdict or from the match stats both lead here. A stored injury value
      // above 100 selects a different lead-in before the injury name: 150 uses text 828, 40 uses
      // text 829.
      if ((Urteil == Enums.TrainerUrteil.verletzt) ||
        (pNutzer.m_NutzerSpieler.spielStats.istVerletzt()))
      {
        Ueber[0].m_Text = Sprache.Text(827);  // er ist verletzt.
        if (pNutzer.m_NutzerSpieler.m_Verletzung > 100)
          Ueber[1].m_Text = Sprache.Text(828) + " : " + Verletzung_H.getAusfallgrundName(pNutzer.m_NutzerSpieler.m_Verletzung);
        else
          Ueber[1].m_Text = Sprache.Text(829) + " : " + Verletzung_H.getAusfallgrundName(pNutzer.m_NutzerSpieler.m_Verletzung);
      }
      else  if (Urteil == Enums.TrainerUrteil.gesperrt)
      {
        Ueber[0].m_Text = Sprache.Text(830);  // er ist gesperrt.
        Ueber[1].m_Text = Sprache.Text(831);  //wir sind 
      }
      else
      {
        // keines is treated like klar in all three slots, and on the bench the first two verdicts
        // are prefixed with the competitor's name. Any slot or verdict not listed leaves Ueber[1]
        // with its previous text.
        Ueber[0].m_Text = Sprache.Text(832)+ " " + pNutzer.m_NutzerSpieler.spielStats.PositionString();
        switch (pNutzer.m_NutzerSpieler.spielStats.m_wechsel)
        {
          case Enums.SpielPlatz.aufdemFeld:
            switch (Urteil)
            {
              case Enums.TrainerUrteil.keines:
              case Enums.TrainerUrteil.klar:
                Ueber[1].m_Text = Sprache.Text(833);   //mit ihm sind wior sehr zufrieden
                break;
              case Enums.TrainerUrteil.knapp:
                Ueber[1].m_Text = Sprache.Text(834);   //ich war mit ihm knapp zufrieden
                break;
              case Enums.TrainerUrteil.unverdient:
                Ueber[1].m_Text = Sprache.Text(835);   //wir sind momentan unzufrieden mit
                break;
            }
            break;
          case Enums.SpielPlatz.nuraufderBank:
            switch (Urteil)
            {
              case Enums.TrainerUrteil.keines:
              case Enums.TrainerUrteil.klar:
                Ueber[1].m_Text = KonkName + " " + Sprache.Text(836);   //wir sind mit ihnen zufrieden"
                break;
              case Enums.TrainerUrteil.knapp:
                Ueber[1].m_Text = KonkName + " "+ Sprache.Text(837);   //wir sind mit ihnen sind nicht ganz zufrieden"
                break;
              case Enums.TrainerUrteil.unverdient:
                Ueber[1].m_Text = Sprache.Text(838);   //momentan ist er nur bank
                break;
            }
            break;
          case Enums.SpielPlatz.nichtimKader:
            switch (Urteil)
            {
              case Enums.TrainerUrteil.keines:
              case Enums.TrainerUrteil.klar:
                Ueber[1].m_Text = Sprache.Text(839);   //wir sind mit ihnen absolut zufrieden"
                break;
              case Enums.TrainerUrteil.knapp:
                Ueber[1].m_Text = Sprache.Text(840);   //wir sind zufrieden"
                break;
              case Enums.TrainerUrteil.unverdient:
                Ueber[1].m_Text = Sprache.Text(841);   //wir sind nur bank"
                break;
            }
            break;
        }
      }
    }
    // Label and button text switch with Gefallengefordert; only the unrequested label gets an
    // extra sentence appended.
    if (Gefallengefordert)
    {
      Ueber[2].m_Text = Sprache.Text(842);  //einem Mitspieler gefallen
      ButtonGefallen.m_Text = Sprache.Text(842);
    }
    else
    {
      Ueber[2].m_Text = Sprache.Text(843);  //gefallen möchte
      Ueber[2].m_Text += " " + Sprache.Text(1803);
      ButtonGefallen.m_Text = Sprache.Text(843);
    }


    // Mode 0 offers opening the talk; modes 1 and 2 show the other caption.
    if (Darstellungsmode == 0)
      ButtonGesp.m_Text = Sprache.Text(844);  //gespraech sprechen
    else
      ButtonGesp.m_Text = Sprache.Text(845);  //einverstanden

    JokerButton.m_Text = Sprache.Text(846);

  }

  /// <summary>
  /// Per-frame draw: re-lays out the screen, draws it, then draws the forward selector. When the
  /// selector reports a value different from Spielernr, Spielernr takes the selector's value and
  /// the comparison is rebuilt for that forward. Always returns false.
  /// </summary>
  public override bool Paint()
  {
    SetSchirm();
    PaintMainScreen();

    if (SSelekt.m_TextAnzahl > 0)
    {
      int statenew = SSelekt.Paint();
      if (statenew != Spielernr)
      {
        Spielernr = SSelekt.m_Wert;

        if (Stuermer.Count > 0)
        {
          vergl.Aufruf(pNutzer.m_NutzerSpieler, Stuermer[Spielernr], VorspielDialog.Positions[55], VorspielDialog.Positions[56], VorspielDialog.Positions[57], VorspielDialog.Positions[58], VorspielDialog.instance.Nationalspiel);
        }
        else
        {
          vergl.Aufruf(pNutzer.m_NutzerSpieler, null, VorspielDialog.Positions[55], VorspielDialog.Positions[56], VorspielDialog.Positions[57], VorspielDialog.Positions[58], VorspielDialog.instance.Nationalspiel);
        }
      }
    }

    return false;
  }

  //Bildschirm malen mit allen Elementen
  public void PaintMainScreen()
  {
    Headline.Paint();
    PaintInfoSchirm();
    vergl.Paint();
  }

  /// <summary>
  /// Draws the left panel (favour or joker), then the verdict panel for the current
  /// Darstellungsmode, then the talk button. The favour panel needs debtors and a starting place.
  /// Otherwise the joker panel is offered to a player who is not starting, not injured, not absent,
  /// not suspended and has not used the guarantee.
  /// </summary>
  void PaintInfoSchirm()
  {
    GUI.DrawTexture(VorspielDialog.Positions[44], GUI_Token_Elemente.instance.BackgroundsVorSpiel[5]);
    if ((GefallenSchuldner.Count > 0)
      && (pNutzer.m_NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld))
    {
      GUI.DrawTexture(VorspielDialog.Positions[45], GUI_Token_Elemente.instance.BackgroundsVorSpiel[6]);

      Ueber[2].Paint();
      if (Gefallengefordert == false)
      {
        tab.Paint();
      }
      // The photo is reloaded only when the table reports a change through m_Update, so it is not
      // fetched every frame.
      if ((tab.m_selektiert >= 0) && (tab.m_selektiert < GefallenSchuldner.Count))
      {
        if (tab.m_Update)
        {
          bool fehlt = false;
          Schuldner = Spieler_H.getSpielerFoto(GefallenSchuldner[tab.m_selektiert], ref fehlt, false);
        }
        // With a favour requested, the table is hidden and the text and details name the requested
        // player from the match event instead of the table row.
        if (Gefallengefordert)
        {
          GefallenText.m_Text = Sprache.Text(847) + " " + pNutzer.nutzerMatchEvent.GefallenSpieler.GetNameGekuerzt(20, false) + "."; //Sie haben sich vorgenommen die Gunst von
          GefallenText.Paint();
          PaintGefallenSpieler(pNutzer.nutzerMatchEvent.GefallenSpieler);
        }
        else
        {
          PaintGefallenSpieler(GefallenSchuldner[tab.m_selektiert]);

        }
      }
      if (ButtonGefallen.Paint())
      {
        KlickEvent((int)Button_H.KLICKM.Spielerfallter);
      }
    }
    else if ((pNutzer.m_NutzerSpieler.spielStats.m_wechsel != Enums.SpielPlatz.aufdemFeld) &&
      (Aufstellungsgarantie_genutzt == false) &&  //anderenfalls unendlich escl
      (pNutzer.m_NutzerSpieler.spielStats.m_wechsel != Enums.SpielPlatz.verletzt) &&
      (pNutzer.m_NutzerSpieler.m_Ausfalldauer <= 0) &&
      (pNutzer.m_NutzerSpieler.obGesperrt(VorspielDialog.instance.dasSpiel.istPokalspiel, VorspielDialog.instance.dasSpiel.istLaenderspiel, VorspielDialog.instance.dasSpiel.derPokalTyp) == false)
      )
    {
      // The joker slot is picked by category: best eleven for the club, the national-team variant
      // for international matches.
      int i = (int)Spieler.SpielerkategorieTyp.bester11er;
      if (VorspielDialog.instance.Nationalspiel)
      {
        i = (int)Spieler.SpielerkategorieTyp.bester11erDFB;
      }

      if (pNutzer.m_Sympathie.m_Joker[i] > 0)
      { //er hat joker übrig
        GUI.DrawTexture(VorspielDialog.Positions[70], GUI_Token_Elemente.instance.BackgroundsVorSpiel[10]);

        JokerUeberschrift.m_Text = Sprache.Text(848);
        JokerUeberschrift.Paint();
        JokerAnzahl.m_Text = Sprache.Text(846) + ": " + pNutzer.m_Sympathie.m_Joker[i];
        JokerAnzahl.Paint();
        //"Sie haben selbst entschieden, der Trainer Ihres Kollegen
        JokerText.m_Text = Sprache.Text(849);
        if (VorspielDialog.instance.Nationalspiel)
        {
          JokerText.m_Text += " " + pNutzer.m_Nationalteam.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + ".";
        }
        else
        {
          JokerText.m_Text += " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + ".";
        }
        JokerText.Paint();
        // A click spends one joker at once, then KlickEvent marks the guarantee as used, which
        // hides this panel from the next frame on.
        if (JokerButton.Paint())
        {
          pNutzer.m_Sympathie.m_Joker[i]--;
          KlickEvent((int)Button_H.KLICKM.Spielerfalltraineraus);
        }
      }

    }

    // Mode 0 shows the verdict with the video. Mode 2 adds the coach line and the talk result, and
    // any other value adds the coach line and the three talk options.
    if (Darstellungsmode == 0)
    {
      GUI.DrawTexture(VorspielDialog.Positions[46], GUI_Token_Elemente.instance.BackgroundsVorSpiel[7]);
      Ueber[0].Paint();
      Ueber[1].Paint();

      universalVideoPlayer.PaintSimpel(VorspielDialog.Positions[68]);
    }
    else if (Darstellungsmode == 2)
    {

      GUI.DrawTexture(VorspielDialog.Positions[46], GUI_Token_Elemente.instance.BackgroundsVorSpiel[10]);
      Ueber[0].Paint();
      Ueber[1].Paint();
      TrainerUeber.Paint();
      GespraechResult.Paint();
    }
    else
    {
      GUI.DrawTexture(VorspielDialog.Positions[46], GUI_Token_Elemente.instance.BackgroundsVorSpiel[10]);
      Ueber[0].Paint();
      Ueber[1].Paint();
      TrainerUeber.Paint();
      PaintAktionen();
    }
    // Before a talk the button is offered unless the player is injured or suspended. After the
    // talk it appears only in the result view. ButtonGesp.Paint is evaluated last, so the button
    // is not even drawn when excluded.
    if (GespracheVorbei == false)
    {
      if ((Urteil != Enums.TrainerUrteil.verletzt) 
        && (Urteil != Enums.TrainerUrteil.gesperrt)
        && (pNutzer.m_NutzerSpieler.spielStats.istVerletzt()==false)
        && (ButtonGesp.Paint()))
      {
        KlickEvent((int)Button_H.KLICKM.Spielerfallgespr);
      }
    }
    else if ((Darstellungsmode == 2) && (ButtonGesp.Paint()))
    {
      KlickEvent((int)Button_H.KLICKM.Spielerfallgespr);
    }
  }

  /// <summary>
  /// Draws the debtor's photo, name and four training values (fitness, passing, cleverness, speed),
  /// each with a "//" prefix. The photo comes from Schuldner, not from dSpieler, and nothing is
  /// drawn while Schuldner is null.
  /// </summary>
  public void PaintGefallenSpieler(Spieler dSpieler)
  {
    if (Schuldner != null)
    {
      GUI.DrawTexture(VorspielDialog.Positions[62], Schuldner);
      Spielername.m_Text = dSpieler.GetNameGekuerzt(20, false);
      Spielername.Paint();
      SpielerWerte.m_Text = "//" + dSpieler.spielStats.PositionString();
      SpielerWerte.m_Text = "//" + Sprache.Text(86) + ": " + dSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness).ToString();
      SpielerWerte.m_Text = SpielerWerte.m_Text + " //" + Sprache.Text(74) + ": " + dSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Passspiel).ToString();
      SpielerWerte.m_Text = SpielerWerte.m_Text + " //" + Sprache.Text(85) + ": " + dSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Cleverness).ToString();
      SpielerWerte.m_Text = SpielerWerte.m_Text + " //" + Sprache.Text(82) + ": " + dSpieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.Schnelligkeit).ToString();
      SpielerWerte.Paint();
    }
  }


  /// <summary>
  /// Handles all clicks of this dialog by KLICKM code; each case returns, and codes not listed do
  /// nothing.
  /// </summary>
  public override void KlickEvent(int welches)
  {

    switch (welches)
    {
      // Toggles between the verdict view and the talk options. From any mode other than 0,
      // including the result view, it returns to mode 0 and restarts the verdict video.
      case (int)Button_H.KLICKM.Spielerfallgespr:
        if (Darstellungsmode == 0)
        {
          Darstellungsmode = 1;
        }
        else
        {
          Darstellungsmode = 0;
          PlayVideo();
        }
        return;
      // Acts only when a table row is selected. Requesting stores the selected debtor in the
      // user's match event; withdrawing clears it and resets the photo to the first debtor. The
      // layout is rebuilt in every case.
      case (int)Button_H.KLICKM.Spielerfallter:
        if ((tab.m_selektiert >= 0) && (tab.m_selektiert < GefallenSchuldner.Count))
        {
          if (Gefallengefordert == true)
          {
            Gefallengefordert = false;
            pNutzer.nutzerMatchEvent.Gefallen = false;
            pNutzer.nutzerMatchEvent.GefallenSpieler = null;
            if (GefallenSchuldner.Count > 0)
            {
              bool fehlt = false;
              Schuldner = Spieler_H.getSpielerFoto(GefallenSchuldner[0], ref fehlt, false);
            }
          }
          else
          {
            Gefallengefordert = true;
            pNutzer.nutzerMatchEvent.Gefallen = true;
            pNutzer.nutzerMatchEvent.GefallenSpieler = GefallenSchuldner[tab.m_selektiert];
          }
        }
        SetSchirm();
        return;
      // These three codes come from PaintAktionen as Spielerfallerzb plus the button index, so the
      // hardness equals that index: the third button sends Spielerfallerzb + 2 and gives hardness
      // 2. The evaluation text is shown in mode 2 and the talk is closed.
      case (int)Button_H.KLICKM.Spielerfallerzb:
      case (int)Button_H.KLICKM.Spielerfallauswechs:
      case (int)Button_H.KLICKM.Spielerfallaufp1:
        GespraechsHaerte = welches - (int)Button_H.KLICKM.Spielerfallerzb;
        GespraechResult.m_Text = Gespraech.GespraechAuswertung(pKonkurrent, Urteil, GespraechsHaerte, pNutzer);
        GespracheVorbei = true;
        Darstellungsmode = 2;
        return;
      // Records the lineup guarantee so the joker panel is no longer offered, then reports result
      // 1 to the talk handler. The joker itself was already deducted in PaintInfoSchirm.
      case (int)Button_H.KLICKM.Spielerfalltraineraus:
        Aufstellungsgarantie_genutzt = true;
        Gespraech.GespraechResultat(1);
        return;
    }
  }

    /// <summary>
    /// Subscribes the static RePaint to the repaint event; GetInstance does this once, when it
    /// creates the instance.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }
    /// <summary>
    /// Removes the same handler; this works because delegates for the same static method compare
    /// equal.
    /// </summary>
    void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    /// <summary>
    /// Repaint handler: goes through GetInstance, which refreshes the texts and reruns Aufruf on
    /// the existing dialog.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }


    //Aktionen
    public void PaintAktionen()
    {
        // A value of 0 or more is the pressed button's index, 0 to 2, and is turned into the
        // matching talk code.
        int temp = NaviAktionen.Paint();
        if (temp >= 0)
        {
            ButtonSelektiert = temp;
            KlickEvent((int)Button_H.KLICKM.Spielerfallerzb + temp);
        }
    }
    /// <summary>
    /// Drops the menu so SetNaviAkt builds a new one with fresh texts.
    /// </summary>
    public void UpdateNaviAkt()
    {
        NaviAktionen = null;
        SetNaviAkt();
    }
    /// <summary>
    /// Builds the three-button vertical talk menu once, then refreshes its placement, scrolling and
    /// texts on every call. Spacing is the row height plus 2: a height of 40 gives 42. The
    /// mouse-wheel area is widened by 40 to the right. Button texts come from the talk handler,
    /// based on competitor and verdict.
    /// </summary>
    void SetNaviAkt()
    {
        if (NaviAktionen == null)
        {
            NaviAktionen = new Button_Menue(3, false);
            NaviAktionen.m_Startpos = VorspielDialog.Positions[67];
            NaviAktionen.m_ButtonTyp = (int)Button_H.BUTTONTYP.auswahlkleinsekE;
            NaviAktionen.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        NaviAktionen.m_Startpos = VorspielDialog.Positions[67];
        NaviAktionen.m_Abstand = (int)VorspielDialog.Positions[67].height;   //Abstand zwischen Buttons plus Breite
        NaviAktionen.m_Abstand += 2;
        NaviAktionen.m_Fontgr = 18;
        NaviAktionen.m_ScrollAnzeigeElemente = 5;
        NaviAktionen.m_ScrollPos = VorspielDialog.Positions[67];
        NaviAktionen.m_Scroll.m_MausradPos = NaviAktionen.m_ScrollPos;
        NaviAktionen.m_Scroll.m_MausradPos.xMin = NaviAktionen.m_Startpos.xMin;
        NaviAktionen.m_Scroll.m_MausradPos.xMax = NaviAktionen.m_Startpos.xMax + 40;
        NaviAktionen.m_ScrollTyp = 2;
        NaviAktionen.StartB();
        NaviAktionen.mitScroll = true;
        NaviAktionen.SetScroll(NaviAktionen.m_ScrollAnzeigeElemente);
        // A negative selection is raised to the first button.
        if (NaviAktionen.m_Sel < 0)
        {
            NaviAktionen.m_Sel = 0;
        }
        NaviAktionen.m_Selector = false;

        string[] TextScr = new string[3];
        Gespraech.SetButtons(pKonkurrent, Urteil, ref TextScr[0], ref TextScr[1], ref TextScr[2]);
        FuelleNavi(TextScr);
    }

    /// <summary>
    /// Sets text, style, padding and level on exactly three buttons, so Texte needs at least three
    /// entries.
    /// </summary>
    void FuelleNavi(string[] Texte)
    {
        for (int i = 0; i < 3; i++)
        {
            NaviAktionen.button[i].m_Text = Texte[i];
            NaviAktionen.button[i].m_Typ = (int)Button_H.BUTTONTYP.auswahlrechtsE;
            NaviAktionen.button[i].m_Padding = 20;
            NaviAktionen.button[i].m_Ebene = 1;
        }
    }



}
