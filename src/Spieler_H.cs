/*
 * Static helpers for football players: position matching, strength on a given position, localized
 * labels, shortened names, photo, flag and crest textures, market value, and recording match
 * statistics into per-competition counters. getCoachStaerkeAufPos chains getStaerkeAufPos, then
 * getSympathieStark, then home or away character modifiers for user-controlled players.
 * getSpielerFoto checks candidate names against the name lists in GUI_Token.instance in three
 * passes and returns the matching texture. The stat writers pick their counter set from Pokal,
 * Laenderspiel and PTyp in the same order: a cup with PTyp 9 that is not an international, or an
 * international cup with PTyp 19, records no counters. A user's player is recognised by reference
 * against the Game.nutzer entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds no per-instance state; every member is static, and the tables at the end are shared by all
/// callers.
/// </summary>
public class Spieler_H
{
	/// <summary>
	/// Groups positions. Torwart and Mittelfeld match only themselves. Any defender target,
	/// including the generic Verteidiger, accepts the three concrete defender positions. Any
	/// forward target, including Stuermer, accepts the four concrete forward positions. A generic
	/// Verteidiger or Stuermer passed as eigenPosition matches nothing, because only the concrete
	/// positions are listed. Targets not in the switch return false.
	/// </summary>
	public static bool PasstPosition(Enums.Spielfeldposition checkPosition, Enums.Spielfeldposition eigenPosition)
	{
		bool result = false;
		switch (checkPosition)
		{
		case Enums.Spielfeldposition.Torwart:
			if (eigenPosition == Enums.Spielfeldposition.Torwart)
			{
				result = true;
			}
			break;
		case Enums.Spielfeldposition.Innenverteidiger:
		case Enums.Spielfeldposition.AussenverteidigerLinks:
		case Enums.Spielfeldposition.AussenverteidigerRechts:
		case Enums.Spielfeldposition.Verteidiger:
			if (eigenPosition == Enums.Spielfeldposition.Innenverteidiger || eigenPosition == Enums.Spielfeldposition.AussenverteidigerLinks || eigenPosition == Enums.Spielfeldposition.AussenverteidigerRechts)
			{
				result = true;
			}
			break;
		case Enums.Spielfeldposition.Mittelfeld:
			if (eigenPosition == Enums.Spielfeldposition.Mittelfeld)
			{
				result = true;
			}
			break;
		case Enums.Spielfeldposition.AussenStuermerRechts:
		case Enums.Spielfeldposition.AussenStuermerLinks:
		case Enums.Spielfeldposition.HaengendeSpitze:
		case Enums.Spielfeldposition.ZentralerStuermer:
		case Enums.Spielfeldposition.Stuermer:
			if (eigenPosition == Enums.Spielfeldposition.AussenStuermerRechts || eigenPosition == Enums.Spielfeldposition.AussenStuermerLinks || eigenPosition == Enums.Spielfeldposition.HaengendeSpitze || eigenPosition == Enums.Spielfeldposition.ZentralerStuermer)
			{
				result = true;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Maps indexes 0 to 10 to short localized labels. Any other index yields a two-space string
	/// instead of throwing.
	/// </summary>
	public static string GettxtNPosition(int Pos)
	{
		switch (Pos)
		{
		case 0:
			return Sprache.Text(616);
		case 1:
			return Sprache.Text(614);
		case 2:
			return Sprache.Text(618);
		case 3:
			return Sprache.Text(620);
		case 4:
			return Sprache.Text(622);
		case 5:
			return Sprache.Text(623);
		case 6:
			return Sprache.Text(624);
		case 7:
			return Sprache.Text(625);
		case 8:
			return Sprache.Text(626);
		case 9:
			return Sprache.Text(630);
		case 10:
			return Sprache.Text(631);
		}
		return "  ";
	}

	/// <summary>
	/// When kurz is true, this uses the short table in GettxtNPosition. Otherwise indexes 0 to 10
	/// map to a separate long-label table, and any other index also returns two spaces.
	/// </summary>
	public static string GettxtPosition(int Pos, bool kurz = true)
	{
		if (kurz)
		{
			return Spieler_H.GettxtNPosition(Pos);
		}
		switch (Pos)
		{
		case 0:
			return Sprache.Text(615);
		case 1:
			return Sprache.Text(613);
		case 2:
			return Sprache.Text(617);
		case 3:
			return Sprache.Text(619);
		case 4:
			return Sprache.Text(621);
		case 5:
			return Sprache.Text(71);
		case 6:
			return Sprache.Text(70);
		case 7:
			return Sprache.Text(69);
		case 8:
			return Sprache.Text(68);
		case 9:
			return Sprache.Text(628);
		case 10:
			return Sprache.Text(629);
		}
		return "  ";
	}

	/// <summary>
	/// Indexes 1 to 13 map to consecutive text ids, id = 86 + Welcher, so 5 gives Text(91). 0 and
	/// out-of-range values return an empty string.
	/// </summary>
	public static string SpecialSkillText(int Welcher)
	{
		switch (Welcher)
		{
		case 0:
			return "";
		case 1:
			return Sprache.Text(87);
		case 2:
			return Sprache.Text(88);
		case 3:
			return Sprache.Text(89);
		case 4:
			return Sprache.Text(90);
		case 5:
			return Sprache.Text(91);
		case 6:
			return Sprache.Text(92);
		case 7:
			return Sprache.Text(93);
		case 8:
			return Sprache.Text(94);
		case 9:
			return Sprache.Text(95);
		case 10:
			return Sprache.Text(96);
		case 11:
			return Sprache.Text(97);
		case 12:
			return Sprache.Text(98);
		case 13:
			return Sprache.Text(99);
		}
		return "";
	}

	/// <summary>
	/// Most entries are Text2(8), a space, and one label, or two labels joined by a slash. Cases 6
	/// and 9 return a standalone Text2 entry instead. 0 and unknown values give an empty string.
	/// </summary>
	public static string SpecialSkillWirkungsText(int Welcher)
	{
		switch (Welcher)
		{
		case 0:
			return "";
		case 1:
			return Sprache.Text2(8) + " " + Sprache.Text(75);
		case 2:
			return Sprache.Text2(8) + " " + Sprache.Text(82);
		case 3:
			return Sprache.Text2(8) + " " + Sprache.Text(81) + "/" + Sprache.Text(437);
		case 4:
			return Sprache.Text2(8) + " " + Sprache.Text(72);
		case 5:
			return Sprache.Text2(8) + " " + Sprache.Text(85);
		case 6:
			return Sprache.Text2(18);
		case 7:
			return Sprache.Text2(8) + " " + Sprache.Text(73);
		case 8:
			return Sprache.Text2(8) + " " + Sprache.Text(79);
		case 9:
			return Sprache.Text2(17);
		case 10:
			return Sprache.Text2(8) + " " + Sprache.Text(78);
		case 11:
			return Sprache.Text2(8) + " " + Sprache.Text(74);
		case 12:
			return Sprache.Text2(8) + " " + Sprache.Text(76) + "/" + Sprache.Text(77);
		case 13:
			return Sprache.Text2(8) + " " + Sprache.Text(80);
		}
		return "";
	}

	/// <summary>
	/// Builds "Vorname [KName] Name", where KName counts only if it is longer than one character.
	/// If the result exceeds Lange, it is shortened step by step. Example with Lange 20, an
	/// 8-letter first name, a 5-letter KName and a 10-letter surname: the full form is 25
	/// characters, abbreviating KName gives 22, and abbreviating both gives 16. The last form is
	/// returned without another length check. Once shortening is needed, m_Vorname must be
	/// non-empty for Substring(0, 1).
	/// </summary>
	public static string GetFSpielername(Spieler spieler, int Lange = 20)
	{
		string kompletterName = spieler.m_Vorname;
		string kuenstlername = "";
		if (spieler.m_KName.Length > 1)
		{
			kompletterName = kompletterName + " " + spieler.m_KName;
			kuenstlername = spieler.m_KName;
		}
		kompletterName = kompletterName + " " + spieler.m_Name;
		string vorname = spieler.m_Vorname;
		string name = spieler.m_Name;
		if (kompletterName.Length <= Lange)
		{
			return kompletterName;
		}
		if (kuenstlername != "")
		{
			kompletterName = string.Concat(new string[]
			{
				vorname,
				" ",
				kuenstlername.Substring(0, 1),
				". ",
				name
			});
			if (kompletterName.Length <= Lange)
			{
				return kompletterName;
			}
			kompletterName = vorname.Substring(0, 1) + ". " + kuenstlername.Substring(0, 1) + ". " + name;
			return kompletterName;
		}
		else
		{
			kompletterName = vorname.Substring(0, 1) + ". " + name;
			return kompletterName;
		}
	}

	/// <summary>
	/// Treats two players as the same if surname, first name and birth date all match, regardless
	/// of reference. The non-short-circuit &amp; evaluates all three comparisons. Both arguments
	/// must be non-null.
	/// </summary>
	public static bool GleicherSpieler(Spieler pSpieler1, Spieler pSpieler2)
	{
		return pSpieler1.m_Name == pSpieler2.m_Name & pSpieler1.m_Vorname == pSpieler2.m_Vorname & pSpieler1.m_Geburtsdatum == pSpieler2.m_Geburtsdatum;
	}

	/// <summary>
	/// Resolution order: a user-controlled player gets the portrait at its m_Foto_ID index and
	/// leaves real untouched. Next come real photos named by GetSpielerfotoPfad, which set real to
	/// true. Then generated images by the weekday/month path, then by the base path, which set real
	/// to false. If nothing matches, real is false and the result is null.
	/// </summary>
	public static Texture2D getSpielerFoto(Spieler paintSpieler, ref bool real, bool mitWappen = false)
	{
		Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(paintSpieler);
		if (nutzerFuerSpieler != null)
		{
			return GUI_Token.instance.Potraits[(int)nutzerFuerSpieler.m_Foto_ID];
		}
		int count = GUI_Token.instance.spielerbilderToken.SpielerBilderNamen.Count;
		for (int i = 0; i < count; i++)
		{
			string pfad = Spieler_H.GetSpielerfotoPfad(paintSpieler, false);
			string endung = ".png";
			// Tries ".png" first and then ".jpg" for each list entry, so a name that exists in
			// both forms returns the first list entry that matches either extension.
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
				// Both sides are lowercased, so file names match regardless of case.
				if ((pfad + endung).ToLower() == GUI_Token.instance.spielerbilderToken.SpielerBilderNamen[i].ToLower())
				{
					real = true;
					return GUI_Token.instance.spielerbilderToken.SpielerBilder[i];
				}
			}
		}
		count = GUI_Token.instance.spielerbilderToken.GeneratedBilderNamen.Count;
		for (int k = 0; k < count; k++)
		{
			string pfad3D = Spieler_H.GetSpielerfoto3DPfad(paintSpieler);
			string endung3D = ".png";
			for (int l = 0; l < 2; l++)
			{
				switch (l)
				{
				case 0:
					endung3D = ".png";
					break;
				case 1:
					endung3D = ".jpg";
					break;
				}
				if ((pfad3D + endung3D).ToLower() == GUI_Token.instance.spielerbilderToken.GeneratedBilderNamen[k].ToLower())
				{
					real = false;
					return GUI_Token.instance.spielerbilderToken.GeneratedBilder[k];
				}
			}
		}
		// Third pass over the same generated list uses the base path "foto_1_1_<Aussehen>". This
		// gives a fallback when no image exists for the exact weekday and month combination.
		count = GUI_Token.instance.spielerbilderToken.GeneratedBilderNamen.Count;
		for (int m = 0; m < count; m++)
		{
			string grundPfad = Spieler_H.GetSpielerfoto3DGrundPfad(paintSpieler);
			string grundEndung = ".png";
			for (int n = 0; n < 2; n++)
			{
				switch (n)
				{
				case 0:
					grundEndung = ".png";
					break;
				case 1:
					grundEndung = ".jpg";
					break;
				}
				if ((grundPfad + grundEndung).ToLower() == GUI_Token.instance.spielerbilderToken.GeneratedBilderNamen[m].ToLower())
				{
					real = false;
					return GUI_Token.instance.spielerbilderToken.GeneratedBilder[m];
				}
			}
		}
		real = false;
		return null;
	}

	/// <summary>
	/// Produces "Vorname-Name-DD-MM-YY". Umlauts and ß are transliterated and spaces become
	/// hyphens. Only lowercase umlauts are replaced.
	/// </summary>
	public static string GetSpielerfotoPfad(Spieler paintSpieler, bool mitWappen = false)
	{
		DateTime datum = Zeit.GetDatum(paintSpieler.m_Geburtsdatum, null);
		string datumText = "";
		// Pads the day and month to two digits. A birth date of 5 March 1990 first becomes
		// "05-03-1990".
		if (datum.Day < 10)
		{
			datumText = datumText + "0" + datum.Day.ToString() + "-";
		}
		else
		{
			datumText = datumText + datum.Day.ToString() + "-";
		}
		if (datum.Month < 10)
		{
			datumText = datumText + "0" + datum.Month.ToString() + "-" + datum.Year.ToString();
		}
		else
		{
			datumText = datumText + datum.Month.ToString() + "-" + datum.Year.ToString();
		}
		// Removes the two characters starting four from the end, which are the century digits of a
		// four-digit year, so "05-03-1990" becomes "05-03-90".
		datumText = datumText.Remove(datumText.Length - 4, 2);
		return (paintSpieler.m_Vorname + "-" + paintSpieler.m_Name).Replace("ä", "ae").Replace("ü", "ue").Replace("ö", "oe").Replace("ß", "ss").Replace(" ", "-") + "-" + datumText;
	}

	/// <summary>
	/// Name is "foto_" + (DayOfWeek + 1) + "_" + month + "_" + Aussehen, without zero padding.
	/// DayOfWeek counts Sunday as 0, so the weekday part runs 1 to 7. Example: Wednesday (3) in
	/// March with Aussehen 4 gives "foto_4_3_4".
	/// </summary>
	public static string GetSpielerfoto3DPfad(Spieler paintSpieler)
	{
		DateTime datum = Zeit.GetDatum(paintSpieler.m_Geburtsdatum, null);
		string monat = datum.Month.ToString();
		string wochentag = ((int)(datum.DayOfWeek + 1)).ToString();
		string aussehen = paintSpieler.m_Aussehen.ToString();
		return "foto_" + wochentag + "_" + monat + "_" + aussehen;
	}

	/// <summary>
	/// Texture index = Aussehen + DayOfWeek × 16, with Sunday as 0. Example: Aussehen 5, born on a
	/// Tuesday (2), gives 5 + 32 = 37.
	/// </summary>
	public static int GetTextureGesichtNummer(Spieler paintSpieler)
	{
		DateTime datum = Zeit.GetDatum(paintSpieler.m_Geburtsdatum, null);
		datum.Month.ToString();
		int wochentag = (int)datum.DayOfWeek;
		paintSpieler.m_Aussehen.ToString();
		return paintSpieler.m_Aussehen + wochentag * 16;
	}

	/// <summary>
	/// Uses the same formula as GetTextureGesichtNummer: Aussehen + DayOfWeek × 16.
	/// </summary>
	public static int GetTextureGesichtNummerTWTemp(Spieler paintSpieler)
	{
		DateTime datum = Zeit.GetDatum(paintSpieler.m_Geburtsdatum, null);
		datum.Month.ToString();
		int wochentag = (int)datum.DayOfWeek;
		paintSpieler.m_Aussehen.ToString();
		return paintSpieler.m_Aussehen + wochentag * 16;
	}

	/// <summary>
	/// Maps Aussehen 0 to 15 onto skin indexes 0 to 12. Several looks share an index: 0 and 1 give
	/// 0, 7 and 8 give 5, and 6 and 9 give 6. Any other value falls back to 0.
	/// </summary>
	public static int GetTextureHautNummer(Spieler paintSpieler)
	{
		switch (paintSpieler.m_Aussehen)
		{
		case 0:
		case 1:
			return 0;
		case 2:
			return 1;
		case 3:
			return 2;
		case 4:
			return 3;
		case 5:
			return 4;
		case 6:
			return 6;
		case 7:
		case 8:
			return 5;
		case 9:
			return 6;
		case 10:
			return 8;
		case 11:
			return 10;
		case 12:
			return 11;
		case 13:
			return 7;
		case 14:
			return 9;
		case 15:
			return 12;
		default:
			return 0;
		}
	}

	/// <summary>
	/// The returned name depends only on Aussehen. Weekday and month are fixed at 1, so every birth
	/// date maps to the same base image.
	/// </summary>
	public static string GetSpielerfoto3DGrundPfad(Spieler paintSpieler)
	{
		DateTime datum = Zeit.GetDatum(paintSpieler.m_Geburtsdatum, null);
		datum.Month.ToString();
		((int)datum.DayOfWeek).ToString();
		string aussehen = paintSpieler.m_Aussehen.ToString();
		return "foto_1_1_" + aussehen;
	}

	/// <summary>
	/// Uses only the first entry of m_NationID, which must hold at least one element. Ids outside
	/// the bounds of GUI_Token.instance.Fahnen return null instead of throwing.
	/// </summary>
	public static Texture2D getSpielerFlagge(Spieler paintSpieler)
	{
		int nationId = paintSpieler.m_NationID[0];
		if (nationId < GUI_Token.instance.Fahnen.Length && nationId >= 0)
		{
			return GUI_Token.instance.Fahnen[nationId];
		}
		return null;
	}

	/// <summary>
	/// Looks up the club that holds the player and returns its crest. The flag telling whether the
	/// crest is real is received in echt and discarded. A player without a club gets null.
	/// </summary>
	public static Texture2D getSpielerWappen(Spieler paintSpieler)
	{
		Verein vereinMitSpieler = Welt_Search.getVereinMitSpieler(paintSpieler);
		if (vereinMitSpieler != null)
		{
			bool echt = false;
			byte wappenNr = (byte)vereinMitSpieler.m_WappenNr;
			return Wappen_Token.GetVereinswappen(vereinMitSpieler, ref echt);
		}
		return null;
	}

	/// <summary>
	/// Adjusts a position strength by trainer sympathy. The sympathy type is 1 for internationals
	/// and 0 otherwise. The user bonus is added first, when istNutzer is true and the bonus is
	/// non-zero. The final value is clamped to 0..100.
	/// </summary>
	public static byte getSympathieStark(int Stark, bool istNutzer, Spieler checkSpieler, Enums.Spielfeldposition checkPosition, int nutzerSpielerBonus, bool istPokal = false, bool istLaenderspiel = false, int PTyp = 0)
	{
		int sympathieTyp = 0;
		if (istLaenderspiel)
		{
			sympathieTyp = 1;
		}
		if (istNutzer && nutzerSpielerBonus != 0)
		{
			Stark += nutzerSpielerBonus;
		}
		int trainerSymphatie = checkSpieler.GetTrainerSymphatie(sympathieTyp);
		// Sympathy values outside 0..100 are treated as neutral 50, so they cause no change.
		if (trainerSymphatie > 100 || trainerSymphatie < 0)
		{
			trainerSymphatie = 50;
		}
		int differenz = 0;
		// The offset is 10 × |sympathy − 50| / 50 in integer division, so it ranges 0 to 10.
		// Example: sympathy 80 gives 10 × 30 / 50 = 6, which is added.
		if (trainerSymphatie >= 50)
		{
			differenz = trainerSymphatie - 50;
			differenz = 10 * differenz / 50;
			Stark += (byte)differenz;
		}
		else
		{
			differenz = 50 - trainerSymphatie;
			differenz = 10 * differenz / 50;
			// A reduction is applied only if it leaves the value above zero. Example: Stark 5 with
			// offset 6 stays 5 instead of dropping to 0.
			if (Stark - differenz > 0)
			{
				Stark -= (byte)differenz;
			}
		}
		if (Stark > 100)
		{
			Stark = 100;
		}
		if (Stark < 0)
		{
			Stark = 0;
		}
		return (byte)Stark;
	}

	/// <summary>
	/// Position strength, then the sympathy adjustment, then for user-controlled players a
	/// character modifier based on the next match venue. The modifier applies only when
	/// nutzerSpielerBonus is below 80. The result is capped at 100.
	/// </summary>
	public static byte getCoachStaerkeAufPos(Spieler checkSpieler, Enums.Spielfeldposition checkPosition, int nutzerSpielerBonus, bool istPokal = false, bool istLaenderspiel = false, int PTyp = 0)
	{
		bool istNutzer = Spieler_H.SpieleristNutzerspieler(checkSpieler);
		byte staerkeAufPos = Spieler_H.getStaerkeAufPos(checkSpieler, checkPosition);
		byte staerke = Spieler_H.getSympathieStark((int)staerkeAufPos, istNutzer, checkSpieler, checkPosition, nutzerSpielerBonus, istPokal, istLaenderspiel, PTyp);
		if (istNutzer)
		{
			Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(checkSpieler);
			if (nutzerFuerSpieler != null)
			{
				// Away matches subtract 10 per level of the abzugAuswaerts effect, floored at 0.
				// Example: 75 with level 2 becomes 55. Home matches add 10 per level of bonusheim
				// instead.
				if (!nutzerFuerSpieler.m_NutzerNextGegner.istHeimspiel)
				{
					if (nutzerSpielerBonus < 80)
					{
						int characterWirkung = Charakter_H.GetCharakterWirkung(Enums.attribut.abzugAuswaerts, nutzerFuerSpieler);
						staerke = (byte)Math.Max(0, staerke - characterWirkung * 10);
					}
				}
				else if (nutzerSpielerBonus < 80)
				{
					int characterWirkung2 = Charakter_H.GetCharakterWirkung(Enums.attribut.bonusheim, nutzerFuerSpieler);
					staerke += (byte)(characterWirkung2 * 10);
				}
			}
		}
		if (staerke > 100)
		{
			staerke = 100;
		}
		return staerke;
	}

	/// <summary>
	/// Works in hundredths: strength × percentage factor, capped at 10000, then divided by 100.
	/// Factors: 100 for the main position, 95 for the secondary, 90 for another position in the
	/// same line, 70 for other outfield positions, 30 for a goalkeeper playing outfield. Example:
	/// strength 80, main Innenverteidiger placed in Mittelfeld with a different secondary position,
	/// gives 80 × 70 = 5600, so 56.
	/// </summary>
	public static byte getStaerkeAufPos(Spieler checkSpieler, Enums.Spielfeldposition checkPosition)
	{
		// This default stays in effect for targets not listed in the switch, and for main
		// positions not listed in an inner switch, such as a generic Verteidiger or Stuermer.
		// Those keep the full strength.
		int wert = checkSpieler.getStaerke() * 100;
		Enums.Spielfeldposition posEnum = checkSpieler.GetPosEnum();
		Enums.Spielfeldposition nposEnum = checkSpieler.GetNPosEnum();
		switch (checkPosition)
		{
		case Enums.Spielfeldposition.Torwart:
			// In goal, only a main-position goalkeeper keeps 100 percent. The secondary position
			// is not considered, so everyone else gets 30.
			if (posEnum == checkPosition)
			{
				wert = checkSpieler.getStaerke() * 100;
			}
			else
			{
				wert = checkSpieler.getStaerke() * 30;
			}
			break;
		case Enums.Spielfeldposition.Innenverteidiger:
		case Enums.Spielfeldposition.AussenverteidigerLinks:
		case Enums.Spielfeldposition.AussenverteidigerRechts:
		case Enums.Spielfeldposition.Verteidiger:
			if (posEnum == checkPosition)
			{
				wert = checkSpieler.getStaerke() * 100;
			}
			else if (nposEnum == checkPosition)
			{
				wert = checkSpieler.getStaerke() * 95;
			}
			else
			{
				switch (posEnum)
				{
				case Enums.Spielfeldposition.Innenverteidiger:
				case Enums.Spielfeldposition.AussenverteidigerLinks:
				case Enums.Spielfeldposition.AussenverteidigerRechts:
					wert = checkSpieler.getStaerke() * 90;
					break;
				case Enums.Spielfeldposition.Mittelfeld:
				case Enums.Spielfeldposition.AussenStuermerRechts:
				case Enums.Spielfeldposition.AussenStuermerLinks:
				case Enums.Spielfeldposition.HaengendeSpitze:
				case Enums.Spielfeldposition.ZentralerStuermer:
					wert = checkSpieler.getStaerke() * 70;
					break;
				case Enums.Spielfeldposition.Torwart:
					wert = checkSpieler.getStaerke() * 30;
					break;
				}
			}
			break;
		case Enums.Spielfeldposition.AussenStuermerRechts:
		case Enums.Spielfeldposition.AussenStuermerLinks:
		case Enums.Spielfeldposition.HaengendeSpitze:
		case Enums.Spielfeldposition.ZentralerStuermer:
		case Enums.Spielfeldposition.Stuermer:
			if (posEnum == checkPosition)
			{
				wert = checkSpieler.getStaerke() * 100;
			}
			else if (nposEnum == checkPosition)
			{
				wert = checkSpieler.getStaerke() * 95;
			}
			else
			{
				switch (posEnum)
				{
				case Enums.Spielfeldposition.AussenStuermerRechts:
				case Enums.Spielfeldposition.AussenStuermerLinks:
				case Enums.Spielfeldposition.HaengendeSpitze:
				case Enums.Spielfeldposition.ZentralerStuermer:
					wert = checkSpieler.getStaerke() * 90;
					break;
				case Enums.Spielfeldposition.Innenverteidiger:
				case Enums.Spielfeldposition.AussenverteidigerLinks:
				case Enums.Spielfeldposition.AussenverteidigerRechts:
				case Enums.Spielfeldposition.Mittelfeld:
					wert = checkSpieler.getStaerke() * 70;
					break;
				case Enums.Spielfeldposition.Torwart:
					wert = checkSpieler.getStaerke() * 30;
					break;
				}
			}
			break;
		case Enums.Spielfeldposition.Mittelfeld:
			if (posEnum == Enums.Spielfeldposition.Mittelfeld)
			{
				wert = checkSpieler.getStaerke() * 100;
			}
			else if (nposEnum == Enums.Spielfeldposition.Mittelfeld)
			{
				wert = checkSpieler.getStaerke() * 95;
			}
			else
			{
				switch (posEnum)
				{
				case Enums.Spielfeldposition.Innenverteidiger:
				case Enums.Spielfeldposition.AussenverteidigerLinks:
				case Enums.Spielfeldposition.AussenverteidigerRechts:
				case Enums.Spielfeldposition.AussenStuermerRechts:
				case Enums.Spielfeldposition.AussenStuermerLinks:
				case Enums.Spielfeldposition.HaengendeSpitze:
				case Enums.Spielfeldposition.ZentralerStuermer:
					wert = checkSpieler.getStaerke() * 70;
					break;
				case Enums.Spielfeldposition.Torwart:
					wert = checkSpieler.getStaerke() * 30;
					break;
				}
			}
			break;
		}
		// The cap keeps the final value at or below 100, so it fits in a byte.
		if (wert > 10000)
		{
			wert = 10000;
		}
		wert /= 100;
		return (byte)wert;
	}

	/// <summary>
	/// Checks the raw enum values 5 through 8 inclusive. The main position is checked first, and
	/// the secondary position only when auchNebenpos is true.
	/// </summary>
	public static bool SpieleristStuerner(Spieler pSpieler, bool auchNebenpos = true)
	{
		int position = (int)pSpieler.m_HauptPosition;
		if (position >= 5 && position <= 8)
		{
			return true;
		}
		if (auchNebenpos)
		{
			position = (int)pSpieler.m_NebenPosition;
			if (position >= 5 && position <= 8)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Relies on enum declaration order: every value from AussenStuermerRechts up to
	/// ZentralerStuermer inclusive counts.
	/// </summary>
	public static bool PositionistStuerner(Enums.Spielfeldposition Pos)
	{
		return Pos >= Enums.Spielfeldposition.AussenStuermerRechts && Pos <= Enums.Spielfeldposition.ZentralerStuermer;
	}

	/// <summary>
	/// Converts the market value to millions with one decimal using the current culture. Example:
	/// 2,500,000 becomes "2.5" or "2,5" depending on locale.
	/// </summary>
	public static string GetMarktwertKurz(Spieler pSpieler)
	{
		float millionen = (float)Spieler_H.GetMarktwert(pSpieler);
		millionen /= 1000000f;
		return string.Format("{0:F1}", millionen);
	}

	/// <summary>
	/// The value is a strength-tier base, then age, prestige and fame multipliers, then a clamp to
	/// 40,000..2,000,000,000. Players without a user keep fame 0 and always get the 0.8 factor.
	/// Example: strength 85, age 25, prestige 60, non-user: 85 × 300,000 = 25,500,000, unchanged by
	/// age, × 1.1 for prestige, × 0.8 for fame, about 22,440,000.
	/// </summary>
	public static int GetMarktwert(Spieler pSpieler)
	{
		double wert = 0.0;
		int staerke = pSpieler.getStaerke();
		int alter = pSpieler.GetAlter();
		int prestige = pSpieler.m_Prestige;
		int fame = 0;
		if (Spieler_H.SpieleristNutzerspieler(pSpieler))
		{
			fame = Game.getNutzerFuerSpieler(pSpieler).m_Fame;
		}
		// Base rate per strength point by tier: 95+ gives 1,000,000; 90–94 gives 500,000; 80–89
		// gives 300,000; 70–79 gives 100,000; 60–69 gives 80,000; 50–59 gives 50,000; 30–49 gives
		// 30,000; 20–29 gives 20,000; below 20 gives 10,000.
		if (staerke >= 95)
		{
			wert = (double)(staerke * 1000000);
		}
		else if (staerke >= 90)
		{
			wert = (double)(staerke * 500000);
		}
		else if (staerke >= 80)
		{
			wert = (double)(staerke * 300000);
		}
		else if (staerke >= 70)
		{
			wert = (double)(staerke * 100000);
		}
		else if (staerke >= 60)
		{
			wert = (double)(staerke * 80000);
		}
		else if (staerke >= 50)
		{
			wert = (double)(staerke * 50000);
		}
		else if (staerke >= 30)
		{
			wert = (double)(staerke * 30000);
		}
		else if (staerke >= 20)
		{
			wert = (double)(staerke * 20000);
		}
		else
		{
			wert = (double)(staerke * 10000);
		}
		// Effective age factors along this chain: up to 23 gives × 1.3, 24–27 none, 28–30 × 0.9,
		// 31 × 0.7, 32 × 0.5, 33 × 0.3, 34 × 0.2, 35 ÷ 15, 36–37 ÷ 20, over 37 ÷ 40.
		if (alter <= 23)
		{
			wert = 13.0 * wert / 10.0;
		}
		else if (alter <= 27)
		{
			wert = wert;
		}
		else if (alter <= 30)
		{
			wert = 9.0 * wert / 10.0;
		}
		else if (alter <= 29)
		{
			wert = 8.0 * wert / 10.0;
		}
		else if (alter <= 31)
		{
			wert = 7.0 * wert / 10.0;
		}
		else if (alter <= 32)
		{
			wert = 5.0 * wert / 10.0;
		}
		else if (alter <= 33)
		{
			wert = 3.0 * wert / 10.0;
		}
		else if (alter <= 34)
		{
			wert = 2.0 * wert / 10.0;
		}
		else if (alter <= 35)
		{
			wert = 1.0 * wert / 15.0;
		}
		else if (alter <= 37)
		{
			wert = 1.0 * wert / 20.0;
		}
		else if (alter > 37)
		{
			wert = 1.0 * wert / 40.0;
		}
		// Prestige above 80 gives × 1.5, 71–80 gives × 1.3, 51–70 gives × 1.1, and lower prestige
		// leaves the value unchanged.
		if (prestige > 80)
		{
			wert *= 1.5;
		}
		else if (prestige > 70)
		{
			wert *= 1.3f;
		}
		else if (prestige > 50)
		{
			wert *= 1.1f;
		}
		// Fame below 2000 gives × 0.8, 2000–3999 gives × 0.9, 4000–6000 none, 6001–7000 × 1.1,
		// 7001–8000 × 1.2, 8001–9000 × 1.3, above 9000 × 1.4.
		if (fame < 2000)
		{
			wert *= 0.8f;
		}
		else if (fame < 4000)
		{
			wert *= 0.9f;
		}
		else if (fame > 6000 && fame <= 7000)
		{
			wert *= 1.1f;
		}
		else if (fame > 7000 && fame <= 8000)
		{
			wert *= 1.2f;
		}
		else if (fame > 8000 && fame <= 9000)
		{
			wert *= 1.3f;
		}
		else if (fame > 9000)
		{
			wert *= 1.4f;
		}
		// Clamped while still a double, so the int cast cannot overflow; 2,000,000,000 is below
		// int.MaxValue.
		if (wert > 2000000000.0)
		{
			wert = 2000000000.0;
		}
		if (wert < 40000.0)
		{
			wert = 40000.0;
		}
		return (int)wert;
	}

	/// <summary>
	/// Stores the player's match stats as the user's last match, adds them to the season totals
	/// only for non-cup matches, copies the first 15 skill values, and computes match bonuses if
	/// eligible. Both skill arrays must hold at least 15 entries.
	/// </summary>
	public static void SpielstatsInNutzer(Spieler pSpieler, Nutzer pNutzer, bool istPokal, bool praemienBerechtigt, int punkte)
	{
		pNutzer.m_letztesSpiel_spielStats = pSpieler.spielStats;
		if (!istPokal)
		{
			pNutzer.m_SaisonStats.AddLigaSpiel(pSpieler.spielStats);
		}
		for (int i = 0; i < 15; i++)
		{
			pNutzer.m_letztesSkillNach[i] = pSpieler.m_Skill[i];
		}
		if (praemienBerechtigt)
		{
			pNutzer.SpielpraemienBerechnen(punkte);
		}
	}

	/// <summary>
	/// Compares by reference against the player of each of the first MitspielerAnzahl users. Equal
	/// names do not count.
	/// </summary>
	public static bool SpieleristNutzerspieler(Spieler pSpieler)
	{
		for (int i = 0; i < Game.MitspielerAnzahl; i++)
		{
			if (pSpieler == Game.nutzer[i].m_NutzerSpieler)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Records shots on goal faced and saves for a goalkeeper. Internationals are checked first,
	/// whatever Pokal is. Non-cup matches raise both the season and all-time counters. Cups count
	/// only for PTyp 1, 3 and 17, and other cup types record nothing. A save raises the matching
	/// saved counter alongside the shot counter.
	/// </summary>
	public static void TWStatEintragen(Spieler pSpieler, bool Pokal, bool Laenderspiel, int PTyp, bool Parade)
	{
		if (pSpieler == null)
		{
			return;
		}
		if (Pokal && !Laenderspiel && PTyp == 9)
		{
			return;
		}
		if (Pokal && Laenderspiel && PTyp == 19)
		{
			return;
		}
		if (Laenderspiel)
		{
			pSpieler.stats.m_LaenderspielaufsTor++;
			if (Parade)
			{
				pSpieler.stats.m_LaenderspielGehalten++;
				return;
			}
		}
		else if (!Pokal)
		{
			pSpieler.stats.m_aufsTor++;
			pSpieler.stats.m_aufsTorGes++;
			if (Parade)
			{
				pSpieler.stats.m_Gehalten++;
				pSpieler.stats.m_GehaltenGes++;
				return;
			}
		}
		else if (Pokal && PTyp == 1)
		{
			pSpieler.stats.m_aufsTorEU++;
			if (Parade)
			{
				pSpieler.stats.m_GehaltenEU++;
				return;
			}
		}
		else if (Pokal && PTyp == 3)
		{
			pSpieler.stats.m_PokalaufsTor++;
			if (Parade)
			{
				pSpieler.stats.m_PokalGehalten++;
				return;
			}
		}
		else if (Pokal && PTyp == 17)
		{
			pSpieler.stats.m_LigaPokalaufsTor++;
			if (Parade)
			{
				pSpieler.stats.m_LigaPokalGehalten++;
			}
		}
	}

	/// <summary>
	/// Assist counters follow the same competition routing as goals. User career history gets index
	/// 0 for league, 1 for cup, 2 for PTyp 1 cups and 3 for internationals. League cup (PTyp 17)
	/// updates only counters.
	/// </summary>
	public static void AssistinSpielerEintragen(Spieler pSpieler, bool Pokal, bool Laenderspiel, int PTyp, MatchEvent.SpielEventArt WelcheChance)
	{
		if (pSpieler == null)
		{
			return;
		}
		if (!(Pokal && !Laenderspiel && PTyp == 9) && !(Pokal && Laenderspiel && PTyp == 19))
		{
			if (Laenderspiel)
			{
				pSpieler.stats.m_LaenderspielAssists++;
				if (Game.istNutzerSpieler(pSpieler))
				{
					Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(pSpieler);
					if (nutzerFuerSpieler != null)
					{
						nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.assist(3);
					}
				}
				pSpieler.stats.m_LaenderspielAssistsGes++;
			}
			else if (!Pokal)
			{
				pSpieler.stats.m_SaisonAssists++;
				if (Game.istNutzerSpieler(pSpieler))
				{
					Nutzer nutzerFuerSpieler2 = Game.getNutzerFuerSpieler(pSpieler);
					if (nutzerFuerSpieler2 != null)
					{
						nutzerFuerSpieler2.m_NutzerKarriereHistorie.m_AktSaisonHistorie.assist(0);
					}
				}
				pSpieler.stats.m_SaisonAssistsGes++;
			}
			else if (Pokal && PTyp == 1)
			{
				pSpieler.stats.m_AssistsEU++;
				if (Game.istNutzerSpieler(pSpieler))
				{
					Nutzer nutzerFuerSpieler3 = Game.getNutzerFuerSpieler(pSpieler);
					if (nutzerFuerSpieler3 != null)
					{
						nutzerFuerSpieler3.m_NutzerKarriereHistorie.m_AktSaisonHistorie.assist(2);
					}
				}
				pSpieler.stats.m_AssistsEUGes++;
			}
			else if (Pokal && PTyp == 3)
			{
				pSpieler.stats.m_PokalAssists++;
				if (Game.istNutzerSpieler(pSpieler))
				{
					Nutzer nutzerFuerSpieler4 = Game.getNutzerFuerSpieler(pSpieler);
					if (nutzerFuerSpieler4 != null)
					{
						nutzerFuerSpieler4.m_NutzerKarriereHistorie.m_AktSaisonHistorie.assist(1);
					}
				}
				pSpieler.stats.m_PokalAssistsGes++;
			}
			else if (Pokal && PTyp == 17)
			{
				pSpieler.stats.m_LigaPokalAssists++;
				pSpieler.stats.m_LigaPokalAssistsGes++;
			}
		}
		// Runs for every non-null player, including matches whose counters were skipped above.
		pSpieler.SpielWerteventAssist(WelcheChance);
	}

	/// <summary>
	/// Logs a goal with a minute and second, then updates competition counters and user score. With
	/// Zufall the minute is random and the second stays 0: Sondertor 1 gives 95–118, Sondertor 2
	/// gives 121, otherwise 1–90. Without Zufall, cChance must be non-null because its Spielzeit is
	/// read. Extra-time goals add 91, plus 15 when SC_LiveSpiel_SM.Halbzeit is 3, or 120 for Verl
	/// 2.
	/// </summary>
	public static void TorinSpielerEintragen(int Sondertor, Spieler pSpieler, bool Pokal, bool Laenderspiel, int PTyp, MatchEvent cChance = null, bool Zufall = true, bool Simulation = false, int Verl = 0)
	{
		byte zMin = 0;
		byte zSec = 0;
		int zArt = 0;
		if (Zufall)
		{
			if (Sondertor == 1)
			{
				zMin = (byte)UnityEngine.Random.Range(95, 119);
				UnityEngine.Random.Range(0, 60);
			}
			else if (Sondertor == 2)
			{
				zMin = 121;
			}
			else
			{
				zMin = (byte)UnityEngine.Random.Range(1, 91);
				UnityEngine.Random.Range(0, 60);
			}
			if (cChance != null)
			{
				zArt = (int)cChance.Art;
			}
		}
		else
		{
			if (Verl == 1)
			{
				zMin = (byte)(cChance.Spielzeit + 91f);
				if (SC_LiveSpiel_SM.Halbzeit == 3)
				{
					zMin += 15;
				}
			}
			else if (Verl == 2)
			{
				zMin = (byte)(cChance.Spielzeit + 120f);
			}
			else
			{
				zMin = (byte)cChance.Spielzeit;
			}
			// Seconds come from the fractional minute. Example, normal time: Spielzeit 37.5 gives
			// zMin 37 and fraction 0.5, so zSec = 0.6 × 0.5 × 100 = 30. zMin then becomes 38,
			// which shows the running minute.
			float bruchteil = cChance.Spielzeit - (float)zMin;
			zSec = (byte)(0.6f * bruchteil * 100f);
			zArt = (int)cChance.Art;
			zMin += 1;
		}
		// The goal enters the match log before any gating, so goals in skipped competitions and
		// Sondertor 2 goals still appear in the match record.
		pSpieler.spielStats.addTor((byte)zArt, zMin, zSec, pSpieler.GetNameGekuerzt(14, false));
		if (cChance != null)
		{
			pSpieler.SpielWerteventTor(cChance);
		}
		if (Pokal && !Laenderspiel && PTyp == 9)
		{
			return;
		}
		if (Pokal && Laenderspiel && PTyp == 19)
		{
			return;
		}
		// Sondertor 2 goals are logged in the match but never counted in season, cup or
		// international totals.
		if (Sondertor == 2)
		{
			return;
		}
		// Each competition raises its own tally and all-time tally and adds its SC_SettingScore
		// value to a user's score. Penalty goals get an extra counter only for internationals,
		// league and PTyp 1 cups.
		if (Laenderspiel)
		{
			pSpieler.stats.m_Laenderspieltore++;
			if (Game.istNutzerSpieler(pSpieler))
			{
				Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(pSpieler);
				if (nutzerFuerSpieler != null)
				{
					nutzerFuerSpieler.m_Score += SC_SettingScore.m_Laenderspieltore;
					nutzerFuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.tor(3);
				}
			}
			pSpieler.stats.m_LaenderspielToreGes++;
			if (cChance != null && cChance.Art == MatchEvent.SpielEventArt.Elfmeter)
			{
				pSpieler.stats.m_LaenderspielElferTore++;
				return;
			}
		}
		else if (!Pokal)
		{
			pSpieler.stats.m_Saisontore++;
			if (Game.istNutzerSpieler(pSpieler))
			{
				Nutzer nutzerFuerSpieler2 = Game.getNutzerFuerSpieler(pSpieler);
				if (nutzerFuerSpieler2 != null)
				{
					nutzerFuerSpieler2.m_Score += SC_SettingScore.m_Saisontore;
					nutzerFuerSpieler2.m_NutzerKarriereHistorie.m_AktSaisonHistorie.tor(0);
				}
			}
			pSpieler.stats.m_LigaToreGesamt++;
			if (cChance != null && cChance.Art == MatchEvent.SpielEventArt.Elfmeter)
			{
				pSpieler.stats.m_ElferTore++;
				pSpieler.stats.m_ElferToreGesamt++;
				return;
			}
		}
		else if (Pokal && PTyp == 1)
		{
			pSpieler.stats.m_Europapokaltore++;
			if (Game.istNutzerSpieler(pSpieler))
			{
				Nutzer nutzerFuerSpieler3 = Game.getNutzerFuerSpieler(pSpieler);
				if (nutzerFuerSpieler3 != null)
				{
					nutzerFuerSpieler3.m_Score += SC_SettingScore.m_Europapokaltore;
					nutzerFuerSpieler3.m_NutzerKarriereHistorie.m_AktSaisonHistorie.tor(2);
				}
			}
			pSpieler.stats.m_EuropapokalToreGes++;
			if (cChance != null && cChance.Art == MatchEvent.SpielEventArt.Elfmeter)
			{
				pSpieler.stats.m_ElferToreEU++;
				return;
			}
		}
		else if (Pokal && PTyp == 3)
		{
			pSpieler.stats.m_Pokaltore++;
			if (Game.istNutzerSpieler(pSpieler))
			{
				Nutzer nutzerFuerSpieler4 = Game.getNutzerFuerSpieler(pSpieler);
				if (nutzerFuerSpieler4 != null)
				{
					nutzerFuerSpieler4.m_Score += SC_SettingScore.m_Pokaltore;
					nutzerFuerSpieler4.m_NutzerKarriereHistorie.m_AktSaisonHistorie.tor(1);
				}
			}
			pSpieler.stats.m_PokaltoreGes++;
		}
		else if (Pokal && PTyp == 17)
		{
			pSpieler.stats.m_LigaPokaltore++;
			pSpieler.stats.m_LigaPokaltoreGes++;
			if (Game.istNutzerSpieler(pSpieler))
			{
				Nutzer nutzerFuerSpieler5 = Game.getNutzerFuerSpieler(pSpieler);
				if (nutzerFuerSpieler5 != null)
				{
					nutzerFuerSpieler5.m_Score += SC_SettingScore.m_LigaPokaltore;
				}
			}
		}
	}

	/// <summary>
	/// Records a scoring chance, plus a penalty counter when the chance is an Elfmeter. Only
	/// internationals, league matches and PTyp 1 cups are counted. pSpieler must be non-null,
	/// because there is no null check here.
	/// </summary>
	public static void ChanceinSpielerEintragen(Spieler pSpieler, bool Pokal, bool Laenderspiel, int PTyp, MatchEvent cChance = null)
	{
		if (Pokal && !Laenderspiel && PTyp == 9)
		{
			return;
		}
		if (Pokal && Laenderspiel && PTyp == 19)
		{
			return;
		}
		if (Laenderspiel)
		{
			pSpieler.stats.m_LaenderspielChancen++;
			if (cChance != null && cChance.Art == MatchEvent.SpielEventArt.Elfmeter)
			{
				pSpieler.stats.m_LaenderspielElfer++;
				return;
			}
		}
		else if (!Pokal)
		{
			pSpieler.stats.m_Chancen++;
			pSpieler.stats.m_ChancenGesamt++;
			if (cChance != null && cChance.Art == MatchEvent.SpielEventArt.Elfmeter)
			{
				pSpieler.stats.m_Elfer++;
				pSpieler.stats.m_ElferGesamt++;
				return;
			}
		}
		else if (Pokal && PTyp == 1)
		{
			pSpieler.stats.m_ChancenEU++;
			if (cChance != null && cChance.Art == MatchEvent.SpielEventArt.Elfmeter)
			{
				pSpieler.stats.m_ElferEU++;
				return;
			}
		}
	}

	/// <summary>
	/// Mirrors ChanceinSpielerEintragen with decrements along the same branches. A call with the
	/// same arguments undoes exactly one earlier recording.
	/// </summary>
	public static void ChanceinSpielerRemove(Spieler pSpieler, bool Pokal, bool Laenderspiel, int PTyp, MatchEvent cChance = null)
	{
		if (Pokal && !Laenderspiel && PTyp == 9)
		{
			return;
		}
		if (Pokal && Laenderspiel && PTyp == 19)
		{
			return;
		}
		if (Laenderspiel)
		{
			pSpieler.stats.m_LaenderspielChancen--;
			if (cChance != null && cChance.Art == MatchEvent.SpielEventArt.Elfmeter)
			{
				pSpieler.stats.m_LaenderspielElfer--;
				return;
			}
		}
		else if (!Pokal)
		{
			pSpieler.stats.m_Chancen--;
			pSpieler.stats.m_ChancenGesamt--;
			if (cChance != null && cChance.Art == MatchEvent.SpielEventArt.Elfmeter)
			{
				pSpieler.stats.m_Elfer--;
				pSpieler.stats.m_ElferGesamt--;
				return;
			}
		}
		else if (Pokal && PTyp == 1)
		{
			pSpieler.stats.m_ChancenEU--;
			if (cChance != null && cChance.Art == MatchEvent.SpielEventArt.Elfmeter)
			{
				pSpieler.stats.m_ElferEU--;
				return;
			}
		}
	}

	/// <summary>
	/// Adds minutes played based on the player's substitution state. Only PTyp 9 non-international
	/// cups are skipped here. PTyp 19 international cups still count minutes, unlike the other stat
	/// writers. States matching no branch add nothing.
	/// </summary>
	public static void EinsatzZeitEintragen(Spieler pSpieler, bool Pokal, bool Laenderspiel, int PTyp, PokalSpiel.SpielEnde SpielendeEnum = PokalSpiel.SpielEnde.normal)
	{
		if (pSpieler == null)
		{
			return;
		}
		if (Pokal && !Laenderspiel && PTyp == 9)
		{
			return;
		}
		if (pSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld)
		{
			Spieler_H.SetzteSpielzeit(pSpieler, SpielendeEnum);
			return;
		}
		// && binds tighter than ||. The test is therefore "substituted out and never substituted
		// in" or "injured", and both use the exit minute as minutes played.
		if (pSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdausgewechselt && pSpieler.spielStats.m_EinwechselNr == 0 || pSpieler.spielStats.m_wechsel == Enums.SpielPlatz.verletzt)
		{
			if (pSpieler.spielStats.m_AuswechselZeit > 0)
			{
				Spieler_H.SetzteSpielzeitAus((ushort)pSpieler.spielStats.m_AuswechselZeit, pSpieler, SpielendeEnum);
				return;
			}
			// An exit minute of 0 adds no minutes; the method only writes a debug log line.
			Debug.Log("Keine Auswechselzeit gefunden");
			return;
		}
		else
		{
			if (pSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt)
			{
				if (pSpieler.spielStats.m_EinwechselZeit > 0)
				{
					Spieler_H.SetzteSpielzeitEin((ushort)pSpieler.spielStats.m_EinwechselZeit, pSpieler, SpielendeEnum);
					return;
				}
			}
			else if (pSpieler.spielStats.m_wechsel == Enums.SpielPlatz.VerletztnachWechsel || pSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdausgewechselt)
			{
				// Reached for players who came on and later left, whether substituted out (with a
				// non-zero EinwechselNr) or injured. Minutes = exit minute minus entry minute.
				Spieler_H.SetzteSpielzeitEinAus((ushort)pSpieler.spielStats.m_EinwechselZeit, (ushort)pSpieler.spielStats.m_AuswechselZeit, pSpieler, SpielendeEnum);
				return;
			}
			else if (pSpieler.spielStats.m_wechsel == Enums.SpielPlatz.AusgewechseltNachHinausstellung || pSpieler.spielStats.m_wechsel == Enums.SpielPlatz.Hinausgestellt)
			{
				// Prefers the second entry of m_StrafeZeit when it is positive, and otherwise
				// takes the first as the minute the player left.
				if (pSpieler.spielStats.m_StrafeZeit[1] <= 0)
				{
					Spieler_H.SetzteSpielzeitAus((ushort)pSpieler.spielStats.m_StrafeZeit[0], pSpieler, SpielendeEnum);
					return;
				}
				Spieler_H.SetzteSpielzeitAus((ushort)pSpieler.spielStats.m_StrafeZeit[1], pSpieler, SpielendeEnum);
			}
			return;
		}
	}

	/// <summary>
	/// Adds the exit minute directly, so play is counted from kickoff.
	/// </summary>
	public static void SetzteSpielzeitAus(ushort Minuten, Spieler pSpieler, PokalSpiel.SpielEnde SpielendeEnum = PokalSpiel.SpielEnde.normal)
	{
		pSpieler.stats.m_Spielminuten += Minuten;
	}

	/// <summary>
	/// Counts the span between entry and exit. Example: on at 60 and off at 85 adds 25.
	/// </summary>
	public static void SetzteSpielzeitEinAus(ushort MinutenRein, ushort MinuteRaus, Spieler pSpieler, PokalSpiel.SpielEnde SpielendeEnum = PokalSpiel.SpielEnde.normal)
	{
		pSpieler.stats.m_Spielminuten += (ushort)((int)MinuteRaus - (int)MinutenRein);
	}

	/// <summary>
	/// Counts from the entry minute to the end, inclusive, so a player brought on at 60 in a normal
	/// game gets 1 + 30 = 31. Every non-normal ending uses 120 as the last minute.
	/// </summary>
	public static void SetzteSpielzeitEin(ushort Wechselminute, Spieler pSpieler, PokalSpiel.SpielEnde SpielendeEnum = PokalSpiel.SpielEnde.normal)
	{
		if (SpielendeEnum == PokalSpiel.SpielEnde.normal)
		{
			pSpieler.stats.m_Spielminuten += (ushort)(1 + (90 - (int)Wechselminute));
			return;
		}
		pSpieler.stats.m_Spielminuten += (ushort)(1 + (120 - (int)Wechselminute));
	}

	/// <summary>
	/// A full match counts 90 minutes, or 120 for any ending other than normal.
	/// </summary>
	public static void SetzteSpielzeit(Spieler pSpieler, PokalSpiel.SpielEnde SpielendeEnum = PokalSpiel.SpielEnde.normal)
	{
		if (SpielendeEnum == PokalSpiel.SpielEnde.normal)
		{
			pSpieler.stats.m_Spielminuten += 90;
			return;
		}
		pSpieler.stats.m_Spielminuten += 120;
	}

	/// <summary>
	/// Grades 0 and 7 share one label, and 1 to 6 each have their own. Other values return an empty
	/// string.
	/// </summary>
	public static string GetNotenBewertung(int Note)
	{
		string result = "";
		switch (Note)
		{
		case 0:
		case 7:
			result = Sprache.Text(978);
			break;
		case 1:
			result = Sprache.Text(979);
			break;
		case 2:
			result = Sprache.Text(980);
			break;
		case 3:
			result = Sprache.Text(981);
			break;
		case 4:
			result = Sprache.Text(982);
			break;
		case 5:
			result = Sprache.Text(983);
			break;
		case 6:
			result = Sprache.Text(984);
			break;
		}
		return result;
	}

	/// <summary>
	/// Returns a label and the percentage, and also passes the percentage back through Prozent.
	/// Bands are 10 points wide with strict thresholds: 91+ gives the first label, 81–90 the
	/// second, and so on down to 10 or below for the last. Example: 85 gives Text(760) followed by
	/// " 85".
	/// </summary>
	public static string GetGesunheitStatus(Spieler Spieler, ref int Prozent)
	{
		string status = "";
		Prozent = 0;
		Prozent = Spieler.GestGesundheit();
		if (Spieler.GestGesundheit() > 90)
		{
			status = Sprache.Text(759);
		}
		else if (Spieler.GestGesundheit() > 80)
		{
			status = Sprache.Text(760);
		}
		else if (Spieler.GestGesundheit() > 70)
		{
			status = Sprache.Text(761);
		}
		else if (Spieler.GestGesundheit() > 60)
		{
			status = Sprache.Text(762);
		}
		else if (Spieler.GestGesundheit() > 50)
		{
			status = Sprache.Text(763);
		}
		else if (Spieler.GestGesundheit() > 40)
		{
			status = Sprache.Text(764);
		}
		else if (Spieler.GestGesundheit() > 30)
		{
			status = Sprache.Text(765);
		}
		else if (Spieler.GestGesundheit() > 20)
		{
			status = Sprache.Text(766);
		}
		else if (Spieler.GestGesundheit() > 10)
		{
			status = Sprache.Text(767);
		}
		else
		{
			status = Sprache.Text(768);
		}
		return status + " " + Prozent.ToString();
	}

	/// <summary>
	/// Sixteen ascending unsigned thresholds, from 600 up to 1,400,000, indexable 0 to 15.
	/// </summary>
	public static uint[] s_GehaltsGW = new uint[]
	{
		600U,
		2500U,
		5000U,
		9000U,
		15000U,
		25000U,
		40000U,
		65000U,
		90000U,
		130000U,
		180000U,
		240000U,
		430000U,
		600000U,
		1000000U,
		1400000U
	};

	/// <summary>
	/// Twelve descending values, from 1500 down to 400, indexable 0 to 11.
	/// </summary>
	public static int[] s_AufWSStaerke = new int[]
	{
		1500,
		1350,
		1280,
		1210,
		1140,
		1060,
		990,
		920,
		850,
		700,
		550,
		400
	};

	/// <summary>
	/// Five ascending values, from 650 to 1100, indexable 0 to 4.
	/// </summary>
	public static int[] s_AufWSTalent = new int[]
	{
		650,
		800,
		900,
		1000,
		1100
	};

	/// <summary>
	/// A single default-constructed Spieler shared through a static field. Changes made through it
	/// are visible to every user of the field.
	/// </summary>
	public static Spieler s_whitePlayer = new Spieler();
}
