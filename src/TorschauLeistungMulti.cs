/*
 * Shows the post-match performance screen for the guest user (Game.pNutzerGast): a video clip
 * picked by the last match grade, a rating text, a column of last-match statistics and a
 * before/after value table. GetInstance hands out one static instance, building its layout on
 * first use and subscribing RePaint to EventManager so later repaint events refresh layout and
 * texts. Paint rebuilds layout and texts every frame through SetSchirm, which ends by calling
 * SetTexte, and then draws everything. Aufruf turns the grade into a clip index and starts the
 * clip, and the replay button calls it again through KlickEvent(2).
 */
using UnityEngine;

public class TorschauLeistungMulti : PopDialog
{
    
    #region Anzeigeelemente
    Label Headline;
    public SimpelVideoPlayer universalVideoPlayer;
    /// <summary>
    /// Index into VIDEO_Token.instance.AiltonTorschau, chosen in Aufruf; it is static, so every
    /// instance shares it, and the constructor resets it to 2.
    /// </summary>
    public static int LeistungsVideo = 2;
    IconButton Wiederh;
    Label HeadlineWerte;

    /// <summary>
    /// Before/after value table, created once in SetSchirm at Positions[41], filled in SetTexte and
    /// Aufruf, and drawn last in PaintMainScreen.
    /// </summary>
    Spielerwertetabelle spielerwerte;

    /// <summary>
    /// BewertungUeber and BewertungText hold one label each; SetSchirm and PaintInfoSchirm loop
    /// over info_linien1, while SetTexte writes only index 0.
    /// </summary>
    Label[] BewertungUeber = new Label[info_linien1]; // muss angepasst werden wenn zeilenzahl ändert (Rot)
    const int info_linien1 = 1;
    Label[] BewertungText = new Label[info_linien1]; // muss angepasst werden wenn zeilenzahl ändert (Rot)

    /// <summary>
    /// KategorieInfo holds the row captions and SpielerInfos the matching values; SetTexte writes
    /// indices 0 to 9 of both, so kat and info_linien must stay at least 10.
    /// </summary>
    Label[] KategorieInfo = new Label[kat]; // muss angepasst werden wenn zeilenzahl ändert (Rot)
    const int kat = 10;
    Label[] SpielerInfos = new Label[info_linien]; // muss angepasst werden wenn zeilenzahl ändert (Rot)
    const int info_linien = 10;

    #endregion


    #region Variablen
    /// <summary>
    /// Rating text looked up from the raw grade in Aufruf, before the grade is turned into a clip
    /// index; SetTexte appends it to BewertungText[0], and Nullstellen clears it.
    /// </summary>
    public string BewertungsString = "";
    #endregion

    #region Init
    /// <summary>
    /// Single shared instance handed out by GetInstance; once Nullstellen sets it to null, the next
    /// GetInstance builds a fresh object.
    /// </summary>
    private static TorschauLeistungMulti instance = null;
    /// <summary>
    /// Looks up the scene video player and resets the shared clip index to 2 before any grade has
    /// been read.
    /// </summary>
    public TorschauLeistungMulti()
    {
        GetVideoPlayer();
        LeistungsVideo = 2;
    }

