/*
 * Lays out and draws a panel of 15 training-value rows for one player, each with a heading, a
 * percentage bar with its number, and a trend icon with a difference against one of four stored
 * start snapshots. SetPos computes every rectangle from the panel size. InitFixeElemente then sets
 * the role, headings, names and crest. One of the value setters fills aktuelleWerte and the bars
 * before Paint, PaintTorschau or PaintSpielerinfo draws. The welcher slot (0 to 3) that a setter
 * stores into must match the one the paint call compares against.
 */
using UnityEngine;

public class Spielerwertetabelle
{
	/// <summary>
	/// One heading per row; the row index equals the TrainingsWertTyp index except for goalkeeper
	/// rows 6 to 9.
	/// </summary>
	private Label[] ueberschriften = new Label[15];

	/// <summary>
	/// Last loaded values, indexed by type rather than by row; the paint methods subtract the
	/// chosen snapshot from these.
	/// </summary>
	private int[] aktuelleWerte = new int[15];

	/// <summary>
	/// Snapshot slot 0 of four, selected by welcher; a welcher outside 0 to 3 stores into none of
	/// them.
	/// </summary>
	private int[] wochenAnfangWerteEins = new int[15];

	private int[] wochenAnfangWerteZwei = new int[15];

	private int[] wochenAnfangWerteDrei = new int[15];

	private int[] wochenAnfangWerteVier = new int[15];

	private Texture2D WappenTexture;

	/// <summary>
	/// Filled by reference in GetVereinswappen and reset to false at the end of InitFixeElemente.
	/// </summary>
	private bool WappenNat = false;

	private Prozentbalken[] werteBalken = new Prozentbalken[15];

	/// <summary>
	/// SetPos fills these for Paint; PaintTorschau overwrites them with its own placement.
	/// </summary>
	private Rect[] tendenzSymbolRect = new Rect[15];

	private Label[] tendenzWertLabel = new Label[15];

	public Rect m_Pos;

	private Rect wappenPos;

	private Label spielernamensLabel;

	private Label mannschaftsNamensLabel;

	private Label wertebereichLabel;

	/// <summary>
	/// Chosen from the field position in InitFixeElemente; it decides the heading texts, how values
	/// map to bars, and whether 15 or 10 rows are drawn.
	/// </summary>
	private SpielerinfoDialog.SpielerInfoArt m_spielerInfoArt;

	/// <summary>
	/// Only builds the layout; labels stay empty until InitFixeElemente runs.
	/// </summary>
	public Spielerwertetabelle(Rect newPos, bool istTrainig = false)
	{
		SetPos(newPos, istTrainig);
	}

