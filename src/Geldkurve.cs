/*
 * Draws a horizontal value bar: a background texture, a filled part proportional to m_Wert /
 * m_MaxWert, a marker at the fill end, the minimum at the left, the maximum at the right and the
 * current value under the marker. KlickEvent turns a left press or drag inside m_Pos into a new
 * m_Wert, which Paint returns. Because drawing happens before KlickEvent, the bar shows the new
 * value on the next Paint.
 */
using UnityEngine;

public class Geldkurve
{
	public Rect m_Pos;

	public int m_Fontgr = 24;

	public Label[] Text = new Label[3];

	private GUI_Token gui_Token;

	public int m_Typ;

	public int m_Wert;

	public float m_MaxWert;

	public float m_MinWert;

	public BetragSchirm.Art Art;

	public BetragSchirm.RoundArt Runden;

	public float Prozwert;

	public Geldkurve()
	{
		m_Typ = 0;
		Art = BetragSchirm.Art.Geld;
		gui_Token = GUI_Token.instance;
		for (int i = 0; i < Text.Length; i++)
		{
			Text[i] = new Label();
			Text[i].m_Farbe = Enums.Farbe.weiss;
		}
		Text[2].m_Alligment = TextAnchor.MiddleLeft;
		Text[0].m_Alligment = TextAnchor.UpperRight;
		Text[1].m_Alligment = TextAnchor.UpperCenter;
		Prozwert = 0f;
	}

	public int Paint()
	{
		Prozwert = (float)m_Wert / m_MaxWert;
		Configuration();
		GUI.DrawTexture(m_Pos, gui_Token.m_Geldkurve_S);
		Rect position = m_Pos;
		position.xMax = m_Pos.xMin + m_Pos.width * Prozwert;
		// m_Wert 2500 of 10000 gives 0.25; on a 400-wide bar the fill is 100 wide and the texture
		// coordinates take the left quarter of m_Geldkurve instead of squeezing the whole texture.
		GUI.DrawTextureWithTexCoords(position, gui_Token.m_Geldkurve, new Rect(0f, 0f, Prozwert, 1f));
		Rect markerPos = position;
		// The 16-wide marker is centred on the fill end; Text[1] below it is 300 wide and centred
		// on the same point.
		markerPos.xMin = position.xMax - 8f;
		markerPos.xMax = markerPos.xMin + 16f;
		markerPos.yMax = m_Pos.yMin + m_Pos.height / 1.6f;
		GUI.DrawTexture(markerPos, gui_Token.m_Mitte);
		Text[2].m_Pos.xMin = m_Pos.xMax + 5f;
		Text[2].m_Pos.xMax = Text[2].m_Pos.xMin + 500f;
		Text[2].m_Pos.yMax = m_Pos.yMin;
		Text[2].m_Pos.yMin = Text[2].m_Pos.yMax - 30f;
		Text[2].m_Text = ArtZeichen(m_MaxWert.ToString());
		Text[2].Paint();
		Text[0].m_Pos.xMax = m_Pos.xMin - 5f;
		Text[0].m_Pos.xMin = Text[0].m_Pos.xMax - 400f;
		Text[0].m_Pos.yMax = m_Pos.yMin + m_Pos.height / 2.3f;
		Text[0].m_Pos.yMin = Text[0].m_Pos.yMax - 30f;
		Text[0].m_Text = ArtZeichen(m_MinWert.ToString());
		Text[0].Paint();
		Text[1].m_Pos.xMin = markerPos.xMin - 150f + 8f;
		Text[1].m_Pos.xMax = Text[1].m_Pos.xMin + 300f;
		Text[1].m_Pos.yMin = markerPos.yMax;
		Text[1].m_Pos.yMax = Text[1].m_Pos.yMin + 30f;
		Text[1].m_Text = ArtZeichen(m_Wert.ToString());
		Text[1].Paint();
		KlickEvent();
		return m_Wert;
	}

	private void KlickEvent()
	{
		bool mausDrin = false;
		if (HF.MausRect(m_Pos))
		{
			mausDrin = true;
		}
		if (mausDrin && (Event.current.type == EventType.MouseDown || Event.current.type == EventType.MouseDrag) && Event.current.button == 0)
		{
			float x = Input.mousePosition.x;
			float breite = m_Pos.xMax - m_Pos.xMin;
			float mausAbstand = x - m_Pos.xMin;
			// The value runs from 0 to m_MaxWert along the bar, and the outer 1% at each end snaps
			// to 0 or 1. Example: m_MaxWert 10000 and the pointer at 43.7% give 4370, which
			// Hunderter rounding makes 4400.
			Prozwert = mausAbstand / breite;
			if (Prozwert < 0.01f)
			{
				Prozwert = 0f;
			}
			if (Prozwert > 0.99f)
			{
				Prozwert = 1f;
			}
			float wert = m_MaxWert * Prozwert;
			switch (Runden)
			{
			case BetragSchirm.RoundArt.Hunderter:
				wert = Mathf.Round(wert / 100f) * 100f;
				break;
			case BetragSchirm.RoundArt.Zehner:
				wert = Mathf.Round(wert / 10f) * 10f;
				break;
			case BetragSchirm.RoundArt.Tausender:
				wert = Mathf.Round(wert / 1000f) * 1000f;
				break;
			case BetragSchirm.RoundArt.Zehntausender:
				wert = Mathf.Round(wert / 10000f) * 10000f;
				break;
			case BetragSchirm.RoundArt.Hundertausender:
				wert = Mathf.Round(wert / 100000f) * 100000f;
				break;
			}
			m_Wert = (int)Mathf.Round(wert);
		}
	}

	private string ArtZeichen(string ein)
	{
		// Geld adds the FormatGTZ result and " €"; Person, Monate and Stueck pass the text
		// through; any other Art yields an empty string.
		string empty = string.Empty;
		switch (Art)
		{
		case BetragSchirm.Art.Person:
			empty = ein;
			break;
		case BetragSchirm.Art.Geld:
			empty = HF.FormatGTZ(ein);
			empty += " €";
			break;
		case BetragSchirm.Art.Monate:
			empty = ein;
			break;
		case BetragSchirm.Art.Stueck:
			empty = ein;
			break;
		}
		return empty;
	}

	private void Configuration()
	{
	}
}
