/*
 * Models one car slot in a user's garage, together with static tables of the twelve car types that
 * AutotypenErstellen fills and every other method indexes by m_AutoTyp. A type of 0 marks an empty
 * slot, and the garage methods treat only slots with a type above 0 as cars. The garage methods
 * act on the owner's m_Garage array through m_Nutzer, not on the instance they are called on.
 * Buying fills the first empty slot and sets one round of depreciation at once; selling credits
 * the current value, removes the type's fame and shifts later cars left. Each change to the garage
 * ends by recalculating insurance 3 from the new values.
 */
using UnityEngine;

public class NutzerAuto
{
	private Nutzer m_Nutzer;

	public byte m_AutoTyp;

	public Color m_Farbe;

	public byte m_Verein;

	public byte m_Sonder;

	public uint m_Wert;

	public static string[] Autoname = new string[12];

	public static int[] Kaufpreis = new int[12];

	public static int[] Nutzungsdauer = new int[12];

	public static int[] ZeitBonus = new int[12];

	public static int[] Fame = new int[12];

	public static int[] Glueck = new int[12];

	public static int[] PS = new int[12];

	public static Color[] StartFarbe = new Color[12];

	public static int[] Matnr = new int[12];

	/// <summary>
	/// Fills all twelve entries of each static table; it must run before any method that indexes
	/// them. Names come from Sprache, so they follow the current language at the time of the call.
	/// </summary>
	public static void AutotypenErstellen()
	{
		Autoname[0] = Sprache.Text(2052);
		Kaufpreis[0] = 200;
		Nutzungsdauer[0] = 99;
		ZeitBonus[0] = 0;
		Fame[0] = 0;
		Glueck[0] = 0;
		PS[0] = 1;
		StartFarbe[0] = Color.red;
		Matnr[0] = 0;
		Autoname[1] = Sprache.Text(2053);
		Kaufpreis[1] = 30000;
		Nutzungsdauer[1] = 4;
		ZeitBonus[1] = 1;
		Fame[1] = 5;
		Glueck[0] = 0;
		PS[1] = 30;
		StartFarbe[1] = new Color(118f / 255f, 111f / 255f, 81f / 255f);
		Matnr[1] = 0;
		Autoname[2] = Sprache.Text(2054);
		Kaufpreis[2] = 50000;
		Nutzungsdauer[2] = 5;
		ZeitBonus[2] = 2;
		Fame[2] = 20;
		Glueck[2] = 1;
		PS[2] = 110;
		StartFarbe[2] = new Color(0.5377358f, 0.4895425f, 0.4895425f);
		Matnr[2] = 0;
		Autoname[3] = Sprache.Text(2055);
		Kaufpreis[3] = 70000;
		Nutzungsdauer[3] = 5;
		ZeitBonus[3] = 2;
		Fame[3] = 5;
		Glueck[3] = 1;
		PS[3] = 150;
		StartFarbe[3] = new Color(0f, 0.5660378f, 0.3307437f);
		Matnr[3] = 1;
		Autoname[4] = Sprache.Text(2056);
		Kaufpreis[4] = 80000;
		Nutzungsdauer[4] = 6;
		ZeitBonus[4] = 2;
		Fame[4] = 5;
		Glueck[4] = 1;
		PS[4] = 140;
		StartFarbe[4] = new Color(0.1137255f, 0.5529412f, 0.8784314f);
		Matnr[4] = 1;
		Autoname[5] = Sprache.Text(2057);
		Kaufpreis[5] = 180000;
		Nutzungsdauer[5] = 5;
		ZeitBonus[5] = 3;
		Fame[5] = 40;
		Glueck[5] = 2;
		PS[5] = 340;
		StartFarbe[5] = new Color(0.03921569f, 0f, 0.2f);
		Matnr[5] = 1;
		Autoname[6] = Sprache.Text(2058);
		Kaufpreis[6] = 200000;
		Nutzungsdauer[6] = 5;
		ZeitBonus[6] = 5;
		Fame[6] = 60;
		Glueck[6] = 2;
		PS[6] = 600;
		StartFarbe[6] = new Color(1f, 0.6784314f, 0f);
		Matnr[6] = 0;
		Autoname[7] = Sprache.Text(2059);
		Kaufpreis[7] = 120000;
		Nutzungsdauer[7] = 6;
		ZeitBonus[7] = 2;
		Fame[7] = 30;
		Glueck[7] = 1;
		PS[7] = 400;
		StartFarbe[7] = new Color(0.1215686f, 0.3686275f, 0.7254902f);
		Matnr[7] = 0;
		Autoname[8] = Sprache.Text(2060);
		Kaufpreis[8] = 500000;
		Nutzungsdauer[8] = 8;
		ZeitBonus[8] = 5;
		Fame[8] = 150;
		Glueck[8] = 3;
		PS[8] = 600;
		StartFarbe[8] = new Color(0.007843138f, 0.007843138f, 0.007843138f);
		Matnr[8] = 0;
		Autoname[9] = Sprache.Text(2061);
		Kaufpreis[9] = 150000;
		Nutzungsdauer[9] = 5;
		ZeitBonus[9] = 3;
		Fame[9] = 80;
		Glueck[9] = 2;
		PS[9] = 300;
		StartFarbe[9] = new Color(0.6156863f, 0.2627451f, 0.007843138f);
		Matnr[9] = 0;
		Autoname[10] = Sprache.Text(2062);
		Kaufpreis[10] = 190000;
		Nutzungsdauer[10] = 5;
		ZeitBonus[10] = 3;
		Fame[10] = 70;
		Glueck[10] = 1;
		PS[10] = 250;
		StartFarbe[10] = new Color(0.07450981f, 0.2431373f, 0.3490196f);
		Matnr[10] = 1;
		Autoname[11] = Sprache.Text(2063);
		Kaufpreis[11] = 1000000;
		Nutzungsdauer[11] = 7;
		ZeitBonus[11] = 6;
		Fame[11] = 160;
		Glueck[11] = 3;
		PS[11] = 600;
		StartFarbe[11] = new Color(1f, 0f, 0f);
		Matnr[11] = 0;
	}

