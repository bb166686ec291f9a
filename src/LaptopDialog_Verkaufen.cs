/*
 * Shows a popup for selling one car from the current player's garage. GetInstance builds the
 * single instance on first use, registers the static RePaint handler and lays out the labels;
 * later calls only reassign texts. Aufruf must then run to read the car count and set up the arrow
 * selector. Each Paint draws either the selector, eight info rows, the garage camera image and a
 * sell button, or a "no car" label. The sell button sells the chosen car, refreshes the garage,
 * closes the popup and turns the render camera off.
 */
using UnityEngine;

public class LaptopDialog_Verkaufen : PopDialog
{
	private static LaptopDialog_Verkaufen instance;
	public Label BoxU;
	public int ButtonSelektiert;
	public Button VerkaufenButton;
	private PfeilSelectfeld autoSelect;
	private Label keinAutoL;
	private int choosenAuto;
	/// <summary>
	/// Eight rows: indexes 0–3 fill the left column and 4–7 the right. AutoInfoWas holds the
	/// captions and AutoInfoWert the values that getAutoInfos writes.
	/// </summary>
	private Label[] AutoInfoWas = new Label[8];
	private Label[] AutoInfoWert = new Label[8];
	/// <summary>
	/// Set only in Aufruf. PaintMainScreen and UpdateAuto test against this cached value, so it can
	/// go stale if the garage changes before Aufruf runs again.
	/// </summary>
	private int AnzahlAutos;

	public LaptopDialog_Verkaufen()
	{
		this.autoSelect = new PfeilSelectfeld();
	}

	public void Nullstellen()
	{
		// Only the static reference is cleared and the RePaint handler stays subscribed. A later
		// GetInstance makes a new object and calls CheckInEvents, which adds the same static
		// handler once more.
		LaptopDialog_Verkaufen.instance = null;
	}

	public void Aufruf()
	{
		GetGarageCars.ActivateRenderCam(true);
		// The same count goes into both the local and the field, so the branch and later paints
		// agree.
		int autoAnzahl = this.AnzahlAutos = Game.getcurrentPlayer().m_Garage[0].AnzahlAutos();
		if (autoAnzahl > 0)
		{
			// Positions 15 and 16 place the arrows. Position 14 is the selector area, and
			// PaintMainScreen draws the car render texture into the same rect.
			this.autoSelect.linkerPfeil = LaptopDialog.GetInstance().Positions[15];
			this.autoSelect.rechterPfeil = LaptopDialog.GetInstance().Positions[16];
			this.autoSelect.m_Pos = LaptopDialog.GetInstance().Positions[14];
			this.autoSelect.m_Ebene = 1;
			this.autoSelect.AnzahlElemente = this.AnzahlAutos;
			this.autoSelect.Configuration();
			// The selector's start value is taken before UpdateAuto, which only replaces it when
			// it is below AnzahlAutos.
			this.choosenAuto = this.autoSelect.m_Wert;
			this.UpdateAuto();
		}
		else
		{
			// With AnzahlAutos at 0, the test m_Wert < AnzahlAutos in UpdateAuto fails for any
			// non-negative m_Wert, so no garage slot is read.
			this.autoSelect.Nullstellen();
			this.choosenAuto = this.autoSelect.m_Wert;
			this.UpdateAuto();
		}
	}

	public static LaptopDialog_Verkaufen GetInstance()
	{
		// On later calls the built labels are kept and SetTexte only reassigns their strings.
		if (LaptopDialog_Verkaufen.instance == null)
		{
			LaptopDialog_Verkaufen.instance = new LaptopDialog_Verkaufen();
			LaptopDialog_Verkaufen.instance.CheckInEvents();
			LaptopDialog_Verkaufen.instance.SetSchirm();
		}
		else
		{
			LaptopDialog_Verkaufen.instance.SetTexte();
		}
		// Every fetch, including the one from RePaint, resets the selection to 0. Aufruf and
		// UpdateAuto take it from the selector again.
		LaptopDialog_Verkaufen.instance.choosenAuto = 0;
		LaptopDialog_Verkaufen.instance.mit_Portrait = false;
		LaptopDialog_Verkaufen.instance.mit_HUD = false;
		LaptopDialog_Verkaufen.instance.mit_WeiterButton = false;
		LaptopDialog_Verkaufen.instance.mit_Verein = false;
		LaptopDialog_Verkaufen.instance.mit_QuickMenue = false;
		LaptopDialog_Verkaufen.instance.mitIconMenue = false;
		LaptopDialog_Verkaufen.instance.mit_Logo = false;
		return LaptopDialog_Verkaufen.instance;
	}

