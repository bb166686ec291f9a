/*
 * A ButtonPopup variant that shows a vertical column of text buttons. InitPopupButtons empties the
 * column. PreparePopupButtons builds one button per label from a '|'-separated string.
 * PaintButtons reports which button was clicked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MultibuttonPopup : ButtonPopup
{
	public MultibuttonPopup(int newTyp, Rect newPos, string newUeberschrift, string newText) : base(newTyp, newPos, newUeberschrift, newText)
	{
	}

	protected override void InitPopupButtons()
	{
		this.PopupButtons.Clear();
		this.buttonZahl = 0;
	}

	public void PreparePopupButtons(int buttonAnzahl, string ueberschriften)
	{
		this.buttonZahl = buttonAnzahl;
		this.PopupButtons.Clear();
		Button button = new Button();
		Rect pos = this.m_Pos;
		// The first button starts 40% of the popup height above the bottom edge, is 15% of the
		// height tall, and spans from 40% to 90% of the width. With popupHeight 200 it is 30 high,
		// and each later button is 33 lower.
		pos.y = this.m_Pos.yMax - this.popupHeight * 40 / 100;
		pos.yMax = pos.y + this.popupHeight * 15 / 100;
		pos.x = this.m_Pos.x + this.popupWidth * 40 / 100;
		pos.xMax = pos.x + this.popupWidth * 50 / 100;
		int buttonHoehe = (int)pos.height;
		int schritt = (int)((double)buttonHoehe * 1.1);
		// The string needs at least buttonAnzahl '|'-separated parts, or indexing beschriftungen
		// throws.
		string[] beschriftungen = ueberschriften.Split(new char[] { '|' });
		for (int i = 0; i < this.buttonZahl; i++)
		{
			button = new Button();
			button.m_Text = beschriftungen[i];
			button.m_Pos = pos;
			button.m_Pos.y += (float)(schritt * i);
			button.m_Pos.yMax = button.m_Pos.y + (float)buttonHoehe;
			this.PopupButtons.Add(button);
		}
	}

	protected override int PaintButtons()
	{
		// Returns the 1-based number of the first clicked button, or 0. An early return leaves the
		// later buttons unpainted for that frame.
		int nummer = 1;
		foreach (Button button in this.PopupButtons)
		{
			if (button.Paint())
			{
				return nummer;
			}
			nummer++;
		}
		return 0;
	}

	private int buttonZahl;

	public List<Button> PopupButtons = new List<Button>();
}
