/*
 * Builds a random Spieler from target values and spreads, drawing every random attribute from
 * RandN except one nationality choice. Get calls the other methods in a fixed order. Name and
 * nationality come first, because GetRandomSpielerAussehen reads the nationality. Then age comes
 * from GetAlterRand, and then strength, because SkillWerteVereilen derives the fifteen training
 * values from it. Position, height, optional traits and a contract follow.
 */
using System;
using Enums;
using UnityEngine;

public class GetRandomSpieler
{
	/// <summary>
	/// DSStaerke, DSAlter and DSTalent are targets and the ABW parameters are spreads around them.
	/// TalentMAX and Profi are not read here.
	/// </summary>
	public static Spieler Get(Nation pNat, byte Position, float DSStaerke, int DSAlter, float DSTalent, int TalentMAX, bool Profi, int ABWStaerke = 0, int ABWAlter = 0, float ABWTalent = 0f, bool frei = false)
	{
		Spieler spieler = new Spieler
		{
			stats =
			{
				m_Profi_seit = (ushort)Main.instance.GetSpielewelt().weltKalender.getaktJahr()
			}
		};
		// When no name can be drawn, the names stay empty and the nation's own id becomes the
		// nationality, so the look lookup below still gets an index.
		if (!pNat.namen.GetRandomName(ref spieler.m_Vorname, ref spieler.m_KName, ref spieler.m_Name, ref spieler.m_NationID[0], frei))
		{
			spieler.m_Vorname = "";
			spieler.m_KName = "";
			spieler.m_Name = "";
			spieler.m_NationID[0] = pNat.m_LandID;
		}
		// Must follow the name step, since the look is chosen from m_NationID.
		spieler.m_Aussehen = (byte)GetRandomSpielerAussehen(spieler);
		GetAlterRand(spieler, DSAlter, ABWAlter);
		spieler.m_spielerUID = Welt.getNextSpielerUID();
		// The strength window runs from DSStaerke minus ABWStaerke (at least 5) up to DSStaerke
		// minus 1. If that inverts, the top moves to min + 1 and is then capped at 99. Example:
		// DSStaerke 60 with ABWStaerke 10 gives 50 and 59, so bereich is 10 and the draw is added
		// to 50. With ABWStaerke 0 the window becomes 60 to 61.
		int minWert = (int)DSStaerke - ABWStaerke;
		if (minWert < 5)
		{
			minWert = 5;
		}
		int maxWert = (int)DSStaerke - 1;
		if (maxWert < 1)
		{
			maxWert = 1;
		}
		if (maxWert < minWert)
		{
			maxWert = minWert + 1;
		}
		if (maxWert > 99)
		{
			maxWert = 99;
		}
		int bereich = maxWert - minWert + 1;
		int zufall = RandN.Int(bereich);
		spieler.m_Staerke = (byte)(minWert + zufall);
		// The talent window is centred on DSTalent with half-width ABWTalent, floored at 1 and
		// widened to at least two values. Example: 7.5 and 2 give 5 and 9, so bereich is 5.
		minWert = (int)(DSTalent - (float)ABWTalent);
		if (minWert < 1)
		{
			minWert = 1;
		}
		maxWert = (int)(DSTalent + (float)ABWTalent);
		if (maxWert < 1)
		{
			maxWert = 1;
		}
		if (maxWert <= minWert)
		{
			maxWert = minWert + 1;
		}
		bereich = maxWert - minWert + 1;
		zufall = RandN.Int(bereich);
		spieler.m_Talent = (byte)(minWert + zufall);
		// Reads m_Staerke, so it has to run after the strength draw.
		SkillWerteVereilen(spieler);
		spieler.m_HauptPosition = Position;
		spieler.m_NebenPosition = GetRandomNebenPos(Position);
		// Positions 2, 3 and 4, which lie within one of 3, start 10 higher.
		int groesse = 170;
		if (Math.Abs(3 - Position) <= 1)
		{
			groesse += 10;
		}
		// The spread is itself random, and the deviation drawn within it is centred by subtracting
		// half of it. Example: streuung 20 gives RandN.Int(20) minus 10.
		int streuung = RandN.Int(35);
		// The spread term is added as a signed value, so a negative value lowers the height.
		int abweichung = RandN.Int(streuung);
		abweichung -= streuung >> 1;
		groesse += abweichung;
		spieler.m_Koerpergroesse = (byte)groesse;
		int chance = 50;
		// Each optional trait is drawn when RandN.Int(100) <= chance. Traits that are not drawn
		// keep what the constructor set.
		if (RandN.Int(100) <= chance)
		{
			zufall = RandN.Int(11);
			spieler.m_Charakter1 = (byte)zufall;
		}
		zufall = RandN.Int(4);
		spieler.SetGesundheit(70 + RandN.Int(30));
		chance = 10;
		if (RandN.Int(100) <= chance)
		{
			zufall = RandN.Int(4);
			spieler.SetPublikum((Publikum)zufall);
		}
		chance = 30;
		if (RandN.Int(100) <= chance)
		{
			zufall = RandN.Int(13);
			spieler.m_SPSkill = (byte)(1 + zufall);
		}
		if (Position == 0)
		{
			spieler.m_Rueckennr = 1;
		}
		else
		{
			spieler.m_Rueckennr = 2;
		}
		uint dJahresGehalt = 0u;
		uint dHandgeld = 0u;
		// zufall is passed by ref to both contract calls. Salary and signing fee are cut to 90
		// percent in unsigned integer math, multiplying before dividing, so 50005 becomes 45004.
		spieler.spielerVertrag.GetGehaltsVorstellung(ref dJahresGehalt, ref dHandgeld, ref zufall, 14);
		dJahresGehalt *= 9;
		dJahresGehalt /= 10;
		dHandgeld *= 9;
		dHandgeld /= 10;
		spieler.spielerVertrag.SetVertrag(ref dJahresGehalt, ref dHandgeld, ref zufall);
		// A player older than 50 is logged and gets exactly one more age draw, and that result is
		// kept.
		if (spieler.GetAlter() > 50)
		{
			Deb.Log("Spieler gemacht " + spieler.GetNameGekuerzt(25) + " Alter:" + spieler.GetAlter());
			GetAlterRand(spieler, DSAlter, ABWAlter);
		}
		return spieler;
	}

