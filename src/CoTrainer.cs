/*
 * Models a team's assistant coach: name, birthday and a packed competence/attitude byte, saved and
 * loaded in three parts. From these it builds display strings, picks a portrait, rolls a mood,
 * sets a bonus from it, picks lineups and bench and plans training into the team calendar.
 * Stimmung, set by getTrainerStimmung, is read by GetNutzerBonus, whose NutzerBonus then feeds the
 * lineup methods. Call them in that order for the mood to count. Lineups are written straight into
 * m_mannschaft.m_mannschaftsAufstellung, so each trial overwrites the one before.
 */
using System.Collections.Generic;
using UnityEngine;

public class CoTrainer
{
	public string m_TrnVorname;

	public string m_TrnName;

	/// <summary>
	/// Packed byte: the low 4 bits are competence (0 to 15) and the high 4 bits are an attitude
	/// code; the default 5 means competence 5 with attitude 0.
	/// </summary>
	public byte m_TrnKomp_Einstellung;

	/// <summary>
	/// Encoded date, turned into a date by Zeit.GetDatum; the portrait lookup builds file names
	/// from it.
	/// </summary>
	public uint m_TrnGeburtstag;

	public byte m_CoTrainer_Flag;

	public byte coJahresTrn;

	public Mannschaft m_mannschaft;

	public Enums.TrainerStimmung Stimmung;

	/// <summary>
	/// Rating bonus passed into every lineup fill; below -50 it also keeps the user's own player
	/// off the bench.
	/// </summary>
	public int NutzerBonus;

	public CoTrainer(Mannschaft man)
	{
		m_mannschaft = man;
		m_TrnGeburtstag = 128450817u;
		m_TrnKomp_Einstellung = 5;
		m_CoTrainer_Flag = 0;
		coJahresTrn = 0;
		m_TrnVorname = "Phil";
		m_TrnName = "Meier";
		Stimmung = Enums.TrainerStimmung.keine;
		NutzerBonus = 0;
	}

	/// <summary>
	/// Reads only the part chosen by Teil; any other Teil reads nothing and still returns true.
	/// Each part must read its values in the same order Save writes them.
	/// </summary>
	public bool Load(bool ob_alles, byte Teil, int vers = 0)
	{
		switch (Teil)
		{
		case 0:
			m_TrnGeburtstag = LoadClass.LadeUInt("m_TrnGeburtstag");
			m_TrnKomp_Einstellung = LoadClass.LadeByte("m_TrnKomp_Einstellung");
			m_TrnName = LoadClass.LadeString("m_TrnName");
			m_TrnVorname = LoadClass.LadeString("m_TrnVorname");
			break;
		case 1:
			m_CoTrainer_Flag = LoadClass.LadeByte("m_CoTrainer_Flag");
			break;
		case 2:
			coJahresTrn = LoadClass.LadeByte("coJahresTrn");
			break;
		}
		return true;
	}

	/// <summary>
	/// Mirrors Load part by part; changing the order or the set of values in one method without the
	/// other breaks saved games.
	/// </summary>
	public bool Save(bool ob_alles, byte Teil, int vers = 0)
	{
		switch (Teil)
		{
		case 0:
			LoadClass.SaveUInt(m_TrnGeburtstag);
			LoadClass.SaveByte(m_TrnKomp_Einstellung);
			LoadClass.SaveString(m_TrnName);
			LoadClass.SaveString(m_TrnVorname);
			break;
		case 1:
			LoadClass.SaveByte(m_CoTrainer_Flag);
			break;
		case 2:
			LoadClass.SaveByte(coJahresTrn);
			break;
		}
		return true;
	}

	public string getTrainername()
	{
		return m_TrnVorname + " " + m_TrnName;
	}

	/// <summary>
	/// Full name "Vorname Name" cut to zeichenZahl characters by StringHelper.KuerzenmitLeer.
	/// </summary>
	public string getTrainernameKurz(int zeichenZahl)
	{
		return StringHelper.KuerzenmitLeer(getTrainername(), zeichenZahl, false);
	}

