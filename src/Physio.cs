/*
 * Models a physiotherapist as a Berater with one specialisation. The specialisation selects the
 * display label and the effect text. restoreAngestelltenData resets name, gender, age, competence
 * and specialisation from a fixed table keyed by ID. Save and Load append the specialisation byte
 * after the base data.
 */
using System;
using UnityEngine;

/// <summary>
/// Der Physio ist ein Berater mit einer Spezialisierung.
/// </summary>
public class Physio : Berater {
	// Jetzt kommen die VariablenSpezifischenFunktionen für den Physio
	private Enums.PhysioSpezialisierung physioSpezialisierung;

	/// <summary>
	/// Leaves physioSpezialisierung at the enum's zero value until Load or restoreAngestelltenData
	/// sets it.
	/// </summary>
	public Physio () : base () {
		// Do nothing special
	}

	/// <summary>
	/// The same int goes to the base class and is cast here to the specialisation. A value that
	/// names no PhysioSpezialisierung matches no case below and yields empty strings.
	/// </summary>
	public Physio (byte newAlter, byte newAussehen, byte newKompetenz, Enums.Anspruchshaltung newHaltung, int newSpezialisierung) :
	base(newAlter, newAussehen, newKompetenz, newSpezialisierung) {
		physioSpezialisierung = (Enums.PhysioSpezialisierung) newSpezialisierung;
	}
		
	/// <summary>
	/// IDs 0 to 19 each get a fixed profile; any other ID leaves every field as it is. Competence
	/// rises with the ID from 15 at ID 0 to 97 at ID 19, except for ID 16 with 54. keine is
	/// assigned at IDs 7, 10 and 15.
	/// </summary>
	protected override void restoreAngestelltenData() { 
		// die Namen, das istWeiblich, das Alter, die Kompetenz und die Spezialisierung dürfen geändert werden. Die ID dürfen nicht verändert werden.
		switch(m_ID) {
		case 0:	m_Name = "Andreas Oster"; istWeiblich = false; m_alter = 30; m_kompetenz = 15; physioSpezialisierung = Enums.PhysioSpezialisierung.Rehabilitation; break;
		case 1:	m_Name = "Lea Trommler"; istWeiblich = true; m_alter = 28; m_kompetenz = 22; physioSpezialisierung = Enums.PhysioSpezialisierung.Wellness; break;
		case 2:	m_Name = "Katharina Theiss"; istWeiblich = true; m_alter = 33; m_kompetenz = 27; physioSpezialisierung = Enums.PhysioSpezialisierung.FunktionellesTraining; break;
		case 3:	m_Name = "Stefan Wulf"; istWeiblich = false; m_alter = 33; m_kompetenz = 29; physioSpezialisierung = Enums.PhysioSpezialisierung.Stressabbau; break;
		case 4:	m_Name = "Christian Theissen"; istWeiblich = false; m_alter = 33; m_kompetenz = 31; physioSpezialisierung = Enums.PhysioSpezialisierung.Stressabbau; break;
		case 5:	m_Name = "Maria Fuhrmann"; istWeiblich = true; m_alter = 43; m_kompetenz = 36; physioSpezialisierung = Enums.PhysioSpezialisierung.Rehabilitation; break;
		case 6:	m_Name = "Claudia Kunze"; istWeiblich = true; m_alter = 25; m_kompetenz = 40; physioSpezialisierung = Enums.PhysioSpezialisierung.Wellness; break;
		case 7:	m_Name = "Roland Roth"; istWeiblich = false; m_alter = 26; m_kompetenz = 44; physioSpezialisierung = Enums.PhysioSpezialisierung.keine; break;
		case 8:	m_Name = "David Kirsch"; istWeiblich = false; m_alter = 33; m_kompetenz = 47; physioSpezialisierung = Enums.PhysioSpezialisierung.FunktionellesTraining; break;
		case 9:	m_Name = "Sabine Schröder"; istWeiblich = true; m_alter = 36; m_kompetenz = 52; physioSpezialisierung = Enums.PhysioSpezialisierung.Rehabilitation; break;
		case 10: m_Name = "Julia Bader"; istWeiblich = true; m_alter = 56; m_kompetenz = 56; physioSpezialisierung = Enums.PhysioSpezialisierung.keine; break;
		case 11: m_Name = "Norbert Engel"; istWeiblich = false; m_alter = 33; m_kompetenz = 59; physioSpezialisierung = Enums.PhysioSpezialisierung.Wellness; break;
		case 12: m_Name = "Tom Kuster"; istWeiblich = false; m_alter = 31; m_kompetenz = 65; physioSpezialisierung = Enums.PhysioSpezialisierung.Rehabilitation; break;
		case 13: m_Name = "Sandra Wächter"; istWeiblich = true; m_alter = 39; m_kompetenz = 71; physioSpezialisierung = Enums.PhysioSpezialisierung.FunktionellesTraining; break;
		case 14: m_Name = "Nicole Fischer"; istWeiblich = true; m_alter = 27; m_kompetenz = 77; physioSpezialisierung = Enums.PhysioSpezialisierung.Stressabbau; break;
		case 15: m_Name = "Sven Ehrlichmann"; istWeiblich = false; m_alter = 41; m_kompetenz = 79; physioSpezialisierung = Enums.PhysioSpezialisierung.keine; break;
		case 16: m_Name = "Jonas Finkel"; istWeiblich = false; m_alter = 29; m_kompetenz = 54; physioSpezialisierung = Enums.PhysioSpezialisierung.Stressabbau; break;
		case 17: m_Name = "Brigitte Kaufmann"; istWeiblich = true; m_alter = 34; m_kompetenz = 89; physioSpezialisierung = Enums.PhysioSpezialisierung.FunktionellesTraining; break;
		case 18: m_Name = "Stephanie Nadel"; istWeiblich = true; m_alter = 42; m_kompetenz = 93; physioSpezialisierung = Enums.PhysioSpezialisierung.Wellness; break;
		case 19: m_Name = "Jens Wirth"; istWeiblich = false; m_alter = 55; m_kompetenz = 97; physioSpezialisierung = Enums.PhysioSpezialisierung.Rehabilitation; break;
		}
	}
	