	/// <summary>
	/// Turns this slot back into an empty slot. m_Nutzer is kept, so the slot stays bound to its
	/// owner.
	/// </summary>
	public void Nullstellen()
	{
		m_AutoTyp = 0;
		m_Farbe = Color.red;
		m_Verein = 0;
		m_Sonder = 0;
		m_Wert = 0u;
	}

	/// <summary>
	/// Copies the car's values field by field and leaves this object's owner unchanged.
	/// AutoSlotsSortieren relies on this to move cars between slots.
	/// </summary>
	public void CopyCar(NutzerAuto kAuto)
	{
		m_AutoTyp = kAuto.m_AutoTyp;
		m_Farbe = kAuto.m_Farbe;
		m_Verein = kAuto.m_Verein;
		m_Sonder = kAuto.m_Sonder;
		m_Wert = kAuto.m_Wert;
	}

	/// <summary>
	/// A new car is worth its full purchase price and takes its type's start colour, which
	/// overrides the red set just above.
	/// </summary>
	public void ErzeugeAuto(byte Typ)
	{
		m_AutoTyp = Typ;
		m_Farbe = Color.red;
		m_Verein = 0;
		m_Sonder = 0;
		m_Wert = (uint)Kaufpreis[Typ];
		m_Farbe = StartFarbe[Typ];
	}

	/// <summary>
	/// The paint cost is one hundredth of the purchase price, so type 5 at 180000 costs 1800.
	/// </summary>
	public static int AutoLakieren(byte Typ)
	{
		return Kaufpreis[Typ] / 100;
	}

	public NutzerAuto(Nutzer n)
	{
		m_Nutzer = n;
		m_AutoTyp = 0;
		m_Farbe = Color.red;
		m_Verein = 0;
		m_Sonder = 0;
		m_Wert = 0u;
	}

	/// <summary>
	/// The start of a season only applies depreciation.
	/// </summary>
	public void Saisonstart()
	{
		Wertverlust();
	}

	/// <summary>
	/// Each call lowers the value by the purchase price divided by the service life, and never
	/// below 1. Type 1 loses 30000 / 4 = 7500, so 30000 becomes 22500. An empty slot keeps its
	/// value, but insurance is still recalculated.
	/// </summary>
	public void Wertverlust()
	{
		int wert = (int)m_Wert;
		if (m_AutoTyp > 0)
		{
			wert -= Kaufpreis[m_AutoTyp] / Nutzungsdauer[m_AutoTyp];
			if (wert < 1)
			{
				wert = 1;
			}
			m_Wert = (uint)wert;
		}
		m_Nutzer.finanzen.getVersicherung(3).RecalculateVersicherung(m_Nutzer);
	}

	public int AnzahlAutos()
	{
		int anzahl = 0;
		for (int i = 0; i < m_Nutzer.m_Garage.Length; i++)
		{
			if (m_Nutzer.m_Garage[i].m_AutoTyp > 0)
			{
				anzahl++;
			}
		}
		return anzahl;
	}

