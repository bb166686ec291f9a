/// <summary>
/// Represents one insurance policy of type 0 to 5, with a monthly rate and a deductible level.
/// RecalculateVersicherung derives the rate from values read off a Nutzer.
/// berechneVersicherungsAuszahlung and GetSelbstbeteiligung map deductible levels 0 to 3 to 50%,
/// 30%, 10% and 0% retained. m_NextSelbstbeteiligung holds a pending level, which
/// getVersicherungsHinweise shows beside the current one when they differ. Save and Load persist
/// the rate, both flags and both levels in a fixed order; type and name come from the constructor
/// instead.
/// </summary>
public class Versicherung
{
	public string m_Name;

	public ushort m_versicherungsTyp;

	public int m_selbstbeteiligung;

	public uint m_Rate;

	public int m_NextSelbstbeteiligung;

	public byte abgeschlossen;

	public byte abgerechnet;

	/// <summary>
	/// A type outside 0 to 5 leaves m_Name null.
	/// </summary>
	public Versicherung(ushort typ)
	{
		this.m_versicherungsTyp = typ;
		switch (this.m_versicherungsTyp)
		{
		case 0:
			this.m_Name = Sprache.Text(1575);
			break;
		case 1:
			this.m_Name = Sprache.Text(1576);
			break;
		case 2:
			this.m_Name = Sprache.Text(1577);
			break;
		case 3:
			this.m_Name = Sprache.Text(1578);
			break;
		case 4:
			this.m_Name = Sprache.Text(1579);
			break;
		case 5:
			this.m_Name = Sprache.Text(1580);
			break;
		}
		this.m_Rate = 0u;
		this.abgeschlossen = 0;
		this.abgerechnet = 0;
	}

	public string getVersicherungsInfo(bool abschlussSeite)
	{
		return HF.FormatGTZ((int)this.m_Rate, 0, false) + " €";
	}

	/// <summary>
	/// Produces text only while abgerechnet is 0. A day of month below 22 picks one wording, and
	/// day 22 or later picks the other.
	/// </summary>
	public string getVersicherungsHinweise()
	{
		string hinweise = "";
		if (this.abgerechnet == 0)
		{
			hinweise = "\n\n" + Sprache.Text(1581);
			if (Main.instance.GetSpielewelt().weltKalender.getMonatstag() < 22)
			{
				hinweise = hinweise + " " + Sprache.Text(1582);
			}
			else
			{
				hinweise = hinweise + " " + Sprache.Text(1583);
			}
			// Shows the current and pending deductible only when a change is pending.
			if (this.m_NextSelbstbeteiligung != this.m_selbstbeteiligung)
			{
				hinweise = hinweise + "\n\n" + Sprache.Text(1584) + ": ";
				switch (this.m_selbstbeteiligung)
				{
				case 0:
					hinweise += "50%";
					break;
				case 1:
					hinweise += "30%";
					break;
				case 2:
					hinweise += "10%";
					break;
				case 3:
					hinweise += "0%";
					break;
				}
				hinweise = hinweise + "\n" + Sprache.Text(1585);
				if (Main.instance.GetSpielewelt().weltKalender.getMonatstag() < 22)
				{
					hinweise = hinweise + " " + Sprache.Text(1582);
				}
				else
				{
					hinweise = hinweise + " " + Sprache.Text(1583);
				}
				hinweise += ": ";
				switch (this.m_NextSelbstbeteiligung)
				{
				case 0:
					hinweise += "50%";
					break;
				case 1:
					hinweise += "30%";
					break;
				case 2:
					hinweise += "10%";
					break;
				case 3:
					hinweise += "0%";
					break;
				}
			}
		}
		return hinweise;
	}

