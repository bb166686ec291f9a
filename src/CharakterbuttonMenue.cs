/*
 * Shows three character-trait rows built from CharakterButton, plus fields listing the positive
 * and negative effects of the selected trait. initValues reads the three trait types and progress
 * values from a Nutzer and caps progress at 100. It also records whether each trait's positive and
 * negative effects are usable, which decides whether the effect fields are greyed out. Clicking a
 * row with either mouse button selects it. Paint then runs SetSelektPositions, InitWirkfelder and
 * SetTexte, so the rows, the five positive and five negative effect fields, and their texts all
 * switch to the layout for that selection. Every position comes from a fixed entry of
 * iPadDialog.Positions.
 */
using System.Collections.Generic;
using Enums;
using UnityEngine;

public class CharakterbuttonMenue
{
	public List<Wirkungsfeld> WFeldPositiv = new List<Wirkungsfeld>();

	public List<Wirkungsfeld> WFeldNegativ = new List<Wirkungsfeld>();

	/// <summary>
	/// These arrays hold row rectangles for when the first, second or third row is selected. Row 0
	/// always uses entry 121. Row 1 uses 130 only when the first row is selected and 128 otherwise.
	/// Row 2 uses 129 only when the third row is selected and 122 otherwise.
	/// </summary>
	public Rect[] einsSelektiertPos = new Rect[3];

	public Rect[] einsSelektiertWErtlabelPos = new Rect[3];

	public Rect[] zweiSelektiertPos = new Rect[3];

	public Rect[] zweiSelektiertWErtlabelPos = new Rect[3];

	public Rect[] dreiSelektiertPos = new Rect[3];

	public Rect[] dreiSelektiertWErtlabelPos = new Rect[3];

	private CharakterButton[] CharakterButtons = new CharakterButton[3];

	private int selectedButton;

	/// <summary>
	/// Trait types are stored zero-based; initValues subtracts one from the player's values.
	/// </summary>
	private byte[] mCharakter = new byte[3];

	/// <summary>
	/// Progress per trait, capped at 100 by initValues; the sbyte range also allows negative
	/// values.
	/// </summary>
	private sbyte[] mCharakterFortschritt = new sbyte[3];

	private bool[] nutzbarPositiv = new bool[3];

	private bool[] nutzbarNegativ = new bool[3];

	public CharakterbuttonMenue()
	{
		for (int i = 0; i < 3; i++)
		{
			if (CharakterButtons[i] == null)
			{
				CharakterButtons[i] = new CharakterButton();
			}
		}
		einsSelektiertPos[0] = iPadDialog.Positions[121];
		einsSelektiertPos[1] = iPadDialog.Positions[130];
		einsSelektiertPos[2] = iPadDialog.Positions[122];
		einsSelektiertWErtlabelPos[0] = iPadDialog.Positions[135];
		einsSelektiertWErtlabelPos[1] = iPadDialog.Positions[131];
		einsSelektiertWErtlabelPos[2] = iPadDialog.Positions[132];
		zweiSelektiertPos[0] = iPadDialog.Positions[121];
		zweiSelektiertPos[1] = iPadDialog.Positions[128];
		zweiSelektiertPos[2] = iPadDialog.Positions[122];
		zweiSelektiertWErtlabelPos[0] = iPadDialog.Positions[135];
		zweiSelektiertWErtlabelPos[1] = iPadDialog.Positions[136];
		zweiSelektiertWErtlabelPos[2] = iPadDialog.Positions[132];
		dreiSelektiertPos[0] = iPadDialog.Positions[121];
		dreiSelektiertPos[1] = iPadDialog.Positions[128];
		dreiSelektiertPos[2] = iPadDialog.Positions[129];
		dreiSelektiertWErtlabelPos[0] = iPadDialog.Positions[135];
		dreiSelektiertWErtlabelPos[1] = iPadDialog.Positions[136];
		dreiSelektiertWErtlabelPos[2] = iPadDialog.Positions[137];
		// The constructor starts with the first row selected. mCharakter is still all zero here,
		// so the texts describe trait type 0 until initValues runs.
		selectedButton = 0;
		InitWirkfelder();
		SetTexte();
		SetSelektPositions();
	}

	private void SetSelektPositions()
	{
		switch (selectedButton)
		{
		case 0:
			for (int j = 0; j < 3; j++)
			{
				CharakterButtons[j].m_Pos = einsSelektiertPos[j];
			}
			break;
		case 1:
			for (int k = 0; k < 3; k++)
			{
				CharakterButtons[k].m_Pos = zweiSelektiertPos[k];
			}
			break;
		case 2:
			for (int l = 0; l < 3; l++)
			{
				CharakterButtons[l].m_Pos = dreiSelektiertPos[l];
			}
			break;
		}
	}

