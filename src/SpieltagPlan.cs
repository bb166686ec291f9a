/*
 * Draws a table of up to five columns with Unity's immediate-mode GUI, one clickable button per
 * row, and keeps a mouse selection and a separate pad cursor. Row texts live in the parallel lists
 * m_Spalten1 to m_Spalten5, all indexed by row, and m_Anzahl gives the row count. Paint sizes the
 * columns and can hand the scroll bar to a ScrollElement, which returns the first visible row. It
 * then draws each visible row and its cells through TabellenZelle and PaintSpaltenArt. Nullstellen
 * empties the table, and SetScroll reads m_Anzahl, so the rows must be filled first.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpieltagPlan
{
	private GUI_Token guiToken;

	private Wappen_Token wappen_Token;

	/// <summary>
	/// Pad cursor row. Padlhochrunter moves it with wrap-around, and Paint highlights it only while
	/// m_PadSteuerungan is set.
	/// </summary>
	public int m_Auswahl;

	public int m_Zeilenabstand;

	/// <summary>
	/// Row picked by mouse click, or -1 while keinWahlmoeglich is set. Paint sets it back to 0 once
	/// it reaches m_Anzahl.
	/// </summary>
	public int m_selektiert;

	public Rect m_Pos;

	public Font m_Font;

	public bool m_Scrollan;

	public int m_Scrollposition;

	public Rect m_ScrollScreenPos;

	public bool m_Auswahlbalken_aktiv;

	/// <summary>
	/// Set by a click in Paint and by a move in Padlhochrunter; here only Nullstellen clears it.
	/// </summary>
	public bool m_Update;

	public bool m_PadSteuerungan;

	public int m_Pad_makiert;

	public int m_SpaltenFarbStatus;

	public int m_Farbe;

	public int m_Typ;

	private ScrollElement m_Scroll;

	public int m_Anzahl = 2;

	public int m_AnzahlSpalten = 5;

	/// <summary>
	/// Relative column weights: each column gets its share of the table width, so only their ratio
	/// to the sum matters.
	/// </summary>
	public int[] m_SpaltenGroesse = new int[5];

	public string[] m_ZeilenUeberschrift = new string[5];

	public Tabelle.Inhalt[] m_SpaltenInhalt = new Tabelle.Inhalt[5];

	public List<string> m_Spalten1 = new List<string>();

	public List<string> m_Spalten2 = new List<string>();

	public List<string> m_Spalten3 = new List<string>();

	public List<string> m_Spalten4 = new List<string>();

	public List<string> m_Spalten5 = new List<string>();

	public int[] m_SpaltenArt = new int[5];

	/// <summary>
	/// Optional colour status per row; rows beyond its Count use 0.
	/// </summary>
	public List<int> m_ZeilenFarbStatus = new List<int>();

	/// <summary>
	/// Optional mark flag per row; a marked row gets the hover row texture, which overrides the
	/// selection bar.
	/// </summary>
	public List<bool> m_Elementmarkiert = new List<bool>();

	/// <summary>
	/// Rows shown at once and the divisor for the row height; 0 means all m_Anzahl rows share the
	/// height.
	/// </summary>
	public int m_ScrollAnzeigeElemente = 6;

	/// <summary>
	/// Seconds since startup after which Padlhochrunter accepts the next move; the scroll element
	/// also receives it.
	/// </summary>
	private float m_Klicktime = 0.1f;

	public float KlickIntervall = 0.1f;

	public bool keinWahlmoeglich = true;

	public int m_Fontgr = 20;

	/// <summary>
	/// GUI_Token.instance and Wappen_Token.instance must already exist, because the font and all
	/// textures come from them.
	/// </summary>
	public SpieltagPlan()
	{
		m_Scroll = new ScrollElement();
		guiToken = GUI_Token.instance;
		wappen_Token = Wappen_Token.instance;
		Nullstellen();
		m_Font = guiToken.fontT;
		m_Typ = 0;
		m_Farbe = 0;
		for (int i = 0; i < 5; i++)
		{
			m_SpaltenArt[i] = 0;
		}
	}

	/// <summary>
	/// Draws the table for the current GUI event and returns m_selektiert; GUI.Button only works
	/// inside OnGUI, so call it from there each frame.
	/// </summary>
	public int Paint()
	{
		int ersteZeile = 0;
		int endZeile = 0;
		Rect position = m_Pos;
		Rect position2 = position;
		Color yellow = Color.black;
		Rect[] spalten = new Rect[5];
		if (m_Pad_makiert == 0 || !m_PadSteuerungan)
		{
			m_Pad_makiert = 0;
		}
		position = position2;
		// Example: weights 2, 1 and 1 with a 400-pixel table give a sum of 4, so column 0 is 200
		// pixels wide; each next column starts 1 pixel after the previous one ends.
		int spaltenSumme = 0;
		for (int i = 0; i < m_AnzahlSpalten; i++)
		{
			spaltenSumme += m_SpaltenGroesse[i];
		}
		float spaltenX = position.xMin;
		int sichtbareZeilen = m_ScrollAnzeigeElemente;
		if (m_ScrollAnzeigeElemente == 0)
		{
			sichtbareZeilen = m_Anzahl;
		}
		// Example: a height of 300 pixels over 6 visible rows gives rows of 50 pixels.
		float zeilenHoehe = position.height / (float)sichtbareZeilen;
		for (int j = 0; j < m_AnzahlSpalten; j++)
		{
			spalten[j].yMin = position.yMin;
			spalten[j].yMax = position.yMin + zeilenHoehe;
			spalten[j].xMin = spaltenX;
			spalten[j].xMax = spalten[j].xMin + (float)m_SpaltenGroesse[j] * (position.xMax - position.xMin) / (float)spaltenSumme;
			spaltenX = spalten[j].xMax + 1f;
		}
		GUI.skin.label.font = m_Font;
		GUI.skin.label.fontSize = m_Fontgr;
		GUI.skin.label.normal.textColor = Color.black;
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		// The scroll element gets the current settings each frame, and its result becomes
		// ersteZeile below.
		if (m_Scrollan)
		{
			m_Scroll.m_Groesse = m_ScrollScreenPos;
			// Type 1 clears every margin and uses scroll style 1; type 0 keeps the horizontal
			// margin and uses style 2.
			if (m_Typ == 1)
			{
				m_Scroll.m_XAbstand = 0;
				m_Scroll.m_YAbstandOben = 0;
				m_Scroll.m_YAbstandunten = 0;
				m_Scroll.m_Typ = 1;
			}
			else if (m_Typ == 0)
			{
				m_Scroll.m_YAbstandOben = 0;
				m_Scroll.m_YAbstandunten = 0;
				m_Scroll.m_Typ = 2;
			}
			m_Scroll.m_ScrollAnzeigeElemente = m_ScrollAnzeigeElemente;
			m_Scroll.m_Scrollposition = m_Scrollposition;
			m_Scroll.m_Anzahl = m_Anzahl;
			m_Scroll.m_MausradPos = m_Pos;
			m_Scroll.m_Klicktime = m_Klicktime;
			m_Scroll.KlickIntervall = KlickIntervall;
			m_Scroll.ZeilenHoehe = (int)zeilenHoehe;
			m_Scrollposition = m_Scroll.Paint();
		}
		else
		{
			position.yMax = position.yMin + 12f + (float)m_Anzahl * zeilenHoehe;
		}
		// The first row starts 6 pixels below the top; each later row moves down by the row height
		// plus m_Zeilenabstand.
		position.yMin += 6f;
		position.yMax = position.yMin + zeilenHoehe;
		GUI.skin.button.active.background = guiToken.m_Zeile[m_Typ];
		// Every index from ersteZeile up to endZeile is read from m_Spalten1 and from the other
		// lists in use, so these must hold at least endZeile entries.
		if (m_Scrollan)
		{
			ersteZeile = m_Scrollposition;
			endZeile = ersteZeile + m_ScrollAnzeigeElemente;
		}
		else
		{
			ersteZeile = 0;
			endZeile = m_Anzahl;
		}
		int farbStatus = 0;
		for (int k = ersteZeile; k < endZeile; k++)
		{
			if (k < m_ZeilenFarbStatus.Count)
			{
				yellow = Color.black;
				farbStatus = m_ZeilenFarbStatus[k];
			}
			else
			{
				yellow = Color.black;
				farbStatus = 0;
			}
			if (m_PadSteuerungan && k == m_Auswahl)
			{
				GUI.DrawTexture(position, guiToken.m_TabHintergrund[m_Pad_makiert]);
			}
			// Background order: the mark flag beats the selection bar, and the selection bar beats
			// the plain row texture of m_Typ.
			if (k == m_selektiert && m_Auswahlbalken_aktiv)
			{
				if (m_Typ == 0)
				{
					GUI.skin.button.normal.background = guiToken.m_Auswahlbalken[m_Pad_makiert];
					GUI.skin.button.hover.background = guiToken.m_Auswahlbalken_h[m_Pad_makiert];
				}
				else
				{
					GUI.skin.button.normal.background = guiToken.m_Auswahlbalken2[0];
					GUI.skin.button.hover.background = guiToken.m_Auswahlbalken2_h[0];
				}
			}
			else
			{
				GUI.skin.button.normal.background = guiToken.m_Zeile[m_Typ];
				if (m_Typ != 0)
				{
					GUI.skin.button.hover.background = guiToken.m_Zeile_h[m_Typ];
				}
				else
				{
					GUI.skin.button.hover.background = guiToken.m_Zeile[m_Typ];
				}
			}
			if (m_Elementmarkiert.Count > k && m_Elementmarkiert[k])
			{
				GUI.skin.button.normal.background = guiToken.m_Zeile_h[m_Typ];
				GUI.skin.button.hover.background = guiToken.m_Zeile_h[m_Typ];
			}
			// The button has no text; a click only changes the selection, and the cell contents
			// are drawn over it afterwards.
			if (GUI.Button(position, ""))
			{
				m_Update = true;
				if (keinWahlmoeglich)
				{
					m_selektiert = -1;
				}
				else if (k != m_selektiert)
				{
					m_selektiert = k;
				}
			}
			Rect position3 = position;
			position3.yMin = position.yMin;
			position3.yMax = position.yMax;
			GUI.DrawTexture(position3, guiToken.SpieltagElemente[0]);
			position3.xMin = spalten[0].xMin;
			position3.xMax = spalten[0].xMax;
			string text = m_Spalten1[k];
			// A row whose first text contains the marker S1O2N is drawn as one label in column 0,
			// indented 20 pixels, with the marker removed; the other columns are skipped.
			if (istSonder(k))
			{
				position3.xMin += 20f;
				text = text.Replace("S1O2N", "");
				GUI.skin.label.alignment = TextAnchor.MiddleLeft;
				GUI.skin.label.normal.textColor = new Color(HF.RGBzuFarbe(18f), HF.RGBzuFarbe(68f), HF.RGBzuFarbe(112f), 1f);
				GUI.skin.label.hover.textColor = Color.cyan;
				GUI.Label(position3, text);
			}
			else
			{
				TabellenZelle(text, position3, 0, yellow, farbStatus);
				if (m_AnzahlSpalten > 1)
				{
					text = m_Spalten2[k];
					position3.xMin = spalten[1].xMin;
					position3.xMax = spalten[1].xMax;
					TabellenZelle(text, position3, 1, yellow, farbStatus);
				}
				if (m_AnzahlSpalten > 2)
				{
					text = m_Spalten3[k];
					position3.xMin = spalten[2].xMin;
					position3.xMax = spalten[2].xMax;
					TabellenZelle(text, position3, 2, yellow, farbStatus);
				}
				// Columns 4 and 5 are drawn only for m_Typ 0.
				if (m_AnzahlSpalten > 3 && m_Typ == 0)
				{
					text = m_Spalten4[k];
					position3.xMin = spalten[3].xMin;
					position3.xMax = spalten[3].xMax;
					TabellenZelle(text, position3, 3, yellow, farbStatus);
				}
				if (m_AnzahlSpalten > 4 && m_Typ == 0)
				{
					text = m_Spalten5[k];
					position3.xMin = spalten[4].xMin;
					position3.xMax = spalten[4].xMax;
					TabellenZelle(text, position3, 4, yellow, farbStatus);
				}
			}
			position.yMin += zeilenHoehe + (float)m_Zeilenabstand;
			position.yMax = position.yMin + zeilenHoehe;
		}
		// Pulls a selection left over from a longer table back to row 0; -1 passes through
		// unchanged.
		if (m_selektiert >= m_Anzahl)
		{
			m_selektiert = 0;
		}
		return m_selektiert;
	}

	public bool istSonder(int welche)
	{
		if (m_Spalten1[welche].Contains("S1O2N"))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Leaves column weights, m_SpaltenArt and m_Typ unchanged; every column goes back to plain
	/// text and scrolling is turned off.
	/// </summary>
	public void Nullstellen()
	{
		keinWahlmoeglich = true;
		m_Auswahlbalken_aktiv = false;
		m_Update = false;
		m_Anzahl = 0;
		m_Scrollan = false;
		m_ScrollAnzeigeElemente = 6;
		for (int i = 0; i < 5; i++)
		{
			m_SpaltenInhalt[i] = Tabelle.Inhalt.Text;
		}
		NullstellenText();
	}

	public void NullstellenText()
	{
		m_Spalten1.Clear();
		m_Spalten2.Clear();
		m_Spalten3.Clear();
		m_Spalten4.Clear();
		m_Spalten5.Clear();
		m_ZeilenFarbStatus.Clear();
		m_Elementmarkiert.Clear();
	}

	/// <summary>
	/// Scrolling turns on only when there are more rows than Anzahl: with m_Anzahl 10 and Anzahl 6,
	/// six rows show and the bar appears; with m_Anzahl 4 it stays off.
	/// </summary>
	public void SetScroll(int Anzahl)
	{
		if (m_Anzahl <= Anzahl)
		{
			m_Scroll.m_ScrollAnzeigeElemente = m_Anzahl;
			m_Scrollan = false;
		}
		else
		{
			m_Scroll.m_ScrollAnzeigeElemente = Anzahl;
			m_ScrollAnzeigeElemente = Anzahl;
			m_Scrollan = true;
		}
	}

	/// <summary>
	/// Empty text draws nothing, and the placeholder " - " is centered without the column style.
	/// For any other text, PaintSpaltenArt may first draw a background and shift the rectangle. The
	/// column's content type then chooses text, Fahne, LigaWappen, VereinsWappen or Tendenz.
	/// </summary>
	private void TabellenZelle(string tempString, Rect tGroesse, int Fall, Color Farbe, int FarbcodeZeile)
	{
		if (tempString == "")
		{
			return;
		}
		GUI.skin.label.normal.textColor = Farbe;
		GUI.skin.label.hover.textColor = Color.cyan;
		if (m_AnzahlSpalten == 1)
		{
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		}
		else
		{
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		}
		if (m_Typ == 1)
		{
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
		}
		tGroesse.xMin += 3f;
		if (tempString != " - ")
		{
			PaintSpaltenArt(Fall, ref tGroesse, FarbcodeZeile);
		}
		else
		{
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		}
		switch (m_SpaltenInhalt[Fall])
		{
		case Tabelle.Inhalt.Text:
			if (m_Typ == 1)
			{
				tGroesse.xMin += 10f;
				GUI.Label(tGroesse, tempString);
				tGroesse.xMin -= 10f;
			}
			else
			{
				GUI.Label(tGroesse, tempString);
			}
			break;
		case Tabelle.Inhalt.Fahne:
		{
			if (tempString == "-1" || tempString == null)
			{
				break;
			}
			// The icon is a square inside a 7-pixel margin, centered across the cell. A 100x40
			// cell shrinks to 86x26, then xMin moves by 43 - 13 = 30 pixels.
			Rect position = tGroesse;
			int rand = 7;
			position.xMin += rand;
			position.xMax -= rand;
			position.yMin += rand;
			position.yMax -= rand;
			position.xMin += position.width / 2f - position.height / 2f;
			position.xMax = position.xMin + position.height;
			int result = 33;
			int.TryParse(tempString, out result);
			if (guiToken.Fahnen.Length > result && guiToken.Fahnen[result] != null)
			{
				GUI.DrawTexture(position, guiToken.Fahnen[result]);
			}
			break;
		}
		case Tabelle.Inhalt.LigaWappen:
			if (tempString == "-1" || tempString == null)
			{
				break;
			}
			tGroesse.xMin += tGroesse.width / 2f - tGroesse.height / 2f;
			tGroesse.xMax = tGroesse.xMin + tGroesse.height;
			tGroesse.yMin += 3f;
			tGroesse.yMax -= 6f;
			tGroesse.xMax = tGroesse.xMin + tGroesse.height / 2f;
			// int.Parse throws on text that is not a number, and the result must be a valid index
			// into wappen_Token.liga.
			GUI.DrawTexture(tGroesse, wappen_Token.liga[int.Parse(tempString)]);
			break;
		case Tabelle.Inhalt.VereinsWappen:
		{
			if (tempString == "-1" || tempString == null)
			{
				break;
			}
			Rect position2 = tGroesse;
			int rand = 7;
			position2.xMin += rand;
			position2.xMax -= rand;
			position2.yMin += rand;
			position2.yMax -= rand;
			position2.xMin += position2.width / 2f - position2.height / 2f;
			position2.xMax = tGroesse.xMin + position2.height;
			Texture2D vereinswappen = Wappen_Token.GetVereinswappen(int.Parse(tempString));
			if (vereinswappen != null)
			{
				GUI.DrawTexture(position2, vereinswappen);
			}
			break;
		}
		case Tabelle.Inhalt.Tendenz:
		{
			if (tempString == "-1" || tempString == null)
			{
				break;
			}
			tGroesse.xMin += tGroesse.width / 2f - tGroesse.height / 2f;
			int tendenz = int.Parse(tempString);
			// The parsed value indexes m_Tendenz directly, with no range check.
			Texture2D texture2D = guiToken.m_Tendenz[tendenz];
			if (texture2D != null)
			{
				GUI.DrawTexture(tGroesse, texture2D);
			}
			break;
		}
		}
	}

	/// <summary>
	/// Codes 0, 5, 6 and 7 only set the alignment, and codes 1 to 4 also draw a background.
	/// tGroesse is passed by ref so that case 4 can move the text 26 pixels to the right.
	/// </summary>
	public void PaintSpaltenArt(int Fall, ref Rect tGroesse, int FarbcodeZeile)
	{
		switch (m_SpaltenArt[Fall])
		{
		case 0:
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			break;
		case 1:
		{
			Rect position2 = tGroesse;
			position2.yMin += 3f;
			position2.yMax -= 3f;
			GUI.DrawTexture(position2, guiToken.SpieltagElemente[1]);
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			break;
		}
		case 2:
			GUI.DrawTexture(tGroesse, guiToken.m_SpaltenArt[0]);
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			break;
		case 3:
			GUI.DrawTexture(tGroesse, guiToken.m_SpaltenArt[1]);
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			break;
		case 4:
			GUI.DrawTexture(tGroesse, guiToken.m_SpaltenArt[0]);
			tGroesse.xMin += 26f;
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			break;
		case 5:
			GUI.skin.label.alignment = TextAnchor.MiddleRight;
			break;
		case 6:
			GUI.skin.label.alignment = TextAnchor.MiddleRight;
			break;
		case 7:
			GUI.skin.label.alignment = TextAnchor.MiddleLeft;
			break;
		}
	}

	/// <summary>
	/// Moves the pad cursor one row with wrap-around, at most once per KlickIntervall. With 8 rows,
	/// going up from row 0 lands on row 7. Returns -1 while pad control is off.
	/// </summary>
	public int Padlhochrunter(bool hoch)
	{
		if (m_PadSteuerungan)
		{
			if (hoch)
			{
				if (Time.realtimeSinceStartup > m_Klicktime)
				{
					m_Klicktime = Time.realtimeSinceStartup + KlickIntervall;
					if (m_Auswahl > 0)
					{
						m_Auswahl--;
						m_Update = true;
					}
					else
					{
						m_Auswahl = m_Anzahl - 1;
						m_Update = true;
					}
				}
			}
			else if (Time.realtimeSinceStartup > m_Klicktime)
			{
				m_Klicktime = Time.realtimeSinceStartup + KlickIntervall;
				if (m_Auswahl < m_Anzahl - 1)
				{
					m_Auswahl++;
					m_Update = true;
				}
				else
				{
					m_Auswahl = 0;
					m_Update = true;
				}
			}
			return m_Auswahl;
		}
		return -1;
	}
}
