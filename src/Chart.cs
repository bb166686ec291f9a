/*
 * Plots a series of values as a line chart inside m_Pos, with black left and bottom axes and three
 * captions: one for the top of the Y axis, one for its bottom, and one for the X axis. KalkPunkte
 * must be called with the series and its minimum and maximum to turn values into screen points.
 * Paint then lays out the captions from the current m_Pos, draws the axes and captions, and joins
 * consecutive points with lines. Paint always returns false.
 */
using System.Collections.Generic;
using Enums;
using UnityEngine;

public class Chart
{
	public Rect m_Pos;

	public string YMinBezeichung;

	public string YMaxBezeichung;

	public string XBezeichung;

	protected GUI_Token guiToken;

	public List<Vector2> m_Punkte = new List<Vector2>();

	private Label TopYText;

	private Label BottomYText;

	private Label BottomXText;

	public Chart()
	{
		guiToken = GUI_Token.instance;
		TopYText = new Label();
		BottomYText = new Label();
		BottomXText = new Label();
		YMinBezeichung = "";
		YMaxBezeichung = "";
		XBezeichung = "";
	}

	public void KalkPunkte(float[] m_KursVerlauf, float AktienMin, float AktienMax)
	{
		m_Punkte.Clear();
		// Points are inset 2 pixels from the lower-left corner. Screen y grows downward, so higher
		// values get smaller y.
		Vector2 ursprung = new Vector2(m_Pos.xMin + 2f, m_Pos.yMax - 2f);
		float height = m_Pos.height;
		float spanne = AktienMax - AktienMin;
		// With a height of 200 and a range from 50 to 150, each unit is 2 pixels, so a value of
		// 100 sits 100 pixels above the origin. A zero range yields non-finite coordinates.
		float pixelProEinheit = height / spanne;
		float width = m_Pos.width;
		float punktAnzahl = m_KursVerlauf.Length;
		// The step is the width divided by the count, so the last point lands one step short of
		// the right edge. An empty series adds no points.
		float schrittweite = width / punktAnzahl;
		Vector2 punkt = default(Vector2);
		for (int i = 0; i < m_KursVerlauf.Length; i++)
		{
			punkt.y = ursprung.y - (m_KursVerlauf[i] - AktienMin) * pixelProEinheit;
			punkt.x = ursprung.x + (float)i * schrittweite;
			m_Punkte.Add(punkt);
		}
	}

	public bool Paint()
	{
		Configuration();
		PaintRaster();
		PaintChart();
		return false;
	}

	private void PaintChart()
	{
		Color color = new Color(0.07f, 0.32f, 0.57f, 1f);
		// Each point is joined to the next, so fewer than two points draw no curve.
		for (int i = 0; i < m_Punkte.Count - 1; i++)
		{
			PaintLinine(m_Punkte[i].x, m_Punkte[i].y, m_Punkte[i + 1].x, m_Punkte[i + 1].y, color);
		}
	}

	private void PaintRaster()
	{
		Color color = Color.black;
		PaintLinine(m_Pos.xMin, m_Pos.yMax, m_Pos.xMax, m_Pos.yMax, color, 3);
		PaintLinine(m_Pos.xMin, m_Pos.yMin, m_Pos.xMin, m_Pos.yMax, color, 3);
		TopYText.Paint();
		BottomYText.Paint();
		BottomXText.Paint();
	}

	private void PaintLinine(float xStart, float yStart, float xEnd, float yEnd, Color color, int dicke = 2)
	{
		Vector2 start = default(Vector2);
		start.x = xStart;
		start.y = yStart;
		Vector2 end = default(Vector2);
		end.x = xEnd;
		end.y = yEnd;
		LineDraw.DrawLine(start, end, color, dicke);
	}

	private void Configuration()
	{
		// Captions are 200 by 30 boxes. The top Y caption sits just above the chart, and both
		// bottom captions sit just below it, one at the left end and one at the right.
		TopYText.m_Pos = new Rect(m_Pos.xMin, m_Pos.yMin - 30f, 200f, 30f);
		TopYText.m_Alligment = TextAnchor.LowerLeft;
		TopYText.m_Text = YMaxBezeichung;
		TopYText.m_Fontgr = 16;
		TopYText.m_Farbe = Enums.Farbe.schwarz;
		BottomYText.m_Pos = new Rect(m_Pos.xMin, m_Pos.yMax, 200f, 30f);
		BottomYText.m_Alligment = TextAnchor.UpperLeft;
		BottomYText.m_Text = YMinBezeichung;
		BottomYText.m_Fontgr = 16;
		BottomYText.m_Farbe = Enums.Farbe.schwarz;
		BottomXText.m_Pos = new Rect(m_Pos.xMax - 200f, m_Pos.yMax, 200f, 30f);
		BottomXText.m_Alligment = TextAnchor.UpperRight;
		BottomXText.m_Text = XBezeichung;
		BottomXText.m_Fontgr = 16;
		BottomXText.m_Farbe = Enums.Farbe.schwarz;
	}
}
