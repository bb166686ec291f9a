/*
 * Mirrors a fixed set of Steam user stats in typed fields, pushes higher values back to Steam and
 * to the leaderboard of the same name, and triggers achievement checks. initSteamStats must run
 * first: it creates the leaderboard helper, reads every stat from Steam into the fields through
 * getStat, then creates the achievement helper. setStat is the only write path, and it only raises
 * values. Each accepted write is capped to the field's width, sent with SetStat, and submitted to
 * the leaderboard, and the call ends with StoreStats. The last four public methods forward
 * leaderboard queries to the same leaderboard helper.
 */
using Steamworks;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds one local copy of each stat named in statTyp, plus the leaderboard and achievement helpers
/// it writes through. A field's value is zero until getStat has read it from Steam.
/// </summary>
public class SteamStats
{
	/// <summary>
	/// The enum's declaration order matters. initSteamStats turns the indices 0 to Count-1 back
	/// into members by casting, which works only while the members keep their default, gap-free
	/// values. New members can be appended, but giving any member an explicit value would leave
	/// some stats unread. Each member's text matches the Steam stat name and the leaderboard name
	/// that getStat and setStat use.
	/// </summary>
	public enum statTyp
	{
		LigaPokalAssistsGesamtGes, LaenderspielAssistsGes, PokalAssistsGes, SaisonAssistsGes, EinsaetzeEUGes, EinsaetzePokalGes, EinsaetzeGesamt, LaenderspieleGes, LigaToreGesamt, LigaAssistsGesamt, ChancenGesamt, ElferToreGesamt, ElferGesamt,
		SpielerdesSpieles, LaenderspielToreGes, PokaltoreGes, LigaPokaltoreGes, EuropapokalToreGes, rotKarteGes, gelbrotKarteGes, gelbeKarteGes,
		Europapokal, ChampLeague, Pokale, Meisterschaften, Weltmeister, Euromeister, Saisontore, GoldenerSchuh, Wohltaetig1, Wohltaetig2, WeltAllstar, Ballondor, Weltfussballer, EUFussballdesJahres, Allstar, SpielerdesJahres, TorKoenig,
		LP_AnzahlKinder, aktImmobilien, gesamtKrankheitstage, Stationen, JahreVerein, Konto, AutoWert, FollowerTSD, Toranzahl, aktienWert, Punkte
	}
	// Local game stats, synced with Steam.
	
	private SteamLeaderboards steamLeaderboards;
	/// <summary>
	/// Public so other code can reach the achievement helper directly. It stays null until
	/// initSteamStats has run.
	/// </summary>
	public SteamAchievements steamAchievements;
	/// <summary>
	/// Passes through the leaderboard helper's loading flag. Reading it before initSteamStats has
	/// created that helper throws a NullReferenceException.
	/// </summary>
	public bool leaderboardIsLoading
	{
		get { return steamLeaderboards.leaderboardIsLoading; }
	}
	

	/// <summary>
	/// These byte counters are capped at 255 both when read from Steam and when raised in setStat,
	/// so a larger stored value shows up here as 255.
	/// </summary>
	public byte m_TorKoenig, m_SpielerdesJahres, m_Allstar, m_EUFussballdesJahres, m_Weltfussballer, m_Ballondor, m_WeltAllstar, m_Wohltaetig1, m_Wohltaetig2, m_GoldenerSchuh, m_SpielerdesSpieles;
	/// <summary>
	/// These ushort counters are capped at 65535 on read and on write, the same way as the byte
	/// counters.
	/// </summary>
	public ushort m_Saisontore, m_LaenderspielToreGes, m_PokaltoreGes, m_LigaPokaltoreGes, m_EuropapokalToreGes, m_rotKarteGes, m_gelbrotKarteGes, m_gelbeKarteGes;	
	public byte  m_Europapokal, m_ChampLeague, m_Pokale, m_Meisterschaften, m_Weltmeister, m_Euromeister;
	public ushort m_LigaToreGesamt, m_LigaAssistsGesamt, m_ChancenGesamt, m_ElferToreGesamt, m_ElferGesamt, m_LaenderspieleGes, m_EinsaetzeGesamt, m_EinsaetzePokalGes, m_EinsaetzeEUGes, m_SaisonAssistsGes, 
		m_PokalAssistsGes, m_LaenderspielAssistsGes, m_LigaPokalAssistsGesamtGes;
	/// <summary>
	/// A byte field without the m_ prefix. It is still capped at 255 in both getStat and setStat.
	/// </summary>
	public byte LP_AnzahlKinder;
	/// <summary>
	/// These int fields are taken from Steam and from setStat as they are, with no cap.
	/// </summary>
	public int m_aktImmobilien, m_gesamtKrankheitstage, d_Stationen, d_JahreVerein, m_Konto, m_AutoWert, m_Toranzahl, m_aktienWert, m_Punkte;
	/// <summary>
	/// Stored unsigned. getStat fills it by casting Steam's int value, and setStat sends it to
	/// Steam through the float SetStat overload.
	/// </summary>
	public uint m_FollowerTSD;	
	