	private void InitWirkfelder()
	{
		// A field is created only if the list is still short, so repeat calls reuse the same five
		// objects and only reset their positions and settings.
		if (WFeldPositiv.Count <= 0)
		{
			WFeldPositiv.Add(new Wirkungsfeld());
		}
		WFeldPositiv[0].m_Pos = iPadDialog.Positions[138];
		WFeldPositiv[0].m_Typ = 1;
		if (WFeldPositiv.Count <= 1)
		{
			WFeldPositiv.Add(new Wirkungsfeld());
		}
		WFeldPositiv[1].m_Pos = iPadDialog.Positions[139];
		WFeldPositiv[1].m_Typ = 1;
		if (WFeldPositiv.Count <= 2)
		{
			WFeldPositiv.Add(new Wirkungsfeld());
		}
		WFeldPositiv[2].m_Pos = iPadDialog.Positions[140];
		WFeldPositiv[2].m_Typ = 1;
		if (WFeldPositiv.Count <= 3)
		{
			WFeldPositiv.Add(new Wirkungsfeld());
		}
		WFeldPositiv[3].m_Pos = iPadDialog.Positions[141];
		WFeldPositiv[3].m_Typ = 1;
		if (WFeldPositiv.Count <= 4)
		{
			WFeldPositiv.Add(new Wirkungsfeld());
		}
		WFeldPositiv[4].m_Pos = iPadDialog.Positions[142];
		WFeldPositiv[4].m_Typ = 1;
		if (WFeldNegativ.Count <= 0)
		{
			WFeldNegativ.Add(new Wirkungsfeld());
		}
		WFeldNegativ[0].m_Pos = iPadDialog.Positions[143];
		WFeldNegativ[0].m_Typ = 1;
		if (WFeldNegativ.Count <= 1)
		{
			WFeldNegativ.Add(new Wirkungsfeld());
		}
		WFeldNegativ[1].m_Pos = iPadDialog.Positions[144];
		WFeldNegativ[1].m_Typ = 1;
		if (WFeldNegativ.Count <= 2)
		{
			WFeldNegativ.Add(new Wirkungsfeld());
		}
		WFeldNegativ[2].m_Pos = iPadDialog.Positions[145];
		WFeldNegativ[2].m_Typ = 1;
		if (WFeldNegativ.Count <= 3)
		{
			WFeldNegativ.Add(new Wirkungsfeld());
		}
		WFeldNegativ[3].m_Pos = iPadDialog.Positions[146];
		WFeldNegativ[3].m_Typ = 1;
		if (WFeldNegativ.Count <= 4)
		{
			WFeldNegativ.Add(new Wirkungsfeld());
		}
		WFeldNegativ[4].m_Pos = iPadDialog.Positions[147];
		WFeldNegativ[4].m_Typ = 1;
		// The fields shift down by how far the selected row's bottom lies below the bottom of
		// entry 121. For example, if entry 128 ends at 500 and entry 121 ends at 300, selecting
		// the second row moves every field 200 pixels down.
		int versatz = 0;
		switch (selectedButton)
		{
		case 0:
			versatz = 0;
			break;
		case 1:
			versatz = (int)(iPadDialog.Positions[128].yMax - iPadDialog.Positions[121].yMax);
			break;
		case 2:
			versatz = (int)(iPadDialog.Positions[129].yMax - iPadDialog.Positions[121].yMax);
			break;
		}
		// Both lists take their height from entry 143, the first negative field. Each position was
		// just reloaded from iPadDialog.Positions, so the offset is applied once and does not
		// build up over repeated calls.
		int hoehePositiv = (int)iPadDialog.Positions[143].height;
		for (int i = 0; i < WFeldPositiv.Count; i++)
		{
			WFeldPositiv[i].Welche = Tendenz.vielbesser;
			WFeldPositiv[i].m_Pos.y += versatz;
			WFeldPositiv[i].m_Pos.yMax = WFeldPositiv[i].m_Pos.y + (float)hoehePositiv;
		}
		int hoeheNegativ = (int)iPadDialog.Positions[143].height;
		for (int j = 0; j < WFeldNegativ.Count; j++)
		{
			WFeldNegativ[j].Welche = Tendenz.vielschlechter;
			WFeldNegativ[j].m_Pos.y += versatz;
			WFeldNegativ[j].m_Pos.yMax = WFeldNegativ[j].m_Pos.y + (float)hoeheNegativ;
		}
	}

