/*
 * Shows the national team line-up popup by passing the drawing to the shared AufstellungsDialog.
 * Every GetInstance call re-runs SetSchirm and SetTexte, prepares the line-up with
 * PrepareAufstellung(true, 0), sets its selection colour to black and re-reads the game world into
 * pWelt. Paint draws a pennant background unless the line-up dialog is in its werte mode, then
 * paints that dialog. The friendly-match helpers collect each continent's activated m_NTTests
 * entry and choose one by ButtonSelektiert.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NationalDialog_Aufstellung : PopDialog
{
	private static NationalDialog_Aufstellung instance;
	public Label[] Ueber = new Label[3];
	public Button_Menue NaviVerti;
	public int ButtonSelektiert;
	public int SelTabelle;
	private Pokal pPokal;
	private Welt pWelt;
	public Label keinEintrag;
	public List<Pokal> dieFreundschaftsspiel = new List<Pokal>();
	/// <summary>
	/// Static, so it is shared by every instance. It is reassigned from
	/// AufstellungsDialog.GetInstance on each fetch.
	/// </summary>
	private static AufstellungsDialog dAufstellung;

	public NationalDialog_Aufstellung()
	{
	}

	public void Nullstellen()
	{
		NationalDialog_Aufstellung.instance = null;
	}

	public static NationalDialog_Aufstellung GetInstance()
	{
		if (NationalDialog_Aufstellung.instance == null)
		{
			NationalDialog_Aufstellung.instance = new NationalDialog_Aufstellung();
			NationalDialog_Aufstellung.instance.CheckInEvents();
			NationalDialog_Aufstellung.instance.SetSchirm();
			NationalDialog_Aufstellung.instance.SetTexte();
			NationalDialog_Aufstellung.dAufstellung = AufstellungsDialog.GetInstance();
			// Both branches run the same preparation. Only the first call creates the object and
			// registers the RePaint handler.
			NationalDialog_Aufstellung.dAufstellung.PrepareAufstellung(true, 0);
		}
		else
		{
			NationalDialog_Aufstellung.instance.SetSchirm();
			NationalDialog_Aufstellung.instance.SetTexte();
			NationalDialog_Aufstellung.dAufstellung = AufstellungsDialog.GetInstance();
			NationalDialog_Aufstellung.dAufstellung.PrepareAufstellung(true, 0);
		}
		NationalDialog_Aufstellung.dAufstellung.wahlFarbe = Enums.Farbe.schwarz;
		NationalDialog_Aufstellung.instance.mit_Portrait = false;
		NationalDialog_Aufstellung.instance.mit_HUD = false;
		NationalDialog_Aufstellung.instance.mit_WeiterButton = false;
		NationalDialog_Aufstellung.instance.mit_Verein = false;
		NationalDialog_Aufstellung.instance.mit_QuickMenue = false;
		NationalDialog_Aufstellung.instance.mitIconMenue = false;
		NationalDialog_Aufstellung.instance.mit_Logo = false;
		// pWelt is assigned after SetSchirm. GetCurrentSpieltagFreundschaft refreshes it itself
		// before GetFreundschaftsspiele reads it.
		NationalDialog_Aufstellung.instance.pWelt = Main.instance.GetSpielewelt();
		return NationalDialog_Aufstellung.instance;
	}

	private void GetCurrentSpieltag()
	{
	}

	private void GetSpieltagsAnzeige()
	{
	}

	private void GetCurrentSpieltagFreundschaft()
	{
		this.pWelt = Main.instance.GetSpielewelt();
		this.GetFreundschaftsspiele();
		// An out-of-range index falls back to 0. For example, ButtonSelektiert 3 with two matches
		// becomes 0.
		if (this.ButtonSelektiert >= this.dieFreundschaftsspiel.Count)
		{
			this.ButtonSelektiert = 0;
		}
		// With no matches, pPokal keeps whatever value it held before.
		if (this.dieFreundschaftsspiel.Count > 0)
		{
			this.pPokal = this.dieFreundschaftsspiel[this.ButtonSelektiert];
		}
	}

	public void PaintSelektfelder()
	{
	}

	public override void SetSchirm()
	{
		this.GetCurrentSpieltag();
		if (this.keinEintrag == null)
		{
			this.keinEintrag = new Label();
		}
		this.keinEintrag.m_Pos = PositionHolder.NationalDialogPos[7];
		this.keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
		this.keinEintrag.m_Farbe = Enums.Farbe.schwarz;
		this.keinEintrag.m_Fontgr = 20;
		this.keinEintrag.m_Text = Sprache.Text(571);
		// The header labels are created once and restyled on every call. Only Ueber[0] gets a text
		// in SetTexte.
		if (this.Ueber[0] == null)
		{
			this.Ueber[0] = new Label();
		}
		this.Ueber[0].m_Pos = PositionHolder.NationalDialogPos[8];
		this.Ueber[0].m_Alligment = TextAnchor.MiddleCenter;
		this.Ueber[0].m_Farbe = Enums.Farbe.weiss;
		this.Ueber[0].m_Fontgr = 18;
		this.Ueber[0].m_BGImage = GUI_Token.instance.LabelBG[0];
		if (this.Ueber[1] == null)
		{
			this.Ueber[1] = new Label();
		}
		this.Ueber[1].m_Pos = PositionHolder.NationalDialogPos[9];
		this.Ueber[1].m_Alligment = TextAnchor.MiddleCenter;
		this.Ueber[1].m_Farbe = Enums.Farbe.weiss;
		this.Ueber[1].m_Fontgr = 18;
		this.Ueber[1].m_BGImage = GUI_Token.instance.LabelBG[0];
		if (this.Ueber[2] == null)
		{
			this.Ueber[2] = new Label();
		}
		this.Ueber[2].m_Pos = PositionHolder.NationalDialogPos[10];
		this.Ueber[2].m_Alligment = TextAnchor.MiddleCenter;
		this.Ueber[2].m_Farbe = Enums.Farbe.weiss;
		this.Ueber[2].m_Fontgr = 18;
		this.Ueber[2].m_BGImage = GUI_Token.instance.LabelBG[0];
		this.PaintSelektfelder();
		// SetTexte runs here and again right after SetSchirm in GetInstance.
		this.SetTexte();
	}

	public int GetFreundschaftsspiele()
	{
		// The list is cleared first so repeated calls do not pile up entries. With five
		// continents, two of them activated, the method returns 2.
		this.dieFreundschaftsspiel.Clear();
		for (int i = 0; i < this.pWelt.m_Kontinente.Count; i++)
		{
			if (this.pWelt.m_Kontinente[i].m_NTTests.m_Aktiviert)
			{
				this.dieFreundschaftsspiel.Add(this.pWelt.m_Kontinente[i].m_NTTests);
			}
		}
		return this.dieFreundschaftsspiel.Count;
	}

	private void SetTabelle()
	{
	}

	private void SetTexte()
	{
		this.Ueber[0].m_Text = Sprache.Text(339);
	}

	public override bool Paint()
	{
		bool mitHintergrund = true;
		// In the werte display mode the pennant background is left out and only the line-up dialog
		// is painted.
		if (NationalDialog_Aufstellung.dAufstellung != null && NationalDialog_Aufstellung.dAufstellung.aktModus == AufstellungsDialog.anzeigeModus.werte)
		{
			mitHintergrund = false;
		}
		if (mitHintergrund)
		{
			GUI.DrawTexture(PositionHolder.NationalDialogPos[21], this.guiToken.WimpelBoxen[1]);
		}
		NationalDialog_Aufstellung.dAufstellung.Paint();
		return false;
	}

	public void PaintNavi()
	{
		int knopf = this.NaviVerti.Paint();
		// A negative result means no navigation button was clicked this frame.
		if (knopf >= 0)
		{
			this.NaviVerti.m_Selector = true;
			this.ButtonSelektiert = knopf;
			this.KlickEvent(knopf);
			this.SetSchirm();
		}
	}

	public override void KlickEvent(int welches)
	{
		// No case has an action, so the navigation only changes ButtonSelektiert and rebuilds the
		// screen.
		switch (welches)
		{
		case 0:
			break;
		case 1:
			break;
		case 2:
			break;
		case 3:
			break;
		case 4:
			break;
		case 5:
			break;
		case 6:
			break;
		case 7:
			break;
		case 8:
			break;
		}
	}

	public void CheckInEvents()
	{
		EventManager.RePaint += new EventManager.RePaintDel(RePaint);
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
	}

	/// <summary>
	/// Empty, so the handler registered in CheckInEvents has no effect.
	/// </summary>
	public static void RePaint()
	{
	}
}
