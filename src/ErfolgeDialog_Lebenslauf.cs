/*
 * Shows the current player's career record season by season as a popup page. A vertical list has
 * one button per finished season. For the chosen season, text panels are filled from that season's
 * history record, compared against the previous season's record when one exists. GetInstance
 * builds or reuses one shared instance and reruns the layout. SetSchirm lays out the labels and
 * the season menu, then InitMenue writes the year captions and SetSaisonInfo fills the panels for
 * chosenSaison. Clicking a season in PaintNavi stores its index in chosenSaison and reruns
 * SetSchirm, so layout and content are rebuilt from that index.
 */
using UnityEngine;

public class ErfolgeDialog_Lebenslauf : PopDialog{
	
	/// <summary>
	/// Shared dialog object, created on the first GetInstance call and returned by every later
	/// call.
	/// </summary>
	private static ErfolgeDialog_Lebenslauf instance;
    /// <summary>
    /// Vertical season menu; button index i stands for the season that starts in m_Startjahr + i.
    /// </summary>
    public Button_Menue NaviVerti;
    public int SelTabelle;
    /// <summary>
    /// Refreshed by GetInstance on every call.
    /// </summary>
    private Welt pWelt;
    //Variablenanzeige
    private Label SaisonUeberschriftLabel;
    /// <summary>
    /// The four multi-line panels are cleared and refilled by SetSaisonInfo each time a season is
    /// shown.
    /// </summary>
    private MultiScrollLabel SaisonAuszeichnungenInfoLabel;   
    private MultiScrollLabel SaisonPrivatInfoLabel;
    private MultiScrollLabel SaisonNationalteamInfoLabel;
    private MultiScrollLabel SaisonVereinInfoLabel;
    /// <summary>
    /// The two single-text panels are overwritten, not cleared, by SetSaisonInfo, so they keep
    /// their earlier text when no history record exists for the chosen season.
    /// </summary>
    private ScrollLabel SaisonKrankheitInfoLabel;
    private ScrollLabel SaisonVerletzungsInfoLabel;
    /// <summary>
    /// Index of the shown season, counted from 0 for the season starting in m_Startjahr; the
    /// default 0 shows the first season until a menu button is clicked.
    /// </summary>
    private int chosenSaison;
    /// <summary>
    /// Painted in place of all season content when the menu has no buttons or no season has
    /// finished yet.
    /// </summary>
    private Label LeersaisonInfoLabel;
    public Label keinEintrag;
    public SimpelVideoPlayer universalVideoPlayer;
    public Label BoxU;
    /// <summary>
    /// Heading labels laid out in SetSchirm; Paint in this class draws only Ueber[0].
    /// </summary>
    public Label[] Ueber = new Label[3];

    public void Nullstellen(){
		
	}
	
	//statische Methode
	public static ErfolgeDialog_Lebenslauf GetInstance(){
		// On the first call this creates the instance and subscribes RePaint once; later calls
		// only rerun layout and texts, so positions and the season count follow the current world
		// state.
		if(instance==null){
            instance=new ErfolgeDialog_Lebenslauf();
			instance.CheckInEvents();
			instance.SetSchirm();
            instance.SetTexte();

        }
        else
        {
            instance.SetSchirm();
            instance.SetTexte();
        }
		// The frame elements below are switched off on every call, so this popup shows none of
		// them whatever an earlier dialog set.
		instance.Aufruf();
		instance.mit_Portrait=false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton=false;
        instance.mit_Verein=false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;
		instance.pWelt = Main.instance.GetSpielewelt();



        return instance;
	}
	
	public void Aufruf(){
     

    }
	public void PaintSelektfelder(){
       

    }
	
