/*
 * Fills and draws the office view of the current player's club contract. SetSchirm loads layout
 * rectangles from a CSV file, InitButtons builds labels and buttons at those rectangles, and
 * SetTexte reads the contract from the player's negotiations and writes the texts, crest and
 * extension state into them. Paint draws the folder background, crest, labels and buttons on each
 * pass Grafik_Buero makes, and turns clicks into KlickEvent codes. The single instance is reached
 * through GetInstance, and Grafik_Buero both paints it and asks it to refresh its texts. SetTexte
 * keeps no contract of its own; it only copies values for display.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 * Nutzerführungsklasse für den Spielervereinsvertrag im Büro
 * 
 * Diese Klasse überwacht und verändert die Darstellung des Spielervereinsvertrag im Büro
 * 
 * In dieser Klasse passieren keine Vertrackgsberechnungen sondern es werden nur die Werte des aktuellen Vertrags dargestellt.
 * 
 * 
 */
public class Buero_Vereinsvertrag : Schirm
{
	//Singletonboilerplate
	private static Buero_Vereinsvertrag instance;

	/// <summary>
	/// Office graphics singleton; its PopUpBlocker gates both drawing and clicks on this screen.
	/// </summary>
	private Grafik_Buero grafik;

	//Buttons
	private Bildbutton beendenButton;
	
	//Auflistung der LabelTexte
	private Label UeberschriftLabel;
	private Label SpielernamensLabel;
	private Label VereinsnamensLabel;
	/// <summary>
	/// The heading column and the value column are filled row by row in parallel, so each heading
	/// row needs a matching value row, possibly empty, to stay aligned.
	/// </summary>
	private Label VertragsKonditionenUeberschriftLabel;
	private Label VertragsKonditionenWertLabel;
	private Label UnterschriftenLabel;
	/// <summary>
	/// Crest texture, replaced only when a valid contract is shown; otherwise the previous texture
	/// stays.
	/// </summary>
	public Texture2D m_Wappen;
	public Texture2D m_Stempel;

	private Toggle leihToggle;
	
	/// <summary>
	/// Set by SetTexte; true means the next-season contract is displayed, which also blocks the
	/// extension in KlickEvent.
	/// </summary>
	private bool m_naechsteSaison;
	
	private Button verlaengerungsButton;
	
	/// <summary>
	/// Set true only when the shown contract has the player extension option and is the current
	/// one; Paint needs it to show the extension button.
	/// </summary>
	private bool verlaengerungsOption;
	
	/// <summary>
	/// Remaining seasons of the last valid contract shown; Paint offers the extension only when
	/// this is 1.
	/// </summary>
	private int restlaufzeit;
	/// <summary>
	/// Creates the instance on the first call and runs SetSchirm once, so positions, controls and
	/// texts exist before the first Paint. The instance is stored before SetSchirm because the
	/// static LoadPositons writes through it.
	/// </summary>
	public static Buero_Vereinsvertrag GetInstance()
	{
		if (instance == null)
		{
			instance = new Buero_Vereinsvertrag();
            instance.SetSchirm();
			}
		return instance;
	}
	
	/// <summary>
	/// Order matters: positions must be loaded before InitButtons reads Positions[1..11], and the
	/// labels must exist before SetTexte writes into them. SetTexte runs with its default, so the
	/// current-season contract is shown.
	/// </summary>
	public void SetSchirm()
	{
		if (guiToken == null)
		{
			guiToken = GUI_Token.instance;
		}

		if (grafik == null)
		{
			grafik = Grafik_Buero.GetInstance();
		}

		LoadPositons();
		InitButtons();
		SetTexte();
	}
		
