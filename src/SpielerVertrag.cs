/*
 * Works out a player's wage demand and stores the agreed contract in compact form. GetGesamtbetrag
 * prices the player from a strength-band table, then applies corrections for trend, mental
 * strength, foot, second position, age and inflation. GetGehaltsVorstellung splits that total into
 * fixed salary and per-match bonus and picks a contract length. SetVertrag stores the figures, and
 * the getters scale them back up.
 */
using System;
using UnityEngine;


public class SpielerVertrag
{
	/// <summary>
	/// Defaults to 1 in the constructor; SetVertrag overwrites it and GetGehaltsVorstellung returns
	/// it when Spielstart is set.
	/// </summary>
	public byte m_Vertragsdauer;

	/// <summary>
	/// Stored in units of 10 (rounded), so GetAuflaufPraemie multiplies by 10.
	/// </summary>
	public ushort m_Auflaufpraemie;

	/// <summary>
	/// Stored in units of 100 (rounded). For example, 12345 becomes 123, which is read back as
	/// 12300.
	/// </summary>
	public ushort m_Festgehalt;

	/// <summary>
	/// Must be assigned before calling GetGehaltsVorstellung or GetGesamtbetrag, which both read
	/// the player's data.
	/// </summary>
	public Spieler spieler;

	public SpielerVertrag()
	{
		m_Auflaufpraemie = 0;
		m_Vertragsdauer = 1;
		m_Festgehalt = 0;
	}

	public void GetGehaltsVorstellung(ref uint Festgehalt, ref uint AuflaufPrm, ref int Laenge, int Pflichtspiele, bool SpielMannschaft = false, bool Spielstart = false)
	{
		if (Pflichtspiele == 0)
		{
			// Treating 0 as 1 keeps the later per-match division from dividing by zero.
			Pflichtspiele = 1;
		}
		uint gesamtbetrag = GetGesamtbetrag();
		int[] anteile = new int[2];
		anteile[0] = 100;
		// The fixed share is 30 + (age − 16) × 3, so age 24 gives 54. Older players lose a further
		// 18 after 31 and another 22 after 35, and the share is then clamped to 30..70.
		anteile[0] -= 70 - (spieler.GetAlter() - 16) * 3;
		if (spieler.GetAlter() > 31)
		{
			anteile[0] -= 18;
		}
		if (spieler.GetAlter() > 35)
		{
			anteile[0] -= 22;
		}
		if (anteile[0] > 70)
		{
			anteile[0] = 70;
		}
		else if (anteile[0] < 30)
		{
			anteile[0] = 30;
		}
		anteile[1] = 100 - anteile[0];
		Festgehalt = (uint)((long)gesamtbetrag * anteile[0] / 100);
		AuflaufPrm = (uint)((long)gesamtbetrag * anteile[1] / 100);
		AuflaufPrm /= (uint)Pflichtspiele;
		if (Spielstart)
		{
			Laenge = m_Vertragsdauer;
		}
		else
		{
			// Longer terms go with higher fixed shares: 54 gives (29/18)+1 = 2 years, and 30..70
			// maps to 1..3.
			Laenge = (anteile[0] - 25) / 18 + 1;
			if (Laenge > 4)
			{
				Laenge = 4;
			}
		}
		if (SpielMannschaft)
		{
			// Dividing before multiplying truncates to whole hundreds of the amount, so the 20%
			// cut is slightly smaller than exact.
			Festgehalt -= Festgehalt / 100 * 20;
			AuflaufPrm -= AuflaufPrm / 100 * 20;
		}
		if (SpielMannschaft)
		{
			Main.instance.GetSpielewelt();
			Verein verein = Game.nutzer[Game.currentPlayer - 1].m_SpielVerein;
			if (verein.m_MannschaftsID == spieler.m_Lieblingsvereine[0])
			{
				Festgehalt -= Festgehalt / 100 * 10;
				AuflaufPrm -= AuflaufPrm / 100 * 10;
			}
			else if (verein.m_MannschaftsID == spieler.m_Lieblingsvereine[1])
			{
				Festgehalt -= Festgehalt / 100 * 10;
				AuflaufPrm -= AuflaufPrm / 100 * 10;
			}
			else if (verein.m_MannschaftsID == spieler.m_Lieblingsvereine[2])
			{
				Festgehalt -= Festgehalt / 100 * 10;
				AuflaufPrm -= AuflaufPrm / 100 * 10;
			}
			else if (verein.m_MannschaftsID == spieler.m_Hassvereine[0])
			{
				Festgehalt += Festgehalt / 100 * 10;
				AuflaufPrm += AuflaufPrm / 100 * 10;
			}
			else if (verein.m_MannschaftsID == spieler.m_Hassvereine[1])
			{
				Festgehalt += Festgehalt / 100 * 10;
				AuflaufPrm += AuflaufPrm / 100 * 10;
			}
			else if (verein.m_MannschaftsID == spieler.m_Hassvereine[2])
			{
				Festgehalt += Festgehalt / 100 * 10;
				AuflaufPrm += AuflaufPrm / 100 * 10;
			}
		}
		// Trainer sympathy above 80 lowers both figures by 5%, and below 40 raises them by 5%.
		if (spieler.GetTrainerSymphatie(0) > 80)
		{
			Festgehalt -= Festgehalt / 100 * 5;
			AuflaufPrm -= AuflaufPrm / 100 * 5;
		}
		else if (spieler.GetTrainerSymphatie(0) < 40)
		{
			Festgehalt += Festgehalt / 100 * 5;
			AuflaufPrm += AuflaufPrm / 100 * 5;
		}
	}

