/*
 * Runs the match-day screen for the current player's team. It is a lazily created singleton that,
 * on each GUI pass, reads the day's sub-state from the week state machine and draws the pre-match
 * step, the running match with its score, or the post-match continue button. Button presses go
 * through KlickEvent: code 3 begins the match day and records the fixture in the static
 * aktuelleSpiel and SpielistPokal pair, code 2 starts the match as Tickerspiel or Drehbuchspiel,
 * and code 4 leaves afterwards. Spiel_ist_gespielt switches PaintButtons between pre-match and
 * post-match handling, and the two interview flags keep the press popup on screen until it closes.
 * StartDarstellung must run before Paint, because the button and labels it creates are otherwise
 * null.
 */
using System;
using UnityEngine;

public class Grafik_Spiel
{
	/// <summary>
	/// The singleton, assigned only in GetInstance; PaintButtons, the interview checks and
	/// KlickEvent reach dPresse and NutzerSpielLaeuft through it.
	/// </summary>
	public static Grafik_Spiel instance = null;

	/// <summary>
	/// PaintPopUpCanvas sets this to 1 while the loading logo is drawn and to 0 otherwise;
	/// PopUpBlocker reports any nonzero value as blocking.
	/// </summary>
	public int GUIEbene;

	/// <summary>
	/// While true, the spiel sub-state draws no start button and no score is sent to the
	/// SzenenManager; KlickEvent(3) sets it back to false.
	/// </summary>
	public bool NutzerSpielLaeuft = false;

	private Button WeiterButton;

	private Label HeimErgLabel;

	private Label GastErgLabel;

	/// <summary>
	/// Selects the post-match branch of PaintButtons; SimuliertesSpielDurchfuehren sets it, and
	/// KlickEvent(4) and StartDarstellung clear it.
	/// </summary>
	public bool Spiel_ist_gespielt = false;

	public SzenenManager szenenManager = null;

	public GameObject szenenManagerObject = null;

	/// <summary>
	/// Static so that NutzerSpielBeenden can hand the fixture on; every write is paired with
	/// SpielistPokal, which tells whether it holds a PokalSpiel or a LigaSpiel.
	/// </summary>
	public static MannschaftsTermin aktuelleSpiel = null;

	public static bool SpielistPokal = false;

	/// <summary>
	/// When true, the vorspiel continue step fires with no button press once the ticker is loaded.
	/// </summary>
	public bool OptionVorspielDialog;

	/// <summary>
	/// Set by vorSpielInterviewCheck; while it is set, the popup takes the place of the pre-match
	/// start button.
	/// </summary>
	private bool hatInterview;

	/// <summary>
	/// Set by nachSpielInterviewCheck; while it is set, the popup takes the place of the continue
	/// button, and closing the popup leaves through KlickEvent(4).
	/// </summary>
	private bool hatInterviewNachDemSpiel;

	public PCDialog_Presse dPresse;

	/// <summary>
	/// Resets the per-match flags and builds the continue button and the two bold, centred score
	/// labels for the coming match.
	/// </summary>
	public void StartDarstellung()
	{
		this.OptionVorspielDialog = false;
		this.Spiel_ist_gespielt = false;
		this.WeiterButton = new Button();
		this.WeiterButton.m_Typ = 57;
		this.WeiterButton.m_Pos = Grafik_Spielwoche.GetInstance().Positions[7];
		this.HeimErgLabel = new Label();
		this.HeimErgLabel.m_Alligment = TextAnchor.MiddleCenter;
		this.HeimErgLabel.m_Farbe = Enums.Farbe.weiss;
		this.HeimErgLabel.m_FontStyle = FontStyle.Bold;
		this.HeimErgLabel.m_Fontgr = 40;
		this.hatInterview = false;
		this.hatInterviewNachDemSpiel = false;
		this.GastErgLabel = new Label();
		this.GastErgLabel.m_Alligment = TextAnchor.MiddleCenter;
		this.GastErgLabel.m_Farbe = Enums.Farbe.weiss;
		this.GastErgLabel.m_FontStyle = FontStyle.Bold;
		this.GastErgLabel.m_Fontgr = 40;
		Termin.TerminArt terminArt = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(Main.instance.GetSpielewelt().weltKalender.m_aktTag);
		Termin.TerminArt terminArt2 = terminArt;
		if (terminArt2 != Termin.TerminArt.ligaspiel)
		{
			if (terminArt2 == Termin.TerminArt.pokalspiel)
			{
				Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(Main.instance.GetSpielewelt().weltKalender.m_aktTag).istNationalspiel();
			}
		}
	}

