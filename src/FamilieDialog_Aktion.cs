/*
 * Shows a popup for one family action, with a header frame, the action's button text, the outcome
 * text of dasResult, a list of effects and an exit button. GetInstance builds or refreshes the
 * single shared instance and reads the layout rectangles from a CSV file before SetSchirm places
 * each element. The flag hoch chooses one of two layouts from the ten rectangles. Callers set
 * dieAktion, and optionally dasResult, before Paint or SetWirkung run.
 */
using System;
using UnityEngine;

public class FamilieDialog_Aktion : PopDialog
{
	public static FamilieDialog_Aktion instance;

	/// <summary>
	/// These ten rectangles are placeholders. LoadPositons replaces the whole array with what the
	/// CSV yields, and the code reads indices 0 to 9 from it.
	/// </summary>
	public Rect[] Positions = new Rect[10];

	public Label BoxU;

	public Label BoxErg;

	private WirkungsLabel wirkung;

	public NAktionen dieAktion;

	public NAktionResult dasResult;

	public Button ExitButton; 

	/// <summary>
	/// True uses rectangles 0 to 4 and false uses 5 to 9: header 0 or 9, exit 1 or 8, title 2 or 7,
	/// result 3 or 6, effects 4 or 5.
	/// </summary>
	public bool hoch = true;

	/// <summary>
	/// Positions are reloaded on every call, so edits to the layout file take effect the next time
	/// the dialog opens. The display flags below are reset on every call too.
	/// </summary>
	public static FamilieDialog_Aktion GetInstance()
	{
		if (FamilieDialog_Aktion.instance == null)
		{
			FamilieDialog_Aktion.instance = new FamilieDialog_Aktion();
            FamilieDialog_Aktion.instance.LoadPositons();
			FamilieDialog_Aktion.instance.CheckInEvents();
			FamilieDialog_Aktion.instance.SetSchirm();
		}
		else
		{
			FamilieDialog_Aktion.instance.LoadPositons();
			FamilieDialog_Aktion.instance.SetTexte();
			FamilieDialog_Aktion.instance.SetSchirm();
		}
		FamilieDialog_Aktion.instance.mit_Portrait = false;
		FamilieDialog_Aktion.instance.mit_HUD = false;
		FamilieDialog_Aktion.instance.mit_WeiterButton = false;
		FamilieDialog_Aktion.instance.mit_Verein = false;
		FamilieDialog_Aktion.instance.mit_QuickMenue = false;
		FamilieDialog_Aktion.instance.mitIconMenue = false;
		FamilieDialog_Aktion.instance.mit_Logo = false;
		return FamilieDialog_Aktion.instance;
	}

	public override void SetSchirm()
	{
		

		if (this.BoxU == null)
		{
			this.BoxU = new Label();
		}
		if (hoch == true)
		{
			this.BoxU.m_Pos = Positions[2];
		}
		else
		{
			this.BoxU.m_Pos = Positions[7];
		}
		this.BoxU.m_Alligment = TextAnchor.UpperLeft;
		this.BoxU.m_Farbe = Enums.Farbe.schwarz;
		this.BoxU.m_Fontgr = 20;

		if (this.BoxErg == null)
		{
			this.BoxErg = new Label();
		}
		if (hoch == true)
		{
			this.BoxErg.m_Pos = Positions[3];
		}
		else
		{
			this.BoxErg.m_Pos = Positions[6];
		}
		this.BoxErg.m_Alligment = TextAnchor.MiddleLeft;
		this.BoxErg.m_Farbe = Enums.Farbe.schwarz;
		this.BoxErg.m_Fontgr = 20;


		if (this.wirkung == null)
		{
			this.wirkung = new WirkungsLabel();
		}		

		SetTexte();
		InitButtons();
	}

	private void InitButtons()
	{
		if (ExitButton == null)
		{
			ExitButton = new Button();
			ExitButton.m_Typ = 65; // Button kommt aus der Arena/menue Grafik
			ExitButton.m_Ebene = 1; // untere Ebene
		}
		if (hoch == true)
		{
			ExitButton.m_Pos = Positions[1];
		}
		else
		{
			ExitButton.m_Pos = Positions[8];
		}
	}

	/// <summary>
	/// Must run after SetSchirm, which creates wirkung. Writes a name and a value line for each
	/// effect in dasResult, and looks up the texts in the Wirk_H tables by the effect's kind. With
	/// no result or no effect list the count becomes 0.
	/// </summary>
	public void SetWirkung()
	{
		this.wirkung.m_schriftFarbe = Enums.Farbe.schwarz;
		if (hoch == true)
		{
			this.wirkung.m_Pos = Positions[4];
		}
		else
		{
			this.wirkung.m_Pos = Positions[5];
		}
		if (dasResult == null || dasResult.m_Wirkung == null || dasResult.m_Wirkung.Count < 0)
		{
			wirkung.m_Anzahl = 0;
		}
		else
		{
			wirkung.m_Anzahl = dasResult.m_Wirkung.Count;
			for (int i = 0; i < dasResult.m_Wirkung.Count; i++)
			{
				this.wirkung.Wirkungname[i].m_Text = StringReplacer.replaceKeywords(Wirk_H.WirkungsText[(int)dasResult.m_Wirkung[i].m_WirkungsArt]);
				this.wirkung.WirkungWert[i].m_Text = Wirk_H.m_WirkungWert[i].ToString() + " " + StringReplacer.replaceKeywords(Wirk_H.m_WirkungZusatz[(int)dasResult.m_Wirkung[i].m_WirkungsArt]);
			}
		}
	}
	private void SetTexte()
	{
	}

	public override bool Paint()
	{
		if (hoch == true)
		{
			GUI.DrawTexture(Positions[0], GUI_Token_Elemente.instance.BackgroundsFamilie[5]);// der Ueberschrift-Rahmen
		}
		else
		{
			GUI.DrawTexture(Positions[9], GUI_Token_Elemente.instance.BackgroundsFamilie[5]);// der Ueberschrift-Rahmen
		}
		// Reads dieAktion every frame, so it must be set before the dialog is painted.
		BoxU.m_Text = StringReplacer.replaceKeywords(dieAktion.m_ButtonText); ;
		BoxU.Paint();

		if (dasResult != null)
		{
			BoxErg.m_Text = StringReplacer.replaceKeywords(dasResult.m_Text); ;
		}
		else
		{
			BoxErg.m_Text = "";
		}

		BoxErg.Paint();

		// The exit button only hides the partner popup and does not clear the current pop screen.
		if (ExitButton.Paint() == true)
		{
			KlickEvent(1);
		}

		this.wirkung.Paint();

		return false;
	}

	/// <summary>
	/// 1 hides the partner popup. 0 and 2 to 8 clear the current pop screen and raise event 0 so
	/// the screen is redrawn. Any other value does nothing.
	/// </summary>
	public override void KlickEvent(int welches)
	{
		switch (welches)
		{
			case 1:
				FamilieDialog_Partner.PopUpSichtbar = false;
				break;
			case (0):
			case (2):
			case (3):
			case (4):
			case (5):
			case (6):
			case (7):
			case (8):
				Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
				// Ausloesen eines Neu-Zeichnen
				EventManager.CallEvent(0);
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

	public static void RePaint()
	{
	}



    public void LoadPositons()
    {
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/familienAktion.csv");
    }
}
