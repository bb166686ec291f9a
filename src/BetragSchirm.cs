/*
 * Provides a popup for choosing a numeric amount through a Geldkurve control, with OK, cancel and
 * an optional delete button. Callers fetch the shared instance with GetInstance and then call Set,
 * because GetInstance runs SetSchirm, which replaces the Geldkurve and would discard earlier
 * settings. Each Paint reads the chosen value back into m_Wert before handling the buttons, and
 * KlickEvent closes the popup and signals the result through EventManager. A RePaint handler,
 * registered once when the instance is created, rebuilds the layout and carries the curve's
 * settings across.
 */
using UnityEngine;

public class BetragSchirm : PopDialog
{
	public BetragSchirm()
	{
		this.SwichtSchirmart(Schirm.Schirmtyp.PopUP);
		this.Runden = BetragSchirm.RoundArt.Einer;
		this.m_Titel = new Label();
		this.m_Titel.m_Text = Sprache.Text(1756);
		this.m_Titel.m_Farbe = Enums.Farbe.schwarz;
		this.mit_Logo = false;
		this.mit_Portrait = false;
		this.mit_Verein = false;
		this.mit_HUD = false;
		this.mit_WeiterButton = false;
		this.mit_QuickMenue = false;
		this.mitIconMenue = false;
	}

	/// <summary>
	/// Stores the bounds and mode on both the screen and the Geldkurve. The curve's range always
	/// starts at 0 and ends at WertMax, and tRunden goes only to the curve, not to the Runden
	/// field.
	/// </summary>
	public void Set(string Titel, int Wert, int WertMax, int tGenauigkeit, int tOStelle, int tUStelle, BetragSchirm.Art welche, BetragSchirm.RoundArt tRunden, bool LoeschenButton)
	{
		this.m_Titel.m_Text = Titel;
		this.m_Genauigkeit = tGenauigkeit;
		this.m_UStelle = tUStelle;
		this.m_OStelle = tOStelle;
		this.Typ = welche;
		this.mitLoeschen = LoeschenButton;
		this.m_WertMAX = WertMax;
		this.m_Wert = Wert;
		this.geldkurve.m_MaxWert = (float)this.m_WertMAX;
		this.geldkurve.m_MinWert = 0f;
		this.geldkurve.m_Wert = this.m_Wert;
		this.geldkurve.Art = this.Typ;
		this.geldkurve.Runden = tRunden;
	}

	public static BetragSchirm GetInstance()
	{
		if (BetragSchirm.instance == null)
		{
			BetragSchirm.instance = new BetragSchirm();
			// Centres a half-size rectangle using integer division; on a 1920x1080 screen this
			// gives x 480, y 270, width 960 and height 540.
			BetragSchirm.instance.SetPos(Screen.width / 2 - Screen.width / 4, Screen.height / 2 - Screen.height / 4, Screen.width / 2, Screen.height / 2);
			BetragSchirm.instance.CheckInEvents();
		}
		BetragSchirm.instance.SetSchirm();
		return BetragSchirm.instance;
	}

	public override void SetSchirm()
	{
		this.BG = this.guiToken.Popup[2];
		this.geldkurve = new Geldkurve();
		this.Abr_Button = new Button();
		this.Abr_Button.m_Ebene = 1;
		this.OK_Button = new Button();
		this.OK_Button.m_Ebene = 1;
		this.m_LoeschenButton = new Button();
		this.OK_Button.m_Typ = 0;
		this.Abr_Button.m_Typ = 0;
		this.OK_Button.m_Fontgr = 30;
		this.Abr_Button.m_Fontgr = 30;
		this.Abr_Button.m_Text = Sprache.Text(370);
		this.m_LoeschenButton.m_Fontgr = 30;
		this.m_LoeschenButton.m_Typ = 0;
		this.OK_Button.m_Text = Sprache.Text(175);
		this.OK_Button.m_Pos = base.GetRelRect(new Rect(200f, 450f, 250f, 50f));
		this.Abr_Button.m_Pos = base.GetRelRect(new Rect(500f, 450f, 250f, 50f));
		this.m_LoeschenButton.m_Pos = base.GetRelRect(new Rect(350f, 390f, 250f, 50f));
		this.m_LoeschenButton.m_Text = Sprache.Text(506);
		this.m_Titel.m_Fontgr = 30;
		this.m_Titel.m_Pos = base.GetRelRect(new Rect(0f, 20f, 960f, 40f));
		this.geldkurve.m_Pos = base.GetRelRect(new Rect(400f, 150f, 200f, 240f));
	}

	public override bool Paint()
	{
		this.PaintBG();
		this.PaintStretchBG();
		GUI_Token.PMatrix(true);
		this.PaintScreen();
		this.m_Titel.Paint();
		if (this.OK_Button.Paint())
		{
			this.KlickEvent(1);
		}
		if (this.Abr_Button.Paint())
		{
			this.KlickEvent(2);
		}
		if (this.mitLoeschen && this.m_LoeschenButton.Paint())
		{
			this.KlickEvent(3);
		}
		return false;
	}

	/// <summary>
	/// Paint calls this before the buttons, so m_Wert holds the value shown in this frame when OK
	/// or delete is handled. The float result is truncated toward zero.
	/// </summary>
	public override void PaintScreen()
	{
		this.m_Wert = (int)this.geldkurve.Paint();
	}

	public override void KlickEvent(int welches)
	{
		if (welches == 1)
		{
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			EventManager.Value = this.m_KlickEvent;
			EventManager.CallEvent(2);
			return;
		}
		if (welches == 2)
		{
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			// Cancel fires event 0 and leaves EventManager.Value untouched.
			EventManager.CallEvent(0);
			return;
		}
		if (welches != 3)
		{
			return;
		}
		// Delete reports the same way as OK, but only after m_Wert has been forced to 0.
		this.m_Wert = 0;
		Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
		EventManager.Value = this.m_KlickEvent;
		EventManager.CallEvent(2);
	}

	public void CheckInEvents()
	{
		EventManager.RePaint += BetragSchirm.RePaint;
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= BetragSchirm.RePaint;
	}

	public static void RePaint()
	{
		// GetInstance below calls SetSchirm, which creates a new Geldkurve, so the old one is kept
		// here and its range, value, kind and rounding are copied onto the replacement.
		Geldkurve alt = BetragSchirm.instance.geldkurve;
		BetragSchirm.GetInstance();
		BetragSchirm.instance.geldkurve.m_MaxWert = alt.m_MaxWert;
		BetragSchirm.instance.geldkurve.m_MinWert = alt.m_MinWert;
		BetragSchirm.instance.geldkurve.m_Wert = alt.m_Wert;
		BetragSchirm.instance.geldkurve.Art = alt.Art;
		BetragSchirm.instance.geldkurve.Runden = alt.Runden;
	}

	private static BetragSchirm instance;

	private Button m_LoeschenButton;

	private Button[] m_Minus = new Button[11];

	private Button[] m_Plus = new Button[11];

	private Label[] m_Ziffer = new Label[12];

	private bool mitLoeschen;

	private Geldkurve geldkurve;

	public int m_WertMAX;

	public int m_Wert;

	public int m_Groesse;

	public int m_Genauigkeit;

	public int m_UStelle;

	public int m_OStelle;

	public BetragSchirm.Art Typ;

	public BetragSchirm.RoundArt Runden;

	public enum Art
	{
		Person,
		Geld,
		Monate,
		Stueck
	}

	public enum RoundArt
	{
		Einer,
		Zehner,
		Hunderter,
		Tausender,
		Zehntausender,
		Hundertausender
	}
}
