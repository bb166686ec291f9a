/*
 * Shows the statistics screen for a finished match as a singleton pop-up inside TorschauDialog.
 * Aufruf copies the home and guest Spiel_Statistik from TorschauDialog's user and picks the man of
 * the match. SetSchirm builds or reuses the labels and buttons, positions them from
 * TorschauDialog.Positions and then calls SetTexte to fill them. Paint runs SetSchirm on every
 * call before drawing, so layout and texts are rebuilt each frame from the current TorschauDialog
 * state. When TorschauDialog has no played Spiel, only the score row is filled, taken from its cup
 * or league fixture.
 */
using UnityEngine;


using System;



public class TorschauSpiel : PopDialog

{
	/// <summary>
	/// Single shared dialog; GetInstance creates it on demand and Nullstellen clears it.
	/// </summary>
	public static TorschauSpiel instance;

	private Label Headline;

	/// <summary>
	/// One caption per statistics row; the indices line up with HeimInfo and GastInfo, which hold
	/// the home and guest values of the same 13 rows.
	/// </summary>
	private Label[] KategorieInfo = new Label [13];

	private Label[] HeimInfo = new Label [13];

	private Label[] GastInfo = new Label [13];

	/// <summary>
	/// Indices 0 and 1 are left-aligned captions; 2 and 3 are the right-aligned values beside them,
	/// the spectator count and the man-of-the-match name.
	/// </summary>
	private Label[] AllgemeineInfo = new Label [4];

	/// <summary>
	/// One-element arrays, each holding a scrolling list of one side's goals; the loops in
	/// SetSchirm and PaintInfoSchirm run over this fixed size.
	/// </summary>
	private ScrollLabel[] HeimToreInfo= new ScrollLabel [1];

	private ScrollLabel[] GastToreInfo = new ScrollLabel [1];

	public Spiel_Statistik HeimStat = null;

	public Spiel_Statistik GastStat = null;

	/// <summary>
	/// Player chosen by GetMoM in Aufruf; it stays unchanged when either side has no ManoftheMatch.
	/// </summary>
	private Spieler MoM;

	private Label pauseNachSpielLabel;
	private Label weiterNachSpielLabel;
	private Bildbutton pauseNachSpielButton;
	private Bildbutton weiterNachSpielButton;
	

	/// <summary>
	/// Drops the singleton so the next GetInstance builds, subscribes and lays out a new dialog.
	/// </summary>
	public void Nullstellen()
	{
		instance = null;
	}

	/// <summary>
	/// Has to run before the dialog paints a played match, because SetTexte dereferences HeimStat
	/// and GastStat whenever TorschauDialog has a Spiel. MoM is only recomputed when both
	/// statistics and both man-of-the-match players exist.
	/// </summary>
	public void Aufruf()
	{
		HeimStat = TorschauDialog.instance.pNutzer.m_letztesSpielStatsHeim;
		GastStat = TorschauDialog.instance.pNutzer.m_letztesSpielStatsGast;
		
		Verein DieserVerein = TorschauDialog.instance.HeimVerein;
		Verein GegnerVerein = TorschauDialog.instance.AuswVerein;

		if(HeimStat != null && GastStat != null)
		{
			if(HeimStat.ManoftheMatch != null && GastStat.ManoftheMatch != null)
				MoM = GetMoM();
		}
	}

	/// <summary>
	/// Picks between the two sides' man-of-the-match players by rating, and the lower m_Note wins:
	/// home 2.0 against guest 2.5 returns the home player. On equal ratings the winning side's
	/// player is returned and a draw goes to home, so 1:1 gives home and 0:2 gives guest. Without a
	/// Spiel a tie also goes to home.
	/// </summary>
	Spieler GetMoM()
	{
		if(HeimStat.ManoftheMatch.spielStats.m_Note < GastStat.ManoftheMatch.spielStats.m_Note)
			return HeimStat.ManoftheMatch;
		if(HeimStat.ManoftheMatch.spielStats.m_Note > GastStat.ManoftheMatch.spielStats.m_Note)
			return GastStat.ManoftheMatch;

		if(TorschauDialog.instance.dasSpiel != null)
		{
			if(TorschauDialog.instance.dasSpiel.m_HeimTore >= TorschauDialog.instance.dasSpiel.m_GastTore)
				return HeimStat.ManoftheMatch;
			else return GastStat.ManoftheMatch;
		}
		return HeimStat.ManoftheMatch;
	}


