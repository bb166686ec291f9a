/*
 * Holds a club's stadium: its name, a type code and a spectator capacity. The three fields are
 * written and read back in one fixed order through LoadClass. The hall helpers look up the static
 * Stadion_H tables, where each hall type owns a run of building blocks, and each block adds a
 * number of seats.
 */
using System;
using UnityEngine;

public class Stadion
{
	public uint m_Zuschauer;

	public sbyte m_Stadionntyp;

	public string m_Name;

	/// <summary>
	/// The capacity starts at 100, which Validate treats as unset and replaces with a random value.
	/// </summary>
	public Stadion(Verein tVerein)
	{
		m_Name = Sprache.Text(874);
		m_Stadionntyp = 0;
		m_Zuschauer = 100u;
	}

	/// <summary>
	/// With ob_alles the extra save-game step runs first. Any exception while reading is logged and
	/// reported as false.
	/// </summary>
	public bool Load(bool ob_alles, int vers = 0)
	{
		if (ob_alles)
		{
			if (!LoadSpielstand(vers))
			{
				Deb.LogLaden("Spielstand laden gescheitert Stadion -LoadSpielstand");
				return false;
			}
		}
		try
		{
			// The read order (type, name, capacity) must match the write order in Save, or every
			// later value is misread.
			m_Stadionntyp = LoadClass.LadesByte("m_Stadionntyp");
			m_Name = LoadClass.LadeString("m_Name");
			// The stored name is passed by reference so the language lookup can replace it in
			// place.
			DBSprache.ReplaceStadionSprache(ref m_Name);
			m_Zuschauer = LoadClass.LadeUInt("m_Zuschauer");
		}
		catch (Exception ex)
		{
			Deb.LogLaden("Spielstand laden gescheitert Stadion " + ex);
			return false;
		}
		return true;
	}

	public string getStaionNameKurz(int zeichenZahl)
	{
		return StringHelper.KuerzenmitLeer(m_Name, zeichenZahl, false);
	}

	private bool LoadSpielstand(int vers = 0)
	{
		return true;
	}

	public bool Save(bool ob_alles, int vers = 0)
	{
		try
		{
			LoadClass.SavesByte(m_Stadionntyp);
			LoadClass.SaveString(m_Name);
			LoadClass.SaveUInt(m_Zuschauer);
		}
		catch (Exception)
		{
			Deb.Log("Spielstand speichern gescheitert bei Stadion");
			return false;
		}
		return true;
	}

	public void SetHallentyp(int Typ)
	{
		if (Typ < 0 || Typ > 14)
		{
			return;
		}
		_ = Stadion_H.s_HallentypAufbauPos[Typ + 1];
		_ = Stadion_H.s_HallentypAufbauPos[Typ];
	}

	public int GetHallentyp()
	{
		return -1;
	}

	/// <summary>
	/// For each of the first 12 hall types, the seat counts of its blocks are added up, from
	/// s_HallentypAufbauPos[i] up to but not including s_HallentypAufbauPos[i+1]. The first type
	/// whose total is greater than Zuschauer is returned. If a type totals 500 seats, 499
	/// spectators pick it, but 500 move on because the comparison is strict. If no type is large
	/// enough, the result is 12.
	/// </summary>
	public int GetPassendeHalle(int Zuschauer)
	{
		int i;
		for (i = 0; i < 12; i++)
		{
			int kapazitaet = 0;
			int pos = Stadion_H.s_HallentypAufbauPos[i];
			int endPos = Stadion_H.s_HallentypAufbauPos[i + 1];
			while (pos < endPos)
			{
				kapazitaet += Stadion_H.s_intPlatzanzahl[(int)Stadion_H.s_HallentypAufbau[pos]];
				pos++;
			}
			if (Zuschauer < kapazitaet)
			{
				return i;
			}
		}
		return i;
	}

	public int GetPlaetze()
	{
		return (int)m_Zuschauer;
	}

	public int GetPlaetze(bool Sitze, bool Gesamt = false)
	{
		return (int)m_Zuschauer;
	}

	/// <summary>
	/// Umzug moves the rent lookup one entry further into s_HallentypMiete than the current hall
	/// type.
	/// </summary>
	public int Miete(bool Umzug = false)
	{
		int versatz = 0;
		if (Umzug)
		{
			versatz = 1;
		}
		return (int)Stadion_H.s_HallentypMiete[GetHallentyp() + versatz];
	}

	public bool Validate()
	{
		// Any capacity of 100 or less, including the constructor default, is replaced with a
		// random value between 15000 and 25000.
		if (m_Zuschauer <= 100)
		{
			m_Zuschauer = (uint)RandN.GetZufallRange(15000, 25000);
		}
		return true;
	}
}