	/// <summary>
	/// Maps bands of one RandN.GetZufall(1000) draw to a secondary position, and position 0 always
	/// yields 12. For positions 2, 3 and 4 a draw past their last band falls through the later
	/// checks to the final return 12. Example: position 1 with 350 returns 3.
	/// </summary>
	public static byte GetRandomNebenPos(int Position)
	{
		int zufall = RandN.GetZufall(1000);
		if (Position == 0)
		{
			return 12;
		}
		if (Position == 1)
		{
			if (zufall < 200)
			{
				return 2;
			}
			if (zufall < 400)
			{
				return 3;
			}
			if (zufall < 600)
			{
				return 4;
			}
			return 12;
		}
		if (Position == 2)
		{
			if (zufall < 300)
			{
				return 3;
			}
			if (zufall < 400)
			{
				return 4;
			}
			if (zufall < 600)
			{
				return 1;
			}
		}
		if (Position == 3)
		{
			if (zufall < 300)
			{
				return 2;
			}
			if (zufall < 400)
			{
				return 4;
			}
			if (zufall < 600)
			{
				return 1;
			}
		}
		if (Position == 4)
		{
			if (zufall < 100)
			{
				return 7;
			}
			if (zufall < 200)
			{
				return 6;
			}
			if (zufall < 300)
			{
				return 5;
			}
			if (zufall < 400)
			{
				return 1;
			}
			if (zufall < 500)
			{
				return 2;
			}
			if (zufall < 600)
			{
				return 3;
			}
		}
		// If the drawn band equals the main position, 12 is returned instead, so positions 5 to 8
		// never get themselves as secondary.
		if (Position == 7 || Position == 8 || Position == 6 || Position == 5)
		{
			byte nebenPos = 12;
			if (zufall < 200)
			{
				nebenPos = 7;
			}
			else if (zufall < 400)
			{
				nebenPos = 8;
			}
			else if (zufall < 500)
			{
				nebenPos = 5;
			}
			else if (zufall < 600)
			{
				nebenPos = 6;
			}
			else if (zufall < 700)
			{
				nebenPos = 4;
			}
			if (nebenPos == Position)
			{
				return 12;
			}
			return nebenPos;
		}
		return 12;
	}

	/// <summary>
	/// Each bound outside 17 to 99 is replaced on its own: a bad lower bound becomes 17 and a bad
	/// upper bound becomes 67. The defaults 18 and 0 leave bereich at 1.
	/// </summary>
	public static void GetAlterRand(Spieler pSpieler, int DSAlter = 18, int ABWAlter = 0)
	{
		int minAlter = DSAlter - ABWAlter;
		if (minAlter < 17 || minAlter > 99)
		{
			minAlter = 17;
		}
		int maxAlter = DSAlter + ABWAlter;
		if (maxAlter < 17 || maxAlter > 99)
		{
			maxAlter = 67;
		}
		int bereich = maxAlter - minAlter + 1;
		int wert = RandN.Int(bereich);
		wert += minAlter;
		// Packs the birth year into the upper 16 bits, the month into bits 8 to 15 and the day
		// into the low 8 bits.
		pSpieler.m_Geburtsdatum = Main.instance.GetSpielewelt().weltKalender.getaktJahr() - (uint)wert;
		pSpieler.m_Geburtsdatum <<= 16;
		// The month is drawn zero-based to index Kalender_H.s_Tage_der_Monate and is then
		// incremented. The day is likewise shifted to start at 1.
		wert = RandN.Int(12);
		bereich = RandN.Int(Kalender_H.s_Tage_der_Monate[wert]) + 1;
		wert++;
		pSpieler.m_Geburtsdatum |= (uint)((wert << 8) | bereich);
	}

