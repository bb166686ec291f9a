/*
 * Draws the tournament header screen: a background page showing the world championship name and
 * the current tournament name, only while a tournament game runs. GetInstance reloads the layout
 * from TurnierScreen.csv and rebuilds the two labels on every call, then switches off the shared
 * screen extras such as HUD, portrait and logo. Paint refreshes the label texts on each pass. The
 * static PaintLogokleiner draws the game logo for the current language.
 */
using UnityEngine;

public class Buero_Turnier : Schirm
{
	public Rect[] Positions = new Rect[60];

	private Label[] Ueber = new Label[2];

	private static Buero_Turnier instance;

	private Grafik_Buero grafik;

	public static Buero_Turnier GetInstance()
	{
		if (instance == null)
		{
			instance = new Buero_Turnier();
		}
		// SetSchirm runs on every GetInstance call, not only on creation, so the layout file is
		// reread and the labels recreated each time.
		instance.SetSchirm();
		instance.mit_Portrait = false;
		instance.mit_HUD = false;
		instance.mit_WeiterButton = false;
		instance.mit_Verein = false;
		instance.mit_QuickMenue = false;
		instance.mitIconMenue = false;
		instance.mit_Logo = false;
		return instance;
	}

	public void SetSchirm()
	{
		if (guiToken == null)
		{
			guiToken = GUI_Token.instance;
		}
		if (grafik == null)
		{
			grafik = Grafik_Buero.GetInstance();
		}
		LoadPositons();
		InitButtons();
	}

	private void InitButtons()
	{
		if (guiToken == null)
		{
			guiToken = GUI_Token.instance;
		}
		Ueber[0] = new Label();
		Ueber[0].m_Farbe = Enums.Farbe.schwarz;
		Ueber[0].m_Alligment = TextAnchor.MiddleLeft;
		Ueber[0].m_Fontgr = 33;
		Ueber[0].m_Pos = Positions[1];
		Ueber[1] = new Label();
		Ueber[1].m_Farbe = Enums.Farbe.weiss;
		Ueber[1].m_Alligment = TextAnchor.MiddleLeft;
		Ueber[1].m_Fontgr = 18;
		Ueber[1].m_Pos = Positions[2];
	}

	public void SetTexte()
	{
		Ueber[0].m_Text = Main.instance.GetSpielewelt().m_Weltmeisterschaft.m_Name;
		Ueber[1].m_Text = Turnier.m_Turniername;
	}

	public void Paint()
	{
		// Paint draws nothing in the casino scene during a tournament, while a popup blocks, while
		// loading, outside a tournament, or while a video plays.
		if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Casino && Game.IstTurnier())
		{
			return;
		}
		if (grafik.PopUpBlocker())
		{
			return;
		}
		if (Main_Grafik.Status == Main_Grafik.Grafik_Status.Loading || LoadClass.imFuellen)
		{
			return;
		}
		if (!Game.IstTurnier())
		{
			return;
		}
		if (guiToken == null)
		{
			guiToken = GUI_Token.instance;
		}
		if (Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Video || Torschau.videoRunning)
		{
			return;
		}
		// Texts are refreshed on every pass so they follow the current world and tournament.
		SetTexte();
		// In the Spielengine scene the page and labels are left out, but the tutorial dialog below
		// still paints while TTutorial is under 12.
		if (LevelControll.instance.CurrentScene != Enums.LevelScenes.Spielengine)
		{
			GUI.DrawTexture(Positions[0], GUI_Token.instance.BGSeite[21]);
			for (int i = 0; i < Ueber.Length; i++)
			{
				Ueber[i].Paint();
			}
		}
		if (Einstellungen.instance.TTutorial < 12)
		{
			TutorialDialog.GetInstance().Paint();
		}
	}

	public static void PaintLogokleiner()
	{
		Rect position = Main_Grafik.instance.Positions[19];
		// A language index of 2 or more is reset to 0 and stays so, since the static is
		// overwritten; a negative index draws no logo. For example, SpracheNr 3 becomes 0.
		if (Main_Grafik.SpracheNr >= 2)
		{
			Main_Grafik.SpracheNr = 0;
		}
		if (Main_Grafik.SpracheNr < 0)
		{
			return;
		}
		// Demo builds use rect 25 and the demo logo instead of rect 19.
		if (Game.istDemo)
		{
			GUI.DrawTexture(Main_Grafik.instance.Positions[25], GUI_Token.instance.LogoDEMO[Main_Grafik.SpracheNr]);
		}
		else
		{
			GUI.DrawTexture(position, GUI_Token.instance.Logo[Main_Grafik.SpracheNr]);
		}
	}

	private void KlickEvent(int welches)
	{
		if (grafik.PopUpBlocker() || Main_Grafik.instance.currentPopSchirm == Main_Grafik.PopSchirme.Video)
		{
			return;
		}
		switch (welches)
		{
		case 0:
			SetTexte();
			break;
		case 2:
			// Event 2 returns the office to the 3D background, clears its area and pop screen,
			// re-checks workspace visibility and unblocks main input and the object menu.
			Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BG3D);
			Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
			Grafik_Buero.instance.RePaint();
			Main_Grafik.BlockMainScreenInput = false;
			Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
			WorkSpaceVisibilityController.getInstance().CheckVisibility(false);
			Main_Grafik.BlockMainScreenInput = false;
			Main_Grafik.BlockObjekteMenue = false;
			Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
			break;
		case 1:
			break;
		}
	}

	public static void LoadPositons()
	{
		// There is no null check here, so this must only run once instance exists, as GetInstance
		// ensures before calling SetSchirm.
		instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/TurnierScreen.csv");
	}
}
