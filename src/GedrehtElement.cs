/*
 * Draws one text label or texture rotated by m_Winkel degrees around the top-left of m_Pos, then
 * rotates the GUI matrix back. Paint lets Configuration write the shared GUI.skin label style,
 * then overwrites its text colours from m_HoverFarbe or m_Farbe depending on HF.MausRect for
 * m_PosGedreht. It draws, reports a left-button release as a click and may run PaintTooltip inside
 * the rotation. The Rahmen frame is painted afterwards, unrotated, at m_PosGedreht.
 */
using UnityEngine;

public class GedrehtElement
{
	public int m_Typ;

	public Rect m_Pos;

	public Rect m_PosGedreht;

	public int m_Winkel;

	public string m_Text;

	public TextAnchor m_Alligment;

	public int m_Fontgr;

	public Enums.Farbe m_Farbe;

	public Enums.Farbe m_HoverFarbe;

	public Texture2D Bild;

	public Texture2D Bild_h;

	private Rahmen rahmen;

	public bool m_Tooltip_an;

	public string m_Tooltip_Text;

	private Tooltip m_tooltip;

	public int m_Tooltip_Typ;

	private bool TT_aktiv;

	private float TT_Start;

	public float TT_Verzoegerung = 1f;

	private GUI_Token guiToken;

	public float m_KlickIntervall;

	private float m_Klicktime;

	public bool visible = true;

	public int m_Ebene;

	public bool mitRahmen;

	public GedrehtElement()
	{
		m_Winkel = 90;
		m_KlickIntervall = 0.1f;
		m_Pos = new Rect(100f, 100f, 240f, 50f);
		m_PosGedreht = new Rect(100f, 100f, 240f, 50f);
		m_Text = "";
		m_Alligment = TextAnchor.MiddleCenter;
		m_Fontgr = 25;
		m_Farbe = Enums.Farbe.schwarz;
		m_HoverFarbe = Enums.Farbe.weiss;
		m_Tooltip_an = false;
		m_tooltip = new Tooltip();
		guiToken = GUI_Token.instance;
		m_Ebene = 0;
		rahmen = new Rahmen();
		rahmen.m_Typ = 0;
	}

	public bool Paint()
	{
		if (!visible)
		{
			return false;
		}
		Configuration();
		Vector2 pivotPoint = Vector2.zero;
		int angle = m_Winkel;
		// The pivot is the top-left of m_Pos scaled from a 1920x1080 layout to the screen, e.g.
		// xMin 100 on a 1280-wide screen gives 66.67.
		pivotPoint.x = m_Pos.xMin * Screen.width / 1920f;
		pivotPoint.y = m_Pos.yMin * Screen.height / 1080f;
		// RotateAroundPivot changes GUI.matrix, so every draw until the -angle call is rotated;
		// without that undo all later GUI of the pass would be rotated too.
		GUIUtility.RotateAroundPivot(angle, pivotPoint);
		bool result = false;
		Color color = new Color(1f, 1f, 1f, 1f);
		bool mausDrueber = false;
		rahmen.m_Pos = m_PosGedreht;
		if (HF.MausRect(new Rect(m_PosGedreht.xMin, m_PosGedreht.yMin, m_PosGedreht.width, m_PosGedreht.height)))
		{
			switch (m_HoverFarbe)
			{
			case Enums.Farbe.weiss:
				color.r = 1f;
				color.g = 1f;
				color.b = 1f;
				color.a = 1f;
				break;
			case Enums.Farbe.schwarz:
				color.r = 0f;
				color.g = 0f;
				color.b = 0f;
				color.a = 1f;
				break;
			case Enums.Farbe.blau:
				color.r = HF.RGBzuFarbe(18f);
				color.g = HF.RGBzuFarbe(146f);
				color.b = HF.RGBzuFarbe(159f);
				break;
			case Enums.Farbe.rot:
				color.r = HF.RGBzuFarbe(245f);
				color.g = HF.RGBzuFarbe(39f);
				color.b = HF.RGBzuFarbe(39f);
				break;
			case Enums.Farbe.hellgrau:
				color.r = HF.RGBzuFarbe(200f);
				color.g = HF.RGBzuFarbe(200f);
				color.b = HF.RGBzuFarbe(200f);
				break;
			case Enums.Farbe.dunkelgrau:
				color.r = HF.RGBzuFarbe(100f);
				color.g = HF.RGBzuFarbe(100f);
				color.b = HF.RGBzuFarbe(100f);
				break;
			}
			color.a = 1f;
			mausDrueber = true;
		}
		else
		{
			switch (m_Farbe)
			{
			case Enums.Farbe.weiss:
				color.r = 1f;
				color.g = 1f;
				color.b = 1f;
				color.a = 1f;
				break;
			case Enums.Farbe.schwarz:
				color.r = 0f;
				color.g = 0f;
				color.b = 0f;
				color.a = 1f;
				break;
			case Enums.Farbe.rot:
				color.r = HF.RGBzuFarbe(245f);
				color.g = HF.RGBzuFarbe(39f);
				color.b = HF.RGBzuFarbe(39f);
				break;
			case Enums.Farbe.blau:
				color.r = HF.RGBzuFarbe(18f);
				color.g = HF.RGBzuFarbe(146f);
				color.b = HF.RGBzuFarbe(159f);
				break;
			case Enums.Farbe.hellgrau:
				color.r = HF.RGBzuFarbe(200f);
				color.g = HF.RGBzuFarbe(200f);
				color.b = HF.RGBzuFarbe(200f);
				break;
			case Enums.Farbe.dunkelgrau:
				color.r = HF.RGBzuFarbe(100f);
				color.g = HF.RGBzuFarbe(100f);
				color.b = HF.RGBzuFarbe(100f);
				break;
			}
		}
		GUI.skin.label.normal.textColor = color;
		GUI.skin.label.hover.textColor = color;
		if (Main_Grafik.BlockMainScreenInput && m_Ebene == 0)
		{
			GUI.skin.label.hover.textColor = GUI.skin.label.normal.textColor;
		}
		// Typ 0 shows m_Text; any other Typ shows Bild, and nothing is drawn when Bild is null.
		if (m_Typ == 0)
		{
			GUI.Label(m_Pos, m_Text);
		}
		else if (Bild != null)
		{
			GUI.DrawTexture(m_Pos, Bild);
		}
		// A click counts only on the frame the left button is released over the element and after
		// m_Klicktime; with the default 0.1 s interval, a click at 5.0 s blocks another until
		// after 5.1 s.
		if (Input.GetMouseButtonUp(0) & mausDrueber && Time.realtimeSinceStartup > m_Klicktime)
		{
			m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
			result = true;
		}
		if (m_Tooltip_an)
		{
			PaintTooltip();
		}
		GUIUtility.RotateAroundPivot(-angle, pivotPoint);
		if (mitRahmen)
		{
			rahmen.Paint();
		}
		return result;
	}

