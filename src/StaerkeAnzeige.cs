/*
 * Draws a value bar chosen from 21 textures together with a number label beside it. Aufruf must
 * run before Paint, because it creates the label and computes the texture index.
 */
using UnityEngine;

public class StaerkeAnzeige
{
	public Rect m_Pos;

	public bool m_links;

	public int m_Wert;

	public int m_Min;

	public int m_Max;

	private int AnzeigeWert;

	private Label WertAnzeige;

	public Rect LabelR;

	public void Aufruf()
	{
		if (WertAnzeige == null)
		{
			WertAnzeige = new Label();
		}
		WertAnzeige.m_Farbe = Enums.Farbe.weiss;
		WertAnzeige.m_Fontgr = 16;
		WertAnzeige.m_Alligment = TextAnchor.MiddleCenter;
		WertAnzeige.m_Pos = m_Pos;
		if (m_links)
		{
			WertAnzeige.m_Pos = m_Pos;
			// When m_links is set, the 50 px number sits right of the bar; otherwise it sits to
			// its left.
			WertAnzeige.m_Pos.xMin = m_Pos.xMax;
			WertAnzeige.m_Pos.xMax = WertAnzeige.m_Pos.xMin + 50f;
		}
		else
		{
			WertAnzeige.m_Pos = m_Pos;
			WertAnzeige.m_Pos.xMax = m_Pos.xMin;
			WertAnzeige.m_Pos.xMin = WertAnzeige.m_Pos.xMax - 50f;
		}
		WertAnzeige.m_Text = m_Wert.ToString();
		int spanne = m_Max - m_Min;
		if (spanne == 0)
		{
			spanne = 1;
		}
		// Integer scaling into 0 to 20 against the span; for min 0, max 100 and value 37 this
		// gives 740/100 = 7. The value itself is not offset by m_Min.
		AnzeigeWert = 20 * m_Wert / spanne;
		// Small positive values that round down to 0 still show one step; value 3 of 100 gives 1.
		if (m_Wert > 0 && AnzeigeWert == 0)
		{
			AnzeigeWert = 1;
		}
		if (AnzeigeWert > 20)
		{
			AnzeigeWert = 20;
		}
	}

	public void Paint()
	{
		if (m_links)
		{
			GUI.DrawTexture(m_Pos, GUI_Token_Elemente.instance.WerteLinks[AnzeigeWert]);
		}
		else
		{
			GUI.DrawTexture(m_Pos, GUI_Token_Elemente.instance.WerteRechts[AnzeigeWert]);
		}
		WertAnzeige.Paint();
	}
}
