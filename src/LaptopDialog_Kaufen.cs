/*
 * Shows the car shop inside the laptop: a picture selector over the car textures, seven
 * caption/value rows for the chosen model, and a buy button. Picker entry i shows texture i of
 * Autobilder_Token.Autos and is described and bought as model i + 1 in the NutzerAuto tables.
 * GetInstance resets the choice to the first car and refills the picker and rows on every call,
 * and Paint keeps choosenAuto in step with the picker. Buy result 0 refills the garage and closes
 * the popup, while results 1 and 2 open a notice dialog.
 */
using Enums;
using UnityEngine;


public class LaptopDialog_Kaufen : PopDialog
{
	static LaptopDialog_Kaufen _instance;
	public Label BoxU;
	public int ButtonSelektiert;
	public Button KaufenButton;
	MultibildSelectFeld autoWahlfeld;
	/// <summary>
	/// Picker index of the model shown; the data tables and KaufeAuto receive it plus one.
	/// </summary>
	int choosenAuto;
	private Label[] AutoInfoWas = new Label[7];
	private Label[] AutoInfoWert = new Label[7];

	public LaptopDialog_Kaufen() : base()
	{

	}
	public void Nullstellen()
	{
		_instance = null;
	}
	public static LaptopDialog_Kaufen GetInstance()
	{
		if (_instance == null)
		{
			_instance = new LaptopDialog_Kaufen();
			_instance.CheckInEvents();
			_instance.SetSchirm();
		}
		else
			_instance.SetTexte();
		_instance.choosenAuto = 0;
		_instance.ConfigAuto();
		_instance.UpdateAuto();
		_instance.getAutoInfos(_instance.choosenAuto);
		_instance.mit_Portrait = false;
		_instance.mit_HUD = false;
		_instance.mit_WeiterButton = false;
		_instance.mit_Verein = false;
		_instance.mit_QuickMenue = false;
		_instance.mitIconMenue = false;
		_instance.mit_Logo = false;
		return _instance;
	}

	public override void SetSchirm()
	{
		if (BoxU == null)    
			BoxU = new Label();
		BoxU.m_Pos = LaptopDialog.GetInstance().Positions[4];
		BoxU.m_Alligment = TextAnchor.MiddleCenter;
		BoxU.m_Farbe = Farbe.weiss;
		BoxU.m_Fontgr = 26;
        if (KaufenButton == null)
        {
            KaufenButton = new Button();
            KaufenButton.m_Typ = 25;
            KaufenButton.m_Ebene = 1;
            KaufenButton.m_Fontgr = 18;
			// The buy button's position is set only when it is created, so a reloaded layout does
			// not move it.
			KaufenButton.m_Pos = LaptopDialog.GetInstance().Positions[5];
        }
        
        // The picker is rebuilt on each SetSchirm and starts at entry 0; it has no cars until
        // ConfigAuto fills it, as GetInstance does next.
        autoWahlfeld = new MultibildSelectFeld();
		autoWahlfeld.m_Ueberrolllen = true;
		autoWahlfeld.m_Pos = LaptopDialog.GetInstance().Positions[7];
		autoWahlfeld.m_BildPos = LaptopDialog.GetInstance().Positions[8];
		autoWahlfeld.m_PrevBildPos = LaptopDialog.GetInstance().Positions[9];
		autoWahlfeld.m_NextBildPos = LaptopDialog.GetInstance().Positions[10];
		autoWahlfeld.m_TextLabel.m_Pos = LaptopDialog.GetInstance().Positions[11];
		autoWahlfeld.m_TextLabel.m_Farbe = Farbe.weiss;
		autoWahlfeld.m_TextLabel.m_Fontgr = 20;
		autoWahlfeld.m_Auswahl = 0;
        SetInfoLabel();
		SetTexte();
	}

