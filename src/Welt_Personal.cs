/*
 * Keeps the world's pool of hireable staff in four lists (Berater, FitnessTrainer, Physio,
 * PersonalCoach) and either rolls them fresh or restores them from the save stream through
 * LoadClass. Save writes the four groups in a fixed order: a count byte, then each entry's own
 * Save. Load must read them back in that same order. The getters pick candidates whose Kompetenz
 * is under a threshold and who are not already employed by any player in Game.nutzer. Staff are
 * identified by their Aussehen value, which is also the key used to find a specific person.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

using System.Linq;

public class Welt_Personal {
    /// <summary>
    /// Filled with 20 entries by GenerateBerater (5 tiers of 4) and replaced wholesale on load; the
    /// same holds for the three lists below.
    /// </summary>
    public List<Berater> m_Berater = new List<Berater>();
    public List<FitnessTrainer> m_FitnessTrainer = new List<FitnessTrainer>();
    public List<Physio> m_Physio = new List<Physio>();
    public List<PersonalCoach> m_PersonalCoach = new List<PersonalCoach>();


	#region Save/Load
	/// <summary>
	/// The group order here must match Load, because each group is read back by position with no
	/// tag in between.
	/// </summary>
	public void Save(bool ob_alles, int vers = 0) {
		SaveBerater(ob_alles, vers);
		SaveFitnesstrainer(ob_alles, vers);
		SavePhysio(ob_alles, vers);
		SavePersonalCoach(ob_alles, vers);
	}

	public void SaveBerater(bool ob_alles, int vers = 0) {
		byte anzahl = 0;
		// The loop bound is the byte returned by SaveByteAnzahl, not Count, so the number of
		// entries written follows that returned value and can never exceed 255.
		anzahl = LoadClass.SaveByteAnzahl(m_Berater.Count);

		for(int i = 0; i < anzahl; i++) {
			m_Berater[i].Save(ob_alles, vers);
		}
	}
	
	public void SaveFitnesstrainer(bool ob_alles, int vers = 0) {
		byte anzahl = 0;
		anzahl = LoadClass.SaveByteAnzahl(m_FitnessTrainer.Count);

		for(int i = 0; i < anzahl; i++) {
			m_FitnessTrainer[i].Save(ob_alles, vers);
		}
	}
	
	public void SavePhysio(bool ob_alles, int vers = 0) {
		byte anzahl = 0;
		anzahl = LoadClass.SaveByteAnzahl(m_Physio.Count);

		for(int i = 0; i < anzahl; i++) {
			m_Physio[i].Save(ob_alles, vers);
		}
	}
	
	public void SavePersonalCoach(bool ob_alles, int vers = 0) {
		byte anzahl = 0;
		anzahl = LoadClass.SaveByteAnzahl(m_PersonalCoach.Count);

		for(int i = 0; i < anzahl; i++) {
			m_PersonalCoach[i].Save(ob_alles, vers);
		}
	}
	
	/// <summary>
	/// With ob_alles false nothing is read from the stream and all four pools are rolled again. The
	/// nested enumerators are yielded in save order so that each group reads its part of the stream
	/// in turn.
	/// </summary>
	public IEnumerator Load(bool ob_alles, int vers = 0) {
		if(!ob_alles) {
			GeneratePersonalDaten();
		} else {
			yield return	LoadBerater(ob_alles, vers);
			yield return	LoadFitnesstrainer(ob_alles, vers);
			yield return	LoadPhysio(ob_alles, vers);
			yield return	LoadPersonalCoach(ob_alles, vers);
		}
		yield return true;
	}
	
	public IEnumerator LoadBerater(bool ob_alles, int vers = 0) {
		byte anzahl = 0;
		anzahl = LoadClass.LadeByte("Lade Personal - Berater Anzahl:");
		// Cleared first so that the loaded entries replace the current pool instead of being
		// appended to it.
		m_Berater.Clear();
		
		Berater tempBerater;
		for(int i = 0; i < anzahl; i++) {
			tempBerater = new Berater();
			// Each entry reads its own fields from the stream before it is added, so list order
			// equals save order.
			tempBerater.Load(ob_alles, vers);
			m_Berater.Add(tempBerater);
		}
		yield return true;
	}
	
	public IEnumerator LoadFitnesstrainer(bool ob_alles, int vers = 0) {
		byte anzahl = 0;
		anzahl = LoadClass.LadeByte("Lade Personal - Fitnesstrainer Anzahl:");
		m_FitnessTrainer.Clear();
		FitnessTrainer tempFitnesstrainer;
		for(int i = 0; i < anzahl; i++) {
			tempFitnesstrainer = new FitnessTrainer();
			tempFitnesstrainer.Load(ob_alles, vers);
			m_FitnessTrainer.Add(tempFitnesstrainer);
		}
		yield return true;
	}
	
	public IEnumerator LoadPhysio(bool ob_alles, int vers = 0) {
		byte anzahl = 0;
		anzahl = LoadClass.LadeByte("Lade Personal - Physio Anzahl:");
		m_Physio.Clear();
		Physio tempPhysio;
		for(int i = 0; i < anzahl; i++) {
			tempPhysio = new Physio();
			tempPhysio.Load(ob_alles, vers);
			m_Physio.Add(tempPhysio);
		}
		yield return true;
	}
	
	public IEnumerator LoadPersonalCoach(bool ob_alles, int vers = 0) {
		byte anzahl = 0;
		anzahl = LoadClass.LadeByte("Lade Personal - PersonalCoach Anzahl:");
		m_PersonalCoach.Clear();
		PersonalCoach tempPersonalCoach;
		for(int i = 0; i < anzahl; i++) {
			tempPersonalCoach = new PersonalCoach();
			tempPersonalCoach.Load(ob_alles, vers);
			m_PersonalCoach.Add(tempPersonalCoach);
		}
		yield return true;
	}
	#endregion

	#region Berater

	/// <summary>
	/// Rebuilds all four pools from scratch; each Generate method clears its list first, so calling
	/// this twice does not duplicate staff.
	/// </summary>
	public void GeneratePersonalDaten() {
		GenerateBerater();
		GenerateFitnessTrainer();
		GeneratePhysio();
		GeneratePersonalCoach();
	}

	private void GenerateBerater() {
		m_Berater.Clear();
		Berater tempBerater;
		// Outer loop i is the CSV tier (0–4) and inner loop j gives 4 staff per tier. The CSV row
		// is re-read on every inner pass and sets the static min/max Kompetenz that is used just
		// below.
		for(int i = 0; i < 5; i++) {
			for(int j = 0; j < 4; j++) {
				BeratervertragCSVReader.readBeraterCSV(i);

				byte kompetenz = (byte)Helpers.Randomizer.Next(BeratervertragCSVReader.minKompetenzBerater, BeratervertragCSVReader.maxKompetenzBerater);
				// Unique position 0–19 across all tiers, e.g. i = 2, j = 1 gives 1 + 8 = 9.
				int index = j + i * 4;

				// Aussehen is drawn at random, so two entries can receive the same value.
				// getBerater and beraterVergeben then treat them as the same person.
				byte tempAussehen = (byte)Helpers.Randomizer.Next(30, 63);

				Enums.FitnesTrainerCharakter tempCharakter = (Enums.FitnesTrainerCharakter)Helpers.Randomizer.Next(0, 2);
				tempBerater = new Berater(tempAussehen, (byte)index, kompetenz, (int)tempCharakter);
				m_Berater.Add(tempBerater);
			}
		}
	}
		
	public void GenerateFitnessTrainer() {
		m_FitnessTrainer.Clear();
		FitnessTrainer tempFitnessTrainer;
		for(int i = 0; i < 5; i++) {
			for(int j = 0; j < 4; j++) {
				BeratervertragCSVReader.readFitnessTrainerCSV(i);
				// The Anspruchshaltung comes from the static field that readFitnessTrainerCSV(i)
				// just set for this tier, so it is the same for all 4 trainers of a tier.
				Enums.Anspruchshaltung anspruchFitnessTrainer = (Enums.Anspruchshaltung)BeratervertragCSVReader.anspruchFitnessTrainer;
				byte kompetenz = (byte)Helpers.Randomizer.Next(BeratervertragCSVReader.minKompetenzFitnessTrainer,
					BeratervertragCSVReader.maxKompetenzFitnessTrainer);
				int index = j + i * 4;

				int tempAussehen = Helpers.Randomizer.Next(30, 63);

				Enums.FitnesTrainerCharakter tempCharakter = (Enums.FitnesTrainerCharakter)Helpers.Randomizer.Next(0, 2);

				tempFitnessTrainer = new FitnessTrainer((byte)tempAussehen, (byte)index, kompetenz, anspruchFitnessTrainer, (int)tempCharakter);
				m_FitnessTrainer.Add(tempFitnessTrainer);
			}
		}
	}

	public void GeneratePhysio() {
		m_Physio.Clear();
		Physio tempPhysio;
		for(int i = 0; i < 5; i++) {
			for(int j = 0; j < 4; j++) {
				BeratervertragCSVReader.readPhysioCSV(i);
				Enums.Anspruchshaltung anspruchPhysio = (Enums.Anspruchshaltung)BeratervertragCSVReader.anspruchPhysio;
				byte kompetenz = (byte)Helpers.Randomizer.Next(BeratervertragCSVReader.minKompetenzPhysio,
					BeratervertragCSVReader.maxKompetenzPhysio);
				int index = j + i * 4;

				int tempAussehen = Helpers.Randomizer.Next(30, 63);

				// For Physio the value in the character slot is a PhysioSpezialisierung, passed on
				// as int.
				Enums.PhysioSpezialisierung tempCharakter = (Enums.PhysioSpezialisierung)Helpers.Randomizer.Next(0, 2);
				tempPhysio = new Physio((byte)tempAussehen, (byte)index, kompetenz, anspruchPhysio, (int)tempCharakter);
				m_Physio.Add(tempPhysio);
			}
		}
	}

	public void GeneratePersonalCoach() {
		m_PersonalCoach.Clear();
		PersonalCoach tempPersonalCoach;
		for(int i = 0; i < 5; i++) {
			for(int j = 0; j < 4; j++) {
				BeratervertragCSVReader.readPersonalCoachCSV(i);
				Enums.Anspruchshaltung anspruchPersonalCoach = (Enums.Anspruchshaltung)BeratervertragCSVReader.anspruchPersonalCoach;
				byte kompetenz = (byte)Helpers.Randomizer.Next(BeratervertragCSVReader.minKompetenzPersonalCoach,
					BeratervertragCSVReader.maxKompetenzPersonalCoach);
				int index = j + i * 4;

				byte tempAussehen = (byte)Helpers.Randomizer.Next(30, 63);

				// PersonalCoach draws from Next(0, 4) rather than Next(0, 2) as the other groups
				// do, so it uses a wider range of character values.
				Enums.PersonalCoachCharakter tempCharakter = (Enums.PersonalCoachCharakter)Helpers.Randomizer.Next(0, 4);
				tempPersonalCoach = new PersonalCoach(tempAussehen, (byte)index, kompetenz, anspruchPersonalCoach, (int)tempCharakter);
				m_PersonalCoach.Add(tempPersonalCoach);
			}
		}
	}

	#endregion

	#region Getter
	/// <summary>
	/// Returns Berater with Kompetenz strictly below the threshold who are not employed by any
	/// player. The threshold is raised to at least 25: a call with 10 becomes 25, so Kompetenz 24
	/// qualifies and 25 does not. Each rejection is logged with its reason.
	/// </summary>
	public List<Berater> getPassendeBerater(byte vergleichsStaerke) {
		List<Berater> passendBerater = new List<Berater>();

		if(vergleichsStaerke < 25) {
			vergleichsStaerke = 25;
		}

		Debug.Log(m_Berater.Count.ToString() + " moegliche Berater");

		foreach(Berater tempBerater in m_Berater) {
			if(tempBerater.getKompetenz() < vergleichsStaerke) {
				if(!beraterVergeben(tempBerater)) {
					passendBerater.Add(tempBerater);
				} else {
						Debug.Log("Berater " + tempBerater.getName() + " vergeben");
				}	
			} else {
						Debug.Log("Berater " + tempBerater.getName() + " mit " + tempBerater.getKompetenz().ToString() + " Kompetenz ueber Vergleichsstaerke " + vergleichsStaerke.ToString());
			}
		}

		Debug.Log(passendBerater.Count.ToString() + " Kandidaten gefunden");

		return passendBerater;
	}

	/// <summary>
	/// Linear search matching both Aussehen and getWeiblich. It returns the first match, or null if
	/// none is found, so callers must handle null.
	/// </summary>
	public Berater getBerater(byte vergleichsAussehen, bool vergleichsGeschlecht) {
		foreach(Berater tempBerater in m_Berater) {
			if(tempBerater.getAussehen() == vergleichsAussehen && tempBerater.getWeiblich() == vergleichsGeschlecht) {
				return tempBerater;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Same filter as getPassendeBerater (minimum threshold 25, strict less-than, not employed) but
	/// without logging.
	/// </summary>
	public List<FitnessTrainer> getPassendeFitnessTrainer(byte vergleichsStaerke) {
		List<FitnessTrainer> passendFitnessTrainer = new List<FitnessTrainer>();

		if(vergleichsStaerke < 25) {
			vergleichsStaerke = 25;
		}

		foreach(FitnessTrainer tempTrainer in m_FitnessTrainer) {
			if(tempTrainer.getKompetenz() < vergleichsStaerke && !fitnessTrainerVergeben(tempTrainer)) {
				passendFitnessTrainer.Add(tempTrainer);
			}
		}

		return passendFitnessTrainer;
	}

	public FitnessTrainer getFitnessTrainer(byte vergleichsAussehen, bool vergleichsGeschlecht) {
		foreach(FitnessTrainer tempTrainer in m_FitnessTrainer) {
			if(tempTrainer.getAussehen() == vergleichsAussehen && tempTrainer.getWeiblich() == vergleichsGeschlecht) {
				return tempTrainer;
			}
		}
		return null;
	}

	/// <summary>
	/// Same rule as for FitnessTrainer: Kompetenz strictly below the threshold (at least 25) and
	/// not employed by any player.
	/// </summary>
	public List<Physio> getPassendePhysios(byte vergleichsStaerke) {
		List<Physio> passendePhysios = new List<Physio>();

		if(vergleichsStaerke < 25) {
			vergleichsStaerke = 25;
		}

		foreach(Physio tempPhysio in m_Physio) {
			if(tempPhysio.getKompetenz() < vergleichsStaerke && !physioVergeben(tempPhysio)) {
				passendePhysios.Add(tempPhysio);
			}
		}

		return passendePhysios;
	}

	public Physio getPhysio(byte vergleichsAussehen, bool vergleichsGeschlecht) {
		foreach(Physio tempPhysio in m_Physio) {
			if(tempPhysio.getAussehen() == vergleichsAussehen && tempPhysio.getWeiblich() == vergleichsGeschlecht) {
				return tempPhysio;
			}
		}
		return null;
	}

	public List<PersonalCoach> getPassendePersonalCoaches(byte vergleichsStaerke) {
		List<PersonalCoach> passendePersonalCoaches = new List<PersonalCoach>();

		if(vergleichsStaerke < 25) {
			vergleichsStaerke = 25;
		}

		foreach(PersonalCoach tempPersonalCoach in m_PersonalCoach) {
			// Uses <=, unlike the other three groups, so a coach with Kompetenz 25 passes a
			// threshold of 25.
			if(tempPersonalCoach.getKompetenz() <= vergleichsStaerke && !personalCoachVergeben(tempPersonalCoach)) {
				passendePersonalCoaches.Add(tempPersonalCoach);
			}
		}

		return passendePersonalCoaches;
	}

	public PersonalCoach getPersonalCoach(byte vergleichsAussehen, bool vergleichsGeschlecht) {
		foreach(PersonalCoach tempPersonalCoach in m_PersonalCoach) {
			if(tempPersonalCoach.getAussehen() == vergleichsAussehen && tempPersonalCoach.getWeiblich() == vergleichsGeschlecht) {
				return tempPersonalCoach;
			}
		}
		return null;
	}

	/// <summary>
	/// Static, so it needs no Welt_Personal instance. It walks the first Game.MitspielerAnzahl
	/// players and compares each one's single employed Berater by Aussehen only, ignoring gender. A
	/// null argument or players with no Berater yield false.
	/// </summary>
	public static bool beraterVergeben(Berater tempBerater) {
		for(int i = 0; i < Game.MitspielerAnzahl; i++) {
			if(tempBerater != null && Game.nutzer[i].angestellte.m_Berater != null && Game.nutzer[i].angestellte.m_Berater.getAussehen() == tempBerater.getAussehen()) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same check as beraterVergeben against each player's angestellte.m_FitnessTrainer, matching
	/// on Aussehen alone.
	/// </summary>
	public static bool fitnessTrainerVergeben(FitnessTrainer tempTrainer) {
		for(int i = 0; i < Game.MitspielerAnzahl; i++) {
			if(tempTrainer != null && Game.nutzer[i].angestellte.m_FitnessTrainer != null && Game.nutzer[i].angestellte.m_FitnessTrainer.getAussehen() == tempTrainer.getAussehen()) {
				return true;
			}
		}
		return false;
	}


	/// <summary>
	/// Same check against each player's angestellte.m_PersonalCoach; the match uses Aussehen and no
	/// other field.
	/// </summary>
	public static bool personalCoachVergeben(PersonalCoach tempPersonalCoach) {
		for(int i = 0; i < Game.MitspielerAnzahl; i++) {
			if(tempPersonalCoach != null && Game.nutzer[i].angestellte.m_PersonalCoach != null && Game.nutzer[i].angestellte.m_PersonalCoach.getAussehen() == tempPersonalCoach.getAussehen()) {
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same check against each player's angestellte.m_Physio; a null argument or no match returns
	/// false.
	/// </summary>
	public static bool physioVergeben(Physio tempPhysio) {
		for(int i = 0; i < Game.MitspielerAnzahl; i++) {
			if(tempPhysio != null && Game.nutzer[i].angestellte.m_Physio != null && Game.nutzer[i].angestellte.m_Physio.getAussehen() == tempPhysio.getAussehen()) {
				return true;
			}
		}
		return false;
	}

	#endregion
}