	public void SetPos(Rect newPos, bool istTrainig = false)
	{
		m_Pos = newPos;
		// Crest is a square of 16.5% of the panel height, inset 3.5% from the top left; for a
		// height of 600 that is 99 px, offset 21 px.
		int wappenSeite = (int)(m_Pos.height * 0.165);
		wappenPos = m_Pos;
		wappenPos.x = m_Pos.x + (float)(int)(m_Pos.height * 0.035);
		wappenPos.xMax = wappenPos.x + (float)wappenSeite;
		wappenPos.y = m_Pos.y + (float)(int)(m_Pos.height * 0.035);
		wappenPos.yMax = wappenPos.y + (float)wappenSeite;
		spielernamensLabel = new Label();
		spielernamensLabel.m_Farbe = Enums.Farbe.schwarz;
		spielernamensLabel.m_Fontgr = 20;
		spielernamensLabel.m_FontStyle = FontStyle.Bold;
		spielernamensLabel.m_Pos = m_Pos;
		// Name label sits 16% down the panel, 6% high, starting 30% of the height in from the
		// left.
		spielernamensLabel.m_Pos.y = m_Pos.y + (float)(int)(m_Pos.height * 0.16);
		spielernamensLabel.m_Pos.yMax = spielernamensLabel.m_Pos.y + (float)(int)(m_Pos.height * 0.06);
		spielernamensLabel.m_Pos.x = m_Pos.x + (float)(int)(m_Pos.height * 0.3);
		spielernamensLabel.m_Pos.xMax = spielernamensLabel.m_Pos.x + (float)(int)(m_Pos.height * 0.33);
		spielernamensLabel.m_Alligment = TextAnchor.MiddleRight;
		mannschaftsNamensLabel = new Label();
		mannschaftsNamensLabel.m_Farbe = Enums.Farbe.dunkelgrau;
		if (istTrainig)
		{
			mannschaftsNamensLabel.m_Fontgr = 24;
		}
		else
		{
			mannschaftsNamensLabel.m_Fontgr = 20;
		}
		mannschaftsNamensLabel.m_Pos = spielernamensLabel.m_Pos;
		mannschaftsNamensLabel.m_FontStyle = FontStyle.Bold;
		// Team label is placed above the name label: for a 36 px name label it starts 100 px
		// higher and is 75 px tall, enough for the two-line text set outside training.
		mannschaftsNamensLabel.m_Pos.y = spielernamensLabel.m_Pos.y - (float)(int)(spielernamensLabel.m_Pos.height * 2.8);
		mannschaftsNamensLabel.m_Pos.yMax = mannschaftsNamensLabel.m_Pos.y + (float)(int)(spielernamensLabel.m_Pos.height * 2.1);
		mannschaftsNamensLabel.m_Alligment = TextAnchor.MiddleRight;
		Rect pos = m_Pos;
		// Row height comes from the panel height, but in training it comes from the width; for
		// 600x800 that is 42 px or 56 px.
		int zeilenHoehe = (int)((float)m_Pos.height * 0.07f);
		if (istTrainig)
		{
			zeilenHoehe = (int)((float)m_Pos.width * 0.07f);
		}
		// The first row's top is 43.5% of the width minus one row, so the rows grow downward from
		// there; width 800 and row 42 give y + 306.
		pos.y = m_Pos.y + (float)(int)((float)m_Pos.width * 0.435f) - (float)zeilenHoehe;
		pos.yMax = pos.y + (float)zeilenHoehe;
		pos.x = m_Pos.x + (float)(int)((float)m_Pos.width * 0.05f);
		pos.xMax = pos.x + (float)(int)((float)m_Pos.width * 0.4f);
		Rect r = pos;
		r.y = pos.y + (float)(int)((float)zeilenHoehe * 0.2f);
		// Labels and bars are inset 20% of the row from its top; a 42 px row gives a 34 px label.
		int labelHoehe = zeilenHoehe - (int)((float)zeilenHoehe * 0.2f);
		r.yMax = r.y + (float)labelHoehe;
		r.x = pos.xMax;
		// Value column r starts where the heading ends and is width/11.75 wide, 68 px at width
		// 800.
		r.xMax = r.x + (float)(int)((float)m_Pos.width / 11.75f);
		Rect r2 = r;
		r2.y = r2.y + (float)(int)((float)r.height * 0.2f);
		// Bar r2 follows the value column, inset another 20% of the label height, and is 25% of
		// the panel width long.
		int balkenHoehe = (int)(r.height - (float)(int)((float)r.height * 0.2f));
		r2.yMax = r2.y + (float)balkenHoehe;
		r2.x = r.xMax;
		r2.xMax = r2.x + (float)(int)((float)m_Pos.width * 0.25f);
		Rect r3 = r;
		// r3 holds the trend icon just after the bar, r4 the difference text right after the icon
		// with the value column's width.
		r3.x = r2.xMax + r.height * 0.1f;
		r3.xMax = r3.x + (float)zeilenHoehe;
		r3.y = r.y + r.height * 0.1f;
		r3.yMax = r3.y + (float)zeilenHoehe - r.height * 0.1f;
		Rect r4 = r;
		r4.x = r3.xMax;
		r4.xMax = r4.x + (float)(int)r.width;
		// The icon is 80% of r3's height, centred horizontally and 10% down from r3's top.
		int symbolGroesse = (int)(r3.height * 0.8);
		int symbolAbstandOben = (int)(r3.height * 0.1);
		int symbolAbstandLinks = ((int)r3.width - symbolGroesse) / 2;
		// Each row copies the current rectangles before they are moved one row down, so row i gets
		// the position computed in the previous pass.
		for (int i = 0; i < 15; i++)
		{
			ueberschriften[i] = new Label();
			ueberschriften[i].m_Farbe = Enums.Farbe.schwarz;
			ueberschriften[i].m_Alligment = TextAnchor.MiddleLeft;
			ueberschriften[i].m_Fontgr = 18;
			ueberschriften[i].m_FontStyle = FontStyle.Bold;
			ueberschriften[i].m_Pos = pos;
			werteBalken[i] = new Prozentbalken();
			werteBalken[i].m_Pos = r2;
			werteBalken[i].mitWertAnzeige = true;
			werteBalken[i].m_Schriftfarbe = Enums.Farbe.schwarz;
			werteBalken[i].werteLabel.m_Pos = r;
			pos.y += zeilenHoehe;
			pos.yMax = pos.y + (float)zeilenHoehe;
			r.y = pos.y + (float)(int)((float)zeilenHoehe * 0.2f);
			r.yMax = r.y + (float)labelHoehe;
			r2.y = r.y + (float)(int)((float)r.height * 0.2f);
			r2.yMax = r2.y + (float)balkenHoehe;
			// r3 and r4 are copied before their y is moved to the next row's r.y.
			tendenzSymbolRect[i] = r3;
			tendenzSymbolRect[i].x += symbolAbstandLinks;
			tendenzSymbolRect[i].xMax = tendenzSymbolRect[i].x + (float)symbolGroesse;
			tendenzSymbolRect[i].y += symbolAbstandOben;
			tendenzSymbolRect[i].yMax = tendenzSymbolRect[i].y + (float)symbolGroesse;
			r3.y = r.y;
			r3.yMax = r3.y + (float)labelHoehe;
			tendenzWertLabel[i] = new Label();
			tendenzWertLabel[i].m_Farbe = Enums.Farbe.dunkelgrau;
			tendenzWertLabel[i].m_Fontgr = 18;
			tendenzWertLabel[i].m_FontStyle = FontStyle.Bold;
			tendenzWertLabel[i].m_Pos = r4;
			r4.y = r.y;
			r4.yMax = r4.y + (float)labelHoehe;
		}
		// After the loop r2 lies one row below the last bar, so the range label ends up under the
		// table, 1.5 bar heights tall.
		r2.y = r.y;
		r2.yMax = r2.y + (float)(int)((float)balkenHoehe * 1.5f);
		wertebereichLabel = new Label();
		wertebereichLabel.m_Text = "0    -     100";
		wertebereichLabel.m_Farbe = Enums.Farbe.grau;
		wertebereichLabel.m_Pos = r2;
		wertebereichLabel.m_Fontgr = 18;
	}

