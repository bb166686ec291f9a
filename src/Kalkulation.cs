/*
 * Keeps a player's season totals of income and expenses in fixed slot arrays, together with a
 * running account statement, twelve monthly balances and a table of year-end balances.
 * EinnahmenVerrechnen and AusgabenVerrechnen each map a Kontobewegung type to a category, add one
 * signed statement entry dated with the world calendar's current day, add the amount to that
 * category's slot and then refresh the statement's balance from the user's account. getEinnahmen
 * and getAusgaben read one slot back, while GetKassenstand, GetEinnahmen and GetAusgaben sum all
 * slots. Saisonstart zeroes only the slot arrays. Save and Load must write and read every field in
 * the same fixed order.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable()]
public class Kalkulation
{
	/// <summary>
	/// Owner of this calculation; its m_Konto value is what the statement's balance is refreshed
	/// from after every booking.
	/// </summary>
	private Nutzer m_Nutzer;
	/// <summary>
	/// Statement of individual movements; created once in the constructor and replaced only through
	/// Load filling it from saved data.
	/// </summary>
	private Kontoauszug m_Kontoauszug;

	/* Definition der Ausgabeposten */
	public enum Ausgaben {
		/// <summary>
		/// The enum position is not the array index: the slot is chosen by the switch in
		/// AusgabenVerrechnen, where only slots 0 to 11 are used and some categories share or lack
		/// a slot.
		/// </summary>
		Beraterkosten,
		Aktienkaeufe,
		Casinoeinverluste,
		Lebenshaltung,
		Eigentumskaeufe,
		Immobilienkaeufe,
		SocialMedia,
		Kreditrueckzahlung,
		Zinsaufwand,
		Geldanlage,
		Versicherungsbeitrag,
		Oeffentlichkeit,
		ausgleichsZahlung,
		nebenkosten,
		ailtonRat,
		personalKosten,
		mietausgaben
	};

	/// <summary>
	/// Twenty slots, more than the enum has members; Save and Load always move all twenty values.
	/// </summary>
	public uint[] m_Ausgaben = new uint[20];

	/* Definition der Einnahmeposten */
	public enum Einnahmen {
		/// <summary>
		/// As with expenses, the slot comes from the switch in EinnahmenVerrechnen; only slots 0 to
		/// 10 are filled.
		/// </summary>
		Vereinsgehalt,
		Vereinspraemie,
		Sponsorengehalt,
		Sponsorenpraemie,
		Aktienverkaeufe,
		Casiongewinne,
		Eigentumsverkaeufe,
		Immobilienverkaeufe,
		Privat,
		Kreditaufnahme,
		Zinsertrag,
		Anlagenauszahlung,
		Versicherungsleistung,
		Gewinnausschuettung,
		mieteinnahmen,
	};
	/// <summary>
	/// Twenty slots like m_Ausgaben, so Save and Load move twenty income values.
	/// </summary>
	public uint[] m_Einnahmen = new uint[20];

	/* Definition der Kontobewegungstypen */
	public enum Kontobewegung {
		/// <summary>
		/// Shared by both booking methods and the statement entries; because entries are saved as
		/// the integer position of this enum, reordering or inserting members changes what saved
		/// entries mean.
		/// </summary>
		Vereinsgehalt,
		Vereinshandgeld,
		vereinsPunktPraem,
		vereinsSpielPraem,
		vereinsTorPraem,
		vereinsKontPokPraem,
		vereinsAufstiegPraem,
		vereinsPokalsiegPraem,
		vereinsSonstTitelPraem,
		Sponsorengehalt,
		Sponsorenpraemie,
		Aktienverkaeufe,
		Casiongewinne,
		Eigentumsverkaeufe,
		Immobilienverkaeufe,
		fitnessTrainerGehalt,
		beraterGehalt,
		personalCoachGehalt,
		physioGehalt,
		beraterkuendigung,
		mietkosten,
		unterhalt,
		urlaubsbuchung,
		urlaubsstornierung,
		nebenkosten,
		mieteinnahmen,
		Aktienkaeufe,
		Casinoeinverluste,
		Lebenshaltung,
		Eigentumskaeufe,
		Immobilienkaeufe,
		SocialMedia,
		Kreditaufnahme,
		Kreditrueckzahlung,
		Zinsaufwand,
		Guthabenzinsen,
		Gewinnausschuettung,
		Geldanlage,
		Anlagenauszahlung,
		Versicherungsbeitrag,
		Versicherungsleistung,
		Saldo,
		aktuellerKontostand,
		spende,
		charity,
		patenschaft,
		fanarbeit,
		sponsoring,
		ausgleichsZahlung,
		AiltonRatschlag,
		keine
	};

	/// <summary>
	/// One closing balance per month, indexed 0 to 11; any other index throws
	/// IndexOutOfRangeException.
	/// </summary>
	private long[] monatsAbschluesse = new long[12];
	// jahreswert, kontostand
	private Dictionary<uint, long> jahresAbschluesse = new Dictionary<uint, long>();

	/// <summary>
	/// Starts true and is cleared by the first call to Grundeinstellungen.
	/// </summary>
	public bool m_Saisonbeginn = true;

	/// <summary>
	/// The loops re-zero slots that a new array already holds as zero, then a fresh empty statement
	/// is created.
	/// </summary>
	public Kalkulation(Nutzer n)
	{
		for (int i = 0; i < (int)m_Einnahmen.Length; ++i)
			m_Einnahmen [i] = 0;

		for (int i = 0; i < (int)m_Ausgaben.Length; ++i)
			m_Ausgaben [i] = 0;

		m_Kontoauszug = new Kontoauszug();
		m_Nutzer = n;
	}

	/// <summary>
	/// Stores the balance for month welcher and, unless bewegungFesthalten is false, also adds a
	/// Saldo entry carrying that balance and monatsString to the statement.
	/// </summary>
	public void setMonatsabschluss (int welcher, long kontostand, string monatsString, bool bewegungFesthalten = true)
    {
        monatsAbschluesse[welcher] = kontostand;
        if (bewegungFesthalten)
        {
            m_Kontoauszug.addKontobewegung(Main.instance.GetSpielewelt().weltKalender.m_aktTag, Kalkulation.Kontobewegung.Saldo, kontostand, monatsString);
        }
        // The statement balance is refreshed from the account in both cases, even when no Saldo
        // entry was added.
        m_Kontoauszug.updateKontostand(Main.instance.GetSpielewelt().weltKalender.m_aktTag, m_Nutzer.m_Konto);
    }
	/// <summary>
	/// Returns whatever was last stored for that month, or 0 if nothing was stored since
	/// construction or Load.
	/// </summary>
	public long getMonatsabschluss (int welcher)
    {
        return (monatsAbschluesse[welcher]);
    }

	public void JahresAbschluss (uint welches, long kontostand)
    {
        Debug.Log("Endkontostand "+ welches + ": " + kontostand + " €");
        // Dictionary.Add throws ArgumentException if the same year is closed twice.
        jahresAbschluesse.Add(welches, kontostand);
    }

	/// <summary>
	/// Books one income: statement entry with a positive amount first, then the category slot, then
	/// the balance refresh.
	/// </summary>
	public void EinnahmenVerrechnen(uint einnahmen, Kalkulation.Kontobewegung kontobewegungsTyp, string zusatzString = "")
    {
        // This start value is what remains if the type is not matched below, so an unmatched type
        // is still added to slot 0.
        Kalkulation.Einnahmen zuordnung = Kalkulation.Einnahmen.Vereinsgehalt;

        switch (kontobewegungsTyp)
        {
            case Kalkulation.Kontobewegung.Vereinshandgeld:
            case Kalkulation.Kontobewegung.Vereinsgehalt:
                zuordnung = Kalkulation.Einnahmen.Vereinsgehalt;
                break;

            case Kalkulation.Kontobewegung.vereinsPunktPraem:
            case Kalkulation.Kontobewegung.vereinsSpielPraem:
            case Kalkulation.Kontobewegung.vereinsTorPraem:
            case Kalkulation.Kontobewegung.vereinsKontPokPraem:
            case Kalkulation.Kontobewegung.vereinsAufstiegPraem:
            case Kalkulation.Kontobewegung.vereinsPokalsiegPraem:
            case Kalkulation.Kontobewegung.vereinsSonstTitelPraem:
                zuordnung = Kalkulation.Einnahmen.Vereinspraemie;
                break;

            case Kalkulation.Kontobewegung.Sponsorengehalt:
                zuordnung = Kalkulation.Einnahmen.Sponsorengehalt;
                break;

            case Kalkulation.Kontobewegung.Sponsorenpraemie:
                zuordnung = Kalkulation.Einnahmen.Sponsorenpraemie;
                break;

            case Kalkulation.Kontobewegung.Aktienverkaeufe:
                zuordnung = Kalkulation.Einnahmen.Aktienverkaeufe;
                break;

            case Kalkulation.Kontobewegung.Casiongewinne:
                zuordnung = Kalkulation.Einnahmen.Casiongewinne;
                break;

            case Kalkulation.Kontobewegung.urlaubsstornierung:
                zuordnung = Kalkulation.Einnahmen.Privat;
                break;

            case Kalkulation.Kontobewegung.mieteinnahmen:
                zuordnung = Kalkulation.Einnahmen.mieteinnahmen;
                break;

            case Kalkulation.Kontobewegung.Eigentumsverkaeufe:
                zuordnung = Kalkulation.Einnahmen.Eigentumsverkaeufe;
                break;

            case Kalkulation.Kontobewegung.Immobilienverkaeufe:
                zuordnung = Kalkulation.Einnahmen.Immobilienverkaeufe;
                break;

            case Kalkulation.Kontobewegung.Kreditaufnahme:
                zuordnung = Kalkulation.Einnahmen.Kreditaufnahme;
                break;

            case Kalkulation.Kontobewegung.Guthabenzinsen:
                zuordnung = Kalkulation.Einnahmen.Zinsertrag;
                break;

            case Kalkulation.Kontobewegung.Gewinnausschuettung:
                zuordnung = Kalkulation.Einnahmen.Gewinnausschuettung;
                break;

            case Kalkulation.Kontobewegung.Anlagenauszahlung:
                zuordnung = Kalkulation.Einnahmen.Anlagenauszahlung;
                break;

            case Kalkulation.Kontobewegung.Versicherungsleistung:
                zuordnung = Kalkulation.Einnahmen.Versicherungsleistung;
                break;

            // Expense-only types such as mietkosten land here; they are logged, still written to
            // the statement and still counted in slot 0.
            default:
                Debug.Log("<color=orange>Ungueltiger Typ fuer diese Kontobewegung vorgegeben, "+ kontobewegungsTyp+" nicht zuzuordnen</color>");
                break;
        }

        // The statement takes a signed amount, so the unsigned input is converted before being
        // recorded.
        int betrag = (int)einnahmen;
        m_Kontoauszug.addKontobewegung(Main.instance.GetSpielewelt().weltKalender.m_aktTag, kontobewegungsTyp, betrag, zusatzString);
        // Maps the category to its slot; Kreditaufnahme and Anlagenauszahlung have no case here,
        // so such bookings appear in the statement but in no slot.
        switch(zuordnung)
        {
            case Kalkulation.Einnahmen.Vereinsgehalt:
                m_Einnahmen[0] += einnahmen;
                break;
            case Kalkulation.Einnahmen.Vereinspraemie:
                m_Einnahmen[1] += einnahmen;
                break;
            case Kalkulation.Einnahmen.Sponsorengehalt:
                m_Einnahmen[2] += einnahmen;
                break;
            case Kalkulation.Einnahmen.Sponsorenpraemie:
                m_Einnahmen[3] += einnahmen;
                break;
            case Kalkulation.Einnahmen.Aktienverkaeufe:
                m_Einnahmen[4] +=einnahmen;
                break;
            case Kalkulation.Einnahmen.Casiongewinne:
                m_Einnahmen[5] += einnahmen;
                break;
            case Kalkulation.Einnahmen.Eigentumsverkaeufe:
                m_Einnahmen[6] += einnahmen;
                break;
            case Kalkulation.Einnahmen.Immobilienverkaeufe:
                m_Einnahmen[7] += einnahmen;
                break;
            // Privat and Versicherungsleistung share slot 8; for example 300 from a cancelled
            // holiday and 200 of insurance payout leave slot 8 at 500.
            case Kalkulation.Einnahmen.Privat:
            case Kalkulation.Einnahmen.Versicherungsleistung:
                m_Einnahmen[8] += einnahmen;
                break;
            // Interest from credit balances and profit distributions are pooled in slot 9.
            case Kalkulation.Einnahmen.Gewinnausschuettung:
            case Kalkulation.Einnahmen.Zinsertrag:
                m_Einnahmen[9] += einnahmen;
                break;
            case Kalkulation.Einnahmen.mieteinnahmen:
                m_Einnahmen[10] += einnahmen;
                break;
        }
        
		// Runs after the slot update, so the statement reflects the account value at the time of
		// this booking.
		m_Kontoauszug.updateKontostand(Main.instance.GetSpielewelt().weltKalender.m_aktTag, m_Nutzer.m_Konto);
	}

	/// <summary>
	/// Books one expense the same way as EinnahmenVerrechnen, but the statement entry carries the
	/// negated amount.
	/// </summary>
	public void AusgabenVerrechnen(uint ausgaben, Kalkulation.Kontobewegung kontobewegungsTyp, string zusatzString = "") {
		// Unmatched types keep this start value and are therefore added to slot 0 together with
		// advisor costs.
		Kalkulation.Ausgaben zuordnung = Kalkulation.Ausgaben.Beraterkosten;

		switch (kontobewegungsTyp) {

            // Maintenance, holiday bookings, utility costs, living costs and compensation payments
            // are all counted as living costs.
            case Kalkulation.Kontobewegung.unterhalt:
            case Kalkulation.Kontobewegung.urlaubsbuchung:
            case Kalkulation.Kontobewegung.nebenkosten:
            case Kalkulation.Kontobewegung.Lebenshaltung:
            case Kalkulation.Kontobewegung.ausgleichsZahlung:
                    zuordnung = Kalkulation.Ausgaben.Lebenshaltung;
                    break;
            case Kalkulation.Kontobewegung.mietkosten:
                zuordnung = Kalkulation.Ausgaben.mietausgaben;
                break;
            case Kalkulation.Kontobewegung.fitnessTrainerGehalt:
            case Kalkulation.Kontobewegung.personalCoachGehalt:
            case Kalkulation.Kontobewegung.physioGehalt:
            case Kalkulation.Kontobewegung.beraterkuendigung:
                zuordnung = Kalkulation.Ausgaben.personalKosten;
                break;

            case Kalkulation.Kontobewegung.beraterGehalt:
                zuordnung = Kalkulation.Ausgaben.Beraterkosten;
                break;

            case Kalkulation.Kontobewegung.AiltonRatschlag:
                zuordnung = Kalkulation.Ausgaben.ailtonRat;
                break;

            case Kalkulation.Kontobewegung.Aktienkaeufe:
                zuordnung = Kalkulation.Ausgaben.Aktienkaeufe;
                break;

            case Kalkulation.Kontobewegung.Casinoeinverluste:
                zuordnung = Kalkulation.Ausgaben.Casinoeinverluste;
                break;

            case Kalkulation.Kontobewegung.Eigentumskaeufe:
                zuordnung = Kalkulation.Ausgaben.Eigentumskaeufe;
                break;

            case Kalkulation.Kontobewegung.Immobilienkaeufe:
                zuordnung = Kalkulation.Ausgaben.Immobilienkaeufe;
                break;

            case Kalkulation.Kontobewegung.SocialMedia:
                zuordnung = Kalkulation.Ausgaben.SocialMedia;
                break;

            case Kalkulation.Kontobewegung.Kreditrueckzahlung:
                zuordnung = Kalkulation.Ausgaben.Kreditrueckzahlung;
                break;

            case Kalkulation.Kontobewegung.Zinsaufwand:
                zuordnung = Kalkulation.Ausgaben.Zinsaufwand;
                break;

            case Kalkulation.Kontobewegung.Versicherungsbeitrag:
                zuordnung = Kalkulation.Ausgaben.Versicherungsbeitrag;
                break;

            case Kalkulation.Kontobewegung.Geldanlage:
                zuordnung = Kalkulation.Ausgaben.Geldanlage;
                break;

            case Kalkulation.Kontobewegung.spende:
            case Kalkulation.Kontobewegung.charity:
            case Kalkulation.Kontobewegung.patenschaft:
            case Kalkulation.Kontobewegung.fanarbeit:
            case Kalkulation.Kontobewegung.sponsoring:
                zuordnung = Kalkulation.Ausgaben.Oeffentlichkeit;
                break;

            // Income types arriving here are logged but still booked into slot 0 and into the
            // statement as negative amounts.
            default:
                Debug.Log("<color=orange>Ungueltiger Typ fuer diese Kontobewegung vorgegeben, " + kontobewegungsTyp + " nicht zuzuordnen</color>");
                break;
        }

        int betrag = (int)ausgaben;
            
        // For example an expense of 1200 is stored in the statement as -1200.
        m_Kontoauszug.addKontobewegung(Main.instance.GetSpielewelt().weltKalender.m_aktTag, kontobewegungsTyp, -betrag, zusatzString);
        // Kreditrueckzahlung and Geldanlage have no case here, so they reach the statement only;
        // the enum members ausgleichsZahlung and nebenkosten are never chosen above.
        switch (zuordnung)
        {
            case Kalkulation.Ausgaben.Beraterkosten:
                m_Ausgaben[0] += ausgaben;
                break;
            case Kalkulation.Ausgaben.Aktienkaeufe:
                m_Ausgaben[1] += ausgaben;
                break;
            case Kalkulation.Ausgaben.Casinoeinverluste:
                m_Ausgaben[2] += ausgaben;
                break;
            // Insurance contributions are added to the living-cost slot, so slot 3 holds both.
            case Kalkulation.Ausgaben.Lebenshaltung:
            case Kalkulation.Ausgaben.Versicherungsbeitrag:
                m_Ausgaben[3] += ausgaben;
                break;
            case Kalkulation.Ausgaben.Eigentumskaeufe:
                m_Ausgaben[4] += ausgaben;
                break;
            case Kalkulation.Ausgaben.Immobilienkaeufe:
                m_Ausgaben[5] += ausgaben;
                break;
            case Kalkulation.Ausgaben.SocialMedia:
                m_Ausgaben[6] += ausgaben;
                break;
            case Kalkulation.Ausgaben.Zinsaufwand:
                m_Ausgaben[7] += ausgaben;
                break;
            case Kalkulation.Ausgaben.Oeffentlichkeit:
                m_Ausgaben[8] += ausgaben;
                break;
            case Kalkulation.Ausgaben.ailtonRat:
                m_Ausgaben[9] += ausgaben;
                break;
            case Kalkulation.Ausgaben.personalKosten:
                m_Ausgaben[10] += ausgaben;
                break;
            case Kalkulation.Ausgaben.mietausgaben:
                m_Ausgaben[11] += ausgaben;
                break;
        }

		m_Kontoauszug.updateKontostand(Main.instance.GetSpielewelt().weltKalender.m_aktTag, m_Nutzer.m_Konto);
	}

	/// <summary>
	/// Reads one income slot by category; categories without a case, including
	/// Versicherungsleistung, Kreditaufnahme and Anlagenauszahlung, return 0.
	/// </summary>
	public uint getEinnahmen (Kalkulation.Einnahmen einnahmenTyp)
    {
        uint tmp = 0;

        switch (einnahmenTyp)
        {
            case Kalkulation.Einnahmen.Vereinsgehalt:
                tmp = m_Einnahmen[0];
                break;
            case Kalkulation.Einnahmen.Vereinspraemie:
                tmp = m_Einnahmen[1];
                break;
            case Kalkulation.Einnahmen.Sponsorengehalt:
                tmp = m_Einnahmen[2];
                break;
            case Kalkulation.Einnahmen.Sponsorenpraemie:
                tmp = m_Einnahmen[3];
                break;
            case Kalkulation.Einnahmen.Aktienverkaeufe:
                tmp = m_Einnahmen[4];
                break;
            case Kalkulation.Einnahmen.Casiongewinne:
                tmp = m_Einnahmen[5];
                break;
            case Kalkulation.Einnahmen.Eigentumsverkaeufe:
                tmp = m_Einnahmen[6];
                break;
            case Kalkulation.Einnahmen.Immobilienverkaeufe:
                tmp = m_Einnahmen[7];
                break;
            // Returns the pooled slot 8, so the result includes insurance payouts as well.
            case Kalkulation.Einnahmen.Privat:
                tmp = m_Einnahmen[8];
                break;
            // Both categories return the same pooled slot 9 total.
            case Kalkulation.Einnahmen.Gewinnausschuettung:
            case Kalkulation.Einnahmen.Zinsertrag:
                tmp = m_Einnahmen[9];
                break;
            case Kalkulation.Einnahmen.mieteinnahmen:
                tmp = m_Einnahmen[10];
                break;
        }

        return (tmp);
    }

	/// <summary>
	/// Reads one expense slot by category; Versicherungsbeitrag, Kreditrueckzahlung, Geldanlage,
	/// ausgleichsZahlung and nebenkosten have no case and return 0.
	/// </summary>
	public uint getAusgaben (Kalkulation.Ausgaben ausgabenTyp)
    {
        uint tmp = 0;

        switch (ausgabenTyp)
        {
            case Kalkulation.Ausgaben.Beraterkosten:
                tmp = m_Ausgaben[0];
                break;
            case Kalkulation.Ausgaben.Aktienkaeufe:
                tmp = m_Ausgaben[1];
                break;
            case Kalkulation.Ausgaben.Casinoeinverluste:
                tmp = m_Ausgaben[2];
                break;
            // Slot 3 also contains insurance contributions, so this is their combined total.
            case Kalkulation.Ausgaben.Lebenshaltung:
                tmp = m_Ausgaben[3];
                break;
            case Kalkulation.Ausgaben.Eigentumskaeufe:
                tmp = m_Ausgaben[4];
                break;
            case Kalkulation.Ausgaben.Immobilienkaeufe:
                tmp = m_Ausgaben[5];
                break;
            case Kalkulation.Ausgaben.SocialMedia:
                tmp = m_Ausgaben[6];
                break;
            case Kalkulation.Ausgaben.Zinsaufwand:
                tmp = m_Ausgaben[7];
                break;
            case Kalkulation.Ausgaben.Oeffentlichkeit:
                tmp = m_Ausgaben[8];
                break;
            case Kalkulation.Ausgaben.ailtonRat:
                tmp = m_Ausgaben[9];
                break;
            case Kalkulation.Ausgaben.personalKosten:
                tmp = m_Ausgaben[10];
                break;
            case Kalkulation.Ausgaben.mietausgaben:
                tmp = m_Ausgaben[11];
                break;
        }

        return (tmp);
    }

	/// <summary>
	/// Passes the entry index and the field selector through to the statement unchanged.
	/// </summary>
	public string getKontoauszugString (int welcher, int was)
    {
        return (m_Kontoauszug.getKontoauszugString(welcher, was));
    }
	/// <summary>
	/// Number of entries the statement currently holds, for iterating with getKontoauszugString.
	/// </summary>
	public int getKontoauszugEintragAnzahl ()
    {
        return (m_Kontoauszug.getKontoauszugEintragAnzahl());
    }