	/// <summary>
	/// mitPress only counts on the call that creates the instance, so an instance first made with
	/// false keeps a null dPresse. The interview code checks for that before use.
	/// </summary>
	public static Grafik_Spiel GetInstance(bool mitPress = true)
	{
		if (Grafik_Spiel.instance == null)
		{
			Grafik_Spiel.instance = new Grafik_Spiel();
			Grafik_Spiel.instance.CheckInEvents();
			if (mitPress)
			{
				Grafik_Spiel.instance.dPresse = PCDialog_Presse.GetInstance();
			}
		}
		return Grafik_Spiel.instance;
	}

	/// <summary>
	/// The pre-match handling and the score are drawn only in the spiel sub-state, while
	/// PaintButtons runs in every sub-state and decides by itself what applies.
	/// </summary>
	public void Paint()
	{
		GUI_Token.PMatrix(true);
		SpielerTagStatemachine.SpielerTagState spielerSubState = Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState();
		if (spielerSubState != SpielerTagStatemachine.SpielerTagState.vorspiel)
		{
			if (spielerSubState == SpielerTagStatemachine.SpielerTagState.spiel)
			{
				this.PaintVordemSpiel();
				Termin.TerminArt terminArt = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(Main.instance.GetSpielewelt().weltKalender.m_aktTag);
				Termin.TerminArt terminArt2 = terminArt;
				// A TerminArt other than ligaspiel or pokalspiel draws no score.
				if (terminArt2 != Termin.TerminArt.ligaspiel)
				{
					if (terminArt2 == Termin.TerminArt.pokalspiel)
					{
						this.PaintSpieltag(false);
					}
				}
				else
				{
					this.PaintSpieltag(true);
				}
			}
		}
		this.PaintButtons();
	}