	public void InitFixeElemente(Spieler tempSpieler, Verein tempVerein, bool istTrainig = false)
	{
		// A position not listed here leaves m_spielerInfoArt at its previous value.
		switch (tempSpieler.GetPosEnum())
		{
		case Enums.Spielfeldposition.AussenStuermerRechts:
		case Enums.Spielfeldposition.AussenStuermerLinks:
		case Enums.Spielfeldposition.HaengendeSpitze:
		case Enums.Spielfeldposition.ZentralerStuermer:
		case Enums.Spielfeldposition.Stuermer:
			m_spielerInfoArt = SpielerinfoDialog.SpielerInfoArt.stuermer;
			break;
		case Enums.Spielfeldposition.Innenverteidiger:
		case Enums.Spielfeldposition.AussenverteidigerLinks:
		case Enums.Spielfeldposition.AussenverteidigerRechts:
		case Enums.Spielfeldposition.Verteidiger:
			m_spielerInfoArt = SpielerinfoDialog.SpielerInfoArt.verteidiger;
			break;
		case Enums.Spielfeldposition.Mittelfeld:
			m_spielerInfoArt = SpielerinfoDialog.SpielerInfoArt.mittelfeld;
			break;
		case Enums.Spielfeldposition.Torwart:
			m_spielerInfoArt = SpielerinfoDialog.SpielerInfoArt.torwart;
			break;
		}
		for (int i = 0; i < 15; i++)
		{
			switch (m_spielerInfoArt)
			{
			case SpielerinfoDialog.SpielerInfoArt.stuermer:
			case SpielerinfoDialog.SpielerInfoArt.mittelfeld:
				// Strikers and midfielders share the same heading texts; defenders and goalkeepers
				// have their own.
				ueberschriften[i].m_Text = Training_Text.getTrainingswertTypAsString((TrainingsWert.TrainingsWertTyp)i);
				break;
			case SpielerinfoDialog.SpielerInfoArt.verteidiger:
				ueberschriften[i].m_Text = Training_Text.getTrainingswertTypAbwehrAsString((TrainingsWert.TrainingsWertTyp)i);
				break;
			case SpielerinfoDialog.SpielerInfoArt.torwart:
				switch (i)
				{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					ueberschriften[i].m_Text = Training_Text.getTrainingswertTypTWAsString((TrainingsWert.TrainingsWertTyp)i);
					break;
				case 6:
				case 7:
				case 8:
				case 9:
					// Goalkeeper rows 6 to 9 take the headings of types 11 to 14, matching where
					// the setters place those values.
					ueberschriften[i].m_Text = Training_Text.getTrainingswertTypTWAsString((TrainingsWert.TrainingsWertTyp)(5 + i));
					break;
				case 10:
				case 11:
				case 12:
				case 13:
				case 14:
					// Rows 10 to 14 get empty headings; Paint does not draw them for goalkeepers.
					ueberschriften[i].m_Text = "";
					break;
				}
				break;
			}
		}
		spielernamensLabel.m_Text = tempSpieler.GetName();
		if (tempVerein != null)
		{
			if (istTrainig)
			{
				mannschaftsNamensLabel.m_Text = tempVerein.GetNamenKurz(25);
			}
			else
			{
				mannschaftsNamensLabel.m_Text = tempVerein.GetNamenKurz(25);
				// Outside training the team label gets a second line with the club's nation.
				mannschaftsNamensLabel.m_Text = mannschaftsNamensLabel.m_Text + "\n" + tempVerein.t_Nation.GetName();
			}
			// A null club clears the team label and crest, so the draw calls skip the crest.
			WappenTexture = Wappen_Token.GetVereinswappen(tempVerein, ref WappenNat);
		}
		else
		{
			mannschaftsNamensLabel.m_Text = "";
			WappenTexture = null;
		}
		WappenNat = false;
	}