	/// <summary>
	/// Portrait lookup in three steps, each trying ".png" then ".jpg" and comparing names
	/// case-insensitively. First a named portrait, then a generated photo keyed by weekday and
	/// month of the birthday, then the same weekday with month 1. Returns null if none match, so
	/// callers must handle a missing image.
	/// </summary>
	public Texture2D getTrainerBild()
	{
		int count = GUI_Token.instance.trainerbilderToken.TrainerBilderNamen.Count;
		string stringVonTag = Zeit.GetDatum(m_TrnGeburtstag, null).Day.ToString();
		string stringVonMonat = Zeit.GetDatum(m_TrnGeburtstag, null).Month.ToString();
		string stringVonJahr = Zeit.GetDatum(m_TrnGeburtstag, null).Year.ToString();
		string datum = "";
		// Day and month are zero-padded to two digits so names match, e.g. day 5 becomes "05".
		if (Zeit.GetDatum(m_TrnGeburtstag, null).Day < 10)
		{
			datum = datum + "0" + stringVonTag + "-";
		}
		else
		{
			datum = datum + stringVonTag + "-";
		}
		if (Zeit.GetDatum(m_TrnGeburtstag, null).Month < 10)
		{
			datum = datum + "0" + stringVonMonat + "-" + stringVonJahr;
		}
		else
		{
			datum = datum + stringVonMonat + "-" + stringVonJahr;
		}
		// Drops the century from a four-digit year: "05-03-1987" has length 10, so Remove(6, 2)
		// gives "05-03-87".
		datum = datum.Remove(datum.Length - 4, 2);
		// Umlauts and ß are spelled out and spaces become dashes, e.g. first name "Phil", surname
		// "Meier" and the date above give "Phil-Meier-05-03-87".
		string dateiname = (m_TrnVorname + "-" + m_TrnName).Replace("ä", "ae").Replace("ü", "ue")
			.Replace("ö", "oe")
			.Replace("ß", "ss")
			.Replace(" ", "-") + "-" + datum;
		for (int i = 0; i < count; i++)
		{
			string endung = ".png";
			for (int j = 0; j < 2; j++)
			{
				switch (j)
				{
				case 0:
					endung = ".png";
					break;
				case 1:
					endung = ".jpg";
					break;
				}
				if ((dateiname + endung).ToLower() == GUI_Token.instance.trainerbilderToken.TrainerBilderNamen[i].ToLower())
				{
					return GUI_Token.instance.trainerbilderToken.TrainerBilder[i];
				}
			}
		}
		string monat = Zeit.GetDatum(m_TrnGeburtstag, null).Month.ToString();
		// DayOfWeek values 0 to 6 become 1 to 7 here, so names run "foto_1_..." to "foto_7_...".
		string wochentag = ((int)(Zeit.GetDatum(m_TrnGeburtstag, null).DayOfWeek + 1)).ToString();
		dateiname = "foto_" + wochentag + "_" + monat;
		count = GUI_Token.instance.trainerbilderToken.GeneratedBilderNamen.Count;
		for (int k = 0; k < count; k++)
		{
			string endung = ".png";
			for (int l = 0; l < 2; l++)
			{
				switch (l)
				{
				case 0:
					endung = ".png";
					break;
				case 1:
					endung = ".jpg";
					break;
				}
				if ((dateiname + endung).ToLower() == GUI_Token.instance.trainerbilderToken.GeneratedBilderNamen[k].ToLower())
				{
					return GUI_Token.instance.trainerbilderToken.GeneratedBilder[k];
				}
			}
		}
		// Last fallback: same weekday, month fixed to 1.
		dateiname = "foto_" + wochentag + "_1";
		count = GUI_Token.instance.trainerbilderToken.GeneratedBilderNamen.Count;
		for (int m = 0; m < count; m++)
		{
			string endung = ".png";
			for (int n = 0; n < 2; n++)
			{
				switch (n)
				{
				case 0:
					endung = ".png";
					break;
				case 1:
					endung = ".jpg";
					break;
				}
				if ((dateiname + endung).ToLower() == GUI_Token.instance.trainerbilderToken.GeneratedBilderNamen[m].ToLower())
				{
					return GUI_Token.instance.trainerbilderToken.GeneratedBilder[m];
				}
			}
		}
		return null;
	}

	public string getTrainerInfoString()
	{
		// Competence is the low nibble; the attitude text is appended only when
		// getEinstellungsString finds one.
		string text = Sprache.Text(140) + ": " + (m_TrnKomp_Einstellung & 0xF).ToString();
		string einstellungsString = getEinstellungsString();
		if (einstellungsString != "")
		{
			text = text + ", " + einstellungsString;
		}
		return text;
	}

	public string getEinstellungsString()
	{
		// Only attitude codes 1 to 7 map to texts 142 to 148; 0 and 8 to 15 give "".
		int einstellung = (m_TrnKomp_Einstellung >> 4) & 0xF;
		string result = "";
		switch (einstellung)
		{
		case 1:
			result = Sprache.Text(142);
			break;
		case 2:
			result = Sprache.Text(143);
			break;
		case 3:
			result = Sprache.Text(144);
			break;
		case 4:
			result = Sprache.Text(145);
			break;
		case 5:
			result = Sprache.Text(146);
			break;
		case 6:
			result = Sprache.Text(147);
			break;
		case 7:
			result = Sprache.Text(148);
			break;
		}
		return result;
	}

