/*
 * Draws a horizontal value bar with a knob: the value m_Wert, between m_MinWert and m_MaxWert,
 * sets the knob position, and the mouse wheel, clicks or knob drags set the value. The knob calls
 * back MausKlickPos while it is dragged, because it holds this bar as DragBasis.
 */
using UnityEngine;
public class SlotKlickleiste
{
	public SlotKlickleiste()
	{
		this.m_CurrentMax = -1;
		this.m_KlickIntervall = 0.05f;
		this.Knob = new SlotDragElement();
		this.Knob.DragBasis = this;
		this.SetPos(new Rect(100f, 100f, 240f, 50f));
		this.m_AnzeigePos = new Rect(100f, 100f, 0f, 50f);
		this.guiToken = GUI_Token.instance;
		this.m_Typ = 0;
	}
	public void SetPos(Rect Pos)
	{
		this.m_Pos = Pos;
		this.SetKnobPos(this.m_Wert);
	}
	public void SetKnobPos(int Wert)
	{
		Rect pos = this.m_Pos;
		this.m_Wert = Wert;
		// m_MaxWert must differ from m_MinWert. The knob travels the width minus the height; e.g.
		// width 240, height 50, range 0–3 and value 3 give 190, so a 60 by 60 knob starts at x +
		// 190 and m_AnzeigePos ends at its middle, x + 220.
		int versatz = (int)((float)(Wert - this.m_MinWert) * (this.m_Pos.width - this.m_Pos.height) / (float)(this.m_MaxWert - this.m_MinWert));
		this.m_AnzeigePos = this.m_Pos;
		this.m_AnzeigePos.xMax = pos.xMin + (float)versatz;
		pos.xMin += (float)versatz;
		pos.yMin -= 5f;
		pos.yMax += 5f;
		pos.xMax = pos.xMin + pos.height;
		this.m_AnzeigePos.xMax += pos.width / 2f;
		this.Knob.SetPos(pos, false);
	}
	public bool MausRad()
	{
		float scroll = 0f;
		if (HF.MausRect(this.m_Pos))
		{
			scroll = Input.GetAxis("Mouse ScrollWheel");
		}
		if (Time.realtimeSinceStartup > this.m_Klicktime)
		{
			// Scrolling down raises the value and scrolling up lowers it, at most once per
			// m_KlickIntervall; the knob is not moved here.
			if (scroll < 0f)
			{
				this.m_Klicktime = (float)Time.realtimeSinceStartup + this.m_KlickIntervall;
				this.m_Wert++;
				// When m_CurrentMax is exactly 0 the step is undone; the top clamp applies only
				// when m_MaxWert is non-negative.
				if (this.m_CurrentMax <= 0 && this.m_CurrentMax >= 0)
				{
					this.m_Wert--;
				}
				if (this.m_Wert > this.m_MaxWert && this.m_MaxWert >= 0)
				{
					this.m_Wert = this.m_MaxWert;
				}
			}
			else if (scroll > 0f)
			{
				this.m_Klicktime = (float)Time.realtimeSinceStartup + this.m_KlickIntervall;
				this.m_Wert--;
				if (this.m_Wert < this.m_MinWert)
				{
					this.m_Wert = this.m_MinWert;
				}
			}
		}
		return false;
	}
	public bool MausKlick()
	{
		if (HF.MausRect(m_Pos) && Input.GetMouseButtonUp(0))
		{
			MausKlickPos();
		}
		return false;
	}
	public void MausKlickPos()
	{
		float x = (float)Input.mousePosition.x;
		float skaliertX = GUI_Token.native_width * x / Screen.width;
		// Maps the click x into the range from m_MinWert to m_MaxWert; the result is clamped
		// afterwards.
		float wert = ((skaliertX - m_Pos.xMin) / m_Pos.width * (m_MaxWert - m_MinWert) + m_MinWert);
		// RoundToInt rounds halves to even: a click halfway along range 0–3 gives 1.5, hence 2.
		m_Wert = Mathf.RoundToInt(wert);
		if (m_Wert > m_MaxWert)
		{
			m_Wert = m_MaxWert;
		}
		if (m_Wert < m_MinWert)
		{
			m_Wert = m_MinWert;
		}
		SetKnobPos(m_Wert);
	}
	public bool Paint()
	{
		// Type 1 bars take no input and are only drawn.
		if (this.m_Typ == 0 || this.m_Typ == 2)
		{
			this.MausRad();
			this.MausKlick();
		}
		GUI.DrawTexture(this.m_Pos, this.guiToken.m_SliderBar[4]);
		this.Knob.Paint(true);
		return false;
	}
	protected GUI_Token guiToken;
	public Rect m_Pos;
	public Rect m_AnzeigePos;
	public SlotDragElement Knob;
	public int m_Typ;
	public int m_Wert;
	public int m_MinWert;
	public int m_MaxWert;
	public int m_CurrentMax;
	private float m_Klicktime;
	public float m_KlickIntervall;
}
