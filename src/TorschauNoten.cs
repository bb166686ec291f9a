/*
 * Shows both teams' lineups with ratings for a finished match, the two coaches' names, and for
 * each side a list of substitutions and early removals with reasons. Aufruf builds one lineup per
 * team through CoTrainer.AufstellungTorshow and passes each to a shared
 * ZeitungsAufstellungsDialog, which PaintInfoSchirm draws. GetInstance keeps one static instance;
 * on first use it builds the layout, subscribes RePaint and fetches the lineup dialog. Paint
 * rebuilds layout and texts every frame through SetSchirm, which ends in SetTexte, then draws
 * backgrounds, crests, lineup, coach labels and substitution lists.
 */
using UnityEngine;

public class TorschauNoten : PopDialog
{

    #region Anzeigeelemente

    /// <summary>
    /// Single shared instance handed out by GetInstance; Nullstellen sets it to null so the next
    /// call builds a new one.
    /// </summary>
    static TorschauNoten instance;
    Label Headline;
    /// <summary>
    /// ZeitungAufstellung is static and is assigned only when GetInstance creates the instance,
    /// which is why Aufruf calls GetInstance before using it.
    /// </summary>
    static ZeitungsAufstellungsDialog ZeitungAufstellung;

    /// <summary>
    /// The coach labels are static: they survive Nullstellen and a new instance reuses them,
    /// because SetSchirm creates them only while they are null.
    /// </summary>
    static Label trainerVereinLabel, trainerGegnerLabel;

    /// <summary>
    /// Each of these arrays has one slot, since fault1 to fault3 are all 1; a side's whole
    /// substitution list is collected into a single multi-line ScrollLabel.
    /// </summary>
    Label[] InfoWas = new Label[fault1]; // muss angepasst werden wenn zeilenzahl ändert (Rot)
    const int fault1 = 1;
    ScrollLabel[] HeimWechselInfo = new ScrollLabel[fault2]; // muss angepasst werden wenn zeilenzahl ändert (Rot)
    const int fault2 = 1;
    ScrollLabel[] GastWechselInfo = new ScrollLabel[fault3]; // muss angepasst werden wenn zeilenzahl ändert (Rot)
    const int fault3 = 1;
    #endregion


    #region Init

    /// <summary>
    /// Field initializers create the label arrays, and SetSchirm creates the labels themselves on
    /// first GetInstance.
    /// </summary>
    public  TorschauNoten()
    {

    }

    /// <summary>
    /// Drops only the instance reference; the static lineup dialog and coach labels remain, and the
    /// next GetInstance builds a new instance and fetches the lineup dialog again.
    /// </summary>
    public void Nullstellen()
    {
        instance = null;
    }

    public void Aufruf()
    {
        // Ensures ZeitungAufstellung has been assigned before it is used below.
        GetInstance();
		// The away lineup is built from GastStat's tactic and the AuswVerein squad and handed over
		// with null for the home side. The home lineup follows with the roles swapped, so each
		// call supplies one team.
		MannschaftsAufstellung a = new MannschaftsAufstellung();
		CoTrainer.AufstellungTorshow(a, TorschauSpiel.instance.GastStat.SpielTaktik, TorschauDialog.instance.AuswVerein.m_mannschaft.m_Kader);
		ZeitungAufstellung.TorshowNoten(a, null);
        MannschaftsAufstellung b = new MannschaftsAufstellung();
        CoTrainer.AufstellungTorshow(b, TorschauSpiel.instance.HeimStat.SpielTaktik, TorschauDialog.instance.HeimVerein.m_mannschaft.m_Kader);
        ZeitungAufstellung.TorshowNoten(null,b);

        // Coach lines use Sprache.Text(133) as a prefix, followed by the coach's short name with
        // argument 18; a label keeps its previous text when its club is null.
        if (TorschauDialog.instance.AuswVerein != null)
        {
            trainerVereinLabel.m_Text = Sprache.Text(133) + ": " + TorschauDialog.instance.AuswVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(18); 
        }
        if (TorschauDialog.instance.HeimVerein != null)
        {
            trainerGegnerLabel.m_Text = Sprache.Text(133) + ": " + TorschauDialog.instance.HeimVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(18);
        }

    }

