/*
 * Splits the player's season history into career sections, one for each continuous stay at a club,
 * and formats each section for a tabular career view. PrepareKarriereVerlauf clears the list and
 * rebuilds it from slot 0 up to the current season, so it must run before the getters and again
 * after the history changes. The getters take a section index and a column index: even columns
 * return localised labels and odd columns the matching numbers. Each row starts with a newline so
 * that label and value columns line up. Section indices at or past the count yield an empty
 * string, -99 or null.
 */
using System.Collections.Generic;
using UnityEngine;

public class NutzerKarriereVerlauf
{
	/// <summary>
	/// Ordered oldest first; PrepareKarriereVerlauf rebuilds it from scratch.
	/// </summary>
	private List<NutzerKarriereAbschnitt> karriereAbschnitte = new List<NutzerKarriereAbschnitt>();

	public int anzahlKarriereAbschnitte
	{
		get
		{
			return karriereAbschnitte.Count;
		}
	}

	/// <summary>
	/// -99 marks an index at or past the section count.
	/// </summary>
	public int getVereinFuerAbschnitt(int checkAbschnitt)
	{
		if (checkAbschnitt < karriereAbschnitte.Count)
		{
			return karriereAbschnitte[checkAbschnitt].m_VereinsID;
		}
		return -99;
	}

	public void PrepareKarriereVerlauf(NutzerKarriereHistorie historie)
	{
		if (karriereAbschnitte == null)
		{
			karriereAbschnitte = new List<NutzerKarriereAbschnitt>();
		}
		karriereAbschnitte.Clear();
		// The first section always starts with slot 0 in the world's start year.
		NutzerKarriereAbschnitt nutzerKarriereAbschnitt = new NutzerKarriereAbschnitt();
		nutzerKarriereAbschnitt.addFirstSaison(historie.saisonHistorie[0], Main.instance.GetSpielewelt().m_Startjahr);
		NutzerKarriereAbschnitt nutzerKarriereAbschnitt2 = nutzerKarriereAbschnitt;
		karriereAbschnitte.Add(nutzerKarriereAbschnitt2);
		// A two-club season closes the current section in that same year and opens a section for
		// the second club, whose stats come from the second club entry.
		if (historie.saisonHistorie[0].hatZweiVereine())
		{
			nutzerKarriereAbschnitt2.endSaison = Main.instance.GetSpielewelt().m_Startjahr;
			NutzerKarriereAbschnitt nutzerKarriereAbschnitt3 = new NutzerKarriereAbschnitt();
			nutzerKarriereAbschnitt3.addFirstSaison(historie.saisonHistorie[0], Main.instance.GetSpielewelt().m_Startjahr, wechselWaehrendDerSaison: true);
			nutzerKarriereAbschnitt2 = nutzerKarriereAbschnitt3;
			karriereAbschnitte.Add(nutzerKarriereAbschnitt2);
		}
		// Slot i is the season starting in start year + i, and the loop stops at the current
		// season's slot because aktSaison is 1-based. Example: start 2020 and aktSaison 4 cover
		// slots 1 to 3, the seasons 2021 to 2023.
		for (int i = 1; i < Main.instance.GetSpielewelt().aktSaison; i++)
		{
			// A season whose first club matches the open section extends that section.
			if (historie.saisonHistorie[i].getErstvereinID() == nutzerKarriereAbschnitt2.m_VereinsID)
			{
				nutzerKarriereAbschnitt2.addSaisonErstVerein(historie.saisonHistorie[i]);
				if (historie.saisonHistorie[i].hatZweiVereine())
				{
					nutzerKarriereAbschnitt2.endSaison = (ushort)(Main.instance.GetSpielewelt().m_Startjahr + i);
					NutzerKarriereAbschnitt nutzerKarriereAbschnitt4 = new NutzerKarriereAbschnitt();
					nutzerKarriereAbschnitt4.addFirstSaison(historie.saisonHistorie[i], Main.instance.GetSpielewelt().m_Startjahr + i, wechselWaehrendDerSaison: true);
					nutzerKarriereAbschnitt2 = nutzerKarriereAbschnitt4;
					karriereAbschnitte.Add(nutzerKarriereAbschnitt2);
				}
				continue;
			}
			// On a club change between seasons, the open section ends in this season's year and a
			// new one begins there. Example: start 2020, club A in slots 0 and 1 and club B from
			// slot 2 give A ending at 2022 and B starting at 2022.
			nutzerKarriereAbschnitt2.endSaison = (ushort)(Main.instance.GetSpielewelt().m_Startjahr + i);
			NutzerKarriereAbschnitt nutzerKarriereAbschnitt5 = new NutzerKarriereAbschnitt();
			nutzerKarriereAbschnitt5.addFirstSaison(historie.saisonHistorie[i], Main.instance.GetSpielewelt().m_Startjahr + i);
			nutzerKarriereAbschnitt2 = nutzerKarriereAbschnitt5;
			karriereAbschnitte.Add(nutzerKarriereAbschnitt2);
			// A change within the new club's first season splits that season into two sections
			// again.
			if (historie.saisonHistorie[i].hatZweiVereine())
			{
				nutzerKarriereAbschnitt2.endSaison = (ushort)(Main.instance.GetSpielewelt().m_Startjahr + i);
				NutzerKarriereAbschnitt nutzerKarriereAbschnitt6 = new NutzerKarriereAbschnitt();
				nutzerKarriereAbschnitt6.addFirstSaison(historie.saisonHistorie[i], Main.instance.GetSpielewelt().m_Startjahr + i, wechselWaehrendDerSaison: true);
				nutzerKarriereAbschnitt2 = nutzerKarriereAbschnitt6;
				karriereAbschnitte.Add(nutzerKarriereAbschnitt2);
			}
		}
	}

