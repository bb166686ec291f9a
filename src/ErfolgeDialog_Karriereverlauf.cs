/*
 * Shows the current player's career history. A vertical menu lists one button per career section,
 * each labelled with its club. Beside it, the selected section gets a two-line heading, a crest
 * and five text boxes: club, cups, successes, European cups and other. GetInstance keeps a single
 * static instance and calls SetSchirm, which lays out the fixed labels and then runs
 * PrepareKarriereVerlauf. That method reloads the data and calls InitLabels, InitNavi and SetTexte
 * in that order. A click in the menu, handled inside Paint, stores the new index in
 * AbschnittSelektiert and runs SetSchirm again, so every text is rebuilt for that section.
 */
using UnityEngine;
using UnityEngine.UI;


public class ErfolgeDialog_Karriereverlauf : PopDialog
{
    /// <summary>
    /// Shared by every GetInstance call. It is only assigned when it is still null, so the labels
    /// and menu built the first time are reused afterwards.
    /// </summary>
    private static ErfolgeDialog_Karriereverlauf instance;
    /// <summary>
    /// Created once in PrepareKarriereVerlauf and refilled from the player's history on every
    /// SetSchirm call. All section names, headings, crests and box texts are read from it by index.
    /// </summary>
    private NutzerKarriereVerlauf karriereVerlauf;
    
    /// <summary>
    /// Created lazily in InitNavi. Its button count is updated through m_AnzahlButtons on later
    /// calls instead of building a new menu.
    /// </summary>
    public Button_Menue NaviVerti;
    private Label vereinsnameLabel;
    private Label AbschnittVereinUeberschrift;
    private Label AbschnittPokalUeberschrift;
    private Label AbschnittErfolgeUeberschrift;
    private Label AbschnittSonstigeUeberschrift;
    private Label AbschnittEuropokalUeberschrift;
    /// <summary>
    /// Multi-line boxes filled in SetTexte: ClearText empties them, then six AddText calls add the
    /// lines for the selected section.
    /// </summary>
    private MultiScrollLabel AbschnittVereinInfoLabel;
    private MultiScrollLabel AbschnittPokalInfoLabel;
    private MultiScrollLabel AbschnittErfolgeInfoLabel;
    private MultiScrollLabel AbschnittEuropokalInfoLabel;
    private MultiScrollLabel AbschnittSonstigesInfoLabel;
    /// <summary>
    /// Drawn by Paint instead of the whole career view when the menu is empty or the game is still
    /// in its first season.
    /// </summary>
    private Label LeersaisonInfoLabel;
    
    /// <summary>
    /// welcher NaviButton ist selektiert
    /// </summary>
    public int AbschnittSelektiert;
    /// <summary>
    /// vereinswappen
    /// </summary>
    public Texture2D vereinsWappen;
    
    /// <summary>
    /// Refreshed from Main on every GetInstance call, after the screen has been built.
    /// </summary>
    private Welt pWelt;
    
    /// <summary>
    /// SetSchirm gives it text 571 and position 7 of NationalDialogPos, which differs from the
    /// ErfolgeDialog positions used by every other label here.
    /// </summary>
    public Label keinEintrag;

       
    
    public SimpelVideoPlayer universalVideoPlayer;
    public Label BoxU;
    /// <summary>
    /// Three header labels share one style and differ only in position. SetTexte gives a text only
    /// to Ueber[0], and Paint draws only Ueber[0].
    /// </summary>
    public Label[] Ueber = new Label[3];

    public ErfolgeDialog_Karriereverlauf()
    {

    }

    public void Nullstellen()
    {

    }

    /// <summary>
    /// On the first call it also subscribes to the repaint event; later calls skip that so the
    /// handler is not added twice. Both paths run SetSchirm before SetTexte, because SetTexte
    /// writes into labels that InitLabels creates from inside SetSchirm.
    /// </summary>
    public static ErfolgeDialog_Karriereverlauf GetInstance()
    {
        if (instance == null)
        {
            instance = new ErfolgeDialog_Karriereverlauf();
            
            instance.CheckInEvents();
            instance.SetSchirm();
            instance.SetTexte();
        }
        else
        {
            instance.SetSchirm();
            instance.SetTexte();
        }

        instance.Aufruf();

        // These display flags are cleared on every call, after the screen is built, so the dialog
        // always opens without portrait, HUD, continue button, club, quick menu, icon menu or
        // logo.
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;

        instance.pWelt = Main.instance.GetSpielewelt();

        return instance;

    }
    
