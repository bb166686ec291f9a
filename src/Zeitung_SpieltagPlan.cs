/*
 * Draws a multi-column table, such as a match schedule, with Unity's immediate-mode GUI. Row
 * strings sit in up to five parallel lists indexed by row number, and m_Anzahl gives the number of
 * rows. Paint lays out column rectangles from relative weights and lets a ScrollElement pick the
 * first visible row when scrolling is on. It then draws each visible row through TabellenZelle,
 * which picks text or a texture from m_SpaltenInhalt and takes alignment from PaintSpaltenArt. The
 * expected order is to fill the lists and m_Anzahl, call SetScroll, then call Paint on every GUI
 * pass, while Padlhochrunter moves m_Auswahl for pad input.
 */
using System.Collections.Generic;
using UnityEngine;

public class Zeitung_SpieltagPlan
{

	/// <summary>
	/// Singletons fetched in the constructor; guiToken supplies the font, flag textures and
	/// tendency textures, and wappen_Token supplies league crests.
	/// </summary>
	GUI_Token guiToken;
	Wappen_Token wappen_Token;
	

	/// <summary>
	/// Changed here only by Padlhochrunter, which keeps it within 0..m_Anzahl-1 by wrapping around.
	/// </summary>
	public int m_Auswahl;//wird von der Aussenwelt in Koordinierung von Pad und Maus genutzt(externe steuerung)
	public int m_Zeilenabstand;
	/// <summary>
	/// Paint compares it with each row index and resets it to 0 once it reaches m_Anzahl.
	/// </summary>
	public int m_selektiert;//die gerade selektierte Zeile
	public Rect m_Pos;
	public Font m_Font;

	public bool m_Scrollan;
	public int m_Scrollposition;
	public Rect m_ScrollScreenPos;
	public bool m_Auswahlbalken_aktiv;
	public bool m_Update;//true setzen wenn Auswahl gerade einen anderen Wert annimmt auf pad

	public bool m_PadSteuerungan;//kann den anderen Schalter blockieren
	public int m_Pad_makiert;//Pad steuert am aktuellen Objekt oder an einem bestimmten
	public int m_SpaltenFarbStatus;
	public int m_Farbe;

	public int m_Typ;//kein Text drumrum linksbündig, wenn 1 mit Text außenrum möglicherweise mehrere Spalten




	//soll eine normale Tabelle machen, soll mehrere Spalten darstellen können
	//soll möglichst flexibel in der Größe sein, mehrere Farben sind möglich, Wahl ein eine oder mehrere Zeilen möglich
	//soll in den unsichtbaren Hintergrundbildern der Zeitung genutzt werden

	public int m_Anzahl = 2;
	/// <summary>
	/// The per-column arrays hold five slots, so this must stay between 1 and 5.
	/// </summary>
	public int m_AnzahlSpalten = 5;
	/// <summary>
	/// Relative column weights: a column's width is its weight times the table width divided by the
	/// sum of the weights of the first m_AnzahlSpalten columns.
	/// </summary>
	public int[] m_SpaltenGroesse = new int[5];
	public string[] m_ZeilenUeberschrift = new string[5];

	/// <summary>
	/// Chooses how a cell string is read: as text, or as an index for a flag, crest or tendency
	/// texture. Nullstellen resets every column to Text.
	/// </summary>
	public Tabelle.Inhalt[] m_SpaltenInhalt = new Tabelle.Inhalt[5];
	/// <summary>
	/// Row data for columns 1 to 5; each list Paint reads needs at least as many entries as the
	/// last drawn row index plus one.
	/// </summary>
	public List<string> m_Spalten1 = new List<string>();
	public List<string> m_Spalten2 = new List<string>();
	public List<string> m_Spalten3 = new List<string>();
	public List<string> m_Spalten4 = new List<string>();
	public List<string> m_Spalten5 = new List<string>();

	/// <summary>
	/// Rows listed here are drawn bold, unless m_Elementmarkiert has an entry for that row, which
	/// then decides instead.
	/// </summary>
	public List<int> m_marked = new List<int>();//hier genügen die Zeilenanzahlen

	/// <summary>
	/// Alignment style per column, read by PaintSpaltenArt; codes 0 to 8 are handled.
	/// </summary>
	public int[] m_SpaltenArt = new int[5];

	/// <summary>
	/// Per-row colour code; rows beyond the end of the list get 0.
	/// </summary>
	public List<int> m_ZeilenFarbStatus = new List<int>();