	public override void SetSchirm(){
		// Each label is created only once and then laid out again on every call, so repeated
		// SetSchirm calls reuse the same objects.
		if (keinEintrag==null)keinEintrag = new Label();
		keinEintrag.m_Pos=PositionHolder.NationalDialogPos[7];
		keinEintrag.m_Alligment=TextAnchor.MiddleCenter;
		keinEintrag.m_Farbe=Enums.Farbe.schwarz;
		keinEintrag.m_Fontgr=20;
		keinEintrag.m_Text=Sprache.Text(571);

        if (Ueber[0] == null) Ueber[0] = new Label();
        Ueber[0].m_Pos = ErfolgeDialog.Positions[10];
        Ueber[0].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[0].m_Farbe = Enums.Farbe.weiss;
        Ueber[0].m_Fontgr = 18;
        Ueber[0].m_BGImage = GUI_Token.instance.LabelBG[1];
        if (Ueber[1] == null) Ueber[1] = new Label();
        Ueber[1].m_Pos = ErfolgeDialog.Positions[8];
        Ueber[1].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[1].m_Farbe = Enums.Farbe.weiss;
        Ueber[1].m_Fontgr = 18;
        Ueber[1].m_BGImage = GUI_Token.instance.LabelBG[1];
        if (Ueber[2] == null) Ueber[2] = new Label();
        Ueber[2].m_Pos = ErfolgeDialog.Positions[9];
        Ueber[2].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[2].m_Farbe = Enums.Farbe.weiss;
        Ueber[2].m_Fontgr = 18;
        Ueber[2].m_BGImage = GUI_Token.instance.LabelBG[1];

        // Only finished seasons get a button: with aktSaison 4 the count is 3, covering season
        // indexes 0 to 2; with aktSaison 1 it is 0.
        int saisoncount = Main.instance.GetSpielewelt().aktSaison - 1;

        // The menu object is built once with 25 visible entries; later calls only update its
        // count, position and scrolling.
        if (NaviVerti == null)
        {
            NaviVerti = new Button_Menue(saisoncount, false);                
            NaviVerti.m_ScrollAnzeigeElemente = 25;            
			NaviVerti.m_Startpos=ErfolgeDialog.Positions[7];
			NaviVerti.m_Startpos.xMax=(int)ErfolgeDialog.Positions[1].xMax;
            NaviVerti.m_ButtonTyp = 60;
			NaviVerti.m_Typ=Bildbutton_Menue.MENUETYP.Vertical;
			
        }                        
        // When all buttons fit in the 25 visible entries the menu starts at Positions[12],
        // otherwise at Positions[7]; for example 10 seasons use Positions[12] and 30 seasons use
        // Positions[7].
        NaviVerti.m_AnzahlButtons = saisoncount;
        //falls mehr als Anzeigeelemente Elemente vorhanden, Scrollmode, sonst nicht
        if (NaviVerti.m_ScrollAnzeigeElemente >= saisoncount)
        {
			NaviVerti.m_Startpos=ErfolgeDialog.Positions[12];
        } else
        {
			NaviVerti.m_Startpos = ErfolgeDialog.Positions[7];
        }
        NaviVerti.m_AnzahlButtons = saisoncount;
		
        // Spacing, font and scrolling are set only when at least one season exists; StartB runs
        // before the scroll setup and before InitMenue writes captions into NaviVerti.button.
        if (saisoncount > 0)
        {
                NaviVerti.m_Abstand = (int)ErfolgeDialog.Positions[7].height;
                NaviVerti.m_Fontgr=18;
                NaviVerti.StartB();
                NaviVerti.m_ScrollAnzeigeElemente =25;
                NaviVerti.mitScroll = true;
                NaviVerti.SetScroll(NaviVerti.m_ScrollAnzeigeElemente);

                NaviVerti.m_ScrollPos = ErfolgeDialog.Positions[11];
				// The mouse-wheel area copies the scroll area but is widened leftwards to the
				// menu's start x.
				NaviVerti.m_Scroll.m_MausradPos=NaviVerti.m_ScrollPos;
				NaviVerti.m_Scroll.m_MausradPos.xMin=NaviVerti.m_Startpos.xMin;
				NaviVerti.m_ScrollTyp=6;

				NaviVerti.m_Scroll.KlickIntervall=2;
        }
        //falls mehr als Anzeigeelemente Elemente vorhanden, Scrollmode, sonst nicht
        if (NaviVerti.m_ScrollAnzeigeElemente >= NaviVerti.m_AnzahlButtons)
        {
			NaviVerti.m_Startpos=ErfolgeDialog.Positions[12];
        } else
        {
            NaviVerti.m_Startpos = ErfolgeDialog.Positions[7];
        }
        // The start-position choice and scroll setup run again here against m_AnzahlButtons, which
        // equals saisoncount at this point, and InitMenue applies them once more.
        if (NaviVerti.m_AnzahlButtons > 0)
        {
            NaviVerti.m_ScrollAnzeigeElemente = 25;
            NaviVerti.mitScroll = true;
            NaviVerti.SetScroll(NaviVerti.m_ScrollAnzeigeElemente);
        }
        // BoxU must exist before SetTexte runs below, because SetTexte writes its text.
        if (BoxU == null) BoxU = new Label();
		BoxU.m_Pos=ErfolgeDialog.Positions[6];
		BoxU.m_Alligment=TextAnchor.MiddleLeft;
		BoxU.m_Farbe=Enums.Farbe.schwarz;
		BoxU.m_Fontgr=18;

        // Order matters: initLabels creates the panels that SetSaisonInfo writes into, and
        // InitMenue captions the buttons configured above.
        initLabels();
        InitMenue();
        SetTexte();	
        SetSaisonInfo();
       
    }