	public void UpdateWerte(Spieler tempSpieler)
	{
		for (int i = 0; i < 15; i++)
		{
			// Every one of the 15 types is read into aktuelleWerte, whatever the role.
			aktuelleWerte[i] = tempSpieler.getTrainingswert((TrainingsWert.TrainingsWertTyp)i);
			switch (m_spielerInfoArt)
			{
			case SpielerinfoDialog.SpielerInfoArt.stuermer:
			case SpielerinfoDialog.SpielerInfoArt.mittelfeld:
			case SpielerinfoDialog.SpielerInfoArt.verteidiger:
				werteBalken[i].m_Prozent = aktuelleWerte[i];
				break;
			case SpielerinfoDialog.SpielerInfoArt.torwart:
				// For goalkeepers, types 0 to 5 stay in rows 0 to 5, types 11 to 14 move into rows
				// 6 to 9, and bars 11 to 14 are zeroed; type 10 sets no bar.
				switch (i)
				{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					werteBalken[i].m_Prozent = aktuelleWerte[i];
					break;
				case 6:
				case 7:
				case 8:
				case 9:
					werteBalken[5 + i].m_Prozent = 0;
					break;
				case 11:
				case 12:
				case 13:
				case 14:
					werteBalken[i - 5].m_Prozent = aktuelleWerte[i];
					break;
				}
				break;
			}
		}
	}

