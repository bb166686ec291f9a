/*
 * Shows the performance sub-screen of the match review: a rating video, a rating text, ten
 * statistic rows with the user's values and a player-value table. GetInstance keeps one shared
 * instance subscribed to repaint. Paint calls SetSchirm on every frame, which positions all labels
 * from TorschauDialog.Positions and then refreshes every text through SetTexte. Aufruf turns the
 * user's match note into a clip index and plays it once, and the replay button calls Aufruf again.
 * In multiplayer the home user is shown, otherwise the current player.
 */
using System;
using UnityEngine;

public class TorschauLeistung : PopDialog
{
    //****************************************
    //Klassenlokal
    //***************************************
    private static TorschauLeistung instance = null;
    /// <summary>
    /// Index into VIDEO_Token.instance.AiltonTorschau; the constructor sets it to 2 and Aufruf
    /// recomputes it from the note.
    /// </summary>
    public static int LeistungsVideo = 2;

    private Label Headline;

    /// <summary>
    /// Public so that TorschauDialog can disable it when the dialog closes.
    /// </summary>
    public SimpelVideoPlayer universalVideoPlayer;
    private IconButton Wiederh;

    private Label HeadlineWerte;
    private Spielerwertetabelle spielerwerte;

    //Bewertung Ailtons
    private Label[] BewertungUeber = new Label[1];
    private Label[] BewertungText = new Label[1];

    private Label[] KategorieInfo = new Label[10];
    private Label[] SpielerInfos = new Label[10];

    /// <summary>
    /// Set from the raw note in Aufruf; it reaches the screen when SetTexte runs on the next
    /// SetSchirm.
    /// </summary>
    public string BewertungsString = "";

    public TorschauLeistung()
    {
        // Needs a scene object named SimpelVideoPlayer; without one the lookup returns null and
        // GetComponent throws.
        GetVideoPlayer();
        LeistungsVideo = 2;
    }

    //*******************************
    //Destruktor
    //*******************************
    public void Nullstellen()
    {
        // Clearing instance lets the next GetInstance build a new screen.
        instance = null;
        BewertungsString = "";
    }

    public void Aufruf()
    {
        GetVideoPlayer();

        Nutzer pNutzer;

        if (Game.istMultiplayerSpiel)
        {
            pNutzer = Game.pNutzerHeim;
            LeistungsVideo = pNutzer.m_letztesSpiel_spielStats.GetIntNote();
        }
        else
        {
            pNutzer = Game.getcurrentPlayer();
            LeistungsVideo = pNutzer.m_letztesSpiel_spielStats.GetIntNote();
        }
        // The rating text is taken from the raw note before the note is remapped to a clip index.
        BewertungsString = Spieler_H.GetNotenBewertung(LeistungsVideo);
        // Note 0 selects clip 6, and any other note n selects clip n - 1, e.g. note 3 plays clip
        // 2.
        if (LeistungsVideo == 0)
        {
            LeistungsVideo = 6;
        }
        else
        {
            LeistungsVideo = LeistungsVideo - 1;
        }

        if (spielerwerte != null)
        {
            // The table is reseeded with the user's start and end values; the user number is
            // reduced by one before it is used as the table index.
            spielerwerte.SeTorschauStarttWerte(pNutzer, Game.GetNutzerNummer(pNutzer) - 1);
            spielerwerte.SeTorschauEndWerte(pNutzer);
        }

        // With looping off the clip plays once; Wiederh restarts it through KlickEvent(2).
        universalVideoPlayer.VP.isLooping = false;

            universalVideoPlayer.PlayVideoManager(VIDEO_Token.instance.AiltonTorschau[LeistungsVideo]);
        
        
    }

    public void GetVideoPlayer()
    {
        if (universalVideoPlayer == null)
        {
            // Cached after the first lookup, so later calls skip the scene search.
            universalVideoPlayer = GameObject.Find("SimpelVideoPlayer").GetComponent<SimpelVideoPlayer>();
        }
    }

