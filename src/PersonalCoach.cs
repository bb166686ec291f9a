/*
 * Models a personal coach as a Berater whose extra value is a coach character. The character
 * decides which player characters the coach suits, the label shown for it, and the effect text
 * listing the traits it works on. restoreAngestelltenData fills in name and gender from a fixed
 * table keyed by ID. Save and Load append the character byte after the base data.
 */
using System;
using UnityEngine;

/// <summary>
/// Der PersonalCoach ist ein Berater mit einem eigenen Charakter.
/// </summary>
public class PersonalCoach : Berater {
	// Jetzt kommen die VariablenSpezifischenFunktionen für den PersonalCoach
	// Für die Variable "spezialisierung" nehmen wir hier Charakter - ohne n! - als Variable!
	private Enums.PersonalCoachCharakter personalCoachCharakter;

	/// <summary>
	/// Leaves personalCoachCharakter at the enum's zero value until Load sets it.
	/// </summary>
	public PersonalCoach () : base () {
		// Do nothing special
	}

	/// <summary>
	/// The same int goes to the base class and is cast here to the coach character. An int that
	/// names no PersonalCoachCharakter matches no case in the switches below, which gives empty
	/// strings and false.
	/// </summary>
	public PersonalCoach (byte newAlter, byte newAussehen, byte newKompetenz, Enums.Anspruchshaltung newHaltung, int newCharakter) :
	base(newAlter, newAussehen, newKompetenz, newCharakter) {
		personalCoachCharakter = (Enums.PersonalCoachCharakter) newCharakter;
	}
	
	/// <summary>
	/// Maps IDs 0 to 19 to a fixed name and gender; any other ID leaves both unchanged. Age,
	/// competence and the coach character are not touched here.
	/// </summary>
	protected override void restoreAngestelltenData() { 
		// die Namen und das istWeiblich dürfen verändert werden.
		// Die ID dürfen nicht verändert werden.
		switch(m_ID) {
		case 0:	m_Name = "Uwe Farber"; istWeiblich = false; break; 
		case 1:	m_Name = "Anke Schäfer"; istWeiblich = true; break;
		case 2:	m_Name = "David Holzmann"; istWeiblich = false; break;
		case 3:	m_Name = "Paul Meyer"; istWeiblich = false; break;
		case 4:	m_Name = "Tobias Feierabend"; istWeiblich = false; break;
		case 5:	m_Name = "Karin Zweig"; istWeiblich = true; break;
		case 6:	m_Name = "Robert Möller"; istWeiblich = false; break;
		case 7:	m_Name = "Steffen Ziegler"; istWeiblich = false; break;
		case 8:	m_Name = "Felicia Abendroth"; istWeiblich = true; break;
		case 9:	m_Name = "Karolin Zimmermann"; istWeiblich = true; break;
		case 10: m_Name = "Markus Eggers"; istWeiblich = false; break;
		case 11: m_Name = "Erika Hoch"; istWeiblich = true; break;
		case 12: m_Name = "Benjamin Schwarz"; istWeiblich = false; break;
		case 13: m_Name = "Leonie Thalberg"; istWeiblich = true; break;
		case 14: m_Name = "Pia Friedmann"; istWeiblich = true; break;
		case 15: m_Name = "Monika Wolf"; istWeiblich = true; break;
		case 16: m_Name = "Jonas Müller"; istWeiblich = false; break;
		case 17: m_Name = "Jessika Eichmann"; istWeiblich = true; break;
		case 18: m_Name = "Marina Mayer"; istWeiblich = true; break;
		case 19: m_Name = "Janina Gärtner"; istWeiblich = true; break;
		}
	}
	
	// Funktionen zur Überprüfung des Berater-Charakters
	public Enums.PersonalCoachCharakter getPersonalCoachCharakter()
	{	return personalCoachCharakter;	}
	
	/// <summary>
	/// Each of the four active characters suits exactly three player characters; keine or any other
	/// value gives false. For example, a Mentalcoach checked against nervenstarkPhlegmatisch
	/// returns true, but against kaempferHitzkopf it returns false.
	/// </summary>
	public bool hatPassendenCharakter(Enums.Charakter checkCharakter)
	{	bool ergebnis = false;
		switch (personalCoachCharakter)
		{	case Enums.PersonalCoachCharakter.Motivator:
				if ( 	checkCharakter == Enums.Charakter.willensstarkRuecksichtslos
					|| 	checkCharakter == Enums.Charakter.kaempferHitzkopf
					|| 	checkCharakter == Enums.Charakter.ehrgeizigUnzufrieden )
				{	ergebnis = true;	}
				break;
			case Enums.PersonalCoachCharakter.ExProfi:
				if ( 	checkCharakter == Enums.Charakter.anfuehrerStur
					||	checkCharakter == Enums.Charakter.vereinsidolHeimspieler
					|| 	checkCharakter == Enums.Charakter.kreativspielerEgoist )
				{	ergebnis = true;	}
				break;
			case Enums.PersonalCoachCharakter.Mentalcoach:
				if ( 	checkCharakter == Enums.Charakter.zuverlaessigBerechenbar
					|| 	checkCharakter == Enums.Charakter.nervenstarkPhlegmatisch
					|| 	checkCharakter == Enums.Charakter.selbstbewusstArrogant )
				{	ergebnis = true;	}
				break;
			case Enums.PersonalCoachCharakter.Menschenfreund:
				if ( 	checkCharakter == Enums.Charakter.sensibelAengstlich
					|| 	checkCharakter == Enums.Charakter.ehrlichUnruheherd
					|| 	checkCharakter == Enums.Charakter.frohnaturSkandalspieler )
				{	ergebnis = true;	}
				break;
		}
		
		return ergebnis;
	}	
	