	/// <summary>
	/// Draws at most one interactive element per pass: post-match, the popup or the continue
	/// button; in spiel, the popup or the start button; in vorspiel, the continue button. Other
	/// sub-states draw nothing.
	/// </summary>
	public void PaintButtons()
	{
		if (this.Spiel_ist_gespielt)
		{
			if (this.hatInterviewNachDemSpiel && Grafik_Spiel.instance.dPresse != null)
			{
				// Results 2, 3 and 99 close the interview and then leave exactly as a continue
				// press would; any other result keeps the popup open on the next pass.
				switch (Grafik_Spiel.instance.dPresse.PaintPopup())
				{
				case 2:
				case 3:
				case 99:
					this.hatInterviewNachDemSpiel = false;
					this.hatInterview = false;
					this.KlickEvent(4);
					break;
				}
			}
			else
			{
				this.WeiterButton.m_Pos = Grafik_Spielwoche.GetInstance().Positions[8];
				this.WeiterButton.m_Text = Sprache.Text(20);
				// TestBott.entwicklerTurbo counts as a press on every pass. If
				// nachSpielInterviewCheck schedules an interview, leaving waits until the popup
				// above closes.
				if (this.WeiterButton.Paint() || global::TestBott.entwicklerTurbo)
				{
					if (!this.nachSpielInterviewCheck())
					{
						this.KlickEvent(4);
					}
				}
			}
		}
		else
		{
			SpielerTagStatemachine.SpielerTagState spielerSubState = Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState();
			if (spielerSubState != SpielerTagStatemachine.SpielerTagState.vorspiel)
			{
				if (spielerSubState != SpielerTagStatemachine.SpielerTagState.spiel)
				{
					return;
				}
				if (!this.NutzerSpielLaeuft)
				{
					if (this.hatInterview)
					{
						switch (Grafik_Spiel.instance.dPresse.PaintPopup())
						{
						case 2:
						case 3:
						case 99:
							this.hatInterviewNachDemSpiel = false;
							this.hatInterview = false;
							break;
						}
					}
					else
					{
						this.WeiterButton.m_Pos = Grafik_Spielwoche.GetInstance().Positions[9];
						this.WeiterButton.m_FontStyle = FontStyle.Bold;
						this.WeiterButton.m_Text = Sprache.Text(1037);
						// The press is ignored while the Vorspiel pop screen is current. Mouse
						// buttons are switched off before KlickEvent(2) starts the match;
						// KlickEvent(3) is where they are switched on.
						if ((this.WeiterButton.Paint() || global::TestBott.entwicklerTurbo) && Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.Vorspiel)
						{
							if (SC_MouseHandler.instance != null)
							{
								SC_MouseHandler.instance.ButtonStaus(false);
							}
							this.KlickEvent(2);
						}
					}
				}
			}
			else
			{
				// Raised on every vorspiel pass; PaintVordemSpiel reads it once the sub-state is
				// spiel.
				VorspielDialog.sichtbar = true;
				this.WeiterButton.m_Pos = Grafik_Spielwoche.GetInstance().Positions[7];
				this.WeiterButton.m_Text = Sprache.Text(20);
				// Because of && short-circuiting, the button is not even drawn until GameStarter
				// exists and reports the ticker loaded. After that, a press, the turbo flag or
				// OptionVorspielDialog each triggers KlickEvent(3).
				if (GameStarter.instance != null && GameStarter.instance.istTickergeladen() && (this.WeiterButton.Paint() || global::TestBott.entwicklerTurbo || this.OptionVorspielDialog))
				{
					this.KlickEvent(3);
				}
			}
		}
	}

	/// <summary>
	/// Sends mouse selection to the Vorspiel menu point while VorspielDialog.sichtbar is up and the
	/// Vorspiel pop screen is not yet current; the turbo flag skips this.
	/// </summary>
	private void PaintVordemSpiel()
	{
		if (Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.Vorspiel)
		{
			if (VorspielDialog.sichtbar && !global::TestBott.entwicklerTurbo)
			{
				LevelControll.instance.grafik_MouseHandler.HandleSelection(MouseMenue.Mpunkte.Vorspiel);
			}
		}
	}

	/// <summary>
	/// Looks up the day's fixture, writes its goals into the two labels and, unless the user's
	/// match is running, pushes the same score to the SzenenManager. Example: m_HeimTore 2 and
	/// m_AuswTore 1 give the texts "2" and "1" and UpdateSpielstand("2", "1").
	/// </summary>
	private void PaintSpieltag(bool ligaspiel)
	{
		LigaSpiel ligaSpiel = null;
		PokalSpiel pokalSpiel = null;
		if (ligaspiel)
		{
			ligaSpiel = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getLigaSpiel(Main.instance.GetSpielewelt().weltKalender.m_aktTag);
		}
		else
		{
			pokalSpiel = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(Main.instance.GetSpielewelt().weltKalender.m_aktTag);
		}
		this.HeimErgLabel.m_Pos = Trainingswerte_Schirm.GetInstance().Positions[50];
		this.GastErgLabel.m_Pos = Trainingswerte_Schirm.GetInstance().Positions[51];
		if (ligaspiel)
		{
			this.HeimErgLabel.m_Text = ligaSpiel.m_HeimTore.ToString();
			this.GastErgLabel.m_Text = ligaSpiel.m_AuswTore.ToString();
			// The tag search runs only while no SzenenManager is cached; if no object has the tag,
			// it repeats on every pass and the score push is skipped.
			if (this.szenenManager == null)
			{
				this.szenenManagerObject = GameObject.FindWithTag("SzenenManager");
				if (this.szenenManagerObject != null)
				{
					this.szenenManager = this.szenenManagerObject.GetComponent<SzenenManager>();
				}
			}
			if (!this.NutzerSpielLaeuft && this.szenenManager != null)
			{
				this.szenenManager.UpdateSpielstand(ligaSpiel.m_HeimTore.ToString(), ligaSpiel.m_AuswTore.ToString());
			}
		}
		else
		{
			this.HeimErgLabel.m_Text = pokalSpiel.m_HeimTore.ToString();
			this.GastErgLabel.m_Text = pokalSpiel.m_AuswTore.ToString();
			if (this.szenenManager == null)
			{
				this.szenenManagerObject = GameObject.FindWithTag("SzenenManager");
				if (this.szenenManagerObject != null)
				{
					this.szenenManager = this.szenenManagerObject.GetComponent<SzenenManager>();
				}
			}
			if (!this.NutzerSpielLaeuft && this.szenenManager != null)
			{
				this.szenenManager.UpdateSpielstand(pokalSpiel.m_HeimTore.ToString(), pokalSpiel.m_AuswTore.ToString());
			}
		}
	}