	public void PaintTooltip()
	{
		if (!m_Tooltip_an)
		{
			return;
		}
		m_tooltip.m_Pos = m_Pos;
		m_tooltip.m_Typ = m_Tooltip_Typ;
		// Places the tooltip below the element with a gap of a fifth of its height and the same
		// height: m_Pos y 100, height 50 gives 160 to 210. When called from Paint it is rotated
		// along with the element.
		m_tooltip.m_Pos.yMin += m_Pos.height + m_Pos.height / 5f;
		m_tooltip.m_Pos.yMax = m_tooltip.m_Pos.yMin + m_Pos.height;
		m_tooltip.m_Text = m_Tooltip_Text;
		if (HF.MausRect(m_Pos))
		{
			// TT_Start is fixed when the pointer first enters, so the tooltip appears
			// TT_Verzoegerung seconds later; leaving resets TT_aktiv and restarts the wait on the
			// next entry.
			if (!TT_aktiv)
			{
				TT_aktiv = true;
				TT_Start = Time.time + TT_Verzoegerung;
			}
			if (Time.time > TT_Start)
			{
				m_tooltip.Paint();
			}
		}
		else
		{
			TT_aktiv = false;
		}
	}

	/// <summary>
	/// Sets normal and active label colours from m_Farbe (only weiss, schwarz and blau change them;
	/// others stay white), a fixed blue hover tone, font size, alignment and empty backgrounds in
	/// the shared skin; Paint then replaces the normal and hover colours.
	/// </summary>
	private void Configuration()
	{
		Color white = new Color(1f, 1f, 1f, 1f);
		switch (m_Farbe)
		{
		case Enums.Farbe.weiss:
			white.r = 1f;
			white.g = 1f;
			white.b = 1f;
			white.a = 1f;
			break;
		case Enums.Farbe.schwarz:
			white.r = 0f;
			white.g = 0f;
			white.b = 0f;
			white.a = 1f;
			break;
		case Enums.Farbe.blau:
			white.r = HF.RGBzuFarbe(18f);
			white.g = HF.RGBzuFarbe(146f);
			white.b = HF.RGBzuFarbe(159f);
			break;
		}
		GUI.skin.label.normal.textColor = white;
		GUI.skin.label.active.textColor = white;
		white.r = HF.RGBzuFarbe(18f);
		white.g = HF.RGBzuFarbe(146f);
		white.b = HF.RGBzuFarbe(159f);
		GUI.skin.label.hover.textColor = white;
		GUI.skin.label.fontSize = m_Fontgr;
		GUI.skin.label.alignment = m_Alligment;
		GUI.skin.label.normal.background = null;
		GUI.skin.label.active.background = null;
		GUI.skin.label.hover.background = null;
	}
}
