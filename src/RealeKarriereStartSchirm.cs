/*
 * Runs the career start screen where the current player picks a nation and then one of up to three
 * clubs from that nation's lowest league to negotiate with. SetSchirm builds the widgets from a
 * layout CSV. SetTexte fills the nation list, and InitVerhandlungen draws candidate clubs into the
 * player's dictionary and opens a negotiation for each. Paint draws the selection view or, while a
 * negotiation is open, hands off to the negotiation screen. A closed deal moves on to the next
 * player or, after the last one, starts a short countdown that loads the office scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class RealeKarriereStartSchirm : Schirm
	{
		/// <summary>
		/// Single shared instance, created and configured by GetInstance.
		/// </summary>
		private static RealeKarriereStartSchirm instance;

		private Button[] Buttons = new Button[5];

		private NationenSelectfeld nationenSelektfeld;

		/// <summary>
		/// Three club cards shown side by side; only the first mannschaftsCounter entries for the
		/// current player are filled and drawn.
		/// </summary>
		private VereinsInfoLabel[] vereinsVerhandlungsInfoLabel = new VereinsInfoLabel[3];

		private VereinsVerhandlungsSchirm vereinsVerhandlungSchirm;

		private Label[] ueberschriftLabel = new Label[3];

		private Grafik_Start grafik;

		private List<Nation> nationen = new List<Nation>();

		/// <summary>
		/// Candidate clubs per player slot, keyed by club name. Nation n's clubs are read at key
		/// positions 3n to 3n+2, which presumes entries were added three per nation in the order of
		/// nationen.
		/// </summary>
		private Dictionary<string, Verein>[] vereine = new Dictionary<string, Verein>[4];

		/// <summary>
		/// Replaced by the array read in LoadPositons; SetSchirm and Paint use indices 0 to 6.
		/// </summary>
		public Rect[] Positions = new Rect[1];

		/// <summary>
		/// Frame counter for the loading step: 0 means idle, PaintVerhandlungsSchirm sets it to 1
		/// after the last player, and Paint counts it up and starts the scene load once it exceeds
		/// 5.
		/// </summary>
		private int LadeBureo;

		private string tempLigaName = "";

		/// <summary>
		/// True while a club negotiation is open; Paint then draws only the negotiation screen.
		/// </summary>
		private bool verhandlungAktiv;

		/// <summary>
		/// Index 0 to 2 of the clicked club card within the selected nation.
		/// </summary>
		private int selectedVerein;

		/// <summary>
		/// Clubs accepted per player slot, summed over all nations; compared against card indices 0
		/// to 2.
		/// </summary>
		private int[] mannschaftsCounter = new int[4];

		/// <summary>
		/// Creates four dictionary slots, one per player index Game.currentPlayer - 1.
		/// </summary>
		public RealeKarriereStartSchirm()
		{
			for (int i = 0; i < 4; i++)
			{
				vereine[i] = new Dictionary<string, Verein>();
			}
		}

		/// <summary>
		/// SetSchirm runs only on first creation and after instance is assigned, because
		/// LoadPositons writes through the static instance.
		/// </summary>
		public static RealeKarriereStartSchirm GetInstance()
		{
			if (instance == null)
			{
				instance = new RealeKarriereStartSchirm();
				instance.SetSchirm();
			}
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
				grafik = Grafik_Start.GetInstance();
			}
			BG = guiToken.BG[1];
			LoadPositons();
			ueberschriftLabel[0] = new Label();
			ueberschriftLabel[0].m_Pos = Positions[5];
			ueberschriftLabel[0].m_Fontgr = 24;
			ueberschriftLabel[0].m_Farbe = Enums.Farbe.weiss;
			ueberschriftLabel[1] = new Label();
			ueberschriftLabel[1].m_Pos = Positions[3];
			ueberschriftLabel[1].m_Fontgr = 24;
			ueberschriftLabel[1].m_FontStyle = FontStyle.Bold;
			ueberschriftLabel[1].m_Farbe = Enums.Farbe.weiss;
			ueberschriftLabel[2] = new Label();
			ueberschriftLabel[2].m_Pos = Positions[4];
			ueberschriftLabel[2].m_Fontgr = 24;
			ueberschriftLabel[2].m_FontStyle = FontStyle.Bold;
			ueberschriftLabel[2].m_Farbe = Enums.Farbe.schwarz;
			Buttons[0] = new Button();
			Buttons[0].m_Pos = Positions[1];
			Buttons[0].m_Typ = 8;
			ConfigSelektfelder();
			// Cards are laid out in a row, each starting 1.05 widths after the previous one: width
			// 200 gives step 210, so cards sit at x, x+210 and x+420 with 10-pixel gaps.
			Rect position = Positions[0];
			int breite = (int)position.width;
			int schritt = (int)((double)breite * 1.05);
			for (int i = 0; i < 3; i++)
			{
				vereinsVerhandlungsInfoLabel[i] = new VereinsInfoLabel();
				vereinsVerhandlungsInfoLabel[i].m_Pos = position;
				vereinsVerhandlungsInfoLabel[i].SetBoxPos();
				position.x += schritt;
				position.xMax = position.x + (float)breite;
			}
			// SetTexte must run before InitVerhandlungen because it fills nationen, which the draw
			// loop and the card update iterate and index.
			SetTexte();
			InitVerhandlungen(Game.currentPlayer - 1);
			updateVerhandlungsMannschaften();
		}

		/// <summary>
		/// Rebuilds the candidate clubs for one player slot. It clears the slot and its earlier
		/// offers, then adds clubs from each listed nation's lowest league and opens a negotiation
		/// for every club added.
		/// </summary>
		private void InitVerhandlungen(int welche)
		{
			Nation nation = null;
			Liga lowestLiga = null;
			Verein verein = null;
			string namen = "";
			// Loads contract data for the player's market value level before any negotiation is
			// created.
			VereinsvertragCSVReader.readSpielerCSV((int)Game.nutzer[welche].m_NutzerSpieler.GetMarktwertStufe());
			mannschaftsCounter[welche] = 0;
			vereine[welche].Clear();
			Game.nutzer[welche].m_Verhandlungen.vereinsAngeboteZuruecksetzen();
			for (int i = 0; i < nationen.Count; i++)
			{
				nation = nationen[i];
				lowestLiga = nation.getLowestLiga(4);
				int angenommen = 0;
				// A league with fewer than four teams contributes one random club and sets the
				// counter to 1 instead of adding to it.
				if (lowestLiga.m_Mannschaften.Count < 4)
				{
					Debug.Log("<color=red>Weniger als 4 Mannschaften in " + Welt_H.Nationalitaeten[(int)nation.m_LandID].m_Name + "</color>");
					verein = lowestLiga.GetRandomVerein();
					namen = verein.GetNamen();
					vereine[welche].Add(namen, verein);
					Game.nutzer[welche].m_Verhandlungen.initVereinsverhandlung(verein);
					mannschaftsCounter[welche] = 1;
					continue;
				}
				// The loop draws clubs until three are accepted. A club is accepted only if it is
				// not already a key for this player and Game.CheckVergebenStart does not reject
				// it. The loop ends when three pass or when every club of the league has been drawn.
				HashSet<string> gezogen = new HashSet<string>();
				while (angenommen < 3 && gezogen.Count < lowestLiga.m_Mannschaften.Count)
				{
					verein = lowestLiga.GetRandomVerein();
					namen = verein.GetNamen();
					gezogen.Add(namen);
					if (!vereine[welche].ContainsKey(namen) && !Game.CheckVergebenStart(verein))
					{
						vereine[welche].Add(namen, verein);
						Game.nutzer[welche].m_Verhandlungen.initVereinsverhandlung(verein);
						angenommen++;
						mannschaftsCounter[welche]++;
					}
				}
			}
		}

		private void ConfigSelektfelder()
		{
			nationenSelektfeld = new NationenSelectfeld();
			nationenSelektfeld.m_Pos = Positions[6];
			nationenSelektfeld.m_Typ = 1;
			nationenSelektfeld.mit_Ueberschrift = true;
		}

		/// <summary>
		/// Refreshes all texts and rebuilds nationen, keeping only active nations whose lowest
		/// league exists and has at least four teams. The selector is then reinitialized with this
		/// list, so its m_Wert indexes nationen.
		/// </summary>
		private void SetTexte(bool vereineAktualisieren = false)
		{
			Buttons[0].m_Text = Sprache.Text(19);
			ueberschriftLabel[0].m_Text = Game.nutzer[Game.currentPlayer - 1].GetNamen();
			ueberschriftLabel[1].m_Text = Sprache.Text(1838);
			ueberschriftLabel[2].m_Text = Sprache.Text(43) + " " + Game.currentPlayer;
			nationen.Clear();
			foreach (Nation allAktivenNation in Main.instance.GetSpielewelt().GetAlleAktivenNationen(mitLigacheck: true))
			{
				Liga lowestLiga = allAktivenNation.getLowestLiga(4);
				if (lowestLiga != null)
				{
					if (lowestLiga.m_Mannschaften.Count >= 4)
					{
						nationen.Add(allAktivenNation);
					}
					else
					{
						Debug.Log("<color=red>initNationen Nation: " + Welt_H.Nationalitaeten[(int)allAktivenNation.m_LandID].m_Name + " hat weniger als 4 Mannschaften</color>");
					}
				}
				else
				{
					Debug.Log("<color=red>initNationen Nation: " + Welt_H.Nationalitaeten[(int)allAktivenNation.m_LandID].m_Name + " hat keine spielbereite Liga</color>");
				}
			}
			nationenSelektfeld.initNationen(nationen, nurAktive: true, 33);
			if (vereineAktualisieren)
			{
				updateVerhandlungsMannschaften();
			}
		}

		/// <summary>
		/// Per-frame entry point with three modes: negotiation open, loading countdown, or the
		/// normal selection view.
		/// </summary>
		public void Paint()
		{
			if (!verhandlungAktiv)
			{
				// Empty button text means the texts were never set or were cleared, so they are
				// refilled through KlickEvent(0).
				if (Buttons[0].m_Text == "" || Buttons[0].m_Text == " " || Buttons[0].m_Text == null)
				{
					KlickEvent(0);
				}
				if (LadeBureo > 0)
				{
					GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), GUI_Token.instance.BG[2]);
					// With LadeBureo starting at 1, five frames count it up to 6, and the sixth
					// frame starts the office scene and resets the counter.
					if (LadeBureo > 5)
					{
						if (LevelControll.Vorladen)
						{
							LoadClass.Ladestand = 20;
						}
						KlickEvent(3);
						LadeBureo = 0;
					}
					else
					{
						LadeBureo++;
					}
				}
				else
				{
					PaintBG();
					// Nothing interactive is drawn while a popup blocks the start screen.
					if (!grafik.PopUpBlocker())
					{
						GUI_Token.PMatrix();
						PaintStretchBG();
						GUI.DrawTexture(Positions[2], GUI_Token.instance.topMenueRk);
						ueberschriftLabel[0].Paint();
						ueberschriftLabel[1].Paint();
						ueberschriftLabel[2].Paint();
						Rect pos = Buttons[0].m_Pos;
						// The back button's frame grows by 8% of the button width on each side and
						// by 32% of its height above and below. For example, a 200x50 button gets
						// a 232x82 frame.
						int rahmenY = (int)((double)pos.height * 0.32);
						int rahmenX = (int)((double)pos.width * 0.08);
						pos.x = Buttons[0].m_Pos.x - (float)rahmenX;
						pos.xMax = Buttons[0].m_Pos.xMax + (float)rahmenX;
						pos.y = Buttons[0].m_Pos.y - (float)rahmenY;
						pos.yMax = Buttons[0].m_Pos.yMax + (float)rahmenY;
						GUI.DrawTexture(pos, GUI_Token.instance.ButtonRahmen);
						if (Buttons[0].Paint())
						{
							KlickEvent(1);
						}
						for (int i = 0; i < 3; i++)
						{
							// Cards beyond the number of accepted clubs are neither drawn nor
							// clickable; a click records the card index and opens its negotiation.
							if (i < mannschaftsCounter[Game.currentPlayer - 1] && vereinsVerhandlungsInfoLabel[i].Paint(fuerVerhandlung: true))
							{
								selectedVerein = i;
								KlickEvent(2);
							}
						}
						int richtung = 0;
						// A nonzero direction means the nation changed, so the club cards are
						// refilled for it.
						nationenSelektfeld.PaintSync(ref richtung);
						if (richtung != 0)
						{
							NationAenderung();
						}
					}
				}
			}
			else
			{
				PaintVerhandlungsSchirm();
			}
		}

		/// <summary>
		/// Draws the negotiation screen, then reacts to the status it reports.
		/// </summary>
		private void PaintVerhandlungsSchirm()
		{
			vereinsVerhandlungSchirm.Paint();
			Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
			Enums.VerhandlungsSchirmStatus status = vereinsVerhandlungSchirm.getStatus();
			switch (status)
			{
			default:
				// On a closed deal, every player but the last is committed, and the next player
				// starts over on the player start screen with fresh candidates. The last player is
				// committed, and the load countdown begins.
				if (status == Enums.VerhandlungsSchirmStatus.abschluss)
				{
					if (Game.currentPlayer < Game.MitspielerAnzahl)
					{
						if (Auswerten())
						{
							nutzer.m_Verhandlungen.vereinsAngeboteZuruecksetzen();
							Game.currentPlayer++;
							InitVerhandlungen(Game.currentPlayer - 1);
							grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielerStartSchirm);
						}
					}
					else if (Auswerten())
					{
						nutzer.m_Verhandlungen.vereinsAngeboteZuruecksetzen();
						LadeBureo = 1;
						if (LevelControll.Vorladen)
						{
							LoadClass.isLoading = true;
							LoadClass.Ladestand = 10;
						}
						verhandlungAktiv = false;
					}
				}
				break;
			case Enums.VerhandlungsSchirmStatus.gescheitert:
			case Enums.VerhandlungsSchirmStatus.unterbrochen:
				// A failed or interrupted negotiation returns to the selection view; if no
				// negotiation is still active, the player's candidates are drawn again.
				verhandlungAktiv = false;
				NationAenderung();
				if (nutzer.m_Verhandlungen.countAktiveVereinsverhandlungen() == 0)
				{
					Debug.Log("<color=red>Keine Verhandlungen uebrig, neu generieren</color>");
					InitVerhandlungen(Game.currentPlayer - 1);
					NationAenderung();
					grafik.changeSchirm(Grafik_Start.SchirmeStart.RealKarriereSchirm);
				}
				break;
			}
		}

		/// <summary>
		/// Commits the negotiated deal. It creates the nation chosen earlier when NationAnlegen is
		/// set, assigns the club and adds the user's player to its squad. It then stores the
		/// contract and starts the user in the selected nation's lowest league, returning true on
		/// every path.
		/// </summary>
		private bool Auswerten()
		{
			Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
			if (SpielerStartSchirm.NationAnlegen >= 0)
			{
				Main.instance.GetSpielewelt().GenerateNation(SpielerStartSchirm.NationAnlegen, nutzer);
			}
			nutzer.m_SpielVerein = vereinsVerhandlungSchirm.getVerein();
			nutzer.m_SpielVerein.m_mannschaft.SpielerAddieren(nutzer.m_NutzerSpieler);
			Vereinsvertrag vereinsvertrag = vereinsVerhandlungSchirm.getVereinsvertrag();
			nutzer.m_Verhandlungen.setVertrag(Vertrag.VertragsTyp.vereinsvertrag, vereinsvertrag, true);
			// Remaining seasons start at the negotiated term, cast to a byte.
			vereinsvertrag.m_RestLaufzeitSaisons = (byte)vereinsvertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.laufzeit);
			nutzer.m_BereitsGewechselt = false;
			Nation nation = nationen[nationenSelektfeld.m_Wert];
			Liga lowestLiga = nation.getLowestLiga(4);
			nutzer.StartNutzer(Main.instance.GetSpielewelt(), Welt_Search.GetKontinentfromNation(nation), nation, lowestLiga);
			verhandlungAktiv = false;
			return true;
		}

		/// <summary>
		/// Actions are 0 to refresh texts, 1 to go back, 2 to open the clicked club's negotiation,
		/// and 3 to load the office scene and start the game. Nothing happens while main screen
		/// input is blocked.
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
				PrevPlayer();
				break;
			case 2:
			{
				// Same key position as the cards: nation index times three plus the card index.
				int startIndex = nationenSelektfeld.m_Wert * 3;
				string text = vereine[Game.currentPlayer - 1].Keys.ElementAt(selectedVerein + startIndex);
				vereinsVerhandlungSchirm = VereinsVerhandlungsSchirm.GetInstance();
				vereinsVerhandlungSchirm.realeKarriere = true;
				vereinsVerhandlungSchirm.InitSchirm(Game.nutzer[Game.currentPlayer - 1], Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getVereinsverhandlung(text));
				// The negotiation is registered with the invoker as a per-second receiver.
				Invoker.getInstance().registerSekundenReceiver(Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getVereinsverhandlung(text));
				verhandlungAktiv = true;
				break;
			}
			case 3:
				LevelControll.GetInstance().LadeSzene(Enums.LevelScenes.BueroStart);
				Game.Spielbeginn();
				break;
			}
		}

		public void NationAenderung()
		{
			updateVerhandlungsMannschaften();
		}

		/// <summary>
		/// Fills the visible cards for the selected nation with a crest, eleven info texts and
		/// three negotiation texts each, and resets the selected card to 0.
		/// </summary>
		private void updateVerhandlungsMannschaften()
		{
			int startIndex = nationenSelektfeld.m_Wert * 3;
			Liga lowestLiga = nationen[nationenSelektfeld.m_Wert].getLowestLiga(4);
			tempLigaName = lowestLiga.m_Name;
			selectedVerein = 0;
			string key = "";
			for (int labelIndex = 0; labelIndex < 3; labelIndex++)
			{
				if (labelIndex >= mannschaftsCounter[Game.currentPlayer - 1])
				{
					continue;
				}
				vereinsVerhandlungsInfoLabel[labelIndex].m_Wappen = Wappen_Token.GetVereinswappen((int)vereine[Game.currentPlayer - 1].Values.ElementAt(labelIndex + startIndex).m_WappenNr);
				key = vereine[Game.currentPlayer - 1].Keys.ElementAt(labelIndex + startIndex);
				// Info slots 0 to 7 read the info index of the same number; slots 8, 9 and 10 read
				// indices 13, 10 and 12.
				for (int i = 0; i < 11; i++)
				{
					int welches = i;
					if (i == 8)
					{
						welches = 13;
					}
					if (i == 9)
					{
						welches = 10;
					}
					if (i == 10)
					{
						welches = 12;
					}
					vereinsVerhandlungsInfoLabel[labelIndex].m_VereinsText[i] = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getVereinsverhandlung(key).getVereinsInfoString(welches);
				}
				// Slot 1 is then overwritten with the league's name.
				vereinsVerhandlungsInfoLabel[labelIndex].m_VereinsText[1] = tempLigaName;
				for (int j = 0; j < 3; j++)
				{
					vereinsVerhandlungsInfoLabel[labelIndex].m_VerhandlungsText[j] = Game.nutzer[Game.currentPlayer - 1].m_Verhandlungen.getVereinsverhandlung(key).getVerhandlungsInfoString(j);
				}
			}
		}

		/// <summary>
		/// Going back leads to the player attributes screen.
		/// </summary>
		public void PrevPlayer()
		{
			grafik.changeSchirm(Grafik_Start.SchirmeStart.SpielerEigenschaften);
		}

		/// <summary>
		/// Needs instance to exist, since it writes the loaded rectangles into the shared instance;
		/// the CSV path lies one folder above the data folder.
		/// </summary>
		public static void LoadPositons()
		{
			instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/RealCarreer.csv");
		}
	}
