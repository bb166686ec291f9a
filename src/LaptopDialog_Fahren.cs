/*
 * Drives the laptop's driving sub-screen for the current player. It offers a driving-style slider,
 * a licence-effort slider with a progress bar, a paid licence exam, and a panel of insurance, time
 * budget and car value figures. All layout comes from LaptopDialog's Positions array, so that
 * dialog's layout must already be loaded when SetSchirm runs. Aufruf refreshes state when the tab
 * is opened: it rebuilds the labels, counts the cars in the first garage, syncs both sliders from
 * the player and fills the value labels. Paint then reads m_FuehrerscheinStatus on each frame to
 * decide which sliders appear, and writes the slider values back into the player.
 */
using Enums;
using UnityEngine;


public class LaptopDialog_Fahren : PopDialog
{
	static LaptopDialog_Fahren _instance;
	public Label BoxU;
	public int ButtonSelektiert;

	private SlotSlider Fahrstilslider;
	private Label FahrstilInfo;
	private SlotSlider Lappenslider;
	private Label LappenInfo;
	private Label LappenFortschritt;
	private Button LappenButton;
	int choosenAuto;
	/// <summary>
	/// Car count of the first garage, taken only in Aufruf; PaintMainScreen needs it to be non-zero
	/// to show the driving-style slider.
	/// </summary>
	int AnzahlAutos;
    private Label FStatus;

    /// <summary>
    /// Headings for the two slider panels: entry 0 is painted above the driving-style slider and
    /// entry 1 above the licence slider.
    /// </summary>
    private Label[] Ueber = new Label[2];
    /// <summary>
    /// Caption and value columns of the info panel; only rows 0 to 5 are ever painted.
    /// </summary>
    private Label[] InfoWas = new Label[7];
    private Label[] InfoWert = new Label[7];