	/// <summary>
	/// The first call creates the dialog, subscribes RePaint and runs SetSchirm, which also fills
	/// the texts; later calls only refresh the texts. The mit_ flags are forced off on every call,
	/// so changes made to them elsewhere do not survive the next call.
	/// </summary>
	public static TorschauSpiel GetInstance()

	{
		if(instance == null)
		{
			instance = new TorschauSpiel();
			instance.CheckInEvents();

			instance.SetSchirm();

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

	/// <summary>
	/// Creates each label and button only while it is still null, so the repeated calls from Paint
	/// reuse the same objects and only reapply font, colour, alignment and position.
	/// </summary>
	public override void SetSchirm()

	{

		if(Headline == null)

			Headline = new Label();

		Headline.m_Fontgr = 28;

		Headline.m_Farbe = Enums.Farbe.schwarz;

		Headline.m_Pos = TorschauDialog.Positions[4];

		Headline.m_Alligment = TextAnchor.MiddleCenter;

		//Info-Schirm

		if(KategorieInfo[0] == null)

			KategorieInfo [0] = new Label();

		KategorieInfo [0].m_Pos = TorschauDialog.Positions[17];

		// Rows below the first are stacked by the height of the first rect. With Positions[17] at
		// y 100 and height 30, row 1 starts at 130 and row 12 at 460.
		int VersetzungsChange = (int)TorschauDialog.Positions [17].height;

		for(int i = 0; i < 13; i++)
		{
			if(KategorieInfo[i] == null)

				KategorieInfo [i] = new Label();

			KategorieInfo[i].m_Fontgr = 20;

			KategorieInfo[i].m_Farbe = Enums.Farbe.weiss;

			KategorieInfo [i].m_Alligment = TextAnchor.MiddleCenter;

			if(i>0)
			{
				KategorieInfo[i].m_Pos = KategorieInfo[i-1].m_Pos;

				// Moving yMin and yMax by the same amount shifts the row down without changing its
				// height.
				KategorieInfo[i].m_Pos.yMin +=  VersetzungsChange;

				KategorieInfo[i].m_Pos.yMax +=  VersetzungsChange;
			}
		}


		if(HeimInfo[0] == null)

			HeimInfo[0] = new Label();

		HeimInfo[0].m_Pos = TorschauDialog.Positions[18];

		VersetzungsChange = (int)TorschauDialog.Positions[18].height;

		for(int i = 0; i < 13; i++)
		{
			if(HeimInfo[i] == null)

				HeimInfo[i] = new Label();

			HeimInfo[i].m_Fontgr = 20;

			HeimInfo[i].m_Farbe = Enums.Farbe.weiss;

			HeimInfo[i].m_Alligment = TextAnchor.MiddleCenter;

			if(i>0)
			{
				HeimInfo[i].m_Pos = HeimInfo[i-1].m_Pos;

				HeimInfo[i].m_Pos.yMin +=  (int)VersetzungsChange;

				HeimInfo[i].m_Pos.yMax +=  (int)VersetzungsChange;
			}
		}

		if(GastInfo[0] == null)

			GastInfo[0] = new Label();

		GastInfo[0].m_Pos = TorschauDialog.Positions[19];

		VersetzungsChange = (int)TorschauDialog.Positions[19].height;

		for(int i = 0; i < 13; i++)
		{
			if(GastInfo[i] == null)

				GastInfo[i] = new Label();

			GastInfo[i].m_Fontgr = 20;

			GastInfo[i].m_Farbe = Enums.Farbe.weiss;

			GastInfo[i].m_Alligment = TextAnchor.MiddleCenter;

			if(i>0)
			{
				GastInfo[i].m_Pos = GastInfo[i-1].m_Pos;

				GastInfo[i].m_Pos.yMin +=  (int)VersetzungsChange;

				GastInfo[i].m_Pos.yMax +=  (int)VersetzungsChange;
			}
		}

		if(AllgemeineInfo[0] == null)

			AllgemeineInfo [0] = new Label();

		AllgemeineInfo [0].m_Pos = TorschauDialog.Positions[20];

		VersetzungsChange = (int)TorschauDialog.Positions [20].height;

		// Only indices 0 and 1 belong to this column; 2 and 3 are stacked separately from
		// Positions[31] with right alignment.
		for(int i = 0; i < 2; i++)
		{
			if(AllgemeineInfo[i] == null)

				AllgemeineInfo [i] = new Label();

			AllgemeineInfo[i].m_Fontgr = 20;

			AllgemeineInfo[i].m_Farbe = Enums.Farbe.grau;
			AllgemeineInfo[i].m_Alligment = TextAnchor.MiddleLeft;

			if(i>0)
			{
				AllgemeineInfo[i].m_Pos = AllgemeineInfo[i-1].m_Pos;

				AllgemeineInfo[i].m_Pos.yMin += (int)VersetzungsChange;

				AllgemeineInfo[i].m_Pos.yMax += (int)VersetzungsChange;
			}
		}

		if(AllgemeineInfo[2] == null)

			AllgemeineInfo [2] = new Label();

		AllgemeineInfo [2].m_Pos = TorschauDialog.Positions[31];

		VersetzungsChange = (int)TorschauDialog.Positions [31].height;

		for(int i = 2; i < 4; i++)
		{
			if(AllgemeineInfo[i] == null)

				AllgemeineInfo [i] = new Label();

			AllgemeineInfo[i].m_Fontgr = 20;

			AllgemeineInfo[i].m_Farbe = Enums.Farbe.grau;
			AllgemeineInfo[i].m_Alligment = TextAnchor.MiddleRight;

			if(i>2)
			{
				AllgemeineInfo[i].m_Pos = AllgemeineInfo[i-1].m_Pos;

				AllgemeineInfo[i].m_Pos.yMin += (int)VersetzungsChange;

				AllgemeineInfo[i].m_Pos.yMax += (int)VersetzungsChange;
			}
		}

		if(HeimToreInfo[0] == null)

			HeimToreInfo [0] = new ScrollLabel();

		HeimToreInfo [0].m_Pos = TorschauDialog.Positions[26];

		VersetzungsChange = (int)TorschauDialog.Positions [26].height;

		// With a single element the offset branch never runs, so the loop only applies font size
		// and colour.
		for(int i = 0; i < 1; i++)
		{
			if(HeimToreInfo[i] == null)

				HeimToreInfo [i] = new ScrollLabel();

			HeimToreInfo[i].m_Fontgr = 18;

			HeimToreInfo[i].m_Farbe = Enums.Farbe.grau;

			if(i>0)
			{
				HeimToreInfo[i].m_Pos = HeimToreInfo[i-1].m_Pos;

				HeimToreInfo[i].m_Pos.yMin +=  VersetzungsChange;

				HeimToreInfo[i].m_Pos.yMax +=  VersetzungsChange;
			}
		}


		if(GastToreInfo[0] == null)

			GastToreInfo[0] = new ScrollLabel();

		GastToreInfo[0].m_Pos = TorschauDialog.Positions[27];

		VersetzungsChange = (int)TorschauDialog.Positions[27].height;

		for(int i = 0; i < 1; i++)
		{
			if(GastToreInfo[i] == null)

				GastToreInfo[i] = new ScrollLabel();

			GastToreInfo[i].m_Fontgr = 18;

			GastToreInfo[i].m_Farbe = Enums.Farbe.grau;

			if(i>0)
			{
				GastToreInfo[i].m_Pos = GastToreInfo[i-1].m_Pos;

				GastToreInfo[i].m_Pos.yMin +=  VersetzungsChange;

				GastToreInfo[i].m_Pos.yMax +=  VersetzungsChange;
			}
		}

		if(weiterNachSpielLabel == null)
			weiterNachSpielLabel = new Label();
		weiterNachSpielLabel.m_Fontgr = 20;
		weiterNachSpielLabel.m_Farbe = Enums.Farbe.weiss;
		weiterNachSpielLabel.m_Alligment = TextAnchor.MiddleLeft;
		weiterNachSpielLabel.m_Pos = TorschauDialog.Positions[51];

		if(pauseNachSpielLabel == null)
			pauseNachSpielLabel = new Label();
		pauseNachSpielLabel.m_Fontgr = 20;
		pauseNachSpielLabel.m_Farbe = Enums.Farbe.weiss;
		pauseNachSpielLabel.m_Alligment = TextAnchor.MiddleLeft;
		pauseNachSpielLabel.m_Pos = TorschauDialog.Positions[52];

		if(weiterNachSpielButton == null)
			weiterNachSpielButton = new Bildbutton();
		weiterNachSpielButton.m_Pos = TorschauDialog.Positions[53];
		// Each button takes three images from the same token array, indices 0, 1 and 2, for
		// m_Bild, m_Bild_h and m_Bild_s.
		weiterNachSpielButton.m_Bild = GUI_Token_Elemente.instance.weiterButton[0];
		weiterNachSpielButton.m_Bild_h = GUI_Token_Elemente.instance.weiterButton[1];
		weiterNachSpielButton.m_Bild_s = GUI_Token_Elemente.instance.weiterButton[2];

		if(pauseNachSpielButton == null)
			pauseNachSpielButton = new Bildbutton();
		pauseNachSpielButton.m_Pos = TorschauDialog.Positions[54];
		pauseNachSpielButton.m_Bild = GUI_Token_Elemente.instance.pauseButton[0];
		pauseNachSpielButton.m_Bild_h = GUI_Token_Elemente.instance.pauseButton[1];
		pauseNachSpielButton.m_Bild_s = GUI_Token_Elemente.instance.pauseButton[2];

		// Texts are filled last because SetTexte writes into every label created above.
		SetTexte();
		

	}

	void SetTexte()
	{
		// Ueberschrift
		
		Headline.m_Text = Sprache.Text (989);
		Headline.m_Text = Headline.m_Text.ToUpper();

		// Info-Punkte
		
		KategorieInfo[0].m_Text = Sprache.Text (741);
		KategorieInfo[1].m_Text = Sprache.Text(965);
		KategorieInfo[2].m_Text = Sprache.Text(985);
		KategorieInfo[3].m_Text = Sprache.Text(986);
		KategorieInfo[4].m_Text = Sprache.Text(987);
		KategorieInfo[5].m_Text = Sprache.Text(988);
		KategorieInfo[6].m_Text = Sprache.Text(966);
		KategorieInfo[7].m_Text = Sprache.Text(793);
		KategorieInfo[8].m_Text = Sprache.Text(791);
		KategorieInfo[9].m_Text = Sprache.Text(792);
		KategorieInfo[10].m_Text = Sprache.Text(799);
		KategorieInfo[11].m_Text = Sprache.Text(967);
		KategorieInfo[12].m_Text = Sprache.Text(968);
		pauseNachSpielLabel.m_Text = Sprache.Text2(62);
		weiterNachSpielLabel.m_Text = Sprache.Text2(63);
		
		//InfoWerte
		
		Spiel letzerSpal = TorschauDialog.GetInstance().dasSpiel;
		
		// Without a played Spiel only row 0, the score, is refreshed; rows 1 to 12 keep whatever
		// text they last held.
		if(letzerSpal == null)
		{
			FuelleWertevonNextSpiel();
		}
		else
		{
		
			HeimInfo[0].m_Text = letzerSpal.m_HeimTore.ToString();
			GastInfo[0].m_Text = letzerSpal.m_GastTore.ToString();
	
			HeimInfo[1].m_Text = HeimStat.m_Torschuesse.ToString();
			GastInfo[1].m_Text = GastStat.m_Torschuesse.ToString();
	
			HeimInfo[2].m_Text = letzerSpal.GetBallbesitzProzent(true).ToString() + "%";
			GastInfo[2].m_Text = letzerSpal.GetBallbesitzProzent(false).ToString() + "%";
	
			int ring = (int)letzerSpal.m_spielart;
	
	
				int Total1, Total2;
				
					// Row 3 adds two chancenArt slots, so 4 in slot 2 and 1 in slot 16 shows 5;
					// rows 4 and 5 each show a single slot, 1 and 3.
					Total1 = HeimStat.chancenArt[2] + HeimStat.chancenArt[16];
					HeimInfo[3].m_Text = Total1.ToString();
					Total2 = GastStat.chancenArt[2] + GastStat.chancenArt[16];
					GastInfo[3].m_Text = Total2.ToString();
					
					HeimInfo[4].m_Text = (HeimStat.chancenArt[1]).ToString();
					GastInfo[4].m_Text = (GastStat.chancenArt[1]).ToString();
					
					HeimInfo[5].m_Text = (HeimStat.chancenArt[3]).ToString();
					GastInfo[5].m_Text = (GastStat.chancenArt[3]).ToString();
					
						
					HeimInfo[6].m_Text = HeimStat.Abseits.ToString();
					GastInfo[6].m_Text = GastStat.Abseits.ToString();
					
					HeimInfo[7].m_Text = HeimStat.m_Strafe[0].ToString();
					GastInfo[7].m_Text = GastStat.m_Strafe[0].ToString();
					
					HeimInfo[8].m_Text = HeimStat.m_Strafe[1].ToString();
					GastInfo[8].m_Text = GastStat.m_Strafe[1].ToString();
					
					HeimInfo[9].m_Text = HeimStat.m_Strafe[2].ToString();
					GastInfo[9].m_Text = GastStat.m_Strafe[2].ToString();
					
					// In demo mode the chance count comes from the Spiel's own counters instead of
					// the per-team statistics.
					if(Game.istDemo)
					{
						HeimInfo[10].m_Text = letzerSpal.m_HeimChancen.ToString();
						GastInfo[10].m_Text = letzerSpal.m_GastChancen.ToString();
					}
					else
					{
						HeimInfo[10].m_Text = HeimStat.m_Chancenanzahl.ToString();
						GastInfo[10].m_Text = GastStat.m_Chancenanzahl.ToString();
					}

					HeimInfo[11].m_Text = HeimStat.XGoalString;
					GastInfo[11].m_Text = GastStat.XGoalString;
					
					// The running distance string is followed by a space and language text 977.
					HeimInfo[12].m_Text = HeimStat.LaufLeistungString + " " + Sprache.Text(977);
					GastInfo[12].m_Text = GastStat.LaufLeistungString + " " + Sprache.Text(977);

		}


		//AllgemeineInfos
		AllgemeineInfo[0].m_Text = Sprache.Text(823);
		AllgemeineInfo[1].m_Text = Sprache.Text(797);

		// Without a Spiel the spectator value shows the fixed text 1.000.
		if(letzerSpal != null)
			AllgemeineInfo[2].m_Text = HF.FormatGTZ(letzerSpal.m_Zuschauer.ToString(),0,false);
		else AllgemeineInfo[2].m_Text = "1.000";
		
		// Tore
		
		HeimToreInfo[0].m_Text = Sprache.Text(976);
		GastToreInfo[0].m_Text = Sprache.Text(976);

		if(letzerSpal != null)
		{
			// Without MoM the label keeps its previous text.
			if(MoM != null)
				AllgemeineInfo[3].m_Text = MoM.GetNameGekuerzt(20, false);

			for(int i = 0; i< HeimStat.ToreSt.Count; i++)
			{
				HeimToreInfo[0].m_Text = HeimToreInfo[0].m_Text + "\n" + HeimStat.ToreSt[i].GetTorString(true);
			}

			for(int i = 0; i< GastStat.ToreSt.Count; i++)
			{
				GastToreInfo[0].m_Text = GastToreInfo[0].m_Text + "\n" + GastStat.ToreSt[i].GetTorString(true);
			}
		}
	}

	/// <summary>
	/// Fills only the score row from TorschauDialog's fixture: the cup match when Pokalspiel is
	/// set, otherwise the league match. If the chosen fixture is null nothing changes, and with
	/// Pokalspiel set a null cup match does not fall back to the league match.
	/// </summary>
	public void FuelleWertevonNextSpiel()
	{
		if(TorschauDialog.GetInstance().Pokalspiel)
		{
			if(TorschauDialog.GetInstance().pPokalSpiel != null)
			{
				HeimInfo[0].m_Text = TorschauDialog.GetInstance().pPokalSpiel.m_HeimTore.ToString();
				GastInfo[0].m_Text = TorschauDialog.GetInstance().pPokalSpiel.m_AuswTore.ToString();
			}
	
		}
		else if(TorschauDialog.GetInstance().pLigaSpiel != null)
		{
			HeimInfo[0].m_Text = TorschauDialog.GetInstance().pLigaSpiel.m_HeimTore.ToString();
			GastInfo[0].m_Text = TorschauDialog.GetInstance().pLigaSpiel.m_AuswTore.ToString();
		}
	}

	/// <summary>
	/// Rebuilds layout and texts through SetSchirm on every call, then draws; it always returns
	/// false.
	/// </summary>
	public override bool Paint()

	{
		SetSchirm();

		PaintMainScreen();
		
		return false;

	}

	public void PaintMainScreen()

	{

		// Backgrounds are drawn first so that the labels and crests painted after them appear on
		// top.
		GUI.DrawTexture(TorschauDialog.Positions[11], GUI_Token_Elemente.instance.BackgroundsTorschau[1]);

		GUI.DrawTexture(TorschauDialog.Positions[12], GUI_Token_Elemente.instance.BackgroundsTorschau[2]);

		GUI.DrawTexture(TorschauDialog.Positions[13], GUI_Token_Elemente.instance.BackgroundsTorschau[2]);

		GUI.DrawTexture(TorschauDialog.Positions[22], GUI_Token_Elemente.instance.BackgroundsTorschau[5]);

		GUI.DrawTexture(TorschauDialog.Positions[23], GUI_Token_Elemente.instance.BackgroundsTorschau[5]);
		

		Headline.Paint();

		// Crests are optional and are left out when TorschauDialog has none.
		if(TorschauDialog.instance.HeimWappen != null)
			GUI.DrawTexture(TorschauDialog.Positions[9], TorschauDialog.instance.HeimWappen);

		if(TorschauDialog.instance.AuswWappen != null)
			GUI.DrawTexture(TorschauDialog.Positions[10], TorschauDialog.instance.AuswWappen);

		PaintInfoSchirm();
			

	}
	
	void PaintNachSpielModusButtons()
	{
		pauseNachSpielLabel.Paint();
		weiterNachSpielLabel.Paint();

		if(pauseNachSpielButton.Paint())
		{
			pauseNachSpielButton.m_selektiert = true;
			weiterNachSpielButton.m_selektiert = false;
			Main.instance.GetSpielewelt().weltKalender.weekStateMachine.durchlaufStopPlanen();
		}
		else if(weiterNachSpielButton.Paint())
		{
			pauseNachSpielButton.m_selektiert = false;
			weiterNachSpielButton.m_selektiert = true;
			Main.instance.GetSpielewelt().weltKalender.weekStateMachine.durchlaufStopZuruecknehmen();
		}
	}

	/// <summary>
	/// Loop bounds match the array sizes, so every element must already exist; Paint ensures this
	/// by running SetSchirm first.
	/// </summary>
	void PaintInfoSchirm()
	{
		for(int i = 0; i < 13; i++)

		{
			KategorieInfo[i].Paint();
		}

		for(int i = 0; i < 13; i++)

		{
			HeimInfo[i].Paint();
		}

		for(int i = 0; i < 13; i++)

		{
			GastInfo[i].Paint();
		}

		for(int i = 0; i < 4; i++)

		{
			AllgemeineInfo[i].Paint();
		}

		for(int i = 0; i < 1; i++)

		{
			HeimToreInfo[i].Paint();
		}

		for(int i = 0; i < 1; i++)

		{
			GastToreInfo[i].Paint();
		}


	}

	

	public override void KlickEvent(int welches)

	{

		switch(welches)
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


	//------------------------------------ EVENTS -------------------------------------



	public  void CheckInEvents()
	{
		// RePaint is static and goes through GetInstance, so it rebuilds the dialog if Nullstellen
		// has cleared it.
		EventManager.RePaint += new EventManager.RePaintDel(RePaint);
	}

	void CheckOutEvents()
	{
		
		EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
	}
	
	/// <summary>
	/// Event handler that refreshes the texts of the existing dialog, or creates the dialog if none
	/// exists.
	/// </summary>
	public static void RePaint()
	{
		GetInstance();
	}


}