    public void Aufruf()
    {
        

    }

    /// <summary>
    /// Runs on every GetInstance call and after every menu click. It creates any label that is
    /// still null, reassigns its style and position, and always ends by rebuilding the data and the
    /// remaining parts.
    /// </summary>
    public override void SetSchirm()
    {
        // keinEintrag: (Hier keinEintrag am Kopf ist die Bezeichnung von einem nicht vorhandenem Historie)
        if (keinEintrag == null)
        {
            // Lazy creation keeps the same label object across calls; the properties below are set
            // again each time.
            keinEintrag = new Label();
        }
        keinEintrag.m_Pos = PositionHolder.NationalDialogPos[7];
        keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
        keinEintrag.m_Farbe = Enums.Farbe.schwarz;
        keinEintrag.m_Fontgr = 20;
        keinEintrag.m_Text = Sprache.Text(571);
        
        
        if (Ueber[0] == null)
        {
            Ueber[0] = new Label();
        }
        Ueber[0].m_Pos = ErfolgeDialog.Positions[10];
        Ueber[0].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[0].m_Farbe = Enums.Farbe.weiss;
        Ueber[0].m_Fontgr = 18;
        Ueber[0].m_BGImage = GUI_Token.instance.LabelBG[1];
        
        if (Ueber[1] == null)
        {
            Ueber[1] = new Label();
        }
        Ueber[1].m_Pos = ErfolgeDialog.Positions[8];
        Ueber[1].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[1].m_Farbe = Enums.Farbe.weiss;
        Ueber[1].m_Fontgr = 18;
        Ueber[1].m_BGImage = GUI_Token.instance.LabelBG[1];
        
        if (Ueber[2] == null)
        {
            Ueber[2] = new Label();
        }
        Ueber[2].m_Pos = ErfolgeDialog.Positions[9];
        Ueber[2].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[2].m_Farbe = Enums.Farbe.weiss;
        Ueber[2].m_Fontgr = 18;
        Ueber[2].m_BGImage = GUI_Token.instance.LabelBG[1];

        if (BoxU == null)
        {
            BoxU = new Label();
        }
        BoxU.m_Pos = ErfolgeDialog.Positions[6];
        BoxU.m_Alligment = TextAnchor.UpperLeft;
        BoxU.m_Farbe = Enums.Farbe.schwarz;
        BoxU.m_Fontgr = 18;
        
        // Must stay last. It reloads the history and then sets up the other labels, the menu and
        // all texts, which may depend on the layout above.
        PrepareKarriereVerlauf();

    }