	/// <summary>
	/// Picks a look value from cumulative thresholds on one RandN.Int(100) draw, using the table of
	/// the nationality's m_Aussehen type. A second nationality (anything but ushort.MaxValue)
	/// replaces the type 30 percent of the time, drawn from UnityEngine.Random. Types outside the
	/// switch return 0. Example: type 3 with draw 75 returns 11.
	/// </summary>
	public static int GetRandomSpielerAussehen(Spieler pSpieler)
	{
		int result = 0;
		int zufall = 0;
		int aussehenTyp = 0;
		zufall = RandN.Int(100);
		aussehenTyp = Welt_H.Nationalitaeten[pSpieler.m_NationID[0]].m_Aussehen;
		if (pSpieler.m_NationID[1] != ushort.MaxValue && UnityEngine.Random.Range(0, 100) < 30)
		{
			aussehenTyp = Welt_H.Nationalitaeten[pSpieler.m_NationID[1]].m_Aussehen;
		}
		switch (aussehenTyp)
		{
		case 0:
			if (zufall < 20)
			{
				result = 0;
				break;
			}
			if (zufall < 40)
			{
				result = 1;
				break;
			}
			if (zufall < 60)
			{
				result = 2;
				break;
			}
			if (zufall < 70)
			{
				result = 3;
				break;
			}
			if (zufall < 80)
			{
				result = 4;
				break;
			}
			if (zufall < 90)
			{
				result = 5;
				break;
			}
			if (zufall < 93)
			{
				result = 6;
				break;
			}
			if (zufall < 86)
			{
				result = 7;
				break;
			}
			if (zufall < 99)
			{
				result = 8;
				break;
			}
			result = 1;
			break;
		case 1:
			if (zufall < 15)
			{
				result = 3;
				break;
			}
			if (zufall < 30)
			{
				result = 4;
				break;
			}
			if (zufall < 45)
			{
				result = 5;
				break;
			}
			if (zufall < 55)
			{
				result = 0;
				break;
			}
			if (zufall < 65)
			{
				result = 1;
				break;
			}
			if (zufall < 75)
			{
				result = 2;
				break;
			}
			if (zufall < 81)
			{
				result = 6;
				break;
			}
			if (zufall < 87)
			{
				result = 7;
				break;
			}
			if (zufall < 93)
			{
				result = 8;
				break;
			}
			if (zufall < 95)
			{
				result = 9;
				break;
			}
			if (zufall < 97)
			{
				result = 6;
				break;
			}
			if (zufall < 99)
			{
				result = 2;
				break;
			}
			result = 1;
			break;
		case 2:
			if (zufall < 20)
			{
				result = 6;
				break;
			}
			if (zufall < 40)
			{
				result = 7;
				break;
			}
			if (zufall < 60)
			{
				result = 8;
				break;
			}
			if (zufall < 69)
			{
				result = 3;
				break;
			}
			if (zufall < 78)
			{
				result = 4;
				break;
			}
			if (zufall < 87)
			{
				result = 5;
				break;
			}
			if (zufall < 90)
			{
				result = 9;
				break;
			}
			if (zufall < 93)
			{
				result = 10;
				break;
			}
			if (zufall < 96)
			{
				result = 1;
				break;
			}
			if (zufall < 98)
			{
				result = 0;
				break;
			}
			if (zufall < 99)
			{
				result = 2;
				break;
			}
			result = 7;
			break;
		case 3:
			if (zufall < 70)
			{
				result = 12;
				break;
			}
			if (zufall < 90)
			{
				result = 11;
				break;
			}
			if (zufall < 96)
			{
				result = 9;
				break;
			}
			result = 12;
			break;
		case 4:
			if (zufall < 50)
			{
				result = 11;
				break;
			}
			if (zufall < 70)
			{
				result = 12;
				break;
			}
			if (zufall < 78)
			{
				result = 9;
				break;
			}
			if (zufall < 88)
			{
				result = 10;
				break;
			}
			if (zufall < 94)
			{
				result = 7;
				break;
			}
			if (zufall < 98)
			{
				result = 8;
				break;
			}
			result = 6;
			break;
		case 5:
			if (zufall < 45)
			{
				result = 12;
				break;
			}
			if (zufall < 60)
			{
				result = 11;
				break;
			}
			if (zufall < 65)
			{
				result = 0;
				break;
			}
			if (zufall < 70)
			{
				result = 1;
				break;
			}
			if (zufall < 75)
			{
				result = 2;
				break;
			}
			if (zufall < 80)
			{
				result = 3;
				break;
			}
			if (zufall < 84)
			{
				result = 4;
				break;
			}
			if (zufall < 88)
			{
				result = 5;
				break;
			}
			if (zufall < 91)
			{
				result = 6;
				break;
			}
			if (zufall < 94)
			{
				result = 7;
				break;
			}
			if (zufall < 96)
			{
				result = 8;
				break;
			}
			if (zufall < 98)
			{
				result = 9;
				break;
			}
			result = 10;
			break;
		case 6:
			if (zufall < 60)
			{
				result = 13;
				break;
			}
			if (zufall < 80)
			{
				result = 14;
				break;
			}
			if (zufall < 95)
			{
				result = 14;
				break;
			}
			result = 13;
			break;
		case 7:
			if (zufall < 30)
			{
				result = 13;
				break;
			}
			if (zufall < 62)
			{
				result = 14;
				break;
			}
			if (zufall < 98)
			{
				result = 15;
				break;
			}
			result = 14;
			break;
		case 8:
			if (zufall < 10)
			{
				result = 12;
				break;
			}
			if (zufall < 25)
			{
				result = 11;
				break;
			}
			if (zufall < 35)
			{
				result = 9;
				break;
			}
			if (zufall < 45)
			{
				result = 10;
				break;
			}
			if (zufall < 55)
			{
				result = 0;
				break;
			}
			if (zufall < 64)
			{
				result = 1;
				break;
			}
			if (zufall < 72)
			{
				result = 2;
				break;
			}
			if (zufall < 78)
			{
				result = 3;
				break;
			}
			if (zufall < 83)
			{
				result = 4;
				break;
			}
			if (zufall < 88)
			{
				result = 5;
				break;
			}
			if (zufall < 93)
			{
				result = 6;
				break;
			}
			if (zufall < 98)
			{
				result = 7;
				break;
			}
			result = 8;
			break;
		case 9:
			if (zufall < 30)
			{
				result = 9;
				break;
			}
			if (zufall < 62)
			{
				result = 10;
				break;
			}
			if (zufall < 68)
			{
				result = 6;
				break;
			}
			if (zufall < 75)
			{
				result = 7;
				break;
			}
			if (zufall < 82)
			{
				result = 8;
				break;
			}
			if (zufall < 85)
			{
				result = 3;
				break;
			}
			if (zufall < 88)
			{
				result = 4;
				break;
			}
			if (zufall < 92)
			{
				result = 5;
				break;
			}
			if (zufall < 95)
			{
				result = 1;
				break;
			}
			if (zufall < 98)
			{
				result = 0;
				break;
			}
			result = 2;
			break;
		}
		return result;
	}