	/// <summary>
	/// Can be called again. Helpers that already exist are kept, but their init methods run again
	/// and every stat is read from Steam afresh.
	/// </summary>
	public void initSteamStats() 
	{
		// Init the Leaderboards
		if (steamLeaderboards == null)
		{
			steamLeaderboards = new SteamLeaderboards(); 
		}
		
		// Runs on every call, whether the helper was just created or already existed.
		steamLeaderboards.initSteamLeaderboards(); // for all
		
		// get the stats
		for (int i = 0; i < System.Enum.GetNames(typeof(statTyp)).Length; i++)
		{
			// Casting each index back to statTyp visits every member exactly once. For example,
			// with the current declaration order, index 0 is LigaPokalAssistsGesamtGes and the
			// last index is Punkte.
			getStat((statTyp)i);
		}

		// Init the Achievements
		if (steamAchievements == null)
		{
			// Created only after all stats are loaded. If achievement code reads the stats while
			// it initialises, it therefore sees the values just read from Steam.
			steamAchievements = new SteamAchievements();
		}
		
		// setStat calls checkSpielerStatAchievement on this object, so setStat depends on this
		// step having run.
		steamAchievements.initSteamAchievements();
	}
	
	
	// Only refresh stat when needed
	public void getStat(statTyp welcher) {
		
		// When SteamStatCommunicator.kopierschutzlos is true, the fields are left unchanged and
		// keep their previous or default values.
		if (SteamStatCommunicator.kopierschutzlos) return;
				
		// Each case reads the Steam stat of the same name as an int, caps it to the field's width,
		// and stores it. A member without a case would leave its field untouched.
		switch( welcher )
		{		
			case statTyp.TorKoenig:
				// The stat name passed to Steam must match the one setStat writes under, or reads
				// and writes would go to different stats.
				int Torkoenig=Steamworks.SteamUserStats.GetStatInt("TorKoenig");		
				// Only the upper bound is capped. For example, a stored 300 becomes 255 here,
				// while 12 passes through unchanged.
				if (Torkoenig>255) Torkoenig=255;
				m_TorKoenig= (byte)Torkoenig;
				break;	

			case statTyp.SpielerdesJahres:
				int SpielerdesJahres=Steamworks.SteamUserStats.GetStatInt("SpielerdesJahres");		
				if (SpielerdesJahres>255) SpielerdesJahres=255;
				m_SpielerdesJahres= (byte)SpielerdesJahres;
				break;

            case statTyp.Allstar:
				int Allstar=Steamworks.SteamUserStats.GetStatInt("Allstar");		
				if (Allstar>255) Allstar=255;
				m_Allstar= (byte)Allstar;
				break;

			case statTyp.EUFussballdesJahres:
				int EUFussballdesJahres=Steamworks.SteamUserStats.GetStatInt("EUFussballdesJahres");		
				if (EUFussballdesJahres>255) EUFussballdesJahres=255;
				m_EUFussballdesJahres= (byte)EUFussballdesJahres;
				break;
				
			case statTyp.Weltfussballer:
				int Weltfussballer=Steamworks.SteamUserStats.GetStatInt("Weltfussballer");		
				if (Weltfussballer>255) Weltfussballer=255;
				m_Weltfussballer= (byte)Weltfussballer;
				break;

            case statTyp.Ballondor:
				int Ballondor=Steamworks.SteamUserStats.GetStatInt("Ballondor");		
				if (Ballondor>255) Ballondor=255;
				m_Ballondor= (byte)Ballondor;
				break;

            case statTyp.WeltAllstar:
				int WeltAllstar=Steamworks.SteamUserStats.GetStatInt("WeltAllstar");		
				if (WeltAllstar>255) WeltAllstar=255;
				m_WeltAllstar= (byte)WeltAllstar;
				break;

            case statTyp.Wohltaetig1:
				int Wohltaetig1=Steamworks.SteamUserStats.GetStatInt("Wohltaetig1");		
				if (Wohltaetig1>255) Wohltaetig1=255;
				m_Wohltaetig1= (byte)Wohltaetig1;
				break;

            case statTyp.Wohltaetig2:
				int Wohltaetig2=Steamworks.SteamUserStats.GetStatInt("Wohltaetig2");		
				if (Wohltaetig2>255) Wohltaetig2=255;
				m_Wohltaetig2= (byte)Wohltaetig2;
				break;

            case statTyp.GoldenerSchuh:
				int GoldenerSchuh=Steamworks.SteamUserStats.GetStatInt("GoldenerSchuh");		
				if (GoldenerSchuh>255) GoldenerSchuh=255;
				m_GoldenerSchuh= (byte)GoldenerSchuh;
				break;

			case statTyp.Saisontore:
				int Saisontore=Steamworks.SteamUserStats.GetStatInt("Saisontore");		
				// Same capping for a ushort field: a stored 70000 becomes 65535 before the cast.
				if (Saisontore>65535) Saisontore=65535;
				m_Saisontore= (ushort)Saisontore;
				break;

            case statTyp.Euromeister:
				int Euromeister=Steamworks.SteamUserStats.GetStatInt("Euromeister");		
				if (Euromeister>255) Euromeister=255;
				m_Euromeister= (byte)Euromeister;
				break;

            case statTyp.Weltmeister:
				int Weltmeister=Steamworks.SteamUserStats.GetStatInt("Weltmeister");		
				if (Weltmeister>255) Weltmeister=255;
				m_Weltmeister= (byte)Weltmeister;
				break;

			case statTyp.Meisterschaften:
				int Meisterschaften=Steamworks.SteamUserStats.GetStatInt("Meisterschaften");		
				if (Meisterschaften>255) Meisterschaften=255;
				m_Meisterschaften= (byte)Meisterschaften;
				break;

			case statTyp.Pokale:
				int Pokale=Steamworks.SteamUserStats.GetStatInt("Pokale");		
				if (Pokale>255) Pokale=255;
				m_Pokale= (byte)Pokale;
				break;

		 	case statTyp.ChampLeague:
				int ChampLeague=Steamworks.SteamUserStats.GetStatInt("ChampLeague");		
				if (ChampLeague>255) ChampLeague=255;
				m_ChampLeague= (byte)ChampLeague;
				break;

		  	case statTyp.Europapokal:
				int Europapokal=Steamworks.SteamUserStats.GetStatInt("Europapokal");		
				if (Europapokal>255) Europapokal=255;
				m_Europapokal= (byte)Europapokal;
				break;	

			case statTyp.gelbeKarteGes:
				int gelbeKarteGes=Steamworks.SteamUserStats.GetStatInt("gelbeKarteGes");		
				// Card counts are read into ushort fields with the same 65535 cap. setStat later
				// adds the yellow-red and red values together for one achievement check.
				if (gelbeKarteGes>65535) gelbeKarteGes=65535;
				m_gelbeKarteGes= (ushort)gelbeKarteGes;
				break;					
				
			case statTyp.gelbrotKarteGes:
				int gelbrotKarteGes=Steamworks.SteamUserStats.GetStatInt("gelbrotKarteGes");		
				if (gelbrotKarteGes>65535) gelbrotKarteGes=65535;
				m_gelbrotKarteGes= (ushort)gelbrotKarteGes;
				break;					
				
			case statTyp.rotKarteGes:
				int rotKarteGes=Steamworks.SteamUserStats.GetStatInt("rotKarteGes");		
				if (rotKarteGes>65535) rotKarteGes=65535;
				m_rotKarteGes= (ushort)rotKarteGes;
				break;
				
			case statTyp.EuropapokalToreGes:
				int EuropapokalToreGes=Steamworks.SteamUserStats.GetStatInt("EuropapokalToreGes");		
				if (EuropapokalToreGes>65535) EuropapokalToreGes=65535;
				m_EuropapokalToreGes= (ushort)EuropapokalToreGes;
				break;	
				
			case statTyp.LigaPokaltoreGes:
				int LigaPokaltoreGes=Steamworks.SteamUserStats.GetStatInt("LigaPokaltoreGes");		
				if (LigaPokaltoreGes>65535) LigaPokaltoreGes=65535;
				m_LigaPokaltoreGes= (ushort)LigaPokaltoreGes;
				break;						
				
			case statTyp.PokaltoreGes:
				int PokaltoreGes=Steamworks.SteamUserStats.GetStatInt("PokaltoreGes");		
				if (PokaltoreGes>65535) PokaltoreGes=65535;
				m_PokaltoreGes= (ushort)PokaltoreGes;
				break;

			case statTyp.LaenderspielToreGes:
				int LaenderspielToreGes=Steamworks.SteamUserStats.GetStatInt("LaenderspielToreGes");		
				if (LaenderspielToreGes>65535) LaenderspielToreGes=65535;
				m_LaenderspielToreGes= (ushort)LaenderspielToreGes;
				break;
				
			case statTyp.SpielerdesSpieles:
				int SpielerdesSpieles=Steamworks.SteamUserStats.GetStatInt("SpielerdesSpieles");		
				if (SpielerdesSpieles>255) SpielerdesSpieles=255;
				m_SpielerdesSpieles= (byte)SpielerdesSpieles;
				break;
			
			//---------- statTyps der Karriere ----------				
			case statTyp.LigaToreGesamt:
				// Career totals use short local names, but the Steam stat names match the enum
				// members.
				int LtGesamt=Steamworks.SteamUserStats.GetStatInt("LigaToreGesamt");		
				if (LtGesamt>65535) LtGesamt=65535;
				m_LigaToreGesamt= (ushort)LtGesamt;
				break;

			case statTyp.LigaAssistsGesamt:
				int LAGesamt=Steamworks.SteamUserStats.GetStatInt("LigaAssistsGesamt");		
				if (LAGesamt>65535) LAGesamt=65535;
				m_LigaAssistsGesamt= (ushort)LAGesamt;
				break;

			case statTyp.ChancenGesamt:
				int ChGesamt=Steamworks.SteamUserStats.GetStatInt("ChancenGesamt");		
				if (ChGesamt>65535) ChGesamt=65535;
				m_ChancenGesamt= (ushort)ChGesamt;
				break;

			case statTyp.ElferToreGesamt:
				int EToreGesamt=Steamworks.SteamUserStats.GetStatInt("ElferToreGesamt");		
				if (EToreGesamt>65535) EToreGesamt=65535;
				m_ElferToreGesamt= (ushort)EToreGesamt;
				break;

			case statTyp.ElferGesamt:
				int EGesamt=Steamworks.SteamUserStats.GetStatInt("ElferGesamt");		
				if (EGesamt>65535) EGesamt=65535;
				m_ElferGesamt= (ushort)EGesamt;
				break;

			case statTyp.LaenderspieleGes:
				// Read here so that setStat's comparison starts from the Steam value and not from
				// zero.
				int LSGesamt=Steamworks.SteamUserStats.GetStatInt("LaenderspieleGes");		
				if (LSGesamt>65535) LSGesamt=65535;
				m_LaenderspieleGes= (ushort)LSGesamt;
				break;

			case statTyp.EinsaetzeGesamt:
				int EGGesamt=Steamworks.SteamUserStats.GetStatInt("EinsaetzeGesamt");		
				if (EGGesamt>65535) EGGesamt=65535;
				m_EinsaetzeGesamt= (ushort)EGGesamt;
				break;

			case statTyp.EinsaetzePokalGes:
				int EPGesamt=Steamworks.SteamUserStats.GetStatInt("EinsaetzePokalGes");		
				if (EPGesamt>65535) EPGesamt=65535;
				m_EinsaetzePokalGes= (ushort)EPGesamt;
				break;

			case statTyp.EinsaetzeEUGes:
				int EUGesamt=Steamworks.SteamUserStats.GetStatInt("EinsaetzeEUGes");		
				if (EUGesamt>65535) EUGesamt=65535;
				m_EinsaetzeEUGes= (ushort)EUGesamt;
				break;

			case statTyp.SaisonAssistsGes:
				int SGesamt=Steamworks.SteamUserStats.GetStatInt("SaisonAssistsGes");		
				if (SGesamt>65535) SGesamt=65535;
				m_SaisonAssistsGes= (ushort)SGesamt;
				break;

			case statTyp.PokalAssistsGes:
				int PGesamt=Steamworks.SteamUserStats.GetStatInt("PokalAssistsGes");		
				if (PGesamt>65535) PGesamt=65535;
				m_PokalAssistsGes= (ushort)PGesamt;
				break;

			case statTyp.LaenderspielAssistsGes:
				int LAGesa=Steamworks.SteamUserStats.GetStatInt("LaenderspielAssistsGes");		
				if (LAGesa>65535) LAGesa=65535;
				m_LaenderspielAssistsGes= (ushort)LAGesa;
				break;

			case statTyp.LigaPokalAssistsGesamtGes:
				int LPAGesa=Steamworks.SteamUserStats.GetStatInt("LigaPokalAssistsGesamtGes");		
				if (LPAGesa>65535) LPAGesa=65535;
				m_LigaPokalAssistsGesamtGes= (ushort)LPAGesa;
				break;

			//---------- weitere Stats ----------
			case statTyp.LP_AnzahlKinder:
				// This field has no m_ prefix, but it is capped at 255 like the other byte stats.
				int Kinder=Steamworks.SteamUserStats.GetStatInt("LP_AnzahlKinder");		
				if (Kinder>255) Kinder=255;
				LP_AnzahlKinder= (byte)Kinder;
				break;

			case statTyp.aktImmobilien:
				int aktImmobilien=Steamworks.SteamUserStats.GetStatInt("aktImmobilien");		
				// The int stats from here on are copied without a cap, because the field is as
				// wide as the value GetStatInt returns.
				m_aktImmobilien= aktImmobilien;
				break;

			case statTyp.gesamtKrankheitstage:
				int gesamtKrankheitstage=Steamworks.SteamUserStats.GetStatInt("gesamtKrankheitstage");		
				m_gesamtKrankheitstage= gesamtKrankheitstage;
				break;

			case statTyp.JahreVerein:
				int JahreV=Steamworks.SteamUserStats.GetStatInt("JahreVerein");		
				// Stored in a d_ prefixed field. It is read and raised the same way as the m_ int
				// stats.
				d_JahreVerein= JahreV;
				break;
				
			case statTyp.Stationen:
				int Stationen=Steamworks.SteamUserStats.GetStatInt("Stationen");		
				d_Stationen= Stationen;
				break;

			case statTyp.Konto:
				int Konto=Steamworks.SteamUserStats.GetStatInt("Konto");		
				m_Konto= Konto;
				break;
				
			case statTyp.AutoWert:
				int AutoWert=Steamworks.SteamUserStats.GetStatInt("AutoWert");		
				m_AutoWert= AutoWert;
				break;

			case statTyp.FollowerTSD:
				int FollowerTSD=Steamworks.SteamUserStats.GetStatInt("FollowerTSD");		
				// The int from Steam is cast to uint unchanged, so the field holds whatever bits
				// Steam returned.
				m_FollowerTSD= (uint)FollowerTSD;
				break;
				
			case statTyp.Toranzahl:
				int Toranzahl=Steamworks.SteamUserStats.GetStatInt("Toranzahl");		
				m_Toranzahl= Toranzahl;
				break;

			case statTyp.aktienWert:
				int aktienWert=Steamworks.SteamUserStats.GetStatInt("aktienWert");		
				m_aktienWert= aktienWert;
				break;
			
			case statTyp.Punkte:
				int Punkte=Steamworks.SteamUserStats.GetStatInt("Punkte");		
				m_Punkte= Punkte;
				break;
		}
	}
	
	
	