	public void PaintBGCanvas()
	{
	}

	public void PaintElemente()
	{
	}

	public void RePaint()
	{
	}

	/// <summary>
	/// Asks for a pre-match interview with chance 0. On success, and only if a press dialog exists,
	/// it prepares the popup and sets hatInterview so that PaintButtons shows it.
	/// </summary>
	public void vorSpielInterviewCheck()
	{
		if (Game.getcurrentPlayer().m_Interviewbox.Spontaninterview(Game.getcurrentPlayer(), 0, Enums.interviewArt.vorDemSpiel) && Grafik_Spiel.GetInstance(true).dPresse != null)
		{
			Grafik_Spiel.instance.dPresse.PreparePopup();
			this.hatInterview = true;
		}
	}

	/// <summary>
	/// Clears both interview flags, then allows a post-match interview only if the user's player is
	/// in either lineup of the last match and ended as aufdemFeld, wurdausgewechselt or
	/// wurdeeingewechselt. Returns the resulting hatInterviewNachDemSpiel.
	/// </summary>
	public bool nachSpielInterviewCheck()
	{
		this.hatInterview = false;
		this.hatInterviewNachDemSpiel = false;
		if (Game.getcurrentPlayer().m_letztesSpiel.m_HeimTeam.m_mannschaft.m_mannschaftsAufstellung.enthaeltSpieler(Game.getcurrentPlayer().m_NutzerSpieler, true) || Game.getcurrentPlayer().m_letztesSpiel.m_GastTeam.m_mannschaft.m_mannschaftsAufstellung.enthaeltSpieler(Game.getcurrentPlayer().m_NutzerSpieler, true))
		{
			Enums.SpielPlatz wechsel = Game.getcurrentPlayer().m_NutzerSpieler.spielStats.m_wechsel;
			if (wechsel == Enums.SpielPlatz.aufdemFeld || wechsel == Enums.SpielPlatz.wurdausgewechselt || wechsel == Enums.SpielPlatz.wurdeeingewechselt)
			{
				// Chance is 50 when the last match's Note is at least 5 or below 2, otherwise 0.
				// With 0, the roll can never pass. Example: Note 5.5 gives 50, so rolls from 0 to
				// 49 go on to Spontaninterview.
				int interviewChance = 0;
				if (Game.getcurrentPlayer().m_letztesSpiel_spielStats.m_Note >= 5f)
				{
					interviewChance += 50;
				}
				else if (Game.getcurrentPlayer().m_letztesSpiel_spielStats.m_Note < 2f)
				{
					interviewChance += 50;
				}
				if (Game.getcurrentPlayer().m_letztesSpielStatsHeim.ManoftheMatch.spielStats.m_Note < Game.getcurrentPlayer().m_letztesSpielStatsGast.ManoftheMatch.spielStats.m_Note)
				{
					Spieler manoftheMatch = Game.getcurrentPlayer().m_letztesSpielStatsHeim.ManoftheMatch;
				}
				else if (Game.getcurrentPlayer().m_letztesSpielStatsHeim.ManoftheMatch.spielStats.m_Note > Game.getcurrentPlayer().m_letztesSpielStatsGast.ManoftheMatch.spielStats.m_Note)
				{
					Spieler manoftheMatch2 = Game.getcurrentPlayer().m_letztesSpielStatsGast.ManoftheMatch;
				}
				else if (TorschauDialog.instance != null)
				{
					if (TorschauDialog.instance.dasSpiel != null)
					{
						if (TorschauDialog.instance.dasSpiel.m_HeimTore >= TorschauDialog.instance.dasSpiel.m_GastTore)
						{
							Spieler manoftheMatch3 = Game.getcurrentPlayer().m_letztesSpielStatsHeim.ManoftheMatch;
						}
						else
						{
							Spieler manoftheMatch4 = Game.getcurrentPlayer().m_letztesSpielStatsGast.ManoftheMatch;
						}
					}
					else
					{
						Spieler manoftheMatch5 = Game.getcurrentPlayer().m_letztesSpielStatsHeim.ManoftheMatch;
					}
				}
				// The same interviewChance is passed on to Spontaninterview after the roll.
				if (UnityEngine.Random.Range(0, 100) < interviewChance && Game.getcurrentPlayer().m_Interviewbox.Spontaninterview(Game.getcurrentPlayer(), interviewChance, Enums.interviewArt.nachDemSpiel))
				{
					this.hatInterviewNachDemSpiel = true;
				}
			}
		}
		return this.hatInterviewNachDemSpiel;
	}

