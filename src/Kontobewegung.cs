/*
 * Holds one statement line: booking day, movement type, signed amount and a free text.
 * getKontobewegungsString supplies the display text for one column at a time, with getTypString
 * turning the type into localized text. Save and Load write and read the four stored fields in one
 * fixed order.
 */
using UnityEngine;

[System.Serializable()]
public class Kontobewegung
{
    /// <summary>
    /// Signed amount; expense bookings from Kalkulation arrive negative.
    /// </summary>
    private long m_betrag = 0;
    private Kalkulation.Kontobewegung m_typ = Kalkulation.Kontobewegung.keine;
    private string additionalInfo;
    /// <summary>
    /// Currency suffix used only in the formatted amount; it is neither saved nor loaded, so it
    /// always has this value after Load.
    /// </summary>
    private string waehrungszusatz = "€";
    /// <summary>
    /// Day number that the world calendar turns into a short date for display.
    /// </summary>
    private int m_Tag = 1;

    /// <summary>
    /// Empty entry: amount 0, empty text, type keine and day 1 from the field initializers.
    /// </summary>
    public Kontobewegung()
    {
        m_betrag = 0;
        additionalInfo = "";

    }

    /// <summary>
    /// Stores the four values as given, with no checks on the day or the amount.
    /// </summary>
    public Kontobewegung(int newTag, Kalkulation.Kontobewegung newTyp, long newBetrag, string newAdditionalInfo)
    {
        m_typ = newTyp;
        m_Tag = newTag;
        m_betrag = newBetrag;
        additionalInfo = newAdditionalInfo;
    }