	// diese Funktion gibt den Charakter als Schriftwert zurück
	public override string getSpezialisierungsString(bool leerSpezialisierungAnzeigen) {
		string ergebnis = "";
		switch (personalCoachCharakter) {
		case Enums.PersonalCoachCharakter.keine:
			// For keine, the result is Text(67) only when leerSpezialisierungAnzeigen is set;
			// otherwise the empty string stays.
			if (leerSpezialisierungAnzeigen) {					// ansonsten bleibt der Leere-String stehen
				ergebnis = Sprache.Text(67); }
			break;
		case Enums.PersonalCoachCharakter.Motivator:	ergebnis = Sprache.Text(354); break;
		case Enums.PersonalCoachCharakter.ExProfi:		ergebnis = Sprache.Text(1034); break;
		case Enums.PersonalCoachCharakter.Mentalcoach:	ergebnis = Sprache.Text(1033); break;
		case Enums.PersonalCoachCharakter.Menschenfreund:	ergebnis = Sprache.Text(1032); break;
		}
		return ergebnis;
	}

	// diese Funktion gibt die konkreten Wirkungen des Charakters als Schriftwert zurück
	public string getPersonalCoachCharakterWirkungsString() {
		string ergebnis = "";
		switch (personalCoachCharakter) {
		// Each case starts a line ending in a colon and appends one line per trait, built as
		// getEigenschaft(n, true) + "/" + getEigenschaft(n, false). keine and unknown values
		// return an empty string.
		case Enums.PersonalCoachCharakter.Motivator:				// Willensstark-rücksichtslos, Kämpfer-Hitzkopf, Ehrgeizig-Unzufrieden
			ergebnis = ":";
			ergebnis = ergebnis + "\n" + Training_Text.getEigenschaft(9, true) + "/" + Training_Text.getEigenschaft(9, false);
			ergebnis = ergebnis + "\n" + Training_Text.getEigenschaft(6, true) + "/" + Training_Text.getEigenschaft(6, false);
			ergebnis = ergebnis + "\n" + Training_Text.getEigenschaft(11, true) + "/" + Training_Text.getEigenschaft(11, false);
			break;
		case Enums.PersonalCoachCharakter.ExProfi:					// Zielstrebig-Bestimmend, Vereinsidol-Heimspieler, Kreativspieler-Egoist
			// ExProfi is the only case with a fourth line, Sprache.Text2(64), added after its
			// three trait lines.
			ergebnis = Sprache.Text2(60) + ":";
			ergebnis = ergebnis + "\n" + Training_Text.getEigenschaft(0, true) + "/" + Training_Text.getEigenschaft(0, false);
			ergebnis = ergebnis + "\n" + Training_Text.getEigenschaft(4, true) + "/" + Training_Text.getEigenschaft(4, false);
			ergebnis = ergebnis + "\n" + Training_Text.getEigenschaft(8, true) + "/" + Training_Text.getEigenschaft(8, false);
			ergebnis = ergebnis + "\n" + Sprache.Text2(64);
			break;
		case Enums.PersonalCoachCharakter.Mentalcoach:				// Zuverlässig-Berechenbar, Nervenstark-Phlegmatisch, Selbstbewusst-Arrogant
			// For example, a Mentalcoach yields the header and then lines for trait indices 10, 7
			// and 1, in that order.
			ergebnis = Sprache.Text2(60) + ":";
			ergebnis = ergebnis + "\n" + Training_Text.getEigenschaft(10, true) + "/" + Training_Text.getEigenschaft(10, false);
			ergebnis = ergebnis + "\n" + Training_Text.getEigenschaft(7, true) + "/" + Training_Text.getEigenschaft(7, false);
			ergebnis = ergebnis + "\n" + Training_Text.getEigenschaft(1, true) + "/" + Training_Text.getEigenschaft(1, false);
			break;
		case Enums.PersonalCoachCharakter.Menschenfreund:			// Sensibel-Ängstlich, Ehrlich-Unruheherd, Frohnatur-Skandalspieler
			ergebnis = Sprache.Text2(60) + ":";
			ergebnis = ergebnis + "\n" + Training_Text.getEigenschaft(2, true) + "/" + Training_Text.getEigenschaft(2, false);
			ergebnis = ergebnis + "\n" + Training_Text.getEigenschaft(3, true) + "/" + Training_Text.getEigenschaft(3, false);
			ergebnis = ergebnis + "\n" + Training_Text.getEigenschaft(5, true) + "/" + Training_Text.getEigenschaft(5, false);
			break;
		}
		return ergebnis;
	}
	
	
	// Speicherung
	public override void Save(bool ob_alles, int vers = 0)  {
		// Writes the base data first and the character last as one byte. Convert.ToByte throws
		// OverflowException for enum values outside 0 to 255.
		base.Save(ob_alles, vers);
		LoadClass.SaveByte(Convert.ToByte(personalCoachCharakter));
	}
	
	// Ladung
	public override void Load(bool ob_alles, int vers = 0) {
		// base.Load must run before the byte is read so that the read order matches what Save
		// wrote.
		base.Load(ob_alles, vers);
		personalCoachCharakter = (Enums.PersonalCoachCharakter) LoadClass.LadeByte("charakter");
	}

}
