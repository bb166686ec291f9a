/*
 * An image button drawn from the icon sets, gold when hovered or selected and silver otherwise,
 * with an optional caption, click repeat and a delayed tooltip. Paint and RightPaint both call
 * Configuration first, which rewrites the shared GUI.skin button and label styles, so those
 * settings carry over to later IMGUI drawing. m_gestrecht chooses between HF.MausRect and
 * HF.MausRectohne for the hover test. RightPaint differs in counting only right-button clicks and
 * drawing no tooltip.
 */
using UnityEngine;

public class PicButton
{
	public PicButton()
	{
		this.m_Typ = 0;
		this.m_Repeat = false;
		this.m_KlickIntervall = 2f;
		this.m_Text_Farbe = 0;
		this.m_gestrecht = true;
		this.m_exakt = true;
		this.m_Fontgr = 25;
		this.m_tooltip = new Tooltip();
		this.guiToken = GUI_Token.instance;
	}

	public bool RightPaint()
	{
		Event current = Event.current;
		this.Configuration();
		bool mausDrauf = false;
		if (this.m_gestrecht)
		{
			if (HF.MausRect(this.m_Pos))
			{
				mausDrauf = true;
			}
		}
		else if (HF.MausRectohne(this.m_Pos))
		{
			mausDrauf = true;
		}
		Texture image;
		if (mausDrauf || this.m_selektiert)
		{
			image = this.guiToken.IconPic_gold[this.m_Typ];
		}
		else
		{
			image = this.guiToken.IconPic_silver[this.m_Typ];
		}
		// When m_exakt is off, the icon is stretched over m_Pos by DrawTexture. The button then
		// gets no image and works only as a click area.
		if (!this.m_exakt)
		{
			GUI.DrawTexture(this.m_Pos, image);
			image = null;
		}
		if (this.m_Repeat)
		{
			// m_Klicktime is the earliest time the next repeat may fire. Holding for 5 seconds
			// with the 2-second default fires about three times.
			if (GUI.RepeatButton(this.m_Pos, image) && Time.realtimeSinceStartup > this.m_Klicktime && current.button == 1)
			{
				this.m_Klicktime = Time.realtimeSinceStartup + this.m_KlickIntervall;
				return true;
			}
		}
		else if (GUI.Button(this.m_Pos, image) && current.button == 1)
		{
			// Returning here skips the caption for the frame of the click.
			return true;
		}
		if (this.m_Text != "" && this.m_Text != null)
		{
			Rect position = this.m_Pos;
			// The caption is inset 5 from the left edge and 10 from the right.
			position.xMin += 5f;
			position.xMax -= 10f;
			GUI.Label(position, this.m_Text);
		}
		return false;
	}

	public bool Paint()
	{
		this.Configuration();
		bool result = false;
		bool mausDrauf = false;
		if (this.m_gestrecht)
		{
			if (HF.MausRect(this.m_Pos))
			{
				mausDrauf = true;
			}
		}
		else if (HF.MausRectohne(this.m_Pos))
		{
			mausDrauf = true;
		}
		Texture image;
		if (mausDrauf || this.m_selektiert)
		{
			image = this.guiToken.IconPic_gold[this.m_Typ];
		}
		else
		{
			image = this.guiToken.IconPic_silver[this.m_Typ];
		}
		if (!this.m_exakt)
		{
			GUI.DrawTexture(this.m_Pos, image);
			image = null;
		}
		if (this.m_Repeat)
		{
			if (GUI.RepeatButton(this.m_Pos, image) && Time.realtimeSinceStartup > this.m_Klicktime)
			{
				this.m_Klicktime = Time.realtimeSinceStartup + this.m_KlickIntervall;
				result = true;
			}
		}
		else if (GUI.Button(this.m_Pos, image))
		{
			result = true;
		}
		if (this.m_Text != "" && this.m_Text != null)
		{
			Rect position = this.m_Pos;
			position.xMin += 5f;
			position.xMax -= 10f;
			GUI.Label(position, this.m_Text);
		}
		this.PaintTooltip();
		return result;
	}

	public void PaintTooltip()
	{
		if (!this.m_Tooltip_an)
		{
			return;
		}
		this.m_tooltip.m_Pos = this.m_Pos;
		// The tooltip is a 200x40 box anchored at the button's top-left corner.
		this.m_tooltip.m_Pos.xMax = this.m_tooltip.m_Pos.xMin + 200f;
		this.m_tooltip.m_Pos.yMax = this.m_tooltip.m_Pos.yMin + 40f;
		this.m_tooltip.m_Typ = this.m_Tooltip_Typ;
		this.m_tooltip.m_Text = this.m_Tooltip_Text;
		if (this.m_gestrecht)
		{
			if (HF.MausRect(this.m_Pos))
			{
				// The first hovered frame sets TT_Start to now plus TT_Verzoegerung (1 second by
				// default). The tooltip appears only after that time, and leaving the button
				// resets the timer.
				if (!this.TT_aktiv)
				{
					this.TT_aktiv = true;
					this.TT_Start = Time.time + this.TT_Verzoegerung;
				}
				if (Time.time > this.TT_Start)
				{
					this.m_tooltip.Paint();
					return;
				}
			}
			else
			{
				this.TT_aktiv = false;
			}
			return;
		}
		if (HF.MausRectohne(this.m_Pos))
		{
			if (!this.TT_aktiv)
			{
				this.TT_aktiv = true;
				this.TT_Start = Time.time + this.TT_Verzoegerung;
			}
			if (Time.time > this.TT_Start)
			{
				this.m_tooltip.Paint();
				return;
			}
		}
		else
		{
			this.TT_aktiv = false;
		}
	}

	private void Configuration()
	{
		Color textColor;
		textColor.r = 0.2f;
		textColor.g = 0.2f;
		textColor.b = 0.2f;
		textColor.a = 1f;
		// Null backgrounds remove the skin's default button look, so only the icon is visible.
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
		GUI.skin.button.fontSize = this.m_Fontgr;
		// Colour 0 gives white labels and colour 1 gives black; both turn light green when
		// selected. Any other value leaves the label colours as earlier drawing set them.
		int text_Farbe = this.m_Text_Farbe;
		if (text_Farbe != 0)
		{
			if (text_Farbe == 1)
			{
				if (this.m_selektiert)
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
			}
		}
		else if (this.m_selektiert)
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
		GUI.skin.button.fontSize = this.m_Fontgr;
		GUI.skin.label.alignment = this.m_TextAlligment;
	}

	public Rect m_Pos;

	public float TT_Verzoegerung = 1f;

	public bool m_selektiert;

	public int m_Typ;

	public int m_Fontgr = 25;

	public string m_Text;

	public int m_Text_Farbe;

	public bool m_Tooltip_an;

	public string m_Tooltip_Text;

	public Tooltip m_tooltip;

	public int m_Tooltip_Typ;

	private bool TT_aktiv;

	private float TT_Start;

	public bool m_Repeat;

	public bool m_gestrecht = true;

	public float m_KlickIntervall;

	private float m_Klicktime;

	public bool m_exakt = true;

	private GUI_Token guiToken;

	public TextAnchor m_TextAlligment;
}
