/*
 * Draws one weekday tile of a calendar row as a Bildbutton, with a bold day label at the top right
 * and a training label below it. Day 0 uses the left-edge images and day 6 the right-edge ones
 * with a red day label; other days use the centre images. Paint picks the variant from whether the
 * tile is the current day and whether it is the selected one, then draws the button and both
 * labels.
 */
using UnityEngine;

public class Kalenderblatt : Bildbutton
{
	public Kalenderblatt(int newWochentag)
	{
		this.m_Text = "";
		this.wochenTag = newWochentag;
		this.tagLabel = new Label();
		this.tagLabel.m_Fontgr = 20;
		this.tagLabel.m_Farbe = Enums.Farbe.schwarz;
		this.tagLabel.m_FontStyle = FontStyle.Bold;
		this.tagLabel.m_Alligment = TextAnchor.UpperRight;
		if (this.wochenTag == 0)
		{
			this.m_Bild = GUI_Token.instance.calLeft;
		}
		else if (this.wochenTag == 6)
		{
			this.m_Bild = GUI_Token.instance.calRight;
			this.tagLabel.m_Farbe = Enums.Farbe.rot;
		}
		else
		{
			this.m_Bild = GUI_Token.instance.calCenter;
		}
		this.trainingsLabel = new Label();
		this.trainingsLabel.m_Fontgr = 16;
		this.trainingsLabel.m_Farbe = Enums.Farbe.schwarz;
		this.trainingsLabel.m_FontStyle = FontStyle.Normal;
		this.trainingsLabel.m_Alligment = TextAnchor.UpperLeft;
	}

	/// <summary>
	/// Call after m_Pos is set; the local m_Pos is the day label's box, while this.m_Pos is the
	/// tile's. For a tile (0, 0, 100, 200), the day label is (10, 20, 80, 40) and the training
	/// label is (10, 64, 80, 104), starting 1.1 label heights down.
	/// </summary>
	public void ConfigLabelPositionen()
	{
		Rect m_Pos = new Rect(this.m_Pos.x + (float)((int)(this.m_Pos.width * 0.1)), this.m_Pos.y + (float)((int)(this.m_Pos.height * 0.1)), (float)((int)(this.m_Pos.width * 0.8)), (float)((int)(this.m_Pos.height * 0.2)));
		this.tagLabel.m_Pos = m_Pos;
		Rect m_Pos2 = new Rect(m_Pos.x, m_Pos.y + (float)((int)(m_Pos.height * 1.1)), m_Pos.width, (float)((int)(m_Pos.height * 2.6)));
		this.trainingsLabel.m_Pos = m_Pos2;
	}

	/// <summary>
	/// aktTag marks today's tile, giving it a bold-italic day label and a bold training label;
	/// selectedTag picks the Selected image variant. The result is the base button's Paint result.
	/// </summary>
	public bool Paint(int aktTag, int selectedTag)
	{
		bool istAusgewaehlt = selectedTag == this.wochenTag;
		if (aktTag == this.wochenTag)
		{
			this.tagLabel.m_FontStyle = FontStyle.BoldAndItalic;
			this.trainingsLabel.m_FontStyle = FontStyle.Bold;
			if (this.wochenTag == 0)
			{
				if (istAusgewaehlt)
				{
					this.m_Bild = GUI_Token.instance.calLeftActiveSelected;
				}
				else
				{
					this.m_Bild = GUI_Token.instance.calLeftActive;
				}
			}
			else if (this.wochenTag == 6)
			{
				if (istAusgewaehlt)
				{
					this.m_Bild = GUI_Token.instance.calRightActiveSelected;
				}
				else
				{
					this.m_Bild = GUI_Token.instance.calRightActive;
				}
				this.tagLabel.m_Farbe = Enums.Farbe.rot;
			}
			else if (istAusgewaehlt)
			{
				this.m_Bild = GUI_Token.instance.calCenterActiveSelected;
			}
			else
			{
				this.m_Bild = GUI_Token.instance.calCenterActive;
			}
		}
		else
		{
			this.tagLabel.m_FontStyle = FontStyle.Bold;
			this.trainingsLabel.m_FontStyle = FontStyle.Normal;
			if (this.wochenTag == 0)
			{
				if (istAusgewaehlt)
				{
					this.m_Bild = GUI_Token.instance.calLeftSelected;
				}
				else
				{
					this.m_Bild = GUI_Token.instance.calLeft;
				}
			}
			else if (this.wochenTag == 6)
			{
				if (istAusgewaehlt)
				{
					this.m_Bild = GUI_Token.instance.calRightSelected;
				}
				else
				{
					this.m_Bild = GUI_Token.instance.calRight;
				}
				this.tagLabel.m_Farbe = Enums.Farbe.rot;
			}
			else if (istAusgewaehlt)
			{
				this.m_Bild = GUI_Token.instance.calCenterSelected;
			}
			else
			{
				this.m_Bild = GUI_Token.instance.calCenter;
			}
		}
		bool result = this.Paint();
		this.tagLabel.Paint();
		this.trainingsLabel.Paint();
		return result;
	}

	private int wochenTag;

	public Label tagLabel;

	public Label trainingsLabel;
}