	/// <summary>
	/// Rolls and stores the match-day mood. Lower competence and certain attitudes raise the
	/// threshold schwelle; the roll falls into three bands of 20 points each, otherwise no mood.
	/// </summary>
	public Enums.TrainerStimmung getTrainerStimmung()
	{
		Enums.TrainerStimmung trainerStimmung = Enums.TrainerStimmung.keine;
		int kompetenz = m_TrnKomp_Einstellung & 0xF;
		int zuschlag = 0;
		// einstellung is the attitude nibble itself, 0 to 15; values above 7 leave zuschlag at 0.
		int einstellung = (m_TrnKomp_Einstellung >> 4) & 0xF;
		if (einstellung <= 1 || einstellung == 7)
		{
			zuschlag = 0;
		}
		else if (einstellung == 3 || einstellung == 4)
		{
			zuschlag = 10;
		}
		else if (einstellung == 6 || einstellung == 2)
		{
			zuschlag = 20;
		}
		else if (einstellung == 5)
		{
			zuschlag = 30;
		}
		// Example: competence 5, zuschlag 0 gives (100-5+0)/2 = 47, so roll below 7 is nachgefuehl,
		// below 27 mutig, below 47 vorsichtig, otherwise keine.
		int schwelle = (100 - kompetenz + zuschlag) / 2;
		int zufall = RandN.GetZufall(100);
		// With competence 0 and zuschlag 30 the threshold is 65, so a roll below 25 gives
		// nachgefuehl, below 45 mutig and below 65 vorsichtig.
		if (schwelle - 40 > zufall)
		{
			trainerStimmung = Enums.TrainerStimmung.nachgefuehl;
		}
		else if (schwelle - 20 > zufall)
		{
			trainerStimmung = Enums.TrainerStimmung.mutig;
		}
		else if (schwelle > zufall)
		{
			trainerStimmung = Enums.TrainerStimmung.vorsichtig;
		}
		// Stored so that GetNutzerBonus can use it later.
		Stimmung = trainerStimmung;
		return trainerStimmung;
	}

	/// <summary>
	/// Starts from Aufstellungbonus, adds 10 for mutig, 5 for vorsichtig or a random 0 to 10 for
	/// nachgefuehl, and floors the result at -5. Example: -12 with vorsichtig gives -7, which is
	/// raised to -5.
	/// </summary>
	public void GetNutzerBonus(int Aufstellungbonus)
	{
		NutzerBonus = 0;
		NutzerBonus = Aufstellungbonus;
		if (Stimmung == Enums.TrainerStimmung.mutig)
		{
			NutzerBonus += 10;
		}
		else if (Stimmung == Enums.TrainerStimmung.vorsichtig)
		{
			NutzerBonus += 5;
		}
		else if (Stimmung == Enums.TrainerStimmung.nachgefuehl)
		{
			NutzerBonus += RandN.GetZufallRange(0, 10);
		}
		if (NutzerBonus < -5)
		{
			NutzerBonus = -5;
		}
	}

	/// <summary>
	/// Keeps only squad players that obAufstellbar allows for this competition, then builds lineup
	/// and bench from them.
	/// </summary>
	public void SpielAufstCoTrainer(bool istPokal, bool istLaenderspiel, int PTyp)
	{
		List<Spieler> list = new List<Spieler>();
		{
			foreach (Spieler item in m_mannschaft.m_Kader)
			{
				if (item.obAufstellbar(istPokal, istLaenderspiel, PTyp))
				{
					list.Add(item);
				}
			}
		}
		AufstellungMachen(list, istPokal, istLaenderspiel, PTyp);
	}

	/// <summary>
	/// Uses the whole squad with default competition flags; injured players are still dropped
	/// inside the fill methods.
	/// </summary>
	public void AufstCoTrainer()
	{
		AufstellungMachen(m_mannschaft.m_Kader);
	}

	/// <summary>
	/// Fills DreiVierDreiZentral as the baseline, then tries the formations cast from 1 to 11 and
	/// keeps one only if its getStaerke is strictly higher. On a tie the earlier formation stays.
	/// It then fills the winner for real, adds the bench and resets m_Manndeckung to 0.
	/// </summary>
	private void AufstellungMachen(List<Spieler> tempKader, bool istPokal = false, bool istLaenderspiel = false, int PTyp = 0)
	{
		MannschaftsAufstellung mannschaftsAufstellung = m_mannschaft.m_mannschaftsAufstellung;
		Enums.Aufstellung aufstellung = Enums.Aufstellung.DreiVierDreiZentral;
		Enums.Aufstellung wahlSystem = Enums.Aufstellung.DreiVierDreiZentral;
		PositionenIdealBesetzen(mannschaftsAufstellung, wahlSystem, m_mannschaft.s_maxAnzSpieler, tempKader, NutzerBonus, istPokal, istLaenderspiel, PTyp);
		int staerke = m_mannschaft.m_mannschaftsAufstellung.getStaerke();
		for (int i = 1; i < 12; i++)
		{
			wahlSystem = (Enums.Aufstellung)i;
			PositionenIdealBesetzen(mannschaftsAufstellung, wahlSystem, m_mannschaft.s_maxAnzSpieler, tempKader, NutzerBonus, istPokal, istLaenderspiel, PTyp);
			int staerke2 = m_mannschaft.m_mannschaftsAufstellung.getStaerke();
			if (staerke2 > staerke)
			{
				staerke = staerke2;
				aufstellung = wahlSystem;
			}
		}
		// Needed because the loop leaves the lineup in the last formation tried, not the best one.
		PositionenIdealBesetzen(mannschaftsAufstellung, aufstellung, m_mannschaft.s_maxAnzSpieler, tempKader, NutzerBonus, istPokal, istLaenderspiel, PTyp);
		ErsatzbankIdealBesetzen(mannschaftsAufstellung, aufstellung, m_mannschaft.s_maxAnzSpieler, tempKader, NutzerBonus, istPokal, istLaenderspiel, PTyp);
		m_mannschaft.m_Manndeckung = 0L;
	}