	/// <summary>
	/// Column pairs for league data: 0/1 appearances, 2/3 goals, 4/5 assists. Labels go through
	/// StringHelper.KuerzenmitLeer with width 22 and get a colon; any other column gives an empty
	/// string.
	/// </summary>
	public string getVereinAbschnittString(int selectedKarriereAbschnitt, int infoPart)
	{
		string text = "";
		int width = 22;
		NutzerKarriereAbschnitt nutzerKarriereAbschnitt = null;
		// Callers must pass a non-negative index, because this check alone does not reject
		// negatives.
		if (karriereAbschnitte.Count > selectedKarriereAbschnitt)
		{
			nutzerKarriereAbschnitt = karriereAbschnitte[selectedKarriereAbschnitt];
		}
		if (nutzerKarriereAbschnitt != null)
		{
			switch (infoPart)
			{
			case 0:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(2066), width) + ":";
				break;
			case 1:
				text = text + "\n" + nutzerKarriereAbschnitt.m_Einsaetze;
				break;
			case 2:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(741), width) + ":";
				break;
			case 3:
				text = text + "\n" + nutzerKarriereAbschnitt.m_Saisontore;
				break;
			case 4:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(800), width) + ":";
				break;
			case 5:
				text = text + "\n" + nutzerKarriereAbschnitt.m_SaisonAssists;
				break;
			}
		}
		return text;
	}

	/// <summary>
	/// Same layout as getVereinAbschnittString, filled from cup appearances, goals and assists.
	/// </summary>
	public string getPokalAbschnittString(int selectedKarriereAbschnitt, int infoPart)
	{
		string text = "";
		int width = 22;
		NutzerKarriereAbschnitt nutzerKarriereAbschnitt = null;
		if (karriereAbschnitte.Count > selectedKarriereAbschnitt)
		{
			nutzerKarriereAbschnitt = karriereAbschnitte[selectedKarriereAbschnitt];
		}
		if (nutzerKarriereAbschnitt != null)
		{
			switch (infoPart)
			{
			case 0:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(2066), width) + ":";
				break;
			case 1:
				text = text + "\n" + nutzerKarriereAbschnitt.m_EinsaetzePokal;
				break;
			case 2:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(741), width) + ":";
				break;
			case 3:
				text = text + "\n" + nutzerKarriereAbschnitt.m_Pokaltore;
				break;
			case 4:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(800), width) + ":";
				break;
			case 5:
				text = text + "\n" + nutzerKarriereAbschnitt.m_PokalAssists;
				break;
			}
		}
		return text;
	}

	/// <summary>
	/// Same layout again, filled from European cup appearances, goals and assists.
	/// </summary>
	public string getEuropaPokalAbschnittString(int selectedKarriereAbschnitt, int infoPart)
	{
		string text = "";
		int width = 22;
		NutzerKarriereAbschnitt nutzerKarriereAbschnitt = null;
		if (karriereAbschnitte.Count > selectedKarriereAbschnitt)
		{
			nutzerKarriereAbschnitt = karriereAbschnitte[selectedKarriereAbschnitt];
		}
		if (nutzerKarriereAbschnitt != null)
		{
			switch (infoPart)
			{
			case 0:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(2066), width) + ":";
				break;
			case 1:
				text = text + "\n" + nutzerKarriereAbschnitt.m_EinsaetzeEU;
				break;
			case 2:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(741), width) + ":";
				break;
			case 3:
				text = text + "\n" + nutzerKarriereAbschnitt.m_Europapokaltore;
				break;
			case 4:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(800), width) + ":";
				break;
			case 5:
				text = text + "\n" + nutzerKarriereAbschnitt.m_AssistsEU;
				break;
			}
		}
		return text;
	}

	/// <summary>
	/// Three rows per column at width 20, with labels and values pairing up row by row: 0 with 1, 2
	/// with 3, 4 with 5. Columns 4 and 5 hold two titles plus an empty row so every column has the
	/// same height.
	/// </summary>
	public string getErfolgeAbschnittString(int selectedKarriereAbschnitt, int infoPart)
	{
		string text = "";
		int width = 20;
		NutzerKarriereAbschnitt nutzerKarriereAbschnitt = null;
		if (karriereAbschnitte.Count > selectedKarriereAbschnitt)
		{
			nutzerKarriereAbschnitt = karriereAbschnitte[selectedKarriereAbschnitt];
		}
		if (nutzerKarriereAbschnitt != null)
		{
			switch (infoPart)
			{
			case 0:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(810), width) + ":";
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(808), width) + ":";
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(2076), width) + ":";
				break;
			case 1:
				text = text + "\n" + nutzerKarriereAbschnitt.m_Europapokal;
				text = text + "\n" + nutzerKarriereAbschnitt.m_Meisterschaften;
				text = text + "\n" + nutzerKarriereAbschnitt.m_Scup;
				break;
			case 2:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1568), width) + ":";
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(795), width) + ":";
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1570), width) + ":";
				break;
			case 3:
				text = text + "\n" + nutzerKarriereAbschnitt.m_ChampLeague;
				text = text + "\n" + nutzerKarriereAbschnitt.m_Pokale;
				text = text + "\n" + nutzerKarriereAbschnitt.m_euroScup;
				break;
			case 4:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1572), width) + ":";
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(1254), width) + ":";
				text += "\n";
				break;
			case 5:
				text = text + "\n" + nutzerKarriereAbschnitt.m_LigaConference;
				text = text + "\n" + nutzerKarriereAbschnitt.m_Ligapokal;
				text += "\n";
				break;
			}
		}
		return text;
	}

	/// <summary>
	/// Five rows per column at width 20. Column 0 holds the labels, 1 the values and 2 the years of
	/// peak strength and best grade. Columns 3 to 5 are empty rows that keep the heights equal.
	/// </summary>
	public string getSonstigesAbschnittString(int selectedKarriereAbschnitt, int infoPart)
	{
		string text = "";
		int width = 20;
		NutzerKarriereAbschnitt nutzerKarriereAbschnitt = null;
		if (karriereAbschnitte.Count > selectedKarriereAbschnitt)
		{
			nutzerKarriereAbschnitt = karriereAbschnitte[selectedKarriereAbschnitt];
		}
		if (nutzerKarriereAbschnitt != null)
		{
			switch (infoPart)
			{
			case 0:
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(2077), width) + ":";
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(2078), width) + ":";
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(2079), width) + ":";
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(2080), width) + ":";
				text = text + "\n" + StringHelper.KuerzenmitLeer(Sprache.Text(2081), width) + ":";
				break;
			case 1:
				text = text + "\n" + nutzerKarriereAbschnitt.m_MaxStaerke;
				// Grades print with two decimals; balances go through HF.FormatGTZ and get a euro
				// sign.
				text = text + "\n" + nutzerKarriereAbschnitt.m_BestNotenschnitt.ToString("0.00");
				text = text + "\n" + nutzerKarriereAbschnitt.m_MittelNotenschnitt.ToString("0.00");
				text = text + "\n" + HF.FormatGTZ(nutzerKarriereAbschnitt.m_KontoStart, 0) + " €";
				text = text + "\n" + HF.FormatGTZ(nutzerKarriereAbschnitt.m_KontoEnde, 0) + " €";
				break;
			case 2:
				// The stored year prints as a span, so 2022 shows as "2022/2023".
				text = text + "\n" + Sprache.Text(2129) + " " + Sprache.Text(755) + " " + nutzerKarriereAbschnitt.m_MaxStaerkeSaison + "/" + (nutzerKarriereAbschnitt.m_MaxStaerkeSaison + 1);
				text = text + "\n" + Sprache.Text(2129) + " " + Sprache.Text(755) + " " + nutzerKarriereAbschnitt.m_BestNotenSaison + "/" + (nutzerKarriereAbschnitt.m_BestNotenSaison + 1);
				text += "\n";
				text += "\n";
				text += "\n";
				break;
			case 3:
				text += "\n";
				text += "\n";
				text += "\n";
				text += "\n";
				text += "\n";
				break;
			case 4:
				text += "\n";
				text += "\n";
				text += "\n";
				text += "\n";
				text += "\n";
				break;
			case 5:
				text += "\n";
				text += "\n";
				text += "\n";
				text += "\n";
				text += "\n";
				break;
			}
		}
		return text;
	}

	/// <summary>
	/// With ueberschrift true, returns the club name, marked with text 2082 when m_verliehen is 1,
	/// or empty if the club is missing. Otherwise it returns the section's period text.
	/// </summary>
	public string getUeberschriftString(int checkAbschnitt, bool ueberschrift)
	{
		string text = "";
		if (checkAbschnitt < karriereAbschnitte.Count)
		{
			if (ueberschrift)
			{
				Verein verein = Welt_Search.getVereinMitUID(karriereAbschnitte[checkAbschnitt].m_VereinsID);
				if (verein != null)
				{
					text = verein.m_Name;
					if (karriereAbschnitte[checkAbschnitt].m_verliehen == 1)
					{
						text = text + " (" + Sprache.Text(2082) + ")";
					}
				}
			}
			else
			{
				text = karriereAbschnitte[checkAbschnitt].zeitraumString;
			}
		}
		return text;
	}

	/// <summary>
	/// Returns null when the index is at or past the count or the club cannot be found.
	/// </summary>
	public Texture2D getVereinsWappenFuerAbschnitt(int checkAbschnitt)
	{
		Texture2D result = null;
		if (checkAbschnitt < karriereAbschnitte.Count)
		{
			Verein verein = Welt_Search.getVereinMitUID(karriereAbschnitte[checkAbschnitt].m_VereinsID);
			if (verein != null)
			{
				bool obTeamgeister = false;
				// The flag filled by GetVereinswappen is not used here.
				result = Wappen_Token.GetVereinswappen(verein, ref obTeamgeister);
			}
		}
		return result;
	}
}