	/// <summary>
	/// Creates controls only if they are missing, but reassigns their style and rectangles on every
	/// call, so it can be rerun; the extension button is rebuilt every time. The layout must hold
	/// at least twelve rectangles, because indices up to 11 are read.
	/// </summary>
	private void InitButtons()
	{
		if (guiToken == null)
		{
			guiToken = GUI_Token.instance;
		}

        if (beendenButton == null)
        {
            beendenButton = new Bildbutton();
        }
        beendenButton.m_Pos = this.Positions[1];
        beendenButton.m_Bild = guiToken.Icon[6];
        beendenButton.m_Bild_h = guiToken.Icon_hover[6];
		
		
		if (UeberschriftLabel == null)
		{
			UeberschriftLabel = new Label();
		}
		UeberschriftLabel.m_FontStyle = FontStyle.Bold;
		UeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		UeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;
		UeberschriftLabel.m_Fontgr = 36;
		UeberschriftLabel.m_Pos = this.Positions[2];
		
		if (SpielernamensLabel == null)
		{
			SpielernamensLabel = new Label();
		}
		SpielernamensLabel.m_FontStyle = FontStyle.Bold;
		SpielernamensLabel.m_Farbe = Enums.Farbe.schwarz;

		SpielernamensLabel.m_Alligment = TextAnchor.UpperLeft;
		SpielernamensLabel.m_Fontgr = 21;
		SpielernamensLabel.m_Pos = this.Positions[3];
		
		if (VereinsnamensLabel == null)
		{
			VereinsnamensLabel = new Label();
		}
		VereinsnamensLabel.m_FontStyle = FontStyle.Bold;
		VereinsnamensLabel.m_Farbe = Enums.Farbe.schwarz;
		VereinsnamensLabel.m_Alligment = TextAnchor.LowerRight;
		VereinsnamensLabel.m_Fontgr = 21;
		VereinsnamensLabel.m_Pos = this.Positions[7];
		
		if (VertragsKonditionenUeberschriftLabel == null)
		{
			VertragsKonditionenUeberschriftLabel = new Label();
		}
		VertragsKonditionenUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		VertragsKonditionenUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		VertragsKonditionenUeberschriftLabel.m_Alligment = TextAnchor.MiddleLeft;

        VertragsKonditionenUeberschriftLabel.m_Fontgr = 18;
		VertragsKonditionenUeberschriftLabel.m_Pos = this.Positions[4];
		
		
		if (VertragsKonditionenWertLabel == null)
		{
			VertragsKonditionenWertLabel = new Label();
		}
		VertragsKonditionenWertLabel.m_FontStyle = FontStyle.Bold;
		VertragsKonditionenWertLabel.m_Farbe = Enums.Farbe.schwarz;
		VertragsKonditionenWertLabel.m_Alligment = TextAnchor.MiddleLeft;
		VertragsKonditionenWertLabel.m_Fontgr = 18;
		VertragsKonditionenWertLabel.m_Pos = this.Positions[5];
		
		
		if (UnterschriftenLabel == null)
		{
			UnterschriftenLabel = new Label();
		}
		UnterschriftenLabel.m_FontStyle = FontStyle.Bold;
		UnterschriftenLabel.m_Farbe = Enums.Farbe.schwarz;
		UnterschriftenLabel.m_Alligment = TextAnchor.MiddleCenter;
		UnterschriftenLabel.m_Fontgr = 18;
		UnterschriftenLabel.m_Pos = this.Positions[6];
		
		if (leihToggle == null)
		{
			leihToggle = new Toggle();
		}

		leihToggle.m_Pos = Positions[10];
		verlaengerungsButton = new Button();
		verlaengerungsButton.m_Text = Sprache.Text2(121);
		verlaengerungsButton.m_Ebene = 1;
		verlaengerungsButton.m_Pos = Positions[11];
		verlaengerungsButton.m_Typ = 1;
	}