	/// <summary>
	/// When the club's Bilanz status is set, a coach exists only if contract 19 holds a SpielerNr
	/// above 0. Otherwise it is true when Nutzer_H.istSpielerNatTeam holds for the club, or when a
	/// surname is set; an empty surname gives false.
	/// </summary>
	public bool ObCoTrainer()
	{
		if (m_mannschaft.m_Verein.m_Bilanz.GetStatus())
		{
			uint Ablaufdatum = 0u;
			uint Wieviel = 0u;
			uint Abstand = 0u;
			uint AnzBezahlt = 0u;
			int SpielerNr = 0;
			int Gehalt = 0;
			bool weiter_bezahlen = false;
			bool gekuendigt = false;
			bool geloest = false;
			m_mannschaft.m_Verein.m_Bilanz.GetVertrag(19u, ref Ablaufdatum, ref Wieviel, ref Abstand, ref AnzBezahlt, ref SpielerNr, ref Gehalt, ref weiter_bezahlen, ref gekuendigt, ref geloest);
			if (SpielerNr > 0)
			{
				return true;
			}
			return false;
		}
		if (Nutzer_H.istSpielerNatTeam(m_mannschaft.m_Verein))
		{
			return true;
		}
		if (m_TrnName.Length > 0)
		{
			return true;
		}
		return false;
	}

	public void JahrestrainingCoTrainer(MannschaftsKalender m_mannschaftsKalender, bool Saisonbeginn = false)
	{
		int wochenNummer = 0;
		// At season start planning begins at week 0, otherwise at the week before the current one;
		// it always runs through week 51.
		wochenNummer = ((!Saisonbeginn) ? (Main.instance.GetSpielewelt().weltKalender.getAktWochenNummer() - 1) : 0);
		while (wochenNummer < 52)
		{
			WochenTrainingCotrainer(wochenNummer, Saisonbeginn, m_mannschaftsKalender);
			wochenNummer++;
		}
	}

	public void WochenTrainingCotrainer(int woche, bool Saisonbeginn, MannschaftsKalender m_mannschaftsKalender)
	{
		RandN.Int(10);
		// Index of the week's first day in the calendar arrays, e.g. week 3 with
		// montagsVerschiebung 2 gives day 23.
		int montagsVerschiebung = woche * 7 + Main.instance.GetSpielewelt().weltKalender.montagsVerschiebung;
		bool spielfreieWoche = false;
		// Weeks before the current week are left as they are.
		if (woche < Main.instance.GetSpielewelt().weltKalender.getAktWochenNummer())
		{
			return;
		}
		TrainingsTag tempTrainingstag = new TrainingsTag();
		spielfreieWoche = m_mannschaftsKalender.istSpielfreieWoche(woche);
		for (int i = 0; i < 7; i++)
		{
			// Days past the end of m_MannschaftsTermine are skipped, so the last week may be
			// planned only partly.
			if (montagsVerschiebung + i >= m_mannschaftsKalender.m_MannschaftsTermine.Length)
			{
				continue;
			}
			int wochentag = Main.instance.GetSpielewelt().weltKalender.getWochentag(montagsVerschiebung + i);
			// Match days and days in a holiday period get no training entry.
			if (m_mannschaftsKalender.istSpieltag(montagsVerschiebung + i) || Urlaub_H.tagLiegInUrlaubszeit(Main.instance.GetSpielewelt().weltKalender.Jahrestag[montagsVerschiebung + i]))
			{
				continue;
			}
			// The day before a match always gets the fixed final training from
			// planeAbschlusstraining.
			if (m_mannschaftsKalender.istVorSpieltag(montagsVerschiebung + i))
			{
				tempTrainingstag = new TrainingsTag();
				planeAbschlusstraining(tempTrainingstag);
				m_mannschaftsKalender.SetTermin(tempTrainingstag, montagsVerschiebung + i);
				continue;
			}
			bool trainingsfrei = false;
			// After a match, weekday 0 or 6 is free; in a week without matches, weekday 0 is free
			// as well.
			if (m_mannschaftsKalender.istNachSpieltag(montagsVerschiebung + i) && (wochentag == 0 || wochentag == 6))
			{
				trainingsfrei = true;
			}
			if (spielfreieWoche && wochentag == 0)
			{
				trainingsfrei = true;
			}
			if (!trainingsfrei)
			{
				tempTrainingstag = new TrainingsTag();
				planeTrainingstag(tempTrainingstag);
				m_mannschaftsKalender.SetTermin(tempTrainingstag, montagsVerschiebung + i);
			}
		}
	}

