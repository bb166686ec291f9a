using UnityEngine;

// Pos sollte aus den Mauskoordinaten sein bzw.rect des zugehörigen Buttons
public class Tooltip
{
	public Rect m_Pos;
	public string m_Text;
	public int m_Typ; // 0 normal , 1 Link 2 horizontal im Mittel
	public bool m_oben; // false unten , true oben
	public int m_Fontgr;  // Font vergrößern im Config, Normal bei Cambria ist 18
	public int m_Height; // = 0Vorbelegung == automatische Textlänge
	public int m_Width;  // = 0 Vorbelegung = automatische BreitenLänge
	public int m_Starthoehe = 0;// falls es mehrere zu zeichnen gibt
	public int m_Art; // 0 = 30px , 1 = 40 px , 2 = 50 px

	private UnityEngine.Font font;
	private GUI_Token guiToken;
	

	public Tooltip()
	{
		m_Height = 0;
		m_Width = 0;
		m_Fontgr = 18;
		m_oben = false;
		m_Art = 0;
		this.guiToken = GUI_Token.instance;
	}

	/// <summary>
	/// With m_Height set to 0 the tooltip follows the mouse and ignores m_Pos. Otherwise it is
	/// placed relative to m_Pos, or at m_Starthoehe if that is not 0.
	/// </summary>
	public void Paint()
	{
		Rect rect = m_Pos;

		Configuration();

        if (m_Height == 0) // hat keine festgelegte Höhe
		{
			if (m_oben) // relevant für Link-Tooltip
			{
				// Nach -30 Höher lasen damit Herbewegung nicht stört
				rect.yMin = Mathf.Abs(Input.mousePosition.y - UnityEngine.Screen.height) - 30;
				rect.yMax = rect.yMin + 30;
				rect.xMin = Input.mousePosition.x;
				rect.xMax = rect.xMin + 250;
			}
			else
			{
				// Any m_Art value other than 0, 1 or 2 leaves the rectangle at m_Pos.
				switch(m_Art) // muss natürlich entsprechende deer Bilder angepasst werden
				{
					case 0:
						rect.yMin = Mathf.Abs(Input.mousePosition.y - UnityEngine.Screen.height);
						rect.yMax = rect.yMin + 30;
						rect.xMin = Input.mousePosition.x;
						rect.xMax = rect.xMin + 250; // bild im moment 210 width 
						break;
					case 1:
						rect.yMin = Mathf.Abs(Input.mousePosition.y - UnityEngine.Screen.height);
						rect.yMax = rect.yMin + 40;
						rect.xMin = Input.mousePosition.x;
						rect.xMax = rect.xMin + 250; // bild im moment 210 width 
						break;
					case 2:
						rect.yMin = Mathf.Abs(Input.mousePosition.y - UnityEngine.Screen.height);
						rect.yMax = rect.yMin + 50;
						rect.xMin = Input.mousePosition.x;
						rect.xMax = rect.xMin + 280;
						break;
				}
			}
		}
		else // falls es vordefinierte Pixelwerte gibt
		{
			if (m_oben) // hatt AUswirkung auf den unteren Rand
			{
				if (m_Starthoehe == 0)
					rect.yMin = rect.yMin - m_Pos.height - m_Pos.height/10;
				else
					rect.yMin = m_Starthoehe;

				rect.yMax = rect.yMin + m_Height;
			}
			else // hat nur Auswirkung auf den Oberen Rand
			{
				if (m_Starthoehe == 0)
					rect.yMin = rect.yMin + m_Pos.height + m_Pos.height / 10;
				else
					rect.yMin = m_Starthoehe;

				rect.yMax = rect.yMin + m_Height;
			}
		}

		if (m_Width == 0)
		{
			// Type 2 widens the box by about 0.83 of the control's width on each side. A width of
			// 120 adds 100 px left and right.
			if (m_Typ == 2)
			{
				rect.xMin = rect.xMin - (m_Pos.width/1.2f);
				rect.xMax = rect.xMax + (m_Pos.width/1.2f);
			}
		}
		else
		{
			rect.xMax = rect.xMin + m_Width;
		}

		GUI.Label (rect, this.m_Text);

		// Restores a plain white label style so later labels do not inherit the tooltip
		// background.
		GUI.skin.label.normal.background = null;
		Color col; // für diesäf Fall wird nicht aus sprache übernommen
		col.r = HF.RGBzuFarbe(255);
		col.g = HF.RGBzuFarbe(255);
		col.b = HF.RGBzuFarbe(255);
		col.a = 1;
		GUI.skin.label.normal.textColor = col;
	}

	private void Configuration()
	{
		Color col;
		col.r = HF.RGBzuFarbe(1);
		col.g = HF.RGBzuFarbe(1);
		col.b = HF.RGBzuFarbe(1);
		col.a = 1;
		GUI.skin.label.normal.background = this.guiToken.TooltipBG;
		GUI.skin.label.normal.textColor = Color.white; // color sprache liegt im Prinzip unnötig rum da Tooltip eh im moment immer weiß wird im moment als Standard verwendet
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		GUI.skin.label.fontSize = m_Fontgr;
	} // Configuration
} // Tooltip
