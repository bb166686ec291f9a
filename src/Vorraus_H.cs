/*
 * Evaluates whether one named precondition holds for a user, such as the season, an injury, a
 * suspension, the last match result, a card, a character trait or a team-hierarchy rank. The
 * precondition kinds, their display labels and a helper that loads those labels into a selection
 * field share one index order. VoraussetzungPruefen reads the user, the world calendar and the
 * current player's team calendar and returns the verdict. For suspension it defers to istGesperrt,
 * which only reports a suspension on a match day.
 */
using UnityEngine;

public class Vorraus_H
{

	/// <summary>
	/// The 39 precondition kinds. Each member's numeric position is also its index into
	/// VorrausText, so a member added or moved here must be added or moved at the same position
	/// there too.
	/// </summary>
	public enum VorrausArt
	{
		keine,
		Sommer,
		Winter,
		wechsel,
		eigenUnternehmen,
		sponsorvertrag,
		freund,
		feind,
		verletzung,
		gesperrt,
		ungesperrt,
		unverletzt,
		spielGewonnen,
		spielVerloren,
		gelbeKarte,
		roteKarte,
		spielAufBank,
		guteNote,
		schlechteNote,
		anfuehrerStur,
		selbstbewusstArrogant,
		sensibelAengstlich,
		ehrlichUnruheherd,
		vereinsidolHeimspieler,
		frohnaturSkandalspieler,
		kaempferHitzkopf,
		nervenstarkPhlegmatisch,
		kreativspielerEgoist,
		willensstarkRuecksichtslos,
		zuverlaessigBerechenbar,
		ehrgeizigUnzufrieden,
		keinKapitaen,
		kapitaen,
        mannschaftsrat,
        gestandenerSpieler,
        mannschaftskamerad,
        neuling,
		aufstellbar,
        nichtAufstellbar
    }

	/// <summary>
	/// Display labels indexed in the same order as VorrausArt, so VorrausText[(int)art] is the
	/// label for art. Slot 0 (keine) comes from the localisation lookup; every other label is a
	/// fixed string.
	/// </summary>
	public static string[] VorrausText = new string[]
	{Sprache.Text(67),
		"Sommer",
		"Winter",
		"Wechsel",
		"Eigenes Unternehmen",
		"sponsorvertrag",
		"Freund",
		"Feind",
		"Verletzung",
		"gesperrt",
		"ungesperrt",
		"unverletzt",
		"Spiel gewonnen",
		"Spiel verloren",
		"Gelbe Karte",
		"Rote Karte",
		"Spiel auf Bank",
		"gute Note",
		"schlechte Note",
		"anfuehrerStur",
		"selbstbewusstArrogant",
		"sensibelAengstlich",
		"ehrlichUnruheherd",
		"vereinsidolHeimspieler",
		"frohnaturSkandalspieler",
		"kaempferHitzkopf",
		"nervenstarkPhlegmatisch",
		"kreativspielerEgoist",
		"willensstarkRuecksichtslos",
		"zuverlaessigBerechenbar",
		"ehrgeizigUnzufrieden",
		"Kein Kapitaen",
		"Kapitaen",
		"Mannschaftsrat",
		"GestandenerSpieler",
		"Mannschaftskamerad",
		"neuling",
		"aufstellbar",
		"nichtAufstellbar"
		
	};

	/// <summary>
	/// Copies every label into the field's text slots in enum order, so a selected index can be
	/// cast straight back to VorrausArt. The field's m_Text array needs at least VorrausText.Length
	/// slots.
	/// </summary>
	public static void SetVorrausTexte(Selectfeld feld)
	{
		for (int i = 0; i < VorrausText.Length; i++)
		{
			// The hard-coded 39 equals the label count and must change with it. Setting it inside
			// the loop just repeats the same assignment on each pass.
			feld.m_TextAnzahl = 39;
			feld.m_Text[i] = VorrausText[i];
		}
	}