    /// <summary>
    /// The first call constructs the screen, which also fetches the video player, and subscribes to
    /// repaint; later calls reapply layout and texts.
    /// </summary>
    public static TorschauLeistung GetInstance()
    {
        if (instance == null)
        {
            instance = new TorschauLeistung();

            instance.CheckInEvents();
            instance.SetSchirm();
        }
        else
        {
            instance.SetSchirm();
            instance.SetTexte();
        }
        
        //Hintergrundlayout
        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;
        return instance;
    }

    public override void SetSchirm()
    {
        // Labels are created once and restyled on every call; since Paint calls this each frame, a
        // change to Positions shows on the next frame.
        if (Headline == null)
        {
            Headline = new Label();
        }

        Headline.m_Fontgr = 28;
        Headline.m_Farbe = Enums.Farbe.schwarz;
        Headline.m_Pos = TorschauDialog.Positions[4];
        Headline.m_Alligment = TextAnchor.MiddleCenter;

        for (int i = 0; i < 1; i++)
        {
            if (BewertungUeber[i] == null)
            {
                BewertungUeber[i] = new Label();
            }

            BewertungUeber[i].m_Fontgr = 20;
            BewertungUeber[i].m_Farbe = Enums.Farbe.weiss;
            BewertungUeber[i].m_Alligment = TextAnchor.UpperLeft;
        }

        // Slots 32 and 33 hold the rating heading and the rating text.
        BewertungUeber[0].m_Pos = TorschauDialog.Positions[32];

        for (int i = 0; i < 1; i++)
        {
            if (BewertungText[i] == null)
            {
                BewertungText[i] = new Label();
            }

            BewertungText[i].m_Fontgr = 20;
            BewertungText[i].m_Farbe = Enums.Farbe.weiss;
            BewertungText[i].m_Alligment = TextAnchor.UpperLeft;
        }

        BewertungText[0].m_Pos = TorschauDialog.Positions[33];

        if (KategorieInfo[0] == null)
        {
            KategorieInfo[0] = new Label();
        }

        KategorieInfo[0].m_Pos = TorschauDialog.Positions[34];
        // Row pitch equals the height of the first row's rect, so rows stack with no gap. Rect is
        // a struct, so each row copies its predecessor's rect before shifting it; e.g. slot 34
        // spanning y 100 to 130 puts row 1 at 130 to 160 and row 9 at 370 to 400.
        int y = (int)TorschauDialog.Positions[34].height;

        for (int i = 0; i < 10; i++)
        {
            if (KategorieInfo[i] == null)
            {
                KategorieInfo[i] = new Label();
            }

            KategorieInfo[i].m_Fontgr = 20;
            KategorieInfo[i].m_Farbe = Enums.Farbe.weiss;
            KategorieInfo[i].m_Alligment = TextAnchor.MiddleLeft;

            if (i > 0)
            {
                KategorieInfo[i].m_Pos = KategorieInfo[i - 1].m_Pos;
                KategorieInfo[i].m_Pos.yMin = KategorieInfo[i].m_Pos.yMin + y;
                KategorieInfo[i].m_Pos.yMax = KategorieInfo[i].m_Pos.yMax + y;
            }
        }

        if (SpielerInfos[0] == null)
        {
            SpielerInfos[0] = new Label();
        }

        SpielerInfos[0].m_Pos = TorschauDialog.Positions[35];
        // The value column follows the same scheme from slot 35, right-aligned opposite the
        // left-aligned category names.
        y = (int)TorschauDialog.Positions[35].height;

        for (int i = 0; i < 10; i++)
        {
            if (SpielerInfos[i] == null)
            {
                SpielerInfos[i] = new Label();
            }

            SpielerInfos[i].m_Fontgr = 20;
            SpielerInfos[i].m_Farbe = Enums.Farbe.weiss;
            SpielerInfos[i].m_Alligment = TextAnchor.MiddleRight;

            if (i > 0)
            {
                SpielerInfos[i].m_Pos = SpielerInfos[i - 1].m_Pos;
                SpielerInfos[i].m_Pos.yMin = SpielerInfos[i].m_Pos.yMin + y;
                SpielerInfos[i].m_Pos.yMax = SpielerInfos[i].m_Pos.yMax + y;
            }
        }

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

        // The table is built once with slot 41 as it was at that moment; later SetSchirm calls do
        // not move it.
        if (spielerwerte == null)
        {
            bool beigleich = false;
            spielerwerte = new Spielerwertetabelle(TorschauDialog.Positions[41], beigleich);
        }

        // Runs last, once every label it writes to exists.
        SetTexte();
    }