	/// <summary>
	/// The rate is insured value × per-mille ÷ 1000 ÷ 12, at least 10, then scaled by the
	/// deductible factor. For example, type 0 with a salary of 5000 gives 60000 × 30 / 1000 / 12 =
	/// 150, and level 2 scales that to 225.
	/// </summary>
	public void RecalculateVersicherung(Nutzer versicherungsNehmer)
	{
		int versicherterWert = 0;
		int promille = 10;
		switch (this.m_versicherungsTyp)
		{
		case 0:
			versicherterWert = versicherungsNehmer.m_Verhandlungen.getVereinsGehalt() * 12;
			promille = 30;
			break;
		case 1:
			versicherterWert = versicherungsNehmer.m_Verhandlungen.getVereinsGehalt() * 12 + versicherungsNehmer.nutzereigentum.getEigentumWerte();
			promille = 4;
			break;
		case 2:
			versicherterWert = versicherungsNehmer.nutzereigentum.getEigentumWerte();
			promille = 20;
			break;
		case 3:
			// Uses only the first garage entry, doubled.
			versicherterWert = versicherungsNehmer.m_Garage[0].GetAutoVermögen();
			versicherterWert *= 2;
			// Holders under 26 pay 50 per mille instead of 30.
			if (versicherungsNehmer.m_NutzerSpieler.GetAlter() < 26)
			{
				promille = 50;
			}
			else
			{
				promille = 30;
			}
			break;
		case 4:
			versicherterWert = versicherungsNehmer.m_Verhandlungen.getVereinsGehalt() * 12;
			promille = 3;
			break;
		case 5:
			versicherterWert = versicherungsNehmer.nutzereigentum.getImmobilienWerte();
			promille = 2;
			break;
		}
		float faktor = 1f;
		switch (this.m_selbstbeteiligung)
		{
		case 0:
			faktor = 1f;
			break;
		case 1:
			faktor = 1.25f;
			break;
		case 2:
			faktor = 1.5f;
			break;
		case 3:
			faktor = 2f;
			break;
		}
		this.m_Rate = (uint)(versicherterWert * promille / 1000 / 12);
		// The floor applies before the factor, so the smallest final rate ranges from 10 at level
		// 0 to 20 at level 3.
		if (this.m_Rate < 10u)
		{
			this.m_Rate = 10u;
		}
		this.m_Rate = (uint)((float)this.m_Rate * faktor);
	}

	/// <summary>
	/// Returns the insured share, truncated toward zero; for example, 1000 at level 1 gives 700. An
	/// unknown level pays the full cost.
	/// </summary>
	public int berechneVersicherungsAuszahlung(int kosten)
	{
		int result = kosten;
		switch (this.m_selbstbeteiligung)
		{
		case 0:
			result = (int)((float)kosten * 0.5f);
			break;
		case 1:
			result = (int)((float)kosten * 0.7f);
			break;
		case 2:
			result = (int)((float)kosten * 0.9f);
			break;
		case 3:
			result = kosten;
			break;
		}
		return result;
	}

	/// <summary>
	/// Returns the retained percent; an unknown level gives 0.
	/// </summary>
	public int GetSelbstbeteiligung()
	{
		int result = 0;
		switch (this.m_selbstbeteiligung)
		{
		case 0:
			result = 50;
			break;
		case 1:
			result = 30;
			break;
		case 2:
			result = 10;
			break;
		case 3:
			result = 0;
			break;
		}
		return result;
	}

	public void kuendigen()
	{
		this.abgeschlossen = 0;
		this.m_selbstbeteiligung = 0;
		this.m_NextSelbstbeteiligung = 0;
		// Recomputes for the player from Game.getcurrentPlayer(); abgerechnet is left unchanged.
		this.RecalculateVersicherung(Game.getcurrentPlayer());
	}

	public void Save(int vers = 0)
	{
		// Load reads these five values in this same order.
		LoadClass.SaveUInt(this.m_Rate);
		LoadClass.SaveByte(this.abgeschlossen);
		LoadClass.SaveByte(this.abgerechnet);
		LoadClass.SaveInt(this.m_NextSelbstbeteiligung);
		LoadClass.SaveInt(this.m_selbstbeteiligung);
	}

	public void Load(int vers = 0)
	{
		this.m_Rate = LoadClass.LadeUInt("m_Rate");
		this.abgeschlossen = LoadClass.LadeByte("abgeschlossen");
		this.abgerechnet = LoadClass.LadeByte("abgerechnet");
		this.m_NextSelbstbeteiligung = LoadClass.LadeInt("m_NextSelbstbeteiligung");
		this.m_selbstbeteiligung = LoadClass.LadeInt("m_selbstbeteiligung");
	}
}