	/// <summary>
	/// The first pass lowers each training value below strength by a RandN.Int(10) draw, capped at
	/// strength, and sums what was removed. The second pass hands that sum back in RandN.Int(5)
	/// steps, trimming the last step to the remainder and skipping steps that would pass 99. The
	/// total therefore ends at fifteen times strength.
	/// </summary>
	public static void SkillWerteVereilen(Spieler pSpieler)
	{
		int abzug = 0;
		int summe = 0;
		int staerke = pSpieler.m_Staerke;
		// Clamping on the player too keeps later reads consistent with the values computed here.
		if (pSpieler.m_Staerke > 99)
		{
			pSpieler.m_Staerke = 99;
			staerke = pSpieler.m_Staerke;
		}
		for (int i = 0; i < 15; i++)
		{
			abzug = RandN.Int(10);
			if (abzug >= staerke)
			{
				abzug = staerke;
			}
			summe += abzug;
			pSpieler.setTrainingswert((TrainingsWert.TrainingsWertTyp)i, (byte)(staerke - abzug));
		}
		int rest = summe;
		while (rest > 0)
		{
			for (int j = 0; j < 15; j++)
			{
				abzug = RandN.Int(5);
				if (rest - abzug < 0)
				{
					abzug = rest;
				}
				if (pSpieler.getTrainingswert((TrainingsWert.TrainingsWertTyp)j) + abzug > 99)
				{
					abzug = 0;
				}
				pSpieler.setTrainingswert((TrainingsWert.TrainingsWertTyp)j, (byte)(pSpieler.getTrainingswert((TrainingsWert.TrainingsWertTyp)j) + abzug));
				rest -= abzug;
				if (rest <= 0)
				{
					break;
				}
			}
		}
	}
}