    public LaptopDialog_Fahren() : base()
	{

	}
	public void Nullstellen()
	{
		_instance = null;
	}
	void InitSlider()
	{
		// Each slider is built once and then repositioned and set from the player's stored value,
		// so reopening the tab shows the saved choice.
		Nutzer n = Game.getcurrentPlayer();
		if (Fahrstilslider == null)
		{
			Fahrstilslider = new SlotSlider();
			Fahrstilslider.lab[0].m_Text = "";
			Fahrstilslider.m_Typ = 2;
		}
		Fahrstilslider.SetPos(LaptopDialog.GetInstance().Positions[29], false);
		Fahrstilslider.SetWert(n.m_Fahrstil);
		if (Lappenslider == null)
		{
			Lappenslider = new SlotSlider();
			Lappenslider.lab[0].m_Text = "";
			Lappenslider.m_Typ = 2;
		}
		Lappenslider.SetPos(LaptopDialog.GetInstance().Positions[30], false);
		Lappenslider.SetWert(n.m_FuehrerscheinEinsatz);
	}
	public void Aufruf()
	{
		// SetSchirm must run before getAutoInfos, which writes into the labels it creates.
		SetSchirm();
		AnzahlAutos = Game.getcurrentPlayer().m_Garage[0].AnzahlAutos();
		InitSlider();
		getAutoInfos();

    }
	public static LaptopDialog_Fahren GetInstance()
	{
		if (_instance == null)
		{
			_instance = new LaptopDialog_Fahren();
			_instance.CheckInEvents();
			_instance.SetSchirm();
		}
		else
			_instance.SetTexte();
		
		// choosenAuto and the display flags are reset on every call, including each RePaint; later
		// calls after the first only refresh the texts.
		_instance.choosenAuto = 0;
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
        // Rows are stacked 26 pixels apart: row i starts at the base rect's top plus 26 times i
        // and keeps its height, so row 2 starts 52 pixels down.
        int dy = 26;
        for (int i = 0;i < 2; i++)
        {
            if (Ueber[i] == null)
                Ueber[i] = new Label();
            Ueber[i].m_Fontgr = 20;
            Ueber[i].m_Farbe = Farbe.weiss;
            Ueber[i].m_Pos = LaptopDialog.GetInstance().Positions[33+i];
            Ueber[i].m_Pos.yMin += dy * i;
            Ueber[i].m_Pos.yMax = Ueber[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[33].height;
            Ueber[i].m_Alligment = TextAnchor.MiddleLeft;
        }
        if (FahrstilInfo == null)
			FahrstilInfo = new Label();
		FahrstilInfo.m_Fontgr = 20;
		FahrstilInfo.m_Farbe = Farbe.schwarz;
		FahrstilInfo.m_Pos = LaptopDialog.GetInstance().Positions[37];
		FahrstilInfo.m_Alligment = TextAnchor.MiddleLeft;
        if (LappenInfo == null)
			LappenInfo = new Label();
		LappenInfo.m_Fontgr = 20;
		LappenInfo.m_Farbe = Farbe.schwarz;
		LappenInfo.m_Pos = LaptopDialog.GetInstance().Positions[38];
		LappenInfo.m_Alligment = TextAnchor.MiddleLeft;
        if (LappenFortschritt == null)
            LappenFortschritt = new Label();
        LappenFortschritt.m_Fontgr = 20;
        LappenFortschritt.m_Farbe = Farbe.weiss;
        LappenFortschritt.m_Pos = LaptopDialog.GetInstance().Positions[40];
        LappenFortschritt.m_Alligment = TextAnchor.MiddleLeft;
        // The info rows use the same 26-pixel step, starting from Positions[31] for captions and
        // Positions[32] for values.
        for (int i =0; i < 7; i++)
        {
            if (InfoWas[i] == null)
                InfoWas[i] = new Label();
            InfoWas[i] = new Label();
            InfoWas[i].m_Fontgr = 20;
            InfoWas[i].m_Farbe = Farbe.weiss;
            InfoWas[i].m_Pos = LaptopDialog.GetInstance().Positions[31];
            InfoWas[i].m_Pos.yMin += dy * i;
            InfoWas[i].m_Pos.yMax = InfoWas[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[31].height;
            InfoWas[i].m_Alligment = TextAnchor.MiddleLeft;

            if (InfoWert[i] == null)
                InfoWert[i] = new Label();
            InfoWert[i].m_Fontgr = 20;
            InfoWert[i].m_Farbe = Farbe.weiss;
            InfoWert[i].m_Pos = LaptopDialog.GetInstance().Positions[32];
            InfoWert[i].m_Pos.yMin += dy * i;
            InfoWert[i].m_Pos.yMax = InfoWert[i].m_Pos.yMin + LaptopDialog.GetInstance().Positions[32].height;
            InfoWert[i].m_Alligment = TextAnchor.MiddleLeft;
        }
        // Rows 4 and 5 are then moved to their own rectangles, replacing the stacked positions
        // computed above.
        InfoWas[4].m_Pos = LaptopDialog.GetInstance().Positions[47];
        InfoWert[4].m_Pos = LaptopDialog.GetInstance().Positions[48];
        InfoWas[5].m_Pos = LaptopDialog.GetInstance().Positions[49];
        InfoWert[5].m_Pos = LaptopDialog.GetInstance().Positions[50];


        // The exam button is created once; only its position follows the reloaded layout.
        if (LappenButton == null)
        {
            LappenButton = new Button();
            LappenButton.m_Typ = 25;
            LappenButton.m_Ebene = 1;
            LappenButton.m_Fontgr = 18;
        }
        LappenButton.m_Pos = LaptopDialog.GetInstance().Positions[41];


        if (FStatus == null)
        {
            FStatus = new Label();
            FStatus.m_Fontgr = 20;
            FStatus.m_Farbe = Farbe.weiss;
            FStatus.m_Alligment = TextAnchor.MiddleLeft;
        }
        FStatus.m_Pos = LaptopDialog.GetInstance().Positions[46];


        SetTexte();

    }
    void SetTexte()
    {
        BoxU.m_Text = Sprache.Text(1394)+"/"+Sprache.Text(1395);
        InfoWas[0].m_Text = Sprache.Text(1396);
        InfoWas[1].m_Text = Sprache.Text(1397);
        InfoWas[2].m_Text = Sprache.Text(1398);
        InfoWas[3].m_Text = "";
        InfoWas[4].m_Text = Sprache.Text(420); //"Zeitbudget 
        InfoWas[5].m_Text = Sprache.Text(1421);// "Autowert"
        Ueber[0].m_Text = Sprache.Text(1394);
        Ueber[1].m_Text = Sprache.Text(1395);
        LappenButton.m_Text = Sprache.Text(1399);
        
    }

    public override bool Paint()
	{



        GUI.DrawTexture(LaptopDialog.GetInstance().Positions[45], GUI_Token_Elemente.instance.BackgroundsGarage[3]);



        BoxU.m_Pos = LaptopDialog.GetInstance().Positions[4];
		BoxU.Paint();

        // Insurance 3 decides the panel. When it is taken out (abgeschlossen not 0), rows 0 to 5
        // are shown. Otherwise rows 0 to 2 are skipped, and row 3 moves to Positions[51] and [52]
        // with its own caption and an empty value.
        Versicherung v = Game.getcurrentPlayer().finanzen.getVersicherung(3);
		int nStart = 3;
        if (v.abgeschlossen != 0)
		{
			nStart = 0;
        } else
        {
            InfoWas[3].m_Pos = LaptopDialog.GetInstance().Positions[51];
            InfoWert[3].m_Pos = LaptopDialog.GetInstance().Positions[52];
            InfoWert[3].m_Text = "";
            InfoWas[3].m_Text = Sprache.Text(1400);
        }
		for (int i = nStart; i < 6; i++)
		{
			InfoWas[i].Paint();
			InfoWert[i].Paint();
		}
		PaintMainScreen(ButtonSelektiert);

		return false;
	}

	public void PaintMainScreen(int welcher)
	{
        
        Nutzer n = Game.getcurrentPlayer();
        // A status from 11 to 99 means the licence branch is done: with no car only the status
        // line shows, otherwise the driving-style slider. A status of exactly 10 or 100 shows only
        // the status line, since neither slider condition holds.
        if (n.m_FuehrerscheinStatus > 10 && n.m_FuehrerscheinStatus < 100)
        {
            if (AnzahlAutos == 0)
            {
                FStatus.m_Text = Sprache.Text(1401);
                
            }
            else
            {
                FStatus.m_Text = Sprache.Text(1402);
                GUI.DrawTexture(LaptopDialog.GetInstance().Positions[35], guiToken.TaktikboardSliderBackground);
                Ueber[0].m_Text = Sprache.Text(1394);
                Ueber[0].m_Farbe = Farbe.weiss;
                Ueber[0].Paint();
                Fahrstilslider.Paint();
                SetFahrstilText(n);
                FahrstilInfo.Paint();
                // The slider value is written back to the player on each frame, so while this
                // screen is painted the slider is the live source of m_Fahrstil.
                n.m_Fahrstil = (byte)Fahrstilslider.Leiste.m_Wert;
            }
        } else
        {
            FStatus.m_Text = Sprache.Text(1403);
        }
        FStatus.Paint();
        // A status below 10 is the progress itself, and above 100 the progress is the status minus
        // 100. Progress counts in tenths, so a status of 104 gives 4 and a bar value of 40.
        if (n.m_FuehrerscheinStatus < 10 || n.m_FuehrerscheinStatus > 100)
        {
            GUI.DrawTexture(LaptopDialog.GetInstance().Positions[36], guiToken.TaktikboardSliderBackground);
            Ueber[1].Paint();
            Lappenslider.Paint();
            SetLappenText(n);
            LappenInfo.Paint();
            LappenFortschritt.Paint();
            int sF = n.m_FuehrerscheinStatus;
            if (n.m_FuehrerscheinStatus > 100)
                sF = sF - 100;
            GBalken.PaintNBalken(LaptopDialog.GetInstance().Positions[39], sF * 10, 1);
            n.m_FuehrerscheinEinsatz = (byte)Lappenslider.Leiste.m_Wert;
            // The exam button appears only from progress 7 on, which is 70 on the bar.
            if (sF >= 7)
            {
                if (LappenButton.Paint())
                    KlickEvent(2);

            }
        }



    }
    /// <summary>
    /// Effort values 0 to 3 each pick a caption, and any other value leaves the previous text. The
    /// progress line uses a different caption above 100: a status of 104 shows 40% and a status of
    /// 6 shows 60%.
    /// </summary>
    private void SetLappenText(Nutzer pNutzer)
    {
        switch (pNutzer.m_FuehrerscheinEinsatz)
        {
            case 0:
                LappenInfo.m_Text = Sprache.Text(1404);
                break;
            case 1:
                LappenInfo.m_Text= Sprache.Text(1405);
                break;
            case 2:
                LappenInfo.m_Text= Sprache.Text(1406);
                break;
            case 3:
                LappenInfo.m_Text= Sprache.Text(1407);
                break;
        }
        int sF = pNutzer.m_FuehrerscheinStatus;
        if (sF > 100)
        {
            sF = sF - 100;
            LappenFortschritt.m_Text= Sprache.Text(1408)+": "+(sF*10).ToString("")+"%";
        }
        else
            LappenFortschritt.m_Text = Sprache.Text(1409) + ": " + (pNutzer.m_FuehrerscheinStatus*10).ToString("")+"%";
    }



    /// <summary>
    /// Style values 0 to 3 each pick a caption; other values keep the last text.
    /// </summary>
    private void SetFahrstilText(Nutzer pNutzer)
    {
        switch (pNutzer.m_Fahrstil)
        {
            case 0:
                FahrstilInfo.m_Text = Sprache.Text(1410);
                break;
            case 1:
                FahrstilInfo.m_Text = Sprache.Text(1411);
                break;
            case 2:
                FahrstilInfo.m_Text = Sprache.Text(1412);
                break;
            case 3:
                FahrstilInfo.m_Text = Sprache.Text(1413);
                break;
        }
    }

    void getAutoInfos()
    {
        Versicherung v = Game.getcurrentPlayer().finanzen.getVersicherung(3);
       
        // Insurance rows 0 to 2 are filled only when that insurance exists; otherwise they keep
        // their earlier text and Paint skips them.
        if (v.abgeschlossen != 0)
        {
            InfoWert[0].m_Text = "";
            InfoWert[1].m_Text = global::HF.FormatGTZ(v.m_Rate, 0);
            InfoWert[2].m_Text = v.GetSelbstbeteiligung().ToString() + " %";
        }

        InfoWert[3].m_Text = "";
        InfoWert[4].m_Text = Game.getcurrentPlayer().m_Zeitbudget.ToString(); ;
        InfoWert[5].m_Text = global::HF.FormatGTZ(Game.getcurrentPlayer().m_Garage[0].GetAutoVermögen(),0);
    }

    public override void KlickEvent(int welches)
	{
        switch (welches)
        {

            case 2:
                // Exam attempt: u is the progress, the status with any 100 offset removed.
                Nutzer n = Game.getcurrentPlayer();
                int u = n.m_FuehrerscheinStatus;
                if (n.m_FuehrerscheinStatus > 100)
                    u = n.m_FuehrerscheinStatus - 100;

                // The exam costs 2000, so a balance below that only shows a notice and changes
                // nothing.
                if (n.m_Konto < 2000)
                {
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                    Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                    Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1414) +" "+ global::HF.FormatGTZ(2000, 0);
                    Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1415);
                    return;
                }
                // Pass or fail, 2000 is charged. A pass sets the status to 20, inside the 11 to 99
                // band, so the next paint shows the driving-style slider instead of the licence
                // slider.
                if (NutzerAuto.MachePruefung(u))
                {
                    n.AusgabenVerrechnen(2000, Kalkulation.Kontobewegung.unterhalt, Sprache.Text(1416));
                    n.m_FuehrerscheinStatus = 20;
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                    Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                    Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1417);
                    Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1414)+" "+ global::HF.FormatGTZ(2000, 0) + "\n"+Sprache.Text(1420);

                } else
                {
                    n.AusgabenVerrechnen(2000, Kalkulation.Kontobewegung.unterhalt, Sprache.Text(1416));
                    // A failure subtracts half the progress, rounded down, from the raw status, so
                    // 108 (u 8) becomes 104 and 8 becomes 4, keeping these examples in their band
                    // with progress 4.
                    n.m_FuehrerscheinStatus = (byte)(n.m_FuehrerscheinStatus - (u / 2));
                    Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
                    Main_Grafik.instance.HinweisDialog.m_Typ = 2;
                    Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1418);
                    Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1414) + " "+ global::HF.FormatGTZ(2000, 0)+"\n"+Sprache.Text(1419);

                }
            

                 break;

        }

        
	}

	public void CheckInEvents()
	{
		// Hooks the static RePaint so a repaint event recreates or refreshes this singleton.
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