    private void SetTexte()
    {
        Nutzer w;

        if (Game.istMultiplayerSpiel)
        {
            w = Game.pNutzerHeim;
        }
        else
        {
            w = Game.getcurrentPlayer();
        }

        Headline.m_Text = Sprache.Text(962);
        Headline.m_Text = Headline.m_Text.ToUpper();

        // In multiplayer the translated headline is replaced by the home user's name.
        if (Game.istMultiplayerSpiel)
        {
            Headline.m_Text = Game.pNutzerHeim.GetNamen();
        }

        BewertungUeber[0].m_Text = Sprache.Text(963) + " " + w.GetNamen();
        BewertungText[0].m_Text = Sprache.Text(964) + " Ailton:";
        BewertungText[0].m_Text = BewertungText[0].m_Text + "\n" + BewertungsString;

        KategorieInfo[0].m_Text = Sprache.Text(741); //"TORE";
        KategorieInfo[1].m_Text = Sprache.Text(965); //TOR VERSUCHE";
        KategorieInfo[2].m_Text = Sprache.Text(728);
        KategorieInfo[3].m_Text = Sprache.Text(966); // "ABSEITS STELLUNGEN";
        KategorieInfo[4].m_Text = Sprache.Text(793); //"GELBE KARTEN";
        KategorieInfo[5].m_Text = Sprache.Text(792); //"ROTE KARTEN";
        KategorieInfo[6].m_Text = Sprache.Text(799); //"TOR CHANCEN";
        KategorieInfo[7].m_Text = Sprache.Text(967); //"XG - UNVORHERSAGBARKEIT";
        KategorieInfo[8].m_Text = Sprache.Text(968);  //"LAUFLEISTUNG";
        KategorieInfo[9].m_Text = Sprache.Text(969); // "GESAMTNOTE";

        // Each of these placeholders is overwritten below with the user's statistics.
        for (int i = 0; i < 9; i++)
        {
            SpielerInfos[i].m_Text = (i+1).ToString();
        }

        SpielerInfos[0].m_Text = w.m_letztesSpiel_spielStats.GetToreOhneSO().ToString();
        SpielerInfos[1].m_Text = w.m_letztesSpiel_spielStats.m_Torschuesse.ToString();
        SpielerInfos[2].m_Text = w.m_letztesSpiel_spielStats.m_Assists.ToString();
        SpielerInfos[3].m_Text = w.m_letztesSpiel_spielStats.m_Abseits.ToString();

        // A yellow-red card counts as two yellow cards here and not as a red one; only a straight
        // red fills the red row.
        if (w.m_letztesSpiel_spielStats.m_Strafe == Enums.Strafe.gelb)
        {
            SpielerInfos[4].m_Text = "1";
        }
        else if (w.m_letztesSpiel_spielStats.m_Strafe == Enums.Strafe.gelbrot)
        {
            SpielerInfos[4].m_Text = "2";
        }
        else
        {
            SpielerInfos[4].m_Text = "0";
        }

        if (w.m_letztesSpiel_spielStats.m_Strafe == Enums.Strafe.rot)
        {
            SpielerInfos[5].m_Text = "1";
        }
        else
        {
            SpielerInfos[5].m_Text = "0";
        }

        SpielerInfos[6].m_Text = w.m_letztesSpiel_spielStats.m_Chancenanzahl.ToString();

        // Expected goals are stored in thousandths, e.g. 1250 becomes 1.25, shown with two
        // decimals in the current culture's format.
        float cccc = w.m_letztesSpiel_spielStats.m_XGoals / 1000.0f;
        string cc = String.Format("{0:F2}", cccc);
        SpielerInfos[7].m_Text = cc;

        SpielerInfos[8].m_Text = HF.FormatGTZ(w.m_letztesSpiel_spielStats.m_Laufleistung.ToString(), 0);

        // A note of 7 shows as a dash; any other note shows with two decimals, e.g. 2.5 as 2.50.
        if (w.m_letztesSpiel_spielStats.m_Note == 7)
        {
            SpielerInfos[9].m_Text = "-";
        }
        else
        {
            SpielerInfos[9].m_Text = w.m_letztesSpiel_spielStats.m_Note.ToString("0.00");
        }

        HeadlineWerte.m_Text = Sprache.Text(970); //"SPIELERWERTE-VERBESSERUNG";
        HeadlineWerte.m_Text = HeadlineWerte.m_Text.ToUpper();

        // The table is reinitialised and reseeded on every call, and so on every frame through
        // Paint.
        spielerwerte.InitFixeElemente(w.m_NutzerSpieler, w.m_SpielVerein, false);
        spielerwerte.SeTorschauStarttWerte(w, Game.GetNutzerNummer(w) - 1);
        spielerwerte.SeTorschauEndWerte(w);
    }

