/*
 * A Selectfeld that steps through a filtered list of nations and shows the chosen nation's flag,
 * with its name as a caption below. initNationen fills nationen and the base m_Text entries.
 * PaintSync reruns Configuration on every call, shows the arrows only when there is a choice, and
 * then draws the flag. m_Wert indexes both nationen and m_Text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NationenSelectfeld : Selectfeld
{
	public override int PaintSync(ref int richtung)
	{
		this.Configuration();
		int result = 0;
		// With a single nation there is nothing to step to, so no arrows are drawn.
		if (this.nationen.Count > 1)
		{
			this.PaintPfeile(ref richtung);
		}
		if (this.m_Wert >= 0 && this.m_Wert < this.nationen.Count)
		{
			Nation nation = this.nationen[this.m_Wert];
			if (nation != null)
			{
				ushort landID = nation.m_LandID;
				// Both the flag texture and the caption name are looked up by the nation's land
				// ID.
				GUI.DrawTexture(this.FahnenRect, this.guiToken.Fahnen[(int)landID]);
				this.Ueberschrift.m_Text = Welt_H.Nationalitaeten[(int)landID].m_Name;
			}
		}
		return result;
	}

	protected override void Configuration()
	{
		string anzeigeText = "";
		this.FahnenRect = this.m_Pos;
		// The flag is inset by 0.75 of the field height on each side and extended 18% of the
		// height above and 15% below. For a height of 40 that is 30 in from each side, 7.2 up and
		// 6 down.
		this.FahnenRect.xMin += this.m_Pos.height * 0.75f;
		this.FahnenRect.xMax -= this.m_Pos.height * 0.75f;
		this.FahnenRect.yMin -= this.m_Pos.height * 0.18f;
		this.FahnenRect.yMax += this.m_Pos.height * 0.15f;
		this.MitteButtonGr = new Rect(this.m_Pos.xMin + this.m_Pos.height, this.m_Pos.yMin, this.m_Pos.width - this.m_Pos.height * 2f, this.m_Pos.height);
		int typ = this.m_Typ;
		// Type 0 shows the number, type 1 shows the m_Text entry, and type 2 shows no text.
		if (typ != 0)
		{
			if (typ == 1)
			{
				if (this.m_Wert < 0)
				{
					this.m_Wert = 0;
				}
				anzeigeText = this.m_Text[this.m_Wert];
				// A "leer" entry makes the value step back exactly once, never below index 0.
				if (anzeigeText == "leer" && this.m_Wert > 0)
				{
					int wert = this.m_Wert;
					this.m_Wert = wert - 1;
				}
				anzeigeText = this.m_Text[this.m_Wert];
			}
		}
		else
		{
			anzeigeText = this.m_Wert.ToString();
		}
		this.MitteButtonText.m_Pos = this.MitteButtonGr;
		this.MitteButtonText.m_Farbe = Enums.Farbe.grau;
		this.MitteButton = this.guiToken.box;
		if (this.m_selektiert)
		{
			this.MitteButtonText.m_Farbe = Enums.Farbe.grau;
			this.MitteButton = this.guiToken.boxS;
		}
		this.MitteButtonText.m_Fontgr = 12;
		if (this.m_Typ == 0)
		{
			this.MitteButtonText.m_Text = this.m_Wert.ToString();
			this.MitteButtonText.m_Farbe = Enums.Farbe.grau;
		}
		if (this.m_Typ == 2)
		{
			this.MitteButtonText.m_Text = "";
			this.MitteButtonText.m_Farbe = Enums.Farbe.grau;
		}
		else
		{
			this.MitteButtonText.m_Text = anzeigeText;
		}
		// Arrow width is 70% of the field height. The hoch arrow sits on the left and the runter
		// arrow on the right.
		int pfeilBreite = (int)((double)this.m_Pos.height * 0.7);
		this.hochButton.m_Pos = new Rect(this.m_Pos.xMin, this.m_Pos.yMin, (float)pfeilBreite, this.m_Pos.height);
		this.runterButton.m_Pos = new Rect(this.m_Pos.xMax - (float)pfeilBreite, this.hochButton.m_Pos.yMin, (float)pfeilBreite, this.m_Pos.height);
		this.Ueberschrift.m_Farbe = Enums.Farbe.schwarz;
		this.Ueberschrift.m_Pos = this.m_Pos;
		// The caption sits directly under the field and is two-thirds of the field height.
		this.Ueberschrift.m_Pos.y = this.m_Pos.yMax;
		this.Ueberschrift.m_Pos.yMax = this.Ueberschrift.m_Pos.y + this.m_Pos.height / 1.5f;
		this.Ueberschrift.m_Alligment = TextAnchor.UpperCenter;
		this.Ueberschrift.m_Fontgr = this.m_Fontgr;
	}

	public void initNationen(List<Nation> newNationen, bool nurAktive = true, int startWert = -99)
	{
		this.nationen.Clear();
		int anzahl = 0;
		int auswahl = 0;
		for (int i = 0; i < newNationen.Count; i++)
		{
			// A nation is kept when it is active (or nurAktive is false) and its getLowestLiga(4)
			// has at least four teams.
			if (!newNationen[i].GetObPassiv() || !nurAktive)
			{
				if (newNationen[i].getLowestLiga(4).m_Mannschaften.Count >= 4)
				{
					this.nationen.Add(newNationen[i]);
					this.m_TextAnzahl = this.nationen.Count;
					this.m_Text[anzahl] = Welt_H.Nationalitaeten[(int)newNationen[i].m_LandID].m_Name;
					// startWert is matched against the land ID, and the selection becomes that
					// nation's position in the filtered list. If there is no match, or the default
					// -99 is used, the selection is 0.
					if (startWert != -99 && (int)newNationen[i].m_LandID == startWert)
					{
						auswahl = anzahl;
					}
					anzahl++;
				}
			}
		}
		if (startWert == -99)
		{
			auswahl = 0;
		}
		this.m_Wert = auswahl;
	}

	private List<Nation> nationen = new List<Nation>();

	private Rect FahnenRect;
}