	public void SeTorschauEndWerte(Nutzer pNutzer)
	{
		for (int i = 0; i < 15; i++)
		{
			// Only the current values change; the snapshot stored by SeTorschauStarttWerte stays,
			// so PaintTorschau then shows end minus start.
			aktuelleWerte[i] = pNutzer.m_letztesSkillNach[i];
			switch (m_spielerInfoArt)
			{
			case SpielerinfoDialog.SpielerInfoArt.stuermer:
			case SpielerinfoDialog.SpielerInfoArt.mittelfeld:
			case SpielerinfoDialog.SpielerInfoArt.verteidiger:
				werteBalken[i].m_Prozent = aktuelleWerte[i];
				break;
			case SpielerinfoDialog.SpielerInfoArt.torwart:
				switch (i)
				{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					werteBalken[i].m_Prozent = aktuelleWerte[i];
					break;
				case 6:
				case 7:
				case 8:
				case 9:
					werteBalken[5 + i].m_Prozent = 0;
					break;
				case 11:
				case 12:
				case 13:
				case 14:
					werteBalken[i - 5].m_Prozent = aktuelleWerte[i];
					break;
				}
				break;
			}
		}
	}

	public void SetWochenstartWerte(TrainingsSpieler tempTrainingsSpieler, int welcher)
	{
		for (int i = 0; i < 15; i++)
		{
			// The week-start value becomes both the current value and the snapshot in slot
			// welcher.
			aktuelleWerte[i] = tempTrainingsSpieler.getWochenanfangsTrainingswert((TrainingsWert.TrainingsWertTyp)i);
			switch (welcher)
			{
			case 0:
				wochenAnfangWerteEins[i] = aktuelleWerte[i];
				break;
			case 1:
				wochenAnfangWerteZwei[i] = aktuelleWerte[i];
				break;
			case 2:
				wochenAnfangWerteDrei[i] = aktuelleWerte[i];
				break;
			case 3:
				wochenAnfangWerteVier[i] = aktuelleWerte[i];
				break;
			}
			switch (m_spielerInfoArt)
			{
			case SpielerinfoDialog.SpielerInfoArt.stuermer:
			case SpielerinfoDialog.SpielerInfoArt.mittelfeld:
			case SpielerinfoDialog.SpielerInfoArt.verteidiger:
				werteBalken[i].m_Prozent = aktuelleWerte[i];
				break;
			case SpielerinfoDialog.SpielerInfoArt.torwart:
				switch (i)
				{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					werteBalken[i].m_Prozent = aktuelleWerte[i];
					break;
				case 6:
				case 7:
				case 8:
				case 9:
					werteBalken[5 + i].m_Prozent = 0;
					break;
				case 11:
				case 12:
				case 13:
				case 14:
					werteBalken[i - 5].m_Prozent = aktuelleWerte[i];
					break;
				}
				break;
			}
			// This text is start minus current against slot 0; Paint with mitTendenz replaces it
			// with its own current-minus-snapshot text.
			tendenzWertLabel[i].m_Text = (wochenAnfangWerteEins[i] - aktuelleWerte[i]).ToString();
		}
	}

