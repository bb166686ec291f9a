/*
 * A picture carousel selector. Callers fill the parallel image and caption lists with FillArray,
 * set m_Pos to lay out the two arrow buttons, then call Paint every GUI frame. Paint reads the
 * arrows and moves m_Auswahl, wrapping or clamping it at 0 and m_MaxWert according to
 * m_Ueberrolllen. It then draws the chosen image with its two neighbours faded on either side. The
 * caller must set the caption label and the three image rectangles; only the arrow rectangles are
 * derived here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MultibildSelectFeld
{
	public Rect m_Pos
	{
		get
		{
			return this.selectPos;
		}
		set
		{
			this.selectPos = value;
			Rect pos = this.selectPos;
			// Arrow width is 71% of the field height, truncated to an int, so a height of 40 gives
			// 28.
			int buttonBreite = (int)((double)((int)this.selectPos.height) * 0.71);
			if (this.runterButton == null)
			{
				this.runterButton = new Bildbutton();
			}
			pos = this.selectPos;
			// The down arrow sits flush with the left edge.
			pos.xMax = pos.x + (float)buttonBreite;
			this.runterButton.m_Pos = pos;
			if (this.hochButton == null)
			{
				this.hochButton = new Bildbutton();
			}
			pos = this.selectPos;
			// The up arrow sits flush with the right edge, with the same width.
			pos.x = this.selectPos.xMax - (float)buttonBreite;
			pos.xMax = pos.x + (float)buttonBreite;
			this.hochButton.m_Pos = pos;
		}
	}

	public MultibildSelectFeld()
	{
		this.guiToken = GUI_Token.instance;
		this.m_TextLabel = new Label();
		this.hochButton = new Bildbutton();
		this.runterButton = new Bildbutton();
		this.runterButton.m_Bild = this.guiToken.bigRunterButton_h;
		this.runterButton.m_Bild_h = this.guiToken.bigRunterButton;
		this.hochButton.m_Bild = this.guiToken.bigHochButton_h;
		this.hochButton.m_Bild_h = this.guiToken.bigHochButton;
	}

	public void FillArray(Texture2D Bild, string text)
	{
		this.m_Bild.Add(Bild);
		this.m_Text.Add(text);
		// m_MaxWert always tracks the last index of the image list, so it is the upper bound for
		// wrapping and clamping.
		this.m_MaxWert = this.m_Bild.Count - 1;
	}

	public void Nullstellen()
	{
		this.m_Bild.Clear();
		this.m_Text.Clear();
	}

	public int Paint()
	{
		// This guard keeps the caption read inside the list, for example after Nullstellen has
		// emptied it.
		if (this.m_Auswahl < this.m_Text.Count)
		{
			this.m_TextLabel.m_Text = this.m_Text[this.m_Auswahl];
		}
		this.m_TextLabel.Paint();
		int neueAuswahl = this.m_Auswahl;
		if (this.hochButton.Paint())
		{
			neueAuswahl++;
		}
		if (this.runterButton.Paint())
		{
			neueAuswahl--;
		}
		// With three images (m_MaxWert 2), pressing up at 2 gives 3. Wrapping turns that into 0;
		// clamping keeps it at 2.
		if (this.m_Ueberrolllen)
		{
			if (neueAuswahl < 0)
			{
				neueAuswahl = this.m_MaxWert;
			}
			if (neueAuswahl > this.m_MaxWert)
			{
				neueAuswahl = 0;
			}
		}
		else
		{
			if (neueAuswahl < 0)
			{
				neueAuswahl = 0;
			}
			if (neueAuswahl > this.m_MaxWert)
			{
				neueAuswahl = this.m_MaxWert;
			}
		}
		this.m_Auswahl = neueAuswahl;
		// i and j are the next and previous indices, wrapping at the ends. With three images and
		// selection 0, j is 2 and i is 1. With an empty list j ends at 0, and the bounds checks
		// below skip every draw.
		int i = this.m_Auswahl + 1;
		if (i > this.m_Bild.Count - 1)
		{
			i = 0;
		}
		int j = this.m_Auswahl - 1;
		if (j < 0)
		{
			j = this.m_Bild.Count - 1;
		}
		if (j < 0)
		{
			j = 0;
		}
		// The neighbours are drawn with a half-transparent light-grey tint so the selected image
		// stands out.
		Color color = new Color(0.8f, 0.8f, 0.8f, 0.5f);
		if (j < this.m_Bild.Count && this.m_Bild[j] != null)
		{
			GUI.DrawTexture(this.m_PrevBildPos, this.m_Bild[j], ScaleMode.StretchToFill, true, 0f, color, 0f, 0f);
		}
		if (i < this.m_Bild.Count && this.m_Bild[i] != null)
		{
			GUI.DrawTexture(this.m_NextBildPos, this.m_Bild[i], ScaleMode.StretchToFill, true, 0f, color, 0f, 0f);
		}
		if (this.m_Auswahl < this.m_Bild.Count && this.m_Bild[this.m_Auswahl] != null)
		{
			GUI.DrawTexture(this.m_BildPos, this.m_Bild[this.m_Auswahl]);
		}
		// The returned value equals the m_Auswahl just stored.
		return neueAuswahl;
	}

	private Rect selectPos;

	private GUI_Token guiToken;

	public int m_Auswahl;

	public Bildbutton hochButton;

	public Bildbutton runterButton;

	public Rect m_BackgroundPos;

	public Rect m_BildPos;

	public Rect m_PrevBildPos;

	public Rect m_NextBildPos;

	public List<Texture2D> m_Bild = new List<Texture2D>();

	public List<string> m_Text = new List<string>();

	public Label m_TextLabel;

	public bool m_Ueberrolllen;

	public int m_MaxWert;
}