	/// <summary>
	/// Rebuilds every text from scratch: the two condition labels and the signature are cleared
	/// first, then filled only when the chosen contract exists and is valid. Passing true shows the
	/// next-season contract instead of the current one and keeps the extension option off.
	/// </summary>
	public void SetTexte(bool naechsteSaison = false)
	{
		m_naechsteSaison = naechsteSaison;

		if (m_naechsteSaison)
		{
			UeberschriftLabel.m_Text = Sprache.Text2(116);
		}
		else
		{
			UeberschriftLabel.m_Text = Sprache.Text(451);
		}
		
		Nutzer n = Game.getcurrentPlayer();
		SpielernamensLabel.m_Text = n.GetNamen();
		VertragsKonditionenUeberschriftLabel.m_Text = "";
		VertragsKonditionenWertLabel.m_Text = "";
		UnterschriftenLabel.m_Text = "";
        bool istVerliehen = n.istVerliehen;
		// Fetched first as the current contract and replaced when next season is requested; a null
		// result leaves the condition labels empty and keeps the crest and club name from the
		// previous call.
		Vereinsvertrag v = (Vereinsvertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
		if (m_naechsteSaison)
		{
			v = (Vereinsvertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.nextVereinsvertrag);
		}
		if (v != null)
		{
			if (v.istGueltig())
			{
				bool illuminati = false;
                m_Wappen = Wappen_Token.GetVereinswappen(v.m_Verein, ref illuminati);
                VereinsnamensLabel.m_Text = v.m_Verein.GetNamen();
				// A loan only matters for the current contract: the name of the club the player
				// actually plays for is appended on a second line.
				if (!m_naechsteSaison && n.istVerliehen)
				{
					VereinsnamensLabel.m_Text += "\n" + Sprache.Text2(117) + " " + n.m_SpielVerein.GetNamen();
				}

				UnterschriftenLabel.m_Text = v.m_Verein.m_manager.GetNamen();
				
				//Laufzeit
				VertragsKonditionenUeberschriftLabel.m_Text = Sprache.Text(340) + ":\n";
				// Text(755) is used for exactly one season and Text(1780) otherwise; e.g. a term
				// of 1 gives "1 " plus Text(755), and a term of 3 gives "3 " plus Text(1780).
				int laufzeit = v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit);
				if (laufzeit == 1)
				{
					VertragsKonditionenWertLabel.m_Text = laufzeit + " " + Sprache.Text(755) + "\n";
				}
				else
				{
					VertragsKonditionenWertLabel.m_Text = laufzeit + " " + Sprache.Text(1780) + "\n";
				}
				
				
				//Restlaufzeit
				restlaufzeit = v.m_RestLaufzeitSaisons;
				// The remaining term is listed only when it differs from the full term. For 0,
				// both columns get an empty line so later rows stay aligned. E.g. term 3,
				// remaining 1 adds a heading row and "1 " plus Text(755).
				if (restlaufzeit != laufzeit)
				{
					if (restlaufzeit == 1)
					{
						VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1481) + ":\n";
						VertragsKonditionenWertLabel.m_Text += restlaufzeit + " " + Sprache.Text(755) + "\n";
					}
					else if (restlaufzeit == 0)
					{
						VertragsKonditionenUeberschriftLabel.m_Text += "\n";
						VertragsKonditionenWertLabel.m_Text += "\n";
					}
					else
					{
						VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1481) + ":\n";
						VertragsKonditionenWertLabel.m_Text += restlaufzeit + " " + Sprache.Text(1780) + "\n";
					}
				}
				
				//Vereinbarung spielfrei
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1787) + ":\n";
				string spielfreiWert = Sprache.Text(260)+"\n";
				// Any value other than 0 or 1 keeps the preset Text(260).
				switch(v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine))
				{
					case 0:
						spielfreiWert = Sprache.Text(260) + "\n";
						break;
					case 1:
						spielfreiWert = Sprache.Text(1781) + "\n";
						break;
					default:
						break;
				}
				VertragsKonditionenWertLabel.m_Text += spielfreiWert;
				
				//Festgehalt und Vertragsgesamtsumme
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1768) + ":\n";
				VertragsKonditionenWertLabel.m_Text += HF.FormatGTZ(v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme),0, false) + " €\n";
				// The yearly sum is twelve monthly payments, e.g. 5000 per month gives 60000; it
				// is used only for the release level below.
				int jahresSumme = v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * 12;

				//Handgeld
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1769) + ":\n";
				int handgeld = v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld);
				if (handgeld == 0)
				{
					VertragsKonditionenWertLabel.m_Text += Sprache.Text(1772) + "\n";
				}
				else
				{
					VertragsKonditionenWertLabel.m_Text += HF.FormatGTZ(handgeld,0, false) + " €\n";
				}

				//Verlängerungsoption
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1789) + ":\n";
				int verlOption = v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.verlOptSpieler);
				// Values other than 0 and 1 leave verlaengerungsOption as the previous call set
				// it.
				if (verlOption == 0)
				{
					VertragsKonditionenWertLabel.m_Text += Sprache.Text(1785) + "\n";
					verlaengerungsOption = false;
				}
				else if(verlOption == 1)
				{
					VertragsKonditionenWertLabel.m_Text += Sprache.Text(1786) + "\n";
					// A next-season contract cannot be extended from here, so the option is shown
					// but not enabled.
					if (m_naechsteSaison)
					{
						verlaengerungsOption = false;
					}
					else
					{
						verlaengerungsOption = true;
					}
				}

				//Freigabestufe
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1790) + ":\n";
				int freigabeStufe = v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.freigabeStufe);
				if (freigabeStufe == 0)
				{
					VertragsKonditionenWertLabel.m_Text += Sprache.Text(1798) + "\n";
				}
				else
				{
					// The release amount is the level times the yearly sum: level 2 with 5000 per
					// month gives 2 * 60000 = 120000.
					freigabeStufe = jahresSumme * freigabeStufe;
					VertragsKonditionenWertLabel.m_Text += HF.FormatGTZ(freigabeStufe,0, false) + " €\n";
				}

				// Two blank lines in both columns separate the groups while keeping the rows
				// paired.
				VertragsKonditionenUeberschriftLabel.m_Text += "\n\n";
				VertragsKonditionenWertLabel.m_Text += "\n\n";
				//Auszeichnungen
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1791) + ":\n\n";
				VertragsKonditionenWertLabel.m_Text += "\n\n";
				
				
				//Siegprämie
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1791) + ":\n";
				int sondpraem = v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.spielPraemie);
				VertragsKonditionenWertLabel.m_Text += HF.FormatGTZ(sondpraem,0, false) + " €";
				// For a loaned player the halved bonus follows in brackets, e.g. 1000 is shown as
				// "1000 €  (500 €)".
				if (istVerliehen)
				{
					sondpraem = (int)Mathf.Round(sondpraem / 2);
					VertragsKonditionenWertLabel.m_Text += "  (" + HF.FormatGTZ(sondpraem,0, false) + " €)";
				}
				VertragsKonditionenWertLabel.m_Text += "\n";
				
				//Punktprämie
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1792) + ":\n";
				sondpraem = v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.punktPraemie);
				VertragsKonditionenWertLabel.m_Text += HF.FormatGTZ(sondpraem,0, false) + " €";
				if (istVerliehen)
				{
					sondpraem = (int)Mathf.Round(sondpraem / 2);
					VertragsKonditionenWertLabel.m_Text += "  (" + HF.FormatGTZ(sondpraem,0, false) + " €)";
				}
				VertragsKonditionenWertLabel.m_Text += "\n";
				
				//Torprämie
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1793) + ":\n";
				sondpraem = v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.torPraemie);
				VertragsKonditionenWertLabel.m_Text += HF.FormatGTZ(sondpraem,0, false) + " €";
				if (istVerliehen)
				{
					sondpraem = (int)Mathf.Round(sondpraem / 2);
					VertragsKonditionenWertLabel.m_Text += "  (" + HF.FormatGTZ(sondpraem,0, false) + " €)";
				}
				VertragsKonditionenWertLabel.m_Text += "\n";

				VertragsKonditionenUeberschriftLabel.m_Text += "\n\n";
				VertragsKonditionenWertLabel.m_Text += "\n\n";
				//Titel
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1794) + ":\n\n";
				VertragsKonditionenWertLabel.m_Text += "\n\n";
				
				
				//Pokalsieg
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(869) + ":\n";
				sondpraem = v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kontPokPraem);
				VertragsKonditionenWertLabel.m_Text += HF.FormatGTZ(sondpraem,0, false) + " €";
				// For title bonuses, a loan adds the note Text2(119) instead of a halved amount.
				if (istVerliehen)
				{
					VertragsKonditionenWertLabel.m_Text += " (" + Sprache.Text2(119) + ")";
				}
				VertragsKonditionenWertLabel.m_Text += "\n";
				
				//Aufstieg
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1795) + ":\n";
				sondpraem = v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.aufstiegPraem);
				VertragsKonditionenWertLabel.m_Text += HF.FormatGTZ(sondpraem,0, false) + " €";
				if (istVerliehen)
				{
					VertragsKonditionenWertLabel.m_Text += " (" + Sprache.Text2(119) + ")";
				}
				VertragsKonditionenWertLabel.m_Text += "\n";
				
				//Meistertitel
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1796) + ":\n";
				sondpraem = v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem);
				VertragsKonditionenWertLabel.m_Text += HF.FormatGTZ(sondpraem,0, false) + " €";
				if (istVerliehen)
				{
					VertragsKonditionenWertLabel.m_Text += " (" + Sprache.Text2(119) + ")";
				}
				VertragsKonditionenWertLabel.m_Text += "\n";
				
				//Sonstige Meisterschaften
				VertragsKonditionenUeberschriftLabel.m_Text += Sprache.Text(1797) + ":\n";
				sondpraem = v.getIntWertVonFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem);
				VertragsKonditionenWertLabel.m_Text += HF.FormatGTZ(sondpraem,0, false) + " €";
				if (istVerliehen)
				{
					VertragsKonditionenWertLabel.m_Text += " (" + Sprache.Text2(119) + ")";
				}
				VertragsKonditionenWertLabel.m_Text += "\n";
			}
			else
			{
				// For an invalid contract, a single note replaces the whole condition table.
				VertragsKonditionenUeberschriftLabel.m_Text = Sprache.Text2(120);
				VertragsKonditionenWertLabel.m_Text = "";
			}
		}

		//Leihstatus
		if (n.leiheErwuenscht == 1)
		{
			// A loan wish of 1 turns the toggle on and 0 turns it off; any other value leaves it
			// as it was.
			leihToggle.m_On_Off = true;
		}
		else if (n.leiheErwuenscht == 0)
		{
			leihToggle.m_On_Off = false;

		}
		
		
	}
		
	/// <summary>
	/// Draws nothing while the office popup blocker is active. Positions[0] holds the contract
	/// folder and Positions[8] the crest; the labels follow, then the buttons, so the buttons lie
	/// on top.
	/// </summary>
	public void Paint()
	{
		Nutzer n = Game.getcurrentPlayer();
        //Erst wenn die PopUpBlockade nicht aktiv ist:
        if (grafik.PopUpBlocker()) { return; }

        //Bühne vorbereiten
        GUI.DrawTexture(Positions[0],guiToken.m_Vertragsmappe);
		
		//Wappen da setzen
		if (m_Wappen != null)
		{
			GUI.DrawTexture(Positions[8], m_Wappen);
		}
		

		
		//Und alle Texte darstellen
		VereinsnamensLabel.Paint();
		UeberschriftLabel.Paint();
		SpielernamensLabel.Paint();
		VertragsKonditionenUeberschriftLabel.Paint();
		VertragsKonditionenWertLabel.Paint();
		UnterschriftenLabel.Paint();



        //Buttons einpacken die unabhängig von Fokus gebraucht werden
        if (beendenButton.Paint())
        {
            // Code 1 closes the screen.
            KlickEvent(1);
        }

		// The extension is offered only to a player who is not on loan, whose current contract has
		// the option, and who has exactly one season left.
		if (!n.istVerliehen)
		{
			if (verlaengerungsOption)
			{
				//Wir können verlängern
				if (restlaufzeit == 1)
				{
					//Vertrag läuft noch genau ein Jahr
					if (verlaengerungsButton.Paint())
					{
						KlickEvent(2);
					}
				}
			}
		}
	}
		
	/// <summary>
	/// Ignores clicks while the office popup blocker is up or the general popup screen is open. The
	/// player number is 1-based, hence the minus one.
	/// </summary>
	private void KlickEvent(int welches)
	{
        if (grafik.PopUpBlocker() || Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Allgemein) { return; }

        Nutzer n = Game.nutzer[Game.currentPlayer - 1];

		switch (welches)
		{
			case 0:
				//Vertrag neu darstellen
				SetTexte();
				break;
			
			// Closing sets the office area to Nichts and repaints, then releases main-screen input
			// and the popup state so other screens react again.
			case 1:
				//Den Schirm schließen
				Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
				Grafik_Buero.instance.RePaint();
				
				//Auch anderen Bildschirme wieder freigeben
				Main_Grafik.BlockMainScreenInput = false;
				Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
				
				break;
			
			// Extends the current contract through verlaengern; in the next-season view verl is
			// set to null, so nothing happens.
			case 2:
				//Verlängern des Vertrag um ein Jahr. Es wird bei den alten Bedingungen bleiben.
				Vereinsvertrag verl = (Vereinsvertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
				if (m_naechsteSaison)
				{
					verl = null;
				}
				if (verl != null)
				{
					verl.verlaengern(n);

					//Im Wechselfenster zur nächsten Saison die Vereinsangebote zurücksetzen
					if (Main.instance.GetSpielewelt().weltKalender
						    .getWechselfenster() == Enums.Wechselfenster.naechsteSaison)
					{
						// During the transfer window to next season, pending club offers are reset
						// and workspace visibility is checked again.
						n.m_Verhandlungen.vereinsAngeboteZuruecksetzen();
						WorkSpaceVisibilityController.getInstance().CheckVisibility(false);
	                }
					
					//Und Anzeige aktualsieren
					InitButtons();
					SetTexte();
				}
				break;

			default:
				break;
		}
    }

    /// <summary>
    /// Replaced as a whole by LoadPositons; the one-element start value only lasts until then.
    /// </summary>
    public Rect[] Positions = new Rect[1];

	/// <summary>
	/// Static, but it writes into instance, so it works only after GetInstance has stored the
	/// instance. The path is relative to the application's data folder.
	/// </summary>
	public static void LoadPositons()
	{
		instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/PlayerContract.csv");
	}
}
