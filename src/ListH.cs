/*
 * Clears a list and refills it with Anzahl default entries, so a count of zero or less leaves it
 * empty.
 */
using System.Collections.Generic;

public static class ListH
{
	public static void MakeList(List<ushort> list, int Anzahl)
	{
		list.Clear();
		for (int i = 0; i < Anzahl; i++)
		{
			list.Add(0);
		}
	}

	public static void MakeList(List<byte> list, int Anzahl)
	{
		list.Clear();
		for (int i = 0; i < Anzahl; i++)
		{
			list.Add(0);
		}
	}

	public static void MakeList(List<Verein> list, int Anzahl)
	{
		list.Clear();
		for (int i = 0; i < Anzahl; i++)
		{
			list.Add(Verein_H.leerMannschaft);
		}
	}
}