	void SetInfoLabel()
	{
		// Rows are 30 pixels apart: row i starts at the base rect's top plus 30 times i with its
		// height unchanged, so row 6 is 180 pixels down.
		int dx = 30;
		for (int i = 0; i < 7; i++)
		{
			if (AutoInfoWas[i] == null)
				AutoInfoWas[i] = new Label();
			AutoInfoWas[i].m_Fontgr = 20;
			AutoInfoWas[i].m_Farbe = Farbe.weiss;
			AutoInfoWas[i].m_Pos = LaptopDialog.GetInstance().Positions[12];
			AutoInfoWas[i].m_Pos.yMin += dx * i;
			AutoInfoWas[i].m_Pos.yMax = AutoInfoWas[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[12].height;
			AutoInfoWas[i].m_Alligment = TextAnchor.MiddleLeft;
			if (AutoInfoWert[i] == null)
				AutoInfoWert[i] = new Label();
			AutoInfoWert[i].m_Fontgr = 20;
			AutoInfoWert[i].m_Farbe = Farbe.weiss;
			AutoInfoWert[i].m_Pos = LaptopDialog.GetInstance().Positions[13];
			AutoInfoWert[i].m_Pos.yMin += dx * i;
			AutoInfoWert[i].m_Pos.yMax = AutoInfoWert[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[13].height;
			AutoInfoWert[i].m_Alligment = TextAnchor.MiddleLeft;
		}
	}
	void SetTexte()
	{
		AutoInfoWas[0].m_Text = Sprache.Text(1422);
		AutoInfoWas[1].m_Text = Sprache.Text2(11);
        AutoInfoWas[2].m_Text = Sprache.Text(1423);
        AutoInfoWas[3].m_Text = Sprache.Text(1424);
        AutoInfoWas[4].m_Text = Sprache.Text(204); 
        AutoInfoWas[5].m_Text = Sprache.Text2(10); 
        AutoInfoWas[6].m_Text = Sprache.Text(1425); 
		// Each call also resets the choice to the first car and refills its values.
		choosenAuto = 0;
		getAutoInfos(choosenAuto);
        BoxU.m_Text = Sprache.Text(1426);
        KaufenButton.m_Text = Sprache.Text(1426); 
    }

	public override bool Paint()
	{
		GUI.DrawTexture(LaptopDialog.GetInstance().Positions[42], GUI_Token_Elemente.instance.BackgroundsGarage[0]);
		BoxU.m_Pos = LaptopDialog.GetInstance().Positions[4];
		BoxU.Paint();
		// A first value of "0" or null counts as not yet filled, so the rows are laid out again
		// and refilled from the picker's current entry.
		if (AutoInfoWert[0].m_Text == "0" || AutoInfoWert[0].m_Text == null)
		{
			SetInfoLabel();
			choosenAuto = 0;
			UpdateAuto();
		}
		int alt = autoWahlfeld.m_Auswahl;
		// Paint returns the picker's selection, and only a change triggers UpdateAuto.
		autoWahlfeld.m_Auswahl = autoWahlfeld.Paint();
		if (alt != autoWahlfeld.m_Auswahl)
			UpdateAuto();
        if (KaufenButton.Paint())
            KlickEvent(2);
        for (int i = 0; i < 7; i++)
		{
			AutoInfoWas[i].Paint();
			AutoInfoWert[i].Paint();
		}
		PaintMainScreen(ButtonSelektiert);

		return false;
	}

    void UpdateAuto()
	{
		// A selection at or beyond the number of textures is ignored, and the previous car stays
		// chosen.
		if (autoWahlfeld.m_Auswahl < Autobilder_Token.instance.Autos.Length)
		{
			choosenAuto = autoWahlfeld.m_Auswahl;
			getAutoInfos(choosenAuto);
		}

	}

	void ConfigAuto()
	{
		autoWahlfeld.Nullstellen();
		int i = 0;
		// Entries are added in array order, each with its texture's name as caption, so picker
		// index i matches Autos[i].
		foreach (Texture2D im in Autobilder_Token.instance.Autos)
		{
            autoWahlfeld.FillArray(Autobilder_Token.instance.Autos[i], Autobilder_Token.instance.Autos[i].name);
            i++;
        }
	}

	void getAutoInfos(int Welches)
	{
		// The tables are read at index Welches + 1, so picker entry 0 shows model 1.
		AutoInfoWert[0].m_Text = NutzerAuto.Autoname[Welches + 1];
		AutoInfoWert[1].m_Text = global::HF.FormatGTZ(NutzerAuto.Kaufpreis[Welches + 1], 0);
		AutoInfoWert[2].m_Text = NutzerAuto.Nutzungsdauer[Welches + 1].ToString();
		AutoInfoWert[3].m_Text = NutzerAuto.PS[Welches + 1].ToString();
		AutoInfoWert[4].m_Text = NutzerAuto.Fame[Welches + 1].ToString();
		AutoInfoWert[5].m_Text = NutzerAuto.Glueck[Welches + 1].ToString();
		AutoInfoWert[6].m_Text = NutzerAuto.ZeitBonus[Welches + 1].ToString();
	}

	public void PaintMainScreen(int welcher)
	{

	}

	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
			case 2:
				// KaufeAuto gets the same +1 model number. Result 0 refills the garage view when
				// it exists, closes the popup and, outside the garage scene, hides the content
				// folder; results 1 and 2 each open a notice with their own texts.
				if (Game.getcurrentPlayer().m_Garage[0].KaufeAuto((byte)(choosenAuto + 1)) == 0)
				{
                    if (GetGarageCars.instance != null)
                        GetGarageCars.instance.FuelleGarage();
					Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
					if (LevelControll.instance.CurrentScene != LevelScenes.Garage)
					{
                        GetGarageCars.ActivateContentFolder(false);
                        
					}
                } else
                    if (Game.getcurrentPlayer().m_Garage[0].KaufeAuto((byte)(choosenAuto + 1)) == 1)
                    {
                        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                        Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                        Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1427) ;
                        Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1428) ;
                } else if (Game.getcurrentPlayer().m_Garage[0].KaufeAuto((byte)(choosenAuto + 1)) == 2)
                    {
                        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                        Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                        Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1429) ;
                        Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1430);
                }
                break;
		}

	}

	public void CheckInEvents()
	{
		// Hooks the static RePaint, so a repaint event recreates the shop, resets it to the first
		// car and refills it.
		EventManager.RePaint += RePaint;
	}
	void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}
	new public static void RePaint()
	{
		GetInstance();
	}

}