/*
*	Grundeinstellungen: nur zum Saisonbeginn einmalig ausfuehren
*/
    public void Grundeinstellungen()
    {
        // Only the first call while the flag is true changes anything; every later call returns
        // here.
        if (m_Saisonbeginn == false)
        {
            return;
        }

        m_Saisonbeginn = false;
    }
    /// <summary>
    /// Sums every income slot and subtracts every expense slot as int; for example income slots of
    /// 5000 and 1000 with an expense slot of 2500 give 3500.
    /// </summary>
    public int GetKassenstand()
    {
        int saldo = 0;
        int index = 0;
        for (index = 0; index < m_Einnahmen.Length; index++)
        {
            saldo += (int)m_Einnahmen[index];
        }
        for (index = 0; index < m_Ausgaben.Length; index++)
        {
            saldo -= (int)m_Ausgaben[index];
        }

        return (saldo);
    }
    /// <summary>
    /// Adds all twenty income slots, including those no booking ever writes to.
    /// </summary>
    public uint GetEinnahmen()
    {
        int index = 0;
        uint saldo = 0;
        for (index = 0; index < m_Einnahmen.Length; index++)
        {
            saldo += m_Einnahmen[index];
        }

        return (saldo);
    }
    /// <summary>
    /// Adds all twenty expense slots in the same way.
    /// </summary>
    public uint GetAusgaben()
    {
        int index = 0;
        uint saldo = 0;
        for (index = 0; index < m_Ausgaben.Length; index++)
        {
            saldo += m_Ausgaben[index];
        }
        return (saldo);
    }
	/*
	*	Zum Saisonstart werden alle wichtigen Daten zurueck gesetzt
	*/
	public void Saisonstart () {

		// Ausgaben zuruecksetzen
		
        for (int i = 0; i<m_Ausgaben.Length; ++i)
        {
            // Only the slot totals are cleared; monthly and year-end balances and the statement
            // keep their contents.
            m_Ausgaben[i] = 0;
        }
        // Einnahmen zuruecksetzen
        for (int i = 0; i<m_Einnahmen.Length; ++i)
        {
            m_Einnahmen[i] = 0;
        }
		
	}