    /// <summary>
    /// Zeichnet die Navileiste in den Dialog für den Karriereverlauf
    /// </summary>
    private void InitNavi()
    {
        // Both pNu and startJahr are read, but the menu is built only from karriereVerlauf.
        Nutzer pNu = Game.getcurrentPlayer();


        // Startjahr vom Spielstart
        int startJahr = Main.instance.GetSpielewelt().m_Startjahr;
        // The button count is forced to at least 1. An empty history gives one button, filled from
        // section 0.
        int anz = karriereVerlauf.anzahlKarriereAbschnitte;

        if (anz < 1)
        {
            anz = 1;
        }
        
        // Erzeugen
        if (NaviVerti == null)
        {
            // The count passed here applies only to the first build; later calls change
            // m_AnzahlButtons instead.
            NaviVerti = new Button_Menue(anz,false);
            NaviVerti.m_ScrollAnzeigeElemente = 25;
            NaviVerti.m_Startpos = ErfolgeDialog.Positions[7];
            NaviVerti.m_Startpos.xMax = (int) ErfolgeDialog.Positions[1].xMax;
            NaviVerti.m_ButtonTyp = 60;
            NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }

        // With 25 visible rows, a history of up to 25 sections is placed at Positions[12]. With
        // more, for example 30 sections, the menu is placed at Positions[7].
        if (NaviVerti.m_ScrollAnzeigeElemente >= anz)
        {
            NaviVerti.m_Startpos = ErfolgeDialog.Positions[12];
        }
        else
        {
            NaviVerti.m_Startpos = ErfolgeDialog.Positions[7];
        }

        // Initialisieren
        NaviVerti.m_AnzahlButtons = anz;

        // anz is at least 1 here, so this block always runs. The spacing equals the height of
        // Positions[7], so the buttons stack with no gap.
        if (anz > 0)
        {
            NaviVerti.m_Abstand = (int) ErfolgeDialog.Positions[7].height; // Höhe des Buttons 
            NaviVerti.m_Fontgr = 18;
            // StartB is called after m_AnzahlButtons has been set, so it works with the current
            // section count.
            NaviVerti.StartB();
            NaviVerti.m_ScrollAnzeigeElemente = 25;
            NaviVerti.mitScroll = true;
            NaviVerti.SetScroll(NaviVerti.m_ScrollAnzeigeElemente);
            NaviVerti.m_ScrollPos = ErfolgeDialog.Positions[11];
            NaviVerti.m_Scroll.m_MausradPos = NaviVerti.m_ScrollPos;
            // The mouse-wheel area uses the scroll rectangle, but its left edge is moved to the
            // menu's left edge so wheel input also counts over the buttons.
            NaviVerti.m_Scroll.m_MausradPos.xMin = NaviVerti.m_Startpos.xMin;
            NaviVerti.m_ScrollTyp = 6;
            NaviVerti.m_Scroll.KlickIntervall = 2.0f;
        }

        // The placement is chosen again, this time from m_AnzahlButtons after StartB and before
        // the scroll is set a second time.
        if (NaviVerti.m_ScrollAnzeigeElemente >= NaviVerti.m_AnzahlButtons)
        {
            NaviVerti.m_Startpos = ErfolgeDialog.Positions[12];
        }
        else
        {
            NaviVerti.m_Startpos = ErfolgeDialog.Positions[7];
        }

        if (NaviVerti.m_AnzahlButtons > 0)
        {
            NaviVerti.m_ScrollAnzeigeElemente = 25;
            NaviVerti.mitScroll = true;
            NaviVerti.SetScroll(NaviVerti.m_ScrollAnzeigeElemente);
        }


        // Texte initialisieren 
        // des Vereins abfragen und das aktuell passende Jahr 
        int verein = karriereVerlauf.getVereinFuerAbschnitt(0);

        // A section whose club value is -99, or whose UID finds no club, keeps its button text and
        // level unchanged; only a found club sets the name and level 1.
        for (int i = 0; i < anz; i++)
        {
            verein = karriereVerlauf.getVereinFuerAbschnitt(i);
            if (verein != -99)
            {
                // The stored int is cast to uint for the lookup.
                Verein pVerein = Welt_Search.getVereinMitUID((uint) verein);
                if (pVerein != null)
                {
                    NaviVerti.button[i].m_Text = pVerein.m_Name;
                    NaviVerti.button[i].m_Ebene = 1;
                }
            }
          
        }
    }