	/// <summary>
	/// Picks a random unit type from 1 to 23, since the upper bound of Next is exclusive. Second,
	/// third and fourth units follow in a chain, each only if the previous one was added and a roll
	/// from 0 to 9 beats its threshold. A threshold of 6, for example, passes on 7 to 9, a 30%
	/// chance. TrainingseinheitenAuffuellen then fills the remaining places.
	/// </summary>
	private void planeTrainingstag(TrainingsTag tempTrainingstag)
	{
		tempTrainingstag.TrainingstagBereinigen();
		int einheitTyp = RandN.Randomizer.Next(1, 24);
		tempTrainingstag.AddTrainingseinheit((Trainingseinheit.TrainingsEinheitTyp)einheitTyp);
		if (RandN.Randomizer.Next(0, 10) > SC_SettingTraining.wahrscheinlichkeitsGrenzeZweiteTrainingsEinheit)
		{
			einheitTyp = RandN.Randomizer.Next(1, 24);
			tempTrainingstag.AddTrainingseinheit((Trainingseinheit.TrainingsEinheitTyp)einheitTyp);
			if (RandN.Randomizer.Next(0, 10) > SC_SettingTraining.wahrscheinlichkeitsGrenzeDritteTrainingsEinheit)
			{
				einheitTyp = RandN.Randomizer.Next(1, 24);
				tempTrainingstag.AddTrainingseinheit((Trainingseinheit.TrainingsEinheitTyp)einheitTyp);
				if (RandN.Randomizer.Next(0, 10) > SC_SettingTraining.wahrscheinlichkeitsGrenzeVierteTrainingsEinheit)
				{
					einheitTyp = RandN.Randomizer.Next(1, 24);
					tempTrainingstag.AddTrainingseinheit((Trainingseinheit.TrainingsEinheitTyp)einheitTyp);
				}
			}
		}
		tempTrainingstag.TrainingseinheitenAuffuellen();
	}

	/// <summary>
	/// Always four units: one random type, a Trainingsspiel and two frei.
	/// </summary>
	private void planeAbschlusstraining(TrainingsTag tempTrainingstag)
	{
		tempTrainingstag.TrainingstagBereinigen();
		int einheitTyp = RandN.Randomizer.Next(1, 24);
		tempTrainingstag.AddTrainingseinheit((Trainingseinheit.TrainingsEinheitTyp)einheitTyp);
		tempTrainingstag.AddTrainingseinheit(Trainingseinheit.TrainingsEinheitTyp.Trainingsspiel);
		tempTrainingstag.AddTrainingseinheit(Trainingseinheit.TrainingsEinheitTyp.frei);
		tempTrainingstag.AddTrainingseinheit(Trainingseinheit.TrainingsEinheitTyp.frei);
	}

	/// <summary>
	/// Sets each player's coach sympathy to 46 plus the competence of m_mannschaft.m_coTrainer plus
	/// RandN.Int(4). With competence 5 that is 51 plus the random part.
	/// </summary>
	public void TrainerSympathieNullstellen()
	{
		int kaderGroesse = m_mannschaft.m_Kader.GetSize();
		for (int i = 0; i < kaderGroesse; i++)
		{
			int bonus = RandN.Int(4);
			m_mannschaft.m_Kader.GetAt(i).SetSympathieTrainer(0, 46 + (m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung & 0xF) + bonus);
		}
	}

	/// <summary>
	/// Rebuilds the 11 field slots for wahlSystem and puts back the players whose
	/// spielStats.m_derAufstellungsSlot points at them. Bench slots are not recreated; the existing
	/// m_ersatzbank entries are refilled from stored indices 11 and up. Slots with no matching
	/// player get null.
	/// </summary>
	public static void AufstellungTorshow(MannschaftsAufstellung mannschaftsAufstellung, Enums.Aufstellung wahlSystem, List<Spieler> tempKader)
	{
		mannschaftsAufstellung.LoescheAufstellung();
		mannschaftsAufstellung.AufstellungWaehlen(wahlSystem);
		KaderAufstellungsSlot item = new KaderAufstellungsSlot(Enums.Spielfeldposition.ZentralerStuermer);
		for (int i = 0; i < 11; i++)
		{
			item = new KaderAufstellungsSlot(mannschaftsAufstellung.getSpielfeldPosition(i));
			mannschaftsAufstellung.AddToAufstellung(item);
		}
		for (int j = 0; j < mannschaftsAufstellung.m_aufstellungsSlots.Count; j++)
		{
			Spieler m_spieler = FindeAufstellungsSpieler(j, tempKader);
			mannschaftsAufstellung.m_aufstellungsSlots[j].m_spieler = m_spieler;
		}
		for (int k = 0; k < mannschaftsAufstellung.m_ersatzbank.Count; k++)
		{
			Spieler m_spieler2 = FindeAufstellungsSpielerErsatzbank(k, tempKader);
			mannschaftsAufstellung.m_ersatzbank[k].m_spieler = m_spieler2;
		}
	}

	/// <summary>
	/// Returns the first player whose stored slot equals SlotNr, or null if none does.
	/// </summary>
	public static Spieler FindeAufstellungsSpieler(int SlotNr, List<Spieler> tempKader)
	{
		for (int i = 0; i < tempKader.Count; i++)
		{
			if (tempKader[i].spielStats.m_derAufstellungsSlot == SlotNr)
			{
				return tempKader[i];
			}
		}
		return null;
	}

