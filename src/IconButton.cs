/*
 * Draws an icon button whose texture comes from guiToken.Icon by m_Typ, or from Icon_hover while
 * the pointer test passes or m_selektiert is set. m_gestrecht picks HF.MausRect or HF.MausRectohne
 * as that test. Paint reports a left-button release over the icon, or a held GUI.RepeatButton when
 * m_Repeat is set; RightPaint reports right-button clicks. Both throttle by m_KlickIntervall and
 * call Configuration, which rewrites the shared GUI.skin button and label styles for every control
 * drawn after it.
 */
using UnityEngine;

public class IconButton
{
	public Rect m_Pos;

	public int m_Fontgr = 20;

	public bool m_selektiert;

	public int m_Typ;

	public bool m_gestrecht = true;

	public bool m_exakt = true;

	public string m_Text;

	public int m_Text_Farbe;

	public bool m_Tooltip_an;

	public string m_Tooltip_Text;

	public Tooltip m_tooltip;

	public int m_Tooltip_Typ;

	private bool TT_aktiv;

	private float TT_Start;

	public float TT_Verzoegerung = 1f;

	public bool m_Repeat;

	public float m_KlickIntervall;

	/// <summary>
	/// realtimeSinceStartup before which further clicks are ignored; each accepted click moves it
	/// m_KlickIntervall ahead.
	/// </summary>
	private float m_Klicktime;

	private GUI_Token guiToken;

	public TextAnchor m_TextAlligment;

	public IconButton()
	{
		m_Repeat = false;
		m_KlickIntervall = 0.1f;
		m_Text_Farbe = 0;
		m_gestrecht = true;
		m_exakt = true;
		m_Fontgr = 20;
		m_tooltip = new Tooltip();
		guiToken = GUI_Token.instance;
	}

	public bool RightPaint()
	{
		Event current = Event.current;
		Configuration();
		bool mausDrueber = false;
		if (m_gestrecht)
		{
			if (HF.MausRect(m_Pos))
			{
				mausDrueber = true;
			}
		}
		else if (HF.MausRectohne(m_Pos))
		{
			mausDrueber = true;
		}
		Texture texture;
		if (mausDrueber || m_selektiert)
		{
			texture = guiToken.Icon_hover[m_Typ];
		}
		else
		{
			texture = guiToken.Icon[m_Typ];
		}
		// With m_exakt off, the icon is stretched over m_Pos and the button gets no content, so
		// the button only takes input; with it on, the button draws the texture itself.
		if (!m_exakt)
		{
			GUI.DrawTexture(m_Pos, texture);
			texture = null;
		}
		if (m_Repeat)
		{
			// Accepts the click only when Event.current.button is 1. Returning here skips the text
			// for this call, and RightPaint never shows a tooltip.
			if (GUI.RepeatButton(m_Pos, texture) && Time.realtimeSinceStartup > m_Klicktime && current.button == 1)
			{
				m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
				return true;
			}
		}
		else if (GUI.Button(m_Pos, texture) && current.button == 1 && Time.realtimeSinceStartup > m_Klicktime)
		{
			m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
			return true;
		}
		if (m_Text != string.Empty && m_Text != null)
		{
			Rect position = m_Pos;
			position.xMin += 5f;
			position.xMax -= 10f;
			GUI.Label(position, m_Text);
		}
		return false;
	}

	public bool Paint()
	{
		Configuration();
		bool result = false;
		bool mausDrueber = false;
		if (m_gestrecht)
		{
			if (HF.MausRect(m_Pos))
			{
				mausDrueber = true;
			}
		}
		else if (HF.MausRectohne(m_Pos))
		{
			mausDrueber = true;
		}
		Texture texture;
		if (mausDrueber || m_selektiert)
		{
			texture = guiToken.Icon_hover[m_Typ];
		}
		else
		{
			texture = guiToken.Icon[m_Typ];
		}
		GUI.DrawTexture(m_Pos, texture);
		// Repeat mode fires every m_KlickIntervall while held; otherwise a click is a left-button
		// release while mausDrueber is true, not the result of a GUI button.
		if (m_Repeat)
		{
			if (GUI.RepeatButton(m_Pos, texture) && Time.realtimeSinceStartup > m_Klicktime)
			{
				m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
				result = true;
			}
		}
		else if (Input.GetMouseButtonUp(0) & mausDrueber && Time.realtimeSinceStartup > m_Klicktime)
		{
			m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
			result = true;
		}
		if (m_Text != string.Empty && m_Text != null)
		{
			// The text is inset 5 on the left and 10 on the right, and drawn with the label style
			// from Configuration.
			Rect position = m_Pos;
			position.xMin += 5f;
			position.xMax -= 10f;
			GUI.Label(position, m_Text);
		}
		PaintTooltip();
		return result;
	}

	public void PaintTooltip()
	{
		if (m_Tooltip_an)
		{
			// The tooltip is 200 by 40 at the button's top-left corner. TT_Start is fixed on
			// entry, so it appears TT_Verzoegerung seconds later, and the wait restarts after the
			// pointer leaves.
			m_tooltip.m_Pos = m_Pos;
			m_tooltip.m_Pos.xMax = m_tooltip.m_Pos.xMin + 200f;
			m_tooltip.m_Pos.yMax = m_tooltip.m_Pos.yMin + 40f;
			m_tooltip.m_Typ = m_Tooltip_Typ;
			m_tooltip.m_Text = m_Tooltip_Text;
			if (m_gestrecht)
			{
				if (HF.MausRect(m_Pos))
				{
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
			else if (HF.MausRectohne(m_Pos))
			{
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
	}

	private void Configuration()
	{
		Color textColor = default(Color);
		textColor.r = 0.2f;
		textColor.g = 0.2f;
		textColor.b = 0.2f;
		textColor.a = 1f;
		// Clearing the button backgrounds leaves the icon as the only visible surface; button text
		// is dark grey, white on hover and lighter grey while pressed.
		GUI.skin.button.normal.background = null;
		GUI.skin.button.normal.textColor = textColor;
		GUI.skin.button.hover.background = null;
		GUI.skin.button.hover.textColor = Color.white;
		textColor.r = 0.4f;
		textColor.g = 0.4f;
		textColor.b = 0.4f;
		textColor.a = 1f;
		GUI.skin.button.active.background = null;
		GUI.skin.button.active.textColor = textColor;
		GUI.skin.button.fontSize = m_Fontgr;
		// m_Text_Farbe 0 means white label text and 1 black; a selected button uses light green in
		// both; other values leave the label colours as earlier code set them.
		switch (m_Text_Farbe)
		{
		case 0:
			if (m_selektiert)
			{
				textColor.r = 0.5f;
				textColor.g = 1f;
				textColor.b = 0.5f;
				textColor.a = 1f;
				GUI.skin.label.normal.textColor = textColor;
				GUI.skin.label.hover.textColor = textColor;
			}
			else
			{
				GUI.skin.label.normal.textColor = Color.white;
				GUI.skin.label.hover.textColor = Color.white;
			}
			break;
		case 1:
			if (m_selektiert)
			{
				textColor.r = 0.5f;
				textColor.g = 1f;
				textColor.b = 0.5f;
				textColor.a = 1f;
				GUI.skin.label.normal.textColor = textColor;
				GUI.skin.label.hover.textColor = textColor;
			}
			else
			{
				GUI.skin.label.normal.textColor = Color.black;
				GUI.skin.label.hover.textColor = Color.black;
			}
			break;
		}
		GUI.skin.button.fontSize = m_Fontgr;
		GUI.skin.label.alignment = m_TextAlligment;
	}
}
