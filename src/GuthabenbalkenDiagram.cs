/*
 * Shows twelve monthly balances as labelled horizontal bars scaled to the largest absolute amount.
 * setMonatsWert and the m_AktKontostand setter call UpdateBalken, which rewrites the amount labels
 * and recomputes each month's percentage; Paint recomputes them again before drawing. Setting
 * m_Pos lays out the labels through RecalcLabelPositions, so it must be set before Paint. All
 * sizes are fractions of m_Pos.
 */
using System;
using UnityEngine;

public class GuthabenbalkenDiagram
{
	private long[] monatsWerte = new long[12];

	/// <summary>
	/// Bar length per month, 0 to 100 percent of the longest bar, filled by UpdateBalken.
	/// </summary>
	private int[] monatsProzent = new int[12];

	private Label kontoUeberschriftLabel;

	private Label kontostandLabel;

	private int aktKontostand;

	private Rect pos;

	public int m_AktKontostand
	{
		get
		{
			return aktKontostand;
		}
		set
		{
			aktKontostand = value;
			UpdateBalken();
		}
	}

	public Rect m_Pos
	{
		get
		{
			return pos;
		}
		set
		{
			pos = value;
			RecalcLabelPositions();
		}
	}

	private Label[] monatsLabel = new Label[12];

	private Label[] werteLabel = new Label[12];

	public GuthabenbalkenDiagram()
	{
		kontoUeberschriftLabel = new Label();
		kontoUeberschriftLabel.m_Text = Sprache.Text(1936);
		kontoUeberschriftLabel.m_Alligment = TextAnchor.UpperLeft;
		kontoUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
		kontoUeberschriftLabel.m_Fontgr = 16;
		for (int i = 0; i < 12; i++)
		{
			monatsLabel[i] = new Label();
			monatsLabel[i].m_Alligment = TextAnchor.MiddleCenter;
			monatsLabel[i].m_Farbe = Enums.Farbe.weiss;
			monatsLabel[i].m_Fontgr = 16;
			werteLabel[i] = new Label();
			werteLabel[i].m_Alligment = TextAnchor.MiddleCenter;
			werteLabel[i].m_Farbe = Enums.Farbe.weiss;
			werteLabel[i].m_Fontgr = 16;
		}
		monatsLabel[0].m_Text = Sprache.Text(1938);
		monatsLabel[1].m_Text = Sprache.Text(1939);
		monatsLabel[2].m_Text = Sprache.Text(1940);
		monatsLabel[3].m_Text = Sprache.Text(1941);
		monatsLabel[4].m_Text = Sprache.Text(1942);
		monatsLabel[5].m_Text = Sprache.Text(1943);
		monatsLabel[6].m_Text = Sprache.Text(1944);
		monatsLabel[7].m_Text = Sprache.Text(1945);
		monatsLabel[8].m_Text = Sprache.Text(1946);
		monatsLabel[9].m_Text = Sprache.Text(1947);
		monatsLabel[10].m_Text = Sprache.Text(1948);
		monatsLabel[11].m_Text = Sprache.Text(1937);
	}

	public void setMonatsWert(int welcher, long wert)
	{
		// welcher must be 0 to 11, otherwise the array access throws.
		monatsWerte[welcher] = wert;
		werteLabel[welcher].m_Text = HF.FormatGTZ(wert) + " €";
		UpdateBalken();
	}

	private void RecalcLabelPositions()
	{
		Rect labelPos = m_Pos;
		// Rows are 4.833% of the height, starting 12.6% down; with height 600 a row is 28 high and
		// the first row starts 75 below the top.
		int zeilenHoehe = (int)(m_Pos.height * 0.04833f);
		labelPos.y = m_Pos.y + (int)(m_Pos.height * 0.126f);
		labelPos.yMax = labelPos.y + zeilenHoehe;
		int monatsX = (int)(m_Pos.x + m_Pos.height * 0.04f);
		int monatsXMax = (int)(m_Pos.x + m_Pos.height * 0.09f);
		int werteX = (int)(m_Pos.x + m_Pos.width * 0.65f);
		int werteXMax = (int)(m_Pos.xMax - m_Pos.width * 0.03f);
		kontoUeberschriftLabel.m_Pos = m_Pos;
		kontoUeberschriftLabel.m_Pos.y = m_Pos.y + (int)(zeilenHoehe * 1.8);
		kontoUeberschriftLabel.m_Pos.yMax = kontoUeberschriftLabel.m_Pos.y + zeilenHoehe;
		kontoUeberschriftLabel.m_Pos.x = monatsX;
		kontoUeberschriftLabel.m_Pos.xMax = (int)(m_Pos.x + m_Pos.width * 0.39f);
		for (int i = 0; i < 12; i++)
		{
			labelPos.x = monatsX;
			labelPos.xMax = monatsXMax;
			monatsLabel[i].m_Pos = labelPos;
			labelPos.x = werteX;
			labelPos.xMax = werteXMax;
			werteLabel[i].m_Pos = labelPos;
			labelPos.y = labelPos.yMax;
			labelPos.yMax = labelPos.y + zeilenHoehe;
		}
	}

	private void UpdateBalken()
	{
		long maxBetrag = monatsWerte[0];
		long betrag = monatsWerte[0];
		for (int i = 0; i < 12; i++)
		{
			betrag = monatsWerte[i];
			werteLabel[i].m_Text = HF.FormatGTZ(betrag) + " €";
			// Only magnitudes count, so a negative month can set the scale. Values 500, -2000 and
			// 1000 give a maximum of 2000 and percentages 25, 100 and 50. Integer division
			// truncates, and an all-zero year gives 0 everywhere instead of dividing by zero.
			betrag = Math.Abs(betrag);
			if (betrag > maxBetrag)
			{
				maxBetrag = betrag;
			}
		}
		for (int j = 0; j < 12; j++)
		{
			monatsProzent[j] = (maxBetrag != 0) ? (int)(Math.Abs(monatsWerte[j]) * 100 / maxBetrag) : 0;
		}
	}

	public void Paint()
	{
		UpdateBalken();
		GUI.DrawTexture(m_Pos, GUI_Token.instance.PCBoxen[10]);
		kontoUeberschriftLabel.Paint();
		Rect position = m_Pos;
		// Bar height 3.1% plus gap 1.72% of the height steps about as far as a label row: with
		// height 600 that is 18 + 10 = 28.
		int balkenHoehe = (int)(m_Pos.height * 0.031f);
		int abstand = (int)(m_Pos.height * 0.0172f);
		position.y = m_Pos.y + (int)(m_Pos.height * 0.135f);
		position.yMax = position.y + balkenHoehe;
		int maxBreite = (int)(m_Pos.width * 0.52f);
		for (int i = 0; i < 12; i++)
		{
			position.x = m_Pos.x + (int)(m_Pos.width * 0.13f);
			// The length is the month's percentage of 52% of the width; at width 800 a 50% month
			// is 208 wide. Positive months use one texture, negative another, and zero draws no
			// bar.
			position.xMax = position.x + maxBreite * monatsProzent[i] / 100;
			if (monatsWerte[i] > 0)
			{
				GUI.DrawTexture(position, GUI_Token.instance.prozentFarbbalken[3]);
			}
			else if (monatsWerte[i] < 0)
			{
				GUI.DrawTexture(position, GUI_Token.instance.prozentFarbbalken[4]);
			}
			position.y = position.yMax + abstand;
			position.yMax = position.y + balkenHoehe;
			monatsLabel[i].Paint();
			werteLabel[i].Paint();
		}
	}
}