    /* einzelne Datenbereitstellung fuer Kontoauszugsdarstellung */
    public string getKontobewegungsString(int was)
    {
        // Any selector other than 0, 1 or 2 returns this empty string.
        string tmp = "";
        switch (was)
        {
            // Selector 0: the short date string for the stored day.
            case 0:
                tmp = Main.instance.GetSpielewelt().weltKalender.getTagGetDatumStringKurz(m_Tag);
                break;
            case 1:
                // Selector 1: the formatted amount followed by a space and the currency suffix.
                tmp = HF.FormatGTZ(m_betrag, 0, false) + " " + waehrungszusatz;
                break;
            // Selector 2: the type text, a space, then the additional info, so an empty info still
            // leaves a trailing space.
            case 2:
                tmp = getTypString() + " " + additionalInfo;
                break;
        }

        return (tmp);
    }
    /// <summary>
    /// Maps each movement type to a text from one of the two localized text tables; keine and any
    /// integer outside the enum produce an empty string.
    /// </summary>
    private string getTypString()
    {
        string tmp = "";
        switch (m_typ)
        {
            case Kalkulation.Kontobewegung.Vereinsgehalt:
                tmp = Sprache.Text(1461);
                break;
            case Kalkulation.Kontobewegung.Vereinshandgeld:
                tmp = Sprache.Text(1769);
                break;
            case Kalkulation.Kontobewegung.vereinsSpielPraem:
                tmp = Sprache.Text(1791);
                break;
            case Kalkulation.Kontobewegung.vereinsPunktPraem:
                tmp = Sprache.Text(1792);
                break;
            case Kalkulation.Kontobewegung.vereinsTorPraem:
                tmp = Sprache.Text(1793);
                break;
            // Only this label gets a colon appended.
            case Kalkulation.Kontobewegung.vereinsAufstiegPraem:
                tmp = Sprache.Text(1795) + ":";
                break;
            case Kalkulation.Kontobewegung.vereinsKontPokPraem:
                tmp = Sprache.Text2(78);
                break;
            case Kalkulation.Kontobewegung.vereinsPokalsiegPraem:
                tmp = Sprache.Text2(79);
                break;
            case Kalkulation.Kontobewegung.vereinsSonstTitelPraem:
                tmp = Sprache.Text2(80);
                break;
            case Kalkulation.Kontobewegung.Sponsorengehalt:
                tmp = Sprache.Text(674);
                break;
            case Kalkulation.Kontobewegung.Sponsorenpraemie:
                tmp = Sprache.Text2(86);
                break;
            case Kalkulation.Kontobewegung.Aktienverkaeufe:
                tmp = Sprache.Text2(93);
                break;
            case Kalkulation.Kontobewegung.Casiongewinne:
                tmp = Sprache.Text2(94);
                break;
            case Kalkulation.Kontobewegung.Eigentumsverkaeufe:
                tmp = Sprache.Text2(95);
                break;
            case Kalkulation.Kontobewegung.Immobilienverkaeufe:
                tmp = Sprache.Text2(96);
                break;
            case Kalkulation.Kontobewegung.fitnessTrainerGehalt:
                tmp = Sprache.Text2(81);
                break;
            case Kalkulation.Kontobewegung.beraterGehalt:
                tmp = Sprache.Text2(82);
                break;
            case Kalkulation.Kontobewegung.personalCoachGehalt:
                tmp = Sprache.Text2(83);
                break;
            case Kalkulation.Kontobewegung.physioGehalt:
                tmp = Sprache.Text2(84);
                break;
            case Kalkulation.Kontobewegung.beraterkuendigung:
                tmp = Sprache.Text2(97);
                break;
            case Kalkulation.Kontobewegung.AiltonRatschlag:
                tmp = Sprache.Text(448);
                break;
            case Kalkulation.Kontobewegung.mietkosten:
                tmp = Sprache.Text2(98);
                break;
            case Kalkulation.Kontobewegung.nebenkosten:
                tmp = Sprache.Text2(99);
                break;
            case Kalkulation.Kontobewegung.unterhalt:
                tmp = Sprache.Text(1683);
                break;
            case Kalkulation.Kontobewegung.ausgleichsZahlung:
                tmp = Sprache.Text2(100);
                break;
            case Kalkulation.Kontobewegung.mieteinnahmen:
                tmp = Sprache.Text2(101);
                break;
            case Kalkulation.Kontobewegung.urlaubsbuchung:
                tmp = Sprache.Text2(102);
                break;
            case Kalkulation.Kontobewegung.urlaubsstornierung:
                tmp = Sprache.Text2(103);
                break;
            case Kalkulation.Kontobewegung.Aktienkaeufe:
                tmp = Sprache.Text2(104);
                break;
            case Kalkulation.Kontobewegung.Casinoeinverluste:
                tmp = Sprache.Text2(105);
                break;
            case Kalkulation.Kontobewegung.Lebenshaltung:
                tmp = Sprache.Text(1030);
                break;
            case Kalkulation.Kontobewegung.Eigentumskaeufe:
                tmp = Sprache.Text2(106);
                break;
            case Kalkulation.Kontobewegung.Immobilienkaeufe:
                tmp = Sprache.Text2(107);
                break;
            case Kalkulation.Kontobewegung.SocialMedia:
                tmp = Sprache.Text2(108);
                break;
            case Kalkulation.Kontobewegung.Saldo:
                tmp = Sprache.Text2(109);
                break;
            case Kalkulation.Kontobewegung.aktuellerKontostand:
                tmp = Sprache.Text2(110);
                break;
            case Kalkulation.Kontobewegung.Kreditaufnahme:
                tmp = Sprache.Text2(111);
                break;
            case Kalkulation.Kontobewegung.Kreditrueckzahlung:
                tmp = Sprache.Text2(112);
                break;
            case Kalkulation.Kontobewegung.Zinsaufwand:
                tmp = Sprache.Text2(92);
                break;
            case Kalkulation.Kontobewegung.Geldanlage:
                tmp = Sprache.Text(1505);
                break;
            case Kalkulation.Kontobewegung.Anlagenauszahlung:
                tmp = Sprache.Text(1472);
                break;
            case Kalkulation.Kontobewegung.Guthabenzinsen:
                tmp = Sprache.Text2(91);
                break;
            case Kalkulation.Kontobewegung.Gewinnausschuettung:
                tmp = Sprache.Text2(90);
                break;
            case Kalkulation.Kontobewegung.Versicherungsbeitrag:
                tmp = Sprache.Text2(89);
                break;
            case Kalkulation.Kontobewegung.Versicherungsleistung:
                tmp = Sprache.Text2(88);
                break;
            case Kalkulation.Kontobewegung.spende:
                tmp = Sprache.Text2(76);
                break;
            case Kalkulation.Kontobewegung.charity:
                tmp = Sprache.Text2(77);
                break;
            case Kalkulation.Kontobewegung.patenschaft:
                tmp = Sprache.Text(408);
                break;
            case Kalkulation.Kontobewegung.fanarbeit:
                tmp = Sprache.Text2(87);
                break;
            case Kalkulation.Kontobewegung.sponsoring:
                tmp = Sprache.Text2(85);
                break;
        }

        return (tmp);
    }
    /// <summary>
    /// Returns the signed amount as stored.
    /// </summary>
    public long getBetrag()
    {
        return (m_betrag);
    }

	/*
	*	Speichern: alle Daten in der Runde verwendeten Datenstrukturen mit den Initialisierungswerten speichern
	*/
	public void Save (int vers = 0)
    {
        // Order is amount, day, type, additional info; Load must read the same sequence.
        LoadClass.SaveLongTK(m_betrag);
        LoadClass.SaveInt(m_Tag);
        // The type is stored as its integer position in the Kalkulation.Kontobewegung enum.
        LoadClass.SaveInt((int)m_typ);
        LoadClass.SaveString(additionalInfo);
    }

	/*
	*	Laden des Artefakts
	*/
	public void Load (int vers = 0) {
        // Reads the fields in the order Save wrote them.
        m_betrag = LoadClass.LadeLongTK("m_betrag");
        m_Tag = LoadClass.LadeInt("m_Tag");
        // Any stored integer is cast back without a range check; values outside the enum show an
        // empty type text.
        m_typ = (Kalkulation.Kontobewegung)LoadClass.LadeInt("m_typ");
        additionalInfo = LoadClass.LadeString("additionalInfo");
}

}
