/*
 * Builds and draws a three-page end-of-season newspaper popup. Page one shows continental cup
 * winners, an all-star list and four player awards. Page two shows a chosen nation's domestic
 * winners, relegation and all-star text, and a selectable final league table. Page three shows the
 * international tournament winner, continental leaders and two ranking tables. GetInstance creates
 * one instance and hooks the static RePaint event so layout is reapplied through SetSchirm. Aufruf
 * resolves the selected nation and league, fills static slot arrays from world, continent and
 * league data, then turns those slots into label text, crests and photos that the page painters
 * chosen by ZeitungDialog.seite draw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Most display state sits in static arrays rather than instance fields, so it stays shared across
/// calls of GetInstance. Slot indexes in those arrays must match the fixed ZeitungDialog.Positions
/// indexes used by the layout and paint methods.
/// </summary>
public class ZeitungDialog_Saison : PopDialog
{
	/// <summary>
	/// -1 marks "no nation picked yet". SetSchirmSeite2 copies it into the picker, and
	/// ConfigNationen then sees an out-of-range index and replaces it with its default.
	/// </summary>
	public ZeitungDialog_Saison()
	{
		this.chosenNatint = -1;
	}

	/// <summary>
	/// Returns the shared dialog and reapplies its layout and popup flags on every call, including
	/// calls made from RePaint.
	/// </summary>
	public static ZeitungDialog_Saison GetInstance()
	{
		if (ZeitungDialog_Saison.instance == null)
		{
			// Subscribing to RePaint only when the instance is first created keeps the handler
			// registered once. RePaint calls back into this method, so a repeated subscription
			// would run the layout more than once per repaint.
			ZeitungDialog_Saison.instance = new ZeitungDialog_Saison();
			ZeitungDialog_Saison.instance.CheckInEvents();
			// SetSchirm must run here before any Aufruf call. Its page-two part runs
			// ConfigNationen, which fills the nation list and sets chosenNation, and Aufruf,
			// GetCurrentTabelle and the league button menu all read these.
			ZeitungDialog_Saison.instance.SetSchirm();
		}
		else
		{
			// Layout is redone on every call, so each RePaint brings all label rectangles back to
			// their positions in ZeitungDialog.Positions.
			ZeitungDialog_Saison.instance.SetSchirm();
		}
		// These seven PopDialog flags are set to false on every call, not just on creation, so a
		// change made to them between calls does not last past the next GetInstance.
		ZeitungDialog_Saison.instance.mit_Portrait = false;
		ZeitungDialog_Saison.instance.mit_HUD = false;
		ZeitungDialog_Saison.instance.mit_WeiterButton = false;
		ZeitungDialog_Saison.instance.mit_Verein = false;
		ZeitungDialog_Saison.instance.mit_QuickMenue = false;
		ZeitungDialog_Saison.instance.mitIconMenue = false;
		ZeitungDialog_Saison.instance.mit_Logo = false;
		return ZeitungDialog_Saison.instance;
	}

	/// <summary>
	/// Refreshes all page content for the current nation and league selection. UpdateNation must
	/// run before GetCurrentTabelle because cLiga is taken from chosenNation. SetSchirmSaisonende
	/// must run before the three SetTexte methods because they read the static slots it fills.
	/// </summary>
	public void Aufruf()
	{
		if (this.s_Allstar == null)
		{
			this.s_Allstar = new List<Spieler>();
		}
		// The Ballon d'Or player is dropped first and then looked up again by UID in
		// SetSchirmSaisonende.
		this.s_BallondOr = null;
		this.UpdateNation();
		this.GetCurrentTabelle();
		this.SetSchirmSaisonende();
		this.SetTexteSeite1();
		this.SetTexteSeite2();
		this.SetTexteSeite3();
	}

	/// <summary>
	/// Copies season results into the static slots: the all-star list, cup winners in Sieger and
	/// award players in EhrungSpieler with their clubs. It then fills the page-two and page-three
	/// data.
	/// </summary>
	public void SetSchirmSaisonende()
	{
		Welt spielewelt = Main.instance.GetSpielewelt();
		Kontinent spielkontinent = Game.getNutzer().m_Spielkontinent;
		Verein verein;
		// Award holders are stored on the world as UIDs and resolved to players here. A lookup can
		// return null, and the branches further down handle that by clearing the slot.
		this.s_Kontifussballer = Welt_Search.getSpielermitUID(Main.instance.GetSpielewelt().m_TopSpielerUID);
		this.s_BallondOr = Welt_Search.getSpielermitUID(Main.instance.GetSpielewelt().m_BallonUID);
		this.s_Weltfussballer = Welt_Search.getSpielermitUID(Main.instance.GetSpielewelt().m_Weltfussballer);
		this.s_Goldenerschuh = Welt_Search.getSpielermitUID(Main.instance.GetSpielewelt().m_dGoldenerSchuh);
		// The list is cleared before it is refilled, so calling Aufruf repeatedly does not make it
		// grow.
		this.s_Allstar.Clear();
		for (int i = 0; i < spielewelt.m_AllstarUID.Count; i++)
		{
			this.s_Allstar.Add(Welt_Search.getSpielermitUID(spielewelt.m_AllstarUID[i]));
		}
		// Copies the list into the static 11-slot Allstar array by position. Entry j goes into
		// slot j, which SetTexteSeite1 shows in AllstarLabel[j].
		if (this.s_Allstar.Count > 0)
		{
			for (int j = 0; j < this.s_Allstar.Count; j++)
			{
				ZeitungDialog_Saison.Allstar[j] = this.s_Allstar[j];
			}
		}
		// Sieger slot map: 0 to 2 are the continental cups by their index in m_Europapokale, 3 is
		// the club world championship and 4 is the supercup. This matches Pokalbilder 0 to 4. A
		// slot is written only when its competition is active.
		Pokal supercup = spielkontinent.m_Supercup;
		if (supercup.m_Aktiviert)
		{
			ZeitungDialog_Saison.SiegerTitelText[4] = supercup.m_Name;
			// The first entry of m_TeilnehmerAlt is stored as the winner. With an empty list, the
			// slot keeps whatever winner it held before.
			if (supercup.m_TeilnehmerAlt.Count > 0)
			{
				ZeitungDialog_Saison.Sieger[4] = supercup.m_TeilnehmerAlt[0];
			}
		}
		// Cup k writes slot k directly. For example, the second cup in the list lands in Sieger[1]
		// and is drawn next to Pokalbilder[1].
		for (int k = 0; k < spielkontinent.m_Europapokale.Count; k++)
		{
			Pokal pokal = spielkontinent.m_Europapokale[k];
			if (pokal.m_Aktiviert)
			{
				ZeitungDialog_Saison.SiegerTitelText[k] = pokal.m_Name;
				if (pokal.m_TeilnehmerAlt.Count > 0)
				{
					ZeitungDialog_Saison.Sieger[k] = pokal.m_TeilnehmerAlt[0];
				}
			}
		}
		// The club world championship comes from the world, not the continent, and goes into slot
		// 3.
		Pokal clubWeltmeisterschaft = spielewelt.m_ClubWeltmeisterschaft;
		if (clubWeltmeisterschaft.m_Aktiviert)
		{
			ZeitungDialog_Saison.SiegerTitelText[3] = clubWeltmeisterschaft.m_Name;
			if (clubWeltmeisterschaft.m_TeilnehmerAlt.Count > 0)
			{
				ZeitungDialog_Saison.Sieger[3] = clubWeltmeisterschaft.m_TeilnehmerAlt[0];
			}
		}
		// Ehrung slot map: 0 world player, 1 golden shoe, 2 continental player, 3 Ballon d'Or.
		// These match EhrungTitel 0 to 3 and Pokalbilder 5 to 8. A missing award clears both the
		// player and the club, so the page does not keep last season's name.
		if (this.s_Weltfussballer != null)
		{
			ZeitungDialog_Saison.EhrungSpieler[0] = this.s_Weltfussballer;
			// The player's m_MannschaftsID is cast to ushort for the club lookup. The resulting
			// club may be null, and SetTexteSeite1 checks for that before writing club text.
			verein = Welt_Search.getVereinMitUID((ushort)this.s_Weltfussballer.m_MannschaftsID);
			ZeitungDialog_Saison.EhrungVerein[0] = verein;
		}
		else
		{
			ZeitungDialog_Saison.EhrungSpieler[0] = null;
			ZeitungDialog_Saison.EhrungVerein[0] = null;
		}
		if (this.s_Goldenerschuh != null)
		{
			ZeitungDialog_Saison.EhrungSpieler[1] = this.s_Goldenerschuh;
			verein = Welt_Search.getVereinMitUID((ushort)this.s_Goldenerschuh.m_MannschaftsID);
			ZeitungDialog_Saison.EhrungVerein[1] = verein;
		}
		else
		{
			ZeitungDialog_Saison.EhrungSpieler[1] = null;
			ZeitungDialog_Saison.EhrungVerein[1] = null;
		}
		if (this.s_BallondOr != null)
		{
			ZeitungDialog_Saison.EhrungSpieler[3] = this.s_BallondOr;
			verein = Welt_Search.getVereinMitUID((ushort)this.s_BallondOr.m_MannschaftsID);
			ZeitungDialog_Saison.EhrungVerein[3] = verein;
		}
		else
		{
			ZeitungDialog_Saison.EhrungSpieler[3] = null;
			ZeitungDialog_Saison.EhrungVerein[3] = null;
		}
		if (this.s_Kontifussballer != null)
		{
			ZeitungDialog_Saison.EhrungSpieler[2] = this.s_Kontifussballer;
			verein = Welt_Search.getVereinMitUID((ushort)this.s_Kontifussballer.m_MannschaftsID);
			ZeitungDialog_Saison.EhrungVerein[2] = verein;
		}
		else
		{
			ZeitungDialog_Saison.EhrungSpieler[2] = null;
			ZeitungDialog_Saison.EhrungVerein[2] = null;
		}
		// Page-two data is collected before page-three data. Page two depends on chosenNation and
		// cLiga, while page three uses the world and the player's continent.
		this.SetSchrimSaisonEndeSeite2();
		this.SetSchirmSaisonEndeSeite3(spielewelt, spielkontinent);
	}

	/// <summary>
	/// Picks the international tournament whose year is running and stores its title, trophy image
	/// and winner. It then recomputes the rankings shown on page three.
	/// </summary>
	private void SetSchirmSaisonEndeSeite3(Welt pWelt, Kontinent pKonti)
	{
		// National-team tournaments come from the user's nation continent, while the club ranking
		// below is computed for pKonti, the play continent.
		Kontinent m_NationKontinent = Game.getNutzer().m_NationKontinent;
		// The three year checks run in order EM, WM, Nations League, and each one overwrites what
		// the previous one set. For example, if both the EM and the WM year flags are true, the WM
		// title, World Cup trophy and WM winner end up shown.
		if (pWelt.istEMJahrLaufend())
		{
			// The title label is created in SetSchirmSeite3. Title text and trophy image are set
			// only when that label exists, but the winner is stored either way.
			if (ZeitungDialog_Saison.IntSiegerTitel[0] != null)
			{
				ZeitungDialog_Saison.IntSiegerTitel[0].m_Text = Sprache.Text(1219) + " " + m_NationKontinent.m_KonTurnier.m_Name;
				ZeitungDialog_Saison.SiegerPokal = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.EuroPokal, 0);
			}
			if (m_NationKontinent.m_KonTurnier.m_TeilnehmerAlt.Count > 0)
			{
				ZeitungDialog_Saison.IntSieger[0] = m_NationKontinent.m_KonTurnier.m_TeilnehmerAlt[0];
			}
		}
		if (pWelt.istWMJahrLaufend())
		{
			if (ZeitungDialog_Saison.IntSiegerTitel[0] != null)
			{
				ZeitungDialog_Saison.IntSiegerTitel[0].m_Text = Sprache.Text(1219) + " " + pWelt.m_Weltmeisterschaft.m_Name;
				ZeitungDialog_Saison.SiegerPokal = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.WorldCup, 0);
			}
			if (pWelt.m_Weltmeisterschaft.m_TeilnehmerAlt.Count > 0)
			{
				ZeitungDialog_Saison.IntSieger[0] = pWelt.m_Weltmeisterschaft.m_TeilnehmerAlt[0];
			}
		}
		if (pWelt.istNationsligaJahrLaufend())
		{
			if (ZeitungDialog_Saison.IntSiegerTitel[0] != null)
			{
				ZeitungDialog_Saison.IntSiegerTitel[0].m_Text = Sprache.Text(1219) + " " + m_NationKontinent.m_NationKonTurnier.m_Name;
				ZeitungDialog_Saison.SiegerPokal = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.NationsLiga, 0);
			}
			if (m_NationKontinent.m_NationKonTurnier.m_TeilnehmerAlt.Count > 0)
			{
				ZeitungDialog_Saison.IntSieger[0] = m_NationKontinent.m_NationKonTurnier.m_TeilnehmerAlt[0];
			}
		}
		// The national-team ranking is started as a coroutine. Unity runs it synchronously up to
		// its first yield, and any remaining part continues on later frames.
		pKonti.CalcRankingNationVereine();
		Main.instance.StartCoroutine(pWelt.CalcRankingNationalteams());
	}

	/// <summary>
	/// Fills page two's static slots for the chosen nation and builds the scrolling text on
	/// relegation, relegation play-off and league all-stars.
	/// </summary>
	private void SetSchrimSaisonEndeSeite2()
	{
		// The local named verein holds a Liga. By default it is the user's league, and it is
		// reused below for other leagues.
		Liga verein = Game.getNutzer().m_Spielliga;
		Nation nation = Game.getNutzer().m_Spielnation;
		Verein spielerVerein = null;
		// Once a nation has been picked, its first league replaces the user's league as the source
		// of the champion.
		if (this.chosenNation != null)
		{
			nation = this.chosenNation;
			verein = this.chosenNation.m_Ligen[0];
		}
		// Clearing all six titles to "" matters because an empty title is what SetTexteSeite2,
		// SetSchirmSeite2 and PaintNationPage test to decide whether a slot is shown.
		for (int i = 0; i < 6; i++)
		{
			ZeitungDialog_Saison.natSiegerTitelText[i] = "";
		}
		// Slot 0 is the league champion, titled with text 605 and the league name.
		ZeitungDialog_Saison.natSiegerVerein[0] = verein.GetMeister(false);
		ZeitungDialog_Saison.natSiegerTitelText[0] = Sprache.Text(605) + " " + verein.m_Name;
		// National cup j goes into slot j+1, so the first three cups use slots 1, 2 and 3. This
		// matches the DFBPokal, Supercup and LeagueCup trophy images chosen in SetSchirmSeite2.
		// Inactive cups or cups without a recorded winner keep an empty title.
		for (int j = 0; j < nation.m_natPokale.Count; j++)
		{
			Pokal pokal = nation.m_natPokale[j];
			if (pokal.m_Aktiviert && pokal.m_TeilnehmerAlt.Count > 0)
			{
				ZeitungDialog_Saison.natSiegerVerein[j + 1] = pokal.m_TeilnehmerAlt[0];
				ZeitungDialog_Saison.natSiegerTitelText[j + 1] = Sprache.Text(1219) + " " + pokal.m_Name;
			}
		}
		// The top player of the nation's first league goes into natEhrungSpieler[0]. The club is
		// looked up in that same league and stored in natSiegerVerein[4].
		if (nation.m_Ligen.Count > 0)
		{
			Liga verein2 = nation.m_Ligen[0];
			if (verein2.m_TopSpieler.Count > 0)
			{
				ZeitungDialog_Saison.natEhrungSpieler[0] = verein2.m_TopSpieler[0];
				spielerVerein = verein2.GetVereinMitID((ushort)verein2.m_TopSpieler[0].m_MannschaftsID);
				ZeitungDialog_Saison.natSiegerVerein[4] = spielerVerein;
			}
		}
		// The top scorer list is recomputed for the nation's first league before it is read. The
		// leading scorer goes into natEhrungSpieler[1] and the scorer's club into
		// natSiegerVerein[5].
		verein = nation.m_Ligen[0];
		verein.CalcTorjaeger(false);
		if (verein.m_TorjaegerListe.Count > 0)
		{
			ZeitungDialog_Saison.natEhrungSpieler[1] = verein.m_TorjaegerListe[0];
			spielerVerein = verein.GetVereinMitID((ushort)verein.m_TorjaegerListe[0].m_MannschaftsID);
			ZeitungDialog_Saison.natSiegerVerein[5] = spielerVerein;
		}
		// The scroll text is rebuilt from empty on every call instead of being appended to.
		this.LigascrollLabel.m_Text = "";
		// cLiga, the league picked with the page-two buttons, replaces the first league only for
		// the scroll text, the relegation lookup and the all-stars below. The honours above always
		// come from the first league.
		if (this.cLiga != null)
		{
			verein = this.cLiga;
		}
		int absteiger = verein.m_Absteiger;
		// The header line reads "<text 1220> <league>: <count>". One line per relegated club
		// follows.
		this.LigascrollLabel.m_Text = this.LigascrollLabel.m_Text + Sprache.Text(1220) + " " + verein.m_Name + ": " + absteiger.ToString() + "\n";
		// Relegation places are requested with the 1-based argument k. For example, with
		// m_Absteiger 3, GetAbsteiger is called with 1, 2 and 3.
		for (int k = 1; k <= absteiger; k++)
		{
			ScrollLabel ligascrollLabel = this.LigascrollLabel;
			ligascrollLabel.m_Text = ligascrollLabel.m_Text + verein.GetAbsteiger(k, false).m_Name + "\n";
		}
		// The relegation entry is chosen by league rank minus one, so the league with m_Rang 2
		// uses m_Relegationen[1]. Its first recorded participant is printed as the play-off
		// winner.
		if (nation.m_Relegationen.Count > 0)
		{
			ScrollLabel ligascrollLabel = this.LigascrollLabel;
			ligascrollLabel.m_Text = ligascrollLabel.m_Text + "\nSieger Relegation " + nation.m_Relegationen[verein.m_Rang - 1].m_Name + " " + nation.m_Relegationen[verein.m_Rang - 1].m_TeilnehmerAlt[0].m_Name + "\n";
		}
		// The league all-stars are recomputed, then listed one per line as "<name cut to 12> -
		// <club short name cut to 10>".
		verein.CalcAllstar(false);
		if (verein.m_Allstar.Count > 0)
		{
			ScrollLabel ligascrollLabel = this.LigascrollLabel;
			ligascrollLabel.m_Text = ligascrollLabel.m_Text + "\n" + Sprache.Text(1221) + " " + verein.m_Name + "\n";
			for (int l = 0; l < verein.m_Allstar.Count; l++)
			{
				ScrollLabel ligascrollLabel2 = this.LigascrollLabel;
				ligascrollLabel2.m_Text = ligascrollLabel2.m_Text + verein.m_Allstar[l].GetNameGekuerzt(12, false) + " - ";
				spielerVerein = verein.GetVereinMitID((ushort)verein.m_Allstar[l].m_MannschaftsID);
				ScrollLabel ligascrollLabel3 = this.LigascrollLabel;
				ligascrollLabel3.m_Text += spielerVerein.GetNamenKurz(10);
				this.LigascrollLabel.m_Text += "\n";
			}
			this.LigascrollLabel.m_Text += "\n";
		}
	}

	/// <summary>
	/// Applies layout for all three pages. It is called from GetInstance, PaintTitlePage on every
	/// frame, PaintNationalteamPage, PaintNavi and on a nation change. Because pages two and three
	/// also rebuild their tables and recompute rankings, every call repeats that work.
	/// </summary>
	public override void SetSchirm()
	{
		this.SetSchirmSeite1();
		this.SetSchirmSeite2();
		this.SetSchirmSeite3();
	}

	/// <summary>
	/// Turns page one's static slots into text and images. The labels must already exist from
	/// SetSchirmSeite1.
	/// </summary>
	public void SetTexteSeite1()
	{
		bool wappenNat = false;
		bool fotoReal = false;
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel.m_Text = Sprache.Text(1088);
		// The subtitle is text 755 followed by the two season years joined as "first/second".
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel2.m_Text = Sprache.Text(755) + " " + Zeit.SaisonJahr[0].ToString() + "/" + Zeit.SaisonJahr[1].ToString();
		// The ticker uses the current player's own footballer: total league goals, then season
		// assists, with "++++" separators between the two statements.
		ZeitungDialog_Saison.TickertText.m_Text = string.Concat(new string[]
		{
			"++++ ",
			Game.getcurrentPlayer().m_NutzerSpieler.GetNameGekuerzt(20, false),
			" ",
			Sprache.Text(1222),
			" ",
			Game.getcurrentPlayer().m_NutzerSpieler.stats.m_LigaToreGesamt.ToString(),
			" ",
			Sprache.Text(1223)
		});
		Label tickertText = ZeitungDialog_Saison.TickertText;
		tickertText.m_Text = tickertText.m_Text + " ++++ " + Game.getcurrentPlayer().m_NutzerSpieler.GetNameGekuerzt(20, false) + " " + Sprache.Text(1224) + " " + Game.getcurrentPlayer().m_NutzerSpieler.stats.m_SaisonAssists.ToString() + " " + Sprache.Text(800) + "  ++++";
		ZeitungDialog_Saison.AllstarHeadline.m_Text = Sprache.Text(1078);
		// Only non-null slots write their label, so a slot without a player keeps the label text
		// from an earlier call.
		for (int i = 0; i < ZeitungDialog_Saison.Allstar.Length; i++)
		{
			if (ZeitungDialog_Saison.Allstar[i] != null)
			{
				ZeitungDialog_Saison.AllstarLabel[i].m_Text = ZeitungDialog_Saison.Allstar[i].GetNameGekuerzt(20, false);
			}
		}
		ZeitungDialog_Saison.SiegerHeadline.m_Text = Sprache.Text(1225) + " " + Game.getcurrentPlayer().m_Spielkontinent.m_Name;
		for (int j = 0; j < 5; j++)
		{
			// Both the label and the title text must be present. SiegerTitelText stays null for a
			// slot until its competition has been active at least once.
			if (ZeitungDialog_Saison.SiegerTitel[j] != null && ZeitungDialog_Saison.SiegerTitelText[j] != null)
			{
				ZeitungDialog_Saison.SiegerTitel[j].m_Text = ZeitungDialog_Saison.SiegerTitelText[j];
				if (ZeitungDialog_Saison.Sieger[j] != null)
				{
					ZeitungDialog_Saison.SiegerName[j].m_Text = ZeitungDialog_Saison.Sieger[j].GetNamenKurz(20);
					// wappenNat is passed by ref as the method requires, but its value is not read
					// afterwards here.
					ZeitungDialog_Saison.SiegerWappen[j] = Wappen_Token.GetVereinswappen(ZeitungDialog_Saison.Sieger[j], ref wappenNat);
				}
			}
		}
		ZeitungDialog_Saison.Ehrungheadline.m_Text = Sprache.Text(1226) + " " + Zeit.SaisonJahr[0].ToString() + "/" + Zeit.SaisonJahr[1].ToString();
		// Award titles follow the Ehrung slot map. The two continental awards append the continent
		// name.
		ZeitungDialog_Saison.EhrungTitel[0].m_Text = Sprache.Text(815);
		ZeitungDialog_Saison.EhrungTitel[1].m_Text = Sprache.Text(1227) + " " + Game.getcurrentPlayer().m_Spielkontinent.m_Name;
		ZeitungDialog_Saison.EhrungTitel[2].m_Text = Sprache.Text(1228) + " " + Game.getcurrentPlayer().m_Spielkontinent.m_Name;
		ZeitungDialog_Saison.EhrungTitel[3].m_Text = Sprache.Text(816);
		// The player name and photo are set when the award has a player. The club line and crest
		// are set only when the club lookup succeeded as well.
		for (int k = 0; k < 4; k++)
		{
			if (ZeitungDialog_Saison.EhrungSpieler[k] != null)
			{
				ZeitungDialog_Saison.EhrungSpielerName[k].m_Text = ZeitungDialog_Saison.EhrungSpieler[k].GetNameGekuerzt(15, false);
				ZeitungDialog_Saison.EhrungBild[k] = Spieler_H.getSpielerFoto(ZeitungDialog_Saison.EhrungSpieler[k], ref fotoReal, false);
				if (ZeitungDialog_Saison.EhrungVerein[k] != null)
				{
					ZeitungDialog_Saison.EhrungVereinText[k].m_Text = ZeitungDialog_Saison.EhrungVerein[k].GetNamenKurz(20);
					ZeitungDialog_Saison.EhrungWappen[k] = Wappen_Token.GetVereinswappen(ZeitungDialog_Saison.EhrungVerein[k], ref wappenNat);
				}
			}
		}
	}

	/// <summary>
	/// Turns page two's slots into text, crests and photos, and labels the league buttons.
	/// </summary>
	public void SetTexteSeite2()
	{
		bool wappenNat = false;
		bool fotoReal = false;
		// Up to three league buttons get a caption. Further captions are guarded by
		// m_AnzahlButtons, which SetSchirmSeite2 sets from the chosen nation's league count.
		this.NaviVerti.button[0].m_Text = Sprache.Text(1098);
		this.NaviVerti.button[0].m_Ebene = 1;
		if (this.NaviVerti.m_AnzahlButtons > 1)
		{
			this.NaviVerti.button[1].m_Text = Sprache.Text(1099);
			this.NaviVerti.button[1].m_Ebene = 1;
		}
		if (this.NaviVerti.m_AnzahlButtons > 2)
		{
			this.NaviVerti.button[2].m_Text = Sprache.Text(1100);
			this.NaviVerti.button[2].m_Ebene = 1;
		}
		// Label texts are emptied first, so a slot whose title text is empty ends up blank.
		for (int i = 0; i < 6; i++)
		{
			ZeitungDialog_Saison.natSiegerTitel[i].m_Text = "";
		}
		// Slots 4 and 5 always get their honour titles, so the top player and top scorer rows are
		// shown even when the league lists were empty.
		ZeitungDialog_Saison.natSiegerTitelText[4] = Sprache.Text(814);
		ZeitungDialog_Saison.natSiegerTitelText[5] = Sprache.Text(811);
		// For each slot, the title is copied only when its text is not empty. The club name and
		// crest are filled when a club is stored and cleared otherwise, so no crest from a
		// previous nation remains.
		for (int j = 0; j < 6; j++)
		{
			if (ZeitungDialog_Saison.natSiegerTitel[j] != null)
			{
				if (ZeitungDialog_Saison.natSiegerTitelText[j] != "")
				{
					ZeitungDialog_Saison.natSiegerTitel[j].m_Text = ZeitungDialog_Saison.natSiegerTitelText[j];
					if (ZeitungDialog_Saison.natSiegerVerein[j] != null)
					{
						ZeitungDialog_Saison.natSiegerVereinName[j].m_Text = ZeitungDialog_Saison.natSiegerVerein[j].GetNamenKurz(20);
						ZeitungDialog_Saison.natSiegerWappen[j] = Wappen_Token.GetVereinswappen(ZeitungDialog_Saison.natSiegerVerein[j], ref wappenNat);
					}
					else
					{
						ZeitungDialog_Saison.natSiegerVereinName[j].m_Text = "";
						ZeitungDialog_Saison.natSiegerWappen[j] = null;
					}
				}
				else
				{
					ZeitungDialog_Saison.natSiegerVereinName[j].m_Text = "";
					ZeitungDialog_Saison.natSiegerWappen[j] = null;
				}
			}
			else
			{
				ZeitungDialog_Saison.natSiegerVereinName[j].m_Text = "";
				ZeitungDialog_Saison.natSiegerWappen[j] = null;
			}
		}
		ZeitungDialog_Saison.natSiegerTitel[4].m_Text = Sprache.Text(814);
		ZeitungDialog_Saison.natSiegerTitel[5].m_Text = Sprache.Text(811);
		for (int k = 0; k < 2; k++)
		{
			if (ZeitungDialog_Saison.natEhrungSpieler[k] != null)
			{
				ZeitungDialog_Saison.natEhrungSpielerName[k].m_Text = ZeitungDialog_Saison.natEhrungSpieler[k].GetNameGekuerzt(15, false);
				// The top scorer's label gets a second line with season goals. For 27 goals it
				// reads "<name>\n27 <text 741>".
				if (k == 1)
				{
					Label label = ZeitungDialog_Saison.natEhrungSpielerName[k];
					label.m_Text = label.m_Text + "\n" + ZeitungDialog_Saison.natEhrungSpieler[k].stats.m_Saisontore.ToString() + " " + Sprache.Text(741);
				}
				if (ZeitungDialog_Saison.natEhrungSpieler[k] != null)
				{
					ZeitungDialog_Saison.natEhrungBild[k] = Spieler_H.getSpielerFoto(ZeitungDialog_Saison.natEhrungSpieler[k], ref fotoReal, false);
				}
			}
		}
		// Tab headlines are set only when a nation, a league and the headline label are all
		// present. The first shows nation and league, the second text 1230 with the league.
		if (this.chosenNation != null && this.cLiga != null && ZeitungDialog_Saison.TabHeadlines[0] != null)
		{
			ZeitungDialog_Saison.TabHeadlines[0].m_Text = this.chosenNation.GetName() + " " + this.cLiga.m_Name;
			ZeitungDialog_Saison.TabHeadlines[1].m_Text = Sprache.Text(1230) + " " + this.cLiga.m_Name;
		}
	}

	/// <summary>
	/// Turns page three's data into text and images: the tournament winner, the world's top
	/// national team, and the leader of each continent.
	/// </summary>
	public void SetTexteSeite3()
	{
		Welt m_Spielwelt = Game.getcurrentPlayer().m_Spielwelt;
		bool wappenNat = false;
		ZeitungDialog_Saison.TextLabel.m_Text = Sprache.Text(1231);
		ZeitungDialog_Saison.IntSiegerTitel[1].m_Text = Sprache.Text(1232);
		// The tournament winner comes from SetSchirmSaisonEndeSeite3 and is stored as a Verein, so
		// its crest comes from GetVereinswappen.
		if (ZeitungDialog_Saison.IntSieger[0] != null)
		{
			ZeitungDialog_Saison.IntSiegerUnterTitel[0].m_Text = ZeitungDialog_Saison.IntSieger[0].GetNamenKurz(30);
			ZeitungDialog_Saison.IntSiegerWappen[0] = Wappen_Token.GetVereinswappen(ZeitungDialog_Saison.IntSieger[0], ref wappenNat);
		}
		// The first nation in the world ranking gets its name and the flag indexed by its LandID.
		if (m_Spielwelt.s_RankingNation.Count > 0)
		{
			ZeitungDialog_Saison.IntSiegerUnterTitel[1].m_Text = m_Spielwelt.s_RankingNation[0].GetName();
			int landID = (int)m_Spielwelt.s_RankingNation[0].m_LandID;
			ZeitungDialog_Saison.IntSiegerWappen[1] = GUI_Token.instance.Fahnen[landID];
		}
		// There are six continent labels. Each continent's national-team ranking is recomputed
		// synchronously here and its first entry is read, so each ranking must hold at least one
		// nation.
		for (int i = 0; i < Game.getcurrentPlayer().m_Spielwelt.m_Kontinente.Count; i++)
		{
			// A seventh continent leaves the method through return, which also skips the two tab
			// headline assignments after the loop in that call.
			if (i > 5)
			{
				return;
			}
			ZeitungDialog_Saison.IntKontiname[i].m_Text = Game.getcurrentPlayer().m_Spielwelt.m_Kontinente[i].m_Name;
			Game.getcurrentPlayer().m_Spielwelt.m_Kontinente[i].CalcRankingNationalteams();
			ZeitungDialog_Saison.IntKontiLand[i].m_Text = Game.getcurrentPlayer().m_Spielwelt.m_Kontinente[i].s_RankingNation[0].GetName();
			ZeitungDialog_Saison.IntKontiPunkte[i].m_Text = Game.getcurrentPlayer().m_Spielwelt.m_Kontinente[i].s_RankingNation[0].GetNationalteamPunkte().ToString() + " " + Sprache.Text(1214);
		}
		ZeitungDialog_Saison.IntTabHeadlines[1].m_Text = Sprache.Text(1216) + " " + Game.getcurrentPlayer().m_Spielkontinent.m_Name;
		ZeitungDialog_Saison.IntTabHeadlines[0].m_Text = Sprache.Text(1233);
	}

	/// <summary>
	/// Lazily creates page one's labels and applies their position, alignment, colour and font from
	/// fixed ZeitungDialog.Positions slots, then loads the nine trophy images.
	/// </summary>
	public void SetSchirmSeite1()
	{
		if (ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel == null)
		{
			ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel = new Label();
		}
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel.m_Pos = ZeitungDialog.Positions[62];
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel.m_Alligment = TextAnchor.MiddleCenter;
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel.m_Farbe = Enums.Farbe.weiss;
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel.m_FontStyle = FontStyle.Bold;
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel.m_Fontgr = 40;
		if (ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel2 == null)
		{
			ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel2 = new Label();
		}
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel2.m_Pos = ZeitungDialog.Positions[63];
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel2.m_Alligment = TextAnchor.MiddleCenter;
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel2.m_Farbe = Enums.Farbe.weiss;
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel2.m_FontStyle = FontStyle.Bold;
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel2.m_Fontgr = 30;
		if (ZeitungDialog_Saison.TickertText == null)
		{
			ZeitungDialog_Saison.TickertText = new Label();
		}
		ZeitungDialog_Saison.TickertText.m_Pos = ZeitungDialog.Positions[64];
		ZeitungDialog_Saison.TickertText.m_Alligment = TextAnchor.MiddleCenter;
		ZeitungDialog_Saison.TickertText.m_Farbe = Enums.Farbe.hellgrau;
		ZeitungDialog_Saison.TickertText.m_FontStyle = FontStyle.Bold;
		ZeitungDialog_Saison.TickertText.m_Fontgr = 16;
		if (ZeitungDialog_Saison.AllstarHeadline == null)
		{
			ZeitungDialog_Saison.AllstarHeadline = new Label();
		}
		ZeitungDialog_Saison.AllstarHeadline.m_Pos = ZeitungDialog.Positions[65];
		ZeitungDialog_Saison.AllstarHeadline.m_Alligment = TextAnchor.MiddleLeft;
		ZeitungDialog_Saison.AllstarHeadline.m_Farbe = Enums.Farbe.weiss;
		ZeitungDialog_Saison.AllstarHeadline.m_FontStyle = FontStyle.Bold;
		ZeitungDialog_Saison.AllstarHeadline.m_Fontgr = 20;
		for (int i = 0; i < 11; i++)
		{
			if (ZeitungDialog_Saison.AllstarLabel[i] == null)
			{
				ZeitungDialog_Saison.AllstarLabel[i] = new Label();
			}
			ZeitungDialog_Saison.AllstarLabel[i].m_Pos = ZeitungDialog.Positions[66];
			// Rect is a value type, so each label holds its own copy of Positions[66] and is
			// shifted by its row index times the row height. With a height of 24, row 3 moves down
			// 72. Because the copy is taken fresh on every call, the shifts do not add up across
			// repaints.
			ZeitungDialog_Saison.AllstarLabel[i].m_Pos.yMin = ZeitungDialog_Saison.AllstarLabel[i].m_Pos.yMin + (float)i * ZeitungDialog.Positions[66].height;
			ZeitungDialog_Saison.AllstarLabel[i].m_Pos.yMax = ZeitungDialog_Saison.AllstarLabel[i].m_Pos.yMax + (float)i * ZeitungDialog.Positions[66].height;
			ZeitungDialog_Saison.AllstarLabel[i].m_noclipp = true;
			ZeitungDialog_Saison.AllstarLabel[i].m_Alligment = TextAnchor.MiddleLeft;
			ZeitungDialog_Saison.AllstarLabel[i].m_Farbe = Enums.Farbe.schwarz;
			ZeitungDialog_Saison.AllstarLabel[i].m_FontStyle = FontStyle.Normal;
			ZeitungDialog_Saison.AllstarLabel[i].m_Fontgr = 18;
		}
		if (ZeitungDialog_Saison.SiegerHeadline == null)
		{
			ZeitungDialog_Saison.SiegerHeadline = new Label();
		}
		ZeitungDialog_Saison.SiegerHeadline.m_Pos = ZeitungDialog.Positions[67];
		ZeitungDialog_Saison.SiegerHeadline.m_Alligment = TextAnchor.MiddleLeft;
		ZeitungDialog_Saison.SiegerHeadline.m_Farbe = Enums.Farbe.schwarz;
		ZeitungDialog_Saison.SiegerHeadline.m_FontStyle = FontStyle.Bold;
		ZeitungDialog_Saison.SiegerHeadline.m_Fontgr = 24;
		for (int j = 0; j < 5; j++)
		{
			if (ZeitungDialog_Saison.SiegerTitel[j] == null)
			{
				ZeitungDialog_Saison.SiegerTitel[j] = new Label();
			}
			ZeitungDialog_Saison.SiegerTitel[j].m_Pos = ZeitungDialog.Positions[68];
			// Positions[70] is used only as a source of offsets. Its xMin adds a vertical gap to
			// the winner titles, its xMax and yMax move the winner names, and its yMax is the
			// crest step in PaintTitlePage.
			ZeitungDialog_Saison.SiegerTitel[j].m_Pos.yMin = ZeitungDialog_Saison.SiegerTitel[j].m_Pos.yMin + (float)j * ZeitungDialog.Positions[68].height + ZeitungDialog.Positions[70].xMin;
			ZeitungDialog_Saison.SiegerTitel[j].m_Pos.yMax = ZeitungDialog_Saison.SiegerTitel[j].m_Pos.yMax + (float)j * ZeitungDialog.Positions[68].height + ZeitungDialog.Positions[70].xMin;
			ZeitungDialog_Saison.SiegerTitel[j].m_Alligment = TextAnchor.UpperLeft;
			ZeitungDialog_Saison.SiegerTitel[j].m_Farbe = Enums.Farbe.schwarz;
			ZeitungDialog_Saison.SiegerTitel[j].m_FontStyle = FontStyle.Bold;
			ZeitungDialog_Saison.SiegerTitel[j].m_Fontgr = 18;
		}
		for (int k = 0; k < 5; k++)
		{
			if (ZeitungDialog_Saison.SiegerName[k] == null)
			{
				ZeitungDialog_Saison.SiegerName[k] = new Label();
			}
			ZeitungDialog_Saison.SiegerName[k].m_Pos = ZeitungDialog.Positions[69];
			// The name rectangle's top edge is shifted by Positions[70].xMax and its bottom edge
			// by Positions[70].yMax.
			ZeitungDialog_Saison.SiegerName[k].m_Pos.yMin = ZeitungDialog_Saison.SiegerName[k].m_Pos.yMin + (float)k * ZeitungDialog.Positions[69].height + ZeitungDialog.Positions[70].xMax;
			ZeitungDialog_Saison.SiegerName[k].m_Pos.yMax = ZeitungDialog_Saison.SiegerName[k].m_Pos.yMax + (float)k * ZeitungDialog.Positions[69].height + ZeitungDialog.Positions[70].yMax;
			ZeitungDialog_Saison.SiegerName[k].m_Alligment = TextAnchor.UpperLeft;
			ZeitungDialog_Saison.SiegerName[k].m_Farbe = Enums.Farbe.schwarz;
			ZeitungDialog_Saison.SiegerName[k].m_FontStyle = FontStyle.Normal;
			ZeitungDialog_Saison.SiegerName[k].m_Fontgr = 18;
		}
		if (ZeitungDialog_Saison.Ehrungheadline == null)
		{
			ZeitungDialog_Saison.Ehrungheadline = new Label();
		}
		ZeitungDialog_Saison.Ehrungheadline.m_Pos = ZeitungDialog.Positions[72];
		ZeitungDialog_Saison.Ehrungheadline.m_Alligment = TextAnchor.MiddleLeft;
		ZeitungDialog_Saison.Ehrungheadline.m_Farbe = Enums.Farbe.schwarz;
		ZeitungDialog_Saison.Ehrungheadline.m_FontStyle = FontStyle.Bold;
		ZeitungDialog_Saison.Ehrungheadline.m_Fontgr = 24;
		for (int l = 0; l < 4; l++)
		{
			if (ZeitungDialog_Saison.EhrungSpielerName[l] == null)
			{
				ZeitungDialog_Saison.EhrungSpielerName[l] = new Label();
			}
			ZeitungDialog_Saison.EhrungSpielerName[l].m_Pos = ZeitungDialog.Positions[73];
			// The four award columns are placed side by side at l times (width plus gap), with the
			// gap taken from Positions[76].xMin. With a width of 150 and a gap of 10, column 2
			// moves right by 320.
			ZeitungDialog_Saison.EhrungSpielerName[l].m_Pos.xMin = ZeitungDialog_Saison.EhrungSpielerName[l].m_Pos.xMin + (float)l * ZeitungDialog.Positions[73].width + ZeitungDialog.Positions[76].xMin * (float)l;
			ZeitungDialog_Saison.EhrungSpielerName[l].m_Pos.xMax = ZeitungDialog_Saison.EhrungSpielerName[l].m_Pos.xMax + (float)l * ZeitungDialog.Positions[73].width + ZeitungDialog.Positions[76].xMin * (float)l;
			ZeitungDialog_Saison.EhrungSpielerName[l].m_Alligment = TextAnchor.MiddleCenter;
			ZeitungDialog_Saison.EhrungSpielerName[l].m_Farbe = Enums.Farbe.weiss;
			ZeitungDialog_Saison.EhrungSpielerName[l].m_FontStyle = FontStyle.Normal;
			ZeitungDialog_Saison.EhrungSpielerName[l].m_Fontgr = 18;
		}
		for (int m = 0; m < 4; m++)
		{
			if (ZeitungDialog_Saison.EhrungTitel[m] == null)
			{
				ZeitungDialog_Saison.EhrungTitel[m] = new Label();
			}
			ZeitungDialog_Saison.EhrungTitel[m].m_Pos = ZeitungDialog.Positions[74];
			// Award titles use the same column scheme, but take their gap from Positions[76].xMax.
			ZeitungDialog_Saison.EhrungTitel[m].m_Pos.xMin = ZeitungDialog_Saison.EhrungTitel[m].m_Pos.xMin + (float)m * ZeitungDialog.Positions[74].width + ZeitungDialog.Positions[76].xMax * (float)m;
			ZeitungDialog_Saison.EhrungTitel[m].m_Pos.xMax = ZeitungDialog_Saison.EhrungTitel[m].m_Pos.xMax + (float)m * ZeitungDialog.Positions[74].width + ZeitungDialog.Positions[76].xMax * (float)m;
			ZeitungDialog_Saison.EhrungTitel[m].m_Alligment = TextAnchor.MiddleLeft;
			ZeitungDialog_Saison.EhrungTitel[m].m_Farbe = Enums.Farbe.schwarz;
			ZeitungDialog_Saison.EhrungTitel[m].m_FontStyle = FontStyle.Normal;
			ZeitungDialog_Saison.EhrungTitel[m].m_Fontgr = 18;
		}
		for (int n = 0; n < 4; n++)
		{
			if (ZeitungDialog_Saison.EhrungVereinText[n] == null)
			{
				ZeitungDialog_Saison.EhrungVereinText[n] = new Label();
			}
			ZeitungDialog_Saison.EhrungVereinText[n].m_Pos = ZeitungDialog.Positions[75];
			ZeitungDialog_Saison.EhrungVereinText[n].m_Pos.xMin = ZeitungDialog_Saison.EhrungVereinText[n].m_Pos.xMin + (float)n * ZeitungDialog.Positions[75].width + ZeitungDialog.Positions[76].xMin * (float)n;
			ZeitungDialog_Saison.EhrungVereinText[n].m_Pos.xMax = ZeitungDialog_Saison.EhrungVereinText[n].m_Pos.xMax + (float)n * ZeitungDialog.Positions[75].width + ZeitungDialog.Positions[76].xMin * (float)n;
			ZeitungDialog_Saison.EhrungVereinText[n].m_Alligment = TextAnchor.MiddleCenter;
			ZeitungDialog_Saison.EhrungVereinText[n].m_Farbe = Enums.Farbe.weiss;
			ZeitungDialog_Saison.EhrungVereinText[n].m_FontStyle = FontStyle.Normal;
			ZeitungDialog_Saison.EhrungVereinText[n].m_Fontgr = 18;
		}
		// Images 0 to 4 line up with the Sieger slots and images 5 to 8 with the Ehrung slots.
		// PaintTitlePage draws image n at Positions[85 + n].
		ZeitungDialog_Saison.Pokalbilder[0] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.Championsliga, 0);
		ZeitungDialog_Saison.Pokalbilder[1] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.UefaCup, 0);
		ZeitungDialog_Saison.Pokalbilder[2] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.ConferenceLiga, 0);
		ZeitungDialog_Saison.Pokalbilder[3] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.KlubWM, 0);
		ZeitungDialog_Saison.Pokalbilder[4] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.EuropSupercup, 0);
		ZeitungDialog_Saison.Pokalbilder[5] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.Weltfussballer, 0);
		ZeitungDialog_Saison.Pokalbilder[6] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.GoldenerSchuh, 0);
		ZeitungDialog_Saison.Pokalbilder[7] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.EuropFussballer, 0);
		ZeitungDialog_Saison.Pokalbilder[8] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.BallondOr, 0);
	}

	/// <summary>
	/// Lays out page two: the nation picker, scroll text, label slots, league buttons and final
	/// table. It also picks the domestic trophy images.
	/// </summary>
	public void SetSchirmSeite2()
	{
		if (this.nationenWahlFeld == null)
		{
			this.nationenWahlFeld = new MultibildSelectFeld();
			this.nationenWahlFeld.m_Ueberrolllen = true;
		}
		this.nationenWahlFeld.m_Pos = ZeitungDialog.Positions[94];
		this.nationenWahlFeld.m_BildPos = ZeitungDialog.Positions[95];
		this.nationenWahlFeld.m_PrevBildPos = ZeitungDialog.Positions[96];
		this.nationenWahlFeld.m_NextBildPos = ZeitungDialog.Positions[97];
		this.nationenWahlFeld.m_TextLabel.m_Pos = ZeitungDialog.Positions[98];
		this.nationenWahlFeld.m_TextLabel.m_Farbe = Enums.Farbe.schwarz;
		this.nationenWahlFeld.m_TextLabel.m_Fontgr = 18;
		// The remembered index is put back into the picker before ConfigNationen runs, because
		// ConfigNationen replaces an out-of-range value, such as the initial -1, with its default.
		this.nationenWahlFeld.m_Auswahl = this.chosenNatint;
		// ConfigNationen must run before the button menu below, since it sets chosenNation, whose
		// league count sizes the menu.
		this.ConfigNationen();
		if (this.LigascrollLabel == null)
		{
			this.LigascrollLabel = new ScrollLabel();
		}
		// The scroll label gets its own Rect copy, separate from the shared table of positions.
		this.LigascrollLabel.m_Pos = new Rect(ZeitungDialog.Positions[101]);
		this.LigascrollLabel.m_Typ = 1;
		for (int i = 0; i < 6; i++)
		{
			if (ZeitungDialog_Saison.natSiegerTitel[i] == null)
			{
				ZeitungDialog_Saison.natSiegerTitel[i] = new Label();
			}
			// Title slots use Positions 102 to 107, club names 108 to 113 and honour names 114 to
			// 115. PaintNationPage also uses 114 and 115 as right-click areas.
			ZeitungDialog_Saison.natSiegerTitel[i].m_Pos = ZeitungDialog.Positions[102 + i];
			ZeitungDialog_Saison.natSiegerTitel[i].m_Alligment = TextAnchor.UpperLeft;
			ZeitungDialog_Saison.natSiegerTitel[i].m_Farbe = Enums.Farbe.schwarz;
			ZeitungDialog_Saison.natSiegerTitel[i].m_FontStyle = FontStyle.Normal;
			ZeitungDialog_Saison.natSiegerTitel[i].m_Fontgr = 18;
		}
		for (int j = 0; j < 6; j++)
		{
			if (ZeitungDialog_Saison.natSiegerVereinName[j] == null)
			{
				ZeitungDialog_Saison.natSiegerVereinName[j] = new Label();
			}
			ZeitungDialog_Saison.natSiegerVereinName[j].m_Pos = ZeitungDialog.Positions[108 + j];
			ZeitungDialog_Saison.natSiegerVereinName[j].m_Alligment = TextAnchor.UpperRight;
			ZeitungDialog_Saison.natSiegerVereinName[j].m_Farbe = Enums.Farbe.schwarz;
			ZeitungDialog_Saison.natSiegerVereinName[j].m_FontStyle = FontStyle.Normal;
			ZeitungDialog_Saison.natSiegerVereinName[j].m_Fontgr = 18;
		}
		for (int k = 0; k < 2; k++)
		{
			if (ZeitungDialog_Saison.natEhrungSpielerName[k] == null)
			{
				ZeitungDialog_Saison.natEhrungSpielerName[k] = new Label();
			}
			ZeitungDialog_Saison.natEhrungSpielerName[k].m_Pos = ZeitungDialog.Positions[114 + k];
			ZeitungDialog_Saison.natEhrungSpielerName[k].m_Alligment = TextAnchor.UpperRight;
			ZeitungDialog_Saison.natEhrungSpielerName[k].m_Farbe = Enums.Farbe.schwarz;
			ZeitungDialog_Saison.natEhrungSpielerName[k].m_FontStyle = FontStyle.Normal;
			ZeitungDialog_Saison.natEhrungSpielerName[k].m_Fontgr = 18;
		}
		for (int l = 0; l < 2; l++)
		{
			if (ZeitungDialog_Saison.TabHeadlines[l] == null)
			{
				ZeitungDialog_Saison.TabHeadlines[l] = new Label();
			}
			ZeitungDialog_Saison.TabHeadlines[l].m_Pos = ZeitungDialog.Positions[130 + l];
			ZeitungDialog_Saison.TabHeadlines[l].m_Alligment = TextAnchor.MiddleCenter;
			ZeitungDialog_Saison.TabHeadlines[l].m_Farbe = Enums.Farbe.weiss;
			ZeitungDialog_Saison.TabHeadlines[l].m_FontStyle = FontStyle.Bold;
			ZeitungDialog_Saison.TabHeadlines[l].m_Fontgr = 18;
		}
		if (this.NaviVerti == null)
		{
			// The menu is created only once. Its button count is refreshed below on every call, so
			// switching nation changes the number of league buttons.
			this.NaviVerti = new Button_Menue(this.chosenNation.m_Ligen.Count, false);
			this.NaviVerti.m_Startpos = ZeitungDialog.Positions[99];
			this.NaviVerti.m_ButtonTyp = 25;
			this.NaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Horizontal;
		}
		this.NaviVerti.m_Startpos = ZeitungDialog.Positions[99];
		this.NaviVerti.m_AnzahlButtons = this.chosenNation.m_Ligen.Count;
		// Button spacing is the width of Positions[99] plus 2, so a width of 120 gives a spacing
		// of 122.
		this.NaviVerti.m_Abstand = (int)ZeitungDialog.Positions[99].width;
		this.NaviVerti.m_Abstand += 2;
		this.NaviVerti.m_Fontgr = 18;
		this.NaviVerti.StartB();
		// A negative selection is moved to the first button, which matches the index that
		// GetCurrentTabelle falls back to.
		if (this.NaviVerti.m_Sel < 0)
		{
			this.NaviVerti.m_Sel = 0;
		}
		this.NaviVerti.m_Selector = true;
		if (ZeitungDialog_Saison.natAbschlussTabelle == null)
		{
			ZeitungDialog_Saison.natAbschlussTabelle = new Tabelle();
		}
		ZeitungDialog_Saison.natAbschlussTabelle.m_Pos = new Rect(ZeitungDialog.Positions[100]);
		// Trophy images are chosen from label text that SetTexteSeite2 wrote in an earlier pass.
		// When a label is empty its old image stays, but PaintNationPage skips drawing it because
		// it runs the same text check.
		if (ZeitungDialog_Saison.natSiegerTitel[0].m_Text != "")
		{
			// The league trophy depends only on the chosen nation's LandID: 33 gets the
			// Meisterschale image, every other nation the alternative champion image.
			if (this.chosenNation.m_LandID == 33)
			{
				ZeitungDialog_Saison.natPokalbilder[0] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.Meisterschale, 0);
			}
			else
			{
				ZeitungDialog_Saison.natPokalbilder[0] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.AlternativeMeister, 0);
			}
		}
		if (ZeitungDialog_Saison.natSiegerTitel[1].m_Text != "")
		{
			ZeitungDialog_Saison.natPokalbilder[1] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.DFBPokal, 0);
		}
		if (ZeitungDialog_Saison.natSiegerTitel[2].m_Text != "")
		{
			ZeitungDialog_Saison.natPokalbilder[2] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.Supercup, 0);
		}
		if (ZeitungDialog_Saison.natSiegerTitel[3].m_Text != "")
		{
			ZeitungDialog_Saison.natPokalbilder[3] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.LeagueCup, 0);
		}
		if (ZeitungDialog_Saison.natSiegerTitel[4].m_Text != "")
		{
			ZeitungDialog_Saison.natPokalbilder[4] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.FudJahres, 0);
		}
		if (ZeitungDialog_Saison.natSiegerTitel[5].m_Text != "")
		{
			ZeitungDialog_Saison.natPokalbilder[5] = PokaleToken.instance.getPokalbild(Enums.PokalBildEnum.Kanone, 0);
		}
		// The final table is rebuilt on every call once cLiga is known.
		if (this.cLiga != null)
		{
			this.SetTabelle(this.cLiga);
		}
	}

	/// <summary>
	/// Lazily creates and positions page three's labels, then rebuilds both ranking tables.
	/// </summary>
	public void SetSchirmSeite3()
	{
		if (ZeitungDialog_Saison.IntSiegerUnterTitel[0] == null)
		{
			ZeitungDialog_Saison.IntSiegerUnterTitel[0] = new Label();
		}
		ZeitungDialog_Saison.IntSiegerUnterTitel[0].m_Pos = ZeitungDialog.Positions[133];
		ZeitungDialog_Saison.IntSiegerUnterTitel[0].m_Alligment = TextAnchor.MiddleLeft;
		ZeitungDialog_Saison.IntSiegerUnterTitel[0].m_Farbe = Enums.Farbe.weiss;
		ZeitungDialog_Saison.IntSiegerUnterTitel[0].m_FontStyle = FontStyle.Normal;
		ZeitungDialog_Saison.IntSiegerUnterTitel[0].m_Fontgr = 20;
		if (ZeitungDialog_Saison.IntSiegerUnterTitel[1] == null)
		{
			ZeitungDialog_Saison.IntSiegerUnterTitel[1] = new Label();
		}
		ZeitungDialog_Saison.IntSiegerUnterTitel[1].m_Pos = ZeitungDialog.Positions[134];
		ZeitungDialog_Saison.IntSiegerUnterTitel[1].m_Alligment = TextAnchor.MiddleLeft;
		ZeitungDialog_Saison.IntSiegerUnterTitel[1].m_Farbe = Enums.Farbe.weiss;
		ZeitungDialog_Saison.IntSiegerUnterTitel[1].m_FontStyle = FontStyle.Normal;
		ZeitungDialog_Saison.IntSiegerUnterTitel[1].m_Fontgr = 20;
		if (ZeitungDialog_Saison.TextLabel == null)
		{
			ZeitungDialog_Saison.TextLabel = new Label();
		}
		ZeitungDialog_Saison.TextLabel.m_Pos = ZeitungDialog.Positions[132];
		ZeitungDialog_Saison.TextLabel.m_Alligment = TextAnchor.MiddleLeft;
		ZeitungDialog_Saison.TextLabel.m_Farbe = Enums.Farbe.grau;
		ZeitungDialog_Saison.TextLabel.m_FontStyle = FontStyle.Normal;
		ZeitungDialog_Saison.TextLabel.m_Fontgr = 24;
		if (ZeitungDialog_Saison.IntSiegerTitel[0] == null)
		{
			ZeitungDialog_Saison.IntSiegerTitel[0] = new Label();
		}
		ZeitungDialog_Saison.IntSiegerTitel[0].m_Pos = ZeitungDialog.Positions[135];
		ZeitungDialog_Saison.IntSiegerTitel[0].m_Alligment = TextAnchor.MiddleLeft;
		ZeitungDialog_Saison.IntSiegerTitel[0].m_Farbe = Enums.Farbe.weiss;
		ZeitungDialog_Saison.IntSiegerTitel[0].m_FontStyle = FontStyle.Normal;
		ZeitungDialog_Saison.IntSiegerTitel[0].m_Fontgr = 20;
		if (ZeitungDialog_Saison.IntSiegerTitel[1] == null)
		{
			ZeitungDialog_Saison.IntSiegerTitel[1] = new Label();
		}
		ZeitungDialog_Saison.IntSiegerTitel[1].m_Pos = ZeitungDialog.Positions[136];
		ZeitungDialog_Saison.IntSiegerTitel[1].m_Alligment = TextAnchor.MiddleLeft;
		ZeitungDialog_Saison.IntSiegerTitel[1].m_Farbe = Enums.Farbe.weiss;
		ZeitungDialog_Saison.IntSiegerTitel[1].m_FontStyle = FontStyle.Normal;
		ZeitungDialog_Saison.IntSiegerTitel[1].m_Fontgr = 20;
		for (int i = 0; i < 6; i++)
		{
			if (ZeitungDialog_Saison.IntKontiname[i] == null)
			{
				ZeitungDialog_Saison.IntKontiname[i] = new Label();
			}
			ZeitungDialog_Saison.IntKontiname[i].m_Pos = ZeitungDialog.Positions[137 + i];
			ZeitungDialog_Saison.IntKontiname[i].m_Alligment = TextAnchor.MiddleLeft;
			ZeitungDialog_Saison.IntKontiname[i].m_Farbe = Enums.Farbe.weiss;
			ZeitungDialog_Saison.IntKontiname[i].m_FontStyle = FontStyle.Normal;
			ZeitungDialog_Saison.IntKontiname[i].m_Fontgr = 18;
		}
		for (int j = 0; j < 6; j++)
		{
			if (ZeitungDialog_Saison.IntKontiLand[j] == null)
			{
				ZeitungDialog_Saison.IntKontiLand[j] = new Label();
			}
			// Country names and points share the same rectangles, Positions 149 to 154. Left and
			// right alignment places them at opposite ends of one row.
			ZeitungDialog_Saison.IntKontiLand[j].m_Pos = ZeitungDialog.Positions[149 + j];
			ZeitungDialog_Saison.IntKontiLand[j].m_Alligment = TextAnchor.MiddleLeft;
			ZeitungDialog_Saison.IntKontiLand[j].m_Farbe = Enums.Farbe.schwarz;
			ZeitungDialog_Saison.IntKontiLand[j].m_FontStyle = FontStyle.Normal;
			ZeitungDialog_Saison.IntKontiLand[j].m_Fontgr = 18;
		}
		for (int k = 0; k < 6; k++)
		{
			if (ZeitungDialog_Saison.IntKontiPunkte[k] == null)
			{
				ZeitungDialog_Saison.IntKontiPunkte[k] = new Label();
			}
			ZeitungDialog_Saison.IntKontiPunkte[k].m_Pos = ZeitungDialog.Positions[149 + k];
			ZeitungDialog_Saison.IntKontiPunkte[k].m_Alligment = TextAnchor.MiddleRight;
			ZeitungDialog_Saison.IntKontiPunkte[k].m_Farbe = Enums.Farbe.schwarz;
			ZeitungDialog_Saison.IntKontiPunkte[k].m_FontStyle = FontStyle.Normal;
			ZeitungDialog_Saison.IntKontiPunkte[k].m_Fontgr = 18;
		}
		for (int l = 0; l < 2; l++)
		{
			if (ZeitungDialog_Saison.IntTabHeadlines[l] == null)
			{
				ZeitungDialog_Saison.IntTabHeadlines[l] = new Label();
			}
			ZeitungDialog_Saison.IntTabHeadlines[l].m_Pos = ZeitungDialog.Positions[143 + l];
			ZeitungDialog_Saison.IntTabHeadlines[l].m_Alligment = TextAnchor.MiddleCenter;
			ZeitungDialog_Saison.IntTabHeadlines[l].m_Farbe = Enums.Farbe.weiss;
			ZeitungDialog_Saison.IntTabHeadlines[l].m_FontStyle = FontStyle.Bold;
			ZeitungDialog_Saison.IntTabHeadlines[l].m_Fontgr = 20;
		}
		if (ZeitungDialog_Saison.NationRanking == null)
		{
			ZeitungDialog_Saison.NationRanking = new Tabelle();
		}
		ZeitungDialog_Saison.NationRanking.m_Pos = new Rect(ZeitungDialog.Positions[147]);
		// Building the table also recomputes the national-team ranking, so this runs every time
		// SetSchirm does.
		this.SetTabelleNationRanking();
		if (ZeitungDialog_Saison.VereinRanking == null)
		{
			ZeitungDialog_Saison.VereinRanking = new Tabelle();
		}
		ZeitungDialog_Saison.VereinRanking.m_Pos = new Rect(ZeitungDialog.Positions[148]);
		this.SetTabelleRangVerein();
	}

	/// <summary>
	/// Paints the league buttons. A non-negative return from Paint is treated as a selection and
	/// triggers a full refresh of the nation page.
	/// </summary>
	public void PaintNavi()
	{
		if (this.NaviVerti.Paint() >= 0)
		{
			// The button index is stored before GetCurrentTabelle, which uses it to pick cLiga.
			// SetSchirm then rebuilds the table for that league before Aufruf refills the texts.
			this.cButtonSelektiert = this.NaviVerti.m_Sel;
			this.UpdateNation();
			this.GetCurrentTabelle();
			this.SetSchirm();
			this.Aufruf();
			this.SetSchrimSaisonEndeSeite2();
		}
	}

	/// <summary>
	/// Fills the world national-team ranking table from s_RankingNation. The coroutine is started
	/// and the list is read in the same call, so the table uses whatever the coroutine has written
	/// up to its first yield.
	/// </summary>
	private void SetTabelleNationRanking()
	{
		Welt m_Spielwelt = Game.getcurrentPlayer().m_Spielwelt;
		Main.instance.StartCoroutine(m_Spielwelt.CalcRankingNationalteams());
		ZeitungDialog_Saison.NationRanking.Nullstellen();
		// Four columns with relative widths 2, 1, 6 and 2: rank, flag, name and points. Eighteen
		// rows are visible before scrolling.
		ZeitungDialog_Saison.NationRanking.m_AnzahlSpalten = 4;
		ZeitungDialog_Saison.NationRanking.m_SpaltenGroesse[0] = 2;
		ZeitungDialog_Saison.NationRanking.m_SpaltenArt[0] = 1;
		ZeitungDialog_Saison.NationRanking.m_SpaltenGroesse[1] = 1;
		ZeitungDialog_Saison.NationRanking.m_SpaltenGroesse[2] = 6;
		ZeitungDialog_Saison.NationRanking.m_SpaltenArt[2] = 0;
		ZeitungDialog_Saison.NationRanking.m_SpaltenGroesse[3] = 2;
		ZeitungDialog_Saison.NationRanking.m_SpaltenArt[3] = 3;
		ZeitungDialog_Saison.NationRanking.m_PadSteuerungan = false;
		ZeitungDialog_Saison.NationRanking.m_Pad_makiert = 0;
		ZeitungDialog_Saison.NationRanking.m_Anzahl = m_Spielwelt.s_RankingNation.Count;
		ZeitungDialog_Saison.NationRanking.m_ScrollAnzeigeElemente = 18;
		ZeitungDialog_Saison.NationRanking.SetScroll(ZeitungDialog_Saison.NationRanking.m_ScrollAnzeigeElemente);
		ZeitungDialog_Saison.NationRanking.m_Auswahlbalken_aktiv = false;
		ZeitungDialog_Saison.NationRanking.m_Ueberschrift[0] = Sprache.Text(579);
		ZeitungDialog_Saison.NationRanking.m_Ueberschrift[1] = "";
		ZeitungDialog_Saison.NationRanking.m_Ueberschrift[2] = Sprache.Text(124);
		ZeitungDialog_Saison.NationRanking.m_Ueberschrift[3] = Sprache.Text(583);
		ZeitungDialog_Saison.NationRanking.m_selektiert = -1;
		ZeitungDialog_Saison.NationRanking.keinWahlmoeglich = true;
		ZeitungDialog_Saison.NationRanking.mitRahmen = false;
		ZeitungDialog_Saison.NationRanking.m_Typ = 3;
		ZeitungDialog_Saison.NationRanking.m_Fontgr = 14;
		ZeitungDialog_Saison.NationRanking.m_SpaltenInhalt[1] = Tabelle.Inhalt.Fahne;
		// The leading row gets colour status 1 and every other row status 5. The flag column
		// receives the LandID as a string, and the row of the user's national team is marked.
		for (int i = 0; i < ZeitungDialog_Saison.NationRanking.m_Anzahl; i++)
		{
			ZeitungDialog_Saison.NationRanking.m_Spalten1.Add((i + 1).ToString());
			if (i == 0)
			{
				ZeitungDialog_Saison.NationRanking.m_ZeilenFarbStatus.Add(1);
			}
			else
			{
				ZeitungDialog_Saison.NationRanking.m_ZeilenFarbStatus.Add(5);
			}
			ZeitungDialog_Saison.NationRanking.m_Spalten2.Add(m_Spielwelt.s_RankingNation[i].m_LandID.ToString());
			ZeitungDialog_Saison.NationRanking.m_Spalten3.Add(m_Spielwelt.s_RankingNation[i].GetName());
			if (m_Spielwelt.s_RankingNation[i] == Game.getNutzer().m_Nationalteam.t_Nation)
			{
				ZeitungDialog_Saison.NationRanking.m_marked.Add(i);
			}
			ZeitungDialog_Saison.NationRanking.m_Spalten4.Add(m_Spielwelt.s_RankingNation[i].GetNationalteamPunkte().ToString());
		}
	}

	/// <summary>
	/// Fills the continental ranking of nations by club points. The ranking is recomputed
	/// synchronously first.
	/// </summary>
	private void SetTabelleRangVerein()
	{
		Kontinent m_Spielkontinent = Game.getcurrentPlayer().m_Spielkontinent;
		m_Spielkontinent.CalcRankingNationVereine();
		ZeitungDialog_Saison.VereinRanking.Nullstellen();
		ZeitungDialog_Saison.VereinRanking.m_AnzahlSpalten = 5;
		ZeitungDialog_Saison.VereinRanking.m_SpaltenGroesse[0] = 2;
		ZeitungDialog_Saison.VereinRanking.m_SpaltenArt[0] = 1;
		ZeitungDialog_Saison.VereinRanking.m_SpaltenGroesse[1] = 1;
		ZeitungDialog_Saison.VereinRanking.m_SpaltenGroesse[2] = 1;
		ZeitungDialog_Saison.VereinRanking.m_SpaltenGroesse[3] = 6;
		ZeitungDialog_Saison.VereinRanking.m_SpaltenArt[3] = 0;
		ZeitungDialog_Saison.VereinRanking.m_SpaltenGroesse[4] = 2;
		ZeitungDialog_Saison.VereinRanking.m_SpaltenArt[4] = 3;
		ZeitungDialog_Saison.VereinRanking.m_PadSteuerungan = false;
		ZeitungDialog_Saison.VereinRanking.m_Pad_makiert = 0;
		ZeitungDialog_Saison.VereinRanking.m_Anzahl = m_Spielkontinent.s_RankingNationVerein.Count;
		ZeitungDialog_Saison.VereinRanking.m_ScrollAnzeigeElemente = 18;
		ZeitungDialog_Saison.VereinRanking.SetScroll(ZeitungDialog_Saison.VereinRanking.m_ScrollAnzeigeElemente);
		ZeitungDialog_Saison.VereinRanking.m_Auswahlbalken_aktiv = false;
		ZeitungDialog_Saison.VereinRanking.m_Ueberschrift[0] = Sprache.Text(579);
		ZeitungDialog_Saison.VereinRanking.m_Ueberschrift[1] = "";
		ZeitungDialog_Saison.VereinRanking.m_Ueberschrift[2] = "";
		ZeitungDialog_Saison.VereinRanking.m_Ueberschrift[3] = Sprache.Text(124);
		ZeitungDialog_Saison.VereinRanking.m_Ueberschrift[4] = Sprache.Text(583);
		ZeitungDialog_Saison.VereinRanking.m_selektiert = -1;
		ZeitungDialog_Saison.VereinRanking.keinWahlmoeglich = true;
		ZeitungDialog_Saison.VereinRanking.mitRahmen = false;
		ZeitungDialog_Saison.VereinRanking.m_Typ = 3;
		ZeitungDialog_Saison.VereinRanking.m_Fontgr = 14;
		ZeitungDialog_Saison.VereinRanking.m_SpaltenInhalt[1] = Tabelle.Inhalt.Tendenz;
		ZeitungDialog_Saison.VereinRanking.m_SpaltenInhalt[2] = Tabelle.Inhalt.Fahne;
		for (int i = 0; i < ZeitungDialog_Saison.VereinRanking.m_Anzahl; i++)
		{
			ZeitungDialog_Saison.VereinRanking.m_Spalten1.Add((i + 1).ToString());
			// The trend column is always "0". SetTabelle uses the same code for an unchanged table
			// place.
			ZeitungDialog_Saison.VereinRanking.m_Spalten2.Add("0");
			if (i == 0)
			{
				ZeitungDialog_Saison.VereinRanking.m_ZeilenFarbStatus.Add(1);
			}
			else
			{
				ZeitungDialog_Saison.VereinRanking.m_ZeilenFarbStatus.Add(5);
			}
			ZeitungDialog_Saison.VereinRanking.m_Spalten3.Add(m_Spielkontinent.s_RankingNationVerein[i].m_LandID.ToString());
			ZeitungDialog_Saison.VereinRanking.m_Spalten4.Add(m_Spielkontinent.s_RankingNationVerein[i].GetName());
			if (m_Spielkontinent.s_RankingNationVerein[i] == Game.getNutzer().m_Spielnation)
			{
				ZeitungDialog_Saison.VereinRanking.m_marked.Add(i);
			}
			// Club points are multiplied by 10 before display, so 4.25 is shown as "42.5".
			ZeitungDialog_Saison.VereinRanking.m_Spalten5.Add((m_Spielkontinent.s_RankingNationVerein[i].GetVereinsteamPunkte() * 10f).ToString());
		}
	}

	/// <summary>
	/// Builds the seven-column final table for pLiga: place, trend, crest, name, games, goal ratio
	/// and points.
	/// </summary>
	private void SetTabelle(Liga pLiga)
	{
		ZeitungDialog_Saison.natAbschlussTabelle.Nullstellen();
		ZeitungDialog_Saison.natAbschlussTabelle.m_AnzahlSpalten = 7;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenGroesse[0] = 2;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenArt[0] = 1;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenGroesse[1] = 1;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenGroesse[2] = 1;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenGroesse[3] = 6;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenArt[3] = 0;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenGroesse[4] = 2;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenArt[4] = 3;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenGroesse[5] = 2;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenArt[5] = 3;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenGroesse[6] = 2;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenArt[6] = 3;
		ZeitungDialog_Saison.natAbschlussTabelle.m_PadSteuerungan = false;
		ZeitungDialog_Saison.natAbschlussTabelle.m_Pad_makiert = 0;
		ZeitungDialog_Saison.natAbschlussTabelle.m_Anzahl = pLiga.m_Mannschaften.Count;
		ZeitungDialog_Saison.natAbschlussTabelle.m_ScrollAnzeigeElemente = 18;
		ZeitungDialog_Saison.natAbschlussTabelle.SetScroll(ZeitungDialog_Saison.natAbschlussTabelle.m_ScrollAnzeigeElemente);
		ZeitungDialog_Saison.natAbschlussTabelle.m_Auswahlbalken_aktiv = false;
		ZeitungDialog_Saison.natAbschlussTabelle.m_Ueberschrift[0] = Sprache.Text(579);
		ZeitungDialog_Saison.natAbschlussTabelle.m_Ueberschrift[1] = "";
		ZeitungDialog_Saison.natAbschlussTabelle.m_Ueberschrift[2] = "";
		ZeitungDialog_Saison.natAbschlussTabelle.m_Ueberschrift[3] = Sprache.Text(125);
		ZeitungDialog_Saison.natAbschlussTabelle.m_Ueberschrift[4] = Sprache.Text(581);
		ZeitungDialog_Saison.natAbschlussTabelle.m_Ueberschrift[5] = Sprache.Text(582);
		ZeitungDialog_Saison.natAbschlussTabelle.m_Ueberschrift[6] = Sprache.Text(583);
		ZeitungDialog_Saison.natAbschlussTabelle.m_selektiert = -1;
		ZeitungDialog_Saison.natAbschlussTabelle.keinWahlmoeglich = true;
		ZeitungDialog_Saison.natAbschlussTabelle.mitRahmen = false;
		ZeitungDialog_Saison.natAbschlussTabelle.m_Typ = 3;
		ZeitungDialog_Saison.natAbschlussTabelle.m_Fontgr = 14;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenInhalt[1] = Tabelle.Inhalt.Tendenz;
		ZeitungDialog_Saison.natAbschlussTabelle.m_SpaltenInhalt[2] = Tabelle.Inhalt.VereinsWappen;
		// CalcRangfolge fills the static Liga_H arrays in table order. s_Rangfolge, s_Spiele,
		// s_TorVerhaeltnis and s_Punkte are all read by the place index i below.
		Liga_H.CalcRangfolge(pLiga.m_Mannschaften, false, false, null);
		for (int i = 0; i < ZeitungDialog_Saison.natAbschlussTabelle.m_Anzahl; i++)
		{
			ZeitungDialog_Saison.natAbschlussTabelle.m_Spalten1.Add((i + 1).ToString());
			// The zero-based place i is compared with the place before the matchday. "0" means
			// unchanged, or matchday 1; "1" means moved up; "2" means moved down. A club now at
			// index 2 that was at 5 gets "1".
			if (i == Liga_H.s_Rangfolge[i].m_vereinsStatistik.m_TabellenplatzVorSpieltag || pLiga.m_aktSpieltag == 1)
			{
				ZeitungDialog_Saison.natAbschlussTabelle.m_Spalten2.Add("0");
			}
			else if (i < Liga_H.s_Rangfolge[i].m_vereinsStatistik.m_TabellenplatzVorSpieltag)
			{
				ZeitungDialog_Saison.natAbschlussTabelle.m_Spalten2.Add("1");
			}
			else
			{
				ZeitungDialog_Saison.natAbschlussTabelle.m_Spalten2.Add("2");
			}
			// Row colours come from the league's per-place colour list. Places beyond that list
			// get 0.
			if (i < pLiga.m_TabellenplatzFarbe.Count)
			{
				ZeitungDialog_Saison.natAbschlussTabelle.m_ZeilenFarbStatus.Add((int)pLiga.m_TabellenplatzFarbe[i]);
			}
			else
			{
				ZeitungDialog_Saison.natAbschlussTabelle.m_ZeilenFarbStatus.Add(0);
			}
			// The crest column holds the club's crest number as text, and the name is cut to 14
			// characters.
			ZeitungDialog_Saison.natAbschlussTabelle.m_Spalten3.Add(Liga_H.s_Rangfolge[i].m_WappenNr.ToString());
			ZeitungDialog_Saison.natAbschlussTabelle.m_Spalten4.Add(Liga_H.s_Rangfolge[i].GetNamenKurz(14));
			if (Liga_H.s_Rangfolge[i].istNutzerVerein())
			{
				ZeitungDialog_Saison.natAbschlussTabelle.m_marked.Add(i);
			}
			ZeitungDialog_Saison.natAbschlussTabelle.m_Spalten5.Add(Liga_H.s_Spiele[i].ToString());
			ZeitungDialog_Saison.natAbschlussTabelle.m_Spalten6.Add(Liga_H.s_TorVerhaeltnis[i].ToString());
			ZeitungDialog_Saison.natAbschlussTabelle.m_Spalten7.Add(Liga_H.s_Punkte[i].ToString());
		}
	}

	/// <summary>
	/// Sets cLiga from the selected button index. The chosen nation must have at least one league.
	/// If the index is out of range, for example 3 after switching to a nation with two leagues,
	/// both the index and cLiga fall back to the first league.
	/// </summary>
	private void GetCurrentTabelle()
	{
		if (this.chosenNation.m_Ligen.Count > this.cButtonSelektiert)
		{
			this.cLiga = this.chosenNation.m_Ligen[this.cButtonSelektiert];
			return;
		}
		this.cButtonSelektiert = 0;
		this.cLiga = this.chosenNation.m_Ligen[this.cButtonSelektiert];
	}

	/// <summary>
	/// Always returns false after drawing the current page.
	/// </summary>
	public override bool Paint()
	{
		this.PaintMainScreen();
		return false;
	}

	/// <summary>
	/// ZeitungDialog.seite picks the page: 0 title, 1 nation, 2 national teams. Any other value
	/// draws nothing.
	/// </summary>
	public void PaintMainScreen()
	{
		switch (ZeitungDialog.seite)
		{
		case 0:
			this.PaintTitlePage();
			return;
		case 1:
			this.PaintNationPage();
			return;
		case 2:
			this.PaintNationalteamPage();
			return;
		default:
			return;
		}
	}

	/// <summary>
	/// Draws page one. Layout is reapplied on every frame before painting.
	/// </summary>
	public void PaintTitlePage()
	{
		this.SetSchirm();
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel.Paint();
		ZeitungDialog_Saison.torschuetzenkoenigUeberschriftLabel2.Paint();
		ZeitungDialog_Saison.TickertText.Paint();
		ZeitungDialog_Saison.AllstarHeadline.Paint();
		for (int i = 0; i < ZeitungDialog_Saison.Allstar.Length; i++)
		{
			ZeitungDialog_Saison.AllstarLabel[i].Paint();
		}
		ZeitungDialog_Saison.SiegerHeadline.Paint();
		// Winner crests start at Positions[71] and move down by Positions[70].yMax per row, drawn
		// only where a crest exists.
		Rect siegerWappenPos = ZeitungDialog.Positions[71];
		for (int j = 0; j < 5; j++)
		{
			ZeitungDialog_Saison.SiegerName[j].Paint();
			ZeitungDialog_Saison.SiegerTitel[j].Paint();
			if (ZeitungDialog_Saison.SiegerWappen[j] != null)
			{
				GUI.DrawTexture(siegerWappenPos, ZeitungDialog_Saison.SiegerWappen[j]);
			}
			siegerWappenPos.yMin += ZeitungDialog.Positions[70].yMax;
			siegerWappenPos.yMax += ZeitungDialog.Positions[70].yMax;
		}
		ZeitungDialog_Saison.Ehrungheadline.Paint();
		for (int k = 0; k < 4; k++)
		{
			ZeitungDialog_Saison.EhrungTitel[k].Paint();
		}
		for (int l = 0; l < 4; l++)
		{
			ZeitungDialog_Saison.EhrungSpielerName[l].Paint();
		}
		for (int m = 0; m < 4; m++)
		{
			ZeitungDialog_Saison.EhrungVereinText[m].Paint();
		}
		// Award crests are drawn at Positions 77 to 80 and player photos at 81 to 84. The crest is
		// skipped when it is missing.
		Rect ehrungWappenPos = ZeitungDialog.Positions[77];
		for (int n = 0; n < 4; n++)
		{
			ehrungWappenPos = ZeitungDialog.Positions[77 + n];
			if (ZeitungDialog_Saison.EhrungWappen[n] != null)
			{
				GUI.DrawTexture(ehrungWappenPos, ZeitungDialog_Saison.EhrungWappen[n]);
			}
			GUI.DrawTexture(ZeitungDialog.Positions[81 + n], ZeitungDialog_Saison.EhrungBild[n]);
		}
		// All nine trophy images are drawn, one at each of Positions 85 to 93.
		for (int pokalNr = 0; pokalNr < 9; pokalNr++)
		{
			GUI.DrawTexture(ZeitungDialog.Positions[85 + pokalNr], ZeitungDialog_Saison.Pokalbilder[pokalNr]);
		}
		// Releasing the right mouse button over an award photo opens the player info popup,
		// provided that slot holds a player.
		for (int ehrungNr = 0; ehrungNr < 4; ehrungNr++)
		{
			if (Input.GetMouseButtonUp(1) && HF.MausRect(ZeitungDialog.Positions[81 + ehrungNr]) && ZeitungDialog_Saison.EhrungSpieler[ehrungNr] != null)
			{
				SpielerinfoDialog.GetInstance().pSpieler = ZeitungDialog_Saison.EhrungSpieler[ehrungNr];
				Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
			}
		}
	}

	/// <summary>
	/// Draws page two and handles the nation picker, the league buttons and right clicks on the
	/// honour names.
	/// </summary>
	public void PaintNationPage()
	{
		this.LigascrollLabel.Paint();
		// The picker's Paint returns the current selection. A difference from the value before
		// painting means the user switched nation.
		int auswahl = this.nationenWahlFeld.m_Auswahl;
		this.nationenWahlFeld.m_Auswahl = this.nationenWahlFeld.Paint();
		if (auswahl != this.nationenWahlFeld.m_Auswahl)
		{
			// The new index is stored in chosenNatint so that the next SetSchirmSeite2 restores
			// it, then the same refresh chain as for a league button runs.
			this.chosenNatint = this.nationenWahlFeld.m_Auswahl;
			this.UpdateNation();
			this.GetCurrentTabelle();
			this.SetSchirm();
			this.Aufruf();
		}
		for (int i = 0; i < 6; i++)
		{
			ZeitungDialog_Saison.natSiegerTitel[i].Paint();
			ZeitungDialog_Saison.natSiegerVereinName[i].Paint();
		}
		for (int j = 0; j < 2; j++)
		{
			ZeitungDialog_Saison.natEhrungSpielerName[j].Paint();
		}
		// Crests are drawn for slots 0 to 4 only, and only when the slot's title is not empty.
		for (int k = 0; k < 5; k++)
		{
			Rect position = ZeitungDialog.Positions[116 + k];
			if (ZeitungDialog_Saison.natSiegerTitel[k].m_Text != "" && ZeitungDialog_Saison.natSiegerWappen[k] != null)
			{
				GUI.DrawTexture(position, ZeitungDialog_Saison.natSiegerWappen[k]);
			}
		}
		// The two honour photos are gated by title slots 4 and 5, which SetTexteSeite2 always
		// fills.
		for (int l = 0; l < 2; l++)
		{
			Rect position = ZeitungDialog.Positions[122 + l];
			if (ZeitungDialog_Saison.natSiegerTitel[4 + l].m_Text != "" && ZeitungDialog_Saison.natEhrungBild[l] != null)
			{
				GUI.DrawTexture(position, ZeitungDialog_Saison.natEhrungBild[l]);
			}
		}
		for (int m = 0; m < 6; m++)
		{
			Rect position = ZeitungDialog.Positions[124 + m];
			if (ZeitungDialog_Saison.natSiegerTitel[m].m_Text != "" && ZeitungDialog_Saison.natPokalbilder[m] != null)
			{
				GUI.DrawTexture(position, ZeitungDialog_Saison.natPokalbilder[m]);
			}
		}
		this.PaintNavi();
		for (int n = 0; n < 2; n++)
		{
			ZeitungDialog_Saison.TabHeadlines[n].Paint();
		}
		ZeitungDialog_Saison.natAbschlussTabelle.Paint();
		// A right-click release over an honour name opens the player info popup for that player.
		for (int ehrungNr = 0; ehrungNr < 2; ehrungNr++)
		{
			if (Input.GetMouseButtonUp(1) && HF.MausRect(ZeitungDialog.Positions[114 + ehrungNr]) && ZeitungDialog_Saison.natEhrungSpieler[ehrungNr] != null)
			{
				SpielerinfoDialog.GetInstance().pSpieler = ZeitungDialog_Saison.natEhrungSpieler[ehrungNr];
				Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
			}
		}
	}

	/// <summary>
	/// Draws page three. The labels are null-guarded because they are created only by
	/// SetSchirmSeite3.
	/// </summary>
	public void PaintNationalteamPage()
	{
		if (ZeitungDialog_Saison.IntSiegerTitel[0] != null)
		{
			ZeitungDialog_Saison.IntSiegerTitel[0].Paint();
		}
		if (ZeitungDialog_Saison.IntSiegerTitel[1] != null)
		{
			ZeitungDialog_Saison.IntSiegerTitel[1].Paint();
		}
		if (ZeitungDialog_Saison.IntSiegerUnterTitel[0] != null)
		{
			ZeitungDialog_Saison.IntSiegerUnterTitel[0].Paint();
		}
		if (ZeitungDialog_Saison.IntSiegerUnterTitel[1] != null)
		{
			ZeitungDialog_Saison.IntSiegerUnterTitel[1].Paint();
		}
		if (ZeitungDialog_Saison.TextLabel != null)
		{
			ZeitungDialog_Saison.TextLabel.Paint();
		}
		for (int i = 0; i < 2; i++)
		{
			if (ZeitungDialog_Saison.IntTabHeadlines[i] != null)
			{
				ZeitungDialog_Saison.IntTabHeadlines[i].Paint();
			}
		}
		for (int j = 0; j < 6; j++)
		{
			if (ZeitungDialog_Saison.IntKontiname[j] != null)
			{
				ZeitungDialog_Saison.IntKontiname[j].Paint();
			}
		}
		for (int k = 0; k < 6; k++)
		{
			if (ZeitungDialog_Saison.IntKontiLand[k] != null)
			{
				ZeitungDialog_Saison.IntKontiLand[k].Paint();
			}
		}
		for (int l = 0; l < 6; l++)
		{
			if (ZeitungDialog_Saison.IntKontiPunkte[l] != null)
			{
				ZeitungDialog_Saison.IntKontiPunkte[l].Paint();
			}
		}
		Rect position = ZeitungDialog.Positions[145];
		// The frame texture Boxen[24] is drawn after the crest or flag, so it sits on top of it.
		GUI.DrawTexture(position, ZeitungDialog_Saison.IntSiegerWappen[0]);
		GUI.DrawTexture(position, GUI_Token.instance.Boxen[24]);
		Rect position2 = ZeitungDialog.Positions[146];
		GUI.DrawTexture(position2, ZeitungDialog_Saison.IntSiegerWappen[1]);
		GUI.DrawTexture(position2, GUI_Token.instance.Boxen[24]);
		GUI.DrawTexture(ZeitungDialog.Positions[155], ZeitungDialog_Saison.SiegerPokal);
		ZeitungDialog_Saison.VereinRanking.Paint();
		ZeitungDialog_Saison.NationRanking.Paint();
		// Layout is reapplied after drawing, so any change takes effect on the next frame.
		this.SetSchirm();
	}

	/// <summary>
	/// Only click 8 is handled. It closes the popup and raises the Weiter event.
	/// </summary>
	public override void KlickEvent(int welches)
	{
		if (welches != 8)
		{
			return;
		}
		Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
		EventManager.CallEvent(EventManager.EventTypen.Weiter);
	}

	/// <summary>
	/// Hooks the static RePaint handler. GetInstance calls this once, when the instance is created.
	/// </summary>
	public void CheckInEvents()
	{
		EventManager.RePaint += ZeitungDialog_Saison.RePaint;
	}

	private void CheckOutEvents()
	{
		EventManager.RePaint -= ZeitungDialog_Saison.RePaint;
	}

	/// <summary>
	/// On every RePaint event this reruns GetInstance, which reapplies layout and the popup flags.
	/// </summary>
	public static void RePaint()
	{
		ZeitungDialog_Saison.GetInstance();
	}

	/// <summary>
	/// Rebuilds the nation list. LandID 33 becomes the default when the picker is unset (negative) or
	/// beyond the list.
	/// </summary>
	private void ConfigNationen()
	{
		this.nationen.Clear();
		// The list is replaced with the world's active nations, passing true.
		this.nationen = Main.instance.GetSpielewelt().GetAlleAktivenNationen(true);
		this.nationenWahlFeld.Nullstellen();
		int auswahl = 0;
		int nationIndex = 0;
		foreach (Nation nation in this.nationen)
		{
			// One picker entry is added per nation, in list order, so a picker index is also an
			// index into nationen. Both the flag and the name are looked up by LandID.
			this.nationenWahlFeld.FillArray(this.guiToken.Fahnen[(int)nation.m_LandID], Welt_H.Nationalitaeten[(int)nation.m_LandID].m_Name);
			// If several nations have LandID 33, the last one wins. If none has it, the default
			// stays index 0.
			if (nation.m_LandID == 33)
			{
				auswahl = nationIndex;
			}
			nationIndex++;
		}
		if (this.nationenWahlFeld.m_Auswahl < 0 || this.nationenWahlFeld.m_Auswahl >= this.nationen.Count)
		{
			this.chosenNatint = auswahl;
			this.nationenWahlFeld.m_Auswahl = auswahl;
		}
		// chosenNation is set from the final picker index, so it is available to the code that
		// runs after this.
		this.UpdateNation();
	}

	/// <summary>
	/// The picker index must lie between 0 and nationen.Count minus one. ConfigNationen ensures
	/// that when it rebuilds the list.
	/// </summary>
	private void UpdateNation()
	{
		this.chosenNation = this.nationen[this.nationenWahlFeld.m_Auswahl];
	}

	private static ZeitungDialog_Saison instance = null;

	/// <summary>
	/// Eleven all-star players, one per AllstarLabel row. They are filled from s_Allstar by
	/// position.
	/// </summary>
	private static Spieler[] Allstar = new Spieler[11];

	private static Label[] AllstarLabel = new Label[11];

	/// <summary>
	/// Continental winners: 0 to 2 the cups in m_Europapokale order, 3 the club world championship,
	/// 4 the supercup.
	/// </summary>
	private static Verein[] Sieger = new Verein[5];

	private static Label[] SiegerTitel = new Label[5];

	private static string[] SiegerTitelText = new string[5];

	private static Label[] SiegerName = new Label[5];

	private static Texture2D[] SiegerWappen = new Texture2D[5];

	/// <summary>
	/// Award players: 0 world player, 1 golden shoe, 2 continental player, 3 Ballon d'Or.
	/// EhrungVerein holds their clubs in the same slots.
	/// </summary>
	private static Spieler[] EhrungSpieler = new Spieler[4];

	private static Verein[] EhrungVerein = new Verein[4];

	private static Label[] EhrungTitel = new Label[4];

	private static Label[] EhrungSpielerName = new Label[4];

	private static Label[] EhrungVereinText = new Label[4];

	private static Texture2D[] EhrungBild = new Texture2D[4];

	private static Texture2D[] EhrungWappen = new Texture2D[4];

	/// <summary>
	/// Trophy images: 0 to 4 for the Sieger slots, 5 to 8 for the Ehrung slots.
	/// </summary>
	public static Texture2D[] Pokalbilder = new Texture2D[9];

	private static Label torschuetzenkoenigUeberschriftLabel;

	private static Label torschuetzenkoenigUeberschriftLabel2;

	private static Label TickertText;

	private static Label AllstarHeadline;

	private static Label SiegerHeadline;

	private static Label Ehrungheadline;

	/// <summary>
	/// Page-two title labels. An empty m_Text hides the slot's crest, photo and trophy when
	/// painting.
	/// </summary>
	private static Label[] natSiegerTitel = new Label[6];

	private static string[] natSiegerTitelText = new string[6];

	private static Texture2D[] natSiegerWappen = new Texture2D[6];

	/// <summary>
	/// Page-two clubs: 0 champion, 1 to 3 national cup winners, 4 the top player's club, 5 the top
	/// scorer's club.
	/// </summary>
	private static Verein[] natSiegerVerein = new Verein[6];

	private static Label[] natSiegerVereinName = new Label[6];

	/// <summary>
	/// 0 is the first league's top player, 1 its top scorer.
	/// </summary>
	private static Spieler[] natEhrungSpieler = new Spieler[2];

	private static Label[] natEhrungSpielerName = new Label[2];

	private static Texture2D[] natEhrungBild = new Texture2D[2];

	public static Tabelle natAbschlussTabelle;

	/// <summary>
	/// Domestic trophy images, one per natSiegerTitel slot. A slot keeps its old image while its
	/// title is empty.
	/// </summary>
	public static Texture2D[] natPokalbilder = new Texture2D[6];

	private static Label[] TabHeadlines = new Label[2];

	private MultibildSelectFeld nationenWahlFeld;

	public ScrollLabel LigascrollLabel;

	/// <summary>
	/// League buttons for the chosen nation. The selected index flows into cButtonSelektiert
	/// through PaintNavi.
	/// </summary>
	public Button_Menue NaviVerti;

	private Nation chosenNation;

	/// <summary>
	/// Remembered picker index, with -1 meaning unset. It is written when the picker changes and
	/// restored in SetSchirmSeite2.
	/// </summary>
	private int chosenNatint;

	public static Tabelle NationRanking;

	public static Tabelle VereinRanking;

	/// <summary>
	/// Slot 0 holds the winner of the running international tournament.
	/// </summary>
	private static Verein[] IntSieger = new Verein[2];

	private static Nation[] IntNat = new Nation[2];

	private static Label TextLabel;

	private static Label[] IntSiegerTitel = new Label[2];

	private static Label[] IntSiegerUnterTitel = new Label[2];

	private static Label[] IntKontiname = new Label[6];

	private static Label[] IntKontiLand = new Label[6];

	private static Label[] IntKontiPunkte = new Label[6];

	private static Label[] IntTabHeadlines = new Label[2];

	/// <summary>
	/// 0 is the tournament winner's crest, 1 the flag of the top-ranked nation. Both are drawn
	/// under a frame on page three.
	/// </summary>
	private static Texture2D[] IntSiegerWappen = new Texture2D[2];

	/// <summary>
	/// Trophy of the international tournament whose year is running, drawn at Positions[155].
	/// </summary>
	private static Texture2D SiegerPokal;

	/// <summary>
	/// League shown in the final table and in the scroll text. It is set by GetCurrentTabelle from
	/// the chosen nation's leagues.
	/// </summary>
	private Liga cLiga;

	/// <summary>
	/// Index into the chosen nation's leagues. It resets to 0 when out of range.
	/// </summary>
	public int cButtonSelektiert;

	public Spieler s_BallondOr;

	public Spieler s_Weltfussballer;

	public Spieler s_Goldenerschuh;

	public Spieler s_Kontifussballer;

	/// <summary>
	/// Resolved all-star players for the current season. This list is cleared and refilled by
	/// SetSchirmSaisonende.
	/// </summary>
	public List<Spieler> s_Allstar = new List<Spieler>();

	/// <summary>
	/// Active nations in picker order. The picker's m_Auswahl indexes this list.
	/// </summary>
	private List<Nation> nationen = new List<Nation>();
}