	public void SeTorschauStarttWerte(Nutzer pNutzer, int welcher)
	{
		for (int i = 0; i < 15; i++)
		{
			// Same pattern as SetWochenstartWerte, but the values come from the user's stored
			// pre-session skills.
			aktuelleWerte[i] = pNutzer.m_letztesSkillVor[i];
			switch (welcher)
			{
			case 0:
				wochenAnfangWerteEins[i] = aktuelleWerte[i];
				break;
			case 1:
				wochenAnfangWerteZwei[i] = aktuelleWerte[i];
				break;
			case 2:
				wochenAnfangWerteDrei[i] = aktuelleWerte[i];
				break;
			case 3:
				wochenAnfangWerteVier[i] = aktuelleWerte[i];
				break;
			}
			switch (m_spielerInfoArt)
			{
			case SpielerinfoDialog.SpielerInfoArt.stuermer:
			case SpielerinfoDialog.SpielerInfoArt.mittelfeld:
			case SpielerinfoDialog.SpielerInfoArt.verteidiger:
				werteBalken[i].m_Prozent = aktuelleWerte[i];
				break;
			case SpielerinfoDialog.SpielerInfoArt.torwart:
				switch (i)
				{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					werteBalken[i].m_Prozent = aktuelleWerte[i];
					break;
				case 6:
				case 7:
				case 8:
				case 9:
					werteBalken[5 + i].m_Prozent = 0;
					break;
				case 11:
				case 12:
				case 13:
				case 14:
					werteBalken[i - 5].m_Prozent = aktuelleWerte[i];
					break;
				}
				break;
			}
			// The label text here is snapshot minus current; PaintTorschau replaces it every
			// frame.
			switch (welcher)
			{
			case 0:
				tendenzWertLabel[i].m_Text = (wochenAnfangWerteEins[i] - aktuelleWerte[i]).ToString();
				break;
			case 1:
				tendenzWertLabel[i].m_Text = (wochenAnfangWerteZwei[i] - aktuelleWerte[i]).ToString();
				break;
			case 2:
				tendenzWertLabel[i].m_Text = (wochenAnfangWerteDrei[i] - aktuelleWerte[i]).ToString();
				break;
			case 3:
				tendenzWertLabel[i].m_Text = (wochenAnfangWerteVier[i] - aktuelleWerte[i]).ToString();
				break;
			}
		}
	}

	public void RestoreWochenstartWerte(Spieler tempSpieler, TrainingsSpieler tempTrainingsSpieler, int welcher)
	{
		for (int i = 0; i < 15; i++)
		{
			// Current values come from the player and the snapshot from the training record, so
			// the trend shows the change since week start.
			aktuelleWerte[i] = tempSpieler.getTrainingswert((TrainingsWert.TrainingsWertTyp)i);
			switch (welcher)
			{
			case 0:
				wochenAnfangWerteEins[i] = tempTrainingsSpieler.getWochenanfangsTrainingswert((TrainingsWert.TrainingsWertTyp)i);
				break;
			case 1:
				wochenAnfangWerteZwei[i] = tempTrainingsSpieler.getWochenanfangsTrainingswert((TrainingsWert.TrainingsWertTyp)i);
				break;
			case 2:
				wochenAnfangWerteDrei[i] = tempTrainingsSpieler.getWochenanfangsTrainingswert((TrainingsWert.TrainingsWertTyp)i);
				break;
			case 3:
				wochenAnfangWerteVier[i] = tempTrainingsSpieler.getWochenanfangsTrainingswert((TrainingsWert.TrainingsWertTyp)i);
				break;
			}
			switch (m_spielerInfoArt)
			{
			case SpielerinfoDialog.SpielerInfoArt.stuermer:
			case SpielerinfoDialog.SpielerInfoArt.mittelfeld:
			case SpielerinfoDialog.SpielerInfoArt.verteidiger:
				werteBalken[i].m_Prozent = aktuelleWerte[i];
				break;
			case SpielerinfoDialog.SpielerInfoArt.torwart:
				switch (i)
				{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
					werteBalken[i].m_Prozent = aktuelleWerte[i];
					break;
				case 6:
				case 7:
				case 8:
				case 9:
					werteBalken[5 + i].m_Prozent = 0;
					break;
				case 11:
				case 12:
				case 13:
				case 14:
					werteBalken[i - 5].m_Prozent = aktuelleWerte[i];
					break;
				}
				break;
			}
			switch (welcher)
			{
			case 0:
				tendenzWertLabel[i].m_Text = (wochenAnfangWerteEins[i] - aktuelleWerte[i]).ToString();
				break;
			case 1:
				tendenzWertLabel[i].m_Text = (wochenAnfangWerteZwei[i] - aktuelleWerte[i]).ToString();
				break;
			case 2:
				tendenzWertLabel[i].m_Text = (wochenAnfangWerteDrei[i] - aktuelleWerte[i]).ToString();
				break;
			case 3:
				tendenzWertLabel[i].m_Text = (wochenAnfangWerteVier[i] - aktuelleWerte[i]).ToString();
				break;
			}
		}
	}