	public override void SetSchirm()
	{
		if (this.BoxU == null)
		{
			this.BoxU = new Label();
		}
		this.BoxU.m_Pos = LaptopDialog.GetInstance().Positions[4];
		this.BoxU.m_Alligment = TextAnchor.MiddleCenter;
		this.BoxU.m_Farbe = Enums.Farbe.weiss;
		this.BoxU.m_Fontgr = 26;
		if (this.VerkaufenButton == null)
		{
			this.VerkaufenButton = new Button();
			this.VerkaufenButton.m_Typ = 25;
			this.VerkaufenButton.m_Ebene = 1;
			this.VerkaufenButton.m_Fontgr = 18;
			this.VerkaufenButton.m_Pos = LaptopDialog.GetInstance().Positions[5];
		}
		// Each row sits zeilenAbstand pixels below the previous one. For example, i = 6 lies (6 −
		// 4) × 30 = 60 px below Positions[27]. yMax is recomputed because raising yMin alone would
		// shrink the rect's height.
		int zeilenAbstand = 30;
		for (int i = 0; i < 8; i++)
		{
			// Unlike BoxU and the button, these labels are created anew on every SetSchirm.
			this.AutoInfoWas[i] = new Label();
			this.AutoInfoWas[i].m_Fontgr = 20;
			this.AutoInfoWas[i].m_Farbe = Enums.Farbe.weiss;
			if (i <= 3)
			{
				this.AutoInfoWas[i].m_Pos = LaptopDialog.GetInstance().Positions[17];
				this.AutoInfoWas[i].m_Pos.yMin += (float)(zeilenAbstand * i);
				this.AutoInfoWas[i].m_Pos.yMax = this.AutoInfoWas[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[17].height;
			}
			else
			{
				this.AutoInfoWas[i].m_Pos = LaptopDialog.GetInstance().Positions[27];
				this.AutoInfoWas[i].m_Pos.yMin += (float)(zeilenAbstand * (i - 4));
				this.AutoInfoWas[i].m_Pos.yMax = this.AutoInfoWas[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[27].height;
			}
			this.AutoInfoWas[i].m_Alligment = TextAnchor.MiddleLeft;
			this.AutoInfoWert[i] = new Label();
			this.AutoInfoWert[i].m_Fontgr = 20;
			this.AutoInfoWert[i].m_Farbe = Enums.Farbe.weiss;
			if (i <= 3)
			{
				this.AutoInfoWert[i].m_Pos = LaptopDialog.GetInstance().Positions[18];
				this.AutoInfoWert[i].m_Pos.yMin += (float)(zeilenAbstand * i);
				this.AutoInfoWert[i].m_Pos.yMax = this.AutoInfoWert[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[18].height;
			}
			else
			{
				this.AutoInfoWert[i].m_Pos = LaptopDialog.GetInstance().Positions[28];
				this.AutoInfoWert[i].m_Pos.yMin += (float)(zeilenAbstand * (i - 4));
				this.AutoInfoWert[i].m_Pos.yMax = this.AutoInfoWert[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[28].height;
			}
			this.AutoInfoWert[i].m_Alligment = TextAnchor.MiddleLeft;
		}
		if (this.keinAutoL == null)
		{
			this.keinAutoL = new Label();
			this.keinAutoL.m_Fontgr = 26;
			this.keinAutoL.m_Farbe = Enums.Farbe.weiss;
			this.keinAutoL.m_Pos = LaptopDialog.GetInstance().Positions[43];
			this.keinAutoL.m_Alligment = TextAnchor.MiddleCenter;
		}
		this.SetTexte();
	}

	private void SetTexte()
	{
		this.BoxU.m_Text = Sprache.Text(1439);
		this.VerkaufenButton.m_Text = Sprache.Text(1439);
		this.AutoInfoWas[0].m_Text = Sprache.Text(1422);
		this.AutoInfoWas[1].m_Text = Sprache.Text2(11);
		this.AutoInfoWas[2].m_Text = Sprache.Text2(12);
		this.AutoInfoWas[3].m_Text = Sprache.Text(1435);
		this.keinAutoL.m_Text = Sprache.Text(1401);
		this.AutoInfoWas[4].m_Text = Sprache.Text(1424);
		this.AutoInfoWas[5].m_Text = Sprache.Text(204);
		this.AutoInfoWas[6].m_Text = Sprache.Text2(10);
		this.AutoInfoWas[7].m_Text = Sprache.Text(1425);
	}

	public override bool Paint()
	{
		GUI.DrawTexture(LaptopDialog.GetInstance().Positions[44], GUI_Token_Elemente.instance.BackgroundsGarage[1]);
		// The heading position is reapplied on every frame before painting.
		this.BoxU.m_Pos = LaptopDialog.GetInstance().Positions[4];
		this.BoxU.Paint();
		this.PaintMainScreen(this.ButtonSelektiert);
		return false;
	}

	public void PaintMainScreen(int welcher)
	{
		if (this.AnzahlAutos > 0)
		{
			int richtung = 0;
			// The selector reports an arrow click through richtung. UpdateAuto re-reads the info
			// every frame while the value is in range, so the extra getAutoInfos only repeats that
			// read.
			this.autoSelect.Paint(ref richtung);
			this.UpdateAuto();
			if (richtung != 0)
			{
				this.getAutoInfos(this.choosenAuto);
			}
			for (int i = 0; i < 8; i++)
			{
				this.AutoInfoWas[i].Paint();
				this.AutoInfoWert[i].Paint();
			}
			if (GetGarageCars.instance != null)
			{
				// The camera slot follows the selection on every frame, and the rendered image is
				// drawn over the selector area.
				GetGarageCars.instance.CamPosSlot = this.choosenAuto;
				GUI.DrawTexture(LaptopDialog.GetInstance().Positions[14], GetGarageCars.instance.rt);
			}
			if (this.VerkaufenButton.Paint())
			{
				this.KlickEvent(2);
			}
		}
		else
		{
			this.keinAutoL.Paint();
		}
	}

	private void getAutoInfos(int Welches)
	{
		// Name, price and the four stats come from NutzerAuto tables indexed by the car's type.
		// Row 3 shows the 1-based slot, so Welches 0 displays "1".
		this.AutoInfoWert[0].m_Text = NutzerAuto.Autoname[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp];
		this.AutoInfoWert[1].m_Text = HF.FormatGTZ(NutzerAuto.Kaufpreis[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp], 0, false);
		this.AutoInfoWert[2].m_Text = HF.FormatGTZ(Game.getcurrentPlayer().m_Garage[Welches].m_Wert, 0, false);
		this.AutoInfoWert[3].m_Text = (Welches + 1).ToString();
		this.AutoInfoWert[4].m_Text = NutzerAuto.PS[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp].ToString();
		this.AutoInfoWert[5].m_Text = NutzerAuto.Fame[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp].ToString();
		this.AutoInfoWert[6].m_Text = NutzerAuto.Glueck[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp].ToString();
		this.AutoInfoWert[7].m_Text = NutzerAuto.ZeitBonus[(int)Game.getcurrentPlayer().m_Garage[Welches].m_AutoTyp].ToString();
	}

	private void UpdateAuto()
	{
		// This guard keeps choosenAuto below the cached count, so a selector value past the end
		// leaves the previous car shown.
		if (this.autoSelect.m_Wert < this.AnzahlAutos)
		{
			this.choosenAuto = this.autoSelect.m_Wert;
			this.getAutoInfos(this.choosenAuto);
			if (GetGarageCars.instance != null)
			{
				GetGarageCars.instance.CamPosSlot = this.choosenAuto;
				GetGarageCars.instance.SetRenderCamPos(this.choosenAuto);
			}
		}
	}

	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
		case 0:
			break;
		case 1:
			break;
		default:
			// Only value 2, sent by the sell button, does anything.
			if (welches != 2)
			{
				break;
			}
			// The index is narrowed to byte, so values above 255 wrap.
			Game.getcurrentPlayer().m_Garage[0].VerkaufeAuto((byte)this.choosenAuto);
			if (GetGarageCars.instance != null)
			{
				GetGarageCars.instance.FuelleGarage();
			}
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			GetGarageCars.ActivateRenderCam(false);
			// The content folder is switched off only when the current scene is not the garage.
			if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Garage)
			{
				GetGarageCars.ActivateContentFolder(false);
			}
			EventManager.CallEvent(0);
			break;
		}
	}

	public void CheckInEvents()
	{
		EventManager.RePaint += new EventManager.RePaintDel(LaptopDialog_Verkaufen.RePaint);
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= new EventManager.RePaintDel(LaptopDialog_Verkaufen.RePaint);
	}

	public static void RePaint()
	{
		// RePaint only fetches the instance, which refreshes the texts, resets choosenAuto to 0
		// and clears the display flags.
		LaptopDialog_Verkaufen.GetInstance();
	}
}