	/// <summary>
	/// True exactly when the last PaintPopUpCanvas pass drew the loading logo.
	/// </summary>
	public bool PopUpBlocker()
	{
		bool result = false;
		if (this.GUIEbene != 0)
		{
			result = true;
		}
		return result;
	}

	public void PaintPopUpCanvas()
	{
		GUI_Token.PMatrix(true);
		// While loading, the logo is drawn unless a Speicherdialog or SpeicherAnzeige pop screen
		// is current, so those screens stay visible.
		if (LoadClass.isLoading && Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.Speicherdialog && Main_Grafik.instance.currentPopSchirm != Main_Grafik.PopSchirme.SpeicherAnzeige)
		{
			Main_Grafik.PaintLogo();
			this.GUIEbene = 1;
		}
		else
		{
			this.GUIEbene = 0;
		}
	}

	public void CheckInEvents()
	{
		// Called once, from GetInstance; RePaint has an empty body here.
		EventManager.RePaint += this.RePaint;
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= this.RePaint;
	}

	/// <summary>
	/// Computes the day's fixture at once and copies its values into SC_Ablauf.instance.dasSpiel;
	/// the first argument to KopiereSpielWerte matches SpielistPokal. Fixtures already fertig or
	/// spielfrei are not recomputed but still become aktuelleSpiel. Spiel_ist_gespielt is set even
	/// outside the spiel sub-state.
	/// </summary>
	public void SimuliertesSpielDurchfuehren()
	{
		int aktTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
		if (Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.spiel)
		{
			Termin.TerminArt terminArt = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(Main.instance.GetSpielewelt().weltKalender.m_aktTag);
			Termin.TerminArt terminArt2 = terminArt;
			if (terminArt2 == Termin.TerminArt.pokalspiel)
			{
				PokalSpiel pokalSpiel = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(aktTag);
				if (pokalSpiel.m_ArtEnum != PokalSpiel.Spielart.fertig && pokalSpiel.m_ArtEnum != PokalSpiel.Spielart.spielfrei)
				{
					pokalSpiel.PokalSpielBerechnen(1);
					Spiel_H.KopiereSpielWerte(true, pokalSpiel, SC_Ablauf.instance.dasSpiel);
				}
				Grafik_Spiel.aktuelleSpiel = pokalSpiel;
				Grafik_Spiel.SpielistPokal = true;
			}
			else if (terminArt2 == Termin.TerminArt.ligaspiel)
			{
				LigaSpiel ligaSpiel = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getLigaSpiel(aktTag);
				if (ligaSpiel.m_ArtEnum != LigaSpiel.Spielart.fertig && ligaSpiel.m_ArtEnum != LigaSpiel.Spielart.spielfrei)
				{
					ligaSpiel.LigaSpielBerechnen(1);
					Spiel_H.KopiereSpielWerte(false, ligaSpiel, SC_Ablauf.instance.dasSpiel);
				}
				Grafik_Spiel.aktuelleSpiel = ligaSpiel;
				Grafik_Spiel.SpielistPokal = false;
			}
		}
		this.Spiel_ist_gespielt = true;
	}

