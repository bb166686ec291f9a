/*
 * Runs a conversation with the coach before a match and applies its result. The player can press
 * one of three tones, and the outcome depends on where they stand (on the pitch, on the bench or
 * out of the squad), on the coach's judgement and on a random roll. GespraechAuswertung picks the
 * reply text, changes sympathy values for the player and the competitor, and passes an outcome
 * code to GespraechResultat. GespraechResultat then adjusts the lineup bonus, has the lineups set
 * again and refreshes both dialogs. SetButtons fills the three button labels using the same
 * position and judgement cases.
 */
using UnityEngine;

public class VorspielSpielerGespraech
{
	/// <summary>
	/// Screen refreshed through Aufruf at the end of every outcome that GespraechResultat
	/// recognises.
	/// </summary>
	private VorspielSpieler vorspiel;

	/// <summary>
	/// Human player whose turn it is; set only by GetTheNutzer and null until that has run.
	/// GespraechResultat and SetButtons read this field.
	/// </summary>
	private Nutzer pNutzer;

	/// <summary>
	/// Player number stored alongside pNutzer; the code passes NutzerSpielNr - 1 as the index to
	/// ChangeUserSympathie, so this number is one above that index.
	/// </summary>
	private int NutzerSpielNr;

	/// <summary>
	/// Keeps the screen that is refreshed after each conversation outcome.
	/// </summary>
	public VorspielSpielerGespraech(VorspielSpieler vor)
	{
		vorspiel = vor;
	}

	/// <summary>
	/// Sets pNutzer and NutzerSpielNr to the player whose turn it is; both GespraechAuswertung and
	/// SetButtons call this before they read either field.
	/// </summary>
	public void GetTheNutzer()
	{
		// In multiplayer, Game.pMultiHeimDran decides between the home and guest player, and the
		// number is looked up from that player.
		if (Game.istMultiplayerSpiel)
		{
			if (Game.pMultiHeimDran)
			{
				pNutzer = Game.pNutzerHeim;
				NutzerSpielNr = Game.GetNutzerNummer(pNutzer);
			}
			else
			{
				pNutzer = Game.pNutzerGast;
				NutzerSpielNr = Game.GetNutzerNummer(pNutzer);
			}
		}
		else
		{
			// In single player, the current player and Game.currentPlayer are used directly, with
			// no lookup.
			pNutzer = Game.getcurrentPlayer();
			NutzerSpielNr = Game.currentPlayer;
		}
	}

