/*
 * Builds a four-column, scrollable table listing every nation of the game world with a rank, a
 * name, a flag column and a league count. SetSchirm configures the table once, taking the row
 * count from the number of nations at that moment. SetTexte refills the rows from a freshly
 * fetched and reordered nation list. Paint draws the table only while no office popup blocks it.
 */
using System.Collections.Generic;
using UnityEngine;

public class Buero_Team : Schirm
{
	private Tabelle[] tabelle = new Tabelle[1];

	private Button[] Buttons = new Button[5];

	private Selectfeld[] sFeld = new Selectfeld[2];

	private List<Nation> nationen = new List<Nation>();

	private static Buero_Team instance;

	private Grafik_Buero grafik;

	public static Buero_Team GetInstance()
	{
		if (instance == null)
		{
			instance = new Buero_Team();
			instance.SetSchirm();
		}
		return instance;
	}

	public void SetSchirm()
	{
		if (guiToken == null)
		{
			guiToken = GUI_Token.instance;
		}
		if (grafik == null)
		{
			grafik = Grafik_Buero.GetInstance();
		}
		tabelle[0] = new Tabelle();
		// The table is 1000 wide and centred on the native width; for example, a width of 1920
		// gives x = 460.
		tabelle[0].m_Pos = new Rect(GUI_Token.native_width / 2f - 500f, 200f, 1000f, 400f);
		tabelle[0].m_Scrollan = true;
		tabelle[0].m_Scrollposition = 0;
		tabelle[0].m_AnzahlSpalten = 4;
		tabelle[0].m_SpaltenGroesse[0] = 1;
		tabelle[0].m_SpaltenGroesse[1] = 6;
		tabelle[0].m_SpaltenGroesse[2] = 2;
		tabelle[0].m_SpaltenGroesse[3] = 3;
		tabelle[0].m_SpaltenGroesse[4] = 3;
		tabelle[0].m_SpaltenGroesse[5] = 0;
		tabelle[0].m_SpaltenGroesse[6] = 0;
		tabelle[0].m_SpaltenGroesse[7] = 0;
		tabelle[0].m_SpaltenGroesse[8] = 0;
		tabelle[0].m_SpaltenGroesse[9] = 0;
		tabelle[0].m_PadSteuerungan = false;
		tabelle[0].m_Pad_makiert = 0;
		// m_Anzahl is fixed here; SetTexte later fills exactly that many rows from the nations it
		// fetches again.
		tabelle[0].m_Anzahl = Main.instance.GetSpielewelt().GetAlleNationen().Count;
		tabelle[0].m_Scrollan = true;
		tabelle[0].m_Scrollposition = 0;
		// Fewer than ten nations are all shown without scrolling; from ten on, ten rows are
		// visible and scrolling is on. For example, 7 nations show 7 rows.
		if (tabelle[0].m_Anzahl < 10)
		{
			tabelle[0].m_ScrollAnzeigeElemente = tabelle[0].m_Anzahl;
			tabelle[0].m_Scrollan = false;
		}
		else
		{
			tabelle[0].m_ScrollAnzeigeElemente = 10;
			tabelle[0].m_Scrollan = true;
		}
		tabelle[0].m_Auswahlbalken_aktiv = true;
		tabelle[0].m_Ueberschrift[0] = Sprache.Text(1983);
		tabelle[0].m_Ueberschrift[1] = Sprache.Text(124);
		tabelle[0].m_Ueberschrift[2] = Sprache.Text(1982);
		tabelle[0].m_Ueberschrift[3] = Sprache.Text(1526);
		tabelle[0].m_selektiert = 0;
		tabelle[0].keinWahlmoeglich = false;
		tabelle[0].mitRahmen = true;
		// Column index 2 is drawn as a flag, and SetTexte fills its cells with the nationality ID.
		tabelle[0].m_SpaltenInhalt[2] = Tabelle.Inhalt.Fahne;
		nationen = Main.instance.GetSpielewelt().GetAlleNationen();
		// The list is sorted with NationSortLigenAnzahl and then reversed, giving the opposite of
		// that comparer's order.
		nationen.Sort(new NationSortLigenAnzahl());
		nationen.Reverse();
		SetTexte();
	}

	private void SetTexte()
	{
		tabelle[0].NullstellenText();
		nationen = Main.instance.GetSpielewelt().GetAlleNationen();
		nationen.Sort(new NationSortLigenAnzahl());
		nationen.Reverse();
		tabelle[0].m_SpaltenInhalt[2] = Tabelle.Inhalt.Fahne;
		for (int i = 0; i < tabelle[0].m_Anzahl; i++)
		{
			// The first column is the 1-based rank in that order; name and ID come from
			// Welt_H.Nationalitaeten indexed by the nation's m_LandID.
			tabelle[0].m_Spalten1.Add((i + 1).ToString());
			tabelle[0].m_Spalten2.Add(Welt_H.Nationalitaeten[(int)nationen[i].m_LandID].m_Name);
			tabelle[0].m_Spalten3.Add(Welt_H.Nationalitaeten[(int)nationen[i].m_LandID].m_ID.ToString());
			tabelle[0].m_Spalten4.Add(nationen[i].m_Ligen.Count.ToString());
		}
	}

	public void Paint()
	{
		if (!grafik.PopUpBlocker())
		{
			tabelle[0].Paint();
		}
	}

	private void KlickEvent(int welches)
	{
		// Events are ignored while main-screen input is blocked; only event 0 acts, refilling the
		// rows.
		if (!Main_Grafik.BlockMainScreenInput)
		{
			switch (welches)
			{
			case 0:
				SetTexte();
				break;
			case 1:
				break;
			case 2:
				break;
			}
		}
	}
}
