/*
 * Builds and draws a three-page match-day newspaper popup for one user. PrepareZeitung copies
 * headlines, score, crests, goals, substitutions, injuries and league or cup data from the user's
 * newspaper and last-match stats into shared static labels. Paint then draws whichever page
 * ZeitungDialog.seite selects. The dialog is a lazily created singleton: GetInstance creates it
 * once, subscribes RePaint, builds every label through SetSchirm and caches the lineup, fixture,
 * cup and table sub-views it delegates to. Labels are created once, so their texts persist between
 * frames, while SetSchirm runs at the start of every Paint and re-applies positions, colours and
 * font sizes from ZeitungDialog.Positions.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ZeitungDialog_Spiel : PopDialog
{
	/// <summary>
	/// The constructor does nothing; only GetInstance subscribes RePaint, builds the labels and
	/// fetches the sub-views.
	/// </summary>
	public ZeitungDialog_Spiel()
	{		
	}	
		
	
	
	/// <summary>
	/// Shared instance, null until the first GetInstance call creates it.
	/// </summary>
	private static ZeitungDialog_Spiel instance = null;
    private static Spieler[] titelseitenSpieler = new Spieler[3];
    private static Verein[] aufstellungsSeitenVereine = new Verein[2];
    private static Spieler[] teamDerWocheSpieler = new Spieler[11];
    /// <summary>
    /// Reset to false at the start of every PrepareZeitung and set again from the cup's
    /// IstLaenderspiel only when the cup branch of PrepareTabellenPage finds a cup, so it reflects
    /// the newspaper prepared last.
    /// </summary>
    public static bool Laenderspiel = false;

    /// <summary>
    /// Instance field, unlike the labels below; SetSchirm empties its text on every Paint, so any
    /// text placed in it does not survive to the next frame.
    /// </summary>
    public ScrollLabel scrollLabel;
    /// <summary>
    /// These labels are static and created once by SetLabels. Texts written by the Prepare methods
    /// survive the per-frame SetSchirm, which only resets layout and style.
    /// </summary>
    private static Label torschuetzenkoenigUeberschriftLabel;
    private static Label headlineLabel;
    private static Label headlineTextLabel;
    private static Label mittelTextLabel;
    /// <summary>
    /// Crest for the title page; PrepareFrontPage assigns it only when the newspaper names a title
    /// club, otherwise it keeps whatever it held before.
    /// </summary>
    private static Texture2D TitelseitenWappen;

    private static Label analyseLabel;
    private static Verein aufstellungsseitenVerein;
    private static Label analyseUeberschriftLabel;
    private static Label analyseTextLabel;
    private static Label mannschaftUeberschriftLabel;
    private static Label spielstandLabel;
    private static Label trainerVereinLabel;
    private static Label trainerGegnerLabel;
    /// <summary>
    /// Home and guest crests for the lineup page; each is drawn only when not null.
    /// </summary>
    private static Texture2D VereinsWappen;
    private static Texture2D GegnerWappen;
    /// <summary>
    /// Collects the goals, substitutions and injuries text assembled in PrepareAufstellungsPage.
    /// </summary>
    private static ScrollLabel wechselTextLabel;
    private static Label begegnungUeberschriftLabel;
    private static Label tabelleUeberschriftLabel;
    private static Label torjaegerUeberschriftLabel;
    private static Label torjaegerTextLabel;
    private static Label torjaegerWertLabel;
    private static Label teamDerWocheUeberschriftLabel;

    /// <summary>
    /// Sub-views fetched once in GetInstance through their own GetInstance calls; the Prepare and
    /// Paint methods hand their work to them.
    /// </summary>
    private static Zeitungs_Tabelle ligaTabelle;
    private static Zeitung_Eigene_Spieltage begegnungen;
    private static Zeitung_Eigene_Pokal pokalRunde;
    /// <summary>
    /// Phase and type of the cup played on the last matchday, set in PrepareTabellenPage; pokalTyp
    /// indexes PokaleToken.instance.Pokalbilder when the final's trophy is drawn.
    /// </summary>
    private static Pokal.PokalPhase pokalPhase;
    private static int pokalTyp;
    private static ZeitungsAufstellungsDialog ZeitungAufstellung;

    /// <summary>
    /// User whose newspaper is shown; set by PrepareZeitung and dereferenced without null checks by
    /// the Prepare methods and the table page, so PrepareZeitung must run before page 2 is painted.
    /// </summary>
    public static Nutzer pNutzer = null;

    private int zeitungsTyp = -1;

    /// <summary>
    /// Creates the instance on first use, subscribes RePaint once, builds scrollLabel and all
    /// labels, and caches the sub-view singletons. On every call it sets the portrait, HUD,
    /// continue button, club, quick menu, icon menu and logo flags to false, so these are off
    /// whenever the instance is handed out, even if another caller changed them.
    /// </summary>
    public static ZeitungDialog_Spiel GetInstance()
    {
        if (instance == null)
        {
            instance = new ZeitungDialog_Spiel();
            // Reached only on creation, so the RePaint handler is added a single time.
            instance.CheckInEvents();
            // Has to run before PrepareZeitung is used, because SetSchirm creates the labels the
            // Prepare methods write into.
            instance.SetSchirm();
            ZeitungAufstellung = ZeitungsAufstellungsDialog.GetInstance();
            begegnungen = Zeitung_Eigene_Spieltage.GetInstance();
            pokalRunde = Zeitung_Eigene_Pokal.GetInstance();
            ligaTabelle = Zeitungs_Tabelle.GetInstance();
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

    /// <summary>
    /// Each label is created only if missing. Its position, alignment, colour, style and size are
    /// then re-applied from ZeitungDialog.Positions on every call, while m_Text is never touched
    /// here, so prepared texts persist.
    /// </summary>
    public void SetLabels()
    {
        if (torschuetzenkoenigUeberschriftLabel == null)
        {
            torschuetzenkoenigUeberschriftLabel = new Label();
        }
        torschuetzenkoenigUeberschriftLabel.m_Pos = ZeitungDialog.Positions[10];
        torschuetzenkoenigUeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
        torschuetzenkoenigUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        torschuetzenkoenigUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        torschuetzenkoenigUeberschriftLabel.m_Fontgr = 40;

        if (headlineLabel == null)
        {
            headlineLabel = new Label();
        }
        headlineLabel.m_Pos = ZeitungDialog.Positions[11];
        headlineLabel.m_Alligment = TextAnchor.UpperLeft;
        headlineLabel.m_Farbe = Enums.Farbe.schwarz;
        headlineLabel.m_FontStyle = FontStyle.Bold;
        headlineLabel.m_Fontgr = 28;

        if (headlineTextLabel == null)
        {
            headlineTextLabel = new Label();
        }
        headlineTextLabel.m_Pos = ZeitungDialog.Positions[12];
        headlineTextLabel.m_Alligment = TextAnchor.UpperLeft;
        headlineTextLabel.m_Farbe = Enums.Farbe.weiss;
        headlineTextLabel.m_FontStyle = FontStyle.Normal;
        headlineTextLabel.m_Fontgr = 20;

        if (mittelTextLabel == null)
        {
            mittelTextLabel = new Label();
        }
        mittelTextLabel.m_Pos = ZeitungDialog.Positions[16];
        mittelTextLabel.m_Alligment = TextAnchor.UpperCenter;
        mittelTextLabel.m_Farbe = Enums.Farbe.weiss;
        mittelTextLabel.m_FontStyle = FontStyle.Bold;
        mittelTextLabel.m_Fontgr = 30;


        if (analyseLabel == null)
        {
            analyseLabel = new Label();
        }
        analyseLabel.m_Pos = ZeitungDialog.Positions[17];
        analyseLabel.m_Alligment = TextAnchor.UpperLeft;
        analyseLabel.m_Farbe = Enums.Farbe.weiss;
        analyseLabel.m_FontStyle = FontStyle.Bold;
        analyseLabel.m_Fontgr = 28;

        if (analyseUeberschriftLabel == null)
        {
            analyseUeberschriftLabel = new Label();
        }
        analyseUeberschriftLabel.m_Pos = ZeitungDialog.Positions[18];
        analyseUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
        analyseUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
        analyseUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        analyseUeberschriftLabel.m_Fontgr = 20;

        if (analyseTextLabel == null)
        {
            analyseTextLabel = new Label();
        }
        analyseTextLabel.m_Pos = ZeitungDialog.Positions[19];
        analyseTextLabel.m_Alligment = TextAnchor.UpperLeft;
        analyseTextLabel.m_Farbe = Enums.Farbe.schwarz;
        analyseTextLabel.m_FontStyle = FontStyle.Bold;
        analyseTextLabel.m_Fontgr = 18;

        if (mannschaftUeberschriftLabel == null)
        {
            mannschaftUeberschriftLabel = new Label();
        }
        mannschaftUeberschriftLabel.m_Pos = ZeitungDialog.Positions[20];
        mannschaftUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
        mannschaftUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        mannschaftUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        mannschaftUeberschriftLabel.m_Fontgr = 24;

        if (spielstandLabel == null)
        {
            spielstandLabel = new Label();
        }
        spielstandLabel.m_Pos = ZeitungDialog.Positions[21];
        spielstandLabel.m_Alligment = TextAnchor.UpperLeft;
        spielstandLabel.m_Farbe = Enums.Farbe.weiss;
        spielstandLabel.m_FontStyle = FontStyle.Bold;
        spielstandLabel.m_Fontgr = 24;

        if (trainerVereinLabel == null)
        {
            trainerVereinLabel = new Label();
        }
        trainerVereinLabel.m_Pos = ZeitungDialog.Positions[22];
        trainerVereinLabel.m_Alligment = TextAnchor.UpperLeft;
        trainerVereinLabel.m_Farbe = Enums.Farbe.schwarz;
        trainerVereinLabel.m_FontStyle = FontStyle.Bold;
        trainerVereinLabel.m_Fontgr = 14;

        if (trainerGegnerLabel == null)
        {
            trainerGegnerLabel = new Label();
        }
        trainerGegnerLabel.m_Pos = ZeitungDialog.Positions[23];
        trainerGegnerLabel.m_Alligment = TextAnchor.UpperRight;
        trainerGegnerLabel.m_Farbe = Enums.Farbe.schwarz;
        trainerGegnerLabel.m_FontStyle = FontStyle.Bold;
        trainerGegnerLabel.m_Fontgr = 14;
  
        // A ScrollLabel rather than a Label, since PrepareAufstellungsPage appends to this text
        // once for every goal line, substitution and injury.
        if (wechselTextLabel == null)
        {
            wechselTextLabel = new ScrollLabel();
        }
        wechselTextLabel.m_Pos = ZeitungDialog.Positions[24];
        wechselTextLabel.m_Farbe = Enums.Farbe.schwarz;
        wechselTextLabel.schmalScroll = true;
        wechselTextLabel.m_Fontgr = 14;


        if (begegnungUeberschriftLabel == null)
        {
            begegnungUeberschriftLabel = new Label();
        }
        begegnungUeberschriftLabel.m_Pos = ZeitungDialog.Positions[25];
        begegnungUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
        begegnungUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
        begegnungUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        begegnungUeberschriftLabel.m_Fontgr = 16;



        if (tabelleUeberschriftLabel == null)
        {
            tabelleUeberschriftLabel = new Label();
        }
        tabelleUeberschriftLabel.m_Pos = ZeitungDialog.Positions[28];
        tabelleUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
        tabelleUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        tabelleUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        tabelleUeberschriftLabel.m_Fontgr = 24;

        if (torjaegerUeberschriftLabel == null)
        {
            torjaegerUeberschriftLabel = new Label();
        }
        torjaegerUeberschriftLabel.m_Pos = ZeitungDialog.Positions[29];
        torjaegerUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
        torjaegerUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        torjaegerUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        torjaegerUeberschriftLabel.m_Fontgr = 24;


        if (torjaegerTextLabel == null)
        {
            torjaegerTextLabel = new Label();
        }
        torjaegerTextLabel.m_Pos = ZeitungDialog.Positions[30];
        torjaegerTextLabel.m_Alligment = TextAnchor.UpperLeft;
        torjaegerTextLabel.m_Farbe = Enums.Farbe.schwarz;
        torjaegerTextLabel.m_FontStyle = FontStyle.Normal;
        torjaegerTextLabel.m_Fontgr = 14;

        // Shares rectangle 30 with torjaegerTextLabel: names are left-aligned and goal counts
        // right-aligned in the same box, so each count sits on the row of its name when both
        // strings break lines alike.
        if (torjaegerWertLabel == null)
        {
            torjaegerWertLabel = new Label();
        }
        torjaegerWertLabel.m_Pos = ZeitungDialog.Positions[30];
        torjaegerWertLabel.m_Alligment = TextAnchor.UpperRight;
        torjaegerWertLabel.m_Farbe = Enums.Farbe.schwarz;
        torjaegerWertLabel.m_FontStyle = FontStyle.Normal;
        torjaegerWertLabel.m_Fontgr = 14;

        if (teamDerWocheUeberschriftLabel == null)
        {
            teamDerWocheUeberschriftLabel = new Label();
        }
        teamDerWocheUeberschriftLabel.m_Pos = ZeitungDialog.Positions[31];
        teamDerWocheUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
        teamDerWocheUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
        teamDerWocheUeberschriftLabel.m_FontStyle = FontStyle.Bold;
        teamDerWocheUeberschriftLabel.m_Fontgr = 20;
    }

    /// <summary>
    /// Called from GetInstance on creation and at the start of every Paint. It resets scrollLabel's
    /// rectangle, clears its text, sets its type to 1, then refreshes the layout of all labels.
    /// </summary>
    public override void SetSchirm()
    {
        if (scrollLabel == null)
        {
            scrollLabel = new ScrollLabel();
        }
        scrollLabel.m_Pos = new Rect(ZeitungDialog.Positions[2]);
        scrollLabel.m_Text = "";
        scrollLabel.m_Typ = 1;            
        SetLabels();
    }

    /// <summary>
    /// Refreshes layout and draws the scroll label, then draws the page chosen by
    /// ZeitungDialog.seite: 0 is the title page, 1 the lineup and analysis, 2 the table and
    /// scorers. Any other value draws only the scroll label. Always returns false.
    /// </summary>
    public override bool Paint()
    {
        SetSchirm();
        PaintMainScreen();
        switch (ZeitungDialog.seite)
        {
            case 0:
                PaintTitlePage();
                break;

            case 1:
                PaintAufstellungsPage();
                break;

            case 2:
                PaintTabellenTorjaegerPage();
                break;
        }
        return false;
    }

    /// <summary>
    /// Draws the front-page picture, crest, ball, headings, and then the middle text over its
    /// background texture. IMGUI draws in call order, so later items appear on top.
    /// </summary>
    private void PaintTitlePage()
    {
        GUI.DrawTexture(ZeitungDialog.Positions[4], GUI_Token.instance.zeitungsPoolToken.getFrontPagePicture());
        // The texture drawn is TitelseitenWappen, and only when a crest lookup for
        // m_titelseitenVerein also returns a texture; the looked-up texture itself serves only as
        // that condition.
        if (TitelseitenWappen != null)
        {
            bool istFremdWappen = false;
            Texture2D wappenTexture = Wappen_Token.GetVereinswappen(pNutzer.nutzerZeitung.m_titelseitenVerein, ref istFremdWappen);
            Rect wappennRect = ZeitungDialog.Positions[8];
            if (wappenTexture != null)
            {
                GUI.DrawTexture(wappennRect, TitelseitenWappen);
            }
        }
        GUI.DrawTexture(ZeitungDialog.Positions[9], GUI_Token.instance.zeitungBall);
        torschuetzenkoenigUeberschriftLabel.Paint();
        headlineLabel.Paint();
        headlineTextLabel.Paint();
        GUI.DrawTexture(ZeitungDialog.Positions[32], GUI_Token.instance.zeitungTextHintergrund);
        mittelTextLabel.Paint();
    }

    /// <summary>
    /// Draws the analysis texts, both crests when present, the event text, then the lineup through
    /// ZeitungAufstellung and the fixtures through begegnungen.
    /// </summary>
    private void PaintAufstellungsPage()
    {
        analyseLabel.Paint();
        analyseUeberschriftLabel.Paint();
        analyseTextLabel.Paint();
        mannschaftUeberschriftLabel.Paint();
        spielstandLabel.Paint();
        trainerVereinLabel.Paint();
        trainerGegnerLabel.Paint();
        if (VereinsWappen != null)
        {
            GUI.DrawTexture(ZeitungDialog.Positions[51], VereinsWappen);
        }
        if (GegnerWappen != null)
        {
            GUI.DrawTexture(ZeitungDialog.Positions[52], GegnerWappen); 
        }    
        wechselTextLabel.Paint();

        ZeitungAufstellung.PaintSpielAufstellung(false);
        begegnungUeberschriftLabel.Paint();
        begegnungen.Paint();
    }

    /// <summary>
    /// Headings, the scorer list and the team of the day are always drawn. The lower part depends
    /// on m_letzterSpieltagTyp: 1 paints the league table, 2 paints the cup round plus the trophy
    /// image in a final, and any other value paints neither.
    /// </summary>
    private void PaintTabellenTorjaegerPage()
    {
        tabelleUeberschriftLabel.Paint();        
        torjaegerUeberschriftLabel.Paint();
        torjaegerTextLabel.Paint();
        torjaegerWertLabel.Paint();        
        teamDerWocheUeberschriftLabel.Paint();
        ZeitungAufstellung.PaintElfDesTagesAufstellung();
        if (pNutzer.nutzerZeitung.m_letzterSpieltagTyp == 1)
        {
            ligaTabelle.Paint();
        }
        else if (pNutzer.nutzerZeitung.m_letzterSpieltagTyp == 2)
        {
            pokalRunde.Paint();
            if (pokalPhase == Pokal.PokalPhase.Finale)
            {
                // pokalTyp, set in PrepareTabellenPage, selects the trophy picture and has to be a
                // valid index into Pokalbilder.
                GUI.DrawTexture(ZeitungDialog.Positions[58], PokaleToken.instance.Pokalbilder[pokalTyp]);
            }            
        }
    }

    public void PaintMainScreen()
    {
        scrollLabel.Paint();
    }





    /// <summary>
    /// Only element 8 is handled: it clears the current popup and raises event 0. Other values do
    /// nothing.
    /// </summary>
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 8:
                Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                EventManager.CallEvent(0);
                break;
        }
    }

    /// <summary>
    /// Resets Laenderspiel, jumps to page 0 and stores the user, then fills the three pages in
    /// order. The labels must already exist, which GetInstance ensures. If the lineup page returns
    /// early because a team is missing, the table page is still prepared.
    /// </summary>
    public void PrepareZeitung(Nutzer dNutzer)
    {
        Laenderspiel = false;
        ZeitungDialog.seite = 0;
        pNutzer = dNutzer;
        PrepareFrontPage();
        PrepareAufstellungsPage();
        PrepareTabellenPage();
    }
    
    /// <summary>
    /// When the newspaper names a title club, the crest comes from m_spielerVerein or
    /// m_gegnerVerein, each falling back to the other if no crest is found. The choice uses
    /// frontPagePicture of Game.getcurrentPlayer(), not of pNutzer. For example, picture 6 gives 6
    /// % 3 = 0, so m_spielerVerein comes first; picture 7 gives 1, so m_gegnerVerein comes first.
    /// </summary>
    private void PrepareFrontPage()
    {
        headlineLabel.m_Text = pNutzer.nutzerZeitung.m_headlineString;

        bool istFremdWappen = false;        
        if (pNutzer.nutzerZeitung.m_titelseitenVerein != null)
        {
            if ((Game.getcurrentPlayer().nutzerZeitung.frontPagePicture % 3) == 0)
            {
                TitelseitenWappen = Wappen_Token.GetVereinswappen(pNutzer.nutzerZeitung.m_spielerVerein, ref istFremdWappen);
                if (TitelseitenWappen == null)
                {
                    TitelseitenWappen = Wappen_Token.GetVereinswappen(pNutzer.nutzerZeitung.m_gegnerVerein, ref istFremdWappen);
                }
            }
            else
            {
                TitelseitenWappen = Wappen_Token.GetVereinswappen(pNutzer.nutzerZeitung.m_gegnerVerein, ref istFremdWappen);
                if (TitelseitenWappen == null)
                {
                    TitelseitenWappen = Wappen_Token.GetVereinswappen(pNutzer.nutzerZeitung.m_spielerVerein, ref istFremdWappen);
                }
            } 
        }
        torschuetzenkoenigUeberschriftLabel.m_Text = Sprache.Text(1088);
        headlineTextLabel.m_Text = pNutzer.nutzerZeitung.m_spielerString;
        mittelTextLabel.m_Text = pNutzer.nutzerZeitung.m_titelseitenString;
    }

    /// <summary>
    /// Both heimVerein and gastVerein are required. Without them it logs, closes the popup, marks
    /// the current player's newspaper as seen if the world day state is Spieltagszeitung, and
    /// leaves all page-1 texts as they were.
    /// </summary>
    private void PrepareAufstellungsPage()
    {
        if (pNutzer.nutzerZeitung.heimVerein == null || pNutzer.nutzerZeitung.gastVerein == null)
        {
            Debug.Log("ZEITUNG FEHLT DIE MANNSCHAFTEN");
            Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
            if (Main.instance.GetSpielewelt().weltKalender.weekStateMachine.m_WeltTagStatemachine.getState() == WeltTagStatemachine.WeltTagState.Spieltagszeitung)
            {
                Game.getcurrentPlayer().ZeitungGesehen = true;                
            }            
            return;
        }
        analyseLabel.m_Text = Sprache.Text(1089).ToUpper();
        analyseUeberschriftLabel.m_Text = pNutzer.nutzerZeitung.m_headlineString;
        analyseTextLabel.m_Text = pNutzer.nutzerZeitung.m_artikelString;
        mannschaftUeberschriftLabel.m_Text = pNutzer.nutzerZeitung.heimVerein.m_Name + " - " + pNutzer.nutzerZeitung.gastVerein.m_Name;
        // Score as home:guest, for example 2 and 1 give "2:1", followed by GetErgebnisSufix of the
        // last match when one is stored.
        spielstandLabel.m_Text = pNutzer.nutzerZeitung.heimTore.ToString() + ":" + pNutzer.nutzerZeitung.gastTore.ToString();
        if (pNutzer.m_letztesSpiel != null)
        {
            spielstandLabel.m_Text += pNutzer.m_letztesSpiel.GetErgebnisSufix();
        }
        ZeitungAufstellung.PrepareZeitungsAufstellung(pNutzer); 
        bool istFremdWappen = false; 
        // After the guard above these checks always pass. Each one sets its side's crest and a
        // coach line made of Text(133), a colon and the co-trainer's short name.
        if (pNutzer.nutzerZeitung.heimVerein != null)
        {
            VereinsWappen = Wappen_Token.GetVereinswappen(pNutzer.nutzerZeitung.heimVerein, ref istFremdWappen);
            trainerVereinLabel.m_Text = Sprache.Text(133) + ": " + pNutzer.nutzerZeitung.heimVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(18);
        }
        if (pNutzer.nutzerZeitung.gastVerein != null)
        {            
            GegnerWappen = Wappen_Token.GetVereinswappen(pNutzer.nutzerZeitung.gastVerein, ref istFremdWappen);
            trainerGegnerLabel.m_Text = Sprache.Text(133) + ": " + pNutzer.nutzerZeitung.gastVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(18);
        }
        // A goal string of two characters or fewer counts as empty: no goals heading is written
        // and the event text starts empty.
        if (pNutzer.nutzerZeitung.m_torString.Length > 2)
        {
            wechselTextLabel.m_Text = Sprache.Text(741) + ":\n";
            wechselTextLabel.m_Text += pNutzer.nutzerZeitung.m_torString + "\n";
        }
        else
        {
            wechselTextLabel.m_Text = "";
        }


        // The substitution heading appears only if either side made at least one change.
        if (pNutzer.m_letztesSpielStatsHeim.tAusgewechselt.Count > 0 || pNutzer.m_letztesSpielStatsGast.tAusgewechselt.Count > 0)
        {
            wechselTextLabel.m_Text += Sprache.Text(1090) + ":\n";
        }
        string auswechsel = "";
        string einwechsel = "";
        string auswechselZeit = "";
        // Each home change is written as minute, ". ", Text(974), then the incoming player with
        // grade, Text(975), and the outgoing player with grade. The incoming player is looked up
        // by SucheEinwechselung_zurAuswechselung from the index, change number and minute. Entries
        // are comma-separated, with no comma after the last.
        for (int i = 0; i < pNutzer.m_letztesSpielStatsHeim.tAusgewechselt.Count; i++)
        {
            auswechselZeit = pNutzer.m_letztesSpielStatsHeim.tAusgewechselt[i].spielStats.m_AuswechselZeit.ToString() + ". " + Sprache.Text(974) + " ";
            auswechsel = pNutzer.m_letztesSpielStatsHeim.tAusgewechselt[i].GetNameGekuerzt(10, false);
            auswechsel += " (" + pNutzer.m_letztesSpielStatsHeim.tAusgewechselt[i].spielStats.m_Note + ")";
            Spieler einwechselSpieler = null;
            einwechselSpieler = pNutzer.m_letztesSpielStatsHeim.SucheEinwechselung_zurAuswechselung(i, pNutzer.m_letztesSpielStatsHeim.tAusgewechselt[i].spielStats.m_AuswechselNr, pNutzer.m_letztesSpielStatsHeim.tAusgewechselt[i].spielStats.m_AuswechselZeit);
            if (einwechselSpieler != null) 
            {
                einwechsel = einwechselSpieler.GetNameGekuerzt(10, false) + " (" + einwechselSpieler.spielStats.m_Note + ")"; 
            }            
            wechselTextLabel.m_Text += (auswechselZeit + " " + einwechsel + " " + Sprache.Text(975) + " " + auswechsel);
            if (i < pNutzer.m_letztesSpielStatsHeim.tAusgewechselt.Count - 1)
            {
                wechselTextLabel.m_Text += ", ";
            }
        }
        for (int i = 0; i < pNutzer.m_letztesSpielStatsGast.tAusgewechselt.Count; i++)
        {
            // A line break separates guest changes from home changes only when home made at least
            // one. For example, two home changes and one guest change give H1, H2, a line break,
            // then G1.
            if (i == 0 && pNutzer.m_letztesSpielStatsGast.tAusgewechselt.Count > 0 && pNutzer.m_letztesSpielStatsHeim.tAusgewechselt.Count > 0)
            {
                wechselTextLabel.m_Text += "\n";
            }
            auswechselZeit = pNutzer.m_letztesSpielStatsGast.tAusgewechselt[i].spielStats.m_AuswechselZeit.ToString() + ". " + Sprache.Text(974) + " ";
            auswechsel = pNutzer.m_letztesSpielStatsGast.tAusgewechselt[i].GetNameGekuerzt(10, false);
            auswechsel += " (" + pNutzer.m_letztesSpielStatsGast.tAusgewechselt[i].spielStats.m_Note + ")";
            Spieler einwechselSpieler = null;            
            einwechselSpieler = pNutzer.m_letztesSpielStatsGast.SucheEinwechselung_zurAuswechselung(i, pNutzer.m_letztesSpielStatsGast.tAusgewechselt[i].spielStats.m_AuswechselNr, pNutzer.m_letztesSpielStatsGast.tAusgewechselt[i].spielStats.m_AuswechselZeit);
            if (einwechselSpieler != null)
            {
                einwechsel = einwechselSpieler.GetNameGekuerzt(10, false) + " (" + einwechselSpieler.spielStats.m_Note + ")";
            }
            wechselTextLabel.m_Text += (auswechselZeit + " " + einwechsel + " " + Sprache.Text(975) + " " + auswechsel);
            if (i < pNutzer.m_letztesSpielStatsGast.tAusgewechselt.Count-1)
            {
                wechselTextLabel.m_Text += ", ";
            }
        }


        // The injury heading starts on a new line, and the home and guest names follow as one
        // comma-separated list.
        if (pNutzer.m_letztesSpielStatsHeim.tVerletzung.Count>0 || pNutzer.m_letztesSpielStatsGast.tVerletzung.Count>0)
        {
            wechselTextLabel.m_Text += "\n" + Sprache.Text(1091) + ":\n";
        }
        for (int i = 0; i < pNutzer.m_letztesSpielStatsHeim.tVerletzung.Count; i++)
        {
            if (i > 0)
            {
                wechselTextLabel.m_Text += ", ";
            }
            wechselTextLabel.m_Text += pNutzer.m_letztesSpielStatsHeim.tVerletzung[i].GetNameGekuerzt(10,false);
        }
        for (int i = 0; i < pNutzer.m_letztesSpielStatsGast.tVerletzung.Count; i++)
        {
            // A guest name gets a leading comma when it is not the first guest or when the home
            // list was non-empty, so home [X] and guest [Y, Z] give X, Y, Z.
            if (i > 0 || pNutzer.m_letztesSpielStatsHeim.tVerletzung.Count>0)
            {
                wechselTextLabel.m_Text += ", ";
            }
            wechselTextLabel.m_Text += pNutzer.m_letztesSpielStatsGast.tVerletzung[i].GetNameGekuerzt(10, false);
        }
        // Fewer than two characters means no goals, changes or injuries were written, so the fixed
        // fallback text is appended.
        if (wechselTextLabel.m_Text.Length < 2)
        {
            wechselTextLabel.m_Text += "keine besonderen Ereingisse";
        }
        begegnungUeberschriftLabel.m_Text = Sprache.Text(779)+":";
        // Refreshes the fixtures sub-view drawn at the bottom of page 1.
        begegnungen.SetSchirm();
    }

    /// <summary>
    /// Type 1 means league: the heading is set and the league table refreshed. Any other type is
    /// looked up as a cup match on letzterSpieltag in the team calendar of m_TrainingsSpieler. If
    /// no cup match or cup is found, the heading, phase and cup type keep their earlier values.
    /// </summary>
    private void PrepareTabellenPage()
    {
        if (pNutzer.nutzerZeitung.m_letzterSpieltagTyp == 1)
        {
            tabelleUeberschriftLabel.m_Text = Sprache.Text(1092);
            ligaTabelle.SetSchirm(); 
        }
        else
        {
            int spieltag = pNutzer.nutzerZeitung.letzterSpieltag;
            PokalSpiel pokalspiel = pNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(spieltag);
            if (pokalspiel != null)
            {
                PokalSpielTag pokalspieltag = pNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpieltagZumSpiel(pokalspiel);
                Pokal pokal = pokalspiel.pPokal;
                if (pokal != null)
                {
                    // The phase comes from the cup's matchday; the cup view receives it first and
                    // then the cup itself for its table.
                    pokalPhase = pokal.getPhase(pokalspieltag);
                    pokalTyp = pokal.m_Pokaltyp;
                    Laenderspiel = pokal.IstLaenderspiel();
                    pokalRunde.PrepareZeitungsPokal(pokalPhase);
                    pokalRunde.PrepareZeitungsPokalTabelle(pokal);
                    // A final prefixes the cup name with Text(1093), the draw and results phases
                    // have their own headings, group stage and table leave the heading empty, and
                    // any other phase uses the results heading.
                    switch (pokalPhase)
                    {
                        case Pokal.PokalPhase.Finale:
                            tabelleUeberschriftLabel.m_Text = Sprache.Text(1093) + " " + pokal.m_Name;

                            break;
                        case Pokal.PokalPhase.Auslosung:
                            tabelleUeberschriftLabel.m_Text = Sprache.Text(1095);
                            break;
                        case Pokal.PokalPhase.Ergebnisse:
                            tabelleUeberschriftLabel.m_Text = Sprache.Text(1094);
                            break;
                        case Pokal.PokalPhase.Gruppenphase:
                        case Pokal.PokalPhase.Tabelle:
                            tabelleUeberschriftLabel.m_Text = "";
                            break;
                        default:
                            tabelleUeberschriftLabel.m_Text = Sprache.Text(1094);
                            break;
                    }
                }
            }
        }
        // The scorer list, team of the day and its heading are prepared for league and cup alike.
        torjaegerUeberschriftLabel.m_Text = Sprache.Text(742);
        UpdateTorschuetzenliste();  
        ZeitungAufstellung.InitElfDesTagesAufstellung(pNutzer.nutzerZeitung.elfDesTages);
        teamDerWocheUeberschriftLabel.m_Text = Sprache.Text(1096).ToUpper();
    }

    /// <summary>
    /// Copies the scorer names and goal count strings into the two labels that share one rectangle.
    /// It reads pNutzer, so PrepareZeitung must have set it first.
    /// </summary>
    public void UpdateTorschuetzenliste()
    {
        torjaegerTextLabel.m_Text = pNutzer.nutzerZeitung.m_torschuetzenString;
        torjaegerWertLabel.m_Text = pNutzer.nutzerZeitung.m_torzahlString;
    }

    /// <summary>
    /// Adds the static RePaint to EventManager.RePaint; GetInstance calls this once, at creation.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += RePaint;
    }

    /// <summary>
    /// Removes the handler that CheckInEvents added.
    /// </summary>
    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }

    /// <summary>
    /// Handler for EventManager.RePaint. It only calls GetInstance, which creates the instance if
    /// needed and sets the frame flags back to false.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }
}