	public void PaintTorschau(int welcher)
	{
		// The layout is rebuilt each call from TorschauDialog.Positions[41], and the row height is
		// taken from it.
		ueberschriften[0].m_Pos = TorschauDialog.Positions[41];
		int zeilenHoehe = (int)TorschauDialog.Positions[41].height;
		int differenz = 0;
		for (int i = 0; i < 15; i++)
		{
			ueberschriften[i].Paint();
			// Bar begins 30 px after its heading and is 20 px shorter than the heading; the value
			// label fills the 30 px gap to its left.
			werteBalken[i].m_Pos = ueberschriften[i].m_Pos;
			werteBalken[i].m_Pos.xMin = ueberschriften[i].m_Pos.xMax + 30f;
			werteBalken[i].m_Pos.xMax = werteBalken[i].m_Pos.xMin + ueberschriften[i].m_Pos.width - 20f;
			werteBalken[i].werteLabel.m_Pos = werteBalken[i].m_Pos;
			werteBalken[i].werteLabel.m_Pos.xMax = werteBalken[i].m_Pos.xMin;
			werteBalken[i].werteLabel.m_Pos.xMin = werteBalken[i].werteLabel.m_Pos.xMax - 30f;
			werteBalken[i].Paint();
			switch (welcher)
			{
			case 0:
				differenz = aktuelleWerte[i] - wochenAnfangWerteEins[i];
				break;
			case 1:
				differenz = aktuelleWerte[i] - wochenAnfangWerteZwei[i];
				break;
			case 2:
				differenz = aktuelleWerte[i] - wochenAnfangWerteDrei[i];
				break;
			case 3:
				differenz = aktuelleWerte[i] - wochenAnfangWerteVier[i];
				break;
			}
			// Positive differences get a leading plus sign; negatives already carry their minus
			// sign from ToString.
			if (differenz > 0)
			{
				tendenzWertLabel[i].m_Text = "+" + differenz.ToString();
			}
			else
			{
				tendenzWertLabel[i].m_Text = differenz.ToString();
			}
			tendenzSymbolRect[i] = werteBalken[i].m_Pos;
			tendenzSymbolRect[i].xMin = werteBalken[i].m_Pos.xMax + 3f;
			tendenzSymbolRect[i].xMax = tendenzSymbolRect[i].xMin + 30f;
			// Icon index 1 is used for no change, 0 for a rise and 2 for a drop.
			if (differenz == 0)
			{
				GUI.DrawTexture(tendenzSymbolRect[i], GUI_Token.instance.prozentRichtungsIcons[1]);
			}
			else if (differenz > 0)
			{
				GUI.DrawTexture(tendenzSymbolRect[i], GUI_Token.instance.prozentRichtungsIcons[0]);
			}
			else
			{
				GUI.DrawTexture(tendenzSymbolRect[i], GUI_Token.instance.prozentRichtungsIcons[2]);
			}
			tendenzWertLabel[i].m_Pos = tendenzSymbolRect[i];
			tendenzWertLabel[i].m_Pos.xMin = tendenzSymbolRect[i].xMax + 3f;
			tendenzWertLabel[i].m_Pos.xMax = tendenzWertLabel[i].m_Pos.xMin + 30f;
			// The colour is set on the shared label object, so it carries over into later Paint
			// calls.
			tendenzWertLabel[i].m_Farbe = Enums.Farbe.hellgrau;
			tendenzWertLabel[i].Paint();
			if (i + 1 < ueberschriften.Length)
			{
				// Rows 0 to 6 form the first column; row 7 starts a second column at row 0's
				// height, 360 px right of row 0's heading.
				if (i + 1 == 7)
				{
					ueberschriften[i + 1].m_Pos = ueberschriften[0].m_Pos;
					ueberschriften[i + 1].m_Pos.xMin = ueberschriften[0].m_Pos.xMax + 360f;
					ueberschriften[i + 1].m_Pos.xMax = ueberschriften[i + 1].m_Pos.xMin + ueberschriften[0].m_Pos.width;
				}
				else
				{
					// Each following row sits one row height plus 3 px below the previous one.
					ueberschriften[i + 1].m_Pos = ueberschriften[i].m_Pos;
					ueberschriften[i + 1].m_Pos.yMin += (float)(zeilenHoehe + 3);
					ueberschriften[i + 1].m_Pos.yMax = ueberschriften[i + 1].m_Pos.yMin + (float)zeilenHoehe;
				}
			}
		}
		wertebereichLabel.Paint();
	}