	/// <summary>
	/// Returns 2 when the account is short, 1 when no slot is empty, and 0 on success. Money is
	/// checked first, so a full garage with too little money returns 2. A type 1 car bought here is
	/// worth 22500 right away, because Wertverlust runs straight after ErzeugeAuto.
	/// </summary>
	public int KaufeAuto(byte Typ)
	{
		if (m_Nutzer.m_Konto < Kaufpreis[Typ])
		{
			return 2;
		}
		for (int i = 0; i < m_Nutzer.m_Garage.Length; i++)
		{
			if (m_Nutzer.m_Garage[i].m_AutoTyp <= 0)
			{
				m_Nutzer.m_Fame = (ushort)(m_Nutzer.m_Fame + Fame[Typ]);
				m_Nutzer.m_Garage[i].ErzeugeAuto(Typ);
				m_Nutzer.AusgabenVerrechnen((long)Kaufpreis[Typ], Kalkulation.Kontobewegung.Eigentumskaeufe, Sprache.Text(2064));
				m_Nutzer.m_Garage[i].Wertverlust();
				m_Nutzer.finanzen.getVersicherung(3).RecalculateVersicherung(m_Nutzer);
				Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.AutoWert, m_Nutzer.getAutoWert());
				return 0;
			}
		}
		return 1;
	}

	public int VerkaufeAuto(byte Slot)
	{
		m_Nutzer.EinnahmenVerrechnen(m_Nutzer.m_Garage[Slot].m_Wert, Kalkulation.Kontobewegung.Eigentumsverkaeufe, Sprache.Text(2065));
		// Fame is read before Nullstellen, because the reset sets the type to 0 and Fame[0] is 0.
		int fame = Fame[m_Nutzer.m_Garage[Slot].m_AutoTyp];
		m_Nutzer.m_Garage[Slot].Nullstellen();
		// Fame is kept at 0 or above. For example, 30 - 40 gives 0.
		m_Nutzer.m_Fame = (ushort)Mathf.Max(0, m_Nutzer.m_Fame - fame);
		// Closes the gap the sale left, so cars stay at the front of the garage.
		AutoSlotsSortieren();
		m_Nutzer.finanzen.getVersicherung(3).RecalculateVersicherung(m_Nutzer);
		return 1;
	}

	/// <summary>
	/// Returns 2 when the colour is already the same, 1 when the account is short, and 0 after the
	/// cost is charged.
	/// </summary>
	public int LakiereAuto(byte Slot, Color Farbe)
	{
		if (m_Nutzer.m_Garage[Slot].m_Farbe == Farbe)
		{
			return 2;
		}
		int kosten = AutoLakieren(m_Nutzer.m_Garage[Slot].m_AutoTyp);
		if (m_Nutzer.m_Konto < kosten)
		{
			return 1;
		}
		m_Nutzer.AusgabenVerrechnen((long)kosten, Kalkulation.Kontobewegung.Eigentumskaeufe, Sprache.Text(1391));
		return 0;
	}

	/// <summary>
	/// Adds up the values of all slots, including empty ones, whose value is 0 after Nullstellen.
	/// </summary>
	public int GetAutoVermögen()
	{
		uint gesamtWert = 0u;
		for (int i = 0; i < m_Nutzer.m_Garage.Length; i++)
		{
			gesamtWert += m_Nutzer.m_Garage[i].m_Wert;
		}
		return (int)gesamtWert;
	}

	/// <summary>
	/// Swaps the chosen slot with the next one, or with slot 0 when the chosen car is the last one.
	/// With 3 cars, choosing 0 swaps 0 and 1, and choosing 2 swaps 2 and 0. References are swapped,
	/// not values.
	/// </summary>
	public void AutoUmparken(byte choosenAuto)
	{
		int zielSlot = choosenAuto + 1;
		int quellSlot = choosenAuto;
		if (choosenAuto + 1 == AnzahlAutos())
		{
			zielSlot = 0;
			quellSlot = choosenAuto;
		}
		NutzerAuto quellAuto = m_Nutzer.m_Garage[quellSlot];
		NutzerAuto zielAuto = m_Nutzer.m_Garage[zielSlot];
		m_Nutzer.m_Garage[quellSlot] = zielAuto;
		m_Nutzer.m_Garage[zielSlot] = quellAuto;
	}

	/// <summary>
	/// Passes when the random draw does not exceed Vorbereitung.
	/// </summary>
	public static bool MachePruefung(int Vorbereitung)
	{
		if (RandN.GetZufall(12) > Vorbereitung)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// One forward pass copies each car into an empty slot just before it and empties the car's old
	/// slot. A single gap therefore runs to the end: A, empty, B, C becomes A, B, C, empty.
	/// </summary>
	public void AutoSlotsSortieren()
	{
		for (int i = 0; i < m_Nutzer.m_Garage.Length - 1; i++)
		{
			if (m_Nutzer.m_Garage[i].m_AutoTyp <= 0 && m_Nutzer.m_Garage[i + 1].m_AutoTyp > 0)
			{
				m_Nutzer.m_Garage[i].CopyCar(m_Nutzer.m_Garage[i + 1]);
				m_Nutzer.m_Garage[i + 1].Nullstellen();
			}
		}
	}

	/// <summary>
	/// Writes the fields in the same order that Load reads them; the two must change together.
	/// </summary>
	public void Save(int vers = 0)
	{
		LoadClass.SaveByte(m_AutoTyp);
		LoadClass.SaveColor(m_Farbe);
		LoadClass.SaveByte(m_Verein);
		LoadClass.SaveByte(m_Sonder);
		LoadClass.SaveUInt(m_Wert);
	}

	public void Load(int vers = 0)
	{
		m_AutoTyp = LoadClass.LadeByte("m_AutoTyp");
		m_Farbe = LoadClass.LadeColor("m_Farbe");
		m_Verein = LoadClass.LadeByte("m_Verein");
		m_Sonder = LoadClass.LadeByte("m_Sonder");
		m_Wert = LoadClass.LadeUInt("m_Wert");
	}
}
