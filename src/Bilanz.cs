/*
 * Keeps a club's finances in a packed list of unsigned slots: slot 0 is the running cash balance,
 * and other slots hold booking totals, ticket prices, the season-ticket price and count, sponsor
 * numbers and bit-packed contracts, while a second list holds packed loan entries. Saisonstart
 * drives a season: it sets the active flag from the club attributes, sizes the ledger through
 * Initialize, sets ticket prices, creates expired contracts with random terms and books expected
 * income and costs. Most bookings go through AddToBilanzPosten, which keeps slot 0 in step with
 * each item. Readers check the slot count first and fall back to zeros or derived values, so a
 * passive 3-slot ledger yields empty contracts and computed sponsor numbers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds one club's ledger; the club given to the constructor is used only by Titelgewinn for squad
/// morale.
/// </summary>
public class Bilanz
{
	/// <summary>
	/// Both lists start empty and the ledger passive; slots exist only after Initialize or
	/// Spielstart sizes m_Daten.
	/// </summary>
	public Bilanz(Verein tverein)
	{
		this.m_aktiv = false;
		this.m_Verein = tverein;
	}

	/// <summary>
	/// Zeroes every ledger slot and grows the list to at least 3 slots, so the balance, price slot
	/// 1 and season-ticket slot 2 exist; a longer list keeps its length with all values reset, and
	/// all loan entries are dropped.
	/// </summary>
	public void Spielstart(Verein verein)
	{
		int count = this.m_Daten.Count;
		if (count < 3)
		{
			count = 3;
		}
		for (int i = 0; i < count; i++)
		{
			// Appends when index i is past the end, so the loop both extends and clears.
			if (this.m_Daten.Count < i + 1)
			{
				this.m_Daten.Add(0U);
			}
			this.m_Daten[i] = 0U;
		}
		this.m_Schulden.Clear();
	}

	/// <summary>
	/// Derives match-day and further ticket prices from the static price table, adjusted by league
	/// level and stadium size, and stores them in slots 1, 2, 32 and 33.
	/// </summary>
	public void InitKartenPreise(int Ligastufe, Verein Mannschaft)
	{
		Verein verein = Mannschaft;
		int plaetze = verein.m_Stadion.GetPlaetze();
		int[] preise = new int[]
		{
			Bilanz_H.s_Kartenpreis[0],
			Bilanz_H.s_Kartenpreis[1],
			Bilanz_H.s_Kartenpreis[2],
			Bilanz_H.s_Kartenpreis[3]
		};
		// Replaces the table defaults with the accepted prices for this league level and club
		// before any random change.
		Bilanz_H.GetAkzKartenpreise(ref preise[0], ref preise[1], ref preise[2], ref preise[3], Ligastufe, Mannschaft);
		// aenderung is a percentage, 10 minus the random value, applied to the first two prices
		// only.
		int aenderung = 10 - RandN.Int(20);
		preise[0] += aenderung * preise[0] / 100;
		preise[1] += aenderung * preise[1] / 100;
		// Shift binds weaker than subtraction, so this is ((10000 >> Ligastufe) - plaetze) >>
		// Ligastufe. At level 1 with 40000 seats: (5000 - 40000) >> 1 = -17500, divided by 10
		// gives -1750, clamped to -150, cutting price 0 by 15 percent and price 1 by 150/900,
		// about 16.7 percent.
		aenderung = (10000 >> Ligastufe) - plaetze >> Ligastufe;
		aenderung /= 10;
		if (aenderung < -150)
		{
			aenderung = -150;
		}
		else if (aenderung > 400)
		{
			aenderung = 400;
		}
		preise[0] += preise[0] * aenderung / 1000;
		preise[1] += preise[1] * aenderung / 900;
		// Dividing then multiplying by 10 truncates each price to a multiple of 10, e.g. 1237
		// becomes 1230.
		preise[0] /= 10;
		preise[0] *= 10;
		preise[1] /= 10;
		preise[1] *= 10;
		if ((long)this.m_Daten.Count > 2L)
		{
			// Price 1 goes to the low 16 bits and price 0 to the high 16 bits;
			// GetEintrittspreis(0) reads the low half and GetEintrittspreis(1) the high half, so
			// each price must stay below 65536.
			this.m_Daten[1] = (uint)(preise[1] + (preise[0] << 16));
			// The season-ticket price is the seat count from GetPlaetze(true, false) times price
			// 0, rounded down to a multiple of 10.
			aenderung = verein.m_Stadion.GetPlaetze(true, false) * preise[0];
			aenderung = aenderung / 10 * 10;
			// Only the price half of slot 2 takes the low 16 bits of this product; the sold count
			// in the high bits stays.
			this.SetDauerkartenPreis(aenderung & 65535);
		}
		// Price 2 is half of price 1 plus zufall times 5 percent of it; price 1 of 2000 with
		// zufall 2 gives 1000 + 200 = 1200.
		int zufall = 1 + RandN.Int(3);
		preise[2] = preise[1] / 2 + 5 * (preise[1] * zufall) / 100;
		zufall = 1 + RandN.Int(2);
		// Price 3 is price 0 times (3 + zufall); price 0 of 500 with zufall 2 gives 2500.
		preise[3] = preise[0] * 3 + preise[0] * zufall;
		// Prices 2 and 3 go to slots 32 and 33, which GetEintrittspreis reads back for indexes 2
		// and 3.
		if ((long)this.m_Daten.Count > 31L)
		{
			this.m_Daten[32] = (uint)preise[2];
			this.m_Daten[33] = (uint)preise[3];
		}
	}

	/// <summary>
	/// Returns the raw slot value, or 0 when the ledger is shorter, so callers can sum items of a
	/// passive ledger without checks.
	/// </summary>
	public uint GetBilanzPosten(uint Posten)
	{
		if ((long)this.m_Daten.Count > (long)((ulong)Posten))
		{
			return this.m_Daten[(int)Posten];
		}
		return 0U;
	}

	/// <summary>
	/// Index 0 and 1 map to the low and high halves of slot 1, index 2 and 3 to slots 32 and 33;
	/// any other index or a missing slot yields 0.
	/// </summary>
	public int GetEintrittspreis(int Plaetze)
	{
		if (this.m_Daten.GetSize<uint>() <= 1)
		{
			return 0;
		}
		if (Plaetze < 2)
		{
			return (int)(this.m_Daten.GetAt<uint>(1) >> Plaetze * 16 & 65535U);
		}
		if (Plaetze == 2)
		{
			if (this.m_Daten.GetSize<uint>() <= 31)
			{
				return 0;
			}
			return (int)this.m_Daten.GetAt<uint>(32);
		}
		else if (Plaetze == 3)
		{
			if (this.m_Daten.GetSize<uint>() <= 31)
			{
				return 0;
			}
			return (int)this.m_Daten.GetAt<uint>(33);
		}
		return 0;
	}

	public void SetStatus(bool aktiv)
	{
		this.m_aktiv = aktiv;
	}

	public bool GetStatus()
	{
		return this.m_aktiv;
	}

	public void GetVertrag(uint Vertragsart, ref Vertrag dVertrag)
	{
	}

	/// <summary>
	/// Unpacks the contract at slot Vertragsart. Kinds above 21 other than 26 and 28 use one slot:
	/// bits 0-17 Jahr/100, 18-21 Laenge, 22-24 the three options, 25-31 Prm1/1000. Kinds up to 21,
	/// and 26 and 28, use Vertragsart and Vertragsart + 1: the first holds Jahr/100 and Prm1/10 in
	/// bits 18-31, the second Laenge in 0-3, Ziel in 4-11, Opt1 and Opt2 in bits 12 and 13,
	/// Prm2/100 in 14-21 and Prm3/10 in 22-31.
	/// </summary>
	public void GetVertrag(uint Vertragsart, ref uint Jahr, ref uint Prm1, ref uint Prm2, ref uint Prm3, ref int Laenge, ref int Ziel, ref bool Opt1, ref bool Opt2, ref bool Opt3)
	{
		// A ledger of 3 slots or fewer returns an all-zero contract.
		if ((long)this.m_Daten.GetSize<uint>() > 3L)
		{
			if (Vertragsart > 21U && Vertragsart != 26U && Vertragsart != 28U)
			{
				// Stored low bits of 12345 give Jahr 1,234,500; Prm1 bits of 7 give 7000.
				Jahr = (this.m_Daten.GetAt<uint>((int)Vertragsart) & 262143U) * 100U;
				Prm1 = (this.m_Daten.GetAt<uint>((int)Vertragsart) >> 25 & 127U) * 1000U;
				Prm2 = 0U;
				Prm3 = 0U;
				Laenge = (int)(this.m_Daten.GetAt<uint>((int)Vertragsart) >> 18 & 15U);
				Ziel = 0;
				Opt1 = HF.MBool<uint>(this.m_Daten.GetAt<uint>((int)Vertragsart) >> 22 & 1U);
				Opt2 = HF.MBool<uint>(this.m_Daten.GetAt<uint>((int)Vertragsart) >> 23 & 1U);
				Opt3 = HF.MBool<uint>(this.m_Daten.GetAt<uint>((int)Vertragsart) >> 24 & 1U);
			}
			else
			{
				Jahr = (this.m_Daten.GetAt<uint>(Vertragsart) & 262143U) * 100U;
				Prm1 = (this.m_Daten.GetAt<uint>(Vertragsart) >> 18 & 16383U) * 10U;
				Prm2 = (this.m_Daten.GetAt<uint>(Vertragsart + 1U) >> 14 & 255U) * 100U;
				Prm3 = (this.m_Daten.GetAt<uint>(Vertragsart + 1U) >> 22 & 1023U) * 10U;
				Laenge = (int)(this.m_Daten.GetAt<uint>(Vertragsart + 1U) & 15U);
				Ziel = (int)(this.m_Daten.GetAt<uint>(Vertragsart + 1U) >> 4 & 255U);
				Opt1 = HF.MBool<uint>(this.m_Daten.GetAt<uint>(Vertragsart + 1U) >> 12 & 1U);
				Opt2 = HF.MBool<uint>(this.m_Daten.GetAt<uint>(Vertragsart + 1U) >> 13 & 1U);
				Opt3 = false;
			}
		}
		else
		{
			Jahr = 0U;
			Prm1 = 0U;
			Prm2 = 0U;
			Prm3 = 0U;
			Laenge = 0;
			Ziel = 0;
			Opt1 = false;
			Opt2 = false;
			Opt3 = false;
		}
		// A length of 0 marks the contract as empty, so its yearly amount reads as 0 whatever the
		// bits hold; Saisonstart uses Laenge 0 to decide when to create a new contract.
		if (Laenge == 0)
		{
			Jahr = 0U;
		}
	}

	public void SetVertrag(uint Vertragsart, ref Vertrag dVertrag)
	{
	}

	/// <summary>
	/// Packs a contract in the layout GetVertrag reads. Values are rounded and masked in place
	/// through the ref parameters, so afterwards the caller holds exactly what a later GetVertrag
	/// returns. When the ledger has 3 slots or fewer, nothing is written and no ref is changed.
	/// </summary>
	public void SetVertrag(uint Vertragsart, ref uint Jahr, ref uint Prm1, ref uint Prm2, ref uint Prm3, ref int Laenge, ref int Ziel, ref bool Opt1, ref bool Opt2, ref bool Opt3)
	{
		byte opt1Bit = 0;
		byte opt2Bit = 0;
		byte opt3Bit = 0;
		if (Opt1)
		{
			opt1Bit = 1;
		}
		if (Opt2)
		{
			opt2Bit = 1;
		}
		if (Opt3)
		{
			opt3Bit = 1;
		}
		if ((long)this.m_Daten.GetSize<uint>() <= 3L)
		{
			return;
		}
		// Jahr keeps 18 bits of hundreds, at most 262143 * 100 = 26,214,300; larger amounts wrap
		// through the mask, e.g. 26,214,400 becomes 0.
		Jahr = Jahr / 100U;
		Jahr &= 262143U;
		Jahr *= 100U;
		if (Vertragsart > 21U && Vertragsart != 26U && Vertragsart != 28U)
		{
			// Single-slot kinds keep Prm1 in thousands within 7 bits, at most 127,000, and zero
			// Prm2, Prm3 and Ziel in the refs as well.
			Prm1 = Prm1 / 1000U;
			Prm1 &= 127U;
			Prm1 *= 1000U;
			// Length has 4 bits, so anything above 15 is clamped rather than masked.
			if (Laenge > 15)
			{
				Laenge = 15;
			}
			Ziel &= 255;
			Prm2 = 0U;
			Prm3 = 0U;
			Ziel = 0;
			// The fields occupy disjoint bit ranges, so the sums act as a bitwise OR.
			this.m_Daten.SetAt<uint>(Vertragsart, Jahr / 100U + (uint)((long)Laenge << 18) + (uint)((long)((ulong)opt1Bit) << 22) + (uint)((long)((ulong)opt2Bit) << 23) + (uint)((long)((ulong)opt3Bit) << 24) + (Prm1 / 1000U << 25));
			return;
		}
		// Two-slot kinds store Prm1 in tens up to 163,830, Prm2 in hundreds up to 25,500 and Prm3
		// in tens up to 10,230; Opt3 has no bit here and is forced false.
		Prm1 = Prm1 / 10U;
		Prm1 &= 16383U;
		Prm1 *= 10U;
		Prm2 = Prm2 / 100U;
		Prm2 &= 255U;
		Prm2 *= 100U;
		Prm3 = Prm3 / 10U;
		Prm3 &= 1023U;
		Prm3 *= 10U;
		if (Laenge > 15)
		{
			Laenge = 15;
		}
		Ziel &= 255;
		Opt3 = false;
		opt3Bit = 0;
		// The first slot takes Jahr and Prm1, the second everything else, matching the reads from
		// Vertragsart and Vertragsart + 1.
		this.m_Daten.SetAt<uint>(Vertragsart, Jahr / 100U + (Prm1 / 10U << 18));
		this.m_Daten.SetAt<uint>(Vertragsart + 1U, (uint)(Laenge + (Ziel << 4) + (opt1Bit << 12) + (opt2Bit << 13)) + (Prm2 / 100U << 14) + (Prm3 / 10U << 22));
	}

	/// <summary>
	/// Books the per-round cup bonuses of sponsor contracts 17, 26 and 28 as income item 3: Prm2
	/// when Europapokal is set and Prm3 when Natpokal is set, both when both are. On a ledger of 3
	/// slots or fewer, all reads are zero.
	/// </summary>
	public void EineRundeWeiter(bool Europapokal, bool Natpokal)
	{
		uint prm3 = 0U;
		uint jahr = 0U;
		uint prm1 = 0U;
		uint prm2 = 0U;
		int ziel = 0;
		int laenge = 0;
		bool opt1 = false;
		bool opt2 = false;
		bool opt3 = false;
		this.GetVertrag(17U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		if (Europapokal)
		{
			this.AddToBilanzPosten(3U, prm2);
		}
		if (Natpokal)
		{
			this.AddToBilanzPosten(3U, prm3);
		}
		this.GetVertrag(26U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		if (Europapokal)
		{
			this.AddToBilanzPosten(3U, prm2);
		}
		if (Natpokal)
		{
			this.AddToBilanzPosten(3U, prm3);
		}
		this.GetVertrag(28U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		if (Europapokal)
		{
			this.AddToBilanzPosten(3U, prm2);
		}
		if (Natpokal)
		{
			this.AddToBilanzPosten(3U, prm3);
		}
	}

	/// <summary>
	/// Adds Betrag to item Posten when that slot exists, then moves the balance in slot 0: items up
	/// to 8 count as income and raise it, items above 8 count as costs and lower it. The balance
	/// moves even when the item slot is missing, as long as slot 0 exists; uint arithmetic wraps,
	/// so costs beyond the balance leave the top bit set, which GetKassenstand reads as negative.
	/// </summary>
	public void AddToBilanzPosten(uint Posten, uint Betrag)
	{
		if ((long)this.m_Daten.GetSize<uint>() > (long)((ulong)Posten))
		{
			this.m_Daten[(int)Posten] += Betrag;
		}
		if (this.m_Daten.GetSize<uint>() <= 0)
		{
			return;
		}
		if (Posten > 8U)
		{
			this.m_Daten[0] -= Betrag;
			return;
		}
		this.m_Daten[0] += Betrag;
	}

	/// <summary>
	/// Books the Prm2 bonus of contracts 19 and 21 as cost item 11. When the ledger is active and
	/// the club belongs to a user who is not on loan, it also pays that user a positive cup-win
	/// bonus from their club contract. Fan and media values then rise on Mannschaft, while will to
	/// win and mood change on the constructor's club.
	/// </summary>
	public void Titelgewinn(Verein Mannschaft, string pokalName)
	{
		Verein verein = Mannschaft;
		uint jahr = 0U;
		uint prm1 = 0U;
		uint prm2 = 0U;
		uint prm3 = 0U;
		int laenge = 0;
		int ziel = 0;
		bool opt1 = false;
		bool opt2 = false;
		bool opt3 = false;
		this.GetVertrag(19U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		this.AddToBilanzPosten(11U, prm2);
		this.GetVertrag(21U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		this.AddToBilanzPosten(11U, prm2);
		if (this.m_aktiv)
		{
			Nutzer nutzer = null;
			if (Verein_H.obSpielmannschaftNutzer(verein, ref nutzer, false))
			{
				Vereinsvertrag vereinsvertrag = (Vereinsvertrag)nutzer.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
				if (vereinsvertrag != null && !nutzer.istVerliehen)
				{
					int intWertVonFeld = vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.pokalsiegPraem);
					if (intWertVonFeld > 0)
					{
						nutzer.EinnahmenVerrechnen(intWertVonFeld, Kalkulation.Kontobewegung.vereinsPokalsiegPraem, pokalName);
					}
				}
			}
		}
		verein.m_Fans.ChangeFanAnsehen(15);
		verein.m_Fans.ChangeFanAnzahl(20);
		verein.m_Fans.ChangeFanArt(3, 50);
		verein.ChangeMedienInteresse(50);
		this.m_Verein.m_mannschaft.ChangeSiegeswille(-5);
		this.m_Verein.m_mannschaft.ChangeStimmung(10);
		verein.m_Fans.ChangeWirtUmfeld(20);
	}

	/// <summary>
	/// The count sits in the high 16 bits of slot 2 and the price in the low 16 bits; both read 0
	/// when slot 2 is absent.
	/// </summary>
	public int GetDauerkartenAnzahl()
	{
		if ((long)this.m_Daten.GetSize<uint>() <= 2L)
		{
			return 0;
		}
		return (int)(this.m_Daten.GetAt<uint>(2) >> 16 & 65535U);
	}

	/// <summary>
	/// Returns (2 * etat - ausgaben) / (etat / 100), or 0 when costs exceed twice the budget; for a
	/// budget of 1000 this gives 200 with no costs and 100 when costs equal the budget.
	/// </summary>
	public uint GetWirtschaftlichkeit(Liga Liga, Verein Mannschaft)
	{
		uint etat = (uint)Mannschaft.GetEtat();
		uint ausgaben = 0U;
		uint ergebnis = 0U;
		Verein verein = Mannschaft;
		Liga liga = Liga;
		int index = 0;
		int kadergroesse = 0;
		int spieltage = liga.GetSpieltageAnzahl(true, true, true);
		// Each squad member beyond 12 cuts the match-day count by 3 percent, compounding with
		// truncation: 34 match days and 14 players give 34, then 32, then 31.
		for (index = verein.m_mannschaft.m_Kader.GetSize<Spieler>(); index > 12; index--)
		{
			spieltage *= 97;
			spieltage /= 100;
		}
		kadergroesse = verein.m_mannschaft.m_Kader.GetSize<Spieler>();
		index = 0;
		// Wages are each player's fixed pay plus the appearance bonus times the reduced match-day
		// count.
		while (index < kadergroesse)
		{
			Spieler spieler = verein.m_mannschaft.m_Kader.GetAt(index);
			ausgaben += spieler.spielerVertrag.GetFestgehalt();
			ausgaben += spieler.spielerVertrag.GetAuflaufPraemie() * (uint)spieltage;
			index++;
		}
		// Active ledgers add the stored staff contracts, 19 and 21 with yearly amount and Prm1 and
		// 23 with its yearly amount. Passive ledgers estimate a trainer salary scaled by 4/3, or
		// by 5/3 when m_Rang is at most 1, plus a youth amount.
		if (this.m_aktiv)
		{
			uint jahr = 0U;
			uint prm1 = 0U;
			uint prm2 = 0U;
			uint prm3 = 0U;
			int laenge = 0;
			int ziel = 0;
			bool opt1 = false;
			bool opt2 = false;
			bool opt3 = false;
			this.GetVertrag(19U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			ausgaben += jahr + prm1;
			this.GetVertrag(21U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			ausgaben += jahr + prm1;
			this.GetVertrag(23U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			ausgaben += jahr;
		}
		else
		{
			int zuschlag = 0;
			if (liga.m_Rang <= 1)
			{
				zuschlag = 1;
			}
			ausgaben += (uint)((long)((ulong)Bilanz_H.GetTrainerGehalt((int)verein.m_mannschaft.GetStaerkeDurchschnitt() + 1, liga.m_Rang, liga.ObProfiliga())) * (long)(4 + zuschlag) / 3L);
			ausgaben += (uint)Bilanz_H.GetJugendBetrag((float)verein.m_mannschaft.GetStaerkeDurchschnitt());
		}
		// Adds the already booked cost items 9, 12, 13, 14 and 16.
		ausgaben += this.GetBilanzPosten(9U);
		ausgaben += this.GetBilanzPosten(12U);
		ausgaben += this.GetBilanzPosten(13U);
		ausgaben += this.GetBilanzPosten(14U);
		ausgaben += this.GetBilanzPosten(16U);
		int vermoegen = this.GetVermoegen(verein);
		// Negative net assets add interest: each full 1000 of debt times rate entry 1 of the
		// static table, so -25,500 gives 25 times the rate.
		if (vermoegen < 0)
		{
			ausgaben += (uint)(Mathf.Abs(vermoegen) / 1000 * (int)Bilanz_H.s_Zinssatz[1]);
		}
		// The budget is floored at 100 so etat / 100 below is never zero.
		if (etat < 100U)
		{
			etat = 100U;
		}
		// Checked before subtracting so the uint difference cannot wrap.
		if (ausgaben > etat << 1)
		{
			ergebnis = 0U;
		}
		else
		{
			ergebnis = (etat * 2U - ausgaben) / (etat / 100U);
		}
		return ergebnis;
	}

	public int GetDauerkartenPreis()
	{
		if ((long)this.m_Daten.GetSize<uint>() <= 2L)
		{
			return 0;
		}
		return (int)(this.m_Daten.GetAt<uint>(2) & 65535U);
	}

	/// <summary>
	/// Replaces the low 16 bits of slot 2 and keeps the sold count in the high bits; Cent is ORed
	/// in unmasked, so it must lie between 0 and 65535 to leave the count intact.
	/// </summary>
	public void SetDauerkartenPreis(int Cent)
	{
		if ((long)this.m_Daten.GetSize<uint>() <= 2L)
		{
			return;
		}
		uint wert = this.m_Daten.GetAt<uint>(2);
		wert &= 4294901760U;
		wert |= (uint)Cent;
		this.m_Daten.SetAt<uint>(2, wert);
	}

	/// <summary>
	/// Net assets are the club account plus the ledger balance plus each loan entry, counted
	/// negative when flagged as debt and positive otherwise.
	/// </summary>
	public int GetVermoegen(Verein Mannschaft)
	{
		Verein verein = Mannschaft;
		int konto = (int)verein.m_Konto;
		int size = this.m_Schulden.GetSize<uint>();
		int summe = 0;
		for (int i = 0; i < size; i++)
		{
			bool schulden = false;
			byte zinssatz = 0;
			byte laufzeit = 0;
			uint betrag = 0U;
			this.GetSchulden(i, ref schulden, ref zinssatz, ref laufzeit, ref betrag);
			if (schulden)
			{
				summe -= (int)betrag;
			}
			else
			{
				summe += (int)betrag;
			}
		}
		return konto + this.GetKassenstand() + summe;
	}

	/// <summary>
	/// Unpacks a loan entry: bit 0 is the debt flag, bits 1-8 the rate, 9-15 the term, and 16-31
	/// the amount in hundreds, so a value of 250 there gives 25,000. Returns false and leaves the
	/// refs untouched when Position is past the end.
	/// </summary>
	public bool GetSchulden(int Position, ref bool Schulden, ref byte Zinssatz, ref byte Laufzeit, ref uint Betrag)
	{
		if (Position >= this.m_Schulden.GetSize<uint>())
		{
			return false;
		}
		uint wert = this.m_Schulden.GetAt(Position);
		Schulden = false;
		if ((wert & 1U) != 0U)
		{
			Schulden = true;
		}
		Zinssatz = (byte)(wert >> 1 & 255U);
		Laufzeit = (byte)(wert >> 9 & 127U);
		Betrag = (wert >> 16 & 65535U) * 100U;
		return true;
	}

	/// <summary>
	/// Reads slot 0 as a signed balance; a value with the top bit set takes the first branch and is
	/// lowered by one before the cast. Returns 0 when slot 0 is missing.
	/// </summary>
	public int GetKassenstand()
	{
		int kassenstand = 0;
		if (this.m_Daten.GetSize<uint>() > 0)
		{
			if (this.m_Daten.GetAt(0) >= -2147483648U)
			{
				kassenstand = (int)(this.m_Daten.GetAt(0) - 1U);
			}
			else
			{
				kassenstand = (int)this.m_Daten.GetAt(0);
			}
		}
		return kassenstand;
	}

	public uint GetAktEinnahmen()
	{
		// Sums income items 3 to 8, the same items AddToBilanzPosten treats as income, as uint.
		return this.GetBilanzPosten(3U) + this.GetBilanzPosten(4U) + this.GetBilanzPosten(7U) + this.GetBilanzPosten(6U) + this.GetBilanzPosten(5U) + this.GetBilanzPosten(8U);
	}

	/// <summary>
	/// Season setup: sets the active flag from bit 64 of the club attributes, resizes the ledger,
	/// sets ticket prices and season tickets, refills empty contracts with random terms, and books
	/// the season's expected income and costs.
	/// </summary>
	public void Saisonstart(Verein Mannschaft, Liga Liga, Nation Nation)
	{
		Verein verein = Mannschaft;
		Liga liga = Liga;
		Nation nation = Nation;
		int heimspiele = 0;
		Welt spielewelt = Main.instance.GetSpielewelt();
		if ((verein.m_Attribute & 64U) != 0U)
		{
			this.m_aktiv = true;
		}
		else
		{
			this.m_aktiv = false;
		}
		heimspiele = liga.GetHeimspiele();
		// Runs after m_aktiv is set, because Initialize picks 34 or 3 slots from it.
		this.Initialize();
		Nutzer nutzer = null;
		bool istNutzerVerein = Verein_H.obSpielmannschaftNutzer(verein, ref nutzer, false);
		// Clubs not run by a user get new prices and season-ticket sales each season; a user's
		// club gets computed prices only in the world's start year and later keeps the stored
		// ones.
		if (!istNutzerVerein)
		{
			this.InitKartenPreise(liga.m_Rang, verein);
			this.ChangeDauerkartenAnzahl(this.CalcVerkDauerkarten(liga.m_Rang, verein), heimspiele);
		}
		else if (spielewelt.m_Startjahr == Main.instance.GetSpielewelt().weltKalender.getaktJahr())
		{
			this.InitKartenPreise(liga.m_Rang, verein);
		}
		uint betrag = 0U;
		uint jahr = 0U;
		uint prm1 = 0U;
		uint prm2 = 0U;
		uint prm3 = 0U;
		int laenge = 0;
		int ziel = 0;
		int poolTeilnehmer = 0;
		int tabellenplatzAlt = liga.GetTabellenplatzAlt(verein);
		int anzahlMannschaften;
		// Active ledgers count the clubs actually in the league list; passive ones use the
		// configured team count.
		if (this.m_aktiv)
		{
			anzahlMannschaften = liga.m_Mannschaften.GetSize<Verein>();
		}
		else
		{
			anzahlMannschaften = liga.m_AnzahlMannschaften;
		}
		bool opt1 = false;
		bool opt2 = false;
		bool opt3 = false;
		this.GetVertrag(17U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		// A sponsor contract is created only when its slot reads as empty and the club is not a
		// user's, or when Bilanz_H.VerzKalkaus is set.
		if (laenge == 0 && (!istNutzerVerein || Bilanz_H.VerzKalkaus))
		{
			betrag = Bilanz_H.GetSponsorBetrag(verein.m_Fans.GetZuschauerzahl(liga.m_Rang), verein.m_Fans.m_Finanz, liga.m_Rang, tabellenplatzAlt, anzahlMannschaften, 1);
			Bilanz_H.ChangeBetrag(ref betrag, liga.m_Rang, liga.ObProfiliga());
			this.SetHSNummer(spielewelt.m_Firmen.GetSponsor(betrag));
			// prozent percent of the sponsor amount becomes Prm1 and the rest the yearly amount,
			// while Prm2 and Prm3 are per-mille shares. With betrag 1,000,000 and prozent 10: Jahr
			// is 900,000 and Prm1 100,000; a next random of 4 gives Prm2 14,000; halving 14 to 7
			// and adding 3 gives Prm3 10,000.
			int prozent = 5 + RandN.Int(11);
			jahr = (uint)((long)betrag - (long)betrag * (long)prozent / 100L);
			prm1 = (uint)((long)betrag * (long)prozent / 100L);
			prozent += RandN.Int(11);
			prm2 = (uint)((long)betrag * (long)prozent / 1000L);
			prozent >>= 1;
			prozent += RandN.Int(11);
			prm3 = (uint)((long)betrag * (long)prozent / 1000L);
			// The target is expected attendance divided by 130 plus a random value, capped at a
			// tenth of the stadium seats.
			ziel = verein.m_Fans.GetZuschauerzahl(liga.m_Rang) / (130 + RandN.Int(20));
			if (ziel > verein.m_Stadion.GetPlaetze() / 10)
			{
				ziel = verein.m_Stadion.GetPlaetze() / 10;
			}
			laenge = 1 + RandN.Int(3);
			if (RandN.Int(3) < 1)
			{
				opt1 = true;
			}
			if (RandN.Int(3) < 1)
			{
				opt2 = true;
			}
			this.SetVertrag(17U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		}
		// The second and third sponsors in slots 26 and 28 follow the same scheme, with a smaller
		// random step for Prm3.
		this.GetVertrag(26U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		if (laenge == 0 && (!istNutzerVerein || Bilanz_H.VerzKalkaus))
		{
			betrag = Bilanz_H.GetSponsorBetrag(verein.m_Fans.GetZuschauerzahl(liga.m_Rang), verein.m_Fans.m_Finanz, liga.m_Rang, tabellenplatzAlt, anzahlMannschaften, 2);
			Bilanz_H.ChangeBetrag(ref betrag, liga.m_Rang, liga.ObProfiliga());
			this.SetNSNummer(spielewelt.m_Firmen.GetSponsor(betrag), 1);
			int prozent = 5 + RandN.Int(11);
			jahr = (uint)((long)betrag - (long)betrag * (long)prozent / 100L);
			prm1 = (uint)((long)betrag * (long)prozent / 100L);
			prozent += RandN.Int(11);
			prm2 = (uint)((long)betrag * (long)prozent / 1000L);
			prozent >>= 1;
			prozent += RandN.Int(5);
			prm3 = (uint)((long)betrag * (long)prozent / 1000L);
			ziel = verein.m_Fans.GetZuschauerzahl(liga.m_Rang) / (130 + RandN.Int(20));
			if (ziel > verein.m_Stadion.GetPlaetze() / 10)
			{
				ziel = verein.m_Stadion.GetPlaetze() / 10;
			}
			laenge = 1 + RandN.Int(3);
			if (RandN.Int(3) < 1)
			{
				opt1 = true;
			}
			if (RandN.Int(3) < 1)
			{
				opt2 = true;
			}
			this.SetVertrag(26U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		}
		this.GetVertrag(28U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		if (laenge == 0 && (!istNutzerVerein || Bilanz_H.VerzKalkaus))
		{
			betrag = Bilanz_H.GetSponsorBetrag(verein.m_Fans.GetZuschauerzahl(liga.m_Rang), verein.m_Fans.m_Finanz, liga.m_Rang, tabellenplatzAlt, anzahlMannschaften, 3);
			Bilanz_H.ChangeBetrag(ref betrag, liga.m_Rang, liga.ObProfiliga());
			this.SetNSNummer(spielewelt.m_Firmen.GetSponsor(betrag), 2);
			int prozent = 5 + RandN.Int(11);
			jahr = (uint)((long)betrag - (long)betrag * (long)prozent / 100L);
			prm1 = (uint)((long)betrag * (long)prozent / 100L);
			prozent += RandN.Int(11);
			prm2 = (uint)((long)betrag * (long)prozent / 1000L);
			prozent >>= 1;
			prozent += RandN.Int(5);
			prm3 = (uint)((long)betrag * (long)prozent / 1000L);
			ziel = verein.m_Fans.GetZuschauerzahl(liga.m_Rang) / (130 + RandN.Int(20));
			if (ziel > verein.m_Stadion.GetPlaetze() / 10)
			{
				ziel = verein.m_Stadion.GetPlaetze() / 10;
			}
			laenge = 1 + RandN.Int(3);
			if (RandN.Int(3) < 1)
			{
				opt1 = true;
			}
			if (RandN.Int(3) < 1)
			{
				opt2 = true;
			}
			this.SetVertrag(28U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		}
		// Contract 24 is single-slot, so SetVertrag keeps only the yearly amount, length and
		// options and zeroes Prm2, Prm3 and Ziel.
		this.GetVertrag(24U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		if (laenge == 0 && (!istNutzerVerein || Bilanz_H.VerzKalkaus))
		{
			betrag = Bilanz_H.GetWerbungsBetrag(verein.m_Fans.GetZuschauerzahl(liga.m_Rang), verein.m_Stadion.GetPlaetze(), 0, liga.m_Rang, tabellenplatzAlt, anzahlMannschaften, 0);
			Bilanz_H.ChangeBetrag(ref betrag, liga.m_Rang, liga.ObProfiliga());
			int prozent = 80 + RandN.Int(40);
			jahr = (uint)((long)betrag * (long)prozent / 100L);
			laenge = 1 + RandN.Int(3);
			this.SetVertrag(24U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
		}
		// Staff contracts are generated only for active ledgers of clubs not run by a user.
		if (this.m_aktiv && !istNutzerVerein)
		{
			this.GetVertrag(19U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			if (laenge == 0)
			{
				// A name of at most one character counts as no co-trainer, so personnel are filled
				// in before the salary is read.
				if (verein.m_mannschaft.m_coTrainer.m_TrnName.Length <= 1)
				{
					nation.ChangePersonal(ref verein, true, false, false, false);
				}
				betrag = Bilanz_H.GetTrainerGehalt(verein.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung & 15, liga.m_Rang, liga.ObProfiliga());
				int prozent = 15 + RandN.Int(15);
				jahr = (uint)((long)betrag - (long)((long)prozent * (long)betrag / 100L));
				prm1 = (uint)((long)betrag * (long)prozent / 100L);
				// The target table place is the previous place when it is below 3; otherwise it is
				// that place minus 2.
				if (tabellenplatzAlt < 3)
				{
					ziel = tabellenplatzAlt;
				}
				else
				{
					ziel = tabellenplatzAlt - 2;
				}
				prm2 = (uint)((long)betrag * (long)(prozent - 5 - RandN.Int(5)) / 100L);
				// Prm3 spreads prozent percent of the salary over the season's match days; 100,000
				// at 20 percent over 34 days gives 588.
				prm3 = (uint)((long)betrag * (long)prozent / (long)liga.GetSpieltageAnzahl(true, true, true) / 100L);
				laenge = 1 + RandN.Int(3);
				if (RandN.Int(3) < 1)
				{
					opt1 = true;
				}
				if (RandN.Int(3) < 1)
				{
					opt2 = true;
				}
				this.SetVertrag(19U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			}
			this.GetVertrag(21U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			if (laenge == 0)
			{
				if (verein.m_manager.m_ManName.Length <= 1)
				{
					nation.ChangePersonal(ref verein, false, false, true, false);
				}
				betrag = Bilanz_H.GetTrainerGehalt(verein.m_manager.m_ManKompetenz & 15, liga.m_Rang, liga.ObProfiliga());
				int prozent = 5 + RandN.Int(15);
				jahr = (uint)((long)betrag - (long)betrag * (long)prozent / 100L);
				// Prm1 and Prm2 are each twice the prozent share of the salary.
				prm1 = (uint)((long)((long)betrag * (long)prozent / 100L) << 1);
				prm2 = (uint)((long)((long)betrag * (long)prozent / 100L) << 1);
				laenge = 1 + RandN.Int(3);
				if (RandN.Int(3) < 1)
				{
					opt1 = true;
				}
				if (RandN.Int(3) < 1)
				{
					opt2 = true;
				}
				this.SetVertrag(21U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			}
			this.GetVertrag(23U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			// Contract 23 is filled only when m_Rang is at most 1 and takes whatever betrag holds
			// here, which is the manager salary only when contract 21 was created just above.
			if (laenge == 0 && liga.m_Rang <= 1)
			{
				jahr = betrag;
				prm1 = 0U;
				opt1 = false;
				opt2 = false;
				opt3 = false;
				laenge = 1 + RandN.Int(3);
				this.SetVertrag(23U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			}
		}
		float staerkeDurchschnitt = verein.m_mannschaft.GetStaerkeDurchschnitt();
		betrag = 0U;
		this.AddToBilanzPosten(13U, betrag);
		// Amateur costs go to item 14 and lower the balance.
		betrag = Bilanz_H.GetAmateurBetrag(staerkeDurchschnitt, verein.m_Fans.m_Finanz);
		this.AddToBilanzPosten(14U, betrag);
		// Active ledgers book the stored sponsor and advertising yearly amounts, plus a randomised
		// pool share, as item 3. Passive ledgers book estimated sponsor, pool and advertising
		// income, merchandise as item 6, ticket takings as item 4 and trainer costs as item 11.
		if (this.m_aktiv)
		{
			this.GetVertrag(17U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			this.AddToBilanzPosten(3U, jahr);
			this.GetVertrag(26U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			this.AddToBilanzPosten(3U, jahr);
			this.GetVertrag(28U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			this.AddToBilanzPosten(3U, jahr);
			betrag = Bilanz_H.GetSponsorenpoolBetrag((int)(verein.m_Fans.m_Fanaufmax & 15), verein.m_Fans.m_Finanz, liga.m_Rang, tabellenplatzAlt, anzahlMannschaften, ref poolTeilnehmer);
			int prozent = 80 + RandN.Int(41);
			betrag = (uint)((long)betrag * (long)prozent / 100L);
			Bilanz_H.ChangeBetrag(ref betrag, liga.m_Rang, liga.ObProfiliga());
			this.AddToBilanzPosten(3U, betrag);
			this.GetVertrag(24U, ref jahr, ref prm1, ref prm2, ref prm3, ref laenge, ref ziel, ref opt1, ref opt2, ref opt3);
			this.AddToBilanzPosten(3U, jahr);
		}
		else
		{
			betrag = Bilanz_H.GetSponsorBetrag(verein.m_Fans.GetZuschauerzahl(liga.m_Rang), verein.m_Fans.m_Finanz, liga.m_Rang, tabellenplatzAlt, anzahlMannschaften, 0);
			Bilanz_H.ChangeBetrag(ref betrag, liga.m_Rang, liga.ObProfiliga());
			this.AddToBilanzPosten(3U, betrag);
			betrag = Bilanz_H.GetSponsorenpoolBetrag((int)(verein.m_Fans.m_Fanaufmax & 15), verein.m_Fans.m_Finanz, liga.m_Rang, tabellenplatzAlt, anzahlMannschaften, ref poolTeilnehmer);
			Bilanz_H.ChangeBetrag(ref betrag, liga.m_Rang, liga.ObProfiliga());
			this.AddToBilanzPosten(3U, betrag);
			betrag = Bilanz_H.GetWerbungsBetrag(verein.m_Fans.GetZuschauerzahl(liga.m_Rang), verein.m_Stadion.GetPlaetze(), 0, liga.m_Rang, tabellenplatzAlt, anzahlMannschaften, 0);
			Bilanz_H.ChangeBetrag(ref betrag, liga.m_Rang, liga.ObProfiliga());
			this.AddToBilanzPosten(3U, betrag);
			betrag = Bilanz_H.GetFanartikelBetrag(verein.m_Fans.GetZuschauerzahl(liga.m_Rang), this.GetDauerkartenAnzahl());
			this.AddToBilanzPosten(6U, betrag);
			// jahr temporarily holds price times seats summed over both seat groups, and prm1 the
			// attendance capped at capacity. Season-ticket holders are subtracted from the
			// attendance before the result is scaled by 1/100 and the home games.
			jahr = (uint)(verein.m_Stadion.GetPlaetze(false, false) * this.GetEintrittspreis(0) + verein.m_Stadion.GetPlaetze(true, false) * this.GetEintrittspreis(1));
			prm1 = (uint)verein.m_Fans.GetZuschauerzahl(liga.m_Rang);
			if ((long)prm1 > verein.m_Stadion.GetPlaetze())
			{
				prm1 = (uint)verein.m_Stadion.GetPlaetze();
			}
			betrag = (uint)((long)jahr * ((long)prm1 - (long)this.GetDauerkartenAnzahl()) / 100L * (long)liga.GetHeimspiele());
			this.AddToBilanzPosten(4U, betrag);
			// Trainer cost is booked at twice its estimate, plus half the estimate again when
			// m_Rang is at most 1.
			betrag = (uint)Bilanz_H.GetTrainerGehalt((int)verein.m_mannschaft.GetStaerkeDurchschnitt() + 1, liga.m_Rang, liga.ObProfiliga());
			this.AddToBilanzPosten(11U, betrag << 1);
			if (liga.m_Rang <= 1)
			{
				this.AddToBilanzPosten(11U, betrag >> 1);
			}
		}
		// Media income goes to item 7 on both paths.
		this.AddToBilanzPosten(7U, Bilanz_H.GetMedienBetrag(liga.m_Rang));
	}

	/// <summary>
	/// Active ledgers need 34 slots for contracts up to slot 29, sponsor numbers in 30 and 31 and
	/// prices in 32 and 33; passive ones get only the balance, price and season-ticket slots.
	/// </summary>
	public void Initialize()
	{
		if (this.m_aktiv)
		{
			this.m_Daten.SetSizeN(34);
			return;
		}
		this.m_Daten.SetSizeN(3);
	}

	/// <summary>
	/// Stores the new count in the high half of slot 2 and books the change in takings, (new - old)
	/// * price from the low half * Heimspiele / 100, into slot 0 and, when slot 4 exists, item 4.
	/// Going from 1000 to 1200 tickets at 2500 over 17 home games books 85,000; a drop gives a
	/// negative amount that wraps through the uint cast and lowers both slots.
	/// </summary>
	public void ChangeDauerkartenAnzahl(int neuerWert, int Heimspiele)
	{
		int differenz = 0;
		if ((long)this.m_Daten.GetSize<uint>() > 2L)
		{
			differenz = (int)(((long)neuerWert - (long)((ulong)(this.m_Daten.GetAt<uint>(2) >> 16 & 65535U))) * (long)((ulong)(this.m_Daten.GetAt<uint>(2) & 65535U)) * (long)Heimspiele);
			this.m_Daten[0] += (uint)(differenz / 100);
			uint wert = this.m_Daten.GetAt<uint>(2);
			wert &= 65535U;
			wert |= (uint)((uint)neuerWert << 16);
			this.m_Daten.SetAt<uint>(2, wert);
		}
		if ((long)this.m_Daten.GetSize<uint>() > 4L)
		{
			this.m_Daten[4] += (uint)(differenz / 100);
		}
	}

	/// <summary>
	/// Estimates season tickets sold: a per-mille share of expected attendance set by fan type and
	/// fan level, corrected by how the season-ticket price compares with accepted match-day prices,
	/// capped at 70 percent of the seats and floored at 0.
	/// </summary>
	public int CalcVerkDauerkarten(int Ligastufe, Verein Mannschaft)
	{
		Verein verein = Mannschaft;
		int i = 0;
		int grenze = 0;
		int quote = 0;
		int zuschauerzahl = verein.m_Fans.GetZuschauerzahl(Ligastufe);
		int[] preise = new int[4];
		quote = 550;
		quote += RandN.Int(100);
		if (verein.m_Fans.m_FanArt == 2)
		{
			quote += RandN.Int(100);
		}
		if (verein.m_Fans.m_FanArt == 4)
		{
			quote += 20 + RandN.Int(50);
		}
		if (verein.m_Fans.m_FanArt == 5)
		{
			quote -= 100 + RandN.Int(100);
		}
		i = 0;
		// Each step the fan value (low 4 bits of m_Fanaufmax) lies below 8 costs 40 + 5i per
		// mille; a fan value of 5 gives 3 steps and removes 40 + 45 + 50 = 135.
		grenze = 8 - (int)(verein.m_Fans.m_Fanaufmax & 15);
		while (i < grenze)
		{
			quote -= 40 + i * 5;
			i++;
		}
		if (quote < 0)
		{
			quote = 0;
		}
		zuschauerzahl *= quote;
		zuschauerzahl /= 1000;
		Bilanz_H.GetAkzKartenpreise(ref preise[0], ref preise[1], ref preise[2], ref preise[3], Ligastufe, Mannschaft);
		// Reuses the array: preise[0] becomes the accepted value of a full house over both seat
		// groups, floored at 1 for the division below, and preise[1] the club's season-ticket
		// price grossed up by 100/70.
		preise[0] = preise[0] * verein.m_Stadion.GetPlaetze(true, false) + preise[1] * verein.m_Stadion.GetPlaetze(false, false);
		if (preise[0] == 0)
		{
			preise[0] = 1;
		}
		preise[1] = verein.m_Bilanz.GetDauerkartenPreis() * 100 / 70;
		// Attendance times the relative price gap; a cheaper season ticket adds half of that to
		// sales and a dearer one removes one and a half times. With 10,000 fans, a full-house
		// value of 100,000 and a season price worth 120,000, the gap gives 2000, scaled to 3000,
		// leaving 7000.
		quote = (int)((long)zuschauerzahl * (preise[1] - preise[0]) / preise[0]);
		if (quote < 0)
		{
			quote *= 5;
			quote /= 10;
		}
		else
		{
			quote *= 15;
			quote /= 10;
		}
		zuschauerzahl -= quote;
		if (zuschauerzahl > verein.m_Stadion.GetPlaetze() * 7 / 10)
		{
			zuschauerzahl = verein.m_Stadion.GetPlaetze() * 7 / 10;
		}
		else if (zuschauerzahl < 0)
		{
			zuschauerzahl = 0;
		}
		return zuschauerzahl;
	}

	/// <summary>
	/// The main sponsor number is kept in the low byte of slot 25, with the sponsor pool above it
	/// kept intact; numbers outside 0 to 254 are stored as 255, which GetHSNummer reads back as -1.
	/// </summary>
	public void SetHSNummer(int Nummer)
	{
		if ((long)this.m_Daten.GetSize<uint>() <= 25L)
		{
			return;
		}
		uint wert = this.m_Daten.GetAt<uint>(25);
		wert &= 4294967040U;
		if (Nummer < 0 || Nummer > 254)
		{
			wert |= 255U;
		}
		else
		{
			wert |= (uint)Nummer;
		}
		this.m_Daten.SetAt<uint>(25, wert);
	}

	/// <summary>
	/// Secondary sponsors 1 and 2 sit in the low bytes of slots 30 and 31, with 255 read as -1; a
	/// ledger without the slot falls back to the derived number.
	/// </summary>
	public int GetNSNummer(int NebensponsorNummer, Verein Mannschaft)
	{
		int index = 0;
		int nummer = 0;
		Verein mannschaft = Mannschaft;
		if (NebensponsorNummer == 1)
		{
			index = 30;
		}
		if (NebensponsorNummer == 2)
		{
			index = 31;
		}
		if (this.m_Daten.GetSize<uint>() > index)
		{
			nummer = (int)(this.m_Daten.GetAt<uint>(index) & 255U);
			if (nummer > 254)
			{
				nummer = -1;
			}
		}
		else
		{
			nummer = this.GetpassiverVereinSponsorNummer(NebensponsorNummer, mannschaft);
		}
		return nummer;
	}

	public void SetNSNummer(int Nummer, int NebensponsorNummer)
	{
		int index = 0;
		if (NebensponsorNummer == 1)
		{
			index = 30;
		}
		if (NebensponsorNummer == 2)
		{
			index = 31;
		}
		if ((long)this.m_Daten.GetSize<uint>() <= (long)index)
		{
			return;
		}
		uint wert = this.m_Daten.GetAt<uint>(index);
		wert &= 4294967040U;
		if (Nummer < 0 || Nummer > 254)
		{
			wert |= 255U;
		}
		else
		{
			wert |= (uint)Nummer;
		}
		this.m_Daten.SetAt<uint>(index, wert);
	}

	/// <summary>
	/// The pool amount is stored in hundreds in bits 8-15 and the participants in bits 16-23, while
	/// the mask keeps the sponsor byte and the top byte. Betrag must stay below 25,600 and
	/// Teilnehmer below 256 to fit their bytes.
	/// </summary>
	public void SetSponsorenpool(int Teilnehmer, uint Betrag)
	{
		if ((long)this.m_Daten.GetSize<uint>() <= 25L)
		{
			return;
		}
		uint wert = this.m_Daten.GetAt<uint>(25);
		wert &= 4278190335U;
		wert |= (uint)((long)(Betrag / 100U << 8) + (long)(Teilnehmer << 16));
		this.m_Daten.SetAt<uint>(25, wert);
	}

	/// <summary>
	/// Amounts come back in multiples of 100; a stored 37 gives 3700.
	/// </summary>
	public void GetSponsorenpool(ref int Teilnehmer, ref uint Betrag)
	{
		if ((long)this.m_Daten.GetSize<uint>() > 25L)
		{
			Betrag = (this.m_Daten.GetAt<uint>(25) >> 8 & 255U) * 100U;
			Teilnehmer = (int)(this.m_Daten.GetAt<uint>(25) >> 16 & 255U);
			return;
		}
		Betrag = 0U;
		Teilnehmer = 0;
	}

	/// <summary>
	/// Reads slot 25 like GetNSNummer reads its slots, falling back to the derived number for
	/// ledgers of 25 slots or fewer.
	/// </summary>
	public int GetHSNummer(Verein pMannschaft)
	{
		int nummer = 0;
		Debug.Log(this.m_Daten.GetSize<uint>());
		if (this.m_Daten.GetSize<uint>() > 25)
		{
			nummer = (int)(this.m_Daten.GetAt<uint>(25) & 255U);
			Debug.Log(nummer);
			if (nummer > 254)
			{
				nummer = -1;
			}
		}
		else
		{
			nummer = this.GetpassiverVereinSponsorNummer(0, pMannschaft);
		}
		return nummer;
	}

	/// <summary>
	/// Derives a sponsor index from the club's founding year plus the current year, offset by 5 for
	/// secondary sponsor 1 and by 11 for sponsor 2, modulo the number of sponsors in the user's
	/// world. With a sum of 105 and 20 sponsors: main 5, first 0, second 14.
	/// </summary>
	public int GetpassiverVereinSponsorNummer(int was, Verein pMannschaft)
	{
		Welt welt = Game.getNutzer().m_Spielwelt;
		int result = -1;
		int gruendungsjahr = pMannschaft.m_Gruendungsjahr;
		int size = welt.m_Firmen.m_Sponsoren.GetSize<Sponsor>();
		int aktJahr = (int)Main.instance.GetSpielewelt().weltKalender.getaktJahr();
		switch (was)
		{
		case 1:
			result = (gruendungsjahr + aktJahr - 5) % size;
			break;
		case 2:
			result = (gruendungsjahr + aktJahr - 11) % size;
			break;
		default:
			result = (gruendungsjahr + aktJahr) % size;
			break;
		}
		return result;
	}

	/// <summary>
	/// Set at season start from attribute bit 64; chooses the 34-slot layout and whether stored
	/// contracts or estimates drive the bookings.
	/// </summary>
	public bool m_aktiv;

	/// <summary>
	/// Club given at construction; Titelgewinn changes its squad's will to win and mood.
	/// </summary>
	private Verein m_Verein;

	/// <summary>
	/// Packed loan entries read by GetSchulden and summed by GetVermoegen; Spielstart clears them.
	/// </summary>
	private List<uint> m_Schulden = new List<uint>();

	/// <summary>
	/// Ledger slots: 0 is the cash balance, 1 the match-day prices, 2 the season-ticket price and
	/// count, then booking items such as 3 to 14 and 16, contracts at 17 to 24 and 26 to 29, the
	/// sponsor number and pool in 25, secondary sponsors in 30 and 31, and further prices in 32 and
	/// 33.
	/// </summary>
	private List<uint> m_Daten = new List<uint>();
}