    /// <summary>
    /// Drops only the static reference and the rating text; the dropped object's labels are not
    /// reused, because the next GetInstance constructs a new one.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
        BewertungsString = "";
    }

    public void Aufruf()
    {

        // Ensures universalVideoPlayer is set before it is dereferenced at the end of this method.
        GetVideoPlayer();

        LeistungsVideo = Game.pNutzerGast.m_letztesSpiel_spielStats.GetIntNote();
        BewertungsString = Spieler_H.GetNotenBewertung (LeistungsVideo);
        // Maps the grade to a clip index: 0 goes to 6, and any other value moves down by one, so
        // grade 1 plays clip 0, grade 3 plays clip 2 and grade 0 plays clip 6.
        if (LeistungsVideo == 0) 
        {
            LeistungsVideo = 6;
        }
        else
        {
            LeistungsVideo--;
        }

        // Refreshes the before/after values, passing the user number minus one, the same index
        // that PaintMainScreen hands to PaintTorschau.
        if(spielerwerte!= null)
        {
            spielerwerte.SeTorschauStarttWerte(Game.pNutzerGast, Game.GetNutzerNummer(Game.pNutzerGast)-1 );
            spielerwerte.SeTorschauEndWerte(Game.pNutzerGast);
        }

        // Looping is turned off so the clip plays once; the replay button restarts it by calling
        // this method again.
        universalVideoPlayer.VP.isLooping = false;
        universalVideoPlayer.PlayVideoManager(VIDEO_Token.instance.AiltonTorschau[LeistungsVideo], null, true);

    }

    /// <summary>
    /// Looks the player up by GameObject name only while the field is null, so a player that is
    /// already assigned is kept; the lookup needs an active object named SimpelVideoPlayer in the
    /// scene.
    /// </summary>
    public void GetVideoPlayer()
    {
        if (universalVideoPlayer == null)
        {
            universalVideoPlayer = GameObject.Find("SimpelVideoPlayer").GetComponent<SimpelVideoPlayer>();
        }
    }

    /// <summary>
    /// The first call creates the instance, subscribes RePaint and builds the layout; later calls
    /// rebuild layout and texts of the existing one. Either way, the frame flags inherited from
    /// PopDialog are switched off on every call, which hides the portrait, HUD, continue button,
    /// club, quick menu, icon menu and logo.
    /// </summary>
    public static TorschauLeistungMulti GetInstance()
    {
        if (instance == null)
        {
            instance = new TorschauLeistungMulti();
            instance.CheckInEvents();
            instance.SetSchirm();
        }
        else
        {
            instance.SetSchirm();
            instance.SetTexte();
        }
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

    #region Anzeigeobjekte
    /// <summary>
    /// Creates each element only while it is still null, then reapplies font size, colour,
    /// alignment and position on every call, so the per-frame calls from Paint reuse the same
    /// objects.
    /// </summary>
    public override void SetSchirm()
    {


        #region WerteLinks

        if (Headline == null)
        {
            Headline = new Label();
        }
        Headline.m_Fontgr = 28;
        Headline.m_Farbe = Enums.Farbe.schwarz;

        // Positions[4] is also the headline slot used by TorschauNoten.
        Headline.m_Pos = TorschauDialog.Positions[4];
        Headline.m_Alligment = TextAnchor.MiddleCenter;

        for (int i = 0; i < (info_linien1); i++)
        {
            if (BewertungUeber[i] == null)
            {
                BewertungUeber[i] = new Label();
            }
            BewertungUeber[i].m_Fontgr = 20;
            BewertungUeber[i].m_Farbe = Enums.Farbe.weiss;
            BewertungUeber[i].m_Alligment = TextAnchor.UpperLeft;

        }
        BewertungUeber[0].m_Pos = TorschauDialog.Positions[32];

        for (int j = 0; j < (info_linien1); j++)
        {
            if (BewertungText[j] == null)
            {
                BewertungText[j] = new Label();
            }
            BewertungText[j].m_Fontgr = 20;
            BewertungText[j].m_Farbe = Enums.Farbe.weiss;
            BewertungText[j].m_Alligment = TextAnchor.UpperLeft;

        }
        BewertungText[0].m_Pos = TorschauDialog.Positions[33];


        // LeistungsElement
        if (KategorieInfo[0] == null)
        {
            KategorieInfo[0] = new Label();
        }

        // Only row 0 gets an absolute position; the loop below places rows 1 to 9, each one row
        // height below the previous one.
        KategorieInfo[0].m_Pos = TorschauDialog.Positions[34];
        // The row step is the height of Positions[34] truncated to int: a height of 24.6 gives 24,
        // so row j starts 24*j below row 0. Moving yMin and yMax by the same amount keeps each
        // row's height unchanged.
        int plus =(int) TorschauDialog.Positions[34].height;

        // LeistungsElement
        for (int j = 0; j < (kat); j++)
        {
            if (KategorieInfo[j] == null)
            {
                KategorieInfo[j] = new Label();
            }
            KategorieInfo[j].m_Fontgr = 20;
            KategorieInfo[j].m_Farbe = Enums.Farbe.weiss;
            KategorieInfo[j].m_Alligment = TextAnchor.MiddleLeft;

            if (j > 0)
            {
                // Copies the previous row's rect and shifts it, which relies on row j-1 having
                // been positioned earlier in this same pass.
                KategorieInfo[j].m_Pos = KategorieInfo[(j - 1)].m_Pos;
                KategorieInfo[j].m_Pos.yMin += plus;
                KategorieInfo[j].m_Pos.yMax += plus;
            }

        }

        if (SpielerInfos[0] == null)
        {
            SpielerInfos[0] = new Label();
        }

        // The value column has its own start at Positions[35] and a step taken from its height,
        // and is right-aligned opposite the left-aligned captions.
        SpielerInfos[0].m_Pos = TorschauDialog.Positions[35];

        plus = (int)TorschauDialog.Positions[35].height;
        for (int j = 0; j < (info_linien); j++)
        {
            if (SpielerInfos[j] == null)
            {
                SpielerInfos[j] = new Label();
            }
            SpielerInfos[j].m_Fontgr = 20;
            SpielerInfos[j].m_Farbe = Enums.Farbe.weiss;
            SpielerInfos[j].m_Alligment = TextAnchor.MiddleRight;

            if (j > 0)
            {
                SpielerInfos[j].m_Pos = SpielerInfos[(j - 1)].m_Pos;
                SpielerInfos[j].m_Pos.yMin += plus;
                SpielerInfos[j].m_Pos.yMax += plus;
            }

        }


        // Replay button; PaintMainScreen checks it and calls KlickEvent(2), which runs Aufruf.
        if (Wiederh == null)
        {
            Wiederh = new IconButton();
        }
        Wiederh.m_Pos = TorschauDialog.Positions[36];
        Wiederh.m_Typ = 7;
        Wiederh.m_KlickIntervall = 1;

        if (HeadlineWerte == null)
        {
            HeadlineWerte = new Label();
        }
        HeadlineWerte.m_Fontgr = 20;
        HeadlineWerte.m_Farbe = Enums.Farbe.schwarz;
        HeadlineWerte.m_Pos = TorschauDialog.Positions[39];
        HeadlineWerte.m_Alligment = TextAnchor.MiddleCenter;

        // The table receives Positions[41] only when it is created here.
        if (spielerwerte == null)
        {
            spielerwerte = new Spielerwertetabelle(TorschauDialog.Positions[ 41] ,false);
        }

        // Texts are rebuilt on every layout pass, so Paint refreshes the statistics each frame.
        SetTexte();

        #endregion

    }

    /// <summary>
    /// Fills the captions and values from the guest user's last-match statistics. Headline is set
    /// before the guards, so it updates even when the method returns early, and in that case the
    /// other labels keep their previous text.
    /// </summary>
    void SetTexte()
    {
        Nutzer nutzer = Game.pNutzerGast;

        Headline.m_Text = Sprache.Text(962);
        Headline.m_Text = Headline.m_Text.ToUpper();

        // In a multiplayer game, the headline shows the guest user's name instead of the localized
        // title.
        if (Game.istMultiplayerSpiel)
        {
            Headline.m_Text = Game.pNutzerGast.GetNamen();
        }

        if (BewertungUeber[0] == null)
        {
            return;
        }

        if ( nutzer == null)
        {
            return;
        } 

        BewertungUeber[0].m_Text = Sprache.Text(963) + " " + nutzer.GetNamen(); 
        // A caption line, then after a newline the rating string that Aufruf prepared.
        BewertungText[0].m_Text = Sprache.Text(964) + " Ailton:"; 
        BewertungText[0].m_Text += "\n"; 
        BewertungText[0].m_Text += BewertungsString;


        KategorieInfo[0].m_Text = Sprache.Text(741); // Nummer 
        KategorieInfo[1].m_Text = Sprache.Text(965); // Tore (ohne SO)
        KategorieInfo[2].m_Text = Sprache.Text(728); // Schüsse 
        KategorieInfo[3].m_Text = Sprache.Text(966); // Assists 
        KategorieInfo[4].m_Text = Sprache.Text(793); // Anzahl Foulspiele 
        KategorieInfo[5].m_Text = Sprache.Text(792); // Anzahl Strafeweitergaben
        KategorieInfo[6].m_Text = Sprache.Text(799); // Chancen 
        KategorieInfo[7].m_Text = Sprache.Text(967); // Torerwartung
        KategorieInfo[8].m_Text = Sprache.Text(968); // Laufstrecke
        KategorieInfo[9].m_Text = Sprache.Text(969); // Note


        int nummer;
        string betragXstring;
        for (int j = 0; j < (info_linien - 1); j++)
        {
            nummer = j + 1;
            SpielerInfos[j].m_Text = nummer.ToString();
        }

        SpielerInfos[0].m_Text = nutzer.m_letztesSpiel_spielStats.GetToreOhneSO().ToString(); // Tore (ohne SO)
        SpielerInfos[1].m_Text = nutzer.m_letztesSpiel_spielStats.m_Torschuesse.ToString(); // Schüsse 
        SpielerInfos[2].m_Text = nutzer.m_letztesSpiel_spielStats.m_Assists.ToString(); // Assists 
        SpielerInfos[3].m_Text = nutzer.m_letztesSpiel_spielStats.m_Abseits.ToString(); // Anzahl Foulspiele 
        // Row 4 is derived from the penalty enum: gelb gives 1, gelbrot gives 2 and anything else
        // 0. Row 5 is 1 only for rot, so a gelbrot result shows 2 and 0.
        if (nutzer.m_letztesSpiel_spielStats.m_Strafe == Enums.Strafe.gelb)
        {
            SpielerInfos[4].m_Text = "1"; // Anzahl Strafeweitergaben
        }
        else if (nutzer.m_letztesSpiel_spielStats.m_Strafe == Enums.Strafe.gelbrot)
        {
            SpielerInfos[4].m_Text = "2"; // Anzahl Strafeweitergaben
        }
        else
        {
            SpielerInfos[4].m_Text = "0"; // Anzahl Strafeweitergaben
        }
        if (nutzer.m_letztesSpiel_spielStats.m_Strafe == Enums.Strafe.rot)
        {
            SpielerInfos[5].m_Text = "1"; // Anzahl Strafeweitergaben
        }
        else
        {
            SpielerInfos[5].m_Text = "0"; // Anzahl Strafeweitergaben
        }
        SpielerInfos[6].m_Text = nutzer.m_letztesSpiel_spielStats.m_Chancenanzahl.ToString(); // Chancen 

        // m_XGoals is divided by 1000 and shown with two decimals in the current culture, so 1250
        // becomes 1.25.
        float betragX = (float)nutzer.m_letztesSpiel_spielStats.m_XGoals;
        betragX /= 1000;
        betragXstring = string.Format("{0:F2}", betragX);
        SpielerInfos[7].m_Text = betragXstring; // Torerwartung


        // Running distance goes through HF.FormatGTZ with 0 and false; the grade is shown with
        // exactly two decimals, so 2.5 becomes 2.50.
        SpielerInfos[8].m_Text = HF.FormatGTZ(nutzer.m_letztesSpiel_spielStats.m_Laufleistung.ToString(), 0, false); // Laufstrecke
        SpielerInfos[9].m_Text = nutzer.m_letztesSpiel_spielStats.m_Note.ToString("0.00"); // Note

        HeadlineWerte.m_Text = Sprache.Text(970); // "VORHER -> NACHHER" 
        HeadlineWerte.m_Text = HeadlineWerte.m_Text.ToUpper();


        // Fixed table elements are set from the user's player and club before the start and end
        // values are set, using the same user-number-minus-one index as Aufruf.
        spielerwerte.InitFixeElemente(nutzer.m_NutzerSpieler, nutzer.m_SpielVerein, false ); 

        spielerwerte.SeTorschauStarttWerte(nutzer, Game.GetNutzerNummer(nutzer) - 1);
        spielerwerte.SeTorschauEndWerte(nutzer);

    }


    #endregion

    #region Anzeigeschirm
    /// <summary>
    /// Rebuilds layout and texts, then draws, and returns false every time.
    /// </summary>
    public override bool Paint()
    {
        SetSchirm();
        PaintMainScreen();
        return false;
    }

    /// <summary>
    /// IMGUI draws in call order, so the background boxes come before the labels and table that sit
    /// on them. The replay button is checked while drawing and runs Aufruf on the frame its Paint
    /// returns true.
    /// </summary>
    public void PaintMainScreen()
    {
        GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsLeistung.BackgroundLinks], GUI_Token_Elemente.instance.BackgroundsTorschau[(int)TorschauDialog.tsBackgrounds.Kopf]); // Hintergrund

        Headline.Paint();


        universalVideoPlayer.PaintSimpel(TorschauDialog.Positions[(int)TorschauDialog.tsLeistung.TorschauVideo]);

        GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsLeistung.BackgroundInfo], GUI_Token_Elemente.instance.BackgroundsTorschau[(int)TorschauDialog.tsBackgrounds.dritter]); // Kasten für StatsInfo

        GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsLeistung.Kasten1], GUI_Token_Elemente.instance.BackgroundsTorschau[(int)TorschauDialog.tsBackgrounds.mitt]);
        GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsLeistung.Kasten2], GUI_Token_Elemente.instance.BackgroundsTorschau[(int)TorschauDialog.tsBackgrounds.mitt]);

        if (Wiederh.Paint())
        {
            KlickEvent(2);
        }

        // Anzeigeschirm
        PaintInfoSchirm();

        HeadlineWerte.Paint();

        if(spielerwerte!= null)
        {
            // Uses the same user-number-minus-one index as Aufruf and SetTexte.
            spielerwerte.PaintTorschau(Game.GetNutzerNummer(Game.pNutzerGast)-1);
        }

    }

    /// <summary>
    /// Paints every label slot, which relies on SetSchirm having filled each array entry; Paint
    /// ensures this by calling it first.
    /// </summary>
    void PaintInfoSchirm()
    {
        for (int j = 0; j < (info_linien1); j++)
        {
            BewertungUeber[j].Paint();
            BewertungText[j].Paint();
        }

        for (int j = 0; j < (kat); j++)
        {
            KategorieInfo[j].Paint();
        }
        for (int j = 0; j < (info_linien); j++)
        {
            SpielerInfos[j].Paint();
        }
    }

    #endregion

    #region Eingabe

    /// <summary>
    /// Only case 2 acts, restarting the performance clip through Aufruf; every other number is
    /// ignored.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 0 :
                break;
            case 1 :
                break;
            case 2 :
                Aufruf();
                break;
            case 3 :
                break;
            case 4 :
                break;
            case 5 :
                break;
            case 6 :
                break;
            case 7 :
                break;
            case 8 :
                break;

        }
    }

    #endregion

    #region EventHandling

    /// <summary>
    /// Subscribes the static RePaint; GetInstance calls this only when it creates a new instance.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    /// <summary>
    /// Handler for EventManager.RePaint; going through GetInstance refreshes layout and texts of
    /// the current instance, or creates one if Nullstellen cleared it.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }

    #endregion
}
