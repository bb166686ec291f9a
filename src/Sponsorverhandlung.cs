/// <summary>
/// Runs a sponsor negotiation on top of Verhandlung, working on three sponsor contracts: the
/// partner's target, the partner's current offer and the player's own demand. bewerte scores the
/// player's demand against the target, and Gegenangebotberechnen builds the partner's counter-offer
/// and derives the signing money and follower count from it. beraterVerhandlung lets the current
/// player's advisor compute new values from the target, writes them into both the offer and the
/// demand, and lowers satisfaction for each change. The getters cast the offer contract to
/// Sponsorvertrag, so it must hold one, as Load ensures. Load creates and reads all three contracts
/// before the base data.
/// </summary>
public class Sponsorverhandlung : Verhandlung
{
	public Sponsor getSponsor()
	{
		return ((Sponsorvertrag)(object)vertragspartnerAngebotsVertrag).m_Sponsor;
	}

	public override string getVertragsname()
	{
		return ((Sponsorvertrag)(object)vertragspartnerAngebotsVertrag).m_Sponsor.m_Name;
	}

	public override string getVertragsInfoString(bool vollstaendig = true)
	{
		return base.getVertragsInfoString(vollstaendig) + "\n" + ((Sponsorvertrag)(object)vertragspartnerAngebotsVertrag).getVertragsInfoString(true, vollstaendig);
	}

	public Sponsorvertrag getSponsorvertrag()
	{
		return (Sponsorvertrag)(object)vertragspartnerAngebotsVertrag;
	}

	public string getVertragsGehaltString()
	{
		return vertragspartnerAngebotsVertrag.getVertragsGehaltString();
	}

	public string getVertragsLaufzeitString()
	{
		return vertragspartnerAngebotsVertrag.getVertragsLaufzeitString();
	}

	public string getVertragsTerminzeitString()
	{
		return vertragspartnerAngebotsVertrag.getVertragsTerminzeitString();
	}

	public string getVertragsSocialMediaString()
	{
		return ((Sponsorvertrag)(object)vertragspartnerAngebotsVertrag).getVertragsSocialMediaString();
	}

