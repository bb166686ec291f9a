/*
 * Builds and draws a popup made of a background image, a heading label, a body text label and a
 * single OK button, with colours and layout chosen by a numeric type. The constructor picks the
 * image and label colours, InitPopupButtons creates the button, and then SetPos lays everything
 * out, finishing with SetButtonPos each time the popup is moved. Paint draws the background,
 * heading, optional text backdrop, text and buttons in that order, and returns what PaintButtons
 * reports: 1 in the frame OK was clicked, 0 otherwise. InitPopupButtons, SetButtonPos and
 * PaintButtons are virtual, so a subclass can replace the button set and its layout.
 */
using UnityEngine;

public class ButtonPopup : Box
{
	/// <summary>
	/// Popup type. Type 2 gets its own layout, with an inset heading, a narrower text block and a
	/// dark text backdrop; the other values share one layout and differ only in image and colours.
	/// </summary>
	private int m_Typ;

	private Button OKButton;

	public Label UeberschriftLabel;

	public Label TextLabel;

	private Rect TextBackgroundRect;

	protected int popupHeight;

	protected int popupWidth;

	public ButtonPopup(int newTyp, Rect newPos, string newUeberschrift, string newText)
	{
		m_Typ = newTyp;
		UeberschriftLabel = new Label();
		UeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
		UeberschriftLabel.m_Fontgr = 24;
		UeberschriftLabel.m_Text = newUeberschrift;
		TextLabel = new Label();
		// This reads the heading's position before SetPos has run; SetPos later overwrites both
		// label positions.
		TextLabel.m_Pos.y = UeberschriftLabel.m_Pos.yMax;
		TextLabel.m_Alligment = TextAnchor.UpperLeft;
		TextLabel.m_Fontgr = 20;
		TextLabel.m_Text = newText;
		// Types 3, 4 and 5 reuse image 1 like type 1. Any value outside 0 to 5 leaves m_Bild unset
		// and the label colours at their defaults.
		switch (m_Typ)
		{
		case 0:
			m_Bild = GUI_Token.instance.Popup[0];
			UeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
			TextLabel.m_Farbe = Enums.Farbe.weiss;
			break;
		case 2:
			m_Bild = GUI_Token.instance.Popup[2];
			UeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
			TextLabel.m_Farbe = Enums.Farbe.schwarz;
			break;
		case 1:
			m_Bild = GUI_Token.instance.Popup[1];
			UeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
			TextLabel.m_Farbe = Enums.Farbe.weiss;
			break;
		case 4:
			m_Bild = GUI_Token.instance.Popup[1];
			UeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
			TextLabel.m_Farbe = Enums.Farbe.weiss;
			break;
		case 3:
			m_Bild = GUI_Token.instance.Popup[1];
			UeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
			TextLabel.m_Farbe = Enums.Farbe.schwarz;
			break;
		case 5:
			m_Bild = GUI_Token.instance.Popup[1];
			UeberschriftLabel.m_Farbe = Enums.Farbe.schwarz;
			TextLabel.m_Farbe = Enums.Farbe.schwarz;
			break;
		}
		// The button must exist before SetPos, because SetPos ends by positioning it. SetButtonPos
		// skips a null button, and the call it gets inside InitPopupButtons only uses the
		// not-yet-set m_Pos.
		InitPopupButtons();
		SetPos(newPos);
	}

	protected virtual void InitPopupButtons()
	{
		OKButton = new Button();
		if (m_Typ == 2)
		{
			OKButton.m_Typ = 15;
		}
		OKButton.m_Text = Sprache.Text(175);
		SetButtonPos();
	}