    //********************************
    // Alles Zeichnung
    //********************************

    public override bool Paint()
    {
        // Layout and texts are refreshed before each draw, so statistics changed since the last
        // frame show at once.
        SetSchirm();
        PaintMainScreen();

        return false;
    }

    //Mainscreen Noten
    public void PaintMainScreen()
    {
        //BG
        GUI.DrawTexture(TorschauDialog.Positions[16], GUI_Token_Elemente.instance.BackgroundsTorschau[4]);   //Linker Background Ü

        // Draw order decides overlap: background at slot 16, headline, video at slot 21, then
        // backgrounds at 24, 42 and 43 with the rows and table over them. These slots are the ones
        // named in TorschauDialog.tsLeistung.
        Headline.Paint();

        universalVideoPlayer.PaintSimpel(TorschauDialog.Positions[21]);

        GUI.DrawTexture(TorschauDialog.Positions[24], GUI_Token_Elemente.instance.BackgroundsTorschau[6]);   //Linker Background ailton

        GUI.DrawTexture(TorschauDialog.Positions[42], GUI_Token_Elemente.instance.BackgroundsTorschau[2]);   //Linker Background info
        GUI.DrawTexture(TorschauDialog.Positions[43], GUI_Token_Elemente.instance.BackgroundsTorschau[2]);   //Mitte störungs

        // The replay button re-runs Aufruf through event 2.
        if (Wiederh.Paint())
        {
            KlickEvent(2);
        }

        PaintInfoSchirm();

        HeadlineWerte.Paint();

        // Picks the user the same way as SetTexte, so the row index passed to the table matches
        // the one seeded there.
        Nutzer w;
        if (Game.istMultiplayerSpiel)
        {
            w = Game.pNutzerHeim;
        }
        else
        {
            w = Game.getcurrentPlayer();
        }

        if (spielerwerte != null)
        {
            spielerwerte.PaintTorschau(Game.GetNutzerNummer(w) - 1);
        }
    }

    private void PaintInfoSchirm()
    {
        for (int i = 0; i < 1; i++)
        {
            BewertungUeber[i].Paint();
            BewertungText[i].Paint();
        }

        for (int i = 0; i < 10; i++)
        {
            KategorieInfo[i].Paint();
        }

        for (int i = 0; i < 10; i++)
        {
            SpielerInfos[i].Paint();
        }
    }

    //********************************
    // Events Keys
    //********************************

    //Button Klick
    public override void KlickEvent(int welches)
    {
        // Only event 2 is handled; any other value does nothing.
        switch (welches)
        {
            case 2:
                Aufruf();
                break;
        }
    }

    //reactiviert den Delegaten für Screenfresh
    public void CheckInEvents()
    {
        // RePaint is static, so removal with a new delegate matches this registration.
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    //deaktiviert den Delegaten für Screenfresh
    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    //Repaintevent
    public static void RePaint()
    {
        // A repaint only re-runs GetInstance, which reapplies layout and texts.
        GetInstance();
    }
}