	/// <summary>
	/// welcher selects the snapshot slot; with mitTendenz false, only headings, bars and the range
	/// label are drawn.
	/// </summary>
	public void Paint(int welcher, bool mitTendenz = true)
	{
		GUI.DrawTexture(m_Pos, GUI_Token.instance.spielerWerteHintergrund);
		if (WappenTexture != null)
		{
			GUI.DrawTexture(wappenPos, WappenTexture);
		}
		spielernamensLabel.Paint();
		mannschaftsNamensLabel.Paint();
		int differenz = 0;
		int zeilenAnzahl = 15;
		// Goalkeepers use only rows 0 to 9. The values from types 11 to 14 were already moved into
		// rows 6 to 9.
		if (m_spielerInfoArt == SpielerinfoDialog.SpielerInfoArt.torwart)
		{
			zeilenAnzahl = 10;
		}
		for (int i = 0; i < zeilenAnzahl; i++)
		{
			ueberschriften[i].Paint();
			werteBalken[i].Paint();
			if (mitTendenz)
			{
				// A welcher outside 0 to 3 leaves differenz at 0, so every row shows the no-change
				// icon.
				switch (welcher)
				{
				case 0:
					differenz = aktuelleWerte[i] - wochenAnfangWerteEins[i];
					break;
				case 1:
					differenz = aktuelleWerte[i] - wochenAnfangWerteZwei[i];
					break;
				case 2:
					differenz = aktuelleWerte[i] - wochenAnfangWerteDrei[i];
					break;
				case 3:
					differenz = aktuelleWerte[i] - wochenAnfangWerteVier[i];
					break;
				}
				if (differenz > 0)
				{
					tendenzWertLabel[i].m_Text = "+" + differenz.ToString();
				}
				else
				{
					tendenzWertLabel[i].m_Text = differenz.ToString();
				}
				if (differenz == 0)
				{
					GUI.DrawTexture(tendenzSymbolRect[i], GUI_Token.instance.prozentRichtungsIcons[1]);
				}
				else if (differenz > 0)
				{
					GUI.DrawTexture(tendenzSymbolRect[i], GUI_Token.instance.prozentRichtungsIcons[0]);
				}
				else
				{
					GUI.DrawTexture(tendenzSymbolRect[i], GUI_Token.instance.prozentRichtungsIcons[2]);
				}
				tendenzWertLabel[i].Paint();
			}
		}
		wertebereichLabel.Paint();
	}

	public void PaintSpielerinfo(Rect PosNamen, Rect PosWappen, Rect PosWertLabel)
	{
		if (WappenTexture != null)
		{
			GUI.DrawTexture(PosWappen, WappenTexture);
		}
		// Alignment and position are overwritten on the shared label, so a later Paint keeps them
		// until SetPos rebuilds the labels.
		mannschaftsNamensLabel.m_Alligment = TextAnchor.MiddleLeft;
		mannschaftsNamensLabel.m_Pos = PosNamen;
		mannschaftsNamensLabel.Paint();
		int zeilenAnzahl = 15;
		if (m_spielerInfoArt == SpielerinfoDialog.SpielerInfoArt.torwart)
		{
			zeilenAnzahl = 10;
		}
		for (int i = 0; i < zeilenAnzahl; i++)
		{
			ueberschriften[i].Paint();
			werteBalken[i].Paint();
		}
		// The range label also keeps this new position for later paint calls.
		wertebereichLabel.m_Pos = PosWertLabel;
		wertebereichLabel.Paint();
	}
}