/*
*	Speichern: alle Daten in der Runde verwendeten Datenstrukturen mit den Initialisierungswerten speichern
*/
	public void Save (int vers = 0)
    {
		// alle Einnahmen
        for (int i = 0; i < m_Einnahmen.Length; ++i)
        {
            // Writes twenty income values followed by twenty expense values; Load reads them back
            // in this order.
            LoadClass.SaveUInt(m_Einnahmen[i]);
        }

		// alle Ausgaben
        for (int i = 0; i < m_Ausgaben.Length; ++i)
        {
            LoadClass.SaveUInt(m_Ausgaben[i]);
        }

		// Monthly balances follow as twelve long values.
		for (int i = 0; i < 12; ++i) LoadClass.SaveLongTK(monatsAbschluesse[i]);

        // The statement writes its own data at this point in the stream, so it must be loaded at
        // the same position.
        m_Kontoauszug.Save(vers);

        // The year count is written as a single byte before the year and balance pairs, in
        // dictionary enumeration order.
        LoadClass.SaveByte((byte)jahresAbschluesse.Count);
        foreach (KeyValuePair<uint, long> eintrag in jahresAbschluesse)
        {
            LoadClass.SaveUInt(eintrag.Key);
            LoadClass.SaveLongTK(eintrag.Value);
        }
    }

