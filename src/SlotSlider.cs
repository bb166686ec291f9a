/*
 * Draws a labelled slider around a SlotKlickleiste bar: lab[1] shows the value, lab[2] and lab[3]
 * show the minimum and maximum beside the bar, and lab[0] is painted with them. SetWert clamps and
 * stores a value, SetPos lays out the bar and labels, and Paint redraws everything each frame.
 * Paint re-places the bar on the bottom 30 units of m_Pos, which also moves the knob to the
 * current value, and it copies m_Typ to the bar every time.
 */
using UnityEngine;

public class SlotSlider
{
	public int m_Fontgr
	{
		get
		{
			return this.fontGr;
		}
		set
		{
			this.fontGr = value;
			for (int i = 0; i < 4; i++)
			{
				if (this.lab[i] != null)
				{
					this.lab[i].m_Fontgr = this.fontGr;
				}
			}
		}
	}
	public Enums.Farbe m_Farbe
	{
		set
		{
			for (int i = 0; i < 4; i++)
			{
				this.lab[i].m_Farbe = value;
			}
		}
	}
	public SlotSlider()
	{
		this.m_Typ = 0;
		this.m_KlickIntervall = 0.02f;
		this.m_Intervall = 1;
		this.m_Pos = new Rect(100f, 100f, 240f, 50f);
		this.guiToken = GUI_Token.instance;
		this.lab[0] = new Label();
		this.lab[1] = new Label();
		this.lab[2] = new Label();
		this.lab[3] = new Label();
		this.lab[0].m_Farbe = Enums.Farbe.schwarz;
		this.lab[0].m_Alligment = TextAnchor.UpperLeft;
		this.lab[1].m_Farbe = Enums.Farbe.schwarz;
		this.lab[1].m_Alligment = TextAnchor.UpperRight;
		this.Leiste = new SlotKlickleiste();
		this.Leiste.m_Wert = 0;
		this.Leiste.m_MinWert = 0;
		this.Leiste.m_MaxWert = 3;
		this.Leiste.m_Typ = 0;
		this.lab[2].m_Farbe = Enums.Farbe.grau;
		this.lab[2].m_Alligment = TextAnchor.LowerRight;
		this.lab[2].m_Text = this.Leiste.m_MinWert.ToString();
		this.lab[3].m_Farbe = Enums.Farbe.grau;
		this.lab[3].m_Alligment = TextAnchor.LowerLeft;
		this.lab[3].m_Text = this.Leiste.m_MaxWert.ToString();
		// Set last, once all four labels exist, so the setter reaches every one.
		this.m_Fontgr = 20;
	}
	public void UpdateLeistenbeschriftung()
	{
		if (this.m_istEuroBetrag)
		{
			// The bounds are cast to uint for HF.FormatGTZKurz and given a euro sign.
			this.lab[2].m_Text = HF.FormatGTZKurz((uint)this.Leiste.m_MinWert, 0, false, false) + " €";
			this.lab[3].m_Text = HF.FormatGTZKurz((uint)this.Leiste.m_MaxWert, 0, false, false) + " €";
			return;
		}
		this.lab[2].m_Text = this.Leiste.m_MinWert.ToString();
		this.lab[3].m_Text = this.Leiste.m_MaxWert.ToString();
	}
	public void SetWert(int dWert)
	{
		// Clamps in three steps: to the bar's min, then its max, then m_CurrentMax unless that is
		// -1; e.g. range 0–3, m_CurrentMax 2 and input 5 give 3, then 2.
		if (dWert < this.Leiste.m_MinWert)
		{
			dWert = this.Leiste.m_MinWert;
		}
		if (dWert > this.Leiste.m_MaxWert)
		{
			dWert = this.Leiste.m_MaxWert;
		}
		if (dWert > this.Leiste.m_CurrentMax && this.Leiste.m_CurrentMax != -1)
		{
			dWert = this.Leiste.m_CurrentMax;
		}
		this.Leiste.m_Wert = dWert;
		if (this.Leiste.m_Typ == 0)
		{
			this.lab[0].m_Farbe = Enums.Farbe.schwarz;
			this.lab[1].m_Farbe = Enums.Farbe.schwarz;
			this.lab[1].m_Text = this.Leiste.m_Wert.ToString();
			this.Leiste.SetKnobPos(this.Leiste.m_Wert);
			return;
		}
		// Type 1 shows the value over the maximum and does not move the knob here; Paint still
		// re-places the knob from m_Wert.
		if (this.Leiste.m_Typ == 1)
		{
			this.lab[1].m_Farbe = Enums.Farbe.grau;
			this.lab[0].m_Farbe = Enums.Farbe.grau;
			this.lab[1].m_Text = this.Leiste.m_Wert.ToString() + "/" + this.Leiste.m_MaxWert.ToString();
			this.lab[3].m_Text = this.Leiste.m_MaxWert.ToString();
			return;
		}
		if (this.Leiste.m_Typ == 2)
		{
			this.lab[0].m_Farbe = Enums.Farbe.schwarz;
			this.lab[1].m_Farbe = Enums.Farbe.schwarz;
			this.lab[1].m_Text = this.Leiste.m_Wert.ToString();
			this.Leiste.SetKnobPos(this.Leiste.m_Wert);
		}
	}
	/// <summary>
	/// With setpos the stored rect is 25 narrower on each side, but the bar still gets the
	/// full Pos, and the min and max labels get wider fields (75 and 95 instead of 50).
	/// </summary>
	public void SetPos(Rect Pos, bool setpos = false)
	{
		this.m_Pos = Pos;
		if (setpos)
		{
			this.m_Pos.xMin = Pos.xMin + 25f;
			this.m_Pos.xMax = Pos.xMax - 25f;
		}
		this.Leiste.SetPos(Pos);
		this.lab[0].m_Pos = Pos;
		this.lab[1].m_Pos = Pos;
		this.lab[2].m_Pos = Pos;
		this.lab[2].m_Pos.xMax = Pos.xMin - 5f;
		if (!setpos)
		{
			this.lab[2].m_Pos.xMin = this.lab[2].m_Pos.xMax - 50f;
		}
		else
		{
			this.lab[2].m_Pos.xMin = this.lab[2].m_Pos.xMax - 75f;
		}
		this.lab[3].m_Pos = Pos;
		this.lab[3].m_Pos.xMin = Pos.xMax + 5f;
		if (!setpos)
		{
			this.lab[3].m_Pos.xMax = this.lab[3].m_Pos.xMin + 50f;
		}
		else
		{
			this.lab[3].m_Pos.xMax = this.lab[3].m_Pos.xMin + 95f;
		}
		if (this.mitWertanzeige)
		{
			// With the value display, lab[1] takes the width of lab[3] just to its left and sits
			// above it by height / 1.4; for Pos 100,100,240,50 without setpos, lab[3] spans
			// 345–395 and lab[1] spans 295–345, y 64.3–100.
			this.lab[1].m_Pos.x = this.lab[3].m_Pos.x - this.lab[3].m_Pos.width;
			this.lab[1].m_Pos.xMax = this.lab[3].m_Pos.x;
			this.lab[1].m_Pos.y = this.lab[3].m_Pos.y - this.lab[3].m_Pos.height / 1.4f;
			this.lab[1].m_Pos.yMax = this.lab[1].m_Pos.y + this.lab[3].m_Pos.height / 1.4f;
		}
	}
	public bool Paint()
	{
		Rect m_Pos = this.m_Pos;
		Rect pos = m_Pos;
		this.Leiste.m_Typ = this.m_Typ;
		// Labels are painted only with mitWertanzeige; otherwise only the bar shows.
		if (this.mitWertanzeige)
		{
			if (this.Leiste.m_Typ == 0 || this.Leiste.m_Typ == 2 || this.mitWertanzeige)
			{
				this.lab[1].m_Text = this.Leiste.m_Wert.ToString();
				this.lab[2].Paint();
				this.lab[3].Paint();
			}
			else
			{
				this.lab[1].m_Text = this.Leiste.m_Wert.ToString() + "/" + this.Leiste.m_MaxWert.ToString();
			}
			this.lab[0].Paint();
			if (this.Leiste.m_Typ == 0 || this.Leiste.m_Typ == 1 || this.mitWertanzeige)
			{
				this.lab[1].Paint();
			}
		}
		pos = m_Pos;
		// The bar uses m_Pos, which SetPos with setpos narrows by 25 on each side, so this
		// replaces the full-width rect that SetPos gave it.
		pos.yMin = pos.yMax - 30f;
		this.Leiste.SetPos(pos);
		this.Leiste.Paint();
		this.Configuration();
		// Returns true on a left-button release anywhere over m_Pos; the min and max labels lie
		// outside it.
		if (HF.MausRect(this.m_Pos))
		{
			if (Input.GetMouseButtonUp(0))
			{
				return true;
			}
		}
		return false;
	}
	private void Configuration()
	{
	}
	private int fontGr = 20;
	public Rect m_Pos;
	public bool m_selektiert;
	public Label[] lab = new Label[4];
	public int m_Intervall;
	public float m_KlickIntervall;
	protected GUI_Token guiToken;
	public int m_Typ;
	public SlotKlickleiste Leiste;
	public DragElement Knob;
	private float m_Klicktime;
	public bool m_istEuroBetrag;
	public bool mitWertanzeige;
}