	/// <summary>
	/// Returns the coach's reply plus lines that list the sympathy changes, and applies those
	/// changes as it goes. The branch is chosen by the player's m_wechsel state, then by Urteil (on
	/// the bench or out of the squad only), then by GespraechsHaerte 0, 1 or 2, and finally by the
	/// roll. Inside this method pNutzer means the parameter, which hides the field of the same
	/// name.
	/// </summary>
	public string GespraechAuswertung(Spieler pKonkurrent, Enums.TrainerUrteil Urteil, int GespraechsHaerte, Nutzer pNutzer)
	{
		// Roll thresholds; a roll below the chosen threshold takes the first (rarer) branch. Each
		// case picks its own threshold, so moving one threshold changes odds in several places.
		int schwelleKlein = 10;
		int schwelleMittel = 20;
		int schwelleGross = 30;
		// Refreshes the pNutzer field and NutzerSpielNr. GespraechResultat relies on the field,
		// and the competitor sympathy index relies on NutzerSpielNr.
		GetTheNutzer();
		// One roll per conversation, shared by every comparison below, so the bands in one case
		// never overlap.
		int zufall = RandN.GetZufall(100);
		// Outcome code for GespraechResultat: 0 leaves the lineup as it is, 1 raises the lineup
		// bonus by 200, 2 lowers it by 100. Any input that matches no branch keeps 0.
		int ergebnis = 0;
		int nationalIndex = 0;
		// Index 1 for national matches and 0 otherwise. It picks which trainer sympathy
		// AendereSymphatieTrainer changes and, later, which lineup bonus slot is used.
		if (VorspielDialog.instance.Nationalspiel)
		{
			nationalIndex = 1;
		}
		// Default reply, returned unchanged when m_wechsel or GespraechsHaerte matches no branch.
		string antwort = Sprache.Text(895);
		// Fallback name when there is no competitor; replies that embed konkurrentName still show
		// it, but the competitor sympathy lines are skipped.
		string konkurrentName = Sprache.Text(826);
		if (pKonkurrent != null)
		{
			konkurrentName = pKonkurrent.GetNameGekuerzt(20);
		}
		// Any m_wechsel value other than the three handled here falls through with the default
		// reply and outcome 0.
		switch (pNutzer.m_NutzerSpieler.spielStats.m_wechsel)
		{
		// On the pitch, Urteil is ignored and every tone uses schwelleGross. A roll below 30 gives
		// outcome 2, and anything else gives 0; for example, roll 25 with tone 1 gives outcome 2
		// and coach sympathy -3.
		case Enums.SpielPlatz.aufdemFeld:
			if (GespraechsHaerte == 0)
			{
				if (zufall < schwelleGross)
				{
					antwort = Sprache.Text(897);
					ergebnis = 2;
				}
				else
				{
					antwort = Sprache.Text(898);
					ergebnis = 0;
					// Each change is shown as Text(896), a short name and the signed amount. The
					// first such line is set off by a blank line and any later lines follow with a
					// single newline.
					antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " +2";
					pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(2, nationalIndex);
				}
			}
			else if (GespraechsHaerte == 1)
			{
				if (zufall < schwelleGross)
				{
					antwort = Sprache.Text(899);
					ergebnis = 2;
					antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -3";
					pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-3, nationalIndex);
				}
				else
				{
					antwort = Sprache.Text(900);
					ergebnis = 0;
					antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
					pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
				}
			}
			else if (GespraechsHaerte == 2)
			{
				if (zufall < schwelleGross)
				{
					antwort = Sprache.Text(901) + " " + konkurrentName + " " + Sprache.Text(902);
					ergebnis = 2;
					antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " +2";
					pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(2, nationalIndex);
					// Only here does the competitor gain user sympathy, +10 in this branch and +5
					// in the next, and neither branch changes the competitor's trainer sympathy.
					if (pKonkurrent != null)
					{
						antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " +10";
						pKonkurrent.ChangeUserSympathie(10, NutzerSpielNr - 1);
					}
				}
				else
				{
					antwort = Sprache.Text(903);
					ergebnis = 0;
					antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -8";
					pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-8, nationalIndex);
					if (pKonkurrent != null)
					{
						antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " +5";
						pKonkurrent.ChangeUserSympathie(5, NutzerSpielNr - 1);
					}
				}
			}
			break;
		// On the bench, the judgement picks the case; an Urteil value not listed here leaves the
		// default reply and outcome 0.
		case Enums.SpielPlatz.nuraufderBank:
			switch (Urteil)
			{
			// No judgement and a clear judgement give the same results.
			case Enums.TrainerUrteil.keines:
			case Enums.TrainerUrteil.klar:
				if (GespraechsHaerte == 0)
				{
					if (zufall < schwelleKlein)
					{
						antwort = Sprache.Text(904);
						ergebnis = 1;
					}
					else
					{
						antwort = Sprache.Text(905);
						ergebnis = 0;
					}
				}
				else if (GespraechsHaerte == 1)
				{
					// Tone 1 splits the roll into three bands: below 10 gives outcome 1, 10 to 19
					// gives outcome 2, and 20 or more gives 0. So roll 15 yields Text(907),
					// outcome 2 and coach sympathy -5.
					if (zufall < schwelleKlein)
					{
						antwort = Sprache.Text(906);
						ergebnis = 1;
					}
					else if (zufall < schwelleMittel)
					{
						antwort = Sprache.Text(907);
						ergebnis = 2;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
					}
					else
					{
						antwort = Sprache.Text(908);
						ergebnis = 0;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
					}
				}
				else if (GespraechsHaerte == 2)
				{
					if (zufall < schwelleKlein)
					{
						antwort = Sprache.Text(909);
						ergebnis = 1;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " +2";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(2, nationalIndex);
					}
					else
					{
						antwort = Sprache.Text(910);
						ergebnis = 2;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -10";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-10, nationalIndex);
					}
				}
				break;
			case Enums.TrainerUrteil.knapp:
				// A close judgement on the bench still uses schwelleKlein, so its odds match a
				// clear judgement.
				if (GespraechsHaerte == 0)
				{
					if (zufall < schwelleKlein)
					{
						antwort = Sprache.Text(911);
						ergebnis = 1;
						// In the bench and out-of-squad cases, the competitor's trainer sympathy
						// drops (-5, once -2) when the outcome is 1 and rises by 5 when it is 0 or
						// 2. The amount shown in the text is the user sympathy change, not this
						// trainer change.
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = Sprache.Text(912);
						ergebnis = 0;
					}
				}
				else if (GespraechsHaerte == 1)
				{
					if (zufall < schwelleKlein)
					{
						antwort = Sprache.Text(913);
						ergebnis = 1;
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -8";
							pKonkurrent.ChangeUserSympathie(-8, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = Sprache.Text(914);
						ergebnis = 0;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				else if (GespraechsHaerte == 2)
				{
					if (zufall < schwelleKlein)
					{
						antwort = Sprache.Text(915);
						ergebnis = 1;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " +2";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(2, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -12";
							pKonkurrent.ChangeUserSympathie(-12, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						// The competitor name starts this reply, so with no competitor the
						// fallback name from Text(826) appears here.
						antwort = konkurrentName + " " + Sprache.Text(916);
						ergebnis = 2;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -10";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-10, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -12";
							pKonkurrent.ChangeUserSympathie(-12, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				break;
			// An undeserved bench place raises the odds: tone 0 uses schwelleMittel (roll below
			// 20), and tones 1 and 2 use schwelleGross (roll below 30).
			case Enums.TrainerUrteil.unverdient:
				if (GespraechsHaerte == 0)
				{
					if (zufall < schwelleMittel)
					{
						antwort = Sprache.Text(917);
						ergebnis = 1;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = Sprache.Text(918);
						ergebnis = 0;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
					}
				}
				else if (GespraechsHaerte == 1)
				{
					if (zufall < schwelleGross)
					{
						antwort = Sprache.Text(919);
						ergebnis = 1;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -8";
							pKonkurrent.ChangeUserSympathie(-8, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = konkurrentName + " " + Sprache.Text(920);
						ergebnis = 0;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				else if (GespraechsHaerte == 2)
				{
					if (zufall < schwelleGross)
					{
						// This reply starts with the club manager's name instead of a
						// competitor's.
						antwort = pNutzer.m_SpielVerein.m_manager.GetNamen() + " " + Sprache.Text(921);
						ergebnis = 1;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = konkurrentName + " " + Sprache.Text(922);
						ergebnis = 0;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -10";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-10, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -10";
							pKonkurrent.ChangeUserSympathie(-10, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				break;
			}
			break;
		// Out of the squad, the threshold rises with the judgement: schwelleKlein for none or
		// clear, schwelleMittel for close and schwelleGross for undeserved. The same threshold
		// applies to all three tones.
		case Enums.SpielPlatz.nichtimKader:
			switch (Urteil)
			{
			case Enums.TrainerUrteil.keines:
			case Enums.TrainerUrteil.klar:
				if (GespraechsHaerte == 0)
				{
					if (zufall < schwelleKlein)
					{
						antwort = Sprache.Text(923);
						ergebnis = 1;
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -10";
							pKonkurrent.ChangeUserSympathie(-10, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = Sprache.Text(924);
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
						ergebnis = 0;
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				else if (GespraechsHaerte == 1)
				{
					if (zufall < schwelleKlein)
					{
						antwort = Sprache.Text(925);
						ergebnis = 1;
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -10";
							pKonkurrent.ChangeUserSympathie(-10, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = Sprache.Text(926);
						ergebnis = 0;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				else if (GespraechsHaerte == 2)
				{
					if (zufall < schwelleKlein)
					{
						antwort = Sprache.Text(927);
						ergebnis = 1;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " +2";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(2, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -10";
							pKonkurrent.ChangeUserSympathie(-10, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = Sprache.Text(928);
						ergebnis = 0;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -10";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-10, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				break;
			case Enums.TrainerUrteil.knapp:
				if (GespraechsHaerte == 0)
				{
					if (zufall < schwelleMittel)
					{
						antwort = Sprache.Text(929);
						ergebnis = 1;
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -10";
							pKonkurrent.ChangeUserSympathie(-10, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = Sprache.Text(930);
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
						ergebnis = 0;
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				else if (GespraechsHaerte == 1)
				{
					if (zufall < schwelleMittel)
					{
						antwort = Sprache.Text(931);
						ergebnis = 1;
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -10";
							pKonkurrent.ChangeUserSympathie(-10, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = Sprache.Text(932);
						ergebnis = 0;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				else if (GespraechsHaerte == 2)
				{
					if (zufall < schwelleMittel)
					{
						antwort = Sprache.Text(933);
						ergebnis = 1;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " +2";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(2, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = Sprache.Text(934);
						ergebnis = 0;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -10";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-10, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				break;
			case Enums.TrainerUrteil.unverdient:
				if (GespraechsHaerte == 0)
				{
					// The only +4 coach sympathy in this method; the matching competitor changes
					// here are just -2 each.
					if (zufall < schwelleGross)
					{
						antwort = Sprache.Text(935);
						ergebnis = 1;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " +4";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(4, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -2";
							pKonkurrent.ChangeUserSympathie(-2, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-2, nationalIndex);
						}
					}
					else
					{
						antwort = Sprache.Text(936);
						ergebnis = 0;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -2";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-2, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -2";
							pKonkurrent.ChangeUserSympathie(-2, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				else if (GespraechsHaerte == 1)
				{
					if (zufall < schwelleGross)
					{
						antwort = Sprache.Text(937);
						ergebnis = 1;
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = Sprache.Text(938);
						ergebnis = 0;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -3";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-3, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -2";
							pKonkurrent.ChangeUserSympathie(-2, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				else if (GespraechsHaerte == 2)
				{
					if (zufall < schwelleGross)
					{
						antwort = Sprache.Text(939);
						ergebnis = 1;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -5";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-5, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(-5, nationalIndex);
						}
					}
					else
					{
						antwort = Sprache.Text(940);
						ergebnis = 0;
						antwort = antwort + "\n\n" + Sprache.Text(896) + " " + pNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainernameKurz(20) + " -12";
						pNutzer.m_NutzerSpieler.AendereSymphatieTrainer(-12, nationalIndex);
						if (pKonkurrent != null)
						{
							antwort = antwort + "\n" + Sprache.Text(896) + " " + pKonkurrent.GetNameGekuerzt(20) + " -5";
							pKonkurrent.ChangeUserSympathie(-5, NutzerSpielNr - 1);
							pKonkurrent.AendereSymphatieTrainer(5, nationalIndex);
						}
					}
				}
				break;
			}
			break;
		}
		// Called only after all sympathy changes are done. It works on the pNutzer field set by
		// GetTheNutzer above, not on the parameter.
		GespraechResultat(ergebnis);
		return antwort;
	}

	/// <summary>
	/// Applies an outcome code. Codes 1, 2 and 3 change the lineup bonus, reset both teams' match
	/// stats, set the lineups again and refresh both dialogs. Code 0 only refreshes vorspiel. Any
	/// other code does nothing at all, not even a refresh.
	/// </summary>
	public void GespraechResultat(int Result)
	{
		if (Result == 0)
		{
			vorspiel.Aufruf();
		}
		else if (Result == 1)
		{
			// Slot 1 holds the national-match bonus and slot 0 the club bonus, the same split as
			// nationalIndex in GespraechAuswertung.
			if (VorspielDialog.instance.Nationalspiel)
			{
				pNutzer.m_Sympathie.ChangeAufstellungsbonus(1, 200);
			}
			else
			{
				pNutzer.m_Sympathie.ChangeAufstellungsbonus(0, 200);
			}
			// Match stats for both teams are cleared before CoAufstellungenFestlegen, so the new
			// lineups are built from a reset state.
			VorspielDialog.instance.dasSpiel.m_HeimTeam.m_mannschaft.ResetSpielStats();
			VorspielDialog.instance.dasSpiel.m_GastTeam.m_mannschaft.ResetSpielStats();
			// Only this outcome passes the match's own istPokalspiel flag; outcomes 2 and 3 always
			// pass true.
			VorspielDialog.instance.dasSpiel.CoAufstellungenFestlegen(VorspielDialog.instance.dasSpiel.istPokalspiel);
			// The match dialog is refreshed before vorspiel, so vorspiel sees the new lineups.
			VorspielDialog.instance.Aufruf();
			vorspiel.Aufruf();
		}
		else if (Result == 2)
		{
			// A penalty of 100 on the lineup bonus, followed by the same reset and refresh as
			// outcome 1.
			if (VorspielDialog.instance.Nationalspiel)
			{
				pNutzer.m_Sympathie.ChangeAufstellungsbonus(1, -100);
			}
			else
			{
				pNutzer.m_Sympathie.ChangeAufstellungsbonus(0, -100);
			}
			VorspielDialog.instance.dasSpiel.m_HeimTeam.m_mannschaft.ResetSpielStats();
			VorspielDialog.instance.dasSpiel.m_GastTeam.m_mannschaft.ResetSpielStats();
			VorspielDialog.instance.dasSpiel.CoAufstellungenFestlegen(true);
			VorspielDialog.instance.Aufruf();
			vorspiel.Aufruf();
		}
		else if (Result == 3)
		{
			// A bonus of 30. GespraechAuswertung never sets outcome 3, so this comes only from
			// other callers.
			if (VorspielDialog.instance.Nationalspiel)
			{
				pNutzer.m_Sympathie.ChangeAufstellungsbonus(1, 30);
			}
			else
			{
				pNutzer.m_Sympathie.ChangeAufstellungsbonus(0, 30);
			}
			VorspielDialog.instance.dasSpiel.m_HeimTeam.m_mannschaft.ResetSpielStats();
			VorspielDialog.instance.dasSpiel.m_GastTeam.m_mannschaft.ResetSpielStats();
			VorspielDialog.instance.dasSpiel.CoAufstellungenFestlegen(true);
			VorspielDialog.instance.Aufruf();
			vorspiel.Aufruf();
		}
	}

	/// <summary>
	/// Fills the three button labels for the current player's position and the coach's judgement,
	/// using the same cases as GespraechAuswertung. If no case matches, the ref strings keep the
	/// values the caller passed in.
	/// </summary>
	public void SetButtons(Spieler pKonkurrent, Enums.TrainerUrteil Urteil, ref string Text1, ref string Text2, ref string Text3)
	{
		// With no competitor, labels that embed a name use the Text(826) fallback.
		string konkurrentName = Sprache.Text(826);
		if (pKonkurrent != null)
		{
			konkurrentName = pKonkurrent.GetNameGekuerzt(20);
		}
		// Unlike GespraechAuswertung, there is no player parameter here, so the switch reads the
		// pNutzer field that this call has just set.
		GetTheNutzer();
		switch (pNutzer.m_NutzerSpieler.spielStats.m_wechsel)
		{
		case Enums.SpielPlatz.aufdemFeld:
			Text1 = Sprache.Text(941);
			Text2 = Sprache.Text(942);
			Text3 = konkurrentName + " " + Sprache.Text(943);
			break;
		case Enums.SpielPlatz.nuraufderBank:
			switch (Urteil)
			{
			case Enums.TrainerUrteil.keines:
			case Enums.TrainerUrteil.klar:
				Text1 = Sprache.Text(944);
				Text2 = Sprache.Text(945);
				Text3 = Sprache.Text(946);
				break;
			case Enums.TrainerUrteil.knapp:
				Text1 = Sprache.Text(947);
				Text2 = Sprache.Text(948);
				Text3 = konkurrentName + " " + Sprache.Text(949);
				break;
			case Enums.TrainerUrteil.unverdient:
				Text1 = Sprache.Text(950);
				Text2 = Sprache.Text(951);
				Text3 = Sprache.Text(952);
				break;
			}
			break;
		case Enums.SpielPlatz.nichtimKader:
			switch (Urteil)
			{
			case Enums.TrainerUrteil.keines:
			case Enums.TrainerUrteil.klar:
				Text1 = Sprache.Text(953);
				Text2 = Sprache.Text(954);
				Text3 = Sprache.Text(955);
				break;
			case Enums.TrainerUrteil.knapp:
				Text1 = Sprache.Text(956);
				Text2 = konkurrentName + " " + Sprache.Text(957);
				Text3 = Sprache.Text(958);
				break;
			case Enums.TrainerUrteil.unverdient:
				Text1 = Sprache.Text(959);
				Text2 = Sprache.Text(960);
				Text3 = Sprache.Text(961);
				break;
			}
			break;
		}
	}
}