	private void SetTexte()
	{
		List<string> positiveWirkungen = new List<string>();
		positiveWirkungen.Clear();
		List<string> negativeWirkungen = new List<string>();
		negativeWirkungen.Clear();
		// The effect texts come from the selected trait's type. With the first row selected and
		// mCharakter[0] equal to 3, both lists describe trait type 3.
		switch (selectedButton)
		{
		case 0:
			positiveWirkungen = Charakter_H.getCharakterWirkungenStrings((Enums.Charakter)mCharakter[0], positiv: true);
			negativeWirkungen = Charakter_H.getCharakterWirkungenStrings((Enums.Charakter)mCharakter[0], positiv: false);
			break;
		case 1:
			positiveWirkungen = Charakter_H.getCharakterWirkungenStrings((Enums.Charakter)mCharakter[1], positiv: true);
			negativeWirkungen = Charakter_H.getCharakterWirkungenStrings((Enums.Charakter)mCharakter[1], positiv: false);
			break;
		case 2:
			positiveWirkungen = Charakter_H.getCharakterWirkungenStrings((Enums.Charakter)mCharakter[2], positiv: true);
			negativeWirkungen = Charakter_H.getCharakterWirkungenStrings((Enums.Charakter)mCharakter[2], positiv: false);
			break;
		}
		// Fields beyond the number of available texts are hidden, so a trait with three positive
		// effects shows three of the five fields.
		for (int i = 0; i < WFeldPositiv.Count; i++)
		{
			if (i < positiveWirkungen.Count)
			{
				WFeldPositiv[i].Welche = Tendenz.vielbesser;
				WFeldPositiv[i].TLabel.m_Text = positiveWirkungen[i];
				WFeldPositiv[i].visible = true;
				// Usability is tracked per trait and per sign, so all visible positive fields of
				// one trait share one greyed-out state.
				if (nutzbarPositiv[selectedButton])
				{
					WFeldPositiv[i].istAusgegraut = false;
				}
				else
				{
					WFeldPositiv[i].istAusgegraut = true;
				}
			}
			else
			{
				WFeldPositiv[i].visible = false;
			}
		}
		for (int j = 0; j < WFeldNegativ.Count; j++)
		{
			if (j < negativeWirkungen.Count)
			{
				WFeldNegativ[j].Welche = Tendenz.vielschlechter;
				WFeldNegativ[j].TLabel.m_Text = negativeWirkungen[j];
				WFeldNegativ[j].visible = true;
				if (nutzbarNegativ[selectedButton])
				{
					WFeldNegativ[j].istAusgegraut = false;
				}
				else
				{
					WFeldNegativ[j].istAusgegraut = true;
				}
			}
			else
			{
				WFeldNegativ[j].visible = false;
			}
		}
	}

	public void initValues(Nutzer pNutzer)
	{
		// The player's trait values are one-based. Subtracting 1 and casting to byte turns a 0
		// into 255 in an unchecked context.
		mCharakter[0] = (byte)(pNutzer.m_NutzerSpieler.m_Charakter1 - 1);
		mCharakter[1] = (byte)(pNutzer.m_NutzerSpieler.m_Charakter2 - 1);
		mCharakter[2] = (byte)(pNutzer.m_NutzerSpieler.m_Charakter3 - 1);
		for (int i = 0; i < 3; i++)
		{
			Enums.Charakter pTyp = (Enums.Charakter)mCharakter[i];
			// Progress is the stored value plus the ownership bonus for that trait type, then
			// capped. For example, 80 plus a bonus of 30 gives 110, which is stored as 100.
			mCharakterFortschritt[i] = (sbyte)(pNutzer.m_Eigenschaften.Charakter[i] + pNutzer.getEigentumsCharakterBonus(pTyp));
			if (mCharakterFortschritt[i] > 100)
			{
				mCharakterFortschritt[i] = 100;
			}
			CharakterButtons[i].SetEigenschaftenInfos(mCharakterFortschritt[i], mCharakter[i]);
		}
		for (int j = 0; j < 3; j++)
		{
			nutzbarPositiv[j] = pNutzer.hatNutzbareCharaktereigenschaft((Enums.Charakter)mCharakter[j], positiv: true);
			nutzbarNegativ[j] = pNutzer.hatNutzbareCharaktereigenschaft((Enums.Charakter)mCharakter[j], positiv: false);
		}
		// Texts are rebuilt with the new types and usability flags, while rows and fields keep
		// their current positions.
		SetTexte();
	}

	public void Paint()
	{
		for (int i = 0; i < 3; i++)
		{
			// A row clicked in this loop triggers a re-layout, so rows painted later in the same
			// frame already use the new positions.
			switch (CharakterButtons[i].PaintCharakterButton())
			{
			case 1:
			case 2:
				selectedButton = i;
				SetSelektPositions();
				InitWirkfelder();
				SetTexte();
				break;
			}
		}
		// m_selektiert is set after the rows are painted, so a newly clicked row shows its
		// selected background from the next frame.
		for (int j = 0; j < 3; j++)
		{
			if (j == selectedButton)
			{
				CharakterButtons[j].m_selektiert = true;
			}
			else
			{
				CharakterButtons[j].m_selektiert = false;
			}
		}
		for (int k = 0; k < WFeldPositiv.Count; k++)
		{
			WFeldPositiv[k].Paint();
		}
		for (int l = 0; l < WFeldNegativ.Count; l++)
		{
			WFeldNegativ[l].Paint();
		}
	}
}
