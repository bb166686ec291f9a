/*
 * Drives the office screen where the current player reviews staff applicants in four categories
 * and manages the four employed roles. SetSchirm and InitButtons build the layout once from
 * rectangles read from a CSV file. SetTexte copies the player's active offers and current staff
 * into fixed card slots, and Paint draws them on each paint pass and turns clicks into numeric
 * codes that KlickEvent handles. Consultant applicants open a separate negotiation screen, while
 * the other three categories, dismissals and extensions go through the shared general popup. Those
 * popups set mode flags, which the static RePaintEbene handler registered on EventManager checks
 * in order to act on a confirm.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Used as one shared instance created by GetInstance; the static event handler and LoadPositons
/// both reach their state through that instance.
/// </summary>
public class Buero_BeraterAngebote : Schirm
{
	/// <summary>
	/// Replaced wholesale by LoadPositons. The code reads indices 0 through 23, so the layout file
	/// must yield at least 24 rectangles. Indices 1 and 2 are the first left and right applicant
	/// slots, 6, 7, 10 and 11 the employee cards, 12 to 14 the category tags, and 22 and 23 the two
	/// button rows.
	/// </summary>
	public UnityEngine.Rect[] Positions = new UnityEngine.Rect[1];
	/// <summary>
	/// Set only by GetInstance. RePaintEbene and LoadPositons are static and read it directly, so
	/// neither may run before GetInstance has assigned it.
	/// </summary>
	private static Buero_BeraterAngebote instance;
	private Button beendenButton;
	/// <summary>
	/// Card slot index of the last clicked applicant on the active page. It doubles as the
	/// negotiation or offer index passed back to the getter calls, because SetTexte fills slot j
	/// from offer j.
	/// </summary>
	private int selectedBewerber;
	private int selectedBerater;
	private BeraterVisitenkarte angestellterBeraterKarte;
	private BeraterVisitenkarte angestellertFitnessTrainerKarte;
	private BeraterVisitenkarte angestellterPhysioKarte;
	private BeraterVisitenkarte angestellertPersonalCoachKarte;
	/// <summary>
	/// Six slots per category, filled by index from the matching offer list; offers past the sixth
	/// are not shown.
	/// </summary>
	private BeraterVisitenkarte[] beraterKarten = new BeraterVisitenkarte[6];
	private BeraterVisitenkarte[] FitnessTrainerKarten = new BeraterVisitenkarte[6];
	private BeraterVisitenkarte[] personalCoachKarten = new BeraterVisitenkarte[6];
	private BeraterVisitenkarte[] physioKarten = new BeraterVisitenkarte[6];
	private Grafik_Buero grafik;
	private BeraterVerhandlungsSchirm beraterVerhandlungsSchirm;
	/// <summary>
	/// True while the consultant negotiation screen is open. Paint then draws only that screen
	/// until the screen reports an end state.
	/// </summary>
	private bool verhandlungAktiv = false;
	/// <summary>
	/// Which applicant category Paint lists. It changes only through KlickEvent codes 3 to 6, and
	/// SetSchirm resets it to consultants.
	/// </summary>
	private Buero_BeraterAngebote.Seite anzeigeSeite;
	/// <summary>
	/// Which employee card was last clicked. Any value above nichts makes Paint show the dismiss
	/// and extend buttons, and it selects the highlight drawn behind that card.
	/// </summary>
	private Buero_BeraterAngebote.WahlTyp beraterWahl = Buero_BeraterAngebote.WahlTyp.nichts;
	public Button_Menue beraterFunktionenButtons;
	public Button_Menue beraterKategorieButtons;
	private Label teamUeberschriftLabel;
	private Label bewerbungUeberschriftLabel;
	/// <summary>
	/// Set by the dismiss and extend prompts; RePaintEbene acts on the popup confirm only while
	/// this is true.
	/// </summary>
	private bool kuendigungsModus = false;
	/// <summary>
	/// Separates an extension prompt from a dismissal prompt while kuendigungsModus is set.
	/// </summary>
	private bool verlModus = false;
	/// <summary>
	/// Set when a hire popup for a fitness trainer, personal coach or physio applicant is shown.
	/// RePaintEbene clears it once the popup is confirmed or closed.
	/// </summary>
	private bool einstellModus = false;
	private Label beraterTagLabel;
	private Label fitnessTagLabel;
	private Label personalTagLabel;
	private Label physioTagLabel;
	
	/// <summary>
	/// Creates the singleton on first use. The field is assigned before SetSchirm runs because
	/// SetSchirm calls the static LoadPositons, which writes into instance.Positions. Subscribing
	/// to the repaint event comes last, so RePaintEbene cannot run against a screen that is not yet
	/// built.
	/// </summary>
	public static Buero_BeraterAngebote GetInstance()
	{
		if (Buero_BeraterAngebote.instance == null)
		{
			Buero_BeraterAngebote.instance = new Buero_BeraterAngebote();
			Buero_BeraterAngebote.instance.SetSchirm();
			Buero_BeraterAngebote.instance.CheckInEvents();
		}
		return Buero_BeraterAngebote.instance;
	}

	/// <summary>
	/// Loads the layout, configures both horizontal button rows, then builds the cards and labels.
	/// Menus that already exist are reused and only laid out again, so a repeated call keeps their
	/// selection; a negative selection is set back to 0. The category row shows its selector and
	/// the function row does not. The page always starts on consultants.
	/// </summary>
	public void SetSchirm()
	{
		Buero_BeraterAngebote.LoadPositons();
		// guiToken and grafik are fetched lazily here and again in InitButtons and Paint, so each
		// entry path can run first.
		bool tokenFehlt = this.guiToken == null;
		if (tokenFehlt)
		{
			this.guiToken = GUI_Token.instance;
		}
		bool grafikFehlt = this.grafik == null;
		if (grafikFehlt)
		{
			this.grafik = Grafik_Buero.GetInstance();
		}
		bool funktionenFehlen = this.beraterFunktionenButtons == null;
		if (funktionenFehlen)
		{
			// Two function buttons and four category buttons. SetTexte later writes captions to
			// button[0] and button[1] of the function row and button[0] to button[3] of the
			// category row, so these counts must stay in step with it.
			this.beraterFunktionenButtons = new Button_Menue(2, false);
			this.beraterFunktionenButtons.m_AnzahlButtons = 2;
		}
		this.beraterFunktionenButtons.m_Startpos = this.Positions[23];
		this.beraterFunktionenButtons.m_ButtonTyp = 27;
		this.beraterFunktionenButtons.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		// Spacing is the button width plus 4 pixels, so a button 200 pixels wide is placed every
		// 204 pixels.
		this.beraterFunktionenButtons.m_Abstand = (int)this.Positions[23].width;
		this.beraterFunktionenButtons.m_Abstand += 4;
		this.beraterFunktionenButtons.m_Fontgr = 18;
		this.beraterFunktionenButtons.StartB();
		bool keineFunktionGewaehlt = this.beraterFunktionenButtons.m_Sel < 0;
		if (keineFunktionGewaehlt)
		{
			this.beraterFunktionenButtons.m_Sel = 0;
		}
		this.beraterFunktionenButtons.m_Selector = false;
		bool kategorienFehlen = this.beraterKategorieButtons == null;
		if (kategorienFehlen)
		{
			this.beraterKategorieButtons = new Button_Menue(4, false);
			this.beraterKategorieButtons.m_AnzahlButtons = 4;
		}
		this.beraterKategorieButtons.m_Startpos = this.Positions[22];
		this.beraterKategorieButtons.m_ButtonTyp = 27;
		this.beraterKategorieButtons.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		this.beraterKategorieButtons.m_Abstand = (int)this.Positions[22].width;
		this.beraterKategorieButtons.m_Abstand += 4;
		this.beraterKategorieButtons.m_Fontgr = 18;
		this.beraterKategorieButtons.StartB();
		bool keineKategorieGewaehlt = this.beraterKategorieButtons.m_Sel < 0;
		if (keineKategorieGewaehlt)
		{
			this.beraterKategorieButtons.m_Sel = 0;
		}
		this.beraterKategorieButtons.m_Selector = true;
		this.anzeigeSeite = Buero_BeraterAngebote.Seite.Berater;
		this.InitButtons();
	}

	/// <summary>
	/// Creates every card and label from Positions and then fills them through SetTexte. Each call
	/// throws away the card objects made by any earlier call.
	/// </summary>
	private void InitButtons()
	{
		bool tokenFehlt = this.guiToken == null;
		if (tokenFehlt)
		{
			this.guiToken = GUI_Token.instance;
		}
		// The close button raises code 2 from Paint.
		this.beendenButton = new Button();
		this.beendenButton.m_Pos = this.Positions[3];
		this.beendenButton.m_Ebene = 1;
		this.beendenButton.m_Typ = 28;
		Rect posLinks = this.Positions[1];
		Rect posRechts = this.Positions[2];
		int kartenHoehe = (int)this.Positions[1].height;
		// Row pitch is 1.2 card heights, truncated to int: a card 100 pixels high gives 120, which
		// leaves a 20-pixel gap between rows.
		int zeilenAbstand = (int)((double)kartenHoehe * 1.2);
		// Employee cards have one fixed position per role. They are created even for vacant roles,
		// so Paint can check the role without a null card.
		this.angestellterBeraterKarte = new BeraterVisitenkarte(0);
		this.angestellterBeraterKarte.m_Pos = this.Positions[6];
		this.angestellertFitnessTrainerKarte = new BeraterVisitenkarte(0);
		this.angestellertFitnessTrainerKarte.m_Pos = this.Positions[7];
		this.angestellertPersonalCoachKarte = new BeraterVisitenkarte(0);
		this.angestellertPersonalCoachKarte.m_Pos = this.Positions[10];
		this.angestellterPhysioKarte = new BeraterVisitenkarte(0);
		this.angestellterPhysioKarte.m_Pos = this.Positions[11];
		this.teamUeberschriftLabel = new Label();
		this.teamUeberschriftLabel.m_Text = Sprache.Text(371);
		this.teamUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		this.teamUeberschriftLabel.m_Fontgr = 28;
		this.teamUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		this.teamUeberschriftLabel.m_Pos = this.Positions[20];
		this.bewerbungUeberschriftLabel = new Label();
		this.bewerbungUeberschriftLabel.m_Text = Sprache.Text(372);
		this.bewerbungUeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
		this.bewerbungUeberschriftLabel.m_Fontgr = 28;
		this.bewerbungUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		this.bewerbungUeberschriftLabel.m_Pos = this.Positions[21];
		for (int i = 0; i < 6; i++)
		{
			this.beraterKarten[i] = new BeraterVisitenkarte(0);
			this.FitnessTrainerKarten[i] = new BeraterVisitenkarte(0);
			this.personalCoachKarten[i] = new BeraterVisitenkarte(0);
			this.physioKarten[i] = new BeraterVisitenkarte(0);
			// Even slots go to the left column and odd slots to the right, so slots 0, 2 and 4
			// stack on the left and 1, 3 and 5 on the right, each column moving down one row pitch
			// per card. All four categories share the same slot rectangles because only one page
			// is painted at a time.
			bool linkeSpalte = i % 2 == 0;
			if (linkeSpalte)
			{
				this.beraterKarten[i].m_Pos = posLinks;
				this.FitnessTrainerKarten[i].m_Pos = posLinks;
				this.personalCoachKarten[i].m_Pos = posLinks;
				this.physioKarten[i].m_Pos = posLinks;
				// Moving y keeps the size, and setting yMax then pins the height back to kartenHoehe, so
				// every card in a column has the same height.
				posLinks.y += (float)zeilenAbstand;
				posLinks.yMax = posLinks.y + (float)kartenHoehe;
			}
			else
			{
				this.beraterKarten[i].m_Pos = posRechts;
				this.FitnessTrainerKarten[i].m_Pos = posRechts;
				this.personalCoachKarten[i].m_Pos = posRechts;
				this.physioKarten[i].m_Pos = posRechts;
				posRechts.y += (float)zeilenAbstand;
				posRechts.yMax = posRechts.y + (float)kartenHoehe;
			}
		}
		this.beraterTagLabel = new Label();
		this.beraterTagLabel.m_Text = Sprache.Text(346);
		this.beraterTagLabel.m_Farbe = Enums.Farbe.weiss;
		this.beraterTagLabel.m_Alligment = TextAnchor.MiddleCenter;
		this.beraterTagLabel.m_Fontgr = 18;
		this.beraterTagLabel.m_Pos = this.Positions[12];
		this.fitnessTagLabel = new Label();
		this.fitnessTagLabel.m_Text = Sprache.Text(347);
		this.fitnessTagLabel.m_Farbe = Enums.Farbe.weiss;
		this.fitnessTagLabel.m_Alligment = TextAnchor.MiddleCenter;
		this.fitnessTagLabel.m_Fontgr = 18;
		this.fitnessTagLabel.m_Pos = this.Positions[13];
		this.personalTagLabel = new Label();
		this.personalTagLabel.m_Text = Sprache.Text(348);
		this.personalTagLabel.m_Farbe = Enums.Farbe.weiss;
		this.personalTagLabel.m_Alligment = TextAnchor.MiddleCenter;
		this.personalTagLabel.m_Fontgr = 18;
		this.personalTagLabel.m_Pos = this.Positions[14];
		this.physioTagLabel = new Label();
		this.physioTagLabel.m_Text = Sprache.Text(349);
		this.physioTagLabel.m_Farbe = Enums.Farbe.weiss;
		this.physioTagLabel.m_Alligment = TextAnchor.MiddleCenter;
		this.physioTagLabel.m_Fontgr = 18;
		// The physio tag takes the row of Positions[14] but the horizontal span of Positions[13],
		// so it sits in the fitness tag's column on the personal coach tag's row.
		Rect pos = this.Positions[14];
		pos.x = this.Positions[13].x;
		pos.xMax = this.Positions[13].xMax;
		this.physioTagLabel.m_Pos = pos;
		this.SetTexte();
	}

	/// <summary>
	/// Rebuilds all card contents from the current player's state. Every applicant card is hidden
	/// first, then offer j shows card j only if the person is still free in Welt_Personal and j is
	/// below 6. Entries that are taken or missing leave their slot hidden instead of moving later
	/// offers up, which keeps slot and offer index equal for KlickEvent. Must run after InitButtons
	/// has created the cards.
	/// </summary>
	public void SetTexte()
	{
		// currentPlayer counts from 1, hence the minus one.
		Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
		for (int i = 0; i < 6; i++)
		{
			this.beraterKarten[i].visible = false;
			this.FitnessTrainerKarten[i].visible = false;
			this.personalCoachKarten[i].visible = false;
			this.physioKarten[i].visible = false;
		}
		// Consultant offers come as negotiations: the target contract is cast to Beratervertrag,
		// and a null negotiation or contract hides the slot.
		for (int j = 0; j < Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.countAktiveBeraterverhandlungen(); j++)
		{
			Beraterverhandlung beraterverhandlung = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getBeraterverhandlung(j);
			bool verhandlungDa = beraterverhandlung != null;
			if (verhandlungDa)
			{
				Beratervertrag beratervertrag = (Beratervertrag)beraterverhandlung.getVertragspartnerZielvertrag();
				bool vertragDa = beratervertrag != null;
				if (vertragDa)
				{
					Berater berater = beratervertrag.m_Berater;
					// An applicant already taken in Welt_Personal stays hidden even though the
					// offer still counts as active.
					bool beraterFrei = !Welt_Personal.beraterVergeben(berater);
					if (beraterFrei)
					{
						bool kartePasst = j < this.beraterKarten.Length;
						if (kartePasst)
						{
							this.beraterKarten[j].m_Portrait = BeraterBilderToken.instance.beraterBilder[(int)berater.getAussehen()];
							// The term field is multiplied by 12 before it goes to getInfoString,
							// so a term value of 2 is passed as 24.
							int laufzeitMonate = beratervertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12;
							// Consultant cards add a third line from the negotiation's contract
							// info, which the other three categories do not show.
							this.beraterKarten[j].m_infoLabel.m_Text = berater.getInfoString(true, laufzeitMonate) + "\n" + beraterverhandlung.getVertragsKostenString() + "\n" + beraterverhandlung.getVertragsInfoString(true);
							this.beraterKarten[j].m_namensLabel.m_Text = berater.getName();
							this.beraterKarten[j].visible = true;
						}
					}
					else
					{
						bool kartePasst = j < this.beraterKarten.Length;
						if (kartePasst)
						{
							this.beraterKarten[j].visible = false;
						}
					}
				}
				else
				{
					bool kartePasst = j < this.beraterKarten.Length;
					if (kartePasst)
					{
						this.beraterKarten[j].visible = false;
					}
				}
			}
			else
			{
				bool kartePasst = j < this.beraterKarten.Length;
				if (kartePasst)
				{
					this.beraterKarten[j].visible = false;
				}
			}
		}
		// The fitness, personal coach and physio lists hold contract offers directly rather than
		// negotiations, and their cards show only the person info and the cost line.
		for (int k = 0; k < Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.countAktiveFitnessverhandlungen(); k++)
		{
			FitnessTrainervertrag fitnessTrainerAngebot = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getFitnessTrainerAngebot(k);
			bool angebotDa = fitnessTrainerAngebot != null;
			if (angebotDa)
			{
				FitnessTrainer trainer = fitnessTrainerAngebot.m_Trainer;
				bool trainerFrei = !Welt_Personal.fitnessTrainerVergeben(trainer);
				if (trainerFrei)
				{
					bool kartePasst = k < this.FitnessTrainerKarten.Length;
					if (kartePasst)
					{
						this.FitnessTrainerKarten[k].m_Portrait = BeraterBilderToken.instance.fitnessTrainerBilder[(int)trainer.getAussehen()];
						int laufzeitMonate = fitnessTrainerAngebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12;
						this.FitnessTrainerKarten[k].m_infoLabel.m_Text = trainer.getInfoString(true, laufzeitMonate) + "\n" + fitnessTrainerAngebot.getVertragsKostenString();
						this.FitnessTrainerKarten[k].m_namensLabel.m_Text = trainer.getName();
						this.FitnessTrainerKarten[k].visible = true;
					}
				}
				else
				{
					bool kartePasst = k < this.FitnessTrainerKarten.Length;
					if (kartePasst)
					{
						this.FitnessTrainerKarten[k].visible = false;
					}
				}
			}
			else
			{
				bool kartePasst = k < this.FitnessTrainerKarten.Length;
				if (kartePasst)
				{
					this.FitnessTrainerKarten[k].visible = false;
				}
			}
		}
		for (int l = 0; l < Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.countAktivePersonalCoachVerhandlungen(); l++)
		{
			PersonalCoachvertrag personalCoachAngebot = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getPersonalCoachAngebot(l);
			bool angebotDa = personalCoachAngebot != null;
			if (angebotDa)
			{
				PersonalCoach personalCoach = personalCoachAngebot.m_PersonalCoach;
				bool coachFrei = !Welt_Personal.personalCoachVergeben(personalCoach);
				if (coachFrei)
				{
					bool kartePasst = l < this.personalCoachKarten.Length;
					if (kartePasst)
					{
						this.personalCoachKarten[l].m_Portrait = BeraterBilderToken.instance.personalCoachBilder[(int)personalCoach.getAussehen()];
						int laufzeitMonate = personalCoachAngebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12;
						this.personalCoachKarten[l].m_infoLabel.m_Text = personalCoach.getInfoString(true, laufzeitMonate) + "\n" + personalCoachAngebot.getVertragsKostenString();
						this.personalCoachKarten[l].m_namensLabel.m_Text = personalCoach.getName();
						this.personalCoachKarten[l].visible = true;
					}
				}
				else
				{
					bool kartePasst = l < this.personalCoachKarten.Length;
					if (kartePasst)
					{
						this.personalCoachKarten[l].visible = false;
					}
				}
			}
			else
			{
				bool kartePasst = l < this.personalCoachKarten.Length;
				if (kartePasst)
				{
					this.personalCoachKarten[l].visible = false;
				}
			}
		}
		for (int m = 0; m < Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.countAktivePhysioverhandlungen(); m++)
		{
			Physiovertrag physioAngebot = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getPhysioAngebot(m);
			bool angebotDa = physioAngebot != null;
			if (angebotDa)
			{
				Physio physio = physioAngebot.m_Physio;
				bool physioFrei = !Welt_Personal.physioVergeben(physio);
				if (physioFrei)
				{
					bool kartePasst = m < this.physioKarten.Length;
					if (kartePasst)
					{
						this.physioKarten[m].m_Portrait = BeraterBilderToken.instance.physioBilder[(int)physio.getAussehen()];
						int laufzeitMonate = physioAngebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12;
						this.physioKarten[m].m_infoLabel.m_Text = physio.getInfoString(true, laufzeitMonate) + "\n" + physioAngebot.getVertragsKostenString();
						this.physioKarten[m].m_namensLabel.m_Text = physio.getName();
						this.physioKarten[m].visible = true;
					}
				}
				else
				{
					bool kartePasst = m < this.physioKarten.Length;
					if (kartePasst)
					{
						this.physioKarten[m].visible = false;
					}
				}
			}
			else
			{
				bool kartePasst = m < this.physioKarten.Length;
				if (kartePasst)
				{
					this.physioKarten[m].visible = false;
				}
			}
		}
		// Employee cards are filled only for occupied roles. A role that becomes vacant keeps its
		// old text, but Paint skips that card because it checks the role for null first.
		bool hatBerater = nutzer.angestellte.m_Berater != null;
		if (hatBerater)
		{
			Berater angestellterBerater = nutzer.angestellte.m_Berater;
			this.angestellterBeraterKarte.m_Portrait = BeraterBilderToken.instance.beraterBilder[(int)angestellterBerater.getAussehen()];
			this.angestellterBeraterKarte.m_infoLabel.m_Text = angestellterBerater.getInfoString(true, angestellterBerater.m_RestLaufzeitMonate);
			// getBeraterMonatskosten takes a role index; these four blocks pass 0 for the
			// consultant, 1 for the fitness trainer, 2 for the physio and 3 for the personal
			// coach.
			this.angestellterBeraterKarte.m_infoLabel.m_Text += "\n" + HF.FormatGTZ(nutzer.m_Verhandlungen.getBeraterMonatskosten(0), 0, false) + " €";
			this.angestellterBeraterKarte.m_namensLabel.m_Text = angestellterBerater.getName();
		}
		bool hatFitnessTrainer = nutzer.angestellte.m_FitnessTrainer != null;
		if (hatFitnessTrainer)
		{
			FitnessTrainer fitnessTrainer = nutzer.angestellte.m_FitnessTrainer;
			this.angestellertFitnessTrainerKarte.m_Portrait = BeraterBilderToken.instance.fitnessTrainerBilder[(int)fitnessTrainer.getAussehen()];
			this.angestellertFitnessTrainerKarte.m_infoLabel.m_Text = fitnessTrainer.getInfoString(true, fitnessTrainer.m_RestLaufzeitMonate);
			this.angestellertFitnessTrainerKarte.m_infoLabel.m_Text += "\n" + HF.FormatGTZ(nutzer.m_Verhandlungen.getBeraterMonatskosten(1), 0, false) + " €";
			this.angestellertFitnessTrainerKarte.m_namensLabel.m_Text = fitnessTrainer.getName();
		}
		bool hatPhysio = nutzer.angestellte.m_Physio != null;
		if (hatPhysio)
		{
			Physio angestellterPhysio = nutzer.angestellte.m_Physio;
			this.angestellterPhysioKarte.m_Portrait = BeraterBilderToken.instance.physioBilder[(int)angestellterPhysio.getAussehen()];
			this.angestellterPhysioKarte.m_infoLabel.m_Text = angestellterPhysio.getInfoString(true, angestellterPhysio.m_RestLaufzeitMonate);
			this.angestellterPhysioKarte.m_infoLabel.m_Text += "\n" + HF.FormatGTZ(nutzer.m_Verhandlungen.getBeraterMonatskosten(2), 0, false) + " €";
			this.angestellterPhysioKarte.m_namensLabel.m_Text = angestellterPhysio.getName();
		}
		bool hatPersonalCoach = nutzer.angestellte.m_PersonalCoach != null;
		if (hatPersonalCoach)
		{
			PersonalCoach angestellterCoach = nutzer.angestellte.m_PersonalCoach;
			this.angestellertPersonalCoachKarte.m_Portrait = BeraterBilderToken.instance.personalCoachBilder[(int)angestellterCoach.getAussehen()];
			this.angestellertPersonalCoachKarte.m_infoLabel.m_Text = angestellterCoach.getInfoString(true, angestellterCoach.m_RestLaufzeitMonate);
			this.angestellertPersonalCoachKarte.m_infoLabel.m_Text += "\n" + HF.FormatGTZ(nutzer.m_Verhandlungen.getBeraterMonatskosten(3), 0, false) + " €";
			this.angestellertPersonalCoachKarte.m_namensLabel.m_Text = angestellterCoach.getName();
		}
		// Captions are set again on every refresh. The category captions use the same text keys as
		// the four tag labels, in the order consultant, fitness, personal coach, physio, which
		// matches KlickEvent codes 3 to 6.
		this.beraterFunktionenButtons.button[0].m_Text = Sprache.Text(343);
		this.beraterFunktionenButtons.button[0].m_Ebene = 1;
		this.beraterFunktionenButtons.button[1].m_Text = Sprache.Text(345);
		this.beraterFunktionenButtons.button[1].m_Ebene = 1;
		this.beraterKategorieButtons.button[0].m_Text = Sprache.Text(346);
		this.beraterKategorieButtons.button[0].m_Ebene = 1;
		this.beraterKategorieButtons.button[1].m_Text = Sprache.Text(347);
		this.beraterKategorieButtons.button[1].m_Ebene = 1;
		this.beraterKategorieButtons.button[2].m_Text = Sprache.Text(348);
		this.beraterKategorieButtons.button[2].m_Ebene = 1;
		this.beraterKategorieButtons.button[3].m_Text = Sprache.Text(349);
		this.beraterKategorieButtons.button[3].m_Ebene = 1;
	}

	/// <summary>
	/// Draws the screen and collects clicks in a single pass. While no negotiation is active it
	/// draws the folder, the employee cards, the highlight for the chosen employee, the tag labels,
	/// the six cards of the active page and the buttons, and turns each click into a KlickEvent
	/// code. Otherwise it hands over to PaintVerhandlungsSchirm.
	/// </summary>
	public void Paint()
	{
		bool tokenFehlt = this.guiToken == null;
		if (tokenFehlt)
		{
			this.guiToken = GUI_Token.instance;
		}
		bool listeAnzeigen = !this.verhandlungAktiv;
		if (listeAnzeigen)
		{
			GUI.DrawTexture(this.Positions[0], this.guiToken.m_BewerbungsMappe);
			this.bewerbungUeberschriftLabel.Paint();
			this.teamUeberschriftLabel.Paint();
			Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
			// The null check comes first, so a vacant role's card is neither drawn nor clickable.
			// Paint(0) returns true on a click, which chooses that role.
			bool beraterGeklickt = nutzer.angestellte.m_Berater != null && this.angestellterBeraterKarte.Paint(0);
			if (beraterGeklickt)
			{
				this.beraterWahl = Buero_BeraterAngebote.WahlTyp.Berater;
			}
			bool fitnessGeklickt = nutzer.angestellte.m_FitnessTrainer != null && this.angestellertFitnessTrainerKarte.Paint(0);
			if (fitnessGeklickt)
			{
				this.beraterWahl = Buero_BeraterAngebote.WahlTyp.FitnessTrainer;
			}
			bool physioGeklickt = nutzer.angestellte.m_Physio != null && this.angestellterPhysioKarte.Paint(0);
			if (physioGeklickt)
			{
				this.beraterWahl = Buero_BeraterAngebote.WahlTyp.Physio;
			}
			bool coachGeklickt = nutzer.angestellte.m_PersonalCoach != null && this.angestellertPersonalCoachKarte.Paint(0);
			if (coachGeklickt)
			{
				this.beraterWahl = Buero_BeraterAngebote.WahlTyp.PersonalCoach;
			}
			// The highlight is drawn after the employee cards and before the tag labels; with
			// beraterWahl at nichts no highlight is drawn.
			GUI.DrawTexture(this.Positions[15], this.guiToken.m_BewerbungsMappeHintergrund);
			Buero_BeraterAngebote.WahlTyp wahlTyp = this.beraterWahl;
			switch (wahlTyp)
			{
			case Buero_BeraterAngebote.WahlTyp.Berater:
				GUI.DrawTexture(this.Positions[17], this.guiToken.m_SelectedBeraterHintergrund);
				break;
			case Buero_BeraterAngebote.WahlTyp.FitnessTrainer:
				GUI.DrawTexture(this.Positions[16], this.guiToken.m_SelectedBeraterHintergrund);
				break;
			case Buero_BeraterAngebote.WahlTyp.PersonalCoach:
				GUI.DrawTexture(this.Positions[18], this.guiToken.m_SelectedBeraterHintergrund);
				break;
			case Buero_BeraterAngebote.WahlTyp.Physio:
				GUI.DrawTexture(this.Positions[19], this.guiToken.m_SelectedBeraterHintergrund);
				break;
			}
			this.beraterTagLabel.Paint();
			this.fitnessTagLabel.Paint();
			this.physioTagLabel.Paint();
			this.personalTagLabel.Paint();
			// Only the active page's six cards are painted. A click stores the slot and raises
			// code 1.
			Buero_BeraterAngebote.Seite seite = this.anzeigeSeite;
			switch (seite)
			{
			case Buero_BeraterAngebote.Seite.Berater:
			{
				for (int i = 0; i < 6; i++)
				{
					bool karteGeklickt = this.beraterKarten[i].Paint(0);
					if (karteGeklickt)
					{
						this.selectedBewerber = i;
						this.KlickEvent(1);
					}
				}
				break;
			}
			case Buero_BeraterAngebote.Seite.FitnessTrainer:
			{
				for (int j = 0; j < 6; j++)
				{
					bool karteGeklickt = this.FitnessTrainerKarten[j].Paint(0);
					if (karteGeklickt)
					{
						this.selectedBewerber = j;
						this.KlickEvent(1);
					}
				}
				break;
			}
			case Buero_BeraterAngebote.Seite.PersonalCoach:
			{
				for (int k = 0; k < 6; k++)
				{
					bool karteGeklickt = this.personalCoachKarten[k].Paint(0);
					if (karteGeklickt)
					{
						this.selectedBewerber = k;
						this.KlickEvent(1);
					}
				}
				break;
			}
			case Buero_BeraterAngebote.Seite.Physio:
			{
				for (int l = 0; l < 6; l++)
				{
					bool karteGeklickt = this.physioKarten[l].Paint(0);
					if (karteGeklickt)
					{
						this.selectedBewerber = l;
						this.KlickEvent(1);
					}
				}
				break;
			}
			}
			GUI.DrawTexture(this.Positions[4], this.guiToken.m_BeendenButtonHintergrund);
			bool beendenGeklickt = this.beendenButton.Paint();
			if (beendenGeklickt)
			{
				this.KlickEvent(2);
			}
			int knopf = -1;
			// WahlTyp.nichts is the first enum value, so any chosen role compares greater. The
			// function buttons map index 0 to code 7 (dismiss) and index 1 to code 8 (extend).
			bool personalGewaehlt = this.beraterWahl > Buero_BeraterAngebote.WahlTyp.nichts;
			if (personalGewaehlt)
			{
				knopf = this.beraterFunktionenButtons.Paint();
				bool funktionGeklickt = knopf >= 0;
				if (funktionGeklickt)
				{
					this.KlickEvent(knopf + 7);
				}
			}
			// Category button index 0 to 3 becomes code 3 to 6. The mapping goes through
			// KlickEvent and not through the Seite values, whose order differs because Physio
			// comes before PersonalCoach there.
			knopf = this.beraterKategorieButtons.Paint();
			bool kategorieGeklickt = knopf >= 0;
			if (kategorieGeklickt)
			{
				this.KlickEvent(knopf + 3);
			}
		}
		else
		{
			this.PaintVerhandlungsSchirm();
		}
	}

	/// <summary>
	/// Needs beraterVerhandlungsSchirm to have been set by KlickEvent code 1. When the negotiation
	/// is concluded, failed or interrupted, it returns to the list and refreshes the cards so they
	/// show the outcome.
	/// </summary>
	private void PaintVerhandlungsSchirm()
	{
		this.beraterVerhandlungsSchirm.Paint();
		Enums.VerhandlungsSchirmStatus status = this.beraterVerhandlungsSchirm.getStatus();
		if (status == Enums.VerhandlungsSchirmStatus.abschluss || status == Enums.VerhandlungsSchirmStatus.gescheitert || status == Enums.VerhandlungsSchirmStatus.unterbrochen)
		{
			this.verhandlungAktiv = false;
			this.SetTexte();
		}
	}

	/// <summary>
	/// Dispatches the numeric codes raised by Paint: 0 refresh, 1 applicant card, 2 close, 3 to 6
	/// page switch, 7 dismiss prompt and 8 extend prompt; other values do nothing. Every code is
	/// ignored while the popup blocker is active or the general popup is already up, so a second
	/// prompt cannot replace one that is open.
	/// </summary>
	private void KlickEvent(int welches)
	{
		bool blockiert = this.grafik.PopUpBlocker() || Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Allgemein;
		if (!blockiert)
		{
			Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
			switch (welches)
			{
			case 0:
				this.SetTexte();
				return;
			case 1:
				switch (this.anzeigeSeite)
				{
				case Buero_BeraterAngebote.Seite.Berater:
					// Consultant applicants are not hired through a popup. The negotiation for the
					// clicked slot opens in its own screen and is registered with the Invoker as a
					// per-second receiver, and Paint switches to that screen through
					// verhandlungAktiv.
					this.beraterVerhandlungsSchirm = BeraterVerhandlungsSchirm.GetInstance();
					this.beraterVerhandlungsSchirm.InitSchirm(Game.nutzer[Game.currentPlayer - 1], Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getBeraterverhandlung(this.selectedBewerber));
					Invoker.getInstance().registerSekundenReceiver(Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getBeraterverhandlung(this.selectedBewerber));
					Grafik_Buero.currentBereich = Grafik_Buero.Schirme.BeraterVerhandlung;
					this.verhandlungAktiv = true;
					break;
				case Buero_BeraterAngebote.Seite.FitnessTrainer:
				{
					// The other categories get a direct hire popup showing the offer's monthly
					// sum. Hire mode is set and dismissal mode cleared, so RePaintEbene treats the
					// next confirm as a hire for the current page and slot.
					this.kuendigungsModus = false;
					this.einstellModus = true;
					Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Allgemein);
					// The offer is fetched by selectedBewerber, the slot index Paint has just
					// stored.
					FitnessTrainervertrag fitnessTrainerAngebot = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getFitnessTrainerAngebot(this.selectedBewerber);
					FitnessTrainer trainer = fitnessTrainerAngebot.m_Trainer;
					Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(362);
					Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(365) + " " + trainer.getName() + ",\n" + trainer.getSimpleInfoString(false, -99) + "\n" + Sprache.Text(366) + "\n";
					Label fitnessText = Main_Grafik.instance.AllgemeinPopSchirm.m_Text;
					fitnessText.m_Text = fitnessText.m_Text + "\n" + Sprache.Text(367) + ": " + HF.FormatGTZ(fitnessTrainerAngebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + " €";
					break;
				}
				case Buero_BeraterAngebote.Seite.PersonalCoach:
				{
					this.kuendigungsModus = false;
					this.einstellModus = true;
					Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Allgemein);
					PersonalCoachvertrag personalCoachAngebot = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getPersonalCoachAngebot(this.selectedBewerber);
					PersonalCoach personalCoach = personalCoachAngebot.m_PersonalCoach;
					Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(363);
					Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(365) + " " + personalCoach.getName() + ",\n" + personalCoach.getSimpleInfoString(false, -99) + "\n" + Sprache.Text(368) + "\n";
					Label coachText = Main_Grafik.instance.AllgemeinPopSchirm.m_Text;
					coachText.m_Text = coachText.m_Text + "\n" + Sprache.Text(367) + ": " + HF.FormatGTZ(personalCoachAngebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + " €";
					break;
				}
				case Buero_BeraterAngebote.Seite.Physio:
				{
					this.kuendigungsModus = false;
					this.einstellModus = true;
					Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Allgemein);
					Physiovertrag physioAngebot = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getPhysioAngebot(this.selectedBewerber);
					Physio physio = physioAngebot.m_Physio;
					Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(364);
					Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(365) + " " + physio.getName() + ",\n" + physio.getSimpleInfoString(false, -99) + "\n" + Sprache.Text(369) + "\n";
					Label physioText = Main_Grafik.instance.AllgemeinPopSchirm.m_Text;
					physioText.m_Text = physioText.m_Text + "\n" + Sprache.Text(367) + ": " + HF.FormatGTZ(physioAngebot.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), 0, false) + " €";
					break;
				}
				}
				break;
			case 2:
				// Closing hands control back: the office area is reset and repainted, main screen
				// input is unblocked and the popup state is cleared.
				Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
				Grafik_Buero.instance.RePaint();
				Main_Grafik.BlockMainScreenInput = false;
				Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
				break;
			case 3:
				this.anzeigeSeite = Buero_BeraterAngebote.Seite.Berater;
				break;
			case 4:
				this.anzeigeSeite = Buero_BeraterAngebote.Seite.FitnessTrainer;
				break;
			case 5:
				this.anzeigeSeite = Buero_BeraterAngebote.Seite.PersonalCoach;
				break;
			// Besides switching to the physio page, this lays out both button rows again with font
			// size 16 instead of the 18 set in SetSchirm; the other page codes leave the rows as
			// they are.
			case 6:
				this.anzeigeSeite = Buero_BeraterAngebote.Seite.Physio;
				this.beraterFunktionenButtons.m_Startpos = this.Positions[23];
				this.beraterFunktionenButtons.m_ButtonTyp = 27;
				this.beraterFunktionenButtons.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
				this.beraterFunktionenButtons.m_Abstand = (int)this.Positions[23].width;
				this.beraterFunktionenButtons.m_Abstand += 4;
				this.beraterFunktionenButtons.m_Fontgr = 16;
				this.beraterFunktionenButtons.StartB();
				this.beraterKategorieButtons.m_Startpos = this.Positions[22];
				this.beraterKategorieButtons.m_ButtonTyp = 27;
				this.beraterKategorieButtons.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
				this.beraterKategorieButtons.m_Abstand = (int)this.Positions[22].width;
				this.beraterKategorieButtons.m_Abstand += 4;
				this.beraterKategorieButtons.m_Fontgr = 16;
				this.beraterKategorieButtons.StartB();
				break;
			case 7:
				// The popup is opened before its title and text are set. Dismissal mode is set
				// with the extension flag off, and the cost shown comes from getKuendigungsKosten
				// for the chosen role's contract type. This code is reached only with a role
				// chosen, because Paint hides the function buttons otherwise.
				Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Allgemein);
				switch (this.beraterWahl)
				{
				case Buero_BeraterAngebote.WahlTyp.Berater:
				{
					this.kuendigungsModus = true;
					this.verlModus = false;
					Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(376);
					Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(373) + " " + Game.nutzer[Game.currentPlayer - 1].angestellte.m_Berater.getName() + " " + Sprache.Text(374);
					Label beraterText = Main_Grafik.instance.AllgemeinPopSchirm.m_Text;
					beraterText.m_Text = beraterText.m_Text + "\n" + Sprache.Text(375) + ": " + HF.FormatGTZ(nutzer.m_Verhandlungen.getKuendigungsKosten(Vertrag.VertragsTyp.beratervertrag), 0, false) + " €.";
					break;
				}
				case Buero_BeraterAngebote.WahlTyp.FitnessTrainer:
				{
					this.kuendigungsModus = true;
					this.verlModus = false;
					Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(378);
					Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(373) + " " + Game.nutzer[Game.currentPlayer - 1].angestellte.m_FitnessTrainer.getName() + " " + Sprache.Text(374);
					Label fitnessText = Main_Grafik.instance.AllgemeinPopSchirm.m_Text;
					fitnessText.m_Text = fitnessText.m_Text + "\n" + Sprache.Text(375) + ": " + HF.FormatGTZ(nutzer.m_Verhandlungen.getKuendigungsKosten(Vertrag.VertragsTyp.fitnesstrainervertrag), 0, false) + " €.";
					break;
				}
				case Buero_BeraterAngebote.WahlTyp.PersonalCoach:
				{
					this.kuendigungsModus = true;
					this.verlModus = false;
					Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(379);
					Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(373) + " " + Game.nutzer[Game.currentPlayer - 1].angestellte.m_PersonalCoach.getName() + " " + Sprache.Text(374);
					Label coachText = Main_Grafik.instance.AllgemeinPopSchirm.m_Text;
					coachText.m_Text = coachText.m_Text + "\n" + Sprache.Text(375) + ": " + HF.FormatGTZ(nutzer.m_Verhandlungen.getKuendigungsKosten(Vertrag.VertragsTyp.personalcoachvertrag), 0, false) + " €.";
					break;
				}
				case Buero_BeraterAngebote.WahlTyp.Physio:
				{
					this.kuendigungsModus = true;
					this.verlModus = false;
					Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(377);
					Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(373) + " " + Game.nutzer[Game.currentPlayer - 1].angestellte.m_Physio.getName() + " " + Sprache.Text(374);
					Label physioText = Main_Grafik.instance.AllgemeinPopSchirm.m_Text;
					physioText.m_Text = physioText.m_Text + "\n" + Sprache.Text(375) + ": " + HF.FormatGTZ(nutzer.m_Verhandlungen.getKuendigungsKosten(Vertrag.VertragsTyp.physiovertrag), 0, false) + " €.";
					break;
				}
				}
				break;
			case 8:
			{
				Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Allgemein);
				// The extension prompt sets both flags, so RePaintEbene takes the extension branch
				// once the popup is confirmed.
				Debug.Log("<color=orange>Verlängerungsfunktion nur vorgesehen, noch nicht angebunden</color>");
				// Every role uses the same title and text keys here; only the employee's name
				// differs.
				Buero_BeraterAngebote.WahlTyp wahlTyp = this.beraterWahl;
				switch (wahlTyp)
				{
				case Buero_BeraterAngebote.WahlTyp.Berater:
					this.kuendigungsModus = true;
					this.verlModus = true;
					Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(2126);
					Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(2127) + " " + Game.nutzer[Game.currentPlayer - 1].angestellte.m_Berater.getName() + " " + Sprache.Text(2128);
					break;
				case Buero_BeraterAngebote.WahlTyp.FitnessTrainer:
					this.kuendigungsModus = true;
					this.verlModus = true;
					Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(2126);
					Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(2127) + " " + Game.nutzer[Game.currentPlayer - 1].angestellte.m_FitnessTrainer.getName() + " " + Sprache.Text(2128);
					break;
				case Buero_BeraterAngebote.WahlTyp.PersonalCoach:
					this.kuendigungsModus = true;
					this.verlModus = true;
					Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(2126);
					Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(2127) + " " + Game.nutzer[Game.currentPlayer - 1].angestellte.m_PersonalCoach.getName() + " " + Sprache.Text(2128);
					break;
				case Buero_BeraterAngebote.WahlTyp.Physio:
					this.kuendigungsModus = true;
					this.verlModus = true;
					Main_Grafik.instance.AllgemeinPopSchirm.m_Titel.m_Text = Sprache.Text(2126);
					Main_Grafik.instance.AllgemeinPopSchirm.m_Text.m_Text = Sprache.Text(2127) + " " + Game.nutzer[Game.currentPlayer - 1].angestellte.m_Physio.getName() + " " + Sprache.Text(2128);
					break;
				}
				break;
			}
			default:
				return;
			}
		}
	}

	/// <summary>
	/// Reads the layout rectangles from a CSV file one folder above the application's data path and
	/// stores them on the singleton, not on the object that calls it.
	/// </summary>
	public static void LoadPositons()
	{
		Buero_BeraterAngebote.instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/ApplicationMap.csv");
	}

	/// <summary>
	/// Called from GetInstance right after the singleton is built, so the static handler is added
	/// once.
	/// </summary>
	public void CheckInEvents()
	{
		EventManager.RePaintEbene += new EventManager.RePaintDel(Buero_BeraterAngebote.RePaintEbene);
	}

	/// <summary>
	/// Removes the same static handler. A new delegate over the same static method compares equal,
	/// so the removal matches the subscription.
	/// </summary>
	private void CheckOutEvents()
	{
		EventManager.RePaintEbene -= new EventManager.RePaintDel(Buero_BeraterAngebote.RePaintEbene);
	}

	/// <summary>
	/// Acts on the outcome of the general popup for this screen. The first part handles dismissal
	/// and extension prompts while kuendigungsModus is set, and the second handles hire prompts
	/// while einstellModus is set. Each confirm that is used sets m_KlickEvent back to 0, so one
	/// confirm is never applied twice and a dismissal confirm cannot also trigger a hire in the
	/// same call.
	/// </summary>
	public static void RePaintEbene()
	{
		bool kuendigen = Buero_BeraterAngebote.instance.kuendigungsModus;
		if (kuendigen)
		{
			Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
			bool verlaengern = Buero_BeraterAngebote.instance.verlModus;
			// A value of 1 is the confirm; it is read once here for both the cancel check and the
			// extension branch.
			bool bestaetigt = Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent == 1;
			// A prompt that was closed without a confirm ends both modes.
			if (!bestaetigt && Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.Allgemein)
			{
				Buero_BeraterAngebote.instance.kuendigungsModus = false;
				Buero_BeraterAngebote.instance.verlModus = false;
			}
			// The extension branch runs only on a confirm, which it consumes. It calls LaufzeitVerl
			// and clears both flags whether it succeeds or fails.
			if (verlaengern && bestaetigt)
			{
				Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent = 0;
				bool verlaengert = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.LaufzeitVerl(Buero_BeraterAngebote.instance.beraterWahl);
				if (verlaengert)
				{
					Buero_BeraterAngebote.instance.kuendigungsModus = false;
					Buero_BeraterAngebote.instance.verlModus = false;
					Buero_BeraterAngebote.instance.SetTexte();
				}
				else
				{
					Main_Grafik.ShowQuickPop(Sprache.Text(2124), Sprache.Text(2125), Main_Grafik.PopSchirme.Keiner);
					Buero_BeraterAngebote.instance.kuendigungsModus = false;
					Buero_BeraterAngebote.instance.verlModus = false;
				}
			}
			else if (!verlaengern)
			{
				// A value of 1 in m_KlickEvent means the popup was confirmed. Any other value
				// leaves dismissal mode pending while the popup is still open.
				bool kuendigungBestaetigt = Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent == 1;
				if (kuendigungBestaetigt)
				{
					// If beraterWahl is nichts, no case matches and 0 is booked with an empty
					// text.
					int abfindung = 0;
					string text = "";
					switch (Buero_BeraterAngebote.instance.beraterWahl)
					{
					case Buero_BeraterAngebote.WahlTyp.Physio:
						// Each case clears the selection first and reads the dismissal cost before
						// the dismiss call, so the amount comes from the state before that call
						// runs.
						Buero_BeraterAngebote.instance.beraterWahl = Buero_BeraterAngebote.WahlTyp.nichts;
						abfindung = nutzer.m_Verhandlungen.getKuendigungsKosten(Vertrag.VertragsTyp.physiovertrag);
						text = nutzer.m_Verhandlungen.PhysioVertragKuendigen();
						Buero_BeraterAngebote.instance.kuendigungsModus = false;
						break;
					case Buero_BeraterAngebote.WahlTyp.PersonalCoach:
						Buero_BeraterAngebote.instance.beraterWahl = Buero_BeraterAngebote.WahlTyp.nichts;
						abfindung = nutzer.m_Verhandlungen.getKuendigungsKosten(Vertrag.VertragsTyp.personalcoachvertrag);
						text = nutzer.m_Verhandlungen.PersonalCoachVertragKuendigen();
						Buero_BeraterAngebote.instance.kuendigungsModus = false;
						break;
					case Buero_BeraterAngebote.WahlTyp.Berater:
						Buero_BeraterAngebote.instance.beraterWahl = Buero_BeraterAngebote.WahlTyp.nichts;
						abfindung = nutzer.m_Verhandlungen.getKuendigungsKosten(Vertrag.VertragsTyp.beratervertrag);
						text = nutzer.m_Verhandlungen.BeratervertragKuendigen();
						Buero_BeraterAngebote.instance.kuendigungsModus = false;
						break;
					case Buero_BeraterAngebote.WahlTyp.FitnessTrainer:
						Buero_BeraterAngebote.instance.beraterWahl = Buero_BeraterAngebote.WahlTyp.nichts;
						abfindung = nutzer.m_Verhandlungen.getKuendigungsKosten(Vertrag.VertragsTyp.fitnesstrainervertrag);
						text = nutzer.m_Verhandlungen.FitnesTrainerVertragKuendigen();
						Buero_BeraterAngebote.instance.kuendigungsModus = false;
						break;
					}
					// The cost is booked as an expense under the consultant-dismissal category
					// with the text returned by the dismiss call. Then the confirm is used up and
					// the cards refreshed.
					nutzer.AusgabenVerrechnen(abfindung, Kalkulation.Kontobewegung.beraterkuendigung, text);
					Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent = 0;
					Buero_BeraterAngebote.instance.SetTexte();
				}
			}
		}
		// The hire branches key on the active page and run only while hire mode is set. A confirm
		// of 1 on these pages hires the applicant in the slot stored in selectedBewerber.
		if (!Buero_BeraterAngebote.instance.einstellModus)
		{
			return;
		}
		// Hire mode ends on a confirm or once the popup is no longer the general one, but the
		// switch below still runs in the same call, so a confirm is acted on exactly once.
		bool einstellBestaetigt = Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent == 1;
		if (einstellBestaetigt || Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.Allgemein)
		{
			Buero_BeraterAngebote.instance.einstellModus = false;
		}
		// There is no consultant case, because consultants are hired through the negotiation
		// screen.
		switch (Buero_BeraterAngebote.instance.anzeigeSeite)
		{
		case Buero_BeraterAngebote.Seite.FitnessTrainer:
		{
			bool angenommen = Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent == 1;
			if (angenommen)
			{
				Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent = 0;
				// The offer is looked up again by the stored slot index and passed to setVertrag
				// with false as its last argument. The cards are then rebuilt from the updated
				// state.
				Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.setVertrag(Vertrag.VertragsTyp.fitnesstrainervertrag, Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getFitnessTrainerAngebot(Buero_BeraterAngebote.instance.selectedBewerber), false);
				Buero_BeraterAngebote.instance.SetTexte();
			}
			break;
		}
		case Buero_BeraterAngebote.Seite.PersonalCoach:
		{
			bool angenommen = Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent == 1;
			if (angenommen)
			{
				Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent = 0;
				Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.setVertrag(Vertrag.VertragsTyp.personalcoachvertrag, Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getPersonalCoachAngebot(Buero_BeraterAngebote.instance.selectedBewerber), false);
				Buero_BeraterAngebote.instance.SetTexte();
			}
			break;
		}
		case Buero_BeraterAngebote.Seite.Physio:
		{
			bool angenommen = Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent == 1;
			if (angenommen)
			{
				Main_Grafik.instance.AllgemeinPopSchirm.m_KlickEvent = 0;
				Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.setVertrag(Vertrag.VertragsTyp.physiovertrag, Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getPhysioAngebot(Buero_BeraterAngebote.instance.selectedBewerber), false);
				Buero_BeraterAngebote.instance.SetTexte();
			}
			break;
		}
		}
	}

	/// <summary>
	/// Private page ids. Their order differs from the category button order, so KlickEvent sets
	/// them only by name.
	/// </summary>
	private enum Seite
	{
		Berater,
		FitnessTrainer,
		Physio,
		PersonalCoach
	}

	/// <summary>
	/// Public because it is passed to LaufzeitVerl. nichts must stay first, since Paint tests for a
	/// chosen role with a greater-than comparison.
	/// </summary>
	public enum WahlTyp
	{
		nichts,
		Berater,
		FitnessTrainer,
		Physio,
		PersonalCoach
	}
}
