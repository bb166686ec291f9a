/*
 * Orders players ascending by first name when the static typ is Vorname, its default value, and by
 * surname otherwise.
 */
using System;
using System.Collections.Generic;

internal class SpielerSortName : IComparer<Spieler>
{
	public static SpielerSortName.NamenTyp typ;

	public int Compare(Spieler c1, Spieler c2)
	{
		int ergebnis = 0;
		bool nachVorname = SpielerSortName.typ == SpielerSortName.NamenTyp.Vorname;
		if (nachVorname)
		{
			ergebnis = c1.m_Vorname.CompareTo(c2.m_Vorname);
		}
		else
		{
			ergebnis = c1.m_Name.CompareTo(c2.m_Name);
		}
		return ergebnis;
	}

	public enum NamenTyp
	{
		Vorname,
		Nachname
	}
}
