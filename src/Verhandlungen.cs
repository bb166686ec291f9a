/*
 * Holds every contract and every open negotiation of one user's player: the running club contract
 * and one queued for next season, the marriage contract, four staff contracts mirrored into
 * Angestellte, five sponsor slots, and offer collections for clubs, loans, staff and sponsors.
 * Offers are built from searches of the game world, and staff and sponsor pay is sized from the
 * current club salary, so m_Vereinsvertrag must exist before any of those offers is created.
 * Accepted contracts go through setVertrag, which closes them and, for clubs, applies the
 * transfer-window rules; Saisonstart later activates a queued club contract and books its signing
 * fee. Club offers live in a name-keyed dictionary paired with a counter-keyed order dictionary,
 * and every club add and remove path updates both. Save and Load write and read all of this as one
 * byte stream in a fixed order that both sides must share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static Helpers;
using UnityEngine;

public class Verhandlungen
{
	/// <summary>
	/// Name of the club whose offer was made last; an empty string means none, and
	/// getLatestVereinsverhandlung then logs not-found and returns null. It is set by offer
	/// creation, by the rescue offer and by loading, and cleared at the start of each
	/// initVereinsAngebote.
	/// </summary>
	private string latestVereinsverhandlung = "";

	/// <summary>
	/// Next key for m_VereinsverhandlungsReihenfolge. It only counts up, so keys keep creation
	/// order with gaps where offers were removed, until vereinsAngeboteZuruecksetzen sets it back
	/// to 0.
	/// </summary>
	private int vereinsVerhandlungsCounter;

	/// <summary>
	/// Loan counterpart of latestVereinsverhandlung; initLeihAngebote clears it on every call.
	/// </summary>
	private string latestLeihangebot = "";

	/// <summary>
	/// Next key for m_LeihangebotReihenfolge; leihAngeboteZuruecksetzen sets it back to 0.
	/// </summary>
	private int leihAngeboteCounter;

	/// <summary>
	/// Created in the constructor, so LoadEheVerhandlung can load into it without a null check.
	/// </summary>
	private Eheverhandlung m_Eheverhandlung;

	/// <summary>
	/// The running club contract. It is null until initVereinsVertrag, setVertrag or Load fills it,
	/// and the salary getters, the staff and sponsor offer builders and SaveVertraege dereference
	/// it without checking.
	/// </summary>
	private Vereinsvertrag m_Vereinsvertrag;

	/// <summary>
	/// Club contract signed for the coming season, null when there is none; Saisonstart moves it
	/// into m_Vereinsvertrag.
	/// </summary>
	private Vereinsvertrag m_NextSeasonVereinsvertrag;

	private Ehevertrag m_Ehevertrag;

	private Beratervertrag m_Beratervertrag;

	/// <summary>
	/// Public, unlike the other staff contracts; it is set through setVertrag or LoadVertraege and
	/// cleared by FitnesTrainerVertragKuendigen.
	/// </summary>
	public FitnessTrainervertrag m_FitnessTrainerVertrag;

	private Physiovertrag m_Physiovertrag;

	private PersonalCoachvertrag m_PersonalCoachVertrag;

	/// <summary>
	/// Open club offers keyed by club name. Dictionary.Add throws on a duplicate key, so each club
	/// can hold only one offer at a time.
	/// </summary>
	private Dictionary<string, Vereinsverhandlung> m_Vereinsverhandlungen = new Dictionary<string, Vereinsverhandlung>();

	/// <summary>
	/// Creation counter to club name, giving the display order; every value here is also a key in
	/// m_Vereinsverhandlungen.
	/// </summary>
	private Dictionary<int, string> m_VereinsverhandlungsReihenfolge = new Dictionary<int, string>();

	/// <summary>
	/// Loan offers keyed by club name, with m_LeihangebotReihenfolge as their counter-keyed order
	/// map.
	/// </summary>
	private Dictionary<string, Leihangebot> m_Leihangebote = new Dictionary<string, Leihangebot>();

	private Dictionary<int, string> m_LeihangebotReihenfolge = new Dictionary<int, string>();

	private List<Beraterverhandlung> m_Beraterverhandlungen = new List<Beraterverhandlung>();

	private List<FitnessTrainervertrag> m_FitnessTrainerAngebote = new List<FitnessTrainervertrag>();

	private List<Physiovertrag> m_PhysioAngebote = new List<Physiovertrag>();

	private List<PersonalCoachvertrag> m_PersonalCoachAngebote = new List<PersonalCoachvertrag>();

	private List<Sponsorverhandlung> m_Sponsorverhandlungen = new List<Sponsorverhandlung>();

	/// <summary>
	/// Five sponsor slots; a slot counts only when it is non-null and istGueltig.
	/// SponsorlaufzeitVerkuerzen shifts expired contracts out of the array.
	/// </summary>
	private Sponsorvertrag[] m_Sponsorvertraege = new Sponsorvertrag[5];

	private Nutzer m_Nutzer;

	/// <summary>
	/// Staff holder; setVertrag, the Kuendigen methods and LoadVertraege keep its members equal to
	/// the staff named in the contracts here.
	/// </summary>
	private Angestellte angestellte;

	/// <summary>
	/// Both marriage objects are built at once: initEheverhandlung(-1, "") skips the CSV and uses
	/// its fixed ranges, so m_Ehevertrag and m_Eheverhandlung are non-null after construction.
	/// </summary>
	public Verhandlungen(Angestellte newAngestellte, Nutzer checkNutzer)
	{
		m_Nutzer = checkNutzer;
		angestellte = newAngestellte;
		initEhevertrag();
		initEheverhandlung(-1, "");
	}

	/// <summary>
	/// Runs at season start. A queued next-season contract is activated and its signing fee booked;
	/// otherwise, when aktSaison is not 0, the running contract loses a season and the player
	/// becomes vereinslos if it has run out. Both paths end by dropping sponsor negotiations and
	/// club offers.
	/// </summary>
	public void Saisonstart() 
	{
		Vereinsvertrag vereinsvertrag = (Vereinsvertrag)getVertrag(Vertrag.VertragsTyp.nextVereinsvertrag);
		if (vereinsvertrag != null)
		{
			m_Nutzer.Wechsel(m_Nutzer.m_SpielVerein, vereinsvertrag.m_Verein);
			// Passing true skips the window check in setVertrag, so the queued contract becomes
			// the running one whatever the calendar says.
			setVertrag(Vertrag.VertragsTyp.vereinsvertrag, vereinsvertrag, true);
			Debug.Log("<color=orange>Vorgemerkter Wechsel zu " + m_Nutzer.m_SpielVerein.m_Name + " wurde durchgefuehrt</color>");
			// setVertrag has just set m_BereitsGewechselt to true; it is cleared again so
			// initVereinsAngebote and initLeihAngebote, which skip while the flag is set, make
			// offers in the new season.
			m_Nutzer.m_BereitsGewechselt = false;
			clearNextVereinsVertrag();
			m_Nutzer.vereinslos = false;
			if (vereinsvertrag != null)
			{
				// The signing fee is booked here because setVertrag books it only inside the two
				// transfer windows, and the ignore-window path used above books nothing.
				int wert = vereinsvertrag.getFeld(VertragsWert.VertragsWertTyp.handgeld).getWert();
				if (wert > 0)
				{
					long value = 0L;
					if (angestellte.m_Berater != null)
					{
						Beratervertrag beratervertrag = (Beratervertrag)getVertrag(Vertrag.VertragsTyp.beratervertrag);
						if (beratervertrag != null)
						{
							int intWertVonFeld = beratervertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilHandgeld);
							if (intWertVonFeld > 0)
							{
								// The advisor takes anteilHandgeld percent of the fee: a fee of
								// 100000 at 10 percent gives 100000 * 10 / 100 = 10000, booked as
								// an expense, while the full 100000 is booked as income below.
								value = wert * intWertVonFeld / 100;
							}
						}
					}
					if (value > 0)
					{
						m_Nutzer.AusgabenVerrechnen(value, Kalkulation.Kontobewegung.beraterGehalt, Sprache.Text(1758));
					}
					m_Nutzer.EinnahmenVerrechnen(wert, Kalkulation.Kontobewegung.Vereinshandgeld);
				}
			}
			else
			{
				Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
			}
		}
		else if (Main.instance.GetSpielewelt().aktSaison != 0)
		{
			// LaufzeitVerkuerzen returns true when the contract has run out; then all club offers
			// are dropped and the old club's name is recorded through initRettungsAngebot.
			if (m_Vereinsvertrag.LaufzeitVerkuerzen())
			{
				m_Nutzer.vereinslos = true;
				m_Nutzer.m_Verhandlungen.vereinsAngeboteZuruecksetzen();
				// initRettungsAngebot only records the club name; it creates no negotiation, and
				// the offer maps are emptied again at the end of this method.
				initRettungsAngebot(m_Nutzer.m_SpielVerein);
				Debug.Log("Angebot: " + latestVereinsverhandlung);
			}
			else
			{
				m_Nutzer.vereinslos = false;
			}
		}
		// Sponsor negotiations and club offers are dropped on every season start, whichever branch
		// ran.
		sponsorAngeboteZuruecksetzen();
		vereinsAngeboteZuruecksetzen();
	}

	public void initEhevertrag()
	{
		m_Ehevertrag = new Ehevertrag();
	}

	public void SetStandardEhevertrag()
	{
		if (m_Ehevertrag != null)
		{
			m_Ehevertrag = new Ehevertrag();
		}
		m_Ehevertrag.SetStandardEhevertrag();
		m_Ehevertrag.abschliessen();
	}

	/// <summary>
	/// Signs a club contract directly, without a negotiation, and books no signing fee. With the
	/// window check on, the next-season window puts the contract into m_NextSeasonVereinsvertrag;
	/// the two transfer windows, wechselStop and any other value leave boolvalue at true and make
	/// it the running contract. minLaufzeit is handed on to VereinsvertragInitialisieren.
	/// </summary>
	public void initVereinsVertrag(Verein neuVerein, bool mitWechselfensterPruefung = true, int minLaufzeit = 1) 
	{
		bool boolvalue = true;
		if (mitWechselfensterPruefung)
		{
			switch (Main.instance.GetSpielewelt().weltKalender.getWechselfenster())
			{
			case Enums.Wechselfenster.erstesWechselfenster:
			case Enums.Wechselfenster.zweitesWechselfenster:
				boolvalue = true;
				break;
			case Enums.Wechselfenster.naechsteSaison:
				boolvalue = false;
				break;
			}
		}
		Debug.Log("<color=orange>Vertrag mit " + neuVerein.m_Name + ", dieseSaison: " + boolvalue + "</color>");
		if (boolvalue)
		{
			m_Vereinsvertrag = new Vereinsvertrag();
			m_Vereinsvertrag.VereinsvertragInitialisieren(m_Nutzer.m_NutzerSpieler, neuVerein, minLaufzeit, false, true);
			// Remaining seasons start at the full term read from the laufzeit field, cast to byte.
			m_Vereinsvertrag.m_RestLaufzeitSaisons = (byte)m_Vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit);
			m_Vereinsvertrag.abschliessen();
			m_Vereinsvertrag.m_Verein = neuVerein;
			Debug.Log("<color=green><b>Vereinsvertrag mit " + neuVerein.GetNamen() + "</b></color>");
		}
		else
		{
			m_NextSeasonVereinsvertrag = new Vereinsvertrag();
			m_NextSeasonVereinsvertrag.VereinsvertragInitialisieren(m_Nutzer.m_NutzerSpieler, neuVerein, minLaufzeit, false, true);
			m_NextSeasonVereinsvertrag.m_RestLaufzeitSaisons = (byte)m_NextSeasonVereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit);
			m_NextSeasonVereinsvertrag.abschliessen();
			m_NextSeasonVereinsvertrag.m_Verein = neuVerein;
			Debug.Log("<color=green><b>Vereinsvertrag für die nächste Saison mit " + neuVerein.GetNamen() + "</b></color>");
		}
	}

	/// <summary>
	/// Club salary plus the monthly sums of all valid sponsor contracts; staff costs are not
	/// subtracted.
	/// </summary>
	public int getMonatlicheEinnahmen()
	{
		return 0 + getVereinsMonatsgehalt() + getSponsorMonatsgehaelter();
	}

	public int getVereinsGehalt()
	{
		return getVereinsMonatsgehalt();
	}

	/// <summary>
	/// Gives 0 for an invalid contract; m_Vereinsvertrag itself must be non-null or this throws.
	/// </summary>
	public int getVereinsvertragsLaufzeit()
	{
		if (m_Vereinsvertrag.istGueltig())
		{
			return m_Vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit);
		}
		return 0;
	}

	/// <summary>
	/// Empty string for an invalid contract; a valid one must carry a non-null m_Verein.
	/// </summary>
	public string getVereinsName()
	{
		if (m_Vereinsvertrag.istGueltig())
		{
			return m_Vereinsvertrag.m_Verein.m_Name;
		}
		return "";
	}

	/// <summary>
	/// Same validity rule as the term getter: 0 when the contract is not valid.
	/// </summary>
	public int getVereinsMonatsgehalt()
	{
		if (m_Vereinsvertrag.istGueltig())
		{
			return m_Vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
		}
		return 0;
	}

	/// <summary>
	/// Sums monatlicheGSumme over valid slots: slots paying 1500 and 800 with the rest null or
	/// invalid give 2300.
	/// </summary>
	public int getSponsorMonatsgehaelter()
	{
		int summe = 0;
		for (int i = 0; i < 5; i++)
		{
			if (m_Sponsorvertraege[i] != null && m_Sponsorvertraege[i].istGueltig())
			{
				summe += m_Sponsorvertraege[i].getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
			}
		}
		return summe;
	}

	/// <summary>
	/// welcher selects the staff contract: 0 advisor, 1 fitness trainer, 2 physio, 3 personal
	/// coach. Any other value, a null contract or an invalid one gives 0.
	/// </summary>
	public int getBeraterMonatskosten(int welcher)
	{
		int result = 0;
		switch (welcher)
		{
		case 0:
			if (m_Beratervertrag != null && m_Beratervertrag.istGueltig())
			{
				result = m_Beratervertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
			}
			break;
		case 1:
			if (m_FitnessTrainerVertrag != null && m_FitnessTrainerVertrag.istGueltig())
			{
				result = m_FitnessTrainerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
			}
			break;
		case 2:
			if (m_Physiovertrag != null && m_Physiovertrag.istGueltig())
			{
				result = m_Physiovertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
			}
			break;
		case 3:
			if (m_PersonalCoachVertrag != null && m_PersonalCoachVertrag.istGueltig())
			{
				result = m_PersonalCoachVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme);
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Sum of the pokalsiegPraem fields over valid sponsor slots, by the same slot rule as the
	/// monthly sum.
	/// </summary>
	public int getSponsorPokalPraemie()
	{
		int summe = 0;
		for (int i = 0; i < 5; i++)
		{
			if (m_Sponsorvertraege[i] != null && m_Sponsorvertraege[i].istGueltig())
			{
				summe += m_Sponsorvertraege[i].getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem);
			}
		}
		return summe;
	}

	public void clearNextVereinsVertrag()
	{
		m_NextSeasonVereinsvertrag = null;
	}

	/// <summary>
	/// True while a next-season contract is queued; istGueltig is not checked.
	/// </summary>
	public bool hatAnschlussVertrag()
	{
		return m_NextSeasonVereinsvertrag != null;
	}

	/// <summary>
	/// Maps a contract type to its field. sponsorvertrag and any unlisted type give null; sponsor
	/// contracts are read through getSponsorvertrag.
	/// </summary>
	public Vertrag getVertrag(Vertrag.VertragsTyp chosenType)
	{
		Vertrag result = null;
		switch (chosenType)
		{
		case Vertrag.VertragsTyp.vereinsvertrag:
			result = m_Vereinsvertrag;
			break;
		case Vertrag.VertragsTyp.nextVereinsvertrag:
			result = m_NextSeasonVereinsvertrag;
			break;
		case Vertrag.VertragsTyp.beratervertrag:
			result = m_Beratervertrag;
			break;
		case Vertrag.VertragsTyp.fitnesstrainervertrag:
			result = m_FitnessTrainerVertrag;
			break;
		case Vertrag.VertragsTyp.physiovertrag:
			result = m_Physiovertrag;
			break;
		case Vertrag.VertragsTyp.personalcoachvertrag:
			result = m_PersonalCoachVertrag;
			break;
		case Vertrag.VertragsTyp.ehevertrag:
			result = m_Ehevertrag;
			break;
		}
		return result;
	}

	/// <summary>
	/// abschliessen runs first for every type, so tempVertrag must not be null. Staff contracts
	/// also put their person into Angestellte and set that person's remaining months; sponsor
	/// contracts are placed by setSponsorVertrag.
	/// </summary>
	public void setVertrag(Vertrag.VertragsTyp chosenType, Vertrag tempVertrag, bool wechselfensterIgnorieren = false)
	{
		tempVertrag.abschliessen();
		switch (chosenType)
		{
		case Vertrag.VertragsTyp.vereinsvertrag:
			// The flag is set before the window is looked at, so it is set in every window,
			// including wechselStop, where no contract is stored.
			m_Nutzer.m_BereitsGewechselt = true;
			if (wechselfensterIgnorieren)
			{
				m_Vereinsvertrag = (Vereinsvertrag)tempVertrag;
				break;
			}
			switch (Main.instance.GetSpielewelt().weltKalender.getWechselfenster())
			{
			case Enums.Wechselfenster.wechselStop:
				break;
			case Enums.Wechselfenster.erstesWechselfenster:
			case Enums.Wechselfenster.zweitesWechselfenster:
				// Inside a transfer window the contract takes effect at once and a positive
				// signing fee is booked as income straight away.
				m_Vereinsvertrag = (Vereinsvertrag)tempVertrag;
				if (tempVertrag != null)
				{
					int wert = tempVertrag.getFeld(VertragsWert.VertragsWertTyp.handgeld).getWert();
					if (wert > 0)
					{
						m_Nutzer.EinnahmenVerrechnen(wert, Kalkulation.Kontobewegung.Vereinshandgeld);
					}
					break;
				}
				Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
				break;
			case Enums.Wechselfenster.naechsteSaison:
				// In the next-season window the contract is only queued; Saisonstart installs it
				// and books its fee then.
				m_NextSeasonVereinsvertrag = (Vereinsvertrag)tempVertrag;
				Debug.Log("Merkt Wechsel zur naechsten Saison vor");
				Game.VertragsangebotePruefen();
				break;
			}
			break;
		case Vertrag.VertragsTyp.beratervertrag:
			m_Beratervertrag = (Beratervertrag)tempVertrag;
			angestellte.m_Berater = m_Beratervertrag.m_Berater;
			// Years to months: a 3-year term gives 36. The byte cast holds terms up to 21 years
			// (252 months) exactly.
			angestellte.m_Berater.m_RestLaufzeitMonate = (byte)(m_Beratervertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12);
			break;
		case Vertrag.VertragsTyp.fitnesstrainervertrag:
			m_FitnessTrainerVertrag = (FitnessTrainervertrag)tempVertrag;
			angestellte.m_FitnessTrainer = m_FitnessTrainerVertrag.m_Trainer;
			angestellte.m_FitnessTrainer.m_RestLaufzeitMonate = (byte)(m_FitnessTrainerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12);
			break;
		case Vertrag.VertragsTyp.physiovertrag:
			m_Physiovertrag = (Physiovertrag)tempVertrag;
			angestellte.m_Physio = m_Physiovertrag.m_Physio;
			angestellte.m_Physio.m_RestLaufzeitMonate = (byte)(m_Physiovertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12);
			break;
		case Vertrag.VertragsTyp.personalcoachvertrag:
			m_PersonalCoachVertrag = (PersonalCoachvertrag)tempVertrag;
			angestellte.m_PersonalCoach = m_PersonalCoachVertrag.m_PersonalCoach;
			angestellte.m_PersonalCoach.m_RestLaufzeitMonate = (byte)(m_PersonalCoachVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12);
			break;
		case Vertrag.VertragsTyp.sponsorvertrag:
			setSponsorVertrag(tempVertrag);
			break;
		case Vertrag.VertragsTyp.ehevertrag:
			m_Ehevertrag = (Ehevertrag)tempVertrag;
			break;
		}
	}

	/// <summary>
	/// Ends the advisor contract and frees the Angestellte slot without booking any cost;
	/// getKuendigungsKosten only computes that amount. Returns the advisor's name, or an empty
	/// string when none is employed.
	/// </summary>
	public string BeratervertragKuendigen()
	{
		if (angestellte.m_Berater != null)
		{
			string name = angestellte.m_Berater.getName();
			m_Beratervertrag = null;
			angestellte.m_Berater = null;
			return name;
		}
		return "";
	}

	/// <summary>
	/// Same steps as BeratervertragKuendigen, for the fitness trainer.
	/// </summary>
	public string FitnesTrainerVertragKuendigen()
	{
		if (angestellte.m_FitnessTrainer != null)
		{
			string name = angestellte.m_FitnessTrainer.getName();
			m_FitnessTrainerVertrag = null;
			angestellte.m_FitnessTrainer = null;
			return name;
		}
		return "";
	}

	/// <summary>
	/// Same steps as BeratervertragKuendigen, for the personal coach.
	/// </summary>
	public string PersonalCoachVertragKuendigen()
	{
		if (angestellte.m_PersonalCoach != null)
		{
			string name = angestellte.m_PersonalCoach.getName();
			m_PersonalCoachVertrag = null;
			angestellte.m_PersonalCoach = null;
			return name;
		}
		return "";
	}

	/// <summary>
	/// Same steps as BeratervertragKuendigen, for the physio.
	/// </summary>
	public string PhysioVertragKuendigen()
	{
		if (angestellte.m_Physio != null)
		{
			string name = angestellte.m_Physio.getName();
			m_Physiovertrag = null;
			angestellte.m_Physio = null;
			return name;
		}
		return "";
	}

	/// <summary>
	/// The advisor's cost is his own kuendigungFuerProzent share of a year's salary; the other
	/// three staff use a fixed 20 percent. An advisor at 2000 a month and 25 percent gives 25 *
	/// 24000 / 100 = 6000; a physio at 1500 gives 20 * 18000 / 100 = 3600. The chosen contract must
	/// exist; other types give 0.
	/// </summary>
	public int getKuendigungsKosten(Vertrag.VertragsTyp chosenType)
	{
		int result = 0;
		switch (chosenType)
		{
		case Vertrag.VertragsTyp.beratervertrag:
			result = m_Beratervertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.kuendigungFuerProzent) * (m_Beratervertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * 12) / 100;
			break;
		case Vertrag.VertragsTyp.fitnesstrainervertrag:
			result = 20 * (m_FitnessTrainerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * 12) / 100;
			break;
		case Vertrag.VertragsTyp.physiovertrag:
			result = 20 * (m_Physiovertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * 12) / 100;
			break;
		case Vertrag.VertragsTyp.personalcoachvertrag:
			result = 20 * (m_PersonalCoachVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * 12) / 100;
			break;
		}
		return result;
	}

	/// <summary>
	/// Raw slot access for 0 to 4, null outside that range; the slot may hold an invalid contract.
	/// </summary>
	public Vertrag getSponsorvertrag(int wahl)
	{
		if (wahl >= 0 && wahl < 5)
		{
			return m_Sponsorvertraege[wahl];
		}
		return null;
	}

	/// <summary>
	/// Returns the first valid slot in index order, or null when no slot is valid.
	/// </summary>
	public Vertrag getFirstSponsorvertrag()
	{
		for (int i = 0; i < 5; i++)
		{
			if (m_Sponsorvertraege[i] != null && m_Sponsorvertraege[i].istGueltig())
			{
				return m_Sponsorvertraege[i];
			}
		}
		return null;
	}

	/// <summary>
	/// With the default -99 the first slot that is null or invalid is used, and slot 0 is
	/// overwritten when all five are valid. Slots 0 and 1 valid with slot 2 null gives slot 2. An
	/// explicit welcher is used as given, so it must lie between 0 and 4.
	/// </summary>
	public void setSponsorVertrag(Vertrag tempVertrag, int welcher = -99)
	{
		if (welcher == -99)
		{
			for (int i = 0; i < 5; i++)
			{
				if (m_Sponsorvertraege[i] == null)
				{
					welcher = i;
					break;
				}
				if (!m_Sponsorvertraege[i].istGueltig())
				{
					welcher = i;
					break;
				}
			}
			if (welcher == -99)
			{
				welcher = 0;
			}
		}
		tempVertrag.abschliessen();
		m_Sponsorvertraege[welcher] = (Sponsorvertrag)tempVertrag;
		// Remaining months are reset from the term in years, so 2 years gives 24.
		m_Sponsorvertraege[welcher].m_RestLaufzeitMonate = (byte)(tempVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12);
	}

	/// <summary>
	/// Dictionary lookup by club name; a missing name is logged and gives null. A null name would
	/// make TryGetValue throw.
	/// </summary>
	public Vereinsverhandlung getVereinsverhandlung(string vereinsname)
	{
		Vereinsverhandlung value;
		m_Vereinsverhandlungen.TryGetValue(vereinsname, out value);
		if (value != null)
		{
			return value;
		}
		Debug.Log("<color=red>Verhandlung mit " + vereinsname + " nicht gefunden</color>");
		return null;
	}

	/// <summary>
	/// The index is a list position: the offers in the order of their counter keys, which leave
	/// gaps after removals and grow past the list's ten slots over a season.
	/// </summary>
	public Vereinsverhandlung getVereinsverhandlung(int welche)
	{
		if (welche >= 0 && welche < m_VereinsverhandlungsReihenfolge.Count)
		{
			// Keys 0, 3 and 7 sort in that order, so welche 1 returns the offer stored under key
			// 3.
			return getVereinsverhandlung(m_VereinsverhandlungsReihenfolge.OrderBy((KeyValuePair<int, string> kvp) => kvp.Key).ElementAt(welche).Value);
		}
		return null;
	}

	/// <summary>
	/// Same lookup as the club version, without logging.
	/// </summary>
	public Leihangebot getLeihangebot(string vereinsname)
	{
		Leihangebot value;
		m_Leihangebote.TryGetValue(vereinsname, out value);
		if (value != null)
		{
			return value;
		}
		return null;
	}

	/// <summary>
	/// Unlike getVereinsverhandlung(int), welche is used directly as the counter key, not as a
	/// position: once the offer created under key 0 is gone, getLeihangebot(0) gives null.
	/// </summary>
	public Leihangebot getLeihangebot(int welche)
	{
		string value = "";
		if (m_LeihangebotReihenfolge.TryGetValue(welche, out value))
		{
			return getLeihangebot(value);
		}
		return null;
	}

	public Vereinsverhandlung getLatestVereinsverhandlung()
	{
		return getVereinsverhandlung(latestVereinsverhandlung);
	}

	public Leihangebot getLatestLeihangebot()
	{
		return getLeihangebot(latestLeihangebot);
	}

	/// <summary>
	/// Plain string comparison, so an empty checkName matches while no offer is current.
	/// </summary>
	public bool isLatestVereinsverhandlung(string checkName)
	{
		return latestVereinsverhandlung == checkName;
	}

	public bool isLatestLeihAngebot(string checkName)
	{
		return latestLeihangebot == checkName;
	}

	/// <summary>
	/// Empties both club maps together and restarts the key counter at 0, keeping the two maps in
	/// step.
	/// </summary>
	public void vereinsAngeboteZuruecksetzen()
	{
		m_Vereinsverhandlungen.Clear();
		m_VereinsverhandlungsReihenfolge.Clear();
		vereinsVerhandlungsCounter = 0;
	}

	public void leihAngeboteZuruecksetzen()
	{
		m_Leihangebote.Clear();
		m_LeihangebotReihenfolge.Clear();
		leihAngeboteCounter = 0;
	}

	public void sponsorAngeboteZuruecksetzen()
	{
		m_Sponsorverhandlungen.Clear();
	}

	public void beraterAngeboteZuruecksetzen()
	{
		m_Beraterverhandlungen.Clear();
	}

	/// <summary>
	/// Removes the name from both maps. First looks up the order entry holding that name and throws
	/// if none exists; it is only reached when the name was in m_Vereinsverhandlungen, which relies
	/// on both maps holding the same names.
	/// </summary>
	public void entferneVereinsverhandlung(string loeschVereinName)
	{
		Debug.Log("<color=green>Entfernt Vereinsverhandlung mit " + loeschVereinName + "</color>");
		if (m_Vereinsverhandlungen.ContainsKey(loeschVereinName))
		{
			m_Vereinsverhandlungen.Remove(loeschVereinName);
			KeyValuePair<int, string> keyValuePair = m_VereinsverhandlungsReihenfolge.First((KeyValuePair<int, string> kvp) => kvp.Value == loeschVereinName);
			m_VereinsverhandlungsReihenfolge.Remove(keyValuePair.Key);
		}
	}

	/// <summary>
	/// welche is a position as in getVereinsverhandlung(int); an out-of-range position does
	/// nothing.
	/// </summary>
	public void entferneVereinsverhandlung(int entferntesAngebotNummer)
	{
		Vereinsverhandlung vereinsverhandlung = getVereinsverhandlung(entferntesAngebotNummer);
		if (vereinsverhandlung != null)
		{
			entferneVereinsverhandlung(vereinsverhandlung.getVertragsname());
		}
	}

	/// <summary>
	/// Removes the offer from m_Leihangebote only; its entry in m_LeihangebotReihenfolge stays, and
	/// getLeihangebot(int) for that key then gives null through the name lookup.
	/// </summary>
	public void entferneLeihAngebot(string loeschVereinName)
	{
		Debug.Log("<color=green>Entfernt Leihangebot von " + loeschVereinName + "</color>");
		if (m_Leihangebote.ContainsKey(loeschVereinName))
		{
			m_Leihangebote.Remove(loeschVereinName);
		}
	}

	public void entferneLeihAngebot(int entferntesAngebotNummer)
	{
		Leihangebot leihangebot = getLeihangebot(entferntesAngebotNummer);
		if (leihangebot != null)
		{
			entferneLeihAngebot(leihangebot.getLeihangebotsname());
		}
	}

	/// <summary>
	/// List.Remove drops the first equal entry; an absent negotiation changes nothing.
	/// </summary>
	public void entferneBeraterverhandlung(Beraterverhandlung entfernteVerhandlung)
	{
		m_Beraterverhandlungen.Remove(entfernteVerhandlung);
	}

	public void fitnessTrainerAngeboteZuruecksetzen()
	{
		m_FitnessTrainerAngebote.Clear();
	}

	public void personalCoachAngeboteZuruecksetzen()
	{
		m_PersonalCoachAngebote.Clear();
	}

	public void physioAngeboteZuruecksetzen()
	{
		m_PhysioAngebote.Clear();
	}

	/// <summary>
	/// Counts offers whose status is aktiv or akzteptiert; countLaufendeVereinsverhandlungen counts
	/// aktiv only.
	/// </summary>
	public int countAktiveVereinsverhandlungen()
	{
		int anzahl = 0;
		foreach (KeyValuePair<string, Vereinsverhandlung> eintrag in m_Vereinsverhandlungen)
		{
			Vereinsverhandlung value = eintrag.Value;
			if (value.getStatus() == Verhandlung.Verhandlungsstatus.aktiv || value.getStatus() == Verhandlung.Verhandlungsstatus.akzteptiert)
			{
				anzahl++;
			}
		}
		return anzahl;
	}

	public int countLaufendeVereinsverhandlungen()
	{
		int anzahl = 0;
		foreach (KeyValuePair<string, Vereinsverhandlung> eintrag in m_Vereinsverhandlungen)
		{
			if (eintrag.Value.getStatus() == Verhandlung.Verhandlungsstatus.aktiv)
			{
				anzahl++;
			}
		}
		return anzahl;
	}

	/// <summary>
	/// Counts loan offers whose m_gueltig flag is set.
	/// </summary>
	public int countAktiveLeihverhandlungen()
	{
		int anzahl = 0;
		foreach (KeyValuePair<string, Leihangebot> eintrag in m_Leihangebote)
		{
			if (eintrag.Value.m_gueltig)
			{
				anzahl++;
			}
		}
		return anzahl;
	}

	public int countLaufendeLeihverhandlungen()
	{
		int anzahl = 0;
		foreach (KeyValuePair<string, Leihangebot> eintrag in m_Leihangebote)
		{
			if (eintrag.Value.m_gueltig)
			{
				anzahl++;
			}
		}
		return anzahl;
	}

	public int countAktiveSponsorverhandlungen()
	{
		int anzahl = 0;
		foreach (Sponsorverhandlung verhandlung in m_Sponsorverhandlungen)
		{
			if (verhandlung.getStatus() == Verhandlung.Verhandlungsstatus.aktiv || verhandlung.getStatus() == Verhandlung.Verhandlungsstatus.akzteptiert)
			{
				anzahl++;
			}
		}
		return anzahl;
	}

	/// <summary>
	/// Counts all sponsor negotiations, whatever their status.
	/// </summary>
	public int countSponsorverhandlungen()
	{
		return m_Sponsorverhandlungen.Count;
	}

	public int countGeschlosseneSponsorvertraege()
	{
		int anzahl = 0;
		for (int i = 0; i < 5; i++)
		{
			if (m_Sponsorvertraege[i] != null && m_Sponsorvertraege[i].istGueltig())
			{
				anzahl++;
			}
		}
		return anzahl;
	}

	/// <summary>
	/// Five minus valid contracts, so a slot holding an invalid contract counts as free, as it does
	/// in setSponsorVertrag.
	/// </summary>
	public int getFreieSponsorvertragSlots()
	{
		return m_Sponsorvertraege.Length - countGeschlosseneSponsorvertraege();
	}

	public int countAktiveBeraterverhandlungen()
	{
		int anzahl = 0;
		foreach (Beraterverhandlung verhandlung in m_Beraterverhandlungen)
		{
			if (verhandlung.getStatus() == Verhandlung.Verhandlungsstatus.aktiv || verhandlung.getStatus() == Verhandlung.Verhandlungsstatus.akzteptiert)
			{
				anzahl++;
			}
		}
		return anzahl;
	}

	/// <summary>
	/// Positions 0 to 5 only, matching the six advisors initBeraterverhandlungen creates at most.
	/// </summary>
	public Beraterverhandlung getBeraterverhandlung(int welche)
	{
		if (welche >= 0 && welche < 6 && welche < m_Beraterverhandlungen.Count)
		{
			return m_Beraterverhandlungen[welche];
		}
		return null;
	}

	public Sponsorverhandlung getSponsorverhandlung(int welche)
	{
		if (welche >= 0 && welche < 15 && welche < m_Sponsorverhandlungen.Count)
		{
			return m_Sponsorverhandlungen[welche];
		}
		return null;
	}

	/// <summary>
	/// The list holds contracts rather than negotiations, so the count is simply the list size.
	/// </summary>
	public int countAktiveFitnessverhandlungen()
	{
		return m_FitnessTrainerAngebote.Count;
	}

	public FitnessTrainervertrag getFitnessTrainerAngebot(int welche)
	{
		if (welche >= 0 && welche < 15 && welche < m_FitnessTrainerAngebote.Count)
		{
			return m_FitnessTrainerAngebote[welche];
		}
		return null;
	}

	public int countAktivePhysioverhandlungen()
	{
		return m_PhysioAngebote.Count;
	}

	public Physiovertrag getPhysioAngebot(int welche)
	{
		if (welche >= 0 && welche < 15 && welche < m_PhysioAngebote.Count)
		{
			return m_PhysioAngebote[welche];
		}
		return null;
	}

	public int countAktivePersonalCoachVerhandlungen()
	{
		return m_PersonalCoachAngebote.Count;
	}

	public PersonalCoachvertrag getPersonalCoachAngebot(int welche)
	{
		if (welche >= 0 && welche < 15 && welche < m_PersonalCoachAngebote.Count)
		{
			return m_PersonalCoachAngebote[welche];
		}
		return null;
	}

	public Eheverhandlung getEheverhandlung()
	{
		return m_Eheverhandlung;
	}

	/// <summary>
	/// Records the club name as the latest offer, or an empty string for a null club. No
	/// Vereinsverhandlung is created, so getLatestVereinsverhandlung finds it only if an offer
	/// under that name exists.
	/// </summary>
	public void initRettungsAngebot(Verein checkVerein)
	{
		latestVereinsverhandlung = "";
		Verein verein = checkVerein;
		if (verein != null)
		{
			latestVereinsverhandlung = verein.GetNamen();
		}
	}

	/// <summary>
	/// Ages loan offers and may add one. Each offer's m_Gueltigkeit drops by one; offers whose
	/// m_gueltig is unset are removed, and when the window is not the enum's zero value every offer
	/// is removed and no new one is made. Removals are collected first because a dictionary cannot
	/// change while it is enumerated.
	/// </summary>
	public void initLeihAngebote()
	{
		Enums.Wechselfenster wechselfenster = Main.instance.GetSpielewelt().weltKalender.getWechselfenster();
		List<Leihangebot> list = new List<Leihangebot>();
		foreach (KeyValuePair<string, Leihangebot> eintrag in m_Leihangebote)
		{
			Leihangebot value = eintrag.Value;
			value.m_Gueltigkeit--;
			if (!value.m_gueltig || wechselfenster != 0)
			{
				list.Add(value);
			}
		}
		foreach (Leihangebot tempAngebot in list)
		{
			Debug.Log("<color=green>Entfernt " + tempAngebot.getLeihangebotsname() + "</color>");
			m_Leihangebote.Remove(tempAngebot.getLeihangebotsname());
			// First throws on an empty sequence, so the order map is checked for entries before
			// the lookup.
			if (m_LeihangebotReihenfolge.Count > 0)
			{
				KeyValuePair<int, string> keyValuePair = m_LeihangebotReihenfolge.First((KeyValuePair<int, string> kvp) => kvp.Value == tempAngebot.getLeihangebotsname());
				m_LeihangebotReihenfolge.Remove(keyValuePair.Key);
			}
		}
		latestLeihangebot = "";
		if (wechselfenster != 0)
		{
			return;
		}
		// At most one offer per call, and only while the player has not moved this window and
		// holds fewer than ten loan offers.
		if (!m_Nutzer.m_BereitsGewechselt && m_Leihangebote.Count < 10)
		{
			byte transferStaerke = m_Nutzer.getTransferStaerke();
			// Clubs between 85 and 125 percent of the player's transfer strength qualify: strength
			// 80 gives 68 to 100.
			byte minStaerke = (byte)(transferStaerke * 0.85f);
			byte maxStaerke = (byte)(transferStaerke * 1.25f);
			int mindestEtat = 0;
			// The search widens from the player's nation to the Big Five and then worldwide,
			// stopping at the first club found; loans need no minimum budget.
			Verein passendenVerein = Welt_Search.getPassendenVerein(minStaerke, maxStaerke, m_Nutzer, mindestEtat, Enums.MannschaftsSuchRadius.spielernation);
			if (passendenVerein != null)
			{
				initLeihangebot(passendenVerein);
				latestLeihangebot = passendenVerein.GetNamen();
				Debug.Log("<color=orange>Leihangebot durch " + latestLeihangebot + "</color>");
				return;
			}
			Debug.Log("<color=orange>Kein Leihkandidat gefunden, Big Five durchsuchen</color>");
			passendenVerein = Welt_Search.getPassendenVerein(minStaerke, maxStaerke, m_Nutzer, mindestEtat, Enums.MannschaftsSuchRadius.bigFive);
			if (passendenVerein != null)
			{
				initLeihangebot(passendenVerein);
				latestLeihangebot = passendenVerein.GetNamen();
				Debug.Log("<color=orange>Leihangebot durch " + latestLeihangebot + "</color>");
			}
			else
			{
				Debug.Log("<color=orange>Kein Leihkandidat gefunden, weltweit suchen</color>");
				passendenVerein = Welt_Search.getPassendenVerein(minStaerke, maxStaerke, m_Nutzer, mindestEtat, Enums.MannschaftsSuchRadius.weltweit);
				if (passendenVerein != null)
				{
					initLeihangebot(passendenVerein);
					latestLeihangebot = passendenVerein.GetNamen();
					Debug.Log("<color=orange>Leihangebot durch " + latestLeihangebot + "</color>");
				}
				else
				{
					Debug.Log("<color=red>Kein Leihkandidat gefunden, Spieler unverleihbar</color>");
				}
			}
		}
		else
		{
			Debug.Log("<color=orange>ENTWEDER SCHON GEWECHSELT ODER BEREITS ZU VIELE ANGEBOTE</color>");
		}
	}

	/// <summary>
	/// Keeps only the first offer the dictionary enumerates and removes all others from both maps;
	/// with zero or one offer it does nothing.
	/// </summary>
	public void LeiheAufEinAngebotZurueckstutzen()
	{
		int position = 0;
		if (m_Leihangebote.Keys.Count <= 1)
		{
			return;
		}
		List<Leihangebot> list = new List<Leihangebot>();
		foreach (KeyValuePair<string, Leihangebot> eintrag in m_Leihangebote)
		{
			Leihangebot value = eintrag.Value;
			if (position != 0)
			{
				list.Add(value);
			}
			position++;
		}
		foreach (Leihangebot tempAngebot in list)
		{
			Debug.Log("<color=green>Entfernt " + tempAngebot.getLeihangebotsname() + "</color>");
			m_Leihangebote.Remove(tempAngebot.getLeihangebotsname());
			KeyValuePair<int, string> keyValuePair = m_LeihangebotReihenfolge.First((KeyValuePair<int, string> kvp) => kvp.Value == tempAngebot.getLeihangebotsname());
			m_LeihangebotReihenfolge.Remove(keyValuePair.Key);
		}
	}

	/// <summary>
	/// Builds a fresh extension offer from the current club. Any old offer from that club is
	/// removed first, because initVereinsverhandlung adds by name and Dictionary.Add throws on a
	/// duplicate; with ten or more offers the rest are cut to nine, so at most ten remain after the
	/// add.
	/// </summary>
	public void verlaengerungsAngebotGenerieren()
	{
		if (m_Vereinsvertrag != null)
		{
			Verein verein = m_Vereinsvertrag.m_Verein;
			if (verein != null)
			{
				entferneVereinsverhandlung(verein.GetNamen());
				if (m_Vereinsverhandlungen.Count >= 10)
				{
					AufNeunVereinsVerhandlungenBeschraenken();
				}
				initVereinsverhandlung(verein);
				latestVereinsverhandlung = verein.GetNamen();
				return;
			}
			Debug.Log("<color=red>Fehler, Vereinsvertrag enthaelt leeren Verein</color>");
			return;
		}
		Debug.Log("<color=red>Fehler, Vereinsvertrag enthaelt leeren Verein</color>");
	}

	private void AufNeunVereinsVerhandlungenBeschraenken()
	{
		// With 12 offers three are removed, leaving nine. The removed ones are the first the
		// dictionary enumerates, gathered before entferneVereinsverhandlung runs because the
		// dictionary cannot change while enumerated.
		int zuEntfernen = m_Vereinsverhandlungen.Count - 9;
		if (zuEntfernen <= 0)
		{
			return;
		}
		List<Vereinsverhandlung> list = new List<Vereinsverhandlung>();
		foreach (KeyValuePair<string, Vereinsverhandlung> eintrag in m_Vereinsverhandlungen)
		{
			Vereinsverhandlung value = eintrag.Value;
			if (zuEntfernen > 0)
			{
				list.Add(value);
				zuEntfernen--;
			}
		}
		foreach (Vereinsverhandlung item in list)
		{
			entferneVereinsverhandlung(item.getVertragsname());
		}
	}

	/// <summary>
	/// With mitGueltigkeitsAbzug each offer's m_Gueltigkeit drops by one and offers whose status is
	/// abgelehnt are removed from both maps. Then, in either transfer window or the next-season
	/// window, at most one new offer is added; wechselStop adds none.
	/// </summary>
	public void initVereinsAngebote(bool mitGueltigkeitsAbzug = true)
	{
		List<Vereinsverhandlung> list = new List<Vereinsverhandlung>();
		if (mitGueltigkeitsAbzug)
		{
			foreach (KeyValuePair<string, Vereinsverhandlung> eintrag in m_Vereinsverhandlungen)
			{
				Vereinsverhandlung value = eintrag.Value;
				value.m_Gueltigkeit--;
				if (value.getStatus() == Verhandlung.Verhandlungsstatus.abgelehnt)
				{
					list.Add(value);
				}
			}
			foreach (Vereinsverhandlung tempVerhandlung in list)
			{
				Debug.Log("<color=green>Entfernt " + tempVerhandlung.getVertragsname() + "</color>");
				m_Vereinsverhandlungen.Remove(tempVerhandlung.getVertragsname());
				KeyValuePair<int, string> keyValuePair = m_VereinsverhandlungsReihenfolge.First((KeyValuePair<int, string> kvp) => kvp.Value == tempVerhandlung.getVertragsname());
				m_VereinsverhandlungsReihenfolge.Remove(keyValuePair.Key);
			}
		}
		latestVereinsverhandlung = "";
		switch (Main.instance.GetSpielewelt().weltKalender.getWechselfenster())
		{
		case Enums.Wechselfenster.erstesWechselfenster:
		case Enums.Wechselfenster.zweitesWechselfenster:
		case Enums.Wechselfenster.naechsteSaison:
			if (!m_Nutzer.m_BereitsGewechselt && m_Vereinsverhandlungen.Count < 10)
			{
				byte transferStaerke = m_Nutzer.getTransferStaerke();
				// Club offers accept 75 to 125 percent of transfer strength, a lower floor than
				// the 85 percent for loans: strength 80 gives 60 to 100.
				byte minStaerke = (byte)(transferStaerke * 0.75f);
				byte maxStaerke = (byte)(transferStaerke * 1.25f);
				// Unlike loans, a buying club needs at least GetMindestEtatFuerAbloese as its
				// budget.
				int mindestEtat = m_Nutzer.GetMindestEtatFuerAbloese();
				// Search order: Big Five together with the player's nation, then the Big Five
				// alone, then worldwide; the first club found gets the offer.
				Verein passendenVerein = Welt_Search.getPassendenVerein(minStaerke, maxStaerke, m_Nutzer, mindestEtat, Enums.MannschaftsSuchRadius.bigFiveUndSpielernation);
				if (passendenVerein != null)
				{
					initVereinsverhandlung(passendenVerein);
					latestVereinsverhandlung = passendenVerein.GetNamen();
					break;
				}
				passendenVerein = Welt_Search.getPassendenVerein(minStaerke, maxStaerke, m_Nutzer, mindestEtat, Enums.MannschaftsSuchRadius.bigFive);
				if (passendenVerein != null)
				{
					initVereinsverhandlung(passendenVerein);
					latestVereinsverhandlung = passendenVerein.GetNamen();
					Debug.Log("<color=orange>Angebot durch " + latestVereinsverhandlung + "</color>");
					break;
				}
				Debug.Log("<color=orange>Kein Kandidat gefunden, weltweit suchen</color>");
				passendenVerein = Welt_Search.getPassendenVerein(minStaerke, maxStaerke, m_Nutzer, mindestEtat, Enums.MannschaftsSuchRadius.weltweit);
				if (passendenVerein != null)
				{
					initVereinsverhandlung(passendenVerein);
					latestVereinsverhandlung = passendenVerein.GetNamen();
					Debug.Log("<color=orange>Angebot durch " + latestVereinsverhandlung + "</color>");
				}
				else
				{
					Debug.Log("<color=red>Kein Kandidat gefunden, Spieler unvermittelbar</color>");
				}
			}
			else if (m_Nutzer.m_BereitsGewechselt)
			{
				Debug.Log("<color=orange>SCHON GEWECHSELT</color>");
			}
			else if (m_Vereinsverhandlungen.Count >= 10)
			{
				Debug.Log("<color=orange>BEREITS ZU VIELE ANGEBOTE " + m_Vereinsverhandlungen.Count + "</color>");
			}
			break;
		case Enums.Wechselfenster.wechselStop:
			break;
		}
	}

	/// <summary>
	/// Checks both maps, so a club with only a loan offer also counts as already having an offer.
	/// </summary>
	public bool BereitsVereinsAngebotVorhanden(string vereinsName)
	{
		bool result = false;
		if (m_Vereinsverhandlungen.ContainsKey(vereinsName) || m_Leihangebote.ContainsKey(vereinsName))
		{
			result = true;
		}
		return result;
	}

	/// <summary>
	/// The offer pairs a new contract for the club with a copy made by the Vereinsvertrag copy
	/// constructor, both given the club, and hands them to InitVerhandlung. m_Gueltigkeit is set to
	/// Randomizer.Next(3, 10) and lowered by initVereinsAngebote. The club name must not yet be a
	/// key, or Add throws before the order map is touched.
	/// </summary>
	public void initVereinsverhandlung(Verein neuVerein)
	{
		string name = "";
		name = neuVerein.GetNamen();
		Vereinsvertrag vertragVon = new Vereinsvertrag();
		Vereinsvertrag vertragVonGesetzt = new Vereinsvertrag();
		Vereinsverhandlung vereinsverhandlung = new Vereinsverhandlung();
		vertragVon.VereinsvertragInitialisieren(m_Nutzer.m_NutzerSpieler, neuVerein);
		vertragVonGesetzt = new Vereinsvertrag(vertragVon);
		vertragVon.m_Verein = neuVerein;
		vertragVonGesetzt.m_Verein = neuVerein;
		vereinsverhandlung.InitVerhandlung(vertragVon, vertragVonGesetzt);
		vereinsverhandlung.InitSpielerWerte(m_Nutzer.m_NutzerSpieler);
		vereinsverhandlung.m_Gueltigkeit = Randomizer.Next(3, 10);
		m_Vereinsverhandlungen.Add(name, vereinsverhandlung);
		m_VereinsverhandlungsReihenfolge.Add(vereinsVerhandlungsCounter, name);
		vereinsVerhandlungsCounter++;
		latestVereinsverhandlung = name;
	}

	/// <summary>
	/// Same scheme as initVereinsverhandlung for loans; the validity is handed to InitVerhandlung
	/// as a ushort.
	/// </summary>
	public void initLeihangebot(Verein neuVerein)
	{
		string name = "";
		name = neuVerein.GetNamen();
		int gueltigkeit = Randomizer.Next(3, 10);
		Leihangebot leihangebot = new Leihangebot();
		leihangebot.InitVerhandlung(neuVerein, (ushort)gueltigkeit);
		m_Leihangebote.Add(name, leihangebot);
		m_LeihangebotReihenfolge.Add(leihAngeboteCounter, name);
		leihAngeboteCounter++;
		latestLeihangebot = name;
	}

	public void initPersonalVerhandlungen()
	{
		initBeraterverhandlungen();
		initFitnessTrainerverhandlungen();
		initPersonalCoachverhandlungen();
		initPhysioverhandlungen();
	}

	/// <summary>
	/// Clears all four staff offer lists before regenerating them, so each call replaces the offers
	/// rather than adding to them.
	/// </summary>
	public void personalAngeboteGenerieren()
	{
		Debug.Log("Generiert neue Personalangebote");
		beraterAngeboteZuruecksetzen();
		physioAngeboteZuruecksetzen();
		personalCoachAngeboteZuruecksetzen();
		fitnessTrainerAngeboteZuruecksetzen();
		initPersonalVerhandlungen();
	}

	/// <summary>
	/// Takes the first six advisors the world staff returns for the player's strength; fewer
	/// candidates give fewer offers.
	/// </summary>
	private void initBeraterverhandlungen()
	{
		List<Berater> passendeBerater = Game.getNutzer().m_Spielwelt.m_weltPersonal.getPassendeBerater(m_Nutzer.m_NutzerSpieler.getStaerke());
		Debug.Log(passendeBerater.Count + " Beraterkandidaten");
		int anzahl = 0;
		foreach (Berater item in passendeBerater)
		{
			if (anzahl >= 6)
			{
				break;
			}
			initBeraterverhandlung(anzahl, item);
			anzahl++;
		}
	}

	/// <summary>
	/// Reads the CSV row for the advisor's competence level into static fields of
	/// BeratervertragCSVReader; the draws below use those fields, so the read must come first. The
	/// second contract gets term and salary times 1.3 and the handgeld, guarantee, title and match
	/// shares times 1.5, each truncated by the int cast.
	/// </summary>
	private void initBeraterverhandlung(int welche, Berater tempBerater)
	{
		BeratervertragCSVReader.readBeraterCSV((int)tempBerater.getKompetenzStufe());
		Randomizer.Next(BeratervertragCSVReader.minKompetenzBerater, BeratervertragCSVReader.maxKompetenzBerater);
		Beraterverhandlung beraterverhandlung = new Beraterverhandlung();
		Beratervertrag beratervertrag = new Beratervertrag();
		Beratervertrag beratervertrag2 = new Beratervertrag();
		int wert = 0;
		wert = Randomizer.Next(BeratervertragCSVReader.minLaufzeitBerater, BeratervertragCSVReader.maxLaufzeitBerater);
		beratervertrag.setWert(VertragsWert.VertragsWertTyp.laufzeit, wert);
		// A 2-year term becomes (int)2.6 = 2 in the second contract.
		beratervertrag2.setWert(VertragsWert.VertragsWertTyp.laufzeit, (int)(wert * 1.3));
		// Salary is 20 to 30 percent of the club's monthly salary: 10000 with a draw of 25 gives
		// 2500, and (int)3250.0 = 3250 in the second contract. m_Vereinsvertrag must be set.
		wert = m_Vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * Randomizer.Next(20, 30) / 100;
		beratervertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, wert);
		beratervertrag2.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, (int)(wert * 1.3));
		wert = Randomizer.Next(BeratervertragCSVReader.minAnteilHandBerater, BeratervertragCSVReader.maxAnteilHandBerater);
		beratervertrag.setWert(VertragsWert.VertragsWertTyp.anteilHandgeld, wert);
		beratervertrag2.setWert(VertragsWert.VertragsWertTyp.anteilHandgeld, (int)(wert * 1.5));
		wert = Randomizer.Next(BeratervertragCSVReader.minAnteilGarantBerater, BeratervertragCSVReader.maxAnteilGarantBerater);
		beratervertrag.setWert(VertragsWert.VertragsWertTyp.anteilGarantiesumme, wert);
		beratervertrag2.setWert(VertragsWert.VertragsWertTyp.anteilGarantiesumme, (int)(wert * 1.5));
		wert = Randomizer.Next(BeratervertragCSVReader.minAnteilTitelBerater, BeratervertragCSVReader.maxAnteilTitelBerater);
		beratervertrag.setWert(VertragsWert.VertragsWertTyp.anteilTitelpraemie, wert);
		beratervertrag2.setWert(VertragsWert.VertragsWertTyp.anteilTitelpraemie, (int)(wert * 1.5));
		wert = Randomizer.Next(BeratervertragCSVReader.minAnteilSpielBerater, BeratervertragCSVReader.maxAnteilSpielBerater);
		beratervertrag.setWert(VertragsWert.VertragsWertTyp.anteilSpielpraemie, wert);
		beratervertrag2.setWert(VertragsWert.VertragsWertTyp.anteilSpielpraemie, (int)(wert * 1.5));
		wert = Randomizer.Next(BeratervertragCSVReader.minKuendigungProzentBerater, BeratervertragCSVReader.maxKuendigungProzentBerater);
		beratervertrag.setWert(VertragsWert.VertragsWertTyp.kuendigungFuerProzent, wert);
		if (wert == 0)
		{
			wert = Randomizer.Next(0, 20);
			if (wert < 5)
			{
				beratervertrag2.setWert(VertragsWert.VertragsWertTyp.kuendigungFuerProzent, 0);
			}
		}
		else
		{
			beratervertrag2.setWert(VertragsWert.VertragsWertTyp.kuendigungFuerProzent, wert);
			beratervertrag.setWert(VertragsWert.VertragsWertTyp.anteilGarantiesumme, (int)(wert * 1.5));
		}
		beratervertrag.m_Berater = tempBerater;
		beratervertrag2.m_Berater = tempBerater;
		beraterverhandlung.InitVerhandlung(beratervertrag, beratervertrag2);
		beraterverhandlung.InitSpielerWerte(m_Nutzer.m_NutzerSpieler);
		m_Beraterverhandlungen.Add(beraterverhandlung);
	}

	/// <summary>
	/// Up to six fitness-trainer offers, each a plain contract with no negotiation object.
	/// </summary>
	private void initFitnessTrainerverhandlungen()
	{
		List<FitnessTrainer> passendeFitnessTrainer = Game.getNutzer().m_Spielwelt.m_weltPersonal.getPassendeFitnessTrainer(m_Nutzer.m_NutzerSpieler.getStaerke());
		int anzahl = 0;
		foreach (FitnessTrainer item in passendeFitnessTrainer)
		{
			if (anzahl >= 6)
			{
				break;
			}
			initFitnessTrainerverhandlung(anzahl, item);
			anzahl++;
		}
	}

	/// <summary>
	/// Term comes from the CSV ranges for the trainer's competence level; salary is 10 to 20
	/// percent of the club salary, so 10000 with a draw of 15 gives 1500.
	/// </summary>
	private void initFitnessTrainerverhandlung(int welche, FitnessTrainer tempTrainer)
	{
		BeratervertragCSVReader.readFitnessTrainerCSV((int)tempTrainer.getKompetenzStufe());
		Randomizer.Next(BeratervertragCSVReader.minKompetenzFitnessTrainer, BeratervertragCSVReader.maxKompetenzFitnessTrainer);
		FitnessTrainervertrag fitnessTrainervertrag = new FitnessTrainervertrag();
		int wert = 0;
		wert = Randomizer.Next(BeratervertragCSVReader.minLaufzeitFitnessTrainer, BeratervertragCSVReader.maxLaufzeitFitnessTrainer);
		fitnessTrainervertrag.setWert(VertragsWert.VertragsWertTyp.laufzeit, wert);
		wert = m_Vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * Randomizer.Next(10, 20) / 100;
		fitnessTrainervertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, wert);
		fitnessTrainervertrag.m_Trainer = tempTrainer;
		m_FitnessTrainerAngebote.Add(fitnessTrainervertrag);
	}

	/// <summary>
	/// Up to six physio offers, built like the fitness-trainer offers.
	/// </summary>
	private void initPhysioverhandlungen()
	{
		List<Physio> passendePhysios = Game.getNutzer().m_Spielwelt.m_weltPersonal.getPassendePhysios(m_Nutzer.m_NutzerSpieler.getStaerke());
		int anzahl = 0;
		foreach (Physio item in passendePhysios)
		{
			if (anzahl >= 6)
			{
				break;
			}
			initPhysioverhandlung(anzahl, item);
			anzahl++;
		}
	}

	/// <summary>
	/// Same scheme as initFitnessTrainerverhandlung, with the physio CSV ranges.
	/// </summary>
	private void initPhysioverhandlung(int welche, Physio tempPhysio)
	{
		BeratervertragCSVReader.readPhysioCSV((int)tempPhysio.getKompetenzStufe());
		Randomizer.Next(BeratervertragCSVReader.minKompetenzPhysio, BeratervertragCSVReader.maxKompetenzPhysio);
		Physiovertrag physiovertrag = new Physiovertrag();
		int wert = 0;
		wert = Randomizer.Next(BeratervertragCSVReader.minLaufzeitPhysio, BeratervertragCSVReader.maxLaufzeitPhysio);
		physiovertrag.setWert(VertragsWert.VertragsWertTyp.laufzeit, wert);
		wert = m_Vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * Randomizer.Next(10, 20) / 100;
		physiovertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, wert);
		physiovertrag.m_Physio = tempPhysio;
		m_PhysioAngebote.Add(physiovertrag);
	}

	/// <summary>
	/// Up to six personal-coach offers, built like the fitness-trainer offers.
	/// </summary>
	private void initPersonalCoachverhandlungen()
	{
		List<PersonalCoach> passendePersonalCoaches = Game.getNutzer().m_Spielwelt.m_weltPersonal.getPassendePersonalCoaches(m_Nutzer.m_NutzerSpieler.getStaerke());
		int anzahl = 0;
		foreach (PersonalCoach item in passendePersonalCoaches)
		{
			if (anzahl >= 6)
			{
				break;
			}
			initPersonalCoachverhandlung(anzahl, item);
			anzahl++;
		}
	}

	/// <summary>
	/// Same scheme as initFitnessTrainerverhandlung, with the personal-coach CSV ranges.
	/// </summary>
	private void initPersonalCoachverhandlung(int welche, PersonalCoach tempCoach)
	{
		BeratervertragCSVReader.readPersonalCoachCSV((int)tempCoach.getKompetenzStufe());
		Randomizer.Next(BeratervertragCSVReader.minKompetenzPersonalCoach, BeratervertragCSVReader.maxKompetenzPersonalCoach);
		PersonalCoachvertrag personalCoachvertrag = new PersonalCoachvertrag();
		int wert = 0;
		wert = Randomizer.Next(BeratervertragCSVReader.minLaufzeitPersonalCoach, BeratervertragCSVReader.maxLaufzeitPersonalCoach);
		personalCoachvertrag.setWert(VertragsWert.VertragsWertTyp.laufzeit, wert);
		wert = m_Vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * Randomizer.Next(10, 20) / 100;
		personalCoachvertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, wert);
		personalCoachvertrag.m_PersonalCoach = tempCoach;
		m_PersonalCoachAngebote.Add(personalCoachvertrag);
	}

	/// <summary>
	/// Up to six new sponsor negotiations; sponsors already in a valid slot are skipped and do not
	/// count toward the six.
	/// </summary>
	public void initSponsorVerhandlungen()
	{
		List<Sponsor> passendeSponsoren = Game.getNutzer().m_Spielwelt.m_Firmen.getPassendeSponsoren(m_Nutzer.m_NutzerSpieler.getStaerke());
		int anzahl = 0;
		foreach (Sponsor item in passendeSponsoren)
		{
			if (anzahl >= 6)
			{
				break;
			}
			if (!bereitsGesponsort(item))
			{
				initSponsorverhandlung(item);
				anzahl++;
			}
		}
	}

	/// <summary>
	/// Compares the sponsor with == against every valid slot and returns true if any slot matches.
	/// </summary>
	private bool bereitsGesponsort(Sponsor pruefsponsor)
	{
		bool result = false;
		for (int i = 0; i < 5; i++)
		{
			if (m_Sponsorvertraege[i] != null && m_Sponsorvertraege[i].istGueltig() && pruefsponsor == m_Sponsorvertraege[i].m_Sponsor)
			{
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Both contracts of a sponsor negotiation start with identical values. The CSV row for the
	/// sponsor's Finanzstatus supplies the term and appointment ranges, whose maxima get + 1 before
	/// the draw.
	/// </summary>
	private void initSponsorverhandlung(Sponsor tempSponsor)
	{
		Sponsorverhandlung sponsorverhandlung = new Sponsorverhandlung();
		Sponsorvertrag sponsorvertrag = new Sponsorvertrag();
		Sponsorvertrag sponsorvertrag2 = new Sponsorvertrag();
		int wert = 0;
		Enums.Finanzstatus it = (Enums.Finanzstatus)tempSponsor.m_Finanzstatus;
		SponsorvertragCSVReader.readSponsorCSV(tempSponsor.m_Finanzstatus);
		wert = Randomizer.Next(SponsorvertragCSVReader.sponsorMinLaufzeit, SponsorvertragCSVReader.sponsorMaxLaufzeit + 1);
		sponsorvertrag.setWert(VertragsWert.VertragsWertTyp.laufzeit, wert);
		sponsorvertrag2.setWert(VertragsWert.VertragsWertTyp.laufzeit, wert);
		wert = Randomizer.Next(SponsorvertragCSVReader.sponsorMinZeitFuerTermine, SponsorvertragCSVReader.sponsorMaxZeitFuerTermine + 1);
		sponsorvertrag.setWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, wert);
		sponsorvertrag2.setWert(VertragsWert.VertragsWertTyp.zeitFuerTermine, wert);
		// The base is 10 to 20 percent of the club's monthly salary, scaled by the Finanzstatus
		// percentage: 10000 with a draw of 15 gives 1500, and a Konzern at 110 percent pays 110 *
		// 1500 / 100 = 1650. A status not listed keeps 100 percent.
		int basisGehalt = m_Vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * Randomizer.Next(10, 20) / 100;
		int prozent = 100;
		switch (it)
		{
		case Enums.Finanzstatus.einzelhaendler:
			prozent = 70;
			break;
		case Enums.Finanzstatus.lokalesUnternehmen:
			prozent = 75;
			break;
		case Enums.Finanzstatus.regionalesUnternehmen:
			prozent = 80;
			break;
		case Enums.Finanzstatus.mittelstaendler:
			prozent = 90;
			break;
		case Enums.Finanzstatus.grosserMittelstaendler:
			prozent = 100;
			break;
		case Enums.Finanzstatus.grossesUnternehmen:
			prozent = 105;
			break;
		case Enums.Finanzstatus.Konzern:
			prozent = 110;
			break;
		case Enums.Finanzstatus.grosserKonzern:
			prozent = 120;
			break;
		case Enums.Finanzstatus.weltweiterKonzern:
			prozent = 130;
			break;
		case Enums.Finanzstatus.globalPlayer:
			prozent = 140;
			break;
		}
		wert = prozent * basisGehalt / 100;
		sponsorvertrag.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, wert);
		sponsorvertrag2.setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, wert);
		// A sponsor signing fee is offered only when the club contract has a nonzero signing fee;
		// its size is a fresh 10 to 20 percent draw of the monthly club salary, scaled by the same
		// percentage. Otherwise it is 0.
		int vertragsWert = m_Vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.handgeld);
		if (vertragsWert != 0)
		{
			vertragsWert = m_Vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * Randomizer.Next(10, 20) / 100;
			wert = prozent * vertragsWert / 100;
		}
		else
		{
			wert = 0;
		}
		sponsorvertrag.setWert(VertragsWert.VertragsWertTyp.handgeld, wert);
		sponsorvertrag2.setWert(VertragsWert.VertragsWertTyp.handgeld, wert);
		int followerAnforderung = 0;
		// The follower requirement rises with the player's follower level. From hoehereAnzahl down
		// to einPaarWenige, a draw from Next(0, 10) below 1, 2, 3, 5 or 7 respectively means no
		// requirement; keineFollower and any unlisted level get 0.
		switch (m_Nutzer.m_NutzerSpieler.GetFollowerStufe())
		{
		case Enums.FollowerStufe.legionen:
			followerAnforderung = Randomizer.Next(5, 7);
			break;
		case Enums.FollowerStufe.ganzeHorden:
			followerAnforderung = Randomizer.Next(5, 6);
			break;
		case Enums.FollowerStufe.vieleFans:
			followerAnforderung = Randomizer.Next(4, 6);
			break;
		case Enums.FollowerStufe.hoehereAnzahl:
		{
			wert = Randomizer.Next(0, 10);
			if (wert < 1)
			{
				followerAnforderung = 0;
			}
			else
			{
				followerAnforderung = Randomizer.Next(3, 6);
			}
			break;
		}
		case Enums.FollowerStufe.normal:
		{
			wert = Randomizer.Next(0, 10);
			if (wert < 2)
			{
				followerAnforderung = 0;
			}
			else
			{
				followerAnforderung = Randomizer.Next(3, 6);
			}
			break;
		}
		case Enums.FollowerStufe.bescheideneAnzahl:
		{
			wert = Randomizer.Next(0, 10);
			if (wert < 3)
			{
				followerAnforderung = 0;
			}
			else
			{
				followerAnforderung = Randomizer.Next(3, 6);
			}
			break;
		}
		case Enums.FollowerStufe.kleineGruppen:
		{
			wert = Randomizer.Next(0, 10);
			if (wert < 5)
			{
				followerAnforderung = 0;
			}
			else
			{
				followerAnforderung = Randomizer.Next(3, 5);
			}
			break;
		}
		case Enums.FollowerStufe.einPaarWenige:
		{
			wert = Randomizer.Next(0, 10);
			if (wert < 7)
			{
				followerAnforderung = 0;
			}
			else
			{
				followerAnforderung = Randomizer.Next(1, 3);
			}
			break;
		}
		case Enums.FollowerStufe.keineFollower:
			followerAnforderung = 0;
			break;
		}
		sponsorvertrag.setWert(VertragsWert.VertragsWertTyp.followerStufe, followerAnforderung);
		sponsorvertrag2.setWert(VertragsWert.VertragsWertTyp.followerStufe, followerAnforderung);
		sponsorvertrag.m_Sponsor = tempSponsor;
		sponsorvertrag2.m_Sponsor = tempSponsor;
		sponsorverhandlung.InitVerhandlung(sponsorvertrag, sponsorvertrag2);
		sponsorverhandlung.InitSpielerWerte(m_Nutzer.m_NutzerSpieler);
		m_Sponsorverhandlungen.Add(sponsorverhandlung);
	}

	/// <summary>
	/// anspruchshaltung -1 skips the CSV and uses the fixed ranges passed to Next (50 to 51, 50 to
	/// 51, 2 to 3); any other value reads that CSV row and adds + 1 to each maximum. Both contracts
	/// get the same drawn values, and the new negotiation replaces the old one.
	/// </summary>
	public void initEheverhandlung(int anspruchshaltung, string frauName)
	{
		int minUnterhalt = 50;
		int maxUnterhalt = 51;
		int minAusgleich = 50;
		int maxAusgleich = 51;
		int minUnterstuetzung = 2;
		int maxUnterstuetzung = 3;
		if (anspruchshaltung != -1)
		{
			VerlobtevertragCSVReader.readVerlobteCSV(anspruchshaltung);
			minUnterhalt = VerlobtevertragCSVReader.verlobteMinUnterhalt;
			maxUnterhalt = VerlobtevertragCSVReader.verlobteMaxUnterhalt + 1;
			minAusgleich = VerlobtevertragCSVReader.verlobteMinAusgleich;
			maxAusgleich = VerlobtevertragCSVReader.verlobteMaxAusgleich + 1;
			minUnterstuetzung = VerlobtevertragCSVReader.verlobteMinUnterstuetzung;
			maxUnterstuetzung = VerlobtevertragCSVReader.verlobteMaxUnterstuetzung + 1;
		}
		Eheverhandlung eheverhandlung = new Eheverhandlung();
		Ehevertrag ehevertrag = new Ehevertrag();
		Ehevertrag ehevertrag2 = new Ehevertrag();
		int wert = 0;
		wert = Randomizer.Next(minUnterhalt, maxUnterhalt);
		ehevertrag.setWert(VertragsWert.VertragsWertTyp.unterhaltMonat, wert);
		ehevertrag2.setWert(VertragsWert.VertragsWertTyp.unterhaltMonat, wert);
		wert = Randomizer.Next(minAusgleich, maxAusgleich);
		ehevertrag.setWert(VertragsWert.VertragsWertTyp.ausgleichRegelung, wert);
		ehevertrag2.setWert(VertragsWert.VertragsWertTyp.ausgleichRegelung, wert);
		wert = Randomizer.Next(minUnterstuetzung, maxUnterstuetzung);
		ehevertrag.setWert(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz, wert);
		ehevertrag2.setWert(VertragsWert.VertragsWertTyp.socialMediaUnterstuetz, wert);
		eheverhandlung.InitVerhandlung(ehevertrag, ehevertrag2);
		eheverhandlung.verlobteName = frauName;
		m_Eheverhandlung = eheverhandlung;
	}

	/// <summary>
	/// Called monthly. It books each valid sponsor's salary first, then shortens the term, so the
	/// final month is still paid before the contract leaves its slot and the expiry mail is sent. It books
	/// on Game.nutzer[currentPlayer - 1], not on m_Nutzer.
	/// </summary>
	public void SponsorlaufzeitVerkuerzen()
	{
		// The expiry mail gets the sponsor name and two empty strings.
		string[] anyInformationArray = new string[3];
		for (int i = 0; i < 5; i++)
		{
			if (m_Sponsorvertraege[i] != null && m_Sponsorvertraege[i].istGueltig())
			{
				Game.nutzer[Game.currentPlayer - 1].EinnahmenVerrechnen(m_Sponsorvertraege[i].getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme), Kalkulation.Kontobewegung.Sponsorengehalt, m_Sponsorvertraege[i].m_Sponsor.m_Name);
				if (m_Sponsorvertraege[i].SponsorlaufzeitVerkuerzen())
				{
					anyInformationArray[0] = m_Sponsorvertraege[i].m_Sponsor.m_Name;
					anyInformationArray[1] = "";
					anyInformationArray[2] = "";
					Game.nutzer[Game.currentPlayer - 1].m_Mailbox.receiveMail(4u, anyInformationArray);
					// The later contracts move up a slot, so the valid ones stay in slots 0 to count - 1,
					// where the folder and the tablet read them.
					Array.Copy(m_Sponsorvertraege, i + 1, m_Sponsorvertraege, i, 4 - i);
					// With i = 1, Array.Copy moves slots 2 to 4 into 1 to 3 (4 - i = 3 elements),
					// and the last slot is then cleared.
					m_Sponsorvertraege[4] = null;
					// Visits the same index again, which now holds the contract shifted in from
					// the next slot.
					i--;
				}
			}
		}
	}

	/// <summary>
	/// Scales each valid sponsor's monthly sum by neuprozent percent with integer division: 2000 at
	/// 90 gives 1800, and 999 at 50 gives 499.
	/// </summary>
	public void SponsorGehaelterAendern(int neuprozent)
	{
		for (int i = 0; i < 5; i++)
		{
			if (m_Sponsorvertraege[i] != null && m_Sponsorvertraege[i].istGueltig())
			{
				int neuesGehalt = m_Sponsorvertraege[i].getIntWertVonFeld(VertragsWert.VertragsWertTyp.monatlicheGSumme) * neuprozent / 100;
				m_Sponsorvertraege[i].setWert(VertragsWert.VertragsWertTyp.monatlicheGSumme, neuesGehalt);
			}
		}
	}

	/// <summary>
	/// Drops offers from clubs that Game reports as taken for the current or the next season.
	/// Matches are collected first and then removed from both maps.
	/// </summary>
	public void VertragsangebotePruefen()
	{
		List<Vereinsverhandlung> list = new List<Vereinsverhandlung>();
		foreach (Vereinsverhandlung value in m_Vereinsverhandlungen.Values)
		{
			Verein verein = value.getVerein();
			if (Game.CheckVergeben(verein) || Game.CheckFolgevertragVergeben(verein))
			{
				list.Add(value);
			}
		}
		foreach (Vereinsverhandlung tempVerhandlung in list)
		{
			Debug.Log("<color=green>Entfernt " + tempVerhandlung.getVertragsname() + "</color>");
			m_Vereinsverhandlungen.Remove(tempVerhandlung.getVertragsname());
			KeyValuePair<int, string> keyValuePair = m_VereinsverhandlungsReihenfolge.First((KeyValuePair<int, string> kvp) => kvp.Value == tempVerhandlung.getVertragsname());
			m_VereinsverhandlungsReihenfolge.Remove(keyValuePair.Key);
		}
	}

	/// <summary>
	/// Appointment levels 0 to 4 add 1 to 5; other levels add nothing. Sponsors at levels 0 and 3
	/// give 1 + 4 = 5.
	/// </summary>
	public uint getSponsorZeitaufwand()
	{
		uint result = 0u;
		for (int i = 0; i < 5; i++)
		{
			if (m_Sponsorvertraege[i] != null && m_Sponsorvertraege[i].istGueltig())
			{
				switch (m_Sponsorvertraege[i].getIntWertVonFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine))
				{
				case 0:
					result++;
					break;
				case 1:
					result += 2u;
					break;
				case 2:
					result += 3u;
					break;
				case 3:
					result += 4u;
					break;
				case 4:
					result += 5u;
					break;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Extends a staff contract only while its term is 3 or less, then recomputes the employee's
	/// remaining months from the new term. The contract for the chosen type must exist; the return
	/// value says whether the extension happened.
	/// </summary>
	public bool LaufzeitVerl(Buero_BeraterAngebote.WahlTyp Welcher)
	{
		switch (Welcher)
		{
		case Buero_BeraterAngebote.WahlTyp.Berater:
			if (m_Beratervertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) <= 3)
			{
				m_Beratervertrag.LaufzeitVerl();
				angestellte.m_Berater.m_RestLaufzeitMonate = (byte)(m_Beratervertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12);
				return true;
			}
			return false;
		case Buero_BeraterAngebote.WahlTyp.FitnessTrainer:
			if (m_FitnessTrainerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) <= 3)
			{
				m_FitnessTrainerVertrag.LaufzeitVerl();
				angestellte.m_FitnessTrainer.m_RestLaufzeitMonate = (byte)(m_FitnessTrainerVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12);
				return true;
			}
			return false;
		case Buero_BeraterAngebote.WahlTyp.PersonalCoach:
			if (m_PersonalCoachVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) <= 3)
			{
				m_PersonalCoachVertrag.LaufzeitVerl();
				angestellte.m_PersonalCoach.m_RestLaufzeitMonate = (byte)(m_PersonalCoachVertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12);
				return true;
			}
			return false;
		case Buero_BeraterAngebote.WahlTyp.Physio:
			if (m_Physiovertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) <= 3)
			{
				m_Physiovertrag.LaufzeitVerl();
				angestellte.m_Physio.m_RestLaufzeitMonate = (byte)(m_Physiovertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit) * 12);
				return true;
			}
			return false;
		default:
			return false;
		}
	}

	/// <summary>
	/// Club appointment level 0 costs 4 and level 1 costs 2; any other level, a null contract or an
	/// invalid one costs 0.
	/// </summary>
	public uint getVereinsZeitaufwand()
	{
		uint zeitaufwand = 0u;
		if (m_Vereinsvertrag != null && m_Vereinsvertrag.istGueltig())
		{
			switch (m_Vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.zeitFuerTermine))
			{
			case 0:
				zeitaufwand += 4u;
				break;
			case 1:
				zeitaufwand += 2u;
				break;
			}
		}
		return zeitaufwand;
	}

	/// <summary>
	/// Contracts are written before negotiations; Load reads them in the same order, and the two
	/// sides must agree byte for byte.
	/// </summary>
	public void Save(bool obAlles, int vers = 0)
	{
		SaveVertraege(obAlles, vers);
		SaveVerhandlungen(obAlles, vers);
	}

	private void SaveVertraege(bool obAlles, int vers = 0)
	{
		// The club contract is written without a presence byte, so it must be non-null; every
		// other contract is preceded by a byte that is true only for a non-null, valid contract.
		m_Vereinsvertrag.Save(obAlles, vers);
		if (m_NextSeasonVereinsvertrag != null)
		{
			if (m_NextSeasonVereinsvertrag.istGueltig())
			{
				LoadClass.SaveByte(Convert.ToByte(true));
				m_NextSeasonVereinsvertrag.Save(obAlles, vers);
			}
			else
			{
				LoadClass.SaveByte(Convert.ToByte(false));
			}
		}
		else
		{
			LoadClass.SaveByte(Convert.ToByte(false));
		}
		if (m_Ehevertrag != null)
		{
			if (m_Ehevertrag.istGueltig())
			{
				LoadClass.SaveByte(Convert.ToByte(true));
				m_Ehevertrag.Save(obAlles, vers);
			}
			else
			{
				LoadClass.SaveByte(Convert.ToByte(false));
			}
		}
		else
		{
			LoadClass.SaveByte(Convert.ToByte(false));
		}
		if (m_Beratervertrag != null)
		{
			if (m_Beratervertrag.istGueltig())
			{
				LoadClass.SaveByte(Convert.ToByte(true));
				m_Beratervertrag.Save(obAlles, vers);
			}
			else
			{
				LoadClass.SaveByte(Convert.ToByte(false));
			}
		}
		else
		{
			LoadClass.SaveByte(Convert.ToByte(false));
		}
		if (m_FitnessTrainerVertrag != null)
		{
			if (m_FitnessTrainerVertrag.istGueltig())
			{
				LoadClass.SaveByte(Convert.ToByte(true));
				m_FitnessTrainerVertrag.Save(obAlles, vers);
			}
			else
			{
				LoadClass.SaveByte(Convert.ToByte(false));
			}
		}
		else
		{
			LoadClass.SaveByte(Convert.ToByte(false));
		}
		if (m_Physiovertrag != null)
		{
			if (m_Physiovertrag.istGueltig())
			{
				LoadClass.SaveByte(Convert.ToByte(true));
				m_Physiovertrag.Save(obAlles, vers);
			}
			else
			{
				LoadClass.SaveByte(Convert.ToByte(false));
			}
		}
		else
		{
			LoadClass.SaveByte(Convert.ToByte(false));
		}
		if (m_PersonalCoachVertrag != null)
		{
			if (m_PersonalCoachVertrag.istGueltig())
			{
				LoadClass.SaveByte(Convert.ToByte(true));
				m_PersonalCoachVertrag.Save(obAlles, vers);
			}
			else
			{
				LoadClass.SaveByte(Convert.ToByte(false));
			}
		}
		else
		{
			LoadClass.SaveByte(Convert.ToByte(false));
		}
		// All five slots are written, each with its own presence byte, so Load can read exactly
		// five.
		for (int i = 0; i < 5; i++)
		{
			if (m_Sponsorvertraege[i] != null)
			{
				if (m_Sponsorvertraege[i].istGueltig())
				{
					LoadClass.SaveByte(Convert.ToByte(true));
					m_Sponsorvertraege[i].Save(obAlles, vers);
				}
				else
				{
					LoadClass.SaveByte(Convert.ToByte(false));
				}
			}
			else
			{
				LoadClass.SaveByte(Convert.ToByte(false));
			}
		}
	}

	/// <summary>
	/// LoadVerhandlungen reads in this same order; changing one requires changing the other.
	/// </summary>
	private void SaveVerhandlungen(bool obAlles, int vers = 0)
	{
		SaveBeraterVerhandlungen(obAlles, vers);
		SaveFitnesstrainerVerhandlungen(obAlles, vers);
		SavePhysioVerhandlungen(obAlles, vers);
		SavePersonalcoachVerhandlungen(obAlles, vers);
		SaveSponsorVerhandlungen(obAlles, vers);
		SaveEheVerhandlung(obAlles, vers);
		SaveVereinsVerhandlungen(obAlles, vers);
		SaveLeihangebote(obAlles, vers);
	}

	private void SaveBeraterVerhandlungen(bool obAlles, int vers = 0)
	{
		byte anzahl = 0;
		anzahl = LoadClass.SaveByteAnzahl(m_Beraterverhandlungen.Count);
		// The loop runs to the count SaveByteAnzahl returns, so the number of entries written
		// matches the count stored before them.
		for (int i = 0; i < anzahl; i++)
		{
			m_Beraterverhandlungen[i].Save(obAlles, vers);
		}
	}

	private void SaveFitnesstrainerVerhandlungen(bool obAlles, int vers = 0)
	{
		byte anzahl = 0;
		anzahl = LoadClass.SaveByteAnzahl(m_FitnessTrainerAngebote.Count);
		for (int i = 0; i < anzahl; i++)
		{
			m_FitnessTrainerAngebote[i].Save(obAlles, vers);
		}
	}

	private void SavePhysioVerhandlungen(bool obAlles, int vers = 0)
	{
		byte anzahl = 0;
		anzahl = LoadClass.SaveByteAnzahl(m_PhysioAngebote.Count);
		for (int i = 0; i < anzahl; i++)
		{
			m_PhysioAngebote[i].Save(obAlles, vers);
		}
	}

	private void SavePersonalcoachVerhandlungen(bool obAlles, int vers = 0)
	{
		byte anzahl = 0;
		anzahl = LoadClass.SaveByteAnzahl(m_PersonalCoachAngebote.Count);
		for (int i = 0; i < anzahl; i++)
		{
			m_PersonalCoachAngebote[i].Save(obAlles, vers);
		}
	}

	private void SaveSponsorVerhandlungen(bool obAlles, int vers = 0)
	{
		byte anzahl = 0;
		anzahl = LoadClass.SaveByteAnzahl(m_Sponsorverhandlungen.Count);
		for (int i = 0; i < anzahl; i++)
		{
			m_Sponsorverhandlungen[i].Save(obAlles, vers);
		}
	}

	private void SaveEheVerhandlung(bool obAlles, int vers = 0)
	{
		if (m_Eheverhandlung != null)
		{
			LoadClass.SaveByte(Convert.ToByte(true));
			m_Eheverhandlung.Save(obAlles, vers);
		}
		else
		{
			LoadClass.SaveByte(Convert.ToByte(true));
		}
	}

	private void SaveVereinsVerhandlungen(bool obAlles, int vers = 0)
	{
		byte anzahl = 0;
		anzahl = LoadClass.SaveByteAnzahl(m_Vereinsverhandlungen.Count);
		for (int i = 0; i < anzahl; i++)
		{
			// ElementAt walks the dictionary's enumeration; Load rebuilds the order map from this
			// sequence with fresh keys 0, 1, 2 and so on.
			m_Vereinsverhandlungen.ElementAt(i).Value.Save(obAlles, vers);
		}
	}

	private void SaveLeihangebote(bool obAlles, int vers = 0)
	{
		LoadClass.SaveByteAnzahl(m_Leihangebote.Count);
		foreach (KeyValuePair<string, Leihangebot> eintrag in m_Leihangebote)
		{
			eintrag.Value.Save(obAlles, vers);
		}
	}

	/// <summary>
	/// Reads what Save wrote, in the same order; SetTexte runs only after both parts have been
	/// yielded.
	/// </summary>
	public IEnumerator Load(bool obAlles, int vers = 0)
	{
		yield return LoadVertraege(obAlles, vers);
		yield return LoadVerhandlungen(obAlles, vers);
		Buero_BeraterAngebote.GetInstance().SetTexte();
		yield return true;
	}

	private IEnumerator LoadVertraege(bool obAlles, int vers = 0)
	{
		// A new club contract is always read, matching the unconditional write in SaveVertraege.
		m_Vereinsvertrag = new Vereinsvertrag();
		m_Vereinsvertrag.Load(obAlles, vers);
		// A false byte leaves the existing field as it was; only a true byte replaces it with the
		// loaded contract.
		if (Convert.ToBoolean(LoadClass.LadeByte("nextSeason")))
		{
			m_NextSeasonVereinsvertrag = new Vereinsvertrag();
			m_NextSeasonVereinsvertrag.Load(obAlles, vers);
		}
		if (Convert.ToBoolean(LoadClass.LadeByte("hatEhevertrag")))
		{
			m_Ehevertrag = new Ehevertrag();
			m_Ehevertrag.Load(obAlles, vers);
		}
		if (Convert.ToBoolean(LoadClass.LadeByte("hatBeratervertrag")))
		{
			m_Beratervertrag = new Beratervertrag();
			m_Beratervertrag.Load(obAlles, vers);
			// The loaded staff member is put into Angestellte, as setVertrag does; the remaining
			// months are not recomputed here.
			if (m_Beratervertrag.m_Berater != null)
			{
				angestellte.m_Berater = m_Beratervertrag.m_Berater;
			}
		}
		if (Convert.ToBoolean(LoadClass.LadeByte("hatFitnestrainervertrag")))
		{
			m_FitnessTrainerVertrag = new FitnessTrainervertrag();
			m_FitnessTrainerVertrag.Load(obAlles, vers);
			if (m_FitnessTrainerVertrag.m_Trainer != null)
			{
				angestellte.m_FitnessTrainer = m_FitnessTrainerVertrag.m_Trainer;
			}
		}
		if (Convert.ToBoolean(LoadClass.LadeByte("hatPhysiovertrag")))
		{
			m_Physiovertrag = new Physiovertrag();
			m_Physiovertrag.Load(obAlles, vers);
			if (m_Physiovertrag.m_Physio != null)
			{
				angestellte.m_Physio = m_Physiovertrag.m_Physio;
			}
		}
		if (Convert.ToBoolean(LoadClass.LadeByte("hatPersonalCoachvertrag")))
		{
			m_PersonalCoachVertrag = new PersonalCoachvertrag();
			m_PersonalCoachVertrag.Load(obAlles, vers);
			if (m_PersonalCoachVertrag.m_PersonalCoach != null)
			{
				angestellte.m_PersonalCoach = m_PersonalCoachVertrag.m_PersonalCoach;
			}
		}
		for (int i = 0; i < 5; i++)
		{
			// Every slot receives a new Sponsorvertrag, loaded only when its byte is true, so
			// after loading the slots are non-null and istGueltig decides whether each one counts.
			bool vorhanden = Convert.ToBoolean(LoadClass.LadeByte("hatSponsorvertrag"));
			m_Sponsorvertraege[i] = new Sponsorvertrag();
			if (vorhanden)
			{
				m_Sponsorvertraege[i].Load(obAlles, vers);
			}
		}
		yield return true;
	}

	private IEnumerator LoadVerhandlungen(bool obAlles, int vers = 0)
	{
		yield return LoadBeraterVerhandlungen(obAlles, vers);
		yield return LoadFitnesstrainerVerhandlungen(obAlles, vers);
		yield return LoadPhysioVerhandlungen(obAlles, vers);
		yield return LoadPersonalcoachVerhandlungen(obAlles, vers);
		yield return LoadSponsorVerhandlungen(obAlles, vers);
		yield return LoadEheVerhandlung(obAlles, vers);
		yield return LoadVereinsVerhandlungen(obAlles, vers);
		yield return LoadLeiheAngebote(obAlles, vers);
	}

	private IEnumerator LoadBeraterVerhandlungen(bool obAlles, int vers = 0)
	{
		byte zeile_anzahl = LoadClass.LadeByte("m_Beraterverhandlungen.Count");
		m_Beraterverhandlungen.Clear();
		// Each negotiation is added to the list before its Load is yielded, so it is indexed as
		// the list fills.
		Beraterverhandlung tempBeraterhandlung = new Beraterverhandlung();
		for (int i = 0; i < zeile_anzahl; i++)
		{
			tempBeraterhandlung = new Beraterverhandlung();
			m_Beraterverhandlungen.Add(tempBeraterhandlung);
			yield return m_Beraterverhandlungen[i].Load(obAlles, vers);
		}
		yield return true;
	}

	private IEnumerator LoadFitnesstrainerVerhandlungen(bool obAlles, int vers = 0)
	{
		byte zeile_anzahl = LoadClass.LadeByte("m_FitnessTrainerAngebote.Count");
		m_FitnessTrainerAngebote.Clear();
		for (int i = 0; i < zeile_anzahl; i++)
		{
			FitnessTrainervertrag tempVertrag = new FitnessTrainervertrag();
			tempVertrag.Load(obAlles, vers);
			m_FitnessTrainerAngebote.Add(tempVertrag);
		}
		yield return true;
	}
    
	private IEnumerator LoadPhysioVerhandlungen(bool obAlles, int vers = 0)
	{
		byte zeile_anzahl = LoadClass.LadeByte("m_PhysioAngebote.Count");
		m_PhysioAngebote.Clear();
		for (int i = 0; i < zeile_anzahl; i++)
		{
			Physiovertrag physiovertrag = new Physiovertrag();
			physiovertrag.Load(obAlles, vers);
			m_PhysioAngebote.Add(physiovertrag);
		}
		yield return true;
	}

	private IEnumerator LoadPersonalcoachVerhandlungen(bool obAlles, int vers = 0)
	{
		byte zeile_anzahl = LoadClass.LadeByte("m_PersonalCoachAngebote.Count");
		m_PersonalCoachAngebote.Clear();
		for (int i = 0; i < zeile_anzahl; i++)
		{
			PersonalCoachvertrag tempVertrag = new PersonalCoachvertrag();
			tempVertrag.Load(obAlles, vers);
			m_PersonalCoachAngebote.Add(tempVertrag);
		}
		yield return true;
	}

	private IEnumerator LoadSponsorVerhandlungen(bool obAlles, int vers = 0)
	{
		byte zeile_anzahl = LoadClass.LadeByte("m_Sponsorverhandlungen.Count");
		m_Sponsorverhandlungen.Clear();
		for (int i = 0; i < zeile_anzahl; i++)
		{
			Sponsorverhandlung tempSponsorhandlung = new Sponsorverhandlung();
			yield return tempSponsorhandlung.Load(obAlles, vers);
			m_Sponsorverhandlungen.Add(tempSponsorhandlung);
		}
		yield return true;
	}

	private IEnumerator LoadEheVerhandlung(bool obAlles, int vers = 0)
	{
		// The presence byte is read and its value discarded; the data loads into the negotiation
		// the constructor created.
		LoadClass.LadeByte("eheverhandlung");
		yield return m_Eheverhandlung.Load(obAlles, vers);
		yield return true;
	}

	private IEnumerator LoadVereinsVerhandlungen(bool obAlles, int vers = 0)
	{
		byte zeile_anzahl = LoadClass.LadeByte("m_Vereinsverhandlungen.Count");
		// Resetting also restarts the counter, so loaded offers get keys 0, 1, 2 in file order and
		// the last one kept becomes latestVereinsverhandlung.
		vereinsAngeboteZuruecksetzen();
		for (int i = 0; i < zeile_anzahl; i++)
		{
			Vereinsverhandlung tempVereinsverhandlung = new Vereinsverhandlung();
			yield return tempVereinsverhandlung.Load(obAlles, vers);
			// An offer whose club could not be resolved has still been read from the stream,
			// keeping the position right, but it is not added to the maps.
			if (tempVereinsverhandlung.getVerein() != null)
			{
				m_Vereinsverhandlungen.Add(tempVereinsverhandlung.getVertragsname(), tempVereinsverhandlung);
				m_VereinsverhandlungsReihenfolge.Add(vereinsVerhandlungsCounter, tempVereinsverhandlung.getVertragsname());
				latestVereinsverhandlung = tempVereinsverhandlung.getVertragsname();
				vereinsVerhandlungsCounter++;
			}
			else
			{
				Debug.Log("<color=red>Fehler beim laden, kein passender Verein gefunden - vermutlich leerer Verein / Validate der Liga entfernt ihn vor dem speichern</color>");
			}
		}
		yield return true;
	}

	private IEnumerator LoadLeiheAngebote(bool obAlles, int vers = 0)
	{
		byte zeile_anzahl = LoadClass.LadeByte("m_Leihangebote.Count");
		// Same rebuild as for club offers: keys restart at 0 and the last loaded offer becomes
		// latestLeihangebot.
		leihAngeboteZuruecksetzen();
		for (int i = 0; i < zeile_anzahl; i++)
		{
			Leihangebot tempLeihangebot = new Leihangebot();
			yield return tempLeihangebot.Load(obAlles, vers);
			if (tempLeihangebot.getVerein() != null)
			{
				// Loan offers are keyed by getVerein().m_Name here.
				m_Leihangebote.Add(tempLeihangebot.getVerein().m_Name, tempLeihangebot);
				m_LeihangebotReihenfolge.Add(leihAngeboteCounter, tempLeihangebot.getVerein().m_Name);
				latestLeihangebot = tempLeihangebot.getVerein().m_Name;
				leihAngeboteCounter++;
			}
			else
			{
				Debug.Log("<color=red>Fehler beim laden, kein passender Verein gefunden - vermutlich leerer Verein / Validate der Liga entfernt ihn vor dem speichern</color>");
			}
		}
	}
}