    /// <summary>
    /// Requires InitLabels to have run; otherwise the heading and box fields are still null. Every
    /// text is taken for the index AbschnittSelektiert.
    /// </summary>
    private void SetTexte()
    {
        BoxU.m_Text = Sprache.Text(1717);
        
        Ueber[0].m_Text =  Sprache.Text(729); //# Vereine
        
        AbschnittVereinUeberschrift.m_Text = Sprache.Text(125);
        AbschnittPokalUeberschrift.m_Text = Sprache.Text(1370);
        AbschnittErfolgeUeberschrift.m_Text = Sprache.Text(1567);
        AbschnittEuropokalUeberschrift.m_Text = Sprache.Text(751);
        AbschnittSonstigeUeberschrift.m_Text = Sprache.Text(1723);
        
        // vereinsnameLabel.m_Text ist von der Form: <STADT> <VEREIN>\n<SAISON>
        vereinsnameLabel.m_Text = karriereVerlauf.getUeberschriftString(AbschnittSelektiert ,true);
        // The heading has two lines: the call with true is followed by a newline and the call with
        // false.
        vereinsnameLabel.m_Text += "\n" + karriereVerlauf.getUeberschriftString(AbschnittSelektiert,false);
        
        // Wappen holen
        vereinsWappen = karriereVerlauf.getVereinsWappenFuerAbschnitt(AbschnittSelektiert);

        
        // Leersaison Label
        LeersaisonInfoLabel.m_Text = Sprache.Text(1727);

        // Verein
        AbschnittVereinInfoLabel.ClearText();
        // Each box is cleared before its lines are added, so a newly selected section does not
        // keep the lines of the previous one. In the first four boxes the six lines alternate 20
        // and 12 as the AddText second argument.
        AbschnittVereinInfoLabel.AddText(karriereVerlauf.getVereinAbschnittString(AbschnittSelektiert, 0) , 20 );
        AbschnittVereinInfoLabel.AddText(karriereVerlauf.getVereinAbschnittString(AbschnittSelektiert, 1) , 12 );
        AbschnittVereinInfoLabel.AddText(karriereVerlauf.getVereinAbschnittString(AbschnittSelektiert, 2) , 20 );
        AbschnittVereinInfoLabel.AddText(karriereVerlauf.getVereinAbschnittString(AbschnittSelektiert, 3) , 12 );
        AbschnittVereinInfoLabel.AddText(karriereVerlauf.getVereinAbschnittString(AbschnittSelektiert, 4) , 20 );
        AbschnittVereinInfoLabel.AddText(karriereVerlauf.getVereinAbschnittString(AbschnittSelektiert, 5) , 12 );
        
        // Pokale
        AbschnittPokalInfoLabel.ClearText();
        AbschnittPokalInfoLabel.AddText(karriereVerlauf.getPokalAbschnittString(AbschnittSelektiert, 0) , 20 );
        AbschnittPokalInfoLabel.AddText(karriereVerlauf.getPokalAbschnittString(AbschnittSelektiert, 1) , 12 );
        AbschnittPokalInfoLabel.AddText(karriereVerlauf.getPokalAbschnittString(AbschnittSelektiert, 2) , 20 );
        AbschnittPokalInfoLabel.AddText(karriereVerlauf.getPokalAbschnittString(AbschnittSelektiert, 3) , 12 );
        AbschnittPokalInfoLabel.AddText(karriereVerlauf.getPokalAbschnittString(AbschnittSelektiert, 4) , 20 );
        AbschnittPokalInfoLabel.AddText(karriereVerlauf.getPokalAbschnittString(AbschnittSelektiert, 5) , 12 );
        
        // Erfolge
        AbschnittErfolgeInfoLabel.ClearText();
        AbschnittErfolgeInfoLabel.AddText(karriereVerlauf.getErfolgeAbschnittString(AbschnittSelektiert, 0) , 20 );
        AbschnittErfolgeInfoLabel.AddText(karriereVerlauf.getErfolgeAbschnittString(AbschnittSelektiert, 1) , 12 );
        AbschnittErfolgeInfoLabel.AddText(karriereVerlauf.getErfolgeAbschnittString(AbschnittSelektiert, 2) , 20 );
        AbschnittErfolgeInfoLabel.AddText(karriereVerlauf.getErfolgeAbschnittString(AbschnittSelektiert, 3) , 12 );
        AbschnittErfolgeInfoLabel.AddText(karriereVerlauf.getErfolgeAbschnittString(AbschnittSelektiert, 4) , 20 );
        AbschnittErfolgeInfoLabel.AddText(karriereVerlauf.getErfolgeAbschnittString(AbschnittSelektiert, 5) , 12 );
        
        // Europokal
        AbschnittEuropokalInfoLabel.ClearText();
        AbschnittEuropokalInfoLabel.AddText(karriereVerlauf.getEuropaPokalAbschnittString(AbschnittSelektiert, 0) , 20 );
        AbschnittEuropokalInfoLabel.AddText(karriereVerlauf.getEuropaPokalAbschnittString(AbschnittSelektiert, 1) , 12 );
        AbschnittEuropokalInfoLabel.AddText(karriereVerlauf.getEuropaPokalAbschnittString(AbschnittSelektiert, 2) , 20 );
        AbschnittEuropokalInfoLabel.AddText(karriereVerlauf.getEuropaPokalAbschnittString(AbschnittSelektiert, 3) , 12 );
        AbschnittEuropokalInfoLabel.AddText(karriereVerlauf.getEuropaPokalAbschnittString(AbschnittSelektiert, 4) , 20 );
        AbschnittEuropokalInfoLabel.AddText(karriereVerlauf.getEuropaPokalAbschnittString(AbschnittSelektiert, 5) , 12 );
        
        // Sonstiges
        AbschnittSonstigesInfoLabel.ClearText();
        // This box uses a different sequence for the second argument: 20, 20, 55, 1, 1, 1.
        AbschnittSonstigesInfoLabel.AddText(karriereVerlauf.getSonstigesAbschnittString(AbschnittSelektiert, 0) , 20 );
        AbschnittSonstigesInfoLabel.AddText(karriereVerlauf.getSonstigesAbschnittString(AbschnittSelektiert, 1) , 20 );
        AbschnittSonstigesInfoLabel.AddText(karriereVerlauf.getSonstigesAbschnittString(AbschnittSelektiert, 2) , 55 );
        AbschnittSonstigesInfoLabel.AddText(karriereVerlauf.getSonstigesAbschnittString(AbschnittSelektiert, 3) , 1 );
        AbschnittSonstigesInfoLabel.AddText(karriereVerlauf.getSonstigesAbschnittString(AbschnittSelektiert, 4) , 1 );
        AbschnittSonstigesInfoLabel.AddText(karriereVerlauf.getSonstigesAbschnittString(AbschnittSelektiert, 5) , 1 );
    }
    
