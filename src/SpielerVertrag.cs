using System;
using UnityEngine;


public class SpielerVertrag
{
	public byte m_Vertragsdauer;

	public ushort m_Auflaufpraemie;

	public ushort m_Festgehalt;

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
			Pflichtspiele = 1;
		}
		uint num = GetGesamtbetrag();
		int[] array = new int[2];
		array[0] = 100;
		array[0] -= 70 - (spieler.GetAlter() - 16) * 3;
		if (spieler.GetAlter() > 31)
		{
			array[0] -= 18;
		}
		if (spieler.GetAlter() > 35)
		{
			array[0] -= 22;
		}
		if (array[0] > 70)
		{
			array[0] = 70;
		}
		else if (array[0] < 30)
		{
			array[0] = 30;
		}
		array[1] = 100 - array[0];
		// Fixed share is clamped to 30..70 percent; e.g. age 26 gives 100-(70-30)=60, so 60% fixed
		// and 40% appearance bonus.
		Festgehalt = (uint)((long)num * array[0] / 100);
		AuflaufPrm = (uint)((long)num * array[1] / 100);
		// The bonus share is spread over the competitive games; zero games was raised to one above
		// so this never divides by zero.
		AuflaufPrm /= (uint)Pflichtspiele;
		if (Spielstart)
		{
			Laenge = m_Vertragsdauer;
		}
		else
		{
			// Length follows the fixed share: 70 gives (45)/18+1 = 3, 30 gives 1; capped at 4
			// years.
			Laenge = (array[0] - 25) / 18 + 1;
			if (Laenge > 4)
			{
				Laenge = 4;
			}
		}
		if (SpielMannschaft)
		{
			// Dividing by 100 before multiplying drops the remainder, so amounts under 100 get no
			// reduction.
			Festgehalt -= Festgehalt / 100 * 20;
			AuflaufPrm -= AuflaufPrm / 100 * 20;
		}
		if (SpielMannschaft)
		{
			Main.instance.GetSpielewelt();
			Verein verein = Game.nutzer[Game.currentPlayer - 1].m_SpielVerein;
			// Only the first matching favourite or disliked club applies, so the 10% change is
			// never stacked.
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
		int num = spieler.m_Staerke / 8;
		num++;
		if (num > 12)
		{
			num = 12;
		}
		int num2 = (int)Spieler_H.s_GehaltsGW[num];
		int num4 = spieler.GetAufwertungsWS();
		if (num4 != 0 && !ohneAufw)
		{
			num2 /= 10;
			num2 *= 1000 - Math.Abs(num4);
			num2 /= 100;
			// num3 is the neighbouring strength band, one up or down by the sign of num4, blended
			// in by |num4| per mille.
			int num3 = num + num4 / Math.Abs(num4);
			if (num3 < 16 && num3 >= 0)
			{
				num2 += (int)((long)Spieler_H.s_GehaltsGW[num3] * Math.Abs(num4) / 1000);
			}
			num4 *= Math.Abs(num4);
			num4 /= 1000;
			if (num3 < 16 && num3 >= 0)
			{
				num2 += num2 * num4 / 1000;
			}
		}
		num2 *= 9;
		num2 /= 10;
		if (!Bewertung)
		{
			// Mental strength 100 gives 0, lower values give a negative percent that reduces the
			// amount.
			num4 = -(100 - spieler.getTrainingswert(TrainingsWert.TrainingsWertTyp.MentaleStaerke) >> 1);
			if (num4 < 0)
			{
				num2 -= Math.Abs(num4) * num2 / 100;
			}
			else
			{
				num2 += num4 * num2 / 100;
			}
		}
		num4 = 0;
		if (spieler.m_Hauptfuss != 0)
		{
			num4 += 10;
		}
		if (num4 < 0)
		{
			num2 -= Math.Abs(num4) * num2 / 100;
		}
		else
		{
			num2 += num4 * num2 / 100;
		}
		if (spieler.m_NebenPosition != 0)
		{
			num2 += (num2 << 3) / 100;
		}
		if (!Bewertung)
		{
			num4 = -18;
			num4 += (spieler.GetAlter() - 18) * 3;
			if (num4 > 12)
			{
				num4 -= (spieler.GetAlter() - 28) * 5;
			}
			if (num4 < -40)
			{
				num4 = -40;
			}
			if (num4 < 0)
			{
				num2 -= Math.Abs(num4) * num2 / 100;
			}
			else
			{
				num2 += num4 * num2 / 100;
			}
		}
		// Above one million the amount is divided first so the multiplication by inflation cannot
		// overflow int.
		num2 = ((num2 >= 1000000) ? (num2 + num2 / 1000 * Wirtschaft.GetInflation()) : (num2 + num2 * Wirtschaft.GetInflation() / 1000));
		// Floor of 200 so no player ever asks for less.
		if (num2 < 200)
		{
			num2 = 200;
		}
		return (uint)num2;
	}

	public void SetVertrag(ref uint Festgehalt, ref uint AuflaufPrm, ref int Laenge)
	{
		// Stored in units of 100 and 10, rounded to nearest; e.g. 12345 is stored as 123 and read
		// back as 12300.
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