/*
*	Laden des Artefakts
*/
	public void Load (int vers = 0)
    {
        // Reads everything in the exact order Save wrote it.
        int maxM_Einnahmen;
        int maxM_Ausgaben;
        int countJahre = 0;
        uint tempJahr = 2022;
        long tempAbschlusswert = 0;

		// Fixed at twenty, matching the array lengths and the number of values Save writes per
		// array.
		maxM_Einnahmen = (int)20;
		maxM_Ausgaben = (int)20;

        /* grundsaetzlich erstmal alles nullen, dann einen sauberen Neustart erhalten */
		for (int i = 0; i < m_Einnahmen.Length; ++i) m_Einnahmen[i] = 0;
		for (int i = 0; i < m_Ausgaben.Length; ++i) m_Ausgaben[i] = 0;
		
        /* alle Einnahmen */
        for (int i = 0; i < maxM_Einnahmen; ++i)
        {
            // Every slot is overwritten from the stream, so the zeroing above only matters if
            // reading stops early.
            m_Einnahmen[i] = LoadClass.LadeUInt("m_Einnahmen[" + i.ToString() + "]");
        }

		// alle Ausgaben
        for (int i = 0; i < maxM_Ausgaben; ++i)
        {
            m_Ausgaben[i] = LoadClass.LadeUInt("m_Ausgaben[" + i.ToString() + "]");
        }
		// Twelve monthly balances, matching the fixed count in Save.
		for (int i = 0; i < 12; ++i) monatsAbschluesse[i] = LoadClass.LadeLongTK("monatsAbschluesse[" + i.ToString() + "]");

        // The statement is read between the monthly balances and the year table, as in Save.
        m_Kontoauszug.Load(vers);

        // Cleared first so years already present cannot make the Add calls below throw on
        // duplicate keys.
        jahresAbschluesse.Clear();
        // Reads the one-byte count written by Save, then that many year and balance pairs.
        countJahre = LoadClass.LadeByte("jahresAbschluesse.Count");
        for (int i = 0; i < countJahre; ++i)
        {
            tempJahr = LoadClass.LadeUInt("tempJahr");
            tempAbschlusswert = LoadClass.LadeLongTK("tempAbschlusswert");
            jahresAbschluesse.Add(tempJahr, tempAbschlusswert);
        }

    }
}
