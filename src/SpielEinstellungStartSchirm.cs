/*
 * Shows the game settings screen and starts a new game from the choices made there. The settings
 * are player count, difficulty, the game mode menu and, for the third mode, a tournament choice.
 * SetSchirm builds the widgets once, and SetTexte fills texts and resets selector values on each
 * GetInstance call. Paint reapplies layout positions every frame before drawing, and KlickEvent
 * handles going back and starting.
 */
using UnityEngine;

public class SpielEinstellungStartSchirm : Schirm
	{
		private static SpielEinstellungStartSchirm instance;

		private Selectfeld Turnierwahl;

		private Button_Menue bmenue;

		private Button[] Buttons = new Button[5];

		private Selectfeld[] sFeld = new Selectfeld[3];

		private Grafik_Start grafik;

		private Label VersionsLabel;

		private Label SpielmodusLabel;

		/// <summary>
		/// SetTexte runs on every call, so player count and tournament choice return to their
		/// defaults whenever the screen is fetched.
		/// </summary>
		public static SpielEinstellungStartSchirm GetInstance()
		{
			if (instance == null)
			{
				instance = new SpielEinstellungStartSchirm();
				instance.SetSchirm();
			}
			instance.SetTexte();
			return instance;
		}

		/// <summary>
		/// Builds the widgets and their layout from Grafik_Start's positions; texts and value
		/// ranges are set later by SetTexte.
		/// </summary>
		public void SetSchirm()
		{
			if (guiToken == null)
			{
				guiToken = GUI_Token.instance;
			}
			if (grafik == null)
			{
				grafik = Grafik_Start.GetInstance();
			}
			VersionsLabel = new Label();
			VersionsLabel.m_Farbe = Enums.Farbe.grau;
			VersionsLabel.m_Fontgr = 18;
			VersionsLabel.m_Pos = grafik.Positions[15];
			VersionsLabel.m_Alligment = TextAnchor.MiddleRight;
			SpielmodusLabel = new Label();
			SpielmodusLabel.m_Farbe = Enums.Farbe.grau;
			SpielmodusLabel.m_Fontgr = 20;
			SpielmodusLabel.m_Pos = grafik.Positions[19];
			SpielmodusLabel.m_Alligment = TextAnchor.MiddleLeft;
			BG = guiToken.BG[2];
			// sFeld[1] is the player count selector and sFeld[2] the difficulty selector; sFeld[0]
			// is never set.
			sFeld[1] = new Selectfeld();
			sFeld[1].m_Pos = Grafik_Start.instance.Positions[3];
			sFeld[1].m_Typ = 2;
			sFeld[1].mit_Ueberschrift = true;
			sFeld[1].Ueberschrift.m_Fontgr = 20;
			sFeld[1].m_Fontgr = 20;
			sFeld[1].Ueberschrift.m_Farbe = Enums.Farbe.schwarz;
			sFeld[2] = new Selectfeld();
			sFeld[2].m_Pos = Grafik_Start.instance.Positions[4];
			sFeld[2].m_Typ = 1;
			sFeld[2].mit_Ueberschrift = true;
			sFeld[2].Ueberschrift.m_Fontgr = 20;
			sFeld[2].m_Fontgr = 20;
			sFeld[2].Ueberschrift.m_Farbe = Enums.Farbe.schwarz;
			if (Turnierwahl == null)
			{
				Turnierwahl = new Selectfeld();
			}
			Turnierwahl.mit_Ueberschrift = true;
			Turnierwahl.Ueberschrift.m_Fontgr = 20;
			Turnierwahl.m_Fontgr = 20;
			Turnierwahl.Ueberschrift.m_Farbe = Enums.Farbe.schwarz;
			// Vertical menu of three mode buttons; its selected index m_Sel becomes the game mode
			// on start.
			bmenue = new Button_Menue(3);
			bmenue.m_Startpos = Grafik_Start.instance.Positions[5];
			bmenue.m_Fontgr = 20;
			bmenue.m_Abstand = 70;
			bmenue.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
			bmenue.m_Selector = true;
			bmenue.m_Sel = 0;
			bmenue.m_ButtonTyp = 3;
			bmenue.StartB();
			bmenue.button[0].m_Pos = grafik.Positions[5];
			bmenue.button[1].m_Pos = grafik.Positions[20];
			bmenue.button[2].m_Pos = grafik.Positions[21];
			Buttons[0] = new Button();
			Buttons[0].m_Pos = Grafik_Start.instance.Positions[6];
			Buttons[0].m_Typ = 5;
			Buttons[1] = new Button();
			Buttons[1].m_Pos = Grafik_Start.instance.Positions[7];
			Buttons[1].m_Typ = 4;
		}

		/// <summary>
		/// Besides texts, this resets values: tournament to the first entry, player count to 1, and
		/// difficulty to the current Game.Schwierigkeitsgrad.
		/// </summary>
		public void SetTexte()
		{
			Turnierwahl.Ueberschrift.m_Text = Sprache.Text(52);
			sFeld[1].Ueberschrift.m_Text = Sprache.Text(14);
			sFeld[2].Ueberschrift.m_Text = Sprache.Text(15);
			bmenue.button[0].m_Text = Sprache.Text(16);
			// Demo builds append an extra text to the first two mode buttons.
			if (Game.istDemo)
			{
				bmenue.button[0].m_Text = Sprache.Text(16) + " " + Sprache.Text(489);
			}
			bmenue.button[1].m_Text = Sprache.Text(17);
			if (Game.istDemo)
			{
				bmenue.button[1].m_Text = Sprache.Text(493) + " " + Sprache.Text(489);
			}
			bmenue.button[2].m_Text = Sprache.Text(18);
			VersionsLabel.m_Text = Sprache.Text(2) + " " + Game.VersionString;
			SpielmodusLabel.m_Text = Sprache.Text(13);
			Buttons[0].m_Text = Sprache.Text(19);
			Buttons[1].m_Text = Sprache.Text(20);
			Turnierwahl.m_TextAnzahl = 2;
			Turnierwahl.m_Text[0] = Sprache.Text(53);
			Turnierwahl.m_Text[1] = Sprache.Text(54);
			Turnierwahl.m_Wert = 0;
			Turnierwahl.m_Typ = 1;
			sFeld[2].m_TextAnzahl = 3;
			sFeld[2].m_Text[0] = Sprache.Text(21);
			sFeld[2].m_Text[1] = Sprache.Text(22);
			sFeld[2].m_Text[2] = Sprache.Text(23);
			sFeld[2].m_Wert = Game.Schwierigkeitsgrad;
			sFeld[2].m_Typ = 1;
			// The player count selector is numeric from 1 to 4 in steps of 1, matching the four
			// per-player slots of the career start screen.
			sFeld[1].m_Typ = 0;
			sFeld[1].m_MinWert = 1;
			sFeld[1].m_MaxWert = 4;
			sFeld[1].m_Intervall = 1;
			sFeld[1].m_Wert = 1;
		}

		public void Paint()
		{
			// Positions are reapplied every frame, so changes to Grafik_Start's layout take effect
			// without rebuilding the widgets.
			Turnierwahl.m_Pos = Grafik_Start.instance.Positions[63];
			sFeld[1].m_Pos = Grafik_Start.instance.Positions[3];
			sFeld[2].m_Pos = Grafik_Start.instance.Positions[4];
			bmenue.m_Startpos = Grafik_Start.instance.Positions[5];
			bmenue.button[0].m_Pos = grafik.Positions[5];
			bmenue.button[1].m_Pos = grafik.Positions[20];
			bmenue.button[2].m_Pos = grafik.Positions[21];
			Buttons[0].m_Pos = Grafik_Start.instance.Positions[6];
			Buttons[1].m_Pos = Grafik_Start.instance.Positions[7];
			VersionsLabel.m_Pos = grafik.Positions[15];
			SpielmodusLabel.m_Pos = grafik.Positions[19];
			if (Buttons[0].m_Text == "" || Buttons[0].m_Text == " " || Buttons[0].m_Text == null)
			{
				KlickEvent(0);
			}
			PaintBG();
			if (grafik.PopUpBlocker())
			{
				return;
			}
			GUI_Token.PMatrix();
			PaintStretchBG();
			GUI.DrawTexture(grafik.Positions[16], GUI_Token.instance.BGSeite[4]);
			GUI.DrawTexture(grafik.Positions[17], GUI_Token.instance.BGSeite[5]);
			GUI.DrawTexture(grafik.Positions[18], GUI_Token.instance.BGSeite[6]);
			if (Buttons[0].Paint())
			{
				KlickEvent(1);
			}
			if (Buttons[1].Paint())
			{
				KlickEvent(2);
			}
			// The difficulty choice is written back to Game every frame, so it already holds when
			// start is pressed.
			sFeld[2].m_Wert = sFeld[2].Paint();
			Game.Schwierigkeitsgrad = sFeld[2].m_Wert;
			sFeld[1].m_Wert = sFeld[1].Paint();
			VersionsLabel.Paint();
			SpielmodusLabel.Paint();
			bmenue.Paint();
			// Demo builds force the third mode after the menu is drawn, so the tournament choice
			// is always shown and only that mode can be started.
			if (Game.istDemo)
			{
				bmenue.m_Sel = 2;
			}
			switch (bmenue.m_Sel)
			{
			case 2:
				GUI.DrawTexture(grafik.Positions[64], GUI_Token.instance.BGSeite[23]);
				Turnierwahl.m_Wert = Turnierwahl.Paint();
				break;
			}
		}

		/// <summary>
		/// Actions are 0 to refresh texts, 1 to return to the start screen, and 2 to start a new
		/// game; all are ignored while main screen input is blocked.
		/// </summary>
		private void KlickEvent(int welches)
		{
			if (Main_Grafik.BlockMainScreenInput)
			{
				return;
			}
			switch (welches)
			{
			case 0:
				SetTexte();
				break;
			case 1:
				grafik.changeSchirm(Grafik_Start.SchirmeStart.StartSchirm);
				break;
			case 2:
				// Start resets to player 1, creates the chosen number of players and sets the mode
				// from the menu index. It then loads either the chosen historic tournament or
				// fresh world data before opening the player start screen.
				Game.currentPlayer = 1;
				Game.MitspielerAnlegen(sFeld[1].m_Wert);
				Game.SetSpielmodus((Game.Spielmodie)bmenue.m_Sel);
				if (Game.Modus == Game.Spielmodie.HistorischesTurnier)
				{
					Main.instance.LadeTurnier(Turnierwahl.m_Wert);
				}
				else
				{
					Debug.Log("<color=orange>AktJahr vor Clear: " + Main.instance.GetSpielewelt().weltKalender.getaktJahr() + "</color>");
					// For other modes, calendar anniversaries are cleared before the data is
					// reloaded, and the tournament state is reset afterwards.
					Main.instance.GetSpielewelt().weltKalender.ClearJahrestage();
					Main.instance.LadeDaten();
					Turnier.Nullstellen();
					Debug.Log("<color=orange>AktJahr nach Clear: " + Main.instance.GetSpielewelt().weltKalender.getaktJahr() + "</color>");
				}
				grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielerStartSchirm);
				break;
			}
		}
	}