    /// <summary>
    /// Bereitet die DatenQuelle vor
    /// </summary>
    private void PrepareKarriereVerlauf()
    {
        // The current player's m_NutzerKarriereHistorie is the only input for all the data shown.
        Nutzer pNu = Game.getcurrentPlayer();
        
        // Erzeugen
        if (karriereVerlauf == null)
        {
            karriereVerlauf = new NutzerKarriereVerlauf();
        }

        // Refilled on every call, so a SetSchirm after a click shows the history as it is at that
        // moment.
        karriereVerlauf.PrepareKarriereVerlauf(pNu.m_NutzerKarriereHistorie);
        
        // The order matters: InitLabels creates the fields that SetTexte writes, and InitNavi
        // needs the data loaded just above.
        InitLabels();
        
        InitNavi();
        SetTexte();
    }

    /// <summary>
    /// Each label is created only if null and then restyled and repositioned on every call.
    /// Positions 43 to 55 of ErfolgeDialog.Positions hold the career view's layout, and the
    /// European cup box takes 47 while the successes box takes 48.
    /// </summary>
    private void InitLabels()
    {
        // Verein
        if (AbschnittVereinInfoLabel == null)
        {
            AbschnittVereinInfoLabel = new MultiScrollLabel();
        }
        AbschnittVereinInfoLabel.m_Fontgr = 18;
        AbschnittVereinInfoLabel.m_SchriftFarbe = Enums.Farbe.schwarz;

        AbschnittVereinInfoLabel.m_Pos = ErfolgeDialog.Positions[45];
        
        // Pokale
        if (AbschnittPokalInfoLabel == null)
        {
            AbschnittPokalInfoLabel = new MultiScrollLabel();
        }
        AbschnittPokalInfoLabel.m_Fontgr = 18;
        
        AbschnittPokalInfoLabel.m_SchriftFarbe = Enums.Farbe.schwarz;
        AbschnittPokalInfoLabel.m_Pos = ErfolgeDialog.Positions[46];
        
        // Erfolge
        if (AbschnittErfolgeInfoLabel == null)
        {
            AbschnittErfolgeInfoLabel = new MultiScrollLabel();
        }
        AbschnittErfolgeInfoLabel.m_Fontgr = 18;
        
        AbschnittErfolgeInfoLabel.m_SchriftFarbe = Enums.Farbe.schwarz;
        AbschnittErfolgeInfoLabel.m_Pos = ErfolgeDialog.Positions[48];
        
        // Sonstiges
        if (AbschnittSonstigesInfoLabel == null)
        {
            AbschnittSonstigesInfoLabel = new MultiScrollLabel();
        }
        AbschnittSonstigesInfoLabel.m_Fontgr = 18;
        
        AbschnittSonstigesInfoLabel.m_SchriftFarbe = Enums.Farbe.schwarz;
        AbschnittSonstigesInfoLabel.m_Pos = ErfolgeDialog.Positions[49];

        // Europokal
        if (AbschnittEuropokalInfoLabel == null)
        {
            AbschnittEuropokalInfoLabel = new MultiScrollLabel();
        }
        AbschnittEuropokalInfoLabel.m_Fontgr = 18;
        
        AbschnittEuropokalInfoLabel.m_SchriftFarbe = Enums.Farbe.schwarz;
        AbschnittEuropokalInfoLabel.m_Pos = ErfolgeDialog.Positions[47];
        
        // Der Name + Pokale des Vereins
        if (vereinsnameLabel == null)
        {
            vereinsnameLabel = new Label();
        }
        vereinsnameLabel.m_Fontgr = 24;
        vereinsnameLabel.m_Alligment = TextAnchor.MiddleLeft ;
        vereinsnameLabel.m_Farbe = Enums.Farbe.schwarz ;
        vereinsnameLabel.m_Pos = ErfolgeDialog.Positions[43];
        
        // Abschnitt Verein Überschrift
        if (AbschnittVereinUeberschrift == null)
        {
            AbschnittVereinUeberschrift = new Label();
        }
        AbschnittVereinUeberschrift.m_Fontgr = 18;
        AbschnittVereinUeberschrift.m_Alligment = TextAnchor.MiddleLeft;
        AbschnittVereinUeberschrift.m_FontStyle = FontStyle.Bold;
        AbschnittVereinUeberschrift.m_Farbe = Enums.Farbe.schwarz;
        AbschnittVereinUeberschrift.m_Pos = ErfolgeDialog.Positions[50];
        
        // Abschnitt Pokal Überschrift
        if (AbschnittPokalUeberschrift == null)
        {
            AbschnittPokalUeberschrift = new Label();
        }
        AbschnittPokalUeberschrift.m_Fontgr = 18;
        AbschnittPokalUeberschrift.m_Alligment = TextAnchor.MiddleLeft;
        AbschnittPokalUeberschrift.m_FontStyle = FontStyle.Bold;
        AbschnittPokalUeberschrift.m_Farbe = Enums.Farbe.schwarz;
        AbschnittPokalUeberschrift.m_Pos = ErfolgeDialog.Positions[51];
        
        // Abschnitt Erfolge Überschrift
        if (AbschnittErfolgeUeberschrift == null)
        {
            AbschnittErfolgeUeberschrift = new Label();
        }
        AbschnittErfolgeUeberschrift.m_Fontgr = 18;
        AbschnittErfolgeUeberschrift.m_Alligment = TextAnchor.MiddleLeft;
        AbschnittErfolgeUeberschrift.m_FontStyle = FontStyle.Bold;
        AbschnittErfolgeUeberschrift.m_Farbe = Enums.Farbe.schwarz;
        AbschnittErfolgeUeberschrift.m_Pos = ErfolgeDialog.Positions[52];
        
        // Abschnitt Europokal Überschrift
        if (AbschnittEuropokalUeberschrift == null)
        {
            AbschnittEuropokalUeberschrift = new Label();
        }
        AbschnittEuropokalUeberschrift.m_Fontgr = 18;
        AbschnittEuropokalUeberschrift.m_Alligment = TextAnchor.MiddleLeft;
        AbschnittEuropokalUeberschrift.m_FontStyle = FontStyle.Bold;
        AbschnittEuropokalUeberschrift.m_Farbe = Enums.Farbe.schwarz;
        AbschnittEuropokalUeberschrift.m_Pos = ErfolgeDialog.Positions[53];
        
        // Abschnitt Sonstige Überschrift
        if (AbschnittSonstigeUeberschrift == null)
        {
            AbschnittSonstigeUeberschrift = new Label();
        }
        AbschnittSonstigeUeberschrift.m_Fontgr = 18;
        AbschnittSonstigeUeberschrift.m_Alligment = TextAnchor.MiddleLeft;
        AbschnittSonstigeUeberschrift.m_FontStyle = FontStyle.Bold;
        AbschnittSonstigeUeberschrift.m_Farbe = Enums.Farbe.schwarz;
        AbschnittSonstigeUeberschrift.m_Pos = ErfolgeDialog.Positions[54];
        
        // LeeresaisonInfoText
        if (LeersaisonInfoLabel == null)
        {
            LeersaisonInfoLabel = new Label();
        }
        LeersaisonInfoLabel.m_Alligment = TextAnchor.MiddleCenter ;
        LeersaisonInfoLabel.m_Farbe = Enums.Farbe.schwarz;
        // Larger and bold, because this label is the only text shown in the empty case apart from
        // BoxU.
        LeersaisonInfoLabel.m_Fontgr = 36;
        LeersaisonInfoLabel.m_FontStyle = FontStyle.Bold;
        LeersaisonInfoLabel.m_Pos = ErfolgeDialog.Positions[55];
    }
    


