/*
 * Finds the user's next league or cup match and records the opponent, plus flags for home game,
 * cup game, national game and kit change. AktuellesSpiel scans the team calendar and fetches the
 * match. It then hands the match to GetNextGegnerLiga or GetNextGegnerPokal, which set the
 * opponent and then call GleichesTrikot. Spielbeginn and Saisonstart only rerun that scan.
 */
using System;
using UnityEngine;

/// <summary>
/// Der nächste Gegner des Nutzers
/// </summary>
public class NutzerNextGegner
{
	public Verein m_nextGegner;
	
	public bool istLaenderspiel;
	public bool istPokalspiel;
	//Variablen, die zur Ermittlung des Gegners benötigt werden
	private Nutzer m_Nutzer;
	//Variablen für die Ansetzung auf dem Spielbrett
	public bool istHeimspiel;
	public bool mitTrikottausch;
	public LigaSpiel pLigaSpiel;
	public PokalSpiel pPokalSpiel;
	
	public NutzerNextGegner(Nutzer pNutzer)
	{
		// Starts with Verein_H.leerMannschaft as the opponent and no stored match until
		// AktuellesSpiel runs.
		m_nextGegner = Verein_H.leerMannschaft;
		m_Nutzer = pNutzer;
		istLaenderspiel = false;
		istPokalspiel = false;
		pLigaSpiel = null;
		pPokalSpiel = null;
	}

	//Spielbeginn
	public void Spielbeginn()
	{
		AktuellesSpiel();
	}

	//Neue Saison
	public void Saisonstart()
	{
		AktuellesSpiel();
	}

	//Liefert das aktuelle Spiel um die Gegnermannschaft zu ermittleln
	public void AktuellesSpiel()
	{
		Termin.TerminArt pBla = Termin.TerminArt.frei;
		Int32 pTempTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
		// Checks today and the next 359 days and stops at the first league or cup date. For
		// example, with today as 10 and a league game on day 13, the loop stops at i = 3 with
		// pTempTag 13. If no match is found, pBla keeps the type of the last day checked, which
		// matches no case below, so all fields keep their old values.
		for (Int32 i = 0; i < 360; i++) //360 mal muss völlig ausreichen
		{
			pTempTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag + i;
			pBla = m_Nutzer.m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(pTempTag);
			if (pBla == Termin.TerminArt.ligaspiel || pBla == Termin.TerminArt.pokalspiel)
			{
				break; //beende bereits nach erstem Spiel
			}
		}
		switch (pBla)
		{
			case Termin.TerminArt.ligaspiel:
				istPokalspiel = false;
				// The match is read from the current player's team calendar for that day. If it is
				// null, the opponent and istLaenderspiel stay unchanged.
				pLigaSpiel = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getLigaSpiel(pTempTag);
				if (pLigaSpiel != null)
                {
					GetNextGegnerLiga(pLigaSpiel);
					istLaenderspiel = false;
				}
				break;
			case Termin.TerminArt.pokalspiel:
				istPokalspiel = true;
				pPokalSpiel = Game.getcurrentPlayer().m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(pTempTag);
				if (pPokalSpiel != null)
                {
					if (pPokalSpiel.istNationalspiel()) {
						istLaenderspiel = true; }
					else {
						istLaenderspiel = false; }
					GetNextGegnerPokal(pPokalSpiel, istLaenderspiel);
				}
				break;
		}
	}

	//Holt den Ligagegner
	public void GetNextGegnerLiga(LigaSpiel pLigaSpiel)
	{
		// Compares club references. If the user is at home, the opponent is the away club and
		// there is no kit change. If the user is away, a kit change happens when the first colours
		// match. If the user's club is on neither side, nothing changes.
		if (pLigaSpiel.getHeimVerein() == m_Nutzer.m_SpielVerein)
        {
			m_nextGegner = pLigaSpiel.getAuswaertsVerein();
			istHeimspiel = true;
			mitTrikottausch = false;
		}
		else if (pLigaSpiel.getAuswaertsVerein() == Game.getcurrentPlayer().m_SpielVerein)
        {
			m_nextGegner = pLigaSpiel.getHeimVerein();
			istHeimspiel = false;
			// GleichesTrikot reads m_nextGegner and compares only colour index 0, so the opponent
			// must be assigned before this call.
			mitTrikottausch = GleichesTrikot();
		}
	}

	//Holt den Pokalgegner
	public void GetNextGegnerPokal(PokalSpiel pPokalSpiel, bool istLaenderspiel)
	{
		if (istLaenderspiel)
        {
			// National games compare against the current player's national team instead of the
			// club; otherwise the branches work as in the league case.
			if (pPokalSpiel.getHeimVerein() == Game.getcurrentPlayer().m_Nationalteam)
            {
				m_nextGegner = pPokalSpiel.getAuswaertsVerein();
				istHeimspiel = true;
				mitTrikottausch = false;
			}
			else if (pPokalSpiel.getAuswaertsVerein() == Game.getcurrentPlayer().m_Nationalteam)
            {
				m_nextGegner = pPokalSpiel.getHeimVerein();
				istHeimspiel = false;
				mitTrikottausch = GleichesTrikot();
			}
		}
		else
        {
			if (pPokalSpiel.getHeimVerein() == Game.getcurrentPlayer().m_SpielVerein)
            {
				m_nextGegner = pPokalSpiel.getAuswaertsVerein();
				istHeimspiel = true;
				mitTrikottausch = false;
			}
			else if (pPokalSpiel.getAuswaertsVerein() == Game.getcurrentPlayer().m_SpielVerein)
            {
				m_nextGegner = pPokalSpiel.getHeimVerein();
				istHeimspiel = false;
				mitTrikottausch = GleichesTrikot();
			}
		}
	}

	//Prüft, ob der Nutzer und sein Gegner das gleiche Trikot tragen
	public bool GleichesTrikot()
	{
		//prüfe die erste Trikotfarbe beider Vereine
		if (m_nextGegner.m_Trikotfarbe[0] == Game.getcurrentPlayer().m_SpielVerein.m_Trikotfarbe[0])
			return true;

		return false;
	}
}