	/// <summary>
	/// Maps a precondition kind to a yes/no answer for checkNutzer. Each case overwrites isTrue or
	/// returns false early. Only the sponsor, friend, enemy, match-result, card, bench and grade
	/// cases test checkNutzer (and some nested objects) for null, returning false when it is
	/// missing.
	/// </summary>
	public static bool VoraussetzungPruefen(VorrausArt Art, Nutzer checkNutzer, bool mitDebug = false)
	{
		// Starts as true, so keine and any value not matched by a case count as met.
		bool isTrue = true;

		switch (Art)
		{
			// The season is split by week number of the world calendar: weeks up to and including
			// 30 are summer, week 31 and later are winter.
			case VorrausArt.Sommer:
				if (Main.instance.GetSpielewelt().weltKalender.getAktWochenNummer() <= 30)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
			break;

			case VorrausArt.Winter:
				if (Main.instance.GetSpielewelt().weltKalender.getAktWochenNummer() > 30)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			// Met when the user's negotiations report a follow-up contract.
			case VorrausArt.wechsel:
				if (checkNutzer.m_Verhandlungen.hatAnschlussVertrag())
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.eigenUnternehmen:
				if (checkNutzer.finanzen.getUnternehmenAnzahl() > 0)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.sponsorvertrag:
				if (checkNutzer == null)
				{
					return false;
				}
				if (checkNutzer.m_Verhandlungen.countGeschlosseneSponsorvertraege() > 0)
				{
					isTrue = true;

				} else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.freund:
				if (checkNutzer == null)
				{
					return false;
				}
				if (checkNutzer.m_Sympathie.getFreundCount() > 0)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.feind:
				if (checkNutzer == null)
				{
					return false;
				}
				if (checkNutzer.m_Sympathie.getFeindCount() > 0)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			// Any nonzero m_Verletzung counts as injured; unverletzt below is the exact
			// complement.
			case VorrausArt.verletzung:
				if (checkNutzer.m_NutzerSpieler.m_Verletzung != 0)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.unverletzt:
				if (checkNutzer.m_NutzerSpieler.m_Verletzung == 0)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			// gesperrt and ungesperrt are opposite answers from istGesperrt, so outside a match
			// day a user is never gesperrt and always ungesperrt.
			case VorrausArt.gesperrt:
				if (istGesperrt(checkNutzer))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.ungesperrt:
				if (istGesperrt(checkNutzer))
				{
					isTrue = false;
				}
				else
				{
					isTrue = true;
				}
				break;

			// Fit to play means not suspended and no injury; nichtAufstellbar below is the logical
			// negation of this same test.
			case VorrausArt.aufstellbar:
				if (istGesperrt(checkNutzer) == false && checkNutzer.m_NutzerSpieler.m_Verletzung == 0)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.nichtAufstellbar:
				if (istGesperrt(checkNutzer) || checkNutzer.m_NutzerSpieler.m_Verletzung != 0)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			// Decides the outcome from the user's side, which istHeimspiel gives. Example: a 2:1
			// result is a loss when istHeimspiel is false and a win when it is true.
			case VorrausArt.spielVerloren:
				if (checkNutzer == null)
				{
					return false;
				}
				if (checkNutzer.m_letztesSpiel == null)
				{
					return false;
				}
				// Home team scored more, so the user lost only if playing away.
				if(checkNutzer.m_letztesSpiel.m_HeimTore > checkNutzer.m_letztesSpiel.m_GastTore)
				{
					if (checkNutzer.m_letztesSpiel.istHeimspiel)
					{
						isTrue = false;
					}
					else
					{
						isTrue = true;
					}
				} else if(checkNutzer.m_letztesSpiel.m_HeimTore < checkNutzer.m_letztesSpiel.m_GastTore)
				{
					if (checkNutzer.m_letztesSpiel.istHeimspiel)
					{
						isTrue = true;
					}
					else
					{
						isTrue = false;
					}
				}
				else
				{
					// Equal scores are a draw and count neither as a loss nor as a win.
					isTrue = false;
				}
				break;

			// Mirror of spielVerloren. Example: 0:3 with istHeimspiel false means the away side
			// won, so the result is true.
			case VorrausArt.spielGewonnen:
				if (checkNutzer == null)
				{
					return false;
				}
				if (checkNutzer.m_letztesSpiel == null)
				{
					return false;
				}
				if (checkNutzer.m_letztesSpiel.m_HeimTore > checkNutzer.m_letztesSpiel.m_GastTore)
				{
					if (checkNutzer.m_letztesSpiel.istHeimspiel)
					{
						isTrue = true;
					}
					else
					{
						isTrue = false;
					}
				}
				else if (checkNutzer.m_letztesSpiel.m_HeimTore < checkNutzer.m_letztesSpiel.m_GastTore)
				{
					if (checkNutzer.m_letztesSpiel.istHeimspiel)
					{
						isTrue = false;
					}
					else
					{
						isTrue = true;
					}
				}
				else
				{
					isTrue = false;
				}
				break;

			// Both a straight red and a second yellow count as a red card.
			case VorrausArt.roteKarte:
				if (checkNutzer == null)
				{
					return false;
				}
				if (checkNutzer.m_NutzerSpieler == null)
				{
					return false;
				}
				if (checkNutzer.m_NutzerSpieler.spielStats == null)
				{
					return false;
				}
				if(checkNutzer.m_NutzerSpieler.spielStats.m_Strafe == Enums.Strafe.rot || checkNutzer.m_NutzerSpieler.spielStats.m_Strafe == Enums.Strafe.gelbrot)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			// Only a plain yellow counts; a yellow-red penalty answers false here and true for
			// roteKarte.
			case VorrausArt.gelbeKarte:
				if (checkNutzer == null)
				{
					return false;
				}
				if (checkNutzer.m_NutzerSpieler == null)
				{
					return false;
				}
				if (checkNutzer.m_NutzerSpieler.spielStats == null)
				{
					return false;
				}
				if (checkNutzer.m_NutzerSpieler.spielStats.m_Strafe == Enums.Strafe.gelb)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			// A running distance of exactly zero in the match stats is taken as having stayed on
			// the bench.
			case VorrausArt.spielAufBank:
				if (checkNutzer == null)
				{
					return false;
				}
				if (checkNutzer.m_NutzerSpieler == null)
				{
					return false;
				}
				if (checkNutzer.m_NutzerSpieler.spielStats == null)
				{
					return false;
				}
				if (checkNutzer.m_NutzerSpieler.spielStats.m_Laufleistung == 0)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			// Lower grade numbers count as better: below 2 is good. The null check is made on
			// m_letztesSpiel, while the grade itself is read from m_letztesSpiel_spielStats.
			case VorrausArt.guteNote:
				if (checkNutzer == null)
				{
					return false;
				}
				if (checkNutzer.m_letztesSpiel == null)
				{
					return false;
				}
				if (checkNutzer.m_letztesSpiel_spielStats.m_Note < 2)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			// A grade of 5 or more is bad. Grades from 2 up to below 5 satisfy neither guteNote
			// nor schlechteNote.
			case VorrausArt.schlechteNote:
				if (checkNutzer == null)
				{
					return false;
				}
				if (checkNutzer.m_letztesSpiel == null)
				{
					return false;
				}
				if (checkNutzer.m_letztesSpiel_spielStats.m_Note >= 5)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			// The character-trait cases from here on each map the kind one to one onto the trait
			// of the same name in Enums.Charakter and defer to hatCharaktereigenschaft.
			case VorrausArt.anfuehrerStur:
				if (checkNutzer.hatCharaktereigenschaft(Enums.Charakter.anfuehrerStur))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
			break;

			case VorrausArt.selbstbewusstArrogant:
				if (checkNutzer.hatCharaktereigenschaft(Enums.Charakter.selbstbewusstArrogant))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.sensibelAengstlich:
				if (checkNutzer.hatCharaktereigenschaft(Enums.Charakter.sensibelAengstlich))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.ehrlichUnruheherd:
				if (checkNutzer.hatCharaktereigenschaft(Enums.Charakter.ehrlichUnruheherd))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.vereinsidolHeimspieler:
				if (checkNutzer.hatCharaktereigenschaft(Enums.Charakter.vereinsidolHeimspieler))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.frohnaturSkandalspieler:
				if (checkNutzer.hatCharaktereigenschaft(Enums.Charakter.frohnaturSkandalspieler))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.kaempferHitzkopf:
				if (checkNutzer.hatCharaktereigenschaft(Enums.Charakter.kaempferHitzkopf))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.nervenstarkPhlegmatisch:
				if (checkNutzer.hatCharaktereigenschaft(Enums.Charakter.nervenstarkPhlegmatisch))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.kreativspielerEgoist:
				if (checkNutzer.hatCharaktereigenschaft(Enums.Charakter.kreativspielerEgoist))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.willensstarkRuecksichtslos:
				if (checkNutzer.hatCharaktereigenschaft(Enums.Charakter.willensstarkRuecksichtslos))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.zuverlaessigBerechenbar:
				if (checkNutzer.hatCharaktereigenschaft(Enums.Charakter.zuverlaessigBerechenbar))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			case VorrausArt.ehrgeizigUnzufrieden:
				if (checkNutzer.hatCharaktereigenschaft(Enums.Charakter.ehrgeizigUnzufrieden))
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
				break;

			// Inverse of kapitaen: any hierarchy level other than Kapitaen satisfies this.
			case VorrausArt.keinKapitaen:
				if (checkNutzer.m_NutzerSpieler.m_hierachieStufe == Enums.HierachieStufe.Kapitaen)
				{
					isTrue = false;
				}
				else
				{
					isTrue = true;
				}
				break;

			case VorrausArt.kapitaen:
				if (checkNutzer.m_NutzerSpieler.m_hierachieStufe == Enums.HierachieStufe.Kapitaen)
				{
					isTrue = true;
				}
				else
				{
					isTrue = false;
				}
			break;

            // Each hierarchy case tests for exactly one level, so a captain is not also counted as
            // mannschaftsrat or any lower rank.
            case VorrausArt.mannschaftsrat:
                if (checkNutzer.m_NutzerSpieler.m_hierachieStufe == Enums.HierachieStufe.Mannschaftsrat)
                {
                    isTrue = true;
                }
                else
                {
                    isTrue = false;
                }
                break;

            case VorrausArt.gestandenerSpieler:
                if (checkNutzer.m_NutzerSpieler.m_hierachieStufe == Enums.HierachieStufe.GestandenerSpieler)
                {
                    isTrue = true;
                }
                else
                {
                    isTrue = false;
                }
                break;

            case VorrausArt.mannschaftskamerad:
                if (checkNutzer.m_NutzerSpieler.m_hierachieStufe == Enums.HierachieStufe.Mannschaftskamerad)
                {
                    isTrue = true;
                }
                else
                {
                    isTrue = false;
                }
                break;

            case VorrausArt.neuling:
                if (checkNutzer.m_NutzerSpieler.m_hierachieStufe == Enums.HierachieStufe.Neuling)
                {
                    isTrue = true;
                }
                else
                {
                    isTrue = false;
                }
                break;

            // No precondition: isTrue keeps its initial true.
            case VorrausArt.keine:
			break;

			// Every named member has its own case, so this branch is only reached for an integer
			// cast to VorrausArt that matches no member. It logs in red and falls through with
			// true.
			default:
				Debug.Log("<color=red>Bedingung "+Art.ToString()+" noch nicht vorgesehen</color>");
			break;
		}
		return isTrue;
	}