    /// <summary>
    /// On creation, the layout is built before ZeitungAufstellung is fetched; this order works
    /// because SetTexte does not touch the lineup dialog. An existing instance only gets its texts
    /// refreshed here. The frame flags are switched off on every call.
    /// </summary>
    public static TorschauNoten GetInstance()
    {
        if (instance == null)
        {
            instance = new TorschauNoten();
            instance.CheckInEvents();
            instance.SetSchirm();
            ZeitungAufstellung = ZeitungsAufstellungsDialog.GetInstance();
        }
        else
        {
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
    /// Creates elements only while they are null and reapplies style and position on each call;
    /// Paint relies on this running every frame.
    /// </summary>
    public override void SetSchirm()
    {
        if (Headline == null)
        {
            Headline = new Label();
        }
        Headline.m_Fontgr = 28;
        Headline.m_Farbe = Enums.Farbe.schwarz;

        Headline.m_Pos = TorschauDialog.Positions[4];
        Headline.m_Alligment = TextAnchor.MiddleCenter;

        for (int i = 0; i < (fault1); i++)
        {
            if (InfoWas[i] == null)
            {
                InfoWas[i] = new Label();
            }
            InfoWas[i].m_Fontgr = 18;
            InfoWas[i].m_Farbe = Enums.Farbe.grau;
            InfoWas[i].m_Alligment = TextAnchor.UpperLeft;
       
        }
        InfoWas[0].m_Pos = TorschauDialog.Positions[28];

        // The club's coach sits at Positions[38] aligned left and the opponent's coach at
        // Positions[37] aligned right, both bold at size 14.
        if (trainerVereinLabel == null)
        {
            trainerVereinLabel = new Label();
        }
        trainerVereinLabel.m_Pos = TorschauDialog.Positions[38];
        trainerVereinLabel.m_Alligment=TextAnchor.UpperLeft;
        trainerVereinLabel.m_Farbe = Enums.Farbe.schwarz;
        trainerVereinLabel.m_FontStyle = FontStyle.Bold;
        trainerVereinLabel.m_Fontgr = 14;

        if (trainerGegnerLabel == null)
        {
            trainerGegnerLabel = new Label();
        }
        trainerGegnerLabel.m_Pos = TorschauDialog.Positions[37];
        trainerGegnerLabel.m_Alligment=TextAnchor.UpperRight;
        trainerGegnerLabel.m_Farbe = Enums.Farbe.schwarz;
        trainerGegnerLabel.m_FontStyle = FontStyle.Bold;
        trainerGegnerLabel.m_Fontgr = 14;




        if (HeimWechselInfo[0] == null)
        {
            HeimWechselInfo[0] = new ScrollLabel();
        }
        HeimWechselInfo[0].m_Pos = TorschauDialog.Positions[26];

        // Row step for further substitution labels. With fault2 at 1, the loop only styles slot 0
        // and never reaches the shift branch. Raising the constant stacks extra rows one
        // Positions[26] height apart, so a height of 40 puts row 2 at 80 below row 0.
        int plus = (int)TorschauDialog.Positions[26].height;
        for (int k = 0; k < (fault2); k++)
        {
            if (HeimWechselInfo[k] == null)
            {
                HeimWechselInfo[k] = new ScrollLabel();
            }
            HeimWechselInfo[k].m_Fontgr = 18;
            HeimWechselInfo[k].m_Farbe = Enums.Farbe.grau;
           
            if (k > 0)
            {
                HeimWechselInfo[k].m_Pos = HeimWechselInfo[(k - 1)].m_Pos;
                HeimWechselInfo[k].m_Pos.yMin += plus;
                HeimWechselInfo[k].m_Pos.yMax += plus;
            }

        }

        if (GastWechselInfo[0] == null)
        {
            GastWechselInfo[0] = new ScrollLabel();
        }
        GastWechselInfo[0].m_Pos = TorschauDialog.Positions[27];

        // Same scheme for the guest column, starting at Positions[27] and stepping by its height.
        plus = (int)TorschauDialog.Positions[27].height;
        for (int k = 0; k < (fault3); k++)
        {
            if (GastWechselInfo[k] == null)
            {
                GastWechselInfo[k] = new ScrollLabel();
            }
            GastWechselInfo[k].m_Fontgr = 18;
            GastWechselInfo[k].m_Farbe = Enums.Farbe.grau;
            
            if (k > 0)
            {
                GastWechselInfo[k].m_Pos = GastWechselInfo[(k - 1)].m_Pos;
                GastWechselInfo[k].m_Pos.yMin += plus;
                GastWechselInfo[k].m_Pos.yMax += plus;
            }

        }


        SetTexte();

    }

    /// <summary>
    /// Both substitution labels are reset to their caption before lines are appended; Paint calls
    /// this every frame, so without the reset the lists would grow each frame. Without a
    /// TorschauSpiel instance, only the captions are shown.
    /// </summary>
    void SetTexte()
    {
        Headline.m_Text = Sprache.Text(971);// "MANNSCHAFTSAUFSTELLING & -NOTEN";
        Headline.m_Text = Headline.m_Text.ToUpper();

        HeimWechselInfo[0].m_Text = Sprache.Text(972); // "Einwechselungen:";
        GastWechselInfo[0].m_Text = Sprache.Text(972); // "Einwechselungen:";

        if (TorschauSpiel.instance == null)
        {
            return;
        }
        int zah;
        Spieler zuerAuswechselung;
        if (TorschauSpiel.instance.HeimStat != null)
        {
		    // Each substitution line reads: minute, ". ", Sprache.Text(974), the name shortened
		    // with 12, then the grade in brackets. A player brought on in minute 63 gives "63.
		    // <text> Name (grade)".
		    for( zah =0; zah < TorschauSpiel.instance.HeimStat.tEingewechselt.Count; zah++ )
			{
				HeimWechselInfo[0].m_Text += "\n" + TorschauSpiel.instance.HeimStat.tEingewechselt[ zah].spielStats.m_EinwechselZeit + ". " + Sprache.Text(974) + " " + TorschauSpiel.instance.HeimStat.tEingewechselt[ zah].GetNameGekuerzt( 12, false);
				HeimWechselInfo[0].m_Text += " (" + TorschauSpiel.instance.HeimStat.tEingewechselt[ zah].spielStats.m_Note + ")";

                zuerAuswechselung = null;
                // Looks up the player taken off for this substitution by list position,
                // substitution number and minute. When one is found, Sprache.Text(975), that
                // player's short name and grade are appended to the same line; otherwise the line
                // ends after the incoming player.
                zuerAuswechselung = TorschauSpiel.instance.HeimStat.SucheAuswechlung_zurEinwechselung(zah, TorschauSpiel.instance.HeimStat.tEingewechselt[zah].spielStats.m_EinwechselNr, TorschauSpiel.instance.HeimStat.tEingewechselt[zah].spielStats.m_EinwechselZeit);
                if (zuerAuswechselung != null)
                {
                    HeimWechselInfo[0].m_Text += " " + Sprache.Text(975) + " " + zuerAuswechselung.GetNameGekuerzt(12, false) + " (" + zuerAuswechselung.spielStats.m_Note + ")";
                }
			}
		    // Heading 973 is added only when at least one player left early; each such player then
		    // gets a line with the name shortened with 20 and the reason from Verletzung_H.
		    if( TorschauSpiel.instance.HeimStat.tVerletzung.Count > 0 )
			{	
				HeimWechselInfo[0].m_Text += "\n" + Sprache.Text(973); // "Vorzeitig ausgewechselt wurde:";
		    }
		    for( zah =0; zah < TorschauSpiel.instance.HeimStat.tVerletzung.Count; zah++ )
			{
                HeimWechselInfo[0].m_Text += "\n" + TorschauSpiel.instance.HeimStat.tVerletzung[zah].GetNameGekuerzt(20, false) + " - " + Verletzung_H.getAusfallgrundName(TorschauSpiel.instance.HeimStat.tVerletzung[zah].m_Verletzung);
			}
        }



        // The guest side repeats the same steps on GastStat into GastWechselInfo; when GastStat is
        // null, that side keeps only its caption.
        if (TorschauSpiel.instance.GastStat != null)
        {
            for (zah = 0; zah < TorschauSpiel.instance.GastStat.tEingewechselt.Count; zah++)
            {
                GastWechselInfo[0].m_Text += "\n" + TorschauSpiel.instance.GastStat.tEingewechselt[zah].spielStats.m_EinwechselZeit + ". " + Sprache.Text(974) + " " + TorschauSpiel.instance.GastStat.tEingewechselt[zah].GetNameGekuerzt(12, false);
                GastWechselInfo[0].m_Text += " (" + TorschauSpiel.instance.GastStat.tEingewechselt[zah].spielStats.m_Note + ")";

                zuerAuswechselung = null;
                zuerAuswechselung = TorschauSpiel.instance.GastStat.SucheAuswechlung_zurEinwechselung(zah, TorschauSpiel.instance.GastStat.tEingewechselt[zah].spielStats.m_EinwechselNr, TorschauSpiel.instance.GastStat.tEingewechselt[zah].spielStats.m_EinwechselZeit);
                if (zuerAuswechselung != null)
                {
                    GastWechselInfo[0].m_Text += " " + Sprache.Text(975) + " " + zuerAuswechselung.GetNameGekuerzt(12, false) + " (" + zuerAuswechselung.spielStats.m_Note + ")";
                } 
            }
            if (TorschauSpiel.instance.GastStat.tVerletzung.Count > 0)
            {
                GastWechselInfo[0].m_Text += "\n" + Sprache.Text(973); // "Vorzeitig ausgewechselt wurde:";
            }
            for (zah = 0; zah < TorschauSpiel.instance.GastStat.tVerletzung.Count; zah++)
            {
                GastWechselInfo[0].m_Text += "\n" + TorschauSpiel.instance.GastStat.tVerletzung[zah].GetNameGekuerzt(20, false) + " - " + Verletzung_H.getAusfallgrundName(TorschauSpiel.instance.GastStat.tVerletzung[zah].m_Verletzung);
            }
        }


    }

    #endregion

    #region Anzeigeschirm
    /// <summary>
    /// Rebuilds layout and texts before drawing, and always returns false.
    /// </summary>
    public override bool Paint()
    {
        SetSchirm();
        PaintMainScreen();
        return false;
    }

    /// <summary>
    /// Draw order sets the stacking: headline, background, the two boxes and heading strips, then
    /// the small crests, then the info layer with the large crests and lineup. Each crest is drawn
    /// only when TorschauDialog holds a texture for it.
    /// </summary>
    public void PaintMainScreen()
    {
        Headline.Paint();

        GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsSpielerBewertungen.BackgroundAufstellung], GUI_Token_Elemente.instance.BackgroundsTorschau[(int)TorschauDialog.tsBackgrounds.vierter]); 

        GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsSpielerBewertungen.KastenHeim], GUI_Token_Elemente.instance.BackgroundsTorschau[(int)TorschauDialog.tsBackgrounds.mitt]); 
        GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsSpielerBewertungen.KastenGast], GUI_Token_Elemente.instance.BackgroundsTorschau[(int)TorschauDialog.tsBackgrounds.mitt]); 

        GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsSpielerBewertungen.UeberschriftHeim], GUI_Token_Elemente.instance.BackgroundsTorschau[(int)TorschauDialog.tsBackgrounds.Ueber]); 
        GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsSpielerBewertungen.UeberschriftGast], GUI_Token_Elemente.instance.BackgroundsTorschau[(int)TorschauDialog.tsBackgrounds.Ueber]); 

        if (TorschauDialog.instance.HeimWappen != null)
        {
            GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsSpielerBewertungen.HeimAuswahlWappen], TorschauDialog.instance.HeimWappen);
        }
        if (TorschauDialog.instance.AuswWappen != null)
        {
            GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsSpielerBewertungen.GastAuswahlWappen], TorschauDialog.instance.AuswWappen);
        }

        // Anzeigeschirm
        PaintInfoSchirm();
    }

    void PaintInfoSchirm()
    {
        Nutzer nutzer = Game.getcurrentPlayer();

        if (TorschauDialog.instance.AuswWappen != null)
        {
            GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsSpielerBewertungen.GastWappenDick], TorschauDialog.instance.AuswWappen);
        }
        if (TorschauDialog.instance.HeimWappen != null)
        {
            GUI.DrawTexture(TorschauDialog.Positions[(int)TorschauDialog.tsSpielerBewertungen.HeimWappenDick], TorschauDialog.instance.HeimWappen);
        }

        // The lineup dialog paints with true, using the lineups that Aufruf handed to it.
        ZeitungAufstellung.PaintSpielAufstellung(true);

        trainerVereinLabel.Paint();
        trainerGegnerLabel.Paint();

        // Each substitution column paints its single slot, which holds the whole multi-line list.
        for (int j = 0; j < (fault2); j++)
        {
            HeimWechselInfo[j].Paint();
        }

        for (int j = 0; j < (fault3); j++)
        {
            GastWechselInfo[j].Paint();
        }

    }

    #endregion

    #region Eingabe

    /// <summary>
    /// No click number triggers an action on this screen; every case only breaks.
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

    #endregion

    #region EventHandling

    /// <summary>
    /// Subscribes the static RePaint; GetInstance calls this only when it creates an instance.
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
    /// Repaint events refresh the texts of the existing instance through GetInstance, or rebuild it
    /// when Nullstellen cleared it.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }

    #endregion
}