	public static Spieler FindeAufstellungsSpielerErsatzbank(int SlotNr, List<Spieler> tempKader)
	{
		for (int i = 0; i < tempKader.Count; i++)
		{
			// Bench slot k matches stored index k + 11, so bench slot 0 takes index 11.
			if (tempKader[i].spielStats.m_derAufstellungsSlot >= 11 && tempKader[i].spielStats.m_derAufstellungsSlot == SlotNr + 11)
			{
				return tempKader[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Fills the eleven in three passes: players at their main position, then at their secondary
	/// position, then anyone left, where the user's own player may only go to striker positions. A
	/// taken slot changes hands only when the newcomer has strictly higher coach strength; vergeben
	/// keeps a player in at most one slot. Injured players are left out.
	/// </summary>
	public static void PositionenIdealBesetzen(MannschaftsAufstellung mannschaftsAufstellung, Enums.Aufstellung wahlSystem, int maxKadergroesse, List<Spieler> tempKader, int nutzerSpielerBonus, bool istPokal = false, bool istLaenderspiel = false, int PTyp = 0)
	{
		List<Spieler> kandidaten = new List<Spieler>();
		kandidaten.Clear();
		List<Spieler> vergeben = new List<Spieler>();
		vergeben.Clear();
		foreach (Spieler tempKader2 in tempKader)
		{
			if (tempKader2.m_Verletzung == 0)
			{
				kandidaten.Add(tempKader2);
			}
		}
		// Clears the lineup and sets the formation before the 11 slots are made from its
		// positions; the slots are new, so none is taken at the start.
		mannschaftsAufstellung.LoescheAufstellung();
		mannschaftsAufstellung.AufstellungWaehlen(wahlSystem);
		KaderAufstellungsSlot kaderAufstellungsSlot = new KaderAufstellungsSlot(Enums.Spielfeldposition.ZentralerStuermer);
		for (int i = 0; i < 11; i++)
		{
			kaderAufstellungsSlot = new KaderAufstellungsSlot(mannschaftsAufstellung.getSpielfeldPosition(i));
			mannschaftsAufstellung.AddToAufstellung(kaderAufstellungsSlot);
		}
		foreach (KaderAufstellungsSlot aufstellungsSlot in mannschaftsAufstellung.m_aufstellungsSlots)
		{
			foreach (Spieler item in kandidaten)
			{
				if (item.GetPosEnum() != aufstellungsSlot.m_Position || vergeben.Contains(item))
				{
					continue;
				}
				if (aufstellungsSlot.belegt)
				{
					byte coachStaerkeAufPos = Spieler_H.getCoachStaerkeAufPos(aufstellungsSlot.m_spieler, aufstellungsSlot.m_Position, nutzerSpielerBonus, istPokal, istLaenderspiel, PTyp);
					if (Spieler_H.getCoachStaerkeAufPos(item, aufstellungsSlot.m_Position, nutzerSpielerBonus, istPokal, istLaenderspiel, PTyp) > coachStaerkeAufPos)
					{
						// The displaced player is freed, so a later slot or a later pass can still
						// place him; slots already visited are not looked at again.
						vergeben.Remove(aufstellungsSlot.m_spieler);
						aufstellungsSlot.m_spieler = item;
						vergeben.Add(item);
					}
				}
				else
				{
					aufstellungsSlot.m_spieler = item;
					vergeben.Add(item);
				}
			}
		}
		foreach (KaderAufstellungsSlot aufstellungsSlot2 in mannschaftsAufstellung.m_aufstellungsSlots)
		{
			foreach (Spieler item2 in kandidaten)
			{
				// Players whose secondary position is keine are skipped in this pass.
				if (item2.GetNPosEnum() != Enums.Spielfeldposition.keine && item2.GetNPosEnum() == aufstellungsSlot2.m_Position && !vergeben.Contains(item2))
				{
					if (aufstellungsSlot2.belegt)
					{
						byte coachStaerkeAufPos2 = Spieler_H.getCoachStaerkeAufPos(aufstellungsSlot2.m_spieler, aufstellungsSlot2.m_Position, nutzerSpielerBonus, istPokal, istLaenderspiel, PTyp);
						if (Spieler_H.getCoachStaerkeAufPos(item2, aufstellungsSlot2.m_Position, nutzerSpielerBonus, istPokal, istLaenderspiel, PTyp) > coachStaerkeAufPos2)
						{
							vergeben.Remove(aufstellungsSlot2.m_spieler);
							aufstellungsSlot2.m_spieler = item2;
							vergeben.Add(item2);
						}
					}
					else
					{
						aufstellungsSlot2.m_spieler = item2;
						vergeben.Add(item2);
					}
				}
			}
		}
		foreach (KaderAufstellungsSlot aufstellungsSlot3 in mannschaftsAufstellung.m_aufstellungsSlots)
		{
			foreach (Spieler item3 in kandidaten)
			{
				// Any free player may take any slot here, except the user's own player, who only
				// goes to striker slots. Ties keep the player who came earlier in the squad order.
				if (vergeben.Contains(item3) || (Game.istNutzerSpieler(item3) && !Spieler_H.PositionistStuerner(aufstellungsSlot3.m_Position)))
				{
					continue;
				}
				if (aufstellungsSlot3.belegt)
				{
					byte coachStaerkeAufPos3 = Spieler_H.getCoachStaerkeAufPos(aufstellungsSlot3.m_spieler, aufstellungsSlot3.m_Position, nutzerSpielerBonus, istPokal, istLaenderspiel, PTyp);
					if (Spieler_H.getCoachStaerkeAufPos(item3, aufstellungsSlot3.m_Position, nutzerSpielerBonus, istPokal, istLaenderspiel, PTyp) > coachStaerkeAufPos3)
					{
						vergeben.Remove(aufstellungsSlot3.m_spieler);
						aufstellungsSlot3.m_spieler = item3;
						vergeben.Add(item3);
					}
				}
				else
				{
					aufstellungsSlot3.m_spieler = item3;
					vergeben.Add(item3);
				}
			}
		}
	}

	/// <summary>
	/// Single pass over the slots: a player fits if PasstPosition accepts his main position. A
	/// newcomer takes a filled slot only when his m_Note is strictly lower than the slot's getNote.
	/// Injured players are left out.
	/// </summary>
	public static void PositionenNachNoteBesetzen(MannschaftsAufstellung mannschaftsAufstellung, Enums.Aufstellung wahlSystem, int maxKadergroesse, List<Spieler> tempKader)
	{
		List<Spieler> kandidaten = new List<Spieler>();
		kandidaten.Clear();
		List<Spieler> vergeben = new List<Spieler>();
		vergeben.Clear();
		mannschaftsAufstellung.LoescheAufstellung();
		mannschaftsAufstellung.AufstellungWaehlen(wahlSystem);
		KaderAufstellungsSlot kaderAufstellungsSlot = new KaderAufstellungsSlot(Enums.Spielfeldposition.ZentralerStuermer);
		for (int i = 0; i < 11; i++)
		{
			kaderAufstellungsSlot = new KaderAufstellungsSlot(mannschaftsAufstellung.getSpielfeldPosition(i));
			mannschaftsAufstellung.AddToAufstellung(kaderAufstellungsSlot);
		}
		foreach (Spieler tempKader2 in tempKader)
		{
			if (tempKader2.m_Verletzung == 0)
			{
				kandidaten.Add(tempKader2);
			}
		}
		foreach (KaderAufstellungsSlot aufstellungsSlot in mannschaftsAufstellung.m_aufstellungsSlots)
		{
			foreach (Spieler item in kandidaten)
			{
				if (!Spieler_H.PasstPosition(aufstellungsSlot.m_Position, item.GetPosEnum()) || vergeben.Contains(item))
				{
					continue;
				}
				if (aufstellungsSlot.belegt)
				{
					float slotNote = aufstellungsSlot.getNote();
					if (item.spielStats.m_Note < slotNote)
					{
						vergeben.Remove(aufstellungsSlot.m_spieler);
						aufstellungsSlot.m_spieler = item;
						vergeben.Add(item);
					}
				}
				else
				{
					aufstellungsSlot.m_spieler = item;
					vergeben.Add(item);
				}
			}
		}
	}

	/// <summary>
	/// Injured (m_Ausfalldauer &gt; 0) and suspended players return at once. Otherwise the player
	/// is compared with a rival set through pKonkurrent: on the field, the best substitute; on the
	/// bench, the weakest field player; outside the squad, the weakest squad player. Any other
	/// state gives verletzt if he was hurt before or during the match, else keines.
	/// </summary>
	public Enums.TrainerUrteil GetUrteil(Spieler pSpieler, bool Pokalspiel, bool Nationalspiel, int PTyp, ref Spieler pKonkurrent)
	{
		Enums.TrainerUrteil result = Enums.TrainerUrteil.keines;
		if (pSpieler.m_Ausfalldauer > 0)
		{
			return Enums.TrainerUrteil.verletzt;
		}
		if (pSpieler.obGesperrt(Pokalspiel, Nationalspiel, PTyp))
		{
			return Enums.TrainerUrteil.gesperrt;
		}
		switch (pSpieler.spielStats.m_wechsel)
		{
		case Enums.SpielPlatz.aufdemFeld:
			pKonkurrent = m_mannschaft.m_mannschaftsAufstellung.GetBestenErsatzspieler(true);
			result = GetUrteilAbstand(pSpieler, pKonkurrent);
			break;
		case Enums.SpielPlatz.nuraufderBank:
			pKonkurrent = m_mannschaft.m_mannschaftsAufstellung.GetSchlechtestenFeldspieler(true, null, 0);
			result = GetUrteilAbstand(pKonkurrent, pSpieler);
			break;
		case Enums.SpielPlatz.nichtimKader:
			pKonkurrent = m_mannschaft.m_mannschaftsAufstellung.GetSchlechtestenKaderspieler(true);
			result = GetUrteilAbstand(pKonkurrent, pSpieler);
			break;
		default:
			if (pSpieler.spielStats.wurdeVerletzt() || pSpieler.spielStats.m_wechsel == Enums.SpielPlatz.vorSpielVerletzt)
			{
				result = Enums.TrainerUrteil.verletzt;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Takes the field player's strength minus the outsider's. Below -2 gives unverdient, -2 to 5
	/// gives knapp, above 5 gives klar; if either player is null the verdict is klar. Example: 70
	/// against 68 gives 2, so knapp.
	/// </summary>
	public Enums.TrainerUrteil GetUrteilAbstand(Spieler pFeld, Spieler kdraussen)
	{
		Enums.TrainerUrteil result = Enums.TrainerUrteil.keines;
		if (pFeld == null || kdraussen == null)
		{
			result = Enums.TrainerUrteil.klar;
		}
		else
		{
			int differenz = pFeld.getStaerke() - kdraussen.getStaerke();
			if (differenz < -2)
			{
				result = Enums.TrainerUrteil.unverdient;
			}
			else if (differenz <= 5)
			{
				result = Enums.TrainerUrteil.knapp;
			}
			else
			{
				result = Enums.TrainerUrteil.klar;
			}
		}
		return result;
	}

	/// <summary>
	/// Clears the bench and prepares maxKadergroesse - 11 places. Every starter is marked as taken,
	/// then two passes fill the bench slots without any position filter. A newcomer replaces a slot
	/// holder only with strictly higher coach strength on that slot's position.
	/// </summary>
	public void ErsatzbankIdealBesetzen(MannschaftsAufstellung mannschaftsAufstellung, Enums.Aufstellung wahlSystem, int maxKadergroesse, List<Spieler> tempKader, int nutzerSpielerBonus, bool istPokal = false, bool istLaenderspiel = false, int PTyp = 0)
	{
		mannschaftsAufstellung.LoescheErsatzbank();
		mannschaftsAufstellung.ErsatzbankVorbereiten(maxKadergroesse - 11);
		List<Spieler> kandidaten = new List<Spieler>();
		kandidaten.Clear();
		List<Spieler> vergeben = new List<Spieler>();
		vergeben.Clear();
		KaderAufstellungsSlot kaderAufstellungsSlot = new KaderAufstellungsSlot(Enums.Spielfeldposition.ZentralerStuermer);
		for (int i = 0; i < 11; i++)
		{
			kaderAufstellungsSlot = mannschaftsAufstellung.getAufstellungsInfo(i);
			if (kaderAufstellungsSlot.belegt)
			{
				vergeben.Add(kaderAufstellungsSlot.m_spieler);
			}
		}
		if (NutzerBonus < -50)
		{
			vergeben.Add(Game.getcurrentPlayer().m_NutzerSpieler);
		}
		foreach (Spieler tempKader2 in tempKader)
		{
			if (tempKader2.m_Verletzung == 0)
			{
				kandidaten.Add(tempKader2);
			}
		}
		// Twelve slots are appended whatever maxKadergroesse is; slots with position Gesperrt are
		// skipped below.
		for (int j = 0; j < 12; j++)
		{
			kaderAufstellungsSlot = new KaderAufstellungsSlot(mannschaftsAufstellung.getErsatzbankPosition(j));
			mannschaftsAufstellung.AddToErsatzbank(kaderAufstellungsSlot);
		}
		foreach (KaderAufstellungsSlot item in mannschaftsAufstellung.m_ersatzbank)
		{
			if (item.m_Position == Enums.Spielfeldposition.Gesperrt)
			{
				continue;
			}
			foreach (Spieler item2 in kandidaten)
			{
				if (vergeben.Contains(item2))
				{
					continue;
				}
				if (item.belegt)
				{
					byte coachStaerkeAufPos = Spieler_H.getCoachStaerkeAufPos(item.m_spieler, item.m_Position, nutzerSpielerBonus, istPokal, istLaenderspiel, PTyp);
					if (Spieler_H.getCoachStaerkeAufPos(item2, item.m_Position, nutzerSpielerBonus, istPokal, istLaenderspiel, PTyp) > coachStaerkeAufPos)
					{
						vergeben.Remove(item.m_spieler);
						item.m_spieler = item2;
						vergeben.Add(item2);
					}
				}
				else
				{
					item.m_spieler = item2;
					vergeben.Add(item2);
				}
			}
		}
		// Same rule again: players freed by a swap in the first pass can now fill slots that are
		// still empty or held by weaker players.
		foreach (KaderAufstellungsSlot item3 in mannschaftsAufstellung.m_ersatzbank)
		{
			if (item3.m_Position == Enums.Spielfeldposition.Gesperrt)
			{
				continue;
			}
			foreach (Spieler item4 in kandidaten)
			{
				if (vergeben.Contains(item4))
				{
					continue;
				}
				if (item3.belegt)
				{
					byte coachStaerkeAufPos2 = Spieler_H.getCoachStaerkeAufPos(item3.m_spieler, item3.m_Position, nutzerSpielerBonus, istPokal, istLaenderspiel, PTyp);
					if (Spieler_H.getCoachStaerkeAufPos(item4, item3.m_Position, nutzerSpielerBonus, istPokal, istLaenderspiel, PTyp) > coachStaerkeAufPos2)
					{
						vergeben.Remove(item3.m_spieler);
						item3.m_spieler = item4;
						vergeben.Add(item4);
					}
				}
				else
				{
					item3.m_spieler = item4;
					vergeben.Add(item4);
				}
			}
		}
	}
}
