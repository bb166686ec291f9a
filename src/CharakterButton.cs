/*
 * Draws one character-trait row made of two trait names side by side, the numeric value across
 * them, and a marker bar whose position and colour follow that value, on a background that
 * reflects hover and selection. SetEigenschaftenInfos stores the value and fetches the two names.
 * Each PaintCharakterButton call rebuilds the layout from m_Pos, draws, and then updates the hover
 * state and checks for a click. It returns 1 for a left-button release over the row, 2 for a
 * right-button release, and 0 otherwise.
 */
using UnityEngine;

public class CharakterButton : Bildbutton
{
	/// <summary>
	/// Index 0 holds the positive trait name, index 1 the negative one.
	/// </summary>
	private Label[] EigenschaftenLabels = new Label[2];

	private Rect charaPfeilPos;

	private int charaPfeilFarbe;

	private Label EigenschaftenWertLabel;

	private int charakterWert;

	private byte m_charakterTyp;

	private Rect klickbereich;

	private bool hover;

	public CharakterButton()
	{
		for (int i = 0; i < 2; i++)
		{
			EigenschaftenLabels[i] = new Label();
			EigenschaftenLabels[i].m_Alligment = TextAnchor.MiddleCenter;
			EigenschaftenLabels[i].m_Farbe = Enums.Farbe.schwarz;
			EigenschaftenLabels[i].m_Fontgr = 20;
			EigenschaftenLabels[i].m_FontStyle = FontStyle.Bold;
			if (i % 2 == 0)
			{
				EigenschaftenLabels[i].m_BGImage = null;
			}
			else
			{
				EigenschaftenLabels[i].m_BGImage = null;
			}
		}
		if (EigenschaftenWertLabel == null)
		{
			EigenschaftenWertLabel = new Label();
		}
		EigenschaftenWertLabel.m_Alligment = TextAnchor.MiddleCenter;
		EigenschaftenWertLabel.m_FontStyle = FontStyle.Bold;
		EigenschaftenWertLabel.m_Farbe = Enums.Farbe.weiss;
		EigenschaftenWertLabel.m_Fontgr = 20;
	}

	public int PaintCharakterButton()
	{
		// hover still holds the value set by the previous call, so the background follows the
		// pointer one frame late.
		if (hover)
		{
			if (m_selektiert)
			{
				GUI.DrawTexture(klickbereich, GUI_Token.instance.charaktereigenschaftBG);
				EigenschaftenLabels[0].m_BGImage = null;
				EigenschaftenLabels[1].m_BGImage = null;
			}
			else
			{
				GUI.DrawTexture(klickbereich, GUI_Token.instance.charaktereigenschaftBG_h);
				EigenschaftenLabels[0].m_BGImage = null;
				EigenschaftenLabels[1].m_BGImage = null;
			}
		}
		else if (m_selektiert)
		{
			GUI.DrawTexture(klickbereich, GUI_Token.instance.charaktereigenschaftBG_s);
			EigenschaftenLabels[0].m_BGImage = null;
			EigenschaftenLabels[1].m_BGImage = null;
		}
		else
		{
			GUI.DrawTexture(klickbereich, GUI_Token.instance.charaktereigenschaftBG_hs);
			EigenschaftenLabels[0].m_BGImage = null;
			EigenschaftenLabels[1].m_BGImage = null;
		}
		int result = 0;
		// Positions depend on m_Pos, which the menu may change between frames, so they are rebuilt
		// on every call.
		calcPositions();
		EigenschaftenLabels[0].Paint();
		EigenschaftenLabels[1].Paint();
		GUI.DrawTexture(charaPfeilPos, GUI_Token_Elemente.instance.CharaBalken[charaPfeilFarbe]);
		EigenschaftenWertLabel.Paint();
		GUI.DrawTexture(charaPfeilPos, GUI_Token_Elemente.instance.CharaBalken[charaPfeilFarbe]);
		if (HF.MausRect(klickbereich))
		{
			hover = true;
			// Only a release counts as a click. The left button is checked first, so 1 wins when
			// both buttons are released in the same frame.
			if (Input.GetMouseButtonUp(0))
			{
				return 1;
			}
			if (Input.GetMouseButtonUp(1))
			{
				return 2;
			}
		}
		else
		{
			hover = false;
		}
		return result;
	}

	private void calcPositions()
	{
		// The negative name sits one full width to the right of the positive one, so the row and
		// its click area span twice m_Pos.width. With x 100 and width 150, the click area runs
		// from 100 to 400.
		Rect rect = m_Pos;
		int breite = (int)m_Pos.width;
		EigenschaftenLabels[0].m_Pos = rect;
		rect.x += breite;
		rect.xMax = rect.x + breite;
		EigenschaftenLabels[1].m_Pos = rect;
		klickbereich = m_Pos;
		klickbereich.x = EigenschaftenLabels[0].m_Pos.x;
		klickbereich.xMax = EigenschaftenLabels[1].m_Pos.xMax;
		EigenschaftenWertLabel.m_Pos = klickbereich;
		CalcPfeilpos();
	}

	private void CalcPfeilpos()
	{
		charaPfeilPos = m_Pos;
		// The bar width is the height divided by 2.77, truncated; a height of 50 gives 18.
		int pfeilBreite = (int)(charaPfeilPos.height / 2.77f);
		int verschiebung = 0;
		int betrag = 0;
		betrag = Mathf.Abs(charakterWert);
		// Colour 0 is the default. Values at or below -70 pick colour 2, and values at or above 70
		// pick colour 1.
		charaPfeilFarbe = 0;
		if (charakterWert <= -70)
		{
			charaPfeilFarbe = 2;
		}
		else if (charakterWert >= 70)
		{
			charaPfeilFarbe = 1;
		}
		// The bar is centred on the right edge of m_Pos, the border between the two names. It
		// shifts left for positive values and right for negative ones, by the value as a
		// percentage of the width. With width 150, a value of 40 moves it 60 pixels left, and -40
		// moves it 60 pixels right.
		if (charakterWert > 0)
		{
			verschiebung = -(int)(m_Pos.width * (float)betrag) / 100;
		}
		else if (charakterWert < 0)
		{
			verschiebung = (int)(m_Pos.width * (float)betrag) / 100;
		}
		charaPfeilPos.x = m_Pos.xMax - (float)(pfeilBreite / 2) + (float)verschiebung;
		charaPfeilPos.xMax = charaPfeilPos.x + (float)pfeilBreite;
	}

	internal void SetEigenschaftenInfos(sbyte charakterFortschritt, byte charakterTyp)
	{
		// The sbyte is widened to int, so negative values are shown with their minus sign.
		charakterWert = charakterFortschritt;
		EigenschaftenWertLabel.m_Text = charakterWert.ToString();
		m_charakterTyp = charakterTyp;
		EigenschaftenLabels[0].m_Text = Training_Text.getEigenschaft(m_charakterTyp, positiv: true);
		EigenschaftenLabels[1].m_Text = Training_Text.getEigenschaft(m_charakterTyp, positiv: false);
	}
}