    private void SetSaisonInfo()
    {
        // Without a current player the method returns without touching any label.
        Nutzer currentPlayer = Game.getcurrentPlayer();
        if (currentPlayer != null)
        {
            NutzerSaisonHistorie currentSaison = null;
            NutzerSaisonHistorie vorSaison = null;
            ushort startjahr = Main.instance.GetSpielewelt().m_Startjahr;
            // The heading years come from the start year: with m_Startjahr 2010 and chosenSaison 2
            // it reads 2012/2013, the same years as the caption of menu button 2.
            int jahrvonSaison = startjahr + chosenSaison;
            int jahrBissaison = startjahr + chosenSaison + 1;
            SaisonUeberschriftLabel.m_Text = Sprache.Text(755) + " " + jahrvonSaison.ToString() + "/" + jahrBissaison.ToString();
            // Only the four multi-line panels are cleared; the injury and illness panels are
            // replaced further down when a record exists.
            SaisonAuszeichnungenInfoLabel.ClearText();
            SaisonPrivatInfoLabel.ClearText();
            SaisonNationalteamInfoLabel.ClearText();
            SaisonVereinInfoLabel.ClearText();            
            // Season 0 has no earlier season, so null is passed as the comparison record.
            if (chosenSaison == 0)
            {
                //erste Saison keine Veränderungswerte
                currentSaison = currentPlayer.m_NutzerKarriereHistorie.getSaisonHistorie(chosenSaison);                
                if (currentSaison != null)
                {
                    SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(0, currentPlayer, null),25);                   
                    SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(1, currentPlayer, null),8);
                    SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(2, currentPlayer, null),25);
                    SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(3, currentPlayer, null),8);
                    SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(4, currentPlayer, null),25);
                    SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(5, currentPlayer, null),8);
                    //Private Info
                    SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(0, currentPlayer,null),25);
                    SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(1, currentPlayer,null),16);
                    SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(2, currentPlayer,null),22);
                    SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(3, currentPlayer,null),22);
                    SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(4, currentPlayer,null),10);
                    SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(5, currentPlayer,null),5);
                    //Nationalteam                
                    SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(0, currentPlayer,null),25);
                    SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(1, currentPlayer,null),16);
                    SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(2, currentPlayer,null),22);
                    SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(3, currentPlayer,null),6);
                    SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(4, currentPlayer,null),22);
                    SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(5, currentPlayer,null),6);
                    //Verein
                    SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(0, currentPlayer,null),25);
                    SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(1, currentPlayer,null),16);
                    SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(2, currentPlayer,null),22);
                    SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(3, currentPlayer,null),6);
                    SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(4, currentPlayer,null),22);
                    SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(5, currentPlayer,null),6);                    
                    //leere Saison
                    LeersaisonInfoLabel.m_Text = Sprache.Text(1727);
                    //Verletzungen
                    SaisonVerletzungsInfoLabel.m_Text=currentSaison.getVerletzungsLebenslaufString(currentPlayer,null);
                    //Krankheiten
                    SaisonKrankheitInfoLabel.m_Text=currentSaison.getKrankheitsLebenslaufString(currentPlayer,null);
                }
            }
            else
            {
                // Later seasons also fetch the previous season's record, and the getters receive
                // it as the comparison record.
                currentSaison = currentPlayer.m_NutzerKarriereHistorie.getSaisonHistorie(chosenSaison);
                vorSaison = currentPlayer.m_NutzerKarriereHistorie.getSaisonHistorie(chosenSaison - 1);
                if (currentSaison != null)
                {
                    // If the previous record is missing, the else branch builds the same lines
                    // with null, as for season 0.
                    if (vorSaison != null)
                    {
                        SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(0, currentPlayer, vorSaison),25);                                            
                        SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(1, currentPlayer, vorSaison),8);
                        SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(2, currentPlayer, vorSaison),25);
                        SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(3, currentPlayer, vorSaison),8);
                        SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(4, currentPlayer, vorSaison),25);
                        SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(5, currentPlayer, vorSaison),8);
                        //Private Info
                        SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(0, currentPlayer,vorSaison),25);
                        SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(1, currentPlayer,vorSaison),16);
                        SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(2, currentPlayer,vorSaison),22);
                        SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(3, currentPlayer,vorSaison),22);
                        SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(4, currentPlayer,vorSaison),10);
                        SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(5, currentPlayer,vorSaison),5);
                        //Nationalteam                
                        SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(0, currentPlayer,vorSaison),25);
                        SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(1, currentPlayer,vorSaison),16);
                        SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(2, currentPlayer,vorSaison),22);
                        SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(3, currentPlayer,vorSaison),6);
                        SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(4, currentPlayer,vorSaison),22);
                        SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(5, currentPlayer,vorSaison),6);
                        //Verein
                        SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(0, currentPlayer,vorSaison),25);
                        SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(1, currentPlayer,vorSaison),16);
                        SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(2, currentPlayer,vorSaison),22);
                        SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(3, currentPlayer,vorSaison),6);
                        SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(4, currentPlayer,vorSaison),22);
                        SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(5, currentPlayer,vorSaison),6);                        
                        //leere Saison
                        LeersaisonInfoLabel.m_Text = Sprache.Text(1727) ;
                        //Verletzungen
                        SaisonVerletzungsInfoLabel.m_Text=currentSaison.getVerletzungsLebenslaufString(currentPlayer,vorSaison);
                        //Krankheiten
                        SaisonKrankheitInfoLabel.m_Text=currentSaison.getKrankheitsLebenslaufString(currentPlayer,vorSaison);
                    }
                    else
                    {
                        SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(0, currentPlayer, null),25);                                            
                        SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(1, currentPlayer, null),8);
                        SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(2, currentPlayer, null),25);
                        SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(3, currentPlayer, null),8);
                        SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(4, currentPlayer, null),25);
                        SaisonAuszeichnungenInfoLabel.AddText(currentSaison.getAuszeichnungenLebenslaufString(5, currentPlayer, null),8);
                        //Private Info
                        SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(0, currentPlayer,null),25);
                        SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(1, currentPlayer,null),16);
                        SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(2, currentPlayer,null),22);
                        SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(3, currentPlayer,null),22);
                        SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(4, currentPlayer,null),10);
                        SaisonPrivatInfoLabel.AddText(currentSaison.getPrivatLebenslaufString(5, currentPlayer,null),5);
                        //Nationalteam                
                        SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(0, currentPlayer,null),25);
                        SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(1, currentPlayer,null),16);
                        SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(2, currentPlayer,null),22);
                        SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(3, currentPlayer,null),6);
                        SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(4, currentPlayer,null),22);
                        SaisonNationalteamInfoLabel.AddText(currentSaison.getNationalteamLebenslaufString(5, currentPlayer,null),6);
                        //Verein
                        SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(0, currentPlayer,null),25);
                        SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(1, currentPlayer,null),16);
                        SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(2, currentPlayer,null),22);
                        SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(3, currentPlayer,null),6);
                        SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(4, currentPlayer,null),22);
                        SaisonVereinInfoLabel.AddText(currentSaison.getVereinLebenslaufString(5, currentPlayer,null),6);
                        //leere Saison
                        LeersaisonInfoLabel.m_Text = Sprache.Text(1727);
                        //Verletzungen
                        SaisonVerletzungsInfoLabel.m_Text=currentSaison.getVerletzungsLebenslaufString(currentPlayer,null);
                        //Krankheiten
                        SaisonKrankheitInfoLabel.m_Text=currentSaison.getKrankheitsLebenslaufString(currentPlayer,null);
                    }
                }
            }            
        }
    }
    /// <summary>
    /// Creates each panel on first use and applies font, colour and position from
    /// ErfolgeDialog.Positions on every call.
    /// </summary>
    private void initLabels()
    {
        //Saisonueberschrift
        if (SaisonUeberschriftLabel == null) SaisonUeberschriftLabel = new Label();
        SaisonUeberschriftLabel.m_Fontgr = 24;
        SaisonUeberschriftLabel.m_Alligment=TextAnchor.MiddleLeft;
        SaisonUeberschriftLabel.m_Farbe=Enums.Farbe.weiss;
        SaisonUeberschriftLabel.m_Pos = ErfolgeDialog.Positions[34];
        //Auszeichnungen
        if (SaisonAuszeichnungenInfoLabel == null) SaisonAuszeichnungenInfoLabel = new MultiScrollLabel();
        SaisonAuszeichnungenInfoLabel.m_Fontgr = 18;
        SaisonAuszeichnungenInfoLabel.m_SchriftFarbe=Enums.Farbe.schwarz;        
        SaisonAuszeichnungenInfoLabel.m_Pos = ErfolgeDialog.Positions[35];
        //private Positive
        if (SaisonPrivatInfoLabel == null) SaisonPrivatInfoLabel = new MultiScrollLabel();
        SaisonPrivatInfoLabel.m_Fontgr = 18;
        SaisonPrivatInfoLabel.m_SchriftFarbe=Enums.Farbe.schwarz;
        SaisonPrivatInfoLabel.m_Pos = ErfolgeDialog.Positions[36];
        //Nationalteam
        if (SaisonNationalteamInfoLabel == null) SaisonNationalteamInfoLabel = new MultiScrollLabel();
        SaisonNationalteamInfoLabel.m_Fontgr = 18;
        SaisonNationalteamInfoLabel.m_SchriftFarbe=Enums.Farbe.schwarz;
        SaisonNationalteamInfoLabel.m_Pos =ErfolgeDialog.Positions[37];
        //Verein
        if (SaisonVereinInfoLabel == null) SaisonVereinInfoLabel = new MultiScrollLabel();
        SaisonVereinInfoLabel.m_Fontgr = 18;
        SaisonVereinInfoLabel.m_SchriftFarbe=Enums.Farbe.schwarz;
        SaisonVereinInfoLabel.m_Pos = ErfolgeDialog.Positions[38];
        //leere Saison
        if(LeersaisonInfoLabel == null)LeersaisonInfoLabel=new Label();
        LeersaisonInfoLabel.m_Alligment=TextAnchor.MiddleCenter;
        LeersaisonInfoLabel.m_Farbe=Enums.Farbe.schwarz;
        LeersaisonInfoLabel.m_Fontgr=36;
        LeersaisonInfoLabel.m_FontStyle=FontStyle.Bold;
        LeersaisonInfoLabel.m_Pos = ErfolgeDialog.Positions[55];
        // The text is set here as well as by SetSaisonInfo, so the label has text even when no
        // season record was shown.
        LeersaisonInfoLabel.m_Text = Sprache.Text(1727);
        //Verletzungen
        if (SaisonVerletzungsInfoLabel == null) SaisonVerletzungsInfoLabel = new ScrollLabel();
        SaisonVerletzungsInfoLabel.m_Fontgr = 18;
        SaisonVerletzungsInfoLabel.m_Farbe=Enums.Farbe.schwarz;
        SaisonVerletzungsInfoLabel.m_Pos = ErfolgeDialog.Positions[39];
        //Krankheiten
        if (SaisonKrankheitInfoLabel == null) SaisonKrankheitInfoLabel = new ScrollLabel();
        SaisonKrankheitInfoLabel.m_Fontgr = 18;
        SaisonKrankheitInfoLabel.m_Farbe=Enums.Farbe.schwarz;
        SaisonKrankheitInfoLabel.m_Pos = ErfolgeDialog.Positions[40];
    }

    private void InitMenue()
    {
        // Recomputes the season count and repeats the start-position and scroll choice of
        // SetSchirm, then captions each button with its season years.
        int startsaison = 0, endsaison = 0;
        Nutzer aktuserPlayer = Game.getcurrentPlayer();
        ushort startjahr = Main.instance.GetSpielewelt().m_Startjahr;
        int aktjahr = (int)Main.instance.GetSpielewelt().weltKalender.getaktJahr();
        int saisoncount = Main.instance.GetSpielewelt().aktSaison - 1;
        NaviVerti.m_AnzahlButtons = saisoncount;
        if (NaviVerti.m_ScrollAnzeigeElemente >= NaviVerti.m_AnzahlButtons)
        {
			NaviVerti.m_Startpos=ErfolgeDialog.Positions[12];
        } else
        {
            NaviVerti.m_Startpos = ErfolgeDialog.Positions[7];
        }
        if (NaviVerti.m_AnzahlButtons > 0)
        {
            NaviVerti.m_ScrollAnzeigeElemente = 25;
            NaviVerti.mitScroll = true;
            NaviVerti.SetScroll(NaviVerti.m_ScrollAnzeigeElemente);
        }
        // Button i reads startjahr+i / startjahr+i+1, for example 2010 / 2011 for i = 0 when
        // m_Startjahr is 2010; the loop relies on NaviVerti.button holding at least saisoncount
        // entries.
        for (int i=0;i<saisoncount;i++)
        {
            startsaison = startjahr+i;
            endsaison = startjahr+1+i;
            NaviVerti.button[i].m_Text = startsaison.ToString() + " / " + endsaison.ToString();
            NaviVerti.button[i].m_Ebene=1;
        }
    }

    /// <summary>
    /// Only BoxU and Ueber[0] get their text here.
    /// </summary>
    private void SetTexte()
    {
        BoxU.m_Text = Sprache.Text(1718);
        Ueber[0].m_Text=Sprache.Text(755);
    }

    public override bool Paint()
    {
        // BoxU is drawn whether or not any season is finished.
        BoxU.Paint();
        // Season content needs at least one menu button and a current season past the first;
        // otherwise only the placeholder label is drawn.
        if (NaviVerti.m_AnzahlButtons > 0 && (Main.instance.GetSpielewelt().aktSaison>1))
        {
            Ueber[0].Paint();            
            PaintNavi();            
            SaisonUeberschriftLabel.Paint();
            SaisonAuszeichnungenInfoLabel.Paint();
            SaisonPrivatInfoLabel.Paint();
            SaisonNationalteamInfoLabel.Paint();
            SaisonVereinInfoLabel.Paint();
            SaisonKrankheitInfoLabel.Paint();
            SaisonVerletzungsInfoLabel.Paint();
        }else
        {
            LeersaisonInfoLabel.Paint();
        }
        // Always returns false.
        return false;
    }

    public void PaintNavi()
    {
        // The code treats a non-negative result as the index of the clicked button.
        int navi=NaviVerti.Paint();
        if (navi >= 0)
        {
            NaviVerti.m_Selector = true;
            // The clicked index becomes the shown season and the menu selection, then SetSchirm
            // rebuilds the layout and refills the panels for that season.
            chosenSaison = navi;
            NaviVerti.m_Sel = chosenSaison;
            Aufruf();
            SetSchirm();
        }
    }
	
	public override void KlickEvent(int welches){
       

    }
    /// <summary>
    /// Subscribes the static RePaint to EventManager.RePaint; GetInstance calls this only when it
    /// creates the instance.
    /// </summary>
    public void CheckInEvents(){
		EventManager.RePaint+=RePaint;
	}

	/// <summary>
	/// Removes the handler added by CheckInEvents.
	/// </summary>
	private void CheckOutEvents(){
		EventManager.RePaint-=RePaint;
	}
	public static  void RePaint(){
	}
}
