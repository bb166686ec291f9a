/*
 * Shows a statistics popup with a horizontal row of five tab buttons, where each tab shows one of
 * five sub-dialogs held in static fields. GetInstance creates the singleton on first use, fetches
 * the sub-dialogs, subscribes to repaint events and lays out the screen; later calls only refresh
 * the texts. Each Paint draws the backdrop and title, handles tab clicks, then paints the selected
 * sub-dialog. A tab click stores its index in ButtonSelektiert and has that sub-dialog rebuild its
 * screen.
 */
using UnityEngine;

public class PCDialog_Statistik : PopDialog
{
	private static PCDialog_Statistik instance;

	public Label BoxU;

	public Button_Menue UnterNaviHori;

	public int ButtonSelektiert;

	private static PCDialog_Statistik_Tabelle dTabelle;

	private static PCDialog_Statistik_Spieltage dSpieltag;

	private static PCDialog_Statistik_Torjaeger dTor;

	private static PCDialog_Statistik_Pokal dPokal;

	private static PCDialog_Statistik_Werte dWerte;

	public void Nullstellen()
	{
		// Clearing the singleton makes the next GetInstance build a new one, while the sub-dialogs
		// are only reset and their static references are kept.
		instance = null;
		if (dTabelle != null)
		{
			dTabelle.Nullstellen();
		}
		if (dSpieltag != null)
		{
			dSpieltag.Nullstellen();
		}
		if (dTor != null)
		{
			dTor.Nullstellen();
		}
		if (dPokal != null)
		{
			dPokal.Nullstellen();
		}
		if (dWerte != null)
		{
			dWerte.Nullstellen();
		}
	}

	public static PCDialog_Statistik GetInstance()
	{
		if (instance == null)
		{
			instance = new PCDialog_Statistik();
			dTabelle = PCDialog_Statistik_Tabelle.GetInstance();
			dSpieltag = PCDialog_Statistik_Spieltage.GetInstance();
			dTor = PCDialog_Statistik_Torjaeger.GetInstance();
			dPokal = PCDialog_Statistik_Pokal.GetInstance();
			dWerte = PCDialog_Statistik_Werte.GetInstance();
			instance.CheckInEvents();
			instance.SetSchirm();
		}
		else
		{
			instance.SetTexte();
		}
		// These frame flags are cleared on every call, not only when the instance is created.
		instance.mit_Portrait = false;
		instance.mit_HUD = false;
		instance.mit_WeiterButton = false;
		instance.mit_Verein = false;
		instance.mit_QuickMenue = false;
		instance.mitIconMenue = false;
		instance.mit_Logo = false;
		return instance;
	}

	public override void SetSchirm()
	{
		if (BoxU == null)
		{
			BoxU = new Label();
		}
		BoxU.m_Pos = PCDialog.GetInstance().Positions[4];
		BoxU.m_Alligment = TextAnchor.MiddleCenter;
		BoxU.m_Farbe = Enums.Farbe.weiss;
		BoxU.m_Fontgr = 18;
		if (UnterNaviHori == null)
		{
			UnterNaviHori = new Button_Menue(5, false);
			UnterNaviHori.m_AnzahlButtons = 5;
		}
		UnterNaviHori.m_Startpos = PCDialog.GetInstance().Positions[5];
		UnterNaviHori.m_ButtonTyp = 25;
		UnterNaviHori.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		// Each button is placed one unit further than the slot width, so the five buttons sit side
		// by side with a small gap.
		UnterNaviHori.m_Abstand = (int)PCDialog.GetInstance().Positions[5].width;
		UnterNaviHori.m_Abstand++;
		UnterNaviHori.m_Fontgr = 18;
		UnterNaviHori.StartB();
		// A negative selection falls back to the first tab, which matches ButtonSelektiert's
		// default of 0.
		if (UnterNaviHori.m_Sel < 0)
		{
			UnterNaviHori.m_Sel = 0;
		}
		UnterNaviHori.m_Selector = true;
		SetTexte();
	}

	private void SetTexte()
	{
		BoxU.m_Text = Sprache.Text(498);
		UnterNaviHori.button[0].m_Text = Sprache.Text(1092);
		UnterNaviHori.button[0].m_Ebene = 1;
		UnterNaviHori.button[1].m_Text = Sprache.Text(58);
		UnterNaviHori.button[1].m_Ebene = 1;
		UnterNaviHori.button[2].m_Text = Sprache.Text(1370) + "  ";
		UnterNaviHori.button[2].m_Ebene = 1;
		UnterNaviHori.button[3].m_Text = Sprache.Text(1525) + "  ";
		UnterNaviHori.button[3].m_Ebene = 1;
		UnterNaviHori.button[4].m_Text = Sprache.Text(742);
		UnterNaviHori.button[4].m_Ebene = 1;
	}

	public override bool Paint()
	{
		BoxU.m_Pos = PCDialog.GetInstance().Positions[4];
		GUI.DrawTexture(PCDialog.GetInstance().Positions[3], guiToken.PCBoxen[1]);
		BoxU.Paint();
		PaintNavi();
		// The selected index picks the sub-dialog, and any value outside 0 to 4 paints no tab.
		PaintMainScreen(ButtonSelektiert);
		return false;
	}

	public void PaintMainScreen(int welcher)
	{
		switch (welcher)
		{
		case 0:
			dTabelle.Paint();
			break;
		case 1:
			dSpieltag.Paint();
			break;
		case 2:
			dPokal.Paint();
			break;
		case 3:
			dWerte.Paint();
			break;
		case 4:
			dTor.Paint();
			break;
		}
	}

	public void PaintNavi()
	{
		int geklickt = UnterNaviHori.Paint();
		// A negative result from the menu is treated as no click this frame.
		if (geklickt >= 0)
		{
			ButtonSelektiert = geklickt;
			KlickEvent(geklickt);
		}
		Rect mPos = UnterNaviHori.button[ButtonSelektiert].m_Pos;
	}

	/// <summary>
	/// Button order differs from field order: index 2 is dPokal, 3 is dWerte and 4 is dTor. Case 8
	/// clears the current popup screen and calls event 0.
	/// </summary>
	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
		case 0:
			dTabelle.SetSchirm();
			break;
		case 1:
			dSpieltag.SetSchirm();
			break;
		case 2:
			dPokal.SetSchirm();
			dPokal.Aufruf();
			break;
		case 3:
			dWerte.SetSchirm(false);
			break;
		case 4:
			dTor.SetSchirm();
			break;
		case 8:
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			EventManager.CallEvent(0);
			break;
		}
	}

	public void CheckInEvents()
	{
		EventManager.RePaint += RePaint;
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= RePaint;
	}

	public static void RePaint()
	{
		// Calling GetInstance on an existing instance refreshes its texts and flags.
		GetInstance();
	}
}
