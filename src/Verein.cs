/*
 * Models one football club: it owns the manager, board, fans, squad, stadium, balance sheet,
 * titles and statistics objects, and exposes game events that adjust them. Load and Save stream
 * every field through LoadClass as one fixed sequence, interleaving the club's own values with
 * numbered sections of the sub-objects. Both methods must keep that sequence identical. Validate
 * and StartEinstellung repair out-of-range data and prepare a club for a new game. The season, day
 * and month hooks, title and promotion handlers, and national-points awards change fan, team,
 * nation or user state. Club identity for equality, league lookup and the national-team test rests
 * on m_MannschaftsID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Enums;

public class Verein
{
	/// <summary>
	/// Every sub-object is created before any Load, because Load fills them in place. The squad
	/// gets its back-reference to the club right after it is built. Both shirt colours default to
	/// different indexes, and all derby and sponsor slots start at 0, meaning empty.
	/// </summary>
	public Verein(Nation pNation)
	{
		this.m_manager = new Manager();
		this.m_vorstand = new Vorstand(this);
		this.m_Fans = new Fans(this);
		this.m_mannschaft = new Mannschaft();
		this.m_mannschaft.m_Verein = this;
		this.m_Stadion = new Stadion(this);
		this.m_Bilanz = new Bilanz(this);
		this.erfolge = new Erfolge();
		this.m_vereinsStatistik = new VereinsStatistik();
		this.m_Amateure = "";
		this.m_Artikel = 0;
		this.m_Attribute = 0;
		this.m_Pokalmannschaft = false;
		this.m_Medienstadt = false;
		this.m_Gruendungsjahr = 1900;
		this.m_Konto = 0L;
		this.m_Kurzform = "";
		this.m_Name = "";
		this.m_Position = 0;
		this.m_Trikotfarbe[0] = 0;
		this.m_Trikotfarbe[1] = 1;
		this.m_Wappen = "";
		this.m_Zusatzfeld = "";
		this.m_MannschaftsID = 0;
		this.m_aktuMeister = false;
		this.m_aktuPokal = false;
		this.m_Heimspiele = 0L;
		this.m_DerbyVerein[0] = 0;
		this.m_DerbyVerein[1] = 0;
		this.m_DerbyVerein[2] = 0;
		this.m_DerbyVerein[3] = 0;
		this.m_SponsorenNr[0] = 0;
		this.m_SponsorenNr[1] = 0;
		this.m_SponsorenNr[2] = 0;
		this.m_SponsorenNr[3] = 0;
		this.m_SponsorenNr[4] = 0;
		this.nameVerkauft = 0;
		this.m_frei2 = 0;
		this.t_Nation = pNation;
		this.transferinfos = new Transferinfos(this);
	}
	
	/// <summary>
	/// Reads fields in exactly the order Save writes them; LoadClass reads sequentially, so the
	/// string arguments only label each value. With ob_alles the game-state block is read first,
	/// mirroring Save. After reading, every squad player receives the club ID. A crest number is
	/// resolved only while m_WappenNr is still negative.
	/// </summary>
	public bool Load(bool ob_alles, int vers = 0)
	{
		if (ob_alles)
		{
			this.LoadSpielstand(vers);
		}
		this.m_Amateure = LoadClass.LadeString("m_Amateure");
		this.m_Artikel = LoadClass.LadeByte("m_Artikel");
		this.m_Pokalmannschaft = Convert.ToBoolean(LoadClass.LadeByte("m_Pokalmannschaft"));
		this.m_Medienstadt = Convert.ToBoolean(LoadClass.LadeByte("m_Medienstadt"));
		// Sub-objects are loaded in numbered sections (Fans 0–2, squad 0–4, manager 0–1), each
		// placed to match the same section in Save.
		this.m_Fans.Load(ob_alles, 0, vers);
		this.m_Gruendungsjahr = LoadClass.LadeUShort("m_Gruendungsjahr", true);
		this.m_Stadion.Load(ob_alles, vers);
		this.m_mannschaft.Load(ob_alles, 0, vers);
		this.m_Konto = LoadClass.LadeLongHBM("m_Konto");
		this.m_Kurzform = LoadClass.LadeString("m_Kurzform");
		this.m_manager.Load(ob_alles, 0, vers);
		this.m_Name = LoadClass.LadeString("m_Name");
		// In tournament mode the loaded name is passed by reference, so ReplaceLandSprache may
		// rewrite it before it is used anywhere.
		if (Game.IstTurnier())
		{
			DBSprache.ReplaceLandSprache(ref this.m_Name);
		}
		this.m_Position = LoadClass.LadeUShort("m_Position", true);
		this.m_Trikotfarbe[0] = LoadClass.LadeByte("m_Trikotfarbe[0]");
		this.m_Trikotfarbe[1] = LoadClass.LadeByte("m_Trikotfarbe[1]");
		this.m_mannschaft.Load(ob_alles, 1, vers);
		this.m_vorstand.Load(ob_alles, 0, vers);
		this.m_Wappen = LoadClass.LadeString("m_Wappen");
		this.m_Zusatzfeld = LoadClass.LadeString("m_Zusatzfeld");
		this.m_mannschaft.Load(ob_alles, 2, vers);
		// The ushort read here is discarded. Save writes the constant 123 in this slot, and the
		// read keeps every later field aligned.
		LoadClass.LadeUShort("", true);
		this.m_mannschaft.Load(ob_alles, 3, vers);
		this.m_manager.Load(ob_alles, 1, vers);
		this.m_Fans.Load(ob_alles, 1, vers);
		this.m_MannschaftsID = LoadClass.LadeUShort("m_MannschaftsID", true);
		this.m_aktuMeister = Convert.ToBoolean(LoadClass.LadeByte("m_aktuMeister"));
		this.m_aktuPokal = Convert.ToBoolean(LoadClass.LadeByte("m_aktuPokal"));
		this.m_Fans.Load(ob_alles, 2, vers);
		this.m_Heimspiele = LoadClass.LadeLongHBM("m_Heimspiele");
		this.m_DerbyVerein[0] = LoadClass.LadeUShort("m_DerbyVerein[0]", true);
		this.m_DerbyVerein[1] = LoadClass.LadeUShort("m_DerbyVerein[1]", true);
		this.m_DerbyVerein[2] = LoadClass.LadeUShort("m_DerbyVerein[2]", true);
		this.m_DerbyVerein[3] = LoadClass.LadeUShort("m_DerbyVerein[3]", true);
		this.erfolge.m_Meister = LoadClass.LadeByte("m_Meister");
		this.erfolge.m_nPokale = LoadClass.LadeByte("m_nPokale");
		this.erfolge.m_Scup = LoadClass.LadeByte("m_Scup");
		this.erfolge.m_ChampLeague = LoadClass.LadeByte("m_ChampLeague");
		this.erfolge.m_ePokale = LoadClass.LadeByte("m_ePokale");
		this.erfolge.m_Weltpokal = LoadClass.LadeByte("m_Weltpokal");
		this.erfolge.m_Ligapokal = LoadClass.LadeByte("m_sonstige");
		this.nameVerkauft = LoadClass.LadeUShort("nameVerkauft", true);
		this.m_frei2 = LoadClass.LadeUShort("m_frei2", true);
		this.m_mannschaft.Load(ob_alles, 4, vers);
		this.VereinLoadInit();
		if (this.m_WappenNr < 0)
		{
			this.WappenNrzuteilen();
		}
		return true;
	}
	
	/// <summary>
	/// An ID of 65000 or more marks a national team in any mode. In tournament mode a founding year
	/// below 300 also does, so those two fields double as markers.
	/// </summary>
	public bool istNationalteam()
	{
		if (this.m_MannschaftsID >= 65000)
		{
			return true;
		}
		if (Game.IstTurnier() && this.m_Gruendungsjahr < 300)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Copies the club ID onto each squad player, so players loaded from the stream carry their
	/// club's current ID.
	/// </summary>
	private void VereinLoadInit()
	{
		for (int i = 0; i < this.m_mannschaft.m_Kader.Count; i++)
		{
			this.m_mannschaft.m_Kader[i].m_MannschaftsID = this.m_MannschaftsID;
		}
	}
	
	/// <summary>
	/// The game-state block read before the regular fields when Load is called with ob_alles. The
	/// five sponsor numbers are read in slot order.
	/// </summary>
	private bool LoadSpielstand(int vers = 0)
	{
		this.erfolge.m_LigaConference = LoadClass.LadeByte("m_LigaConference");
		this.erfolge.m_euroScup = LoadClass.LadeByte("m_euroScup");
		this.m_vereinsStatistik.Load(vers);
		this.m_mannschaft.LoadSpielstand(vers);
		for (int i = 0; i < 5; i++)
		{
			this.m_SponsorenNr[i] = LoadClass.LadeUShort(this.m_SponsorenNr[i].ToString(), true);
		}
		return true;
	}
	
	/// <summary>
	/// Writes the counterpart of LoadSpielstand in the same order: two title counters, statistics,
	/// squad game state, then five sponsor numbers.
	/// </summary>
	private bool SaveSpielstand(int vers = 0)
	{
		LoadClass.SaveByte(this.erfolge.m_LigaConference);
		LoadClass.SaveByte(this.erfolge.m_euroScup);
		this.m_vereinsStatistik.Save(vers);
		this.m_mannschaft.SaveSpielstand(vers);
		for (int i = 0; i < 5; i++)
		{
			LoadClass.SaveUShort(this.m_SponsorenNr[i]);
		}
		return true;
	}
	
	/// <summary>
	/// Any field added here needs the matching read at the same position in Load, or every value
	/// after it shifts.
	/// </summary>
	public bool Save(bool ob_alles, int vers = 0)
	{
		if (ob_alles)
		{
			this.SaveSpielstand(vers);
		}
		LoadClass.SaveString(this.m_Amateure);
		LoadClass.SaveByte(this.m_Artikel);
		LoadClass.SaveByte(Convert.ToByte(this.m_Pokalmannschaft));
		LoadClass.SaveByte(Convert.ToByte(this.m_Medienstadt));
		this.m_Fans.Save(ob_alles, 0, vers);
		LoadClass.SaveUShort(this.m_Gruendungsjahr);
		this.m_Stadion.Save(ob_alles, vers);
		this.m_mannschaft.Save(ob_alles, 0, vers);
		LoadClass.SaveLongHBM(this.m_Konto);
		LoadClass.SaveString(this.m_Kurzform);
		this.m_manager.Save(ob_alles, 0, vers);
		LoadClass.SaveString(this.m_Name);
		LoadClass.SaveUShort(this.m_Position);
		LoadClass.SaveByte(this.m_Trikotfarbe[0]);
		LoadClass.SaveByte(this.m_Trikotfarbe[1]);
		this.m_mannschaft.Save(ob_alles, 1, vers);
		this.m_vorstand.Save(ob_alles, 0, vers);
		LoadClass.SaveString(this.m_Wappen);
		LoadClass.SaveString(this.m_Zusatzfeld);
		this.m_mannschaft.Save(ob_alles, 2, vers);
		LoadClass.SaveUShort(123);
		this.m_mannschaft.Save(ob_alles, 3, vers);
		this.m_manager.Save(ob_alles, 1, vers);
		this.m_Fans.Save(ob_alles, 1, vers);
		LoadClass.SaveUShort(this.m_MannschaftsID);
		LoadClass.SaveByte(Convert.ToByte(this.m_aktuMeister));
		LoadClass.SaveByte(Convert.ToByte(this.m_aktuPokal));
		this.m_Fans.Save(ob_alles, 2, vers);
		LoadClass.SaveLongHBM(this.m_Heimspiele);
		LoadClass.SaveUShort(this.m_DerbyVerein[0]);
		LoadClass.SaveUShort(this.m_DerbyVerein[1]);
		LoadClass.SaveUShort(this.m_DerbyVerein[2]);
		LoadClass.SaveUShort(this.m_DerbyVerein[3]);
		LoadClass.SaveByte(this.erfolge.m_Meister);
		LoadClass.SaveByte(this.erfolge.m_nPokale);
		LoadClass.SaveByte(this.erfolge.m_Scup);
		LoadClass.SaveByte(this.erfolge.m_ChampLeague);
		LoadClass.SaveByte(this.erfolge.m_ePokale);
		LoadClass.SaveByte(this.erfolge.m_Weltpokal);
		LoadClass.SaveByte(this.erfolge.m_Ligapokal);
		LoadClass.SaveUShort(this.nameVerkauft);
		LoadClass.SaveUShort(this.m_frei2);
		this.m_mannschaft.Save(ob_alles, 4, vers);
		return true;
	}
	
	/// <summary>
	/// Rewrites .tga and .bmp crest names to .png, in all-lowercase or all-uppercase form only, so
	/// ".Tga" is left as is. The rewritten name stays in m_Wappen and is what Save later writes.
	/// The crest number then comes from the Wappen_Token lookup.
	/// </summary>
	private void WappenNrzuteilen()
	{
		this.m_Wappen = this.m_Wappen.Replace(".tga", ".png");
		this.m_Wappen = this.m_Wappen.Replace(".TGA", ".PNG");
		this.m_Wappen = this.m_Wappen.Replace(".bmp", ".png");
		this.m_Wappen = this.m_Wappen.Replace(".BMP", ".PNG");
		Wappen_Token wappen_Token = Wappen_Token.instance;
		this.m_WappenNr = wappen_Token.GetVereinaWappenNr(this.m_Wappen);
	}
	
	/// <summary>
	/// Repairs a club after loading or before a game start; each rule below overwrites only the
	/// offending value.
	/// </summary>
	public void Validate()
	{
		if (this.m_Artikel < 0)
		{
			this.m_Artikel = 0;
		}
		// Only values 0 to 3 are kept; anything above 3 becomes 0.
		if (this.m_Artikel > 3)
		{
			this.m_Artikel = 0;
		}
		this.m_mannschaft.Validate(this.t_Nation);
		// The high nibble of m_FanArt may be at most 9. Otherwise the whole byte becomes 4, which
		// also clears the high nibble.
		if ((this.m_Fans.m_FanArt >> 4 & 15) > 9)
		{
			this.m_Fans.m_FanArt = 4;
		}
		// Both nibbles of m_Fanaufmax are capped at 8 and reset to 3 when over, and the low nibble
		// may not exceed the high one. Example: 0x95 has high 9 and becomes 0x35, then low 5 >
		// high 3 gives 0x33.
		if ((this.m_Fans.m_Fanaufmax >> 4 & 15) > 8)
		{
			this.m_Fans.m_Fanaufmax &= 15;
			this.m_Fans.m_Fanaufmax |= 48;
		}
		if ((this.m_Fans.m_Fanaufmax & 15) > 8)
		{
			this.m_Fans.m_Fanaufmax &= 240;
			this.m_Fans.m_Fanaufmax |= 3;
		}
		if ((this.m_Fans.m_Fanaufmax & 15) > (this.m_Fans.m_Fanaufmax >> 4 & 15))
		{
			this.m_Fans.m_Fanaufmax &= 240;
			this.m_Fans.m_Fanaufmax |= (byte)(this.m_Fans.m_Fanaufmax >> 4 & 15);
		}
		if (this.m_Gruendungsjahr < 1000)
		{
			this.m_Gruendungsjahr = 1952;
		}
		// Clamps the balance to ±1,000,000 and keeps its sign. Example: -2,500,000 / 2,500,000 =
		// -1, times 1,000,000 gives -1,000,000.
		if (Math.Abs(this.m_Konto) > 1000000L)
		{
			this.m_Konto = this.m_Konto / Math.Abs(this.m_Konto) * 1000000L;
		}
		// A missing manager name is built from two independent random squad picks, surname from
		// one and first name from the other, which may be the same player. With an empty squad the
		// name stays blank.
		if (this.m_manager.m_ManName.Length == 0)
		{
			int size = this.m_mannschaft.m_Kader.Count;
			if (size > 0)
			{
				int index = RandN.Int(size);
				Spieler spieler = this.m_mannschaft.m_Kader[index];
				this.m_manager.m_ManName = spieler.m_Name;
				index = RandN.Int(size);
				spieler = this.m_mannschaft.m_Kader[index];
				this.m_manager.m_ManVorname = spieler.m_Vorname;
			}
		}
		if (this.m_manager.m_ManKompetenz > 10)
		{
			this.m_manager.m_ManKompetenz = 10;
		}
		// The name is defaulted before the short form, so GetKurzformVonName always receives a
		// non-empty name.
		if (this.m_Name.Length == 0)
		{
			this.m_Name = "Football Club";
		}
		if (this.m_Kurzform.Length == 0)
		{
			this.m_Kurzform = Verein_H.GetKurzformVonName(this.m_Name);
		}
		int zufallsIndex = 0;
		// The chairman's name is filled in the same way as the manager's, from two random squad
		// players.
		if (this.m_vorstand.m_VorsName.Length == 0)
		{
			int kaderGroesse = this.m_mannschaft.m_Kader.Count;
			if (kaderGroesse > 0)
			{
				zufallsIndex = RandN.Int(kaderGroesse);
				Spieler zufallsSpieler = this.m_mannschaft.m_Kader[zufallsIndex];
				this.m_vorstand.m_VorsName = zufallsSpieler.m_Name;
				zufallsIndex = RandN.Int(kaderGroesse);
				zufallsSpieler = this.m_mannschaft.m_Kader[zufallsIndex];
				this.m_vorstand.m_VorsVorname = zufallsSpieler.m_Vorname;
			}
		}
	}
	
	/// <summary>
	/// Each colour channel comes from its own RandN.Int(256) draw passed through HF.RGBzuFarbe.
	/// </summary>
	private global::UnityEngine.Color GetRandomTrikot()
	{
		return new global::UnityEngine.Color(HF.RGBzuFarbe((float)RandN.Int(256)), HF.RGBzuFarbe((float)RandN.Int(256)), HF.RGBzuFarbe((float)RandN.Int(256)));
	}
	
	/// <summary>
	/// The dominant channel of HColor is pushed to 0 or 1, depending on whether it is below 0.5,
	/// and the other two channels are random. When no channel is strictly largest, farbKanal stays 0 and
	/// kanalWert stays 0, so red is set to 0.
	/// </summary>
	private global::UnityEngine.Color GetRandomTrikotA(global::UnityEngine.Color HColor)
	{
		float farbKanal = 0f;
		float kanalWert = 0f;
		if (HColor.r > HColor.g && HColor.r > HColor.b)
		{
			farbKanal = 0f;
			kanalWert = HColor.r;
		}
		else if (HColor.g > HColor.r && HColor.g > HColor.b)
		{
			farbKanal = 1f;
			kanalWert = HColor.g;
		}
		else if (HColor.b > HColor.r && HColor.b > HColor.r)
		{
			farbKanal = 2f;
			kanalWert = HColor.b;
		}
		global::UnityEngine.Color result = default(global::UnityEngine.Color);
		if (farbKanal == 0f)
		{
			if (kanalWert < 0.5f)
			{
				result = new global::UnityEngine.Color(0f, HF.RGBzuFarbe((float)RandN.Int(256)), HF.RGBzuFarbe((float)RandN.Int(256)));
			}
			else
			{
				result = new global::UnityEngine.Color(1f, HF.RGBzuFarbe((float)RandN.Int(256)), HF.RGBzuFarbe((float)RandN.Int(256)));
			}
		}
		else if (farbKanal == 1f)
		{
			if (kanalWert < 0.5f)
			{
				result = new global::UnityEngine.Color(HF.RGBzuFarbe((float)RandN.Int(256)), 0f, HF.RGBzuFarbe((float)RandN.Int(256)));
			}
			else
			{
				result = new global::UnityEngine.Color(HF.RGBzuFarbe((float)RandN.Int(256)), 1f, HF.RGBzuFarbe((float)RandN.Int(256)));
			}
		}
		else if (farbKanal == 2f)
		{
			if (kanalWert < 0.5f)
			{
				result = new global::UnityEngine.Color(HF.RGBzuFarbe((float)RandN.Int(256)), HF.RGBzuFarbe((float)RandN.Int(256)), 0f);
			}
			else
			{
				result = new global::UnityEngine.Color(HF.RGBzuFarbe((float)RandN.Int(256)), HF.RGBzuFarbe((float)RandN.Int(256)), 1f);
			}
		}
		return result;
	}
	
	/// <summary>
	/// Prepares a club for a new game. It validates the club and then each squad player, sets the
	/// 3-4-3 central formation, validates the stadium, starts the balance sheet and draws five
	/// fresh sponsor numbers from the world's companies.
	/// </summary>
	public void StartEinstellung()
	{
		this.Validate();
		int i = 0;
		int count = this.m_mannschaft.m_Kader.Count;
		while (i < count)
		{
			this.m_mannschaft.m_Kader[i].Validate();
			i++;
		}
		this.m_mannschaft.m_mannschaftsAufstellung.m_Aufstellung = Aufstellung.DreiVierDreiZentral;
		this.m_Stadion.Validate();
		this.m_Bilanz.Spielstart(this);
		for (int j = 0; j < 5; j++)
		{
			this.m_SponsorenNr[j] = Main.instance.GetSpielewelt().m_Firmen.GetZufallsSponsorNr();
		}
	}
	
	/// <summary>
	/// The percentage is made positive and then scaled. Media cities multiply by 1.5 through
	/// *3&gt;&gt;1, so 10 becomes 15. A co-trainer with a name and high nibble 5 in
	/// m_TrnKomp_Einstellung adds a fifth, so 15 becomes 18. The method then returns false.
	/// </summary>
	public bool ChangeMedienInteresse(int ProzentWS)
	{
		ProzentWS = Math.Abs(ProzentWS);
		if (this.m_Medienstadt)
		{
			ProzentWS = ProzentWS * 3 >> 1;
		}
		if (this.m_mannschaft.m_coTrainer.m_TrnName.Length > 0 && ProzentWS > 0 && (this.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung >> 4 & 15) == 5)
		{
			ProzentWS += ProzentWS / 5;
		}
		int rInt = RandN.Int(100);
		Nutzer nutzer = null;
		Verein_H.obSpielmannschaftNutzer(this, ref nutzer, false);
		return false;
	}
	
	/// <summary>
	/// The base gain is 4 for a national round and 7 otherwise, plus 2 for a cup team. Example: a
	/// national round for a cup team gives 6, so fan types 3, 6 and 7 rise by 24, 18 and 12, media
	/// interest by 12, and will to win and mood by 6.
	/// </summary>
	public void PokalrundeWeiter(bool national, bool international)
	{
		int zuwachs;
		if (national)
		{
			zuwachs = 4;
		}
		else
		{
			zuwachs = 7;
		}
		if (this.m_Pokalmannschaft)
		{
			zuwachs += 2;
		}
		this.m_Fans.ChangeFanAnsehen(zuwachs);
		this.m_Fans.ChangeFanArt(3, zuwachs << 2);
		this.m_Fans.ChangeFanArt(6, zuwachs * 3);
		this.m_Fans.ChangeFanArt(7, zuwachs << 1);
		this.ChangeMedienInteresse(zuwachs << 1);
		this.m_mannschaft.ChangeSiegeswille(zuwachs);
		this.m_mannschaft.ChangeStimmung(zuwachs);
	}
	
	/// <summary>
	/// A Unity-style coroutine that yields the squad's season-end routine. Callers must run or
	/// iterate it, not just call it.
	/// </summary>
	public IEnumerator Saisonende()
	{
		yield return this.m_mannschaft.Saisonende();
		yield break;
	}
	
	/// <summary>
	/// Resets the home-game counter and starts the season for the squad and statistics, then draws
	/// five new sponsor numbers.
	/// </summary>
	public void Saisonstart(bool Spielbeginn)
	{
		this.m_Heimspiele = 0L;
		this.m_mannschaft.Saisonstart(Spielbeginn);
		this.m_vereinsStatistik.Saisonstart(Spielbeginn);
		for (int i = 0; i < 5; i++)
		{
			this.m_SponsorenNr[i] = Main.instance.GetSpielewelt().m_Firmen.GetZufallsSponsorNr();
            istNutzerVerein();
		}
	}
	
	/// <summary>
	/// Joins the names of all four derby slots. A 0 slot or an ID that Welt_Search cannot resolve
	/// is skipped, and ", " goes only between names found. The short form cuts names at 12
	/// characters. With no match the result is "".
	/// </summary>
	public string GetDerbyGegnerListe(bool kurz = false)
	{
		string gegnerListe = "";
		int anzahl = 0;
		for (int i = 0; i < 4; i++)
		{
			if (this.m_DerbyVerein[i] != 0)
			{
				Verein verein = Welt_Search.getVereinMitUID(this.m_DerbyVerein[i]);
				if (verein != null)
				{
					if (anzahl > 0)
					{
						gegnerListe += ", ";
					}
					if (kurz)
					{
						gegnerListe += verein.GetNamenKurz(12);
					}
					else
					{
						gegnerListe += verein.GetNamen();
					}
					anzahl++;
				}
			}
		}
		return gegnerListe;
	}
	
	/// <summary>
	/// Uses only derby slots 0 and 1 and falls back to language text 0x43 when no name was found.
	/// </summary>
	public string GetDerbyGegnerListeLiga(bool kurz = false)
	{
		string gegnerListe = "";
		int anzahl = 0;
		for (int i = 0; i < 2; i++)
		{
			if (this.m_DerbyVerein[i] != 0)
			{
				Verein verein = Welt_Search.getVereinMitUID(this.m_DerbyVerein[i]);
				if (verein != null)
				{
					if (anzahl > 0)
					{
						gegnerListe += ", ";
					}
					if (kurz)
					{
						gegnerListe += verein.GetNamenKurz(12);
					}
					else
					{
						gegnerListe += verein.GetNamen();
					}
					anzahl++;
				}
			}
		}
		if (gegnerListe == "" || gegnerListe == " ")
		{
			gegnerListe = Sprache.Text(0x43, false);
		}
		return gegnerListe;
	}
	
	/// <summary>
	/// Uses only derby slots 2 and 3, with the same fallback text as the league list.
	/// </summary>
	public string GetDerbyGegnerListeHistorisch(bool kurz = false)
	{
		string gegnerListe = "";
		int anzahl = 0;
		for (int i = 2; i < 4; i++)
		{
			if (this.m_DerbyVerein[i] != 0)
			{
				Verein verein = Welt_Search.getVereinMitUID(this.m_DerbyVerein[i]);
				if (verein != null)
				{
					if (anzahl > 0)
					{
						gegnerListe += ", ";
					}
					if (kurz)
					{
						gegnerListe += verein.GetNamenKurz(12);
					}
					else
					{
						gegnerListe += verein.GetNamen();
					}
					anzahl++;
				}
			}
		}
		if (gegnerListe == "" || gegnerListe == " ")
		{
			gegnerListe = Sprache.Text(0x43, false);
		}
		return gegnerListe;
	}
	
	/// <summary>
	/// True only when bits 2 and 3 of m_Attribute are both set. NeuerTrainer clears exactly these
	/// bits.
	/// </summary>
	public bool istUnkuendbar()
	{
		return (this.m_Attribute & 12) == 12;
	}
	
	/// <summary>
	/// Sums every player's market value, each cast to uint.
	/// </summary>
	public uint GetMannschaftswert()
	{
		int kaderGroesse = this.m_mannschaft.m_Kader.GetSize<Spieler>();
		uint gesamtwert = 0u;
		for (int i = 0; i < kaderGroesse; i++)
		{
			Spieler at = this.m_mannschaft.m_Kader.GetAt(i);
			gesamtwert += (uint)at.GetMarktWert();
		}
		return gesamtwert;
	}
	
	/// <summary>
	/// Walks the squad and compares each entry with pSpieler using ==.
	/// </summary>
	public bool istimAufgebot(Spieler pSpieler)
	{
		int i = 0;
		int count = this.m_mannschaft.m_Kader.GetSize<Spieler>();
		while (i < count)
		{
			if (this.m_mannschaft.m_Kader.GetAt(i) == pSpieler)
			{
				return true;
			}
			i++;
		}
		return false;
	}
	
	/// <summary>
	/// A new coach raises fan type 0 by 80, media interest by 40, and will to win and mood by 10.
	/// It clears attribute bits 2 and 3 (mask 243), so istUnkuendbar becomes false. The
	/// co-trainer's sympathy is reset only for club teams.
	/// </summary>
	public void NeuerTrainer(bool Nationalteam = false)
	{
		this.m_Fans.ChangeFanArt(0, 80);
		this.ChangeMedienInteresse(40);
		this.m_mannschaft.ChangeSiegeswille(10);
		this.m_mannschaft.ChangeStimmung(10);
		this.m_Attribute &= 243;
		if (!Nationalteam)
		{
			this.m_mannschaft.m_coTrainer.TrainerSympathieNullstellen();
		}
	}
	
	public Nation GetNation()
	{
		if (this.t_Nation != null)
		{
			return this.t_Nation;
		}
		return null;
	}
	
	public string GetNamen()
	{
		return this.m_Name;
	}
	
	/// <summary>
	/// Names no longer than maxLaenge come back unchanged. Longer ones are shortened by
	/// StringHelper.KuerzenmitLeer.
	/// </summary>
	public string GetNamenKurz(int maxLaenge = 20)
	{
		string name = this.m_Name;
		if (name.Length > maxLaenge)
		{
			name = StringHelper.KuerzenmitLeer(name, maxLaenge, false);
		}
		return name;
	}
	
	/// <summary>
	/// The financial status is stored on the fans object as m_Finanz and cast to the enum here.
	/// </summary>
	public Finanzstatus getFinanzstatus()
	{
		return (Finanzstatus)this.m_Fans.m_Finanz;
	}
	
	/// <summary>
	/// Returns one display text per selector 0–13, and "" for any other value. The league is looked
	/// up once by club ID; selectors 1 and 2 fall back when the club has no league.
	/// </summary>
	public string getVereinsInfoString(int welcher)
	{
		string result = "";
		Liga liga = Welt_Search.getLigaFuerVereinMitUID(this.m_MannschaftsID);
		switch (welcher)
		{
		case 0:
			result = this.GetNamen();
			break;
		case 1:
			if (liga != null)
			{
				result = liga.m_Name;
			}
			else
			{
				result = "---";
			}
			break;
		case 2:
			if (liga != null)
			{
				result = liga.GetErwPlatz(this).ToString() + ". " + Sprache.Text(0x243, false);
			}
			else
			{
				// Without a league, the expected place shown is random rather than computed.
				result = (RandN.GetZufall(8) + 1).ToString() + ". " + Sprache.Text(0x243, false);
			}
			break;
		case 3:
			result = HF.FormatGTZ(this.GetEtat().ToString() + " €", 2, false);
			break;
		case 4:
			result = this.m_Fans.getFanAufkommenString();
			break;
		case 5:
			result = HF.FormatGTZ(this.m_Stadion.GetPlaetze(), 0, false) + " " + Sprache.Text(149, false);
			break;
		case 6:
			result = ((int)this.m_mannschaft.GetStaerkeDurchschnitt()).ToString() + "%";
			break;
		case 7:
			result = this.getFinanzstatusString();
			break;
		case 8:
		{
			int zufall = RandN.GetZufall(100);
			if (zufall < 30)
			{
				result = Sprache.Text(150, false);
			}
			else if (zufall < 60)
			{
				result = Sprache.Text(151, false);
			}
			else
			{
				result = Sprache.Text(152, false);
			}
			break;
		}
		case 9:
			result = Sprache.Text(153, false);
			break;
		case 10:
			result = this.m_mannschaft.m_coTrainer.m_TrnVorname + " " + this.m_mannschaft.m_coTrainer.m_TrnName;
			break;
		case 11:
		{
			liga = Welt_Search.getLigaFuerVereinMitUID(this.m_MannschaftsID);
			if (liga != null)
			{
				Liga_H.CalcRangfolge(liga.m_Mannschaften, false, false, null);
				result = Liga_H.getTabellenplatzFuerVereinMitUID(this.m_MannschaftsID).ToString();
			}
			else
			{
				Debug.Log("<color=red>Fehler, Liga für Angebotsverein nicht gefunden</color>");
				result = "";
			}
			break;
		}
		case 12:
		{
			// Shows the low nibble of the co-trainer's setting byte, followed by "/" and the
			// setting text when that text is not blank.
			int einstellung = (int)(this.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung & 15);
			string einstellungsText = this.m_mannschaft.m_coTrainer.getEinstellungsString();
			if (einstellungsText != "" && einstellungsText != " ")
			{
				einstellungsText = "/" + einstellungsText;
			}
			result = einstellung.ToString() + einstellungsText;
			break;
		}
		case 13:
			result = ((int)this.m_mannschaft.GetStaerkeDurchschnittAngriff()).ToString() + "%";
			break;
		}
		return result;
	}
	
	/// <summary>
	/// Maps each Finanzstatus value to its own language text. A value outside the listed cases
	/// gives "".
	/// </summary>
	public string getFinanzstatusString()
	{
		string result = "";
		switch (this.getFinanzstatus())
		{
		case Finanzstatus.einzelhaendler:
			result = Sprache.Text(1823, false);
			break;
		case Finanzstatus.lokalesUnternehmen:
			result = Sprache.Text(1824, false);
			break;
		case Finanzstatus.regionalesUnternehmen:
			result = Sprache.Text(1825, false);
			break;
		case Finanzstatus.mittelstaendler:
			result = Sprache.Text(1826, false);
			break;
		case Finanzstatus.grosserMittelstaendler:
			result = Sprache.Text(1827, false);
			break;
		case Finanzstatus.grossesUnternehmen:
			result = Sprache.Text(1828, false);
			break;
		case Finanzstatus.Konzern:
			result = Sprache.Text(1829, false);
			break;
		case Finanzstatus.grosserKonzern:
			result = Sprache.Text(1830, false);
			break;
		case Finanzstatus.weltweiterKonzern:
			result = Sprache.Text(1831, false);
			break;
		case Finanzstatus.globalPlayer:
			result = Sprache.Text(1832, false);
			break;
		}
		return result;
	}
	
	/// <summary>
	/// Returns 1 for every club; no field is read.
	/// </summary>
	public int getErwartetesDrittel()
	{
		return 1;
	}
	
	public void TagEnde()
	{
		this.m_mannschaft.TagEnde();
	}
	
	/// <summary>
	/// In tournament mode the founding year serves as the flag number. Otherwise the number is the
	/// ID offset from 65000, so ID 65012 gives flag 12.
	/// </summary>
	public int GetFahneNr()
	{
		if (Game.IstTurnier())
		{
			return (int)this.m_Gruendungsjahr;
		}
		return this.m_MannschaftsID - 65000;
	}
	
	public void MonatBeginn()
	{
		this.m_mannschaft.calcMannschaftsHierachie();
	}
	
	/// <summary>
	/// Two clubs are equal when they have the same runtime type and the same m_MannschaftsID,
	/// whatever their other fields hold.
	/// </summary>
	public override bool Equals(object obj)
	{
		if (obj == null || !base.GetType().Equals(obj.GetType()))
		{
			return false;
		}
		Verein verein = (Verein)obj;
		return this.m_MannschaftsID.Equals(verein.m_MannschaftsID);
	}
	
	/// <summary>
	/// Checks every user's club team first and only then every user's national team. Either match
	/// makes the club user-controlled.
	/// </summary>
	public bool istNutzerVerein()
	{
		int mitspielerAnzahl = Game.MitspielerAnzahl;
		for (int i = 0; i < mitspielerAnzahl; i++)
		{
			if (Game.nutzer[i].m_SpielVerein == this)
			{
				return true;
			}
		}
		for (int j = 0; j < mitspielerAnzahl; j++)
		{
			if (Game.nutzer[j].m_Nationalteam == this)
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Checks both the club team and the national team for each user in turn. When no user matches,
	/// it returns Game.getcurrentPlayer() rather than null.
	/// </summary>
	public Nutzer VereinNutzer()
	{
		int mitspielerAnzahl = Game.MitspielerAnzahl;
		for (int i = 0; i < mitspielerAnzahl; i++)
		{
			if (Game.nutzer[i].m_SpielVerein == this)
			{
				return Game.nutzer[i];
			}
			if (Game.nutzer[i].m_Nationalteam == this)
			{
				return Game.nutzer[i];
			}
		}
		return Game.getcurrentPlayer();
	}
	
	/// <summary>
	/// Only a first place (platz 0) counts a championship, and then each non-null squad player
	/// records the season end too.
	/// </summary>
	public void SaisonendeStatsSchreiben(int platz)
	{
		if (platz == 0)
		{
			this.erfolge.m_Meister++;
			int i = 0;
			int size = this.m_mannschaft.m_Kader.GetSize<Spieler>();
			Spieler spieler = null;
			while (i < size)
			{
				spieler = this.m_mannschaft.m_Kader.GetAt(i);
				if (spieler != null)
				{
					spieler.SaisonendeStatsSchreiben(platz);
				}
				i++;
			}
		}
	}
	
	/// <summary>
	/// Budget = balance + status×4,000,000 + average strength×1,000,000 + spectators×200 +
	/// prestige×20,000 + fan level×3,000,000. A status outside 1–10 counts as 1. This sum is
	/// divided by the league rank when the rank exceeds 1, and the balance is added once more.
	/// Example: balance 500,000, status 3, strength 60, 20,000 spectators, prestige 100, fan level
	/// 2 gives 84,500,000; rank 2 halves it to 42,250,000, and the final result is 42,750,000.
	/// </summary>
	public int GetEtat()
	{
		Liga liga = Welt_Search.getLigaFuerVereinMitUID(this.m_MannschaftsID);
		int etat = (int)this.m_Konto;
		int anteil = 0;
		int finanzstatus = (int)this.getFinanzstatus();
		if (finanzstatus < 1 || finanzstatus > 10)
		{
			finanzstatus = 1;
		}
		anteil = finanzstatus * 4000000;
		etat += anteil;
		anteil = (int)this.m_mannschaft.GetStaerkeDurchschnitt() * 1000000;
		etat += anteil;
		anteil = (int)this.m_Stadion.m_Zuschauer * 200;
		etat += anteil;
		anteil = this.m_Fans.m_Prestigepunkte * 20000;
		etat += anteil;
		anteil = this.m_Fans.m_Fanauf * 3000000;
		etat += anteil;
		if (liga != null && liga.m_Rang > 1)
		{
			etat /= liga.m_Rang;
		}
		return etat + (int)this.m_Konto;
	}
	
	/// <summary>
	/// Selects the title counter to raise, and for some titles a prestige gain. Selector 1 picks
	/// the counter from zusatzInfo, with any value other than 0 or 1 counting toward
	/// m_LigaConference. Unlisted selectors change no club counter, but every non-null squad player
	/// is still informed with the same arguments.
	/// </summary>
	public void Titelgewinn(int welcher, int zusatzInfo = -1)
	{
		switch (welcher)
		{
		case 1:
			switch (zusatzInfo)
			{
			case 0:
				this.erfolge.m_ChampLeague++;
				break;
			case 1:
				this.erfolge.m_ePokale++;
				break;
			case 2:
				this.erfolge.m_LigaConference++;
				break;
			default:
				this.erfolge.m_LigaConference++;
				break;
			}
			break;
		case 2:
			this.erfolge.m_euroScup++;
			this.m_Fans.PrestigeAendern(4);
			break;
		case 3:
			this.erfolge.m_nPokale++;
			this.m_Fans.PrestigeAendern(6);
			break;
		case 4:
			this.erfolge.m_Scup++;
			this.m_Fans.PrestigeAendern(2);
			break;
		case 5:
			this.erfolge.m_ePokale++;
			break;
		case 6:
			this.erfolge.m_Meister++;
			break;
		case 8:
			this.erfolge.m_ChampLeague++;
			break;
		case 13:
			this.erfolge.m_Weltpokal++;
			this.m_Fans.PrestigeAendern(8);
			break;
		case 14:
			this.erfolge.m_nPokale++;
			break;
		case 17:
			this.erfolge.m_Ligapokal++;
			this.m_Fans.PrestigeAendern(2);
			break;
		}
		int i = 0;
		int size = this.m_mannschaft.m_Kader.GetSize<Spieler>();
		Spieler spieler = null;
		while (i < size)
		{
			spieler = this.m_mannschaft.m_Kader.GetAt(i);
			if (spieler != null)
			{
				spieler.Titelgewinn(welcher, zusatzInfo);
			}
			i++;
		}
	}
	
	/// <summary>
	/// Laenderspiel takes precedence over Pokal; with neither set nothing is awarded. Only Sieg 1
	/// and Sieg 0 award points. International matches add to m_NationalteamPunkte: types 0xA, 0x12
	/// and 0xE give 6/2, type 5 gives 10/4, type 6 gives 15/5, and the rest give 3/1. Cup types 1
	/// and 0xD give 3/1 and type 2 gives 6/2 to m_natPunkte. t_Nation must be set, as it is written
	/// without a null check.
	/// </summary>
	public void NatPunkteVergabe(bool Pokal, bool Laenderspiel, int PTyp, int Sieg)
	{
		Nation nation = this.GetNation();
		if (Laenderspiel)
		{
			if (PTyp == 0x13)
			{
				if (Sieg == 1)
				{
					nation.m_NationalteamPunkte += 3;
				}
				else if (Sieg == 0)
				{
					nation.m_NationalteamPunkte++;
				}
			}
			else if (PTyp != 0xA && PTyp != 0x12 && PTyp != 0xE)
			{
				if (PTyp == 5)
				{
					if (Sieg == 1)
					{
						nation.m_NationalteamPunkte += 10;
					}
					else if (Sieg == 0)
					{
						nation.m_NationalteamPunkte += 4;
					}
				}
				else if (PTyp == 6)
				{
					if (Sieg == 1)
					{
						nation.m_NationalteamPunkte += 0xF;
					}
					else if (Sieg == 0)
					{
						nation.m_NationalteamPunkte += 5;
					}
				}
				else if (Sieg == 1)
				{
					nation.m_NationalteamPunkte += 3;
				}
				else if (Sieg == 0)
				{
					nation.m_NationalteamPunkte++;
				}
			}
			else if (Sieg == 1)
			{
				nation.m_NationalteamPunkte += 6;
			}
			else if (Sieg == 0)
			{
				nation.m_NationalteamPunkte += 2;
			}
		}
		else if (Pokal)
		{
			if (PTyp == 1)
			{
				if (Sieg == 1)
				{
					nation.m_natPunkte += 3;
				}
				else if (Sieg == 0)
				{
					nation.m_natPunkte++;
				}
			}
			else if (PTyp == 2)
			{
				if (Sieg == 1)
				{
					nation.m_natPunkte += 6;
				}
				else if (Sieg == 0)
				{
					nation.m_natPunkte += 2;
				}
			}
			else if (PTyp == 0xD)
			{
				if (Sieg == 1)
				{
					nation.m_natPunkte += 3;
				}
				else if (Sieg == 0)
				{
					nation.m_natPunkte++;
				}
			}
		}
	}
	
	/// <summary>
	/// Pays the promotion bonus to each user-controlled squad player who has a club contract and is
	/// not on loan. Only positive bonus values are paid.
	/// </summary>
	public void Aufstieg()
	{
		int i = 0;
		int size = this.m_mannschaft.m_Kader.GetSize<Spieler>();
		Spieler spieler = null;
		while (i < size)
		{
			spieler = this.m_mannschaft.m_Kader.GetAt(i);
			if (spieler != null && Game.istNutzerSpieler(spieler))
			{
				Nutzer nutzerFuerSpieler = Game.getNutzerFuerSpieler(spieler);
				if (nutzerFuerSpieler != null)
				{
					Vereinsvertrag vereinsvertrag = (Vereinsvertrag)nutzerFuerSpieler.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
					if (vereinsvertrag != null)
					{
						if (!nutzerFuerSpieler.istVerliehen)
						{
							int wert = vereinsvertrag.getFeld(VertragsWert.VertragsWertTyp.aufstiegPraem).getWert();
							if (wert > 0)
							{
								long beraterAnteil = 0L;
								if (nutzerFuerSpieler.angestellte.m_Berater != null)
								{
									Beratervertrag beratervertrag = (Beratervertrag)nutzerFuerSpieler.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.beratervertrag);
									if (beratervertrag != null)
									{
										int intWertVonFeld = beratervertrag.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie);
										if (intWertVonFeld > 0)
										{
											// The adviser's share uses integer arithmetic, bonus ×
											// percent / 100. Example: 50,000 at 10% is 5,000,
											// charged as an expense, and the full 50,000 is then
											// credited.
											beraterAnteil = (long)(wert * intWertVonFeld / 100);
										}
									}
								}
								if (beraterAnteil > 0L)
								{
									nutzerFuerSpieler.AusgabenVerrechnen(beraterAnteil, Kalkulation.Kontobewegung.beraterGehalt, Sprache.Text(0x6E8, false));
								}
								nutzerFuerSpieler.EinnahmenVerrechnen((long)wert, Kalkulation.Kontobewegung.vereinsAufstiegPraem, "");
							}
						}
					}
					else
					{
						Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
					}
				}
			}
			i++;
		}
	}
	
	/// <summary>
	/// The player counts as good enough unless the co-trainer judges the gap to the worst
	/// substitute, the player himself excluded, as unverdient.
	/// </summary>
	public bool istSpielerGutGenug(Spieler m_CheckSpieler)
	{
		bool result = true;
		Spieler schlechtestenErstazspielerAusser = this.m_mannschaft.m_mannschaftsAufstellung.GetSchlechtestenErstazspielerAusser(m_CheckSpieler);
		if (this.m_mannschaft.m_coTrainer.GetUrteilAbstand(m_CheckSpieler, schlechtestenErstazspielerAusser) == TrainerUrteil.unverdient)
		{
			result = false;
		}
		return result;
	}
	
	/// <summary>
	/// Two colour indexes for the shirt, defaulted to 0 and 1 by the constructor.
	/// </summary>
	public byte[] m_Trikotfarbe = new byte[2];
	public ushort m_Position;
	public string m_Wappen;
	public long m_Konto;
	public string m_Amateure;
	/// <summary>
	/// Bit field. Bits 2 and 3 together mark the club as unkuendbar, and NeuerTrainer clears them.
	/// </summary>
	public byte m_Attribute;
	public bool m_Pokalmannschaft;
	public bool m_Medienstadt;
	public ushort m_Gruendungsjahr;
	public string m_Kurzform;
	public byte m_Artikel;
	public string m_Name;
	public string m_Zusatzfeld;
	/// <summary>
	/// Club identity: it decides equality and league lookup, is copied onto squad players, and
	/// marks national teams from 65000 upward.
	/// </summary>
	public ushort m_MannschaftsID;
	public bool m_aktuMeister;
	public bool m_aktuPokal;
	public Manager m_manager;
	public long m_Heimspiele;
	/// <summary>
	/// Four derby opponent IDs, 0 meaning empty. Slots 0–1 feed the league list and slots 2–3 the
	/// historical list.
	/// </summary>
	public ushort[] m_DerbyVerein = new ushort[4];
	public Vorstand m_vorstand;
	public ushort nameVerkauft;
	public ushort m_frei2;
	public Fans m_Fans;
	public Mannschaft m_mannschaft;
	public Stadion m_Stadion;
	public Bilanz m_Bilanz;
	public Erfolge erfolge;
	public VereinsStatistik m_vereinsStatistik;
	public Nation t_Nation;
	/// <summary>
	/// -1 means no crest number yet. Load then resolves one from m_Wappen.
	/// </summary>
	public short m_WappenNr = -1;
	public Transferinfos transferinfos;
	/// <summary>
	/// Five sponsor numbers, redrawn at game start and at each season start and saved in the
	/// game-state block.
	/// </summary>
	public ushort[] m_SponsorenNr = new ushort[5];
    private static Nutzer nutzer;
		
}