	/// <summary>
	/// Code 2 starts the match, code 3 begins the match day and code 4 leaves after the match.
	/// Other codes do nothing, and every code is ignored while BlockMainScreenInput is set.
	/// </summary>
	private void KlickEvent(int welches)
	{
		if (Main_Grafik.BlockMainScreenInput)
		{
			return;
		}
		if (welches != 2)
		{
			if (welches != 3)
			{
				if (welches != 4)
				{
					return;
				}
				// Clearing the flag first stops the post-match button from showing on the next
				// pass; GeheNachSpiel advances the day's state machine before a scene loads.
				this.Spiel_ist_gespielt = false;
				Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().GeheNachSpiel();
				// With TTorshow, the Torschau scene loads with both origin flags cleared.
				// Otherwise Trainigsplatz loads and spielAbschliessen closes the match right away.
				if (Einstellungen.instance.TTorshow)
				{
					Torschau.ausApartment = false;
					Torschau.ausBuero = false;
					LevelControll.instance.LadeSzene(Enums.LevelScenes.Torschau, false);
				}
				else
				{
					LevelControll.instance.LadeSzene(Enums.LevelScenes.Trainigsplatz, false);
					Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().spielAbschliessen();
				}
			}
			else
			{
				int aktTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
				Termin.TerminArt terminArt = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(Main.instance.GetSpielewelt().weltKalender.m_aktTag);
				// Any other TerminArt records no fixture but still clears NutzerSpielLaeuft and
				// switches the mouse buttons on again.
				if (terminArt != Termin.TerminArt.ligaspiel)
				{
					if (terminArt == Termin.TerminArt.pokalspiel)
					{
						Grafik_Spiel.aktuelleSpiel = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(aktTag);
						Grafik_Spiel.SpielistPokal = true;
						Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().spielBeginnen();
					}
				}
				else
				{
					LigaSpiel ligaSpiel = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getLigaSpiel(aktTag);
					Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerTagStatemachine().spielBeginnen();
					Grafik_Spiel.aktuelleSpiel = ligaSpiel;
					Grafik_Spiel.SpielistPokal = false;
				}
				Grafik_Spiel.instance.NutzerSpielLaeuft = false;
				if (SC_MouseHandler.instance != null)
				{
					SC_MouseHandler.instance.ButtonStaus(true);
				}
			}
		}
		else
		{
			// TSimArt chooses Tickerspiel, which only starts the match. Otherwise Drehbuchspiel is
			// used and the result is computed at once, so PaintButtons goes straight to its
			// post-match branch.
			if (Einstellungen.instance.TSimArt)
			{
				SC_Ablauf.instance.dasSpiel.m_spielart = Spiel.SpielSimArt.Tickerspiel;
				SC_Ablauf.instance.StarteSpiel();
			}
			else
			{
				SC_Ablauf.instance.dasSpiel.m_spielart = Spiel.SpielSimArt.Drehbuchspiel;
				SC_Ablauf.instance.StarteSpiel();
				this.SimuliertesSpielDurchfuehren();
			}
		}
	}

	/// <summary>
	/// Hands the finished 3D match to Spiel_H.Spiel3DBeenden together with the fixture and kind
	/// recorded by KlickEvent(3) or SimuliertesSpielDurchfuehren.
	/// </summary>
	public void NutzerSpielBeenden(Spiel dasSpiel)
	{
		int aktTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
		Spiel_H.Spiel3DBeenden(dasSpiel, Grafik_Spiel.SpielistPokal, Grafik_Spiel.aktuelleSpiel);
	}
}