	/// <summary>
	/// The constructor's call to Nullstellen overwrites this with 6. A value of 0 makes Paint
	/// divide the height by m_Anzahl instead.
	/// </summary>
	public int m_ScrollAnzeigeElemente = 4;
	public List<bool> m_Elementmarkiert = new List<bool>();


	/// <summary>
	/// Realtime before which Padlhochrunter ignores further steps; it is also handed to the scroll
	/// element on each paint.
	/// </summary>
	float m_Klicktime = 0.1f;
	public float KlickIntervall = 0.1f;
	ScrollElement m_Scroll;

	public bool keinWahlmoeglich = true;

	public int m_Fontgr = 14;

	/// <summary>
	/// Nullstellen runs before the font is read, so a new table starts with no rows, no scrolling
	/// and 6 visible rows, and GUI_Token.instance must already exist.
	/// </summary>
	public Zeitung_SpieltagPlan()
	{		
		m_Scroll = new ScrollElement();
		guiToken = GUI_Token.instance;
		wappen_Token = Wappen_Token.instance;
		Nullstellen();
		m_Font = guiToken.fontT;
		m_Typ = 0;
		m_Farbe = 0;

		for (int i = 0; i < 5; i++)
			m_SpaltenArt[i] = 0;
		
	}
	/// <summary>
	/// Must run inside a GUI pass. It changes the shared GUI.skin label and button styles, and
	/// those changes stay in effect for GUI code drawn afterwards. It returns the selected row
	/// index.
	/// </summary>
	public int Paint()
	{
		int von = 0, bis = 0;
		Rect Pos = m_Pos;
		Rect zeilenPos = Pos;
		Color Farbe = Color.black;
		Rect[] SpaltenGroesse = new Rect[5];

		// With pad control off, the pad mark is forced back to 0.
		if (m_Pad_makiert == 0 || !m_PadSteuerungan)
			m_Pad_makiert = 0;

		Pos = zeilenPos;

		int addGesamt = 0;
		for (int j = 0; j < m_AnzahlSpalten; j++)
			addGesamt += m_SpaltenGroesse[j];

		float X_start = Pos.xMin;

		// Row height is the table height divided by the visible row count; for example, a height
		// of 240 with 6 visible rows gives 40 per row.
		int AnzeigeElemente = m_ScrollAnzeigeElemente;
		if (m_ScrollAnzeigeElemente == 0)
			AnzeigeElemente = m_Anzahl;

		float tHoehe = Pos.height / AnzeigeElemente;

		for (int i = 0; i < m_AnzahlSpalten; i++)
		{			

			//Spaltenbreiten:
			SpaltenGroesse[i].yMin = Pos.yMin;
			SpaltenGroesse[i].yMax = Pos.yMin + tHoehe;
			SpaltenGroesse[i].xMin = X_start;
			// Example: weights 1,1,2 over a width of 400 give columns 0–100, 101–201 and 202–402,
			// because of the 1-pixel gap added after each column.
			SpaltenGroesse[i].xMax = SpaltenGroesse[i].xMin + ((m_SpaltenGroesse[i] * (Pos.xMax - Pos.xMin)) / addGesamt);
			X_start = SpaltenGroesse[i].xMax + 1;//Lücke
		}


		GUI.skin.label.font = m_Font;
		GUI.skin.label.fontSize = m_Fontgr;
		GUI.skin.label.fontStyle = FontStyle.Normal;
		GUI.skin.label.normal.textColor = Color.black;
		GUI.skin.label.alignment = TextAnchor.UpperCenter;


		// The scroll element gets the current state and returns the new scroll position, which
		// becomes the first visible row.
		if (m_Scrollan)
		{
			m_Scroll.m_Groesse = m_ScrollScreenPos;
			// Type 1 also clears the horizontal margin, while type 0 keeps it.
			if (m_Typ == 1)
			{
				m_Scroll.m_XAbstand = 0;
				m_Scroll.m_YAbstandOben = 0;
				m_Scroll.m_YAbstandunten = 0;
				m_Scroll.m_Typ = 3;//Balken am unteren Rand
			}
			else if (m_Typ == 0)
			{
				m_Scroll.m_YAbstandOben = 0;
				m_Scroll.m_YAbstandunten = 0;
				m_Scroll.m_Typ = 3;//Balken am unteren Rand
			}

			m_Scroll.m_ScrollAnzeigeElemente = m_ScrollAnzeigeElemente;
			m_Scroll.m_Scrollposition = m_Scrollposition;
			m_Scroll.m_Anzahl = m_Anzahl;
			m_Scroll.m_MausradPos = m_Pos;
			m_Scroll.m_Klicktime = m_Klicktime;
			m_Scroll.KlickIntervall = KlickIntervall;
			m_Scroll.ZeilenHoehe = (int)tHoehe;			
			m_Scrollposition = m_Scroll.Paint();
		}
		else
		{
			Pos.yMax = Pos.yMin + 12 + (m_Anzahl * tHoehe);//muss garnicht unbedingt sein
		}

		// Rows start 6 pixels below the top of m_Pos, and each row band is tHoehe high.
		Pos.yMin += 6;
		Pos.yMax = Pos.yMin + tHoehe;



		//ab hier die einzelnen Zellen
		//per For Schleife die einzelnen Zellen mit der Beschriftung erzeugen und durchnumerieren

		GUI.skin.button.active.background = null;
		// Rows von up to bis-1 are drawn; for example, scroll position 3 with 6 visible rows draws
		// rows 3 to 8.
		if (m_Scrollan)
		{
			von = m_Scrollposition;
			bis = von + m_ScrollAnzeigeElemente;
		}
		else
		{
			von = 0;
			bis = m_Anzahl;
		}
		
		
		int FarbcodeZeile = 0;
		bool makiert = false;
		for (int w = von; w < bis; w++)
		{

			if (w < m_ZeilenFarbStatus.Count)
			{
				Farbe = Color.black;
				FarbcodeZeile = m_ZeilenFarbStatus[w];
			}
			else
			{
				Farbe = Color.black;
				FarbcodeZeile = 0;
			}

			if (m_marked.Contains(w))
			{
				makiert = true;
			}
			else
			{
				makiert = false;
			}


			if (w == m_selektiert && m_Auswahlbalken_aktiv)
			{
				if (m_Typ == 0)
				{
					GUI.skin.button.normal.background = null;
					GUI.skin.button.hover.background = null;
				}
				else
				{
					GUI.skin.button.normal.background = null;
					GUI.skin.button.hover.background = null;
				}
			}
			else
			{				
				GUI.skin.button.normal.background = null;
				if (m_Typ == 0)
				{
					GUI.skin.button.hover.background = null;
				}
				else
				{
					GUI.skin.button.hover.background = null;
				}
			}

			// When this list covers the row, it overrides the bold decision from m_marked, and
			// false also resets the label to a normal font style.
			if (m_Elementmarkiert.Count > w)
			{
				if (m_Elementmarkiert[w] == true)
				{
					makiert = true;
					GUI.skin.button.normal.background = null;
				}
				else
				{
					makiert = false;
					GUI.skin.label.fontStyle = FontStyle.Normal;
				}
			}


			string tempString;
			// The row band narrowed to the first column; later columns move only xMin and xMax.
			Rect tGroesse = Pos;

			tGroesse.yMin = Pos.yMin;
			tGroesse.yMax = Pos.yMax;
			tGroesse.xMin = SpaltenGroesse[0].xMin;
			tGroesse.xMax = SpaltenGroesse[0].xMax;
			tempString = m_Spalten1[w];




			// A row whose first cell holds the marker is drawn only as that cell, with the marker
			// removed, indented 20 pixels, left-aligned and in a fixed colour; the other columns
			// of that row are skipped.
			if (istSonder(w)) //w=welche
			{
				//Ziffer links auflisting oben

				tGroesse.xMin = tGroesse.xMin + 20f;
				tempString = tempString.Replace("S1O2N", "");
				GUI.skin.label.alignment = TextAnchor.MiddleLeft;
				GUI.skin.label.normal.textColor = new Color(HF.RGBzuFarbe(18), HF.RGBzuFarbe(68), HF.RGBzuFarbe(112), 1.0f);
				GUI.skin.label.hover.textColor = Color.cyan;

				GUI.Label(tGroesse, tempString);
			}
			else
			{
				TabellenZelle(tempString, tGroesse, 0, Farbe, FarbcodeZeile, makiert);
			

				if (m_AnzahlSpalten > 1)
				{
					tempString = m_Spalten2[w];
					tGroesse.xMin = SpaltenGroesse[1].xMin;
					tGroesse.xMax = SpaltenGroesse[1].xMax;
					TabellenZelle(tempString, tGroesse, 1, Farbe, FarbcodeZeile, makiert);
				}

				if (m_AnzahlSpalten > 2)
				{
					tempString = m_Spalten3[w];
					tGroesse.xMin = SpaltenGroesse[2].xMin;
					tGroesse.xMax = SpaltenGroesse[2].xMax;
					TabellenZelle(tempString, tGroesse, 2, Farbe, FarbcodeZeile, makiert);
				}

				// Columns 4 and 5 are drawn only for type 0, so type 1 shows at most three
				// columns.
				if (m_AnzahlSpalten > 3 && m_Typ == 0)
				{
					tempString = m_Spalten4[w];
					tGroesse.xMin = SpaltenGroesse[3].xMin;
					tGroesse.xMax = SpaltenGroesse[3].xMax;
					TabellenZelle(tempString, tGroesse, 3, Farbe, FarbcodeZeile, makiert);
				}

				if (m_AnzahlSpalten > 4 && m_Typ == 0)
				{
					tempString = m_Spalten5[w];
					tGroesse.xMin = SpaltenGroesse[4].xMin;
					tGroesse.xMax = SpaltenGroesse[4].xMax;
					TabellenZelle(tempString, tGroesse, 4, Farbe, FarbcodeZeile, makiert);
				}

			}



			// Advance by one row height plus the extra row spacing.
			Pos.yMin += tHoehe + m_Zeilenabstand;
			Pos.yMax = Pos.yMin + tHoehe;
		}

		if (m_selektiert >= m_Anzahl)//oder auch beim übergang 
			m_selektiert = 0;
		return m_selektiert;
	}

