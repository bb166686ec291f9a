/*
 * Runs a contract negotiation whose contracts are Vereinsvertrag objects, extending Verhandlung
 * with adviser concessions, scoring and counter-offers. Three contracts live in base-class fields.
 * vertragspartnerZielvertrag holds the target values, vertragspartnerAngebotsVertrag the counter
 * offer and eigenerForderungsVertrag the own demand. beraterVerhandlung raises target values by
 * configured margins and writes them into both offer and demand while lowering zufriedenheit.
 * bewerte scores the demand against CSV weights, and Gegenangebotberechnen rebuilds the offer
 * field by field. Every accessor here reads the Verein from the offer contract, and Save and Load
 * keep a seen flag ahead of the base data.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Each cast to Vereinsvertrag in this class throws InvalidCastException if the offer or demand
/// field holds another Vertrag type, so these fields must hold Vereinsvertrag instances, as Load
/// creates them.
/// </summary>
public class Vereinsverhandlung : Verhandlung
{
	/// <summary>
	/// Runs the base setup first, then copies the Verein from the entry contract into the own
	/// demand contract, so demand and entry refer to the same Verein. einstiegsVertrag must be a
	/// Vereinsvertrag or the cast throws.
	/// </summary>
	public override void InitVerhandlung(Vertrag neuervertragspartnerZielvertrag, Vertrag einstiegsVertrag)
	{
		base.InitVerhandlung(neuervertragspartnerZielvertrag, einstiegsVertrag);
		((Vereinsvertrag)this.eigenerForderungsVertrag).m_Verein = ((Vereinsvertrag)einstiegsVertrag).m_Verein;
	}

	/// <summary>
	/// Uses the name of the offer contract's Verein as the negotiation title.
	/// </summary>
	public override string getVertragsname()
	{
		return ((Vereinsvertrag)this.vertragspartnerAngebotsVertrag).m_Verein.GetNamen();
	}

	/// <summary>
	/// Both accessors cast the offer contract and throw InvalidCastException if it is not a
	/// Vereinsvertrag.
	/// </summary>
	public Vereinsvertrag getVereinsvertrag()
	{
		return (Vereinsvertrag)this.vertragspartnerAngebotsVertrag;
	}

	public Verein getVerein()
	{
		return ((Vereinsvertrag)this.vertragspartnerAngebotsVertrag).m_Verein;
	}

	/// <summary>
	/// Extends the base text with the Verein's finance status, the monthly sum and the laufzeit.
	/// Each line is a localized label from Sprache.Text, a colon and the value. All values come
	/// from the offer contract, not from the target or the demand.
	/// </summary>
	public override string getVertragsInfoString(bool vollstaendig = true)
	{
		string text = base.getVertragsInfoString(vollstaendig);
		text = string.Concat(new string[]
		{
			text,
			"\n",
			Sprache.Text(2014),
			":",
			((Vereinsvertrag)this.vertragspartnerAngebotsVertrag).m_Verein.getFinanzstatusString(),
			"\n"
		});
		text = text + "\n" + Sprache.Text(1768) + ":" + this.vertragspartnerAngebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme).ToString();
		return text + "\n" + Sprache.Text(340) + ":" + this.vertragspartnerAngebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit).ToString();
	}

	/// <summary>
	/// Setting a negative value rejects the contract at once through VertragAblehnen, while zero is
	/// still valid. Example: setting 0 leaves the negotiation open, and setting -1 logs the expiry
	/// and rejects. The backing field starts at 3.
	/// </summary>
	public int m_Gueltigkeit
	{
		get
		{
			return this.gueltigkeitInWochen;
		}
		set
		{
			this.gueltigkeitInWochen = value;
			if (this.gueltigkeitInWochen >= 0)
			{
				return;
			}
			Debug.Log("<color=orange>Frist abgelaufen</color>");
			this.VertragAblehnen();
		}
	}

	/// <summary>
	/// Returns one display column. Index 0 gives the status text, 1 gives the offer's monthly sum
	/// with a euro sign passed through HF.FormatGTZ, and 2 gives the laufzeit followed by the unit
	/// text 385. Any other index returns an empty string.
	/// </summary>
	public string getVerhandlungsInfoString(int welcher)
	{
		string result = "";
		switch (welcher)
		{
		case 0:
			result = this.getStatusString();
			break;
		case 1:
			result = HF.FormatGTZ(this.vertragspartnerAngebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme).ToString() + " €", 2, false);
			break;
		case 2:
			result = this.vertragspartnerAngebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit).ToString() + " " + Sprache.Text(385);
			break;
		}
		return result;
	}

	/// <summary>
	/// Delegates to the offer contract's Verein with the same column index.
	/// </summary>
	public string getVereinsInfoString(int welcher)
	{
		return ((Vereinsvertrag)this.vertragspartnerAngebotsVertrag).m_Verein.getVereinsInfoString(welcher);
	}

	/// <summary>
	/// Plain wrapper over bereitsGesehen; Save persists the value and Load restores it.
	/// </summary>
	public bool m_bereitsGesehen
	{
		get
		{
			return this.bereitsGesehen;
		}
		set
		{
			this.bereitsGesehen = value;
		}
	}

	/// <summary>
	/// Applies the adviser's concessions in one pass over the target contract. For each field it
	/// derives a raised value, writes it to both the offer and the own demand, and lowers
	/// zufriedenheit by that field's margin times ten. The shared formula is tempProzent =
	/// margin*10 / -(negative weight) with integer division, then value + |tempProzent*value/100|.
	/// Example: margin 5 and weight -25 give 50/25 = 2, so 1000 becomes 1020. A negative weight of
	/// zero throws DivideByZeroException.
	/// </summary>
	public override void beraterVerhandlung()
	{
		int garantieSumme = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme).getWert();
		int garantieAuswirkung = VereinsvertragCSVReader.vereingarantieAuswirkungNegativ;
		Debug.Log("<color=green>1. Grundbetrag: " + garantieSumme.ToString() + "</color>");
		// Flips the sign so a negative weight becomes a positive divisor. Because of Math.Abs
		// below, a nonnegative amount is never lowered, even if the weight is positive.
		garantieAuswirkung *= -1;
		int tempProzent = VerhandlungsEinstellungenCSVReader.garantieSummeSpielraumVerein * 10;
		tempProzent /= garantieAuswirkung;
		// Integer arithmetic truncates: tempProzent 2 on an amount of 40 gives 80/100 = 0, so
		// small amounts stay unchanged. Unlike laufzeit, handgeld and freigabe, the garantie is
		// written and zufriedenheit charged even when the value does not change.
		garantieSumme = Math.Abs(tempProzent * garantieSumme / 100) + garantieSumme;
		Debug.Log("<color=green>2. Maximale Schmerzgrenze durch den Berater ausgehandelt: " + garantieSumme.ToString() + "</color>");
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, garantieSumme);
		// Writing the same value to offer and demand keeps them in agreement, and bewerte then
		// scores the demand at the raised amount.
		this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, garantieSumme);
		this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.garantieSummeSpielraumVerein * 10;
		// laufzeit uses the same formula but is written, and zufriedenheit charged, only if the
		// value actually moved. Example: laufzeit 3 with tempProzent 2 gives 6/100 = 0, so nothing
		// changes and only the red log line runs.
		int laufzeit = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.laufzeit).getWert();
		int laufzeitAlt = laufzeit;
		int laufzeitAuswirkung = VereinsvertragCSVReader.vereinlaufzeitAuswirkungNegativ;
		Debug.Log("<color=green>1. Grundbetrag Laufzeit: " + laufzeit.ToString() + "</color>");
		laufzeitAuswirkung *= -1;
		tempProzent = VerhandlungsEinstellungenCSVReader.laufzeitSpielraumVerein * 10;
		tempProzent /= laufzeitAuswirkung;
		laufzeit = Math.Abs(tempProzent * laufzeit / 100) + laufzeit;
		if (laufzeit != laufzeitAlt)
		{
			Debug.Log("<color=green>2. Endbetrag Laufzeit: " + laufzeit.ToString() + "</color>");
			this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.laufzeit, laufzeit);
			this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.laufzeit, laufzeit);
			this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.laufzeitSpielraumVerein * 10;
		}
		else
		{
			Debug.Log("<color=red>2. Keine Änderung Laufzeit: " + laufzeit.ToString() + "</color>");
		}
		// zeitFuerTermine is treated as a flag whose wanted value is 1. Nothing in this block runs
		// if the target already holds 1.
		int terminzeitWunsch = 1;
		int terminzeit = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine).getWert();
		if (terminzeitWunsch != terminzeit)
		{
			int terminzeitAuswirkungNegativ = VereinsvertragCSVReader.vereinterminzeitAuswirkungNegativ;
			Debug.Log(string.Concat(new string[]
			{
				"<color=orange>spielerStaerke: ",
				this.spielerStaerke.ToString(),
				" terminzeitAuswirkungNegativ ",
				terminzeitAuswirkungNegativ.ToString(),
				"</color>"
			}));
			// Strength picks both the weight scaling and the stance. The seven lower steps
			// multiply the negative weight by 1.5 and take the stur stance; the int cast
			// truncates, so -25 becomes -37. weltklasse and unvergleichlich multiply it by 0.75.
			// Any other step, such as ueberragend, keeps the weight and the normal stance.
			Verhandlung.VerhandlungsEinstellung verhandlungsEinstellung = Verhandlung.VerhandlungsEinstellung.normal;
			switch (this.spielerStaerke)
			{
			case Enums.StaerkeStufe.miserabel:
			case Enums.StaerkeStufe.schlecht:
			case Enums.StaerkeStufe.brauchbar:
			case Enums.StaerkeStufe.gut:
			case Enums.StaerkeStufe.sehrGut:
			case Enums.StaerkeStufe.spitze:
			case Enums.StaerkeStufe.klasse:
				terminzeitAuswirkungNegativ = (int)(terminzeitAuswirkungNegativ * 1.5);
				verhandlungsEinstellung = Verhandlung.VerhandlungsEinstellung.stur;
				break;
			case Enums.StaerkeStufe.weltklasse:
			case Enums.StaerkeStufe.unvergleichlich:
				terminzeitAuswirkungNegativ = (int)(terminzeitAuswirkungNegativ * 0.75);
				break;
			}
			Debug.Log("<color=green>1. Grundbetrag Zeit fuer Termine: " + terminzeit.ToString() + "</color>");
			tempProzent = VerhandlungsEinstellungenCSVReader.terminzeitSpielraumVerein * 10;
			Debug.Log(string.Concat(new string[]
			{
				"<color=yellow>tempProzent: ",
				tempProzent.ToString(),
				" terminzeitAuswirkungNegativ: ",
				Math.Abs(terminzeitAuswirkungNegativ).ToString(),
				"</color>"
			}));
			// The concession is only tried when the margin times ten does not exceed the scaled
			// weight's magnitude and the stance is not stur. Every strength in the first case
			// group above therefore ends in the 2.3 log without a change.
			if (tempProzent <= Math.Abs(terminzeitAuswirkungNegativ) && verhandlungsEinstellung != Verhandlung.VerhandlungsEinstellung.stur)
			{
				if (terminzeitWunsch != terminzeit)
				{
					// Helpers.Randomizer.Next(0, 100) yields 0 to 99. The flag is set only when
					// MathHilfen.WithinLimits accepts the roll against 0 and schwelle, so repeated
					// calls with the same inputs can differ.
					int zufallsWert = Helpers.Randomizer.Next(0, 100);
					int schwelle = 30;
					if (verhandlungsEinstellung == Verhandlung.VerhandlungsEinstellung.spendabel)
					{
						schwelle = 70;
					}
					if (MathHilfen.WithinLimits(zufallsWert, 0, schwelle))
					{
						Debug.Log("<color=green>2. Endbetrag Zeit fuer Termine: " + terminzeitWunsch.ToString() + "</color>");
						this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, terminzeitWunsch);
						this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, terminzeitWunsch);
						this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.terminzeitSpielraumVerein * 10;
					}
					else
					{
						Debug.Log("<color=red>2.1. Keine Änderung Zeit fuer Termine: " + terminzeitWunsch.ToString() + "</color>");
					}
				}
				else
				{
					Debug.Log("<color=red>2.2. Keine Änderung Zeit fuer Termine: " + terminzeitWunsch.ToString() + "</color>");
				}
			}
			else
			{
				Debug.Log("<color=red>2.3. Keine Änderung Zeit fuer Termine: " + terminzeitWunsch.ToString() + "</color>");
			}
		}
		// handgeldStufe follows the laufzeit pattern: it is written and charged only when the
		// formula changes the value. For a step of 4 that needs tempProzent of at least 25, since
		// 25*4/100 = 1.
		int handgeld = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.handgeldStufe).getWert();
		int handgeldAlt = handgeld;
		int handgeldAuswirkung = VereinsvertragCSVReader.vereinhandgeldAuswirkungNegativ;
		Debug.Log("<color=green>1. Grundbetrag Handgeld: " + handgeldAlt.ToString() + "</color>");
		handgeldAuswirkung *= -1;
		tempProzent = VerhandlungsEinstellungenCSVReader.handgeldSpielraumVerein * 10;
		tempProzent /= handgeldAuswirkung;
		handgeld = Math.Abs(tempProzent * handgeld / 100) + handgeld;
		if (handgeld != handgeldAlt)
		{
			Debug.Log("<color=green>2. Endbetrag Handgeld: " + handgeld.ToString() + "</color>");
			this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeldStufe, handgeld);
			this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeldStufe, handgeld);
			this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.handgeldSpielraumVerein * 10;
		}
		else
		{
			Debug.Log("<color=red>2. Keine Änderung Handgeld: " + handgeld.ToString() + "</color>");
		}
		// The seven premiums below (spielPraemie, punktPraemie, torPraemie, kontPokPraem,
		// aufstiegPraem, pokalsiegPraem, sonstTitelPraem) use the garantie pattern. Each is
		// written to both contracts and charged against zufriedenheit unconditionally, with its
		// own weight and margin from the CSV readers.
		int spielPraemie = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.spielPraemie).getWert();
		int spielPraemieAuswirkung = VereinsvertragCSVReader.vereinspielPAuswirkungNegativ;
		Debug.Log("<color=green>1. Grundbetrag Prämie Spiel: " + spielPraemie.ToString() + "</color>");
		spielPraemieAuswirkung *= -1;
		tempProzent = VerhandlungsEinstellungenCSVReader.spielPraemieSpielraumVerein * 10;
		tempProzent /= spielPraemieAuswirkung;
		spielPraemie = Math.Abs(tempProzent * spielPraemie / 100) + spielPraemie;
		Debug.Log("<color=green>2. Maximale Schmerzgrenze durch den Berater ausgehandelt: " + spielPraemie.ToString() + "</color>");
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.spielPraemie, spielPraemie);
		this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.spielPraemie, spielPraemie);
		this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.spielPraemieSpielraumVerein * 10;
		int punktPraemie = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.punktPraemie).getWert();
		int punktPraemieAuswirkung = VereinsvertragCSVReader.vereinpunktPAuswirkungNegativ;
		Debug.Log("<color=green>1. Grundbetrag Prämie Punkt: " + punktPraemie.ToString() + "</color>");
		punktPraemieAuswirkung *= -1;
		tempProzent = VerhandlungsEinstellungenCSVReader.punktPraemieSpielraumVerein * 10;
		tempProzent /= punktPraemieAuswirkung;
		punktPraemie = Math.Abs(tempProzent * punktPraemie / 100) + punktPraemie;
		Debug.Log("<color=green>2. Maximale Schmerzgrenze durch den Berater ausgehandelt: " + punktPraemie.ToString() + "</color>");
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.punktPraemie, punktPraemie);
		this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.punktPraemie, punktPraemie);
		this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.punktPraemieSpielraumVerein * 10;
		int torPraemie = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.torPraemie).getWert();
		int torPraemieAuswirkung = VereinsvertragCSVReader.vereintorPAuswirkungNegativ;
		Debug.Log("<color=green>1. Grundbetrag Prämie Tor: " + torPraemie.ToString() + "</color>");
		torPraemieAuswirkung *= -1;
		tempProzent = VerhandlungsEinstellungenCSVReader.torPraemieSpielraumVerein * 10;
		tempProzent /= torPraemieAuswirkung;
		torPraemie = Math.Abs(tempProzent * torPraemie / 100) + torPraemie;
		Debug.Log("<color=green>2. Maximale Schmerzgrenze durch den Berater ausgehandelt: " + torPraemie.ToString() + "</color>");
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.torPraemie, torPraemie);
		this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.torPraemie, torPraemie);
		this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.torPraemieSpielraumVerein * 10;
		int kontPokalPraemie = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.kontPokPraem).getWert();
		int kontPokalAuswirkung = VereinsvertragCSVReader.vereinpokalKontPAuswirkungNegativ;
		Debug.Log("<color=green>1. Grundbetrag Prämie Kontinentalpokal: " + kontPokalPraemie.ToString() + "</color>");
		kontPokalAuswirkung *= -1;
		tempProzent = VerhandlungsEinstellungenCSVReader.kontPokalPraemieSpielraumVerein * 10;
		tempProzent /= kontPokalAuswirkung;
		kontPokalPraemie = Math.Abs(tempProzent * kontPokalPraemie / 100) + kontPokalPraemie;
		Debug.Log("<color=green>2. Maximale Schmerzgrenze durch den Berater ausgehandelt: " + kontPokalPraemie.ToString() + "</color>");
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.kontPokPraem, kontPokalPraemie);
		this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.kontPokPraem, kontPokalPraemie);
		this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.kontPokalPraemieSpielraumVerein * 10;
		// The meister weight and margin are applied to the aufstiegPraem field, the same field
		// that bewerte weights by getErwartetesDrittel.
		int meisterPraemie = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.aufstiegPraem).getWert();
		int meisterAuswirkung = VereinsvertragCSVReader.vereinmeisterPAuswirkungNegativ;
		Debug.Log("<color=green>1. Grundbetrag Prämie Meister: " + meisterPraemie.ToString() + "</color>");
		meisterAuswirkung *= -1;
		tempProzent = VerhandlungsEinstellungenCSVReader.meisterPraemieSpielraumVerein * 10;
		tempProzent /= meisterAuswirkung;
		meisterPraemie = Math.Abs(tempProzent * meisterPraemie / 100) + meisterPraemie;
		Debug.Log("<color=green>2. Maximale Schmerzgrenze durch den Berater ausgehandelt: " + meisterPraemie.ToString() + "</color>");
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.aufstiegPraem, meisterPraemie);
		this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.aufstiegPraem, meisterPraemie);
		this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.meisterPraemieSpielraumVerein * 10;
		int pokalsiegPraemie = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem).getWert();
		int pokalsiegAuswirkung = VereinsvertragCSVReader.vereinpokalSiegPAuswirkungNegativ;
		Debug.Log("<color=green>1. Grundbetrag Prämie Pokalsieg: " + pokalsiegPraemie.ToString() + "</color>");
		pokalsiegAuswirkung *= -1;
		tempProzent = VerhandlungsEinstellungenCSVReader.pokalsiegPraemieSpielraumVerein * 10;
		tempProzent /= pokalsiegAuswirkung;
		pokalsiegPraemie = Math.Abs(tempProzent * pokalsiegPraemie / 100) + pokalsiegPraemie;
		Debug.Log("<color=green>2. Maximale Schmerzgrenze durch den Berater ausgehandelt: " + pokalsiegPraemie.ToString() + "</color>");
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.pokalsiegPraem, pokalsiegPraemie);
		this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.pokalsiegPraem, pokalsiegPraemie);
		this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.pokalsiegPraemieSpielraumVerein * 10;
		int sonstTitelPraemie = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem).getWert();
		int sonstTitelAuswirkung = VereinsvertragCSVReader.vereinsonstTitelPAuswirkungNegativ;
		Debug.Log("<color=green>1. Grundbetrag Prämie Sonstige Titel: " + sonstTitelPraemie.ToString() + "</color>");
		sonstTitelAuswirkung *= -1;
		tempProzent = VerhandlungsEinstellungenCSVReader.sonstigeTitelPraemieSpielraumVerein * 10;
		tempProzent /= sonstTitelAuswirkung;
		sonstTitelPraemie = Math.Abs(tempProzent * sonstTitelPraemie / 100) + sonstTitelPraemie;
		Debug.Log("<color=green>2. Maximale Schmerzgrenze durch den Berater ausgehandelt: " + sonstTitelPraemie.ToString() + "</color>");
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.sonstTitelPraem, sonstTitelPraemie);
		this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.sonstTitelPraem, sonstTitelPraemie);
		this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.sonstigeTitelPraemieSpielraumVerein * 10;
		// verlOptSpieler is also a flag with 1 as the wanted value, but there is no random roll
		// and no strength scaling. It is set whenever the target differs and the margin times ten
		// is within the unscaled weight's magnitude. If that check fails, nothing is logged.
		int spieleroptionWunsch = 1;
		int spieleroption = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.verlOptSpieler).getWert();
		if (spieleroptionWunsch != spieleroption)
		{
			int verlaengerungSpielerAuswirkungNegativ = VereinsvertragCSVReader.vereinverlaengerungSpielerAuswirkungNegativ;
			tempProzent = VerhandlungsEinstellungenCSVReader.verlaengerungsOptionSpielraumVerein * 10;
			Debug.Log(string.Concat(new string[]
			{
				"<color=yellow>tempProzent: ",
				tempProzent.ToString(),
				" verlaengerungSpielerAuswirkungNegativ: ",
				Math.Abs(verlaengerungSpielerAuswirkungNegativ).ToString(),
				"</color>"
			}));
			if (tempProzent <= Math.Abs(verlaengerungSpielerAuswirkungNegativ))
			{
				if (spieleroptionWunsch != spieleroption)
				{
					Debug.Log("<color=green>2. Endbetrag Spieleroption: " + spieleroptionWunsch.ToString() + "</color>");
					this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.verlOptSpieler, spieleroptionWunsch);
					this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.verlOptSpieler, spieleroptionWunsch);
					this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.verlaengerungsOptionSpielraumVerein * 10;
				}
				else
				{
					Debug.Log("<color=red>2. Keine Änderung Spieleroption: " + spieleroptionWunsch.ToString() + "</color>");
				}
			}
		}
		// freigabeStufe is the last step, so the return after a change only skips the red log
		// line. zufriedenheit is charged only when the value moved.
		int freigabe = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.freigabeStufe).getWert();
		int freigabeAlt = freigabe;
		int freigabeAuswirkung = VereinsvertragCSVReader.vereinfreigabeAuswirkungNegativ;
		Debug.Log("<color=green>1. Grundbetrag Freigabe: " + freigabeAlt.ToString() + "</color>");
		freigabeAuswirkung *= -1;
		tempProzent = VerhandlungsEinstellungenCSVReader.freigabeSpielraumVerein * 10;
		tempProzent /= freigabeAuswirkung;
		freigabe = Math.Abs(tempProzent * freigabe / 100) + freigabe;
		if (freigabe != freigabeAlt)
		{
			Debug.Log("<color=green>2. Endbetrag Freigabe: " + freigabe.ToString() + "</color>");
			this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.freigabeStufe, freigabe);
			this.eigenerForderungsVertrag.setWert(VertragsWert.VertragsWertTyp.freigabeStufe, freigabe);
			this.zufriedenheit -= VerhandlungsEinstellungenCSVReader.freigabeSpielraumVerein * 10;
			return;
		}
		Debug.Log("<color=red>2. Keine Freigabe: " + freigabe.ToString() + "</color>");
	}

	/// <summary>
	/// Scores the own demand against the target using the CSV weights. This scoring runs only when
	/// base.bewerte returns -999, and any other base result is replaced by 0. If the demanded
	/// garantie is below half the target garantie (integer half, so 2400 against 5000 falls under
	/// 2500), garantieGebrochen is set and -999 is returned unchanged. Otherwise the sum of all
	/// field percentages becomes the result.
	/// </summary>
	public override int bewerte()
	{
		int bewertung = base.bewerte();
		// Copies the weights into int locals, so the terminzeit pair can be rescaled below without
		// changing the reader's static values.
		int vereingarantieAuswirkungPositiv = VereinsvertragCSVReader.vereingarantieAuswirkungPositiv;
		int vereingarantieAuswirkungNegativ = VereinsvertragCSVReader.vereingarantieAuswirkungNegativ;
		int vereinhandgeldAuswirkungPositiv = VereinsvertragCSVReader.vereinhandgeldAuswirkungPositiv;
		int vereinhandgeldAuswirkungNegativ = VereinsvertragCSVReader.vereinhandgeldAuswirkungNegativ;
		int vereinterminzeitAuswirkungPositiv = VereinsvertragCSVReader.vereinterminzeitAuswirkungPositiv;
		int vereinterminzeitAuswirkungNegativ = VereinsvertragCSVReader.vereinterminzeitAuswirkungNegativ;
		int vereinlaufzeitAuswirkungPositiv = VereinsvertragCSVReader.vereinlaufzeitAuswirkungPositiv;
		int vereinlaufzeitAuswirkungNegativ = VereinsvertragCSVReader.vereinlaufzeitAuswirkungNegativ;
		int vereinspielPAuswirkungPositiv = VereinsvertragCSVReader.vereinSpielPAuswirkungPositiv;
		int vereinspielPAuswirkungNegativ = VereinsvertragCSVReader.vereinspielPAuswirkungNegativ;
		int vereinpunktPAuswirkungPositiv = VereinsvertragCSVReader.vereinpunktPAuswirkungPositiv;
		int vereinpunktPAuswirkungNegativ = VereinsvertragCSVReader.vereinpunktPAuswirkungNegativ;
		int vereintorPAuswirkungPositiv = VereinsvertragCSVReader.vereintorPAuswirkungPositiv;
		int vereintorPAuswirkungNegativ = VereinsvertragCSVReader.vereintorPAuswirkungNegativ;
		int vereinpokalSiegPAuswirkungPositiv = VereinsvertragCSVReader.vereinpokalSiegPAuswirkungPositiv;
		int vereinpokalSiegPAuswirkungNegativ = VereinsvertragCSVReader.vereinpokalSiegPAuswirkungNegativ;
		int vereinpokalKontPAuswirkungPositiv = VereinsvertragCSVReader.vereinpokalKontPAuswirkungPositiv;
		int vereinpokalKontPAuswirkungNegativ = VereinsvertragCSVReader.vereinpokalKontPAuswirkungNegativ;
		int vereinmeisterPAuswirkungPositiv = VereinsvertragCSVReader.vereinmeisterPAuswirkungPositiv;
		int vereinmeisterPAuswirkungNegativ = VereinsvertragCSVReader.vereinmeisterPAuswirkungNegativ;
		int vereinsonstTitelPAuswirkungPositiv = VereinsvertragCSVReader.vereinsonstTitelPAuswirkungPositiv;
		int vereinsonstTitelPAuswirkungNegativ = VereinsvertragCSVReader.vereinsonstTitelPAuswirkungNegativ;
		int vereinfreigabeAuswirkungPositiv = VereinsvertragCSVReader.vereinfreigabeAuswirkungPositiv;
		int vereinfreigabeAuswirkungNegativ = VereinsvertragCSVReader.vereinfreigabeAuswirkungNegativ;
		int vereinverlaengerungSpielerAuswirkungPositiv = VereinsvertragCSVReader.vereinverlaengerungSpielerAuswirkungPositiv;
		int vereinverlaengerungSpielerAuswirkungNegativ = VereinsvertragCSVReader.vereinverlaengerungSpielerAuswirkungNegativ;
		int prozent;
		if (bewertung == -999)
		{
			int eigeneGarantie = this.eigenerForderungsVertrag.getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme).getWert();
			int zielGarantie = this.vertragspartnerZielvertrag.getFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme).getWert();
			prozent = base.calculateProzent(VertragsWert.VertragsWertTyp.monatlicheGSumme, Verhandlung.StufenBewertung.absteigend, vereingarantieAuswirkungPositiv, vereingarantieAuswirkungNegativ, -123456, Verhandlung.VerhandlungsEinstellung.normal);
			// The garantie percentage is computed before this check but is dropped when the
			// guarantee is broken, because bewertung keeps the base value.
			if (eigeneGarantie < zielGarantie / 2)
			{
				this.garantieGebrochen = true;
			}
			else
			{
				prozent += base.calculateProzent(VertragsWert.VertragsWertTyp.spielPraemie, Verhandlung.StufenBewertung.absteigend, vereinspielPAuswirkungPositiv, vereinspielPAuswirkungNegativ, -123456, Verhandlung.VerhandlungsEinstellung.normal);
				prozent += base.calculateProzent(VertragsWert.VertragsWertTyp.punktPraemie, Verhandlung.StufenBewertung.absteigend, vereinpunktPAuswirkungPositiv, vereinpunktPAuswirkungNegativ, -123456, Verhandlung.VerhandlungsEinstellung.normal);
				prozent += base.calculateProzent(VertragsWert.VertragsWertTyp.torPraemie, Verhandlung.StufenBewertung.absteigend, vereintorPAuswirkungPositiv, vereintorPAuswirkungNegativ, -123456, Verhandlung.VerhandlungsEinstellung.normal);
				prozent += base.calculateProzent(VertragsWert.VertragsWertTyp.kontPokPraem, Verhandlung.StufenBewertung.absteigend, vereinpokalKontPAuswirkungPositiv, vereinpokalKontPAuswirkungNegativ, -123456, Verhandlung.VerhandlungsEinstellung.normal);
				prozent += base.calculateProzent(VertragsWert.VertragsWertTyp.pokalsiegPraem, Verhandlung.StufenBewertung.absteigend, vereinpokalSiegPAuswirkungPositiv, vereinpokalSiegPAuswirkungNegativ, -123456, Verhandlung.VerhandlungsEinstellung.normal);
				// An expected third of 0 or 2 weights the aufstiegPraem score by 1.3, and 1
				// weights it by 0.7, each truncated to int. Any other value adds nothing for this
				// field.
				switch (((Vereinsvertrag)this.vertragspartnerAngebotsVertrag).m_Verein.getErwartetesDrittel())
				{
				case 0:
				case 2:
					prozent += (int)(base.calculateProzent(VertragsWert.VertragsWertTyp.aufstiegPraem, Verhandlung.StufenBewertung.absteigend, vereinmeisterPAuswirkungPositiv, vereinmeisterPAuswirkungNegativ, -123456, Verhandlung.VerhandlungsEinstellung.normal) * 1.3);
					break;
				case 1:
					prozent += (int)(base.calculateProzent(VertragsWert.VertragsWertTyp.aufstiegPraem, Verhandlung.StufenBewertung.absteigend, vereinmeisterPAuswirkungPositiv, vereinmeisterPAuswirkungNegativ, -123456, Verhandlung.VerhandlungsEinstellung.normal) * 0.7);
					break;
				}
				prozent += base.calculateProzent(VertragsWert.VertragsWertTyp.sonstTitelPraem, Verhandlung.StufenBewertung.absteigend, vereinsonstTitelPAuswirkungPositiv, vereinsonstTitelPAuswirkungNegativ, -123456, Verhandlung.VerhandlungsEinstellung.normal);
				prozent += base.calculateStufenProzent(VertragsWert.VertragsWertTyp.freigabeStufe, Verhandlung.StufenBewertung.aufsteigendNullIdeal, vereinfreigabeAuswirkungPositiv, vereinfreigabeAuswirkungNegativ);
				// Uses the same strength grouping as beraterVerhandlung. The lower steps shrink
				// the positive terminzeit weight to 0.75 times and grow the negative one to 1.5
				// times, and the top two steps reverse those factors. ueberragend and any unlisted
				// step keep the CSV weights.
				switch (this.spielerStaerke)
				{
				case Enums.StaerkeStufe.miserabel:
				case Enums.StaerkeStufe.schlecht:
				case Enums.StaerkeStufe.brauchbar:
				case Enums.StaerkeStufe.gut:
				case Enums.StaerkeStufe.sehrGut:
				case Enums.StaerkeStufe.spitze:
				case Enums.StaerkeStufe.klasse:
					vereinterminzeitAuswirkungPositiv = (int)(vereinterminzeitAuswirkungPositiv * 0.75);
					vereinterminzeitAuswirkungNegativ = (int)(vereinterminzeitAuswirkungNegativ * 1.5);
					break;
				case Enums.StaerkeStufe.weltklasse:
				case Enums.StaerkeStufe.unvergleichlich:
					vereinterminzeitAuswirkungPositiv = (int)(vereinterminzeitAuswirkungPositiv * 1.5);
					vereinterminzeitAuswirkungNegativ = (int)(vereinterminzeitAuswirkungNegativ * 0.75);
					break;
				}
				prozent += base.calculateBoolProzent(VertragsWert.VertragsWertTyp.zeitFuerTermine, 0, vereinterminzeitAuswirkungPositiv, vereinterminzeitAuswirkungNegativ, Verhandlung.VerhandlungsEinstellung.normal);
				prozent += base.calculateStufenProzent(VertragsWert.VertragsWertTyp.handgeldStufe, Verhandlung.StufenBewertung.absteigend, vereinhandgeldAuswirkungPositiv, vereinhandgeldAuswirkungNegativ);
				prozent += base.calculateBoolProzent(VertragsWert.VertragsWertTyp.verlOptSpieler, 0, vereinverlaengerungSpielerAuswirkungPositiv, vereinverlaengerungSpielerAuswirkungNegativ, Verhandlung.VerhandlungsEinstellung.normal);
				prozent += base.calculateStufenProzent(VertragsWert.VertragsWertTyp.laufzeit, Verhandlung.StufenBewertung.aufsteigend, vereinlaufzeitAuswirkungPositiv, vereinlaufzeitAuswirkungNegativ);
				bewertung = prozent;
			}
		}
		else
		{
			bewertung = 0;
		}
		return bewertung;
	}

	/// <summary>
	/// Rebuilds the counter offer in vertragspartnerAngebotsVertrag field by field through base
	/// helpers; the demand and target contracts are not written here. Strength chooses the stance
	/// (stur, normal or spendabel) and, for handgeldStufe, also the step argument. A strength
	/// missing from a switch leaves that field as it was.
	/// </summary>
	public override void Gegenangebotberechnen()
	{
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.laufzeit, this.stufenweiseAnsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.laufzeit, 3, false, Verhandlung.VerhandlungsEinstellung.normal));
		switch (this.spielerStaerke)
		{
		case Enums.StaerkeStufe.miserabel:
		case Enums.StaerkeStufe.schlecht:
		case Enums.StaerkeStufe.brauchbar:
		case Enums.StaerkeStufe.gut:
		case Enums.StaerkeStufe.sehrGut:
		case Enums.StaerkeStufe.spitze:
		case Enums.StaerkeStufe.klasse:
			this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, this.boolGegenangebotBerechnen(VertragsWert.VertragsWertTyp.zeitFuerTermine, 0, Verhandlung.VerhandlungsEinstellung.stur));
			break;
		case Enums.StaerkeStufe.ueberragend:
			this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, this.boolGegenangebotBerechnen(VertragsWert.VertragsWertTyp.zeitFuerTermine, 0, Verhandlung.VerhandlungsEinstellung.normal));
			break;
		case Enums.StaerkeStufe.weltklasse:
		case Enums.StaerkeStufe.unvergleichlich:
			this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, this.boolGegenangebotBerechnen(VertragsWert.VertragsWertTyp.zeitFuerTermine, 0, Verhandlung.VerhandlungsEinstellung.spendabel));
			break;
		}
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.verlOptSpieler, this.boolGegenangebotBerechnen(VertragsWert.VertragsWertTyp.verlOptSpieler, 0, Verhandlung.VerhandlungsEinstellung.normal));
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, this.prozentualAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.monatlicheGSumme, Verhandlung.VerhandlungsEinstellung.normal, -123456));
		switch (this.spielerStaerke)
		{
		case Enums.StaerkeStufe.miserabel:
		case Enums.StaerkeStufe.schlecht:
		case Enums.StaerkeStufe.brauchbar:
		case Enums.StaerkeStufe.gut:
			this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeldStufe, this.stufenweiseAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.handgeldStufe, 0, false, Verhandlung.VerhandlungsEinstellung.stur));
			break;
		case Enums.StaerkeStufe.sehrGut:
		case Enums.StaerkeStufe.spitze:
		case Enums.StaerkeStufe.klasse:
		case Enums.StaerkeStufe.ueberragend:
			this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeldStufe, this.stufenweiseAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.handgeldStufe, 1, false, Verhandlung.VerhandlungsEinstellung.normal));
			break;
		case Enums.StaerkeStufe.weltklasse:
		case Enums.StaerkeStufe.unvergleichlich:
			this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeldStufe, this.stufenweiseAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.handgeldStufe, 3, false, Verhandlung.VerhandlungsEinstellung.spendabel));
			break;
		}
		// handgeld is derived after both the monthly sum and handgeldStufe have been set above, so
		// it must stay after those calls. Step 0 gives 0, step 1 gives three times the monthly
		// sum, steps 2 to 10 give step plus two times, and step 11 gives twenty-four times. Any
		// other step leaves handgeld equal to the monthly sum. Example: sum 2000 at step 3 gives
		// 10000.
		int handgeldStufe = this.vertragspartnerAngebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeldStufe);
		int handgeld = this.vertragspartnerAngebotsVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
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
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.handgeld, handgeld);
		switch (this.spielerStaerke)
		{
		case Enums.StaerkeStufe.miserabel:
		case Enums.StaerkeStufe.schlecht:
		case Enums.StaerkeStufe.brauchbar:
		case Enums.StaerkeStufe.gut:
			// Every strength case passes step argument 3 for freigabeStufe; only the stance
			// differs.
			this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.freigabeStufe, this.stufenweiseAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.freigabeStufe, 3, false, Verhandlung.VerhandlungsEinstellung.stur));
			break;
		case Enums.StaerkeStufe.sehrGut:
		case Enums.StaerkeStufe.spitze:
		case Enums.StaerkeStufe.klasse:
		case Enums.StaerkeStufe.ueberragend:
			this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.freigabeStufe, this.stufenweiseAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.freigabeStufe, 3, false, Verhandlung.VerhandlungsEinstellung.normal));
			break;
		case Enums.StaerkeStufe.weltklasse:
		case Enums.StaerkeStufe.unvergleichlich:
			this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.freigabeStufe, this.stufenweiseAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.freigabeStufe, 3, false, Verhandlung.VerhandlungsEinstellung.spendabel));
			break;
		}
		// The premiums are all recomputed with the normal stance, regardless of strength.
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.punktPraemie, this.prozentualAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.punktPraemie, Verhandlung.VerhandlungsEinstellung.normal, -123456));
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.spielPraemie, this.prozentualAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.spielPraemie, Verhandlung.VerhandlungsEinstellung.normal, -123456));
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.torPraemie, this.prozentualAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.torPraemie, Verhandlung.VerhandlungsEinstellung.normal, -123456));
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.kontPokPraem, this.prozentualAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.kontPokPraem, Verhandlung.VerhandlungsEinstellung.normal, -123456));
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.aufstiegPraem, this.prozentualAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.aufstiegPraem, Verhandlung.VerhandlungsEinstellung.normal, -123456));
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.pokalsiegPraem, this.prozentualAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.pokalsiegPraem, Verhandlung.VerhandlungsEinstellung.normal, -123456));
		this.vertragspartnerAngebotsVertrag.setWert(VertragsWert.VertragsWertTyp.sonstTitelPraem, this.prozentualAbsteigendesGegenangebotBerechnen(VertragsWert.VertragsWertTyp.sonstTitelPraem, Verhandlung.VerhandlungsEinstellung.normal, -123456));
	}

	/// <summary>
	/// Maps letzteReaktion 0 to 9 onto the consecutive text ids 2015 to 2024; any other value
	/// yields an empty string.
	/// </summary>
	public override string GetReactionString()
	{
		string result = "";
		switch (this.letzteReaktion)
		{
		case 0:
			result = Sprache.Text(2015);
			break;
		case 1:
			result = Sprache.Text(2016);
			break;
		case 2:
			result = Sprache.Text(2017);
			break;
		case 3:
			result = Sprache.Text(2018);
			break;
		case 4:
			result = Sprache.Text(2019);
			break;
		case 5:
			result = Sprache.Text(2020);
			break;
		case 6:
			result = Sprache.Text(2021);
			break;
		case 7:
			result = Sprache.Text(2022);
			break;
		case 8:
			result = Sprache.Text(2023);
			break;
		case 9:
			result = Sprache.Text(2024);
			break;
		}
		return result;
	}

	/// <summary>
	/// Writes the seen flag as one byte before the base data. Load reads it first, so the two
	/// orders must stay in step.
	/// </summary>
	public override void Save(bool ob_alles, int vers = 0)
	{
		LoadClass.SaveByte(Convert.ToByte(this.bereitsGesehen));
		base.Save(ob_alles, vers);
	}

	/// <summary>
	/// Reads the flag first, then fresh Vereinsvertrag instances for target, offer and demand in
	/// that order, then the base data. This order must match the order in which the data was
	/// written. Creating the contracts here also lets the Vereinsvertrag casts elsewhere in the
	/// class succeed after loading.
	/// </summary>
	public override IEnumerator Load(bool ob_alles, int vers = 0)
	{
		this.bereitsGesehen = Convert.ToBoolean(LoadClass.LadeByte("m_bereitsGesehen"));
		this.vertragspartnerZielvertrag = new Vereinsvertrag();
		this.vertragspartnerAngebotsVertrag = new Vereinsvertrag();
		this.eigenerForderungsVertrag = new Vereinsvertrag();
		((Vereinsvertrag)this.vertragspartnerZielvertrag).Load(ob_alles, vers);
		((Vereinsvertrag)this.vertragspartnerAngebotsVertrag).Load(ob_alles, vers);
		((Vereinsvertrag)this.eigenerForderungsVertrag).Load(ob_alles, vers);
		// Yields the base loader's enumerator so a coroutine runner can step through it, then
		// yields true.
		yield return base.Load(ob_alles, vers);
		yield return true;
		yield break;
	}

	/// <summary>
	/// Set through m_bereitsGesehen and saved by Save as a single byte.
	/// </summary>
	private bool bereitsGesehen;

	/// <summary>
	/// Starts at 3; m_Gueltigkeit rejects the contract once a negative value is set.
	/// </summary>
	private int gueltigkeitInWochen = 3;
}