	public uint GetGesamtbetrag(bool Bewertung = false, bool ohneAufw = false)
	{
		// Each 8 points of strength is one band, offset by 1 and capped at 12.
		int staerkeStufe = spieler.m_Staerke / 8;
		staerkeStufe++;
		if (staerkeStufe > 12)
		{
			staerkeStufe = 12;
		}
		int betrag = (int)Spieler_H.s_GehaltsGW[staerkeStufe];
		int korrektur = spieler.GetAufwertungsWS();
		if (korrektur != 0 && !ohneAufw)
		{
			betrag /= 10;
			// With korrektur = 200, base × 800/1000 is kept and 200‰ of the neighbouring band is
			// added. korrektur² / 1000 (here 40) then adds a further signed per-mille adjustment.
			betrag *= 1000 - Math.Abs(korrektur);
			betrag /= 100;
			// nachbarStufe is the neighbouring strength band, one up or down by the sign of korrektur, blended
			// in by |korrektur| per mille.
			int nachbarStufe = staerkeStufe + korrektur / Math.Abs(korrektur);
			if (nachbarStufe < 16 && nachbarStufe >= 0)
			{
				betrag += (int)((long)Spieler_H.s_GehaltsGW[nachbarStufe] * Math.Abs(korrektur) / 1000);
			}
			korrektur *= Math.Abs(korrektur);
			korrektur /= 1000;
			if (nachbarStufe < 16 && nachbarStufe >= 0)
			{
				betrag += betrag * korrektur / 1000;
			}
		}
		betrag *= 9;
		betrag /= 10;
		if (!Bewertung)
		{
			// Shift binds looser than minus, so this is −((100 − m) >> 1). Mental strength 60
			// gives −20, a 20% cut.
			korrektur = -(100 - spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.MentaleStaerke) >> 1);
			if (korrektur < 0)
			{
				betrag -= Math.Abs(korrektur) * betrag / 100;
			}
			else
			{
				betrag += korrektur * betrag / 100;
			}
		}
		korrektur = 0;
		if (spieler.m_Hauptfuss != 0)
		{
			korrektur += 10;
		}
		if (korrektur < 0)
		{
			betrag -= Math.Abs(korrektur) * betrag / 100;
		}
		else
		{
			betrag += korrektur * betrag / 100;
		}
		if (spieler.m_NebenPosition != 0)
		{
			// A shift of 3 multiplies by 8, so this adds 8%.
			betrag += (betrag << 3) / 100;
		}
		if (!Bewertung)
		{
			korrektur = -18;
			// Age 20 gives −12 and 28 gives +12. Past that, 5 per year is subtracted again, so 29
			// gives +10, 32 gives +4 and 35 gives −2. The result never goes below −40.
			korrektur += (spieler.GetAlter() - 18) * 3;
			if (korrektur > 12)
			{
				korrektur -= (spieler.GetAlter() - 28) * 5;
			}
			if (korrektur < -40)
			{
				korrektur = -40;
			}
			if (korrektur < 0)
			{
				betrag -= Math.Abs(korrektur) * betrag / 100;
			}
			else
			{
				betrag += korrektur * betrag / 100;
			}
		}
		// Inflation is applied per mille. Large amounts are divided first so the product stays
		// within int.
		betrag = ((betrag >= 1000000) ? (betrag + betrag / 1000 * Wirtschaft.GetInflation()) : (betrag + betrag * Wirtschaft.GetInflation() / 1000));
		if (betrag < 200)
		{
			betrag = 200;
		}
		return (uint)betrag;
	}

	public void SetVertrag(ref uint Festgehalt, ref uint AuflaufPrm, ref int Laenge)
	{
		// Adding half the unit before dividing rounds to the nearest hundred or ten.
		m_Festgehalt = (ushort)((Festgehalt + 50) / 100);
		m_Auflaufpraemie = (ushort)((AuflaufPrm + 5) / 10);
		m_Vertragsdauer = (byte)Laenge;
	}

	public bool ObProfi()
	{
		return true;
	}

	public uint GetFestgehalt()
	{
		return m_Festgehalt * 100u;
	}

	public uint GetAuflaufPraemie()
	{
		return m_Auflaufpraemie * 10u;
	}
}