	// Only raises a stat, so a lower value never overwrites a leaderboard entry
	public void setStat(statTyp welcher, int wert) {

		// Same early exit as getStat. Nothing is changed, sent or stored, and StoreStats is not
		// called either.
		if (SteamStatCommunicator.kopierschutzlos) return;
				
		// A second gate read from Main.instance. When achievementsMoeglich is false the call does
		// nothing, not even the achievement checks.
		if (!Main.instance.steamStatCommunicator.achievementsMoeglich) return;

		// Each case follows the same pattern: raise the field only if wert exceeds it, cap to the
		// field's width, write the Steam stat and the leaderboard, then often run an achievement
		// check with the field's current value. Cases with no check only update the stat and the
		// leaderboard.
		switch (welcher)
		{
			case statTyp.TorKoenig:
				// The comparison is done in int before capping. For example, with m_TorKoenig at
				// 255, wert 300 passes the test but stores 255 again and resubmits 255.
				if (wert > m_TorKoenig)
				{
					
					// The local starts at 0 and is then set by one of the two branches, so the
					// byte cast only ever sees values from 0 to 255.
					byte Torkoenig=0;
					if (wert>255) Torkoenig=255;
					else Torkoenig= (byte)wert;										
					m_TorKoenig=Torkoenig;
					// The byte is widened back to int for the int SetStat overload. Steam keeps
					// this value only in memory until StoreStats runs at the end of setStat.
					Steamworks.SteamUserStats.SetStat("TorKoenig", (int)m_TorKoenig);
					// Sent under the same name as the stat, so each stat has its own leaderboard.
					// The score goes out only when the value has risen.
					steamLeaderboards.SubmitScore("TorKoenig", m_TorKoenig);
				}
				// Runs even when wert was not higher. A lower or equal wert still checks the
				// achievement against the stored value. For example, with m_TorKoenig at 4 and
				// wert 2, the check runs with 4.
				steamAchievements.checkSpielerStatAchievement(statTyp.TorKoenig, m_TorKoenig);
				break;

			case statTyp.SpielerdesJahres:
				if (wert > m_SpielerdesJahres)
				{
					byte SpielerdesJahres=0;
					if (wert>255) SpielerdesJahres=255;
					else SpielerdesJahres= (byte)wert;
					m_SpielerdesJahres=SpielerdesJahres;
					Steamworks.SteamUserStats.SetStat("SpielerdesJahres", (int)m_SpielerdesJahres);
					// The same capping and submission as TorKoenig, applied to the
					// SpielerdesJahres counter.
					steamLeaderboards.SubmitScore("SpielerdesJahres", m_SpielerdesJahres);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.SpielerdesJahres, m_SpielerdesJahres);
				break;

            case statTyp.Allstar:
				if (wert > m_Allstar)
				{
					byte Allstar =0;
					if (wert>255) Allstar  =255;
					else Allstar =(byte)wert;
					m_Allstar =Allstar ;
					Steamworks.SteamUserStats.SetStat("Allstar", (int)m_Allstar );
					steamLeaderboards.SubmitScore("Allstar", m_Allstar);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.Allstar, m_Allstar);
				break;

			case statTyp.EUFussballdesJahres:
				if (wert > m_EUFussballdesJahres)
				{
					byte EUFussballdesJahres=0;
					if (wert>255) EUFussballdesJahres=255;
					else EUFussballdesJahres= (byte)wert;
					m_EUFussballdesJahres=EUFussballdesJahres;
					Steamworks.SteamUserStats.SetStat("EUFussballdesJahres", (int)m_EUFussballdesJahres);
					steamLeaderboards.SubmitScore("EUFussballdesJahres", m_EUFussballdesJahres);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.EUFussballdesJahres, m_EUFussballdesJahres);
				break;
				
			case statTyp.Weltfussballer:
				if (wert > m_Weltfussballer)
				{
					byte Weltfussballer =0;
					if (wert>255) Weltfussballer =255;
					else Weltfussballer =(byte)wert;
					m_Weltfussballer =Weltfussballer ;
					Steamworks.SteamUserStats.SetStat("Weltfussballer", (int)m_Weltfussballer );
					steamLeaderboards.SubmitScore("Weltfussballer", m_Weltfussballer);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.Weltfussballer, m_Weltfussballer);
				break;

            case statTyp.Ballondor:
				if (wert > m_Ballondor)
				{
					byte Ballondor =0;
					if (wert>255) Ballondor =255;
					else Ballondor =(byte)wert;
					m_Ballondor =Ballondor ;
					Steamworks.SteamUserStats.SetStat("Ballondor", (int)m_Ballondor );
					steamLeaderboards.SubmitScore("Ballondor", m_Ballondor);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.Ballondor, m_Ballondor);
				break;

            case statTyp.WeltAllstar:
				if (wert > m_WeltAllstar)
				{
					byte WeltAllstar =0;
					if (wert>255) WeltAllstar  =255;
					else WeltAllstar =(byte)wert;
					m_WeltAllstar =WeltAllstar ;
					Steamworks.SteamUserStats.SetStat("WeltAllstar", (int)m_WeltAllstar );
					steamLeaderboards.SubmitScore("WeltAllstar", m_WeltAllstar);
				}
				// This case updates the stat and the leaderboard but runs no achievement check.
				break;

            case statTyp.Wohltaetig1:
				if (wert > m_Wohltaetig1)
				{
					byte Wohltaetig1 =0;
					if (wert>255) Wohltaetig1  =255;
					else Wohltaetig1 =(byte)wert;
					m_Wohltaetig1 =Wohltaetig1 ;
					Steamworks.SteamUserStats.SetStat("Wohltaetig1", (int)m_Wohltaetig1 );
					steamLeaderboards.SubmitScore("Wohltaetig1", m_Wohltaetig1);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.Wohltaetig1, m_Wohltaetig1);
				break;

            case statTyp.Wohltaetig2:
				if (wert > m_Wohltaetig2)
				{
					byte Wohltaetig2 =0;
					if (wert>255) Wohltaetig2 =255;
					else Wohltaetig2 =(byte)wert;
					m_Wohltaetig2 =Wohltaetig2 ;
					Steamworks.SteamUserStats.SetStat("Wohltaetig2", (int)m_Wohltaetig2 );
					steamLeaderboards.SubmitScore("Wohltaetig2", m_Wohltaetig2);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.Wohltaetig2, m_Wohltaetig2);
				break;

            case statTyp.GoldenerSchuh:
				if (wert > m_GoldenerSchuh)
				{
					byte GoldenerSchuh =0;
					if (wert>255) GoldenerSchuh  =255;
					else GoldenerSchuh =(byte)wert;
					m_GoldenerSchuh =GoldenerSchuh ;
					Steamworks.SteamUserStats.SetStat("GoldenerSchuh", (int)m_GoldenerSchuh );
					steamLeaderboards.SubmitScore("GoldenerSchuh", m_GoldenerSchuh);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.GoldenerSchuh, m_GoldenerSchuh);
				break;

			case statTyp.Saisontore:
				if (wert > m_Saisontore)
				{
					ushort Saisontore=0;
					// The ushort variant of the cap: wert 70000 stores 65535, while wert 120
					// stores 120.
					if (wert>65535) Saisontore=65535;
					else Saisontore=(ushort)wert;					
					m_Saisontore=Saisontore;
					Steamworks.SteamUserStats.SetStat("Saisontore", (int)m_Saisontore);
					steamLeaderboards.SubmitScore("Saisontore", m_Saisontore);
				}
				// Checked with the field's value, so a season total that did not rise is
				// re-checked with the old value.
				steamAchievements.checkSpielerStatAchievement(statTyp.Saisontore, m_Saisontore);
				break;
				
			case statTyp.Euromeister:
				if (wert > m_Euromeister)
				{
					byte Euromeister=0;
					if (wert>255) Euromeister=255;
					else Euromeister=(byte)wert;					
					m_Euromeister=Euromeister;
					Steamworks.SteamUserStats.SetStat("Euromeister", (int)m_Euromeister);
					steamLeaderboards.SubmitScore("Euromeister", m_Euromeister);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.Euromeister, m_Euromeister);
				break;

			case statTyp.Weltmeister:
				if (wert > m_Weltmeister)
				{
					byte Weltmeister=0;
					if (wert>255) Weltmeister=255;
					else Weltmeister=(byte)wert;					
					m_Weltmeister=Weltmeister;
					Steamworks.SteamUserStats.SetStat("Weltmeister", (int)m_Weltmeister);
					steamLeaderboards.SubmitScore("Weltmeister", m_Weltmeister);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.Weltmeister, m_Weltmeister);
				break;

			case statTyp.Meisterschaften:
				if (wert > m_Meisterschaften)
				{
					byte Meisterschaften=0;
					if (wert>255) Meisterschaften=255;
					else Meisterschaften=(byte)wert;					
					m_Meisterschaften=Meisterschaften;
					Steamworks.SteamUserStats.SetStat("Meisterschaften", (int)m_Meisterschaften);
					steamLeaderboards.SubmitScore("Meisterschaften", m_Meisterschaften);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.Meisterschaften, m_Meisterschaften);
				break;

			case statTyp.Pokale:
				if (wert > m_Pokale)
				{
					byte Pokale=0;
					if (wert>255) Pokale=255;
					else Pokale=(byte)wert;					
					m_Pokale=Pokale;
					Steamworks.SteamUserStats.SetStat("Pokale", (int)m_Pokale);
					steamLeaderboards.SubmitScore("Pokale", m_Pokale);
				}
				// Pokale, ChampLeague and Europapokal raise the stat and the leaderboard but run
				// no achievement check.
				break;

		 	case statTyp.ChampLeague:
				if (wert > m_ChampLeague)
				{
					byte ChampLeague=0;
					if (wert>255) ChampLeague=255;
					else ChampLeague=(byte)wert;					
					m_ChampLeague=ChampLeague;
					Steamworks.SteamUserStats.SetStat("ChampLeague", (int)m_ChampLeague);
					steamLeaderboards.SubmitScore("ChampLeague", m_ChampLeague);
				}
				break;

		  	case statTyp.Europapokal:
				if (wert > m_Europapokal)
				{
					byte Europapokal=0;
					if (wert>255) Europapokal=255;
					else Europapokal=(byte)wert;					
					m_Europapokal=Europapokal;
					Steamworks.SteamUserStats.SetStat("Europapokal", (int)m_Europapokal);
					steamLeaderboards.SubmitScore("Europapokal", m_Europapokal);
				}
				break;

			case statTyp.gelbeKarteGes:
				if (wert > m_gelbeKarteGes)
				{
					ushort gelbeKarteGes=0;
					if (wert>65535) gelbeKarteGes=65535;
					else gelbeKarteGes=(ushort)wert;					
					m_gelbeKarteGes=gelbeKarteGes;
					Steamworks.SteamUserStats.SetStat("gelbeKarteGes", (int)m_gelbeKarteGes);
					// Yellow-card totals are submitted to their own leaderboard, and no
					// achievement check runs for them here.
					steamLeaderboards.SubmitScore("gelbeKarteGes", m_gelbeKarteGes);
				}
				break;

			case statTyp.gelbrotKarteGes:
				if (wert > m_gelbrotKarteGes)
				{
					ushort gelbrotKarteGes=0;
					if (wert>65535) gelbrotKarteGes=65535;
					else gelbrotKarteGes=(ushort)wert;					
					m_gelbrotKarteGes=gelbrotKarteGes;
					Steamworks.SteamUserStats.SetStat("gelbrotKarteGes", (int)m_gelbrotKarteGes);
					steamLeaderboards.SubmitScore("gelbrotKarteGes", m_gelbrotKarteGes);
				}
				// The check runs under statTyp.rotKarteGes with the sum of yellow-red and red
				// cards. For example, yellow-red 2 and red 3 check 5. The two ushort values are
				// added as ints, so the sum cannot wrap even at 65535 each.
				steamAchievements.checkSpielerStatAchievement(statTyp.rotKarteGes, (m_gelbrotKarteGes+m_rotKarteGes));
				break;

			case statTyp.rotKarteGes:
				if (wert > m_rotKarteGes)
				{
					ushort rotKarteGes=0;
					if (wert>65535) rotKarteGes=65535;
					else rotKarteGes=(ushort)wert;					
					m_rotKarteGes=rotKarteGes;
					Steamworks.SteamUserStats.SetStat("rotKarteGes", (int)m_rotKarteGes);
					steamLeaderboards.SubmitScore("rotKarteGes", m_rotKarteGes);
				}
				// Uses the same combined sum as the yellow-red case, so raising either counter
				// re-checks the one card achievement.
				steamAchievements.checkSpielerStatAchievement(statTyp.rotKarteGes, (m_gelbrotKarteGes+m_rotKarteGes));
				break;

			case statTyp.EuropapokalToreGes:
				if (wert > m_EuropapokalToreGes)
				{
					ushort EuropapokalToreGes=0;
					if (wert>65535) EuropapokalToreGes=65535;
					else EuropapokalToreGes=(ushort)wert;					
					m_EuropapokalToreGes=EuropapokalToreGes;
					Steamworks.SteamUserStats.SetStat("EuropapokalToreGes", (int)m_EuropapokalToreGes);
					steamLeaderboards.SubmitScore("EuropapokalToreGes", m_EuropapokalToreGes);
				}
				break;

			case statTyp.LigaPokaltoreGes:
				if (wert > m_LigaPokaltoreGes)
				{
					ushort LigaPokaltoreGes=0;
					if (wert>65535) LigaPokaltoreGes=65535;
					else LigaPokaltoreGes=(ushort)wert;					
					m_LigaPokaltoreGes=LigaPokaltoreGes;
					Steamworks.SteamUserStats.SetStat("LigaPokaltoreGes", (int)m_LigaPokaltoreGes);
					steamLeaderboards.SubmitScore("LigaPokaltoreGes", m_LigaPokaltoreGes);
				}
				break;	

			case statTyp.PokaltoreGes:
				if (wert > m_PokaltoreGes)
				{
					ushort PokaltoreGes=0;
					if (wert>65535) PokaltoreGes=65535;
					else PokaltoreGes=(ushort)wert;					
					m_PokaltoreGes=PokaltoreGes;
					Steamworks.SteamUserStats.SetStat("PokaltoreGes", (int)m_PokaltoreGes);
					steamLeaderboards.SubmitScore("PokaltoreGes", m_PokaltoreGes);
				}
				break;

			case statTyp.LaenderspielToreGes:
				if (wert > m_LaenderspielToreGes)
				{
					ushort LaenderspielToreGes=0;
					if (wert>65535) LaenderspielToreGes=65535;
					else LaenderspielToreGes=(ushort)wert;					
					m_LaenderspielToreGes=LaenderspielToreGes;
					Steamworks.SteamUserStats.SetStat("LaenderspielToreGes", (int)m_LaenderspielToreGes);
					steamLeaderboards.SubmitScore("LaenderspielToreGes", m_LaenderspielToreGes);
				}
				// Of the goal subtotals, only the international goals case runs an achievement
				// check.
				steamAchievements.checkSpielerStatAchievement(statTyp.LaenderspielToreGes, m_LaenderspielToreGes);
				break;

			case statTyp.SpielerdesSpieles:
				if (wert > m_SpielerdesSpieles)
				{
					byte SpielerdesSpieles=0;
					if (wert>255) SpielerdesSpieles=255;
					else SpielerdesSpieles=(byte)wert;					
					m_SpielerdesSpieles=SpielerdesSpieles;
					Steamworks.SteamUserStats.SetStat("SpielerdesSpieles", (int)m_SpielerdesSpieles);
					steamLeaderboards.SubmitScore("SpielerdesSpieles", m_SpielerdesSpieles);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.SpielerdesSpieles, m_SpielerdesSpieles);
				break;

			//---------- statTypes der Karriere ----------
			case statTyp.LigaToreGesamt:
				if (wert > m_LigaToreGesamt)
				{
					ushort LtGesamt=0;
					if (wert>65535) LtGesamt=65535;
					else LtGesamt=(ushort)wert;					
					m_LigaToreGesamt=LtGesamt;
					Steamworks.SteamUserStats.SetStat("LigaToreGesamt", (int)m_LigaToreGesamt);
					steamLeaderboards.SubmitScore("LigaToreGesamt", m_LigaToreGesamt);
				}
				// Raised and checked the same way as the earlier counters, with the 65535 cap.
				steamAchievements.checkSpielerStatAchievement(statTyp.LigaToreGesamt, m_LigaToreGesamt);

				break;

			case statTyp.LigaAssistsGesamt:
				if (wert > m_LigaAssistsGesamt)
				{
					ushort LAGesamt=0;
					if (wert>65535) LAGesamt=65535;
					else LAGesamt=(ushort)wert;					
					m_LigaAssistsGesamt=LAGesamt;
					Steamworks.SteamUserStats.SetStat("LigaAssistsGesamt", (int)m_LigaAssistsGesamt);
					steamLeaderboards.SubmitScore("LigaAssistsGesamt", m_LigaAssistsGesamt);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.LigaAssistsGesamt, m_LigaAssistsGesamt);
				break;

			case statTyp.ChancenGesamt:
				if (wert > m_ChancenGesamt)
				{
					ushort ChGesamt=0;
					if (wert>65535) ChGesamt=65535;
					else ChGesamt=(ushort)wert;					
					m_ChancenGesamt=ChGesamt;
					Steamworks.SteamUserStats.SetStat("ChancenGesamt", (int)m_ChancenGesamt);
					steamLeaderboards.SubmitScore("ChancenGesamt", m_ChancenGesamt);
				}
				// Chances raise the stat and the leaderboard without an achievement check.
				break;

			case statTyp.ElferToreGesamt:
				if (wert > m_ElferToreGesamt)
				{
					ushort EToreGesamt=0;
					if (wert>65535) EToreGesamt=65535;
					else EToreGesamt=(ushort)wert;					
					m_ElferToreGesamt=EToreGesamt;
					Steamworks.SteamUserStats.SetStat("ElferToreGesamt", (int)m_ElferToreGesamt);
					steamLeaderboards.SubmitScore("ElferToreGesamt", m_ElferToreGesamt);
				}
				// Penalty goals are checked for achievements, but penalty attempts in the next
				// case are not.
				steamAchievements.checkSpielerStatAchievement(statTyp.ElferToreGesamt, m_ElferToreGesamt);
				break;

			case statTyp.ElferGesamt:
				if (wert > m_ElferGesamt)
				{
					ushort EGesamt=0;
					if (wert>65535) EGesamt=65535;
					else EGesamt=(ushort)wert;					
					m_ElferGesamt=EGesamt;
					Steamworks.SteamUserStats.SetStat("ElferGesamt", (int)m_ElferGesamt);
					steamLeaderboards.SubmitScore("ElferGesamt", m_ElferGesamt);
				}
				break;

			case statTyp.LaenderspieleGes:
				if (wert > m_LaenderspieleGes)
				{
					ushort LSGesamt=0;
					if (wert>65535) LSGesamt=65535;
					else LSGesamt=(ushort)wert;					
					m_LaenderspieleGes=LSGesamt;
					Steamworks.SteamUserStats.SetStat("LaenderspieleGes", (int)m_LaenderspieleGes);
					steamLeaderboards.SubmitScore("LaenderspieleGes", m_LaenderspieleGes);
				}
				// International appearances are capped at 65535 like the other appearance totals
				// and then checked.
				steamAchievements.checkSpielerStatAchievement(statTyp.LaenderspieleGes, m_LaenderspieleGes);
				break;

			case statTyp.EinsaetzeGesamt:
				if (wert > m_EinsaetzeGesamt)
				{
					ushort EGGesamt=0;
					if (wert>65535) EGGesamt=65535;
					else EGGesamt=(ushort)wert;					
					m_EinsaetzeGesamt=EGGesamt;
					Steamworks.SteamUserStats.SetStat("EinsaetzeGesamt", (int)m_EinsaetzeGesamt);
					steamLeaderboards.SubmitScore("EinsaetzeGesamt", m_EinsaetzeGesamt);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.EinsaetzeGesamt, m_EinsaetzeGesamt);
				break;

			case statTyp.EinsaetzePokalGes:
				if (wert > m_EinsaetzePokalGes)
				{
					ushort EPGesamt=0;
					if (wert>65535) EPGesamt=65535;
					else EPGesamt=(ushort)wert;					
					m_EinsaetzePokalGes=EPGesamt;
					Steamworks.SteamUserStats.SetStat("EinsaetzePokalGes", (int)m_EinsaetzePokalGes);
					steamLeaderboards.SubmitScore("EinsaetzePokalGes", m_EinsaetzePokalGes);
				}
				break;

			case statTyp.EinsaetzeEUGes:
				if (wert > m_EinsaetzeEUGes)
				{
					ushort EUGesamt=0;
					if (wert>65535) EUGesamt=65535;
					else EUGesamt=(ushort)wert;					
					m_EinsaetzeEUGes=EUGesamt;
					Steamworks.SteamUserStats.SetStat("EinsaetzeEUGes", (int)m_EinsaetzeEUGes);
					steamLeaderboards.SubmitScore("EinsaetzeEUGes", m_EinsaetzeEUGes);
				}
				break;

			case statTyp.SaisonAssistsGes:
				if (wert > m_SaisonAssistsGes)
				{
					ushort SGesamt=0;
					if (wert>65535) SGesamt=65535;
					else SGesamt=(ushort)wert;					
					m_SaisonAssistsGes=SGesamt;
					Steamworks.SteamUserStats.SetStat("SaisonAssistsGes", (int)m_SaisonAssistsGes);
					steamLeaderboards.SubmitScore("SaisonAssistsGes", m_SaisonAssistsGes);
				}
				// Season assists are checked, while the cup, international and combined assist
				// totals that follow are only stored and submitted.
				steamAchievements.checkSpielerStatAchievement(statTyp.SaisonAssistsGes, m_SaisonAssistsGes);
				break;

			case statTyp.PokalAssistsGes:
				if (wert > m_PokalAssistsGes)
				{
					ushort PGesamt=0;
					if (wert>65535) PGesamt=65535;
					else PGesamt=(ushort)wert;					
					m_PokalAssistsGes=PGesamt;
					Steamworks.SteamUserStats.SetStat("PokalAssistsGes", (int)m_PokalAssistsGes);
					steamLeaderboards.SubmitScore("PokalAssistsGes", m_PokalAssistsGes);
				}
				break;

			case statTyp.LaenderspielAssistsGes:
				if (wert > m_LaenderspielAssistsGes)
				{
					ushort LAGesa=0;
					if (wert>65535) LAGesa=65535;
					else LAGesa=(ushort)wert;					
					m_LaenderspielAssistsGes=LAGesa;
					Steamworks.SteamUserStats.SetStat("LaenderspielAssistsGes", (int)m_LaenderspielAssistsGes);
					steamLeaderboards.SubmitScore("LaenderspielAssistsGes", m_LaenderspielAssistsGes);
				}
				break;

			case statTyp.LigaPokalAssistsGesamtGes:
				if (wert > m_LigaPokalAssistsGesamtGes)
				{
					ushort LPAGesa=0;
					if (wert>65535) LPAGesa=65535;
					else LPAGesa=(ushort)wert;					
					m_LigaPokalAssistsGesamtGes=LPAGesa;
					Steamworks.SteamUserStats.SetStat("LigaPokalAssistsGesamtGes", (int)m_LigaPokalAssistsGesamtGes);
					steamLeaderboards.SubmitScore("LigaPokalAssistsGesamtGes", m_LigaPokalAssistsGesamtGes);
				}
				break;

			//---------- weitere Stats ----------
			case statTyp.LP_AnzahlKinder:
				// Compares against the un-prefixed byte field. Values above 255 are capped, so the
				// leaderboard never shows more than 255.
				if (wert > LP_AnzahlKinder)
				{
					byte Kinder=0;
					if (wert>255) Kinder=255;
					else Kinder=(byte)wert;					
					LP_AnzahlKinder=Kinder;
					Steamworks.SteamUserStats.SetStat("LP_AnzahlKinder", (int)LP_AnzahlKinder);
					steamLeaderboards.SubmitScore("LP_AnzahlKinder", LP_AnzahlKinder);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.LP_AnzahlKinder, LP_AnzahlKinder);
				break;

			case statTyp.aktImmobilien:
				// The int cases assign wert directly with no cap, since the field already has the
				// parameter's type.
				if (wert > m_aktImmobilien)
				{
					m_aktImmobilien=wert;
					Steamworks.SteamUserStats.SetStat("aktImmobilien", m_aktImmobilien);
					steamLeaderboards.SubmitScore("aktImmobilien", m_aktImmobilien);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.aktImmobilien, m_aktImmobilien);
				break;

			case statTyp.gesamtKrankheitstage:
				if (wert > m_gesamtKrankheitstage)
				{
					m_gesamtKrankheitstage=wert;
					Steamworks.SteamUserStats.SetStat("gesamtKrankheitstage", m_gesamtKrankheitstage);
					steamLeaderboards.SubmitScore("gesamtKrankheitstage", m_gesamtKrankheitstage);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.gesamtKrankheitstage, m_gesamtKrankheitstage);
				break;

			case statTyp.JahreVerein:
				if (wert > d_JahreVerein)
				{
					// Same raise-only rule for the d_ field, which is then submitted and checked.
					d_JahreVerein=wert;
					Steamworks.SteamUserStats.SetStat("JahreVerein", d_JahreVerein);
					steamLeaderboards.SubmitScore("JahreVerein", d_JahreVerein);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.JahreVerein, d_JahreVerein);
				break;
				
			case statTyp.Stationen:
				if (wert > d_Stationen)
				{
					d_Stationen=wert;
					Steamworks.SteamUserStats.SetStat("Stationen", d_Stationen);
					steamLeaderboards.SubmitScore("Stationen", d_Stationen);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.Stationen, d_Stationen);
				break;

			case statTyp.Konto:
				if (wert > m_Konto)
				{
					// Only a higher value replaces the stored one, so the stat and the leaderboard
					// keep the highest value passed here, not the latest.
					m_Konto=wert;
					Steamworks.SteamUserStats.SetStat("Konto", m_Konto);
					steamLeaderboards.SubmitScore("Konto", m_Konto);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.Konto, m_Konto);
				break;
				
			case statTyp.AutoWert:
				if (wert > m_AutoWert)
				{
					m_AutoWert=wert;
					Steamworks.SteamUserStats.SetStat("AutoWert", m_AutoWert);
					steamLeaderboards.SubmitScore("AutoWert", m_AutoWert);
				}
				// The AutoWert case stores and submits but runs no achievement check.
				break;

			case statTyp.FollowerTSD:
				// Comparing an int with a uint widens both to long. So a negative wert is never
				// greater, and no change is made for it.
				if (wert > m_FollowerTSD)
				{
					// The value has already passed the comparison above, so it is non-negative and
					// the cast to uint keeps it unchanged.
					m_FollowerTSD=(uint)wert;
					// Written through the float SetStat overload, unlike every other stat, which
					// goes through the int overload.
					Steamworks.SteamUserStats.SetStat("FollowerTSD", (float)m_FollowerTSD);
					// Cast back to int, because the leaderboard submit in the other cases takes an
					// int score.
					steamLeaderboards.SubmitScore("FollowerTSD", (int)m_FollowerTSD);
				}
				break;
				
			case statTyp.Toranzahl:
				if (wert > m_Toranzahl)
				{
					m_Toranzahl=wert;
					Steamworks.SteamUserStats.SetStat("Toranzahl", m_Toranzahl);
					steamLeaderboards.SubmitScore("Toranzahl", m_Toranzahl);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.Toranzahl, m_Toranzahl);
				break;

			case statTyp.aktienWert:
				if (wert > m_aktienWert)
				{
					m_aktienWert=wert;
					Steamworks.SteamUserStats.SetStat("aktienWert", m_aktienWert);
					steamLeaderboards.SubmitScore("aktienWert", m_aktienWert);
				}
				steamAchievements.checkSpielerStatAchievement(statTyp.aktienWert, m_aktienWert);
				break;
			
			case statTyp.Punkte:
				if (wert > m_Punkte)
				{
					m_Punkte=wert;
					Steamworks.SteamUserStats.SetStat("Punkte", m_Punkte);
					steamLeaderboards.SubmitScore("Punkte", m_Punkte);
				}
				// Punkte follows the same raise, submit and check pattern as the other int stats.
				steamAchievements.checkSpielerStatAchievement(statTyp.Punkte, m_Punkte);
				break;
		}
		
		// Runs once per call after any case, including calls where nothing was raised, so every
		// SetStat made above is stored in one batch.
		Steamworks.SteamUserStats.StoreStats();
	
	}

	//-------------- public funcs
	public async System.Threading.Tasks.Task GetScoresAsync(string leaderboardName, int alleOderFreunde, System.Action tabellenFuellFunktion)
    {        
        // Forwards the request to the leaderboard helper and completes when that helper's task
        // completes. The callback is passed through, so when it runs is up to that helper.
        await steamLeaderboards.GetScoresAsync(leaderboardName, alleOderFreunde, tabellenFuellFunktion);                
    }

    
    /// <summary>
    /// Returns the leaderboard helper's list directly. It is keyed by int, and each entry holds a
    /// string and an int.
    /// </summary>
    public Dictionary<int, (string, int)> getHighscoreliste()
    {        
        return steamLeaderboards.getHighscoreliste();
    }    
    
    /// <summary>
    /// Passed straight through. Its value depends on what the helper has loaded, for example
    /// through GetScoresAsync.
    /// </summary>
    public int getEigenerPlatz()
    {
        return steamLeaderboards.getEigenerPlatz();
    }    

    /// <summary>
    /// Like the two methods above, it forwards to the leaderboard helper and needs initSteamStats
    /// to have run first.
    /// </summary>
    public int getEigenePunkte()
    {
        return steamLeaderboards.getEigenePunkte();
    }    
}