	// Funktion, um die Spezialisierung des Physios auszugeben
	public Enums.PhysioSpezialisierung getPhysioCharakter()
	{	return physioSpezialisierung;	}
	
	// diese Funktion gibt die Spezialisierung als Schriftwert zurück
	public override string getSpezialisierungsString(bool leerSpezialisierungAnzeigen) {
		string ergebnis = "";
		switch (physioSpezialisierung) {
		// For keine, the label is Text(67) only if leerSpezialisierungAnzeigen is true; unknown
		// values also leave the empty string.
		case Enums.PhysioSpezialisierung.keine:			if (leerSpezialisierungAnzeigen) {	ergebnis = Sprache.Text(67); }	break;
		case Enums.PhysioSpezialisierung.FunktionellesTraining:		ergebnis = Sprache.Text(471); break;
		case Enums.PhysioSpezialisierung.Rehabilitation:		ergebnis = Sprache.Text(472); break;
		case Enums.PhysioSpezialisierung.Stressabbau:		ergebnis = Sprache.Text(473); break;
		case Enums.PhysioSpezialisierung.Wellness:		ergebnis = Sprache.Text(474); break;
		}
		return ergebnis;
	}

	// diese Funktion gibt die konkreten Wirkungen der Spezialisierung als Schriftwert zurück
	public string getPhysioCharakterWirkungsString() {
		string ergebnis = "";
		switch (physioSpezialisierung) {
		// Unlike getSpezialisierungsString, keine always yields Text(67) here, with no flag to
		// suppress it.
		case Enums.PhysioSpezialisierung.keine:			ergebnis = Sprache.Text(67); break;
		case Enums.PhysioSpezialisierung.FunktionellesTraining:		ergebnis = Sprache.Text(83); break;
		case Enums.PhysioSpezialisierung.Rehabilitation:		ergebnis = Sprache.Text(281); break;
		case Enums.PhysioSpezialisierung.Stressabbau:		ergebnis = Sprache.Text(420); break;
		case Enums.PhysioSpezialisierung.Wellness:		ergebnis = Sprache.Text(186); break;
		}
		return ergebnis;
	}

	// Speicherung
	public override void Save(bool ob_alles, int vers = 0)  {
		// Writes the base data first, then one specialisation byte. Convert.ToByte throws
		// OverflowException if the enum value lies outside 0 to 255.
		base.Save(ob_alles, vers);
		LoadClass.SaveByte(Convert.ToByte(physioSpezialisierung));
	}
	
	// Ladung
	public override void Load(bool ob_alles, int vers = 0) {
		base.Load(ob_alles, vers);
		// Reads after base.Load so the byte lines up with what Save wrote last. The cast accepts
		// any byte, even one that names no specialisation; such a value then matches no case in
		// the string methods.
		physioSpezialisierung = (Enums.PhysioSpezialisierung) LoadClass.LadeByte("spezialisierung");
	}
}