	public override void beraterVerhandlung()
	{
		// Game.nutzer is indexed from zero while currentPlayer counts from 1, so this takes the
		// current player's advisor.
		Enums.KompetenzStufe kompetenzStufe = Game.nutzer[Game.currentPlayer - 1].angestellte.m_Berater.getKompetenzStufe();
		int garantieSumme = ((Sponsorvertrag)vertragspartnerZielvertrag).getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme).getWert();
		int garantieAuswirkung = SponsorvertragCSVReader.sponsorgarantieAuswirkungNegativ;
		UnityEngine.Debug.Log((object)("<color=green>1. Grundbetrag: " + garantieSumme + "</color>"));
		// The negative-effect value acts as a positive divisor, whatever its sign in the file.
		garantieAuswirkung = System.Math.Abs(garantieAuswirkung);
		// Adds a margin in integer steps: spielraum*10 is divided by the effect value first and
		// then taken as a percentage of the sum. For example, spielraum 2, effect 4 and sum 1000
		// give 20/4=5, then 5*1000/100=50, so the new value is 1050. Because the first division
		// truncates, spielraum 3 with effect 4 gives 7, not 7.5.
		int neuerWert = VerhandlungsEinstellungenCSVReader.garantieSummeSpielraumSponsor * 10 / garantieAuswirkung * garantieSumme / 100 + garantieSumme;
		// neuerWert already contains the base amount, so it replaces the sum.
		// For the example above the sum becomes 1020.
		garantieSumme = neuerWert;
		UnityEngine.Debug.Log((object)("<color=green>2. Maximale Schmerzgrenze durch den Berater ausgehandelt: " + garantieSumme + "</color>"));
		Beratervertrag beratervertrag = (Beratervertrag)Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.beratervertrag);
		// Adds the advisor contract's guarantee share plus 5 percent, truncated: a share of 100
		// adds 105, so 1050 becomes 1155.
		garantieSumme += (int)(beratervertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme) * 1.05);
		UnityEngine.Debug.Log((object)("<color=green>3. Prämie des Beraters zugeschlagen: " + garantieSumme + "</color>"));
		float bonusFaktor = 100f;
		// Picks a random percentage from a band that rises with the advisor's competence, with
		// lower ends from 100 for schlecht up to 108 for genial. A stage not listed keeps 100,
		// which means no bonus.
		switch (kompetenzStufe)
		{
		case Enums.KompetenzStufe.schlecht:
			bonusFaktor = RandN.Randomizer.Next(100, 102);
			break;
		case Enums.KompetenzStufe.normal:
			bonusFaktor = RandN.Randomizer.Next(102, 104);
			break;
		case Enums.KompetenzStufe.gut:
			bonusFaktor = RandN.Randomizer.Next(104, 106);
			break;
		case Enums.KompetenzStufe.sehrgut:
			bonusFaktor = RandN.Randomizer.Next(106, 108);
			break;
		case Enums.KompetenzStufe.genial:
			bonusFaktor = RandN.Randomizer.Next(108, 110);
			break;
		}
		bonusFaktor /= 100f;
		// Truncates after scaling: 1155 with a factor of 1.04 gives a final sum of 1201.
		garantieSumme = (int)((float)garantieSumme * bonusFaktor);
		UnityEngine.Debug.Log((object)("<color=green>4. Endbetrag inklusive Bonus dank Beraterverhandlung: " + garantieSumme + "</color>"));
		// The same sum goes into both the partner's offer and the player's demand, so after this
		// step the two agree on it.
		vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, garantieSumme);
		eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, garantieSumme);
		// Satisfaction always drops for the guarantee sum. The fields below cost satisfaction only
		// when their value actually changes.
		zufriedenheit -= VerhandlungsEinstellungenCSVReader.garantieSummeSpielraumSponsor * 10;
		int laufzeit = ((Sponsorvertrag)vertragspartnerZielvertrag).getFeld(VertragsWert.VertragsWertTyp.laufzeit).getWert();
		int alteLaufzeit = laufzeit;
		int laufzeitAuswirkung = SponsorvertragCSVReader.sponsorlaufzeitAuswirkungNegativ;
		UnityEngine.Debug.Log((object)("<color=green>1. Grundbetrag Laufzeit: " + laufzeit + "</color>"));
		// Flips the stored sign, so a negative effect value becomes a positive divisor and the
		// runtime rises, while a positive stored value would lower it.
		laufzeitAuswirkung *= -1;
		neuerWert = VerhandlungsEinstellungenCSVReader.laufzeitSpielraumSponsor * 10 / laufzeitAuswirkung * laufzeit / 100 + laufzeit;
		laufzeit = neuerWert;
		// Integer truncation can leave the value unchanged. For example, runtime 2 with spielraum
		// 1 and effect 5 gives 10/5=2, then 2*2/100=0. In that case neither contract is touched
		// and satisfaction is kept.
		if (laufzeit != alteLaufzeit)
		{
			UnityEngine.Debug.Log((object)("<color=green>2. Endbetrag Laufzeit: " + laufzeit + "</color>"));
			vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.laufzeit, laufzeit);
			eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.laufzeit, laufzeit);
			zufriedenheit -= VerhandlungsEinstellungenCSVReader.laufzeitSpielraumSponsor * 10;
		}
		else
		{
			UnityEngine.Debug.Log((object)("<color=red>2. Keine Änderung Laufzeit: " + laufzeit + "</color>"));
		}
		int terminzeit = ((Sponsorvertrag)vertragspartnerZielvertrag).getFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine).getWert();
		int alteTerminzeit = terminzeit;
		int terminzeitAuswirkung = SponsorvertragCSVReader.sponsorterminzeitAuswirkungNegativ;
		UnityEngine.Debug.Log((object)("<color=green>1. Grundbetrag Zeit fuer Termine: " + terminzeit + "</color>"));
		// Here the effect value keeps its stored sign: a negative value lowers the time for
		// appointments and a positive one raises it.
		neuerWert = VerhandlungsEinstellungenCSVReader.terminzeitSpielraumSponsor * 10 / terminzeitAuswirkung * terminzeit / 100 + terminzeit;
		terminzeit = neuerWert;
		if (terminzeit != alteTerminzeit)
		{
			UnityEngine.Debug.Log((object)("<color=green>2. Endbetrag Zeit fuer Termine: " + terminzeit + "</color>"));
			vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, terminzeit);
			eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, terminzeit);
			zufriedenheit -= VerhandlungsEinstellungenCSVReader.terminzeitSpielraumSponsor * 10;
		}
		else
		{
			UnityEngine.Debug.Log((object)("<color=red>2. Keine Änderung Zeit fuer Termine: " + terminzeit + "</color>"));
		}
		int handgeldStufe = ((Sponsorvertrag)vertragspartnerZielvertrag).getFeld(VertragsWert.VertragsWertTyp.handgeldStufe).getWert();
		int alteHandgeldStufe = handgeldStufe;
		int handgeldAuswirkung = SponsorvertragCSVReader.sponsorhandgeldAuswirkungNegativ;
		UnityEngine.Debug.Log((object)("<color=green>1. Grundbetrag Handgeld: " + handgeldStufe + "</color>"));
		// Applies the same sign flip as for the runtime, this time to the signing-money stage.
		handgeldAuswirkung *= -1;
		neuerWert = VerhandlungsEinstellungenCSVReader.handgeldSpielraumSponsor * 10 / handgeldAuswirkung * handgeldStufe / 100 + handgeldStufe;
		handgeldStufe = neuerWert;
		if (handgeldStufe != alteHandgeldStufe)
		{
			UnityEngine.Debug.Log((object)("<color=green>2. Endbetrag Handgeld: " + handgeldStufe + "</color>"));
			vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeldStufe, handgeldStufe);
			eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeldStufe, handgeldStufe);
			zufriedenheit -= VerhandlungsEinstellungenCSVReader.handgeldSpielraumSponsor * 10;
		}
		else
		{
			UnityEngine.Debug.Log((object)("<color=red>2. Keine Änderung Handgeld: " + handgeldStufe + "</color>"));
		}
		int followerStufe = ((Sponsorvertrag)vertragspartnerZielvertrag).getFeld(VertragsWert.VertragsWertTyp.followerStufe).getWert();
		int alteFollowerStufe = followerStufe;
		int reichweiteAuswirkung = SponsorvertragCSVReader.sponsorreichweiteAuswirkungNegativ;
		UnityEngine.Debug.Log((object)("<color=green>1. Grundbetrag Social Media Reichweite: " + followerStufe + "</color>"));
		// Like the term time, the reach step keeps the stored sign of its effect value.
		neuerWert = VerhandlungsEinstellungenCSVReader.reichweiteSpielraumSponsor * 10 / reichweiteAuswirkung * followerStufe / 100 + followerStufe;
		followerStufe = neuerWert;
		if (followerStufe != alteFollowerStufe)
		{
			UnityEngine.Debug.Log((object)("<color=green>2. Endbetrag Social Media Reichweite: " + followerStufe + "</color>"));
			vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.followerStufe, followerStufe);
			eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.followerStufe, followerStufe);
			zufriedenheit -= VerhandlungsEinstellungenCSVReader.reichweiteSpielraumSponsor * 10;
		}
		else
		{
			UnityEngine.Debug.Log((object)("<color=red>2. Keine Änderung Social Media Reichweite: " + followerStufe + "</color>"));
		}
	}

	public override int bewerte()
	{
		// The base score acts as a gate: only -999 lets the sponsor scoring run, and any other
		// base result makes this method return 0.
		int result = base.bewerte();
		int sponsorgarantieAuswirkungPositiv = SponsorvertragCSVReader.sponsorgarantieAuswirkungPositiv;
		int sponsorgarantieAuswirkungNegativ = SponsorvertragCSVReader.sponsorgarantieAuswirkungNegativ;
		int sponsorhandgeldAuswirkungPositiv = SponsorvertragCSVReader.sponsorhandgeldAuswirkungPositiv;
		int sponsorhandgeldAuswirkungNegativ = SponsorvertragCSVReader.sponsorhandgeldAuswirkungNegativ;
		int sponsorlaufzeitAuswirkungPositiv = SponsorvertragCSVReader.sponsorlaufzeitAuswirkungPositiv;
		int sponsorlaufzeitAuswirkungNegativ = SponsorvertragCSVReader.sponsorlaufzeitAuswirkungNegativ;
		_ = SponsorvertragCSVReader.sponsorligaAuswirkungPositiv;
		_ = SponsorvertragCSVReader.sponsorligaAuswirkungNegativ;
		int sponsorterminzeitAuswirkungPositiv = SponsorvertragCSVReader.sponsorterminzeitAuswirkungPositiv;
		int sponsorterminzeitAuswirkungNegativ = SponsorvertragCSVReader.sponsorterminzeitAuswirkungNegativ;
		int sponsorreichweiteAuswirkungPositiv = SponsorvertragCSVReader.sponsorreichweiteAuswirkungPositiv;
		int sponsorreichweiteAuswirkungNegativ = SponsorvertragCSVReader.sponsorreichweiteAuswirkungNegativ;
		if (result == -999)
		{
			int forderungsSumme = eigenerForderungsVertrag.getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme).getWert();
			int zielSumme = ((Sponsorvertrag)vertragspartnerZielvertrag).getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme).getWert();
			int prozent = calculateProzent(VertragsWert.VertragsWertTyp.monatlicheGSumme, StufenBewertung.absteigend, sponsorgarantieAuswirkungPositiv, sponsorgarantieAuswirkungNegativ);
			// A demand below half the target counts as a broken guarantee: with a target of 1000,
			// a demand of 499 breaks it and 500 does not. In that case result keeps -999 and the
			// remaining fields are not scored.
			if (forderungsSumme < zielSumme / 2)
			{
				garantieGebrochen = true;
			}
			else
			{
				// Adds the stage percentages of term time and reach, rated aufsteigend, and of
				// signing money and runtime, rated absteigend, to the guarantee-sum percentage.
				prozent += calculateStufenProzent(VertragsWert.VertragsWertTyp.zeitFuerTermine, StufenBewertung.aufsteigend, sponsorterminzeitAuswirkungPositiv, sponsorterminzeitAuswirkungNegativ);
				prozent += calculateStufenProzent(VertragsWert.VertragsWertTyp.handgeldStufe, StufenBewertung.absteigend, sponsorhandgeldAuswirkungPositiv, sponsorhandgeldAuswirkungNegativ);
				prozent += calculateStufenProzent(VertragsWert.VertragsWertTyp.laufzeit, StufenBewertung.absteigend, sponsorlaufzeitAuswirkungPositiv, sponsorlaufzeitAuswirkungNegativ);
				prozent += calculateStufenProzent(VertragsWert.VertragsWertTyp.followerStufe, StufenBewertung.aufsteigend, sponsorreichweiteAuswirkungPositiv, sponsorreichweiteAuswirkungNegativ);
				result = prozent;
			}
		}
		else
		{
			result = 0;
		}
		return result;
	}

	public override void Gegenangebotberechnen()
	{
		// Runtime, term time and guarantee sum are set on the offer first. The signing money below
		// is derived from the new monthly guarantee sum, so that value must already be in place.
		vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.laufzeit, stufenweiseAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.laufzeit, 3, nullNegativ: false, (VerhandlungsEinstellung)SponsorvertragCSVReader.sponsorlaufzeitSturheit));
		vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, stufenweiseAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.zeitFuerTermine, 3, nullPositiv: false, (VerhandlungsEinstellung)SponsorvertragCSVReader.sponsorterminzeitSturheit));
		vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, prozentualAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.monatlicheGSumme, (VerhandlungsEinstellung)SponsorvertragCSVReader.sponsorgarantieSturheit));
		// The second argument for the signing-money stage grows with player strength: 0 up to gut,
		// 1 from sehrGut to ueberragend, and 3 for weltklasse and unvergleichlich. Any strength
		// not listed leaves the stage unset here.
		switch (spielerStaerke)
		{
		case Enums.StaerkeStufe.miserabel:
		case Enums.StaerkeStufe.schlecht:
		case Enums.StaerkeStufe.brauchbar:
		case Enums.StaerkeStufe.gut:
			vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeldStufe, stufenweiseAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.handgeldStufe, 0, nullNegativ: false, (VerhandlungsEinstellung)SponsorvertragCSVReader.sponsorhandgeldSturheit));
			break;
		case Enums.StaerkeStufe.sehrGut:
		case Enums.StaerkeStufe.spitze:
		case Enums.StaerkeStufe.klasse:
		case Enums.StaerkeStufe.ueberragend:
			vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeldStufe, stufenweiseAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.handgeldStufe, 1, nullNegativ: false, (VerhandlungsEinstellung)SponsorvertragCSVReader.sponsorhandgeldSturheit));
			break;
		case Enums.StaerkeStufe.weltklasse:
		case Enums.StaerkeStufe.unvergleichlich:
			vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeldStufe, stufenweiseAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.handgeldStufe, 3, nullNegativ: false, (VerhandlungsEinstellung)SponsorvertragCSVReader.sponsorhandgeldSturheit));
			break;
		}
		int handgeldStufe = vertragspartnerAngebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
		int handgeld = vertragspartnerAngebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
		// Turns the stage into a multiple of the monthly guarantee sum. Stage 0 gives 0, stages 1
		// to 10 give 3 to 12 times the sum, stage 11 gives 24 times, and any other stage keeps one
		// month's sum. For example, 2000 at stage 3 gives 10000.
		switch (handgeldStufe)
		{
		case 0:
			handgeld = 0;
			break;
		case 1:
			handgeld *= 3;
			break;
		case 2:
			handgeld *= 4;
			break;
		case 3:
			handgeld *= 5;
			break;
		case 4:
			handgeld *= 6;
			break;
		case 5:
			handgeld *= 7;
			break;
		case 6:
			handgeld *= 8;
			break;
		case 7:
			handgeld *= 9;
			break;
		case 8:
			handgeld *= 10;
			break;
		case 9:
			handgeld *= 11;
			break;
		case 10:
			handgeld *= 12;
			break;
		case 11:
			handgeld *= 24;
			break;
		}
		vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeld, handgeld);
		vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.followerStufe, stufenweiseAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.followerStufe, 6, nullPositiv: false, (VerhandlungsEinstellung)SponsorvertragCSVReader.sponsorreichweiteSturheit));
		int followerStufe = vertragspartnerAngebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.followerStufe);
		// Raises the player's follower count to at least 1000 in the field itself, so this floor
		// stays in place after the call.
		if (spielerFollower < 1000)
		{
			spielerFollower = 1000;
		}
		int followerAnzahl = spielerFollower;
		// Scales the followers by stage: 0 gives none, 1 halves the count, and 2 or any unlisted
		// stage keeps it. Stage 3 doubles it, and stages 4, 5 and 6 multiply it by 4, 8 and 10.
		// For example, 1500 followers at stage 4 give 6000.
		switch (followerStufe)
		{
		case 0:
			followerAnzahl = 0;
			break;
		case 1:
			followerAnzahl /= 2;
			break;
		case 3:
			followerAnzahl *= 2;
			break;
		case 4:
			followerAnzahl *= 4;
			break;
		case 5:
			followerAnzahl *= 8;
			break;
		case 6:
			followerAnzahl *= 10;
			break;
		}
		vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.followerAnzahl, followerAnzahl);
	}

	public override string GetReactionString()
	{
		string text = "";
		// Reactions 0 to 9 map to fixed text ids, and any other value returns an empty string.
		switch (letzteReaktion)
		{
		case 0:
			text = Sprache.Text(2025);
			break;
		case 1:
			text = Sprache.Text(2016);
			break;
		case 2:
			text = Sprache.Text(2017);
			break;
		case 3:
			text = Sprache.Text(2018);
			break;
		case 4:
			text = Sprache.Text(2019);
			break;
		case 5:
			text = Sprache.Text(2020);
			break;
		case 6:
			text = Sprache.Text(2021);
			break;
		case 7:
			text = Sprache.Text(2022);
			break;
		case 8:
			text = Sprache.Text(2023);
			break;
		case 9:
			text = Sprache.Text(2026);
			break;
		}
		return text;
	}

	public override System.Collections.IEnumerator Load(bool ob_alles, int vers = 0)
	{
		// Fresh Sponsorvertrag instances replace the held contracts. They are read in the order
		// target, offer, own demand, and then the base negotiation data follows, so this sequence
		// fixes how the saved stream is consumed.
		vertragspartnerZielvertrag = new Sponsorvertrag();
		vertragspartnerAngebotsVertrag = new Sponsorvertrag();
		eigenerForderungsVertrag = new Sponsorvertrag();
		((Sponsorvertrag)vertragspartnerZielvertrag).Load(ob_alles, vers);
		((Sponsorvertrag)vertragspartnerAngebotsVertrag).Load(ob_alles, vers);
		((Sponsorvertrag)eigenerForderungsVertrag).Load(ob_alles, vers);
		yield return base.Load(ob_alles, vers);
		yield return true;
	}
}