	public void SetPos(Rect newPos)
	{
		m_Pos = newPos;
		// All insets below are percentages of the height, even the horizontal ones, in integer
		// arithmetic. With a height of 400, 10 / 100 gives 40 pixels and 50 / 100 gives 200.
		popupHeight = (int)newPos.height;
		popupWidth = (int)newPos.width;
		UeberschriftLabel.m_Pos = m_Pos;
		if (m_Typ == 2)
		{
			UeberschriftLabel.m_Pos.x = m_Pos.x + popupHeight * 10 / 100;
			UeberschriftLabel.m_Pos.xMax = m_Pos.xMax - (float)(popupHeight * 10 / 100);
			UeberschriftLabel.m_Pos.y = m_Pos.y + popupHeight * 10 / 100;
			UeberschriftLabel.m_Pos.yMax = UeberschriftLabel.m_Pos.y + popupHeight * 10 / 100;
		}
		else
		{
			// Other types keep the full popup width for the heading and give it the top 20 percent
			// of the height.
			UeberschriftLabel.m_Pos.yMax = m_Pos.y + popupHeight * 20 / 100;
		}
		TextLabel.m_Pos = m_Pos;
		if (m_Typ == 2)
		{
			TextLabel.m_Pos.x = m_Pos.x + popupHeight * 50 / 100;
			TextLabel.m_Pos.xMax = m_Pos.xMax - (float)(popupHeight * 50 / 100);
			TextLabel.m_Pos.y = m_Pos.y + popupHeight * 26 / 100;
			TextLabel.m_Pos.yMax = TextLabel.m_Pos.y + popupHeight * 60 / 100;
			TextBackgroundRect = m_Pos;
			TextBackgroundRect.x = m_Pos.x + popupHeight * 40 / 100;
			TextBackgroundRect.xMax = m_Pos.xMax - (float)(popupHeight * 40 / 100);
			TextBackgroundRect.y = m_Pos.y + popupHeight * 25 / 100;
			TextBackgroundRect.yMax = TextBackgroundRect.y + popupHeight * 50 / 100;
		}
		else
		{
			// The text keeps the popup's top edge and ends 20 percent of the height above the
			// bottom, leaving room for the button. It is indented by 10 percent of the height and
			// is 80 percent of the height wide, not of the width.
			TextLabel.m_Pos.yMax = m_Pos.yMax - popupHeight * 20 / 100;
			TextLabel.m_Pos.x += popupHeight * 10 / 100;
			TextLabel.m_Pos.xMax = TextLabel.m_Pos.x + popupHeight * 80 / 100;
		}
		SetButtonPos();
	}

	protected virtual void SetButtonPos()
	{
		if (OKButton != null)
		{
			OKButton.m_Pos = m_Pos;
			if (m_Typ == 2)
			{
				// Type 2's button is a fixed 60 pixels tall, while its vertical start and
				// horizontal extent still scale with the height.
				OKButton.m_Pos.y = m_Pos.yMax - (float)(popupHeight * 18 / 100);
				OKButton.m_Pos.yMax = OKButton.m_Pos.y + 60f;
				OKButton.m_Pos.x += popupHeight * 68 / 100;
				OKButton.m_Pos.xMax = OKButton.m_Pos.x + popupHeight * 56 / 100;
			}
			else
			{
				// With a height of 400 the button starts 80 pixels above the bottom and is 60
				// tall. It starts 160 pixels right of the left edge and is 80 wide.
				OKButton.m_Pos.y = m_Pos.yMax - (float)(popupHeight * 20 / 100);
				OKButton.m_Pos.yMax = OKButton.m_Pos.y + popupHeight * 15 / 100;
				OKButton.m_Pos.x += popupHeight * 40 / 100;
				OKButton.m_Pos.xMax = OKButton.m_Pos.x + popupHeight * 20 / 100;
			}
		}
	}

	public void setText(string newText)
	{
		TextLabel.m_Text = newText;
	}

	public void setUeberschrift(string newUeberschrift)
	{
		UeberschriftLabel.m_Text = newUeberschrift;
	}

	public virtual int Paint(bool ausgegrauterHintergrund = false)
	{
		// When requested, the GUI matrix is reset to identity to draw a full-screen blank layer,
		// and GUI_Token.PMatrix(true) then sets the matrix up again before the popup itself is
		// drawn.
		if (ausgegrauterHintergrund)
		{
			GUI.matrix = Matrix4x4.identity;
			GUI_Token.instance.PaintBlank(2);
			GUI_Token.PMatrix(true);
		}
		base.Paint();
		UeberschriftLabel.Paint();
		if (m_Typ == 2)
		{
			// The backdrop is drawn after the heading and before the text, so the text lands on
			// top of it.
			GUI.DrawTexture(TextBackgroundRect, GUI_Token.instance.m_Blackbox[5]);
		}
		TextLabel.Paint();
		return PaintButtons();
	}

	protected virtual int PaintButtons()
	{
		// Returns 1 only in the frame in which the OK button's Paint reports true.
		if (OKButton.Paint())
		{
			return 1;
		}
		return 0;
	}
}