	/// <summary>
	/// Returns true when the first-column string of row welche contains the marker text; welche
	/// must be a valid index into m_Spalten1.
	/// </summary>
	public bool istSonder(int welche)
	{

		if (m_Spalten1[welche].Contains("S1O2N") == true)
		{
			return true;//ein Sondereintrag
		}
		return false;
	}

	/// <summary>
	/// Empties the table and turns scrolling off. Column count, weights, alignment styles and font
	/// are kept.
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
			m_SpaltenInhalt[i] = Tabelle.Inhalt.Text;
		

		NullstellenText();
		m_marked.Clear();
	}

	/// <summary>
	/// Clears row data and per-row flags but not m_Anzahl or m_marked, so the caller has to refill
	/// the lists to match m_Anzahl.
	/// </summary>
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
	/// Anzahl is the largest number of rows to show. Example: with 10 rows, SetScroll(6) turns
	/// scrolling on with 6 visible rows; with 4 rows it turns scrolling off and leaves
	/// m_ScrollAnzeigeElemente alone, so Paint still sizes rows as if 6 were visible.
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
	/// An empty string draws nothing. Alignment is centred for a single column and left otherwise,
	/// left for type 1, and then overridden by the column style, except that " - " is centred.
	/// Marked rows are bold.
	/// </summary>
	void TabellenZelle(string tempString, Rect tGroesse, int Fall, Color Farbe, int FarbcodeZeile, bool marked)
	{
		if (tempString == "")
			return;

		Texture2D FahnenTemp;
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

		tGroesse.xMin += 3;

		if (tempString != " - ")
		{
			PaintSpaltenArt(Fall, ref tGroesse, FarbcodeZeile);
		}
		else
		{
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		}

		if (marked)
		{
			GUI.skin.label.fontStyle = FontStyle.Bold;
		}
		else
		{
			GUI.skin.label.fontStyle = FontStyle.Normal;
		}

		switch (m_SpaltenInhalt[Fall])
		{
			case Tabelle.Inhalt.Text:
				if (m_Typ == 1)
				{
					tGroesse.xMin += 10.0f;
					GUI.Label(tGroesse, tempString);
					tGroesse.xMin -= 10.0f;
				}
				else
					GUI.Label(tGroesse, tempString);
				break;
			case Tabelle.Inhalt.Fahne:

				// "-1" means no flag. The flag is a square of half the cell height, placed a
				// quarter height down and half a square in from the left; for a 100×40 cell that
				// is 20×20 at offset (10, 10).
				if (tempString == "-1" || tempString == null)
				{
					break;
				}

				int Fahnenheight = (int)tGroesse.height;
				int FahnenabY = (int)(Fahnenheight * 0.25f);
				Fahnenheight = (int)(Fahnenheight * 0.5f);
				int breiteScreen = (int)tGroesse.width;
				int yHelp = breiteScreen - Fahnenheight;
				int xHelp = (breiteScreen - yHelp) / 2;
				tGroesse.y += FahnenabY;
				tGroesse.yMax = tGroesse.y + Fahnenheight;

				tGroesse.x += xHelp;
				tGroesse.xMax = tGroesse.x + Fahnenheight;

				Rect temp = tGroesse;


				// int.TryParse writes 0 on failure, so a non-numeric string selects flag 0, not
				// 33.
				int help = 33;
				int.TryParse(tempString, out help);//Ist BenutzerWert

				if (guiToken.Fahnen.Length > help)
					if (guiToken.Fahnen[help] != null)
					{
						FahnenTemp = guiToken.Fahnen[help];
						GUI.DrawTexture(temp, FahnenTemp);
					}
				break;
			// Example for a 100×40 cell: xMin moves 30 right, the height shrinks by 9 to 31, and
			// the width becomes half of that, 15.5. int.Parse throws on non-numeric text.
			case Tabelle.Inhalt.LigaWappen:
				if (tempString == "-1" || tempString == null)
				{
					break;
				}
				else
				{
					tGroesse.xMin += ((tGroesse.width / 2) - (tGroesse.height / 2));
					tGroesse.xMax = tGroesse.xMin + tGroesse.height;
					tGroesse.yMin += 3;
					tGroesse.yMax -= 6;
					tGroesse.xMax = tGroesse.xMin + (tGroesse.height / 2);
					GUI.DrawTexture(tGroesse, (Texture2D)wappen_Token.liga[int.Parse(tempString)]);
				}
				break;
			// Same placement as flags; the crest comes from the parsed club number, and a null
			// texture is not drawn.
			case Tabelle.Inhalt.VereinsWappen:
				if (tempString == "-1" || tempString == null)
				{
					break;
				}
				else
				{
					int Fahnenheight2 = (int)tGroesse.height;
					int FahnenabY2 = (int)(Fahnenheight2 * 0.25f);
					Fahnenheight2 = (int)(Fahnenheight2 * 0.5f);
					int breiteScreen2 = (int)tGroesse.width;
					int yHelp2 = breiteScreen2 - Fahnenheight2;
					int xHelp2 = (breiteScreen2 - yHelp2) / 2;
					tGroesse.y += FahnenabY2;
					tGroesse.yMax = tGroesse.y + Fahnenheight2;

					tGroesse.x += xHelp2;
					tGroesse.xMax = tGroesse.x + Fahnenheight2;

					Rect temp2 = tGroesse;
					Texture2D TeamTempTexture = Wappen_Token.GetVereinswappen((int.Parse(tempString)));
					if (TeamTempTexture != null)
						GUI.DrawTexture(temp2, (Texture2D)TeamTempTexture);
				}
				break;

			// The texture rectangle starts at the middle minus half the height, keeps the full
			// cell height and reaches the cell's right edge.
			case Tabelle.Inhalt.Tendenz:
				if (tempString == "-1" || tempString == null)
				{
					break;
				}
				else
				{
					tGroesse.xMin += ((tGroesse.width / 2) - (tGroesse.height / 2));
					int TendenzNr = int.Parse(tempString);

					Texture2D TendenzBild = guiToken.m_Tendenz[TendenzNr];
					if (TendenzBild != null)
						GUI.DrawTexture(tGroesse, (Texture2D)TendenzBild);
				}

				break;
		}
	}

	//könnte wie bisher auch direkt von aussen über eine For Schleife für die einzelnen Felder arbeiten mit Output, be Grenzzwerten ist aber so besser
	public void PaintSpaltenArt(int Fall, ref Rect tGroesse, int FarbcodeZeile)
	{
		switch (m_SpaltenArt[Fall])
		{
			case 0:
				GUI.skin.label.alignment = TextAnchor.MiddleLeft;
				break;
			case 1:
				Rect vorschau = tGroesse;
				vorschau.yMin += 3;
				vorschau.yMax -= 3;
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				break;
			case 2:
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				break;
			case 3:
				GUI.skin.label.alignment = TextAnchor.MiddleCenter;
				break;
			case 4:
				tGroesse.xMin += 26;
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
			case 8:
				GUI.skin.label.alignment = TextAnchor.MiddleRight;
				break;
		}
	}

	/// <summary>
	/// Returns -1 when pad control is off. Otherwise it moves the selection one step with
	/// wraparound, for example up from 0 to 4 with 5 rows, or down from 4 to 0. Steps within
	/// KlickIntervall seconds of the last accepted one are ignored, but the current value is still
	/// returned.
	/// </summary>
	public int Padlhochrunter(bool hoch)
	{

		if (m_PadSteuerungan == true)
		{

			if (hoch == true)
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
			else
			{
				if (Time.realtimeSinceStartup > m_Klicktime)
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
			}

			return m_Auswahl;
		}

		return -1;
	}
}