	/// <summary>
	/// Reports a suspension only while the week state machine's player sub-state is a match (spiel)
	/// and today's calendar entry is an unfinished league or cup game. A null user, a non-match
	/// state, any other entry type or a finished or free fixture all give false.
	/// </summary>
	private static bool istGesperrt(Nutzer checkNutzer)
	{
		bool result = false;

		if (checkNutzer != null)
		{

			// The day is read once and used for the fixture lookups, so the entry type and the
			// fixture refer to the same day.
			int aktDay = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
			if (Main.instance.GetSpielewelt().weltKalender.weekStateMachine.getSpielerSubState() == SpielerTagStatemachine.SpielerTagState.spiel)
			{
				// Today's entry comes from the current player's team calendar, not from
				// checkNutzer's own data, so checkNutzer is judged against that team's fixture.
				switch (Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(Main.instance.GetSpielewelt().weltKalender.m_aktTag))
				{
					case Termin.TerminArt.ligaspiel:
						LigaSpiel ligaSpiel = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getLigaSpiel(aktDay);
						// League games ask obGesperrt with the cup flag off, no national-team flag
						// and cup type 0.
						if ((ligaSpiel.m_ArtEnum != LigaSpiel.Spielart.fertig) && (ligaSpiel.m_ArtEnum != LigaSpiel.Spielart.spielfrei) && checkNutzer.m_NutzerSpieler.obGesperrt(false, false, 0))
						{
							result = true;
						}
					break;
					case Termin.TerminArt.pokalspiel:
						// Cup games pass the cup flag, whether the cup game is a national-team
						// game, and the cup's type, so suspensions can differ per competition.
						PokalSpiel pokalSpiel = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(aktDay);
						if ((pokalSpiel.m_ArtEnum != PokalSpiel.Spielart.fertig) && (pokalSpiel.m_ArtEnum != PokalSpiel.Spielart.spielfrei) && checkNutzer.m_NutzerSpieler.obGesperrt(true, pokalSpiel.istNationalspiel(), pokalSpiel.pPokal.m_Pokaltyp))
						{
							result = true;
						}
					break;
				}
			}
		}
		return result;
	}
}