    /// <summary>
    /// BoxU is always drawn. The full view needs at least one menu button and aktSaison above 1.
    /// For example, in season 1 only the empty-season notice appears even if the history has
    /// sections. Paint always returns false.
    /// </summary>
    public override bool Paint()
    {
        BoxU.Paint();
        

        if (NaviVerti.m_AnzahlButtons > 0 && Main.instance.GetSpielewelt().aktSaison > 1)
        {
            Ueber[0].Paint();
            PaintNavi();
            
            // Name + Pokal des Vereins
            vereinsnameLabel.Paint();
            // Wappen des Vereins
            if (vereinsWappen != null)
            {
                // The crest is drawn straight at Positions[44] with GUI.DrawTexture, not through a
                // label.
                GUI.DrawTexture(ErfolgeDialog.Positions[44],vereinsWappen);
            }

            // Die Pokale + Erfolge
            AbschnittVereinInfoLabel.Paint();
            AbschnittPokalInfoLabel.Paint();
            AbschnittEuropokalInfoLabel.Paint();
            AbschnittErfolgeInfoLabel.Paint();
            AbschnittSonstigesInfoLabel.Paint();
            
            // Die Überschiriften für die einzelnen Infoboxen
            AbschnittEuropokalUeberschrift.Paint();
            AbschnittSonstigeUeberschrift.Paint();
            AbschnittErfolgeUeberschrift.Paint();
            AbschnittPokalUeberschrift.Paint();
            AbschnittVereinUeberschrift.Paint();
        }
        else
        {
            // Das aktuelle Jahr ist 1
            LeersaisonInfoLabel.Paint();
        }
        
        
        
        return false;

        
    }

    /// <summary>
    /// NaviVerti.Paint returns the clicked index, and any negative value is treated as no click. On
    /// a click the index is stored before SetSchirm runs, so the rebuild inside this paint call
    /// reads the new section.
    /// </summary>
    public void PaintNavi()
    {
        int selected = NaviVerti.Paint();
        
        if (selected >= 0)
        {
            NaviVerti.m_Selector = true;
            AbschnittSelektiert = selected;
           
            KlickEvent(selected);
            Aufruf();
            SetSchirm();
        }
    }
    
    
    /// <summary>
    /// Each case from 0 to 8 only breaks, and any other value matches no case, so this call changes
    /// no state.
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
    /// Called only when the instance is first created. It adds the static RePaint handler to
    /// EventManager.RePaint, and CheckOutEvents removes the same handler.
    /// </summary>
    public void CheckInEvents()
    {
       
        EventManager.RePaint += RePaint;
    }

    void CheckOutEvents()
    {
       
        EventManager.RePaint -= RePaint;
    }
    
    /// <summary>
    /// Static with an empty body, so raising EventManager.RePaint does nothing in this class.
    /// </summary>
    public static void RePaint()
    {
      
    }
    
    
   
}
