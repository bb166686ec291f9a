/// <summary>
/// Keeps one flag per Steam achievement so each is triggered at most once while the game runs, and
/// decides when game values earn one. initSteamAchievements seeds the flags from the achievements
/// Steam already reports as achieved, so it should run before the other methods, or they may call
/// Trigger again for achievements the user already has. checkSpielerStatAchievement compares a stat
/// value against fixed thresholds, while the other three methods react to a state or building
/// number. The relationship and unlock methods return early when
/// SteamStatCommunicator.kopierschutzlos is set or achievementsMoeglich is false;
/// initSteamAchievements checks only kopierschutzlos, and checkSpielerStatAchievement checks
/// neither.
/// </summary>
public class SteamAchievements
{
	/// <summary>
	/// Each flag is true once its achievement is known to be unlocked, either seeded from Steam or
	/// set after a Trigger call; nothing in this class sets one back to false.
	/// </summary>
	bool allstar;
	bool torkoenig;
	bool goldschuh;
	bool goldschuhPaar;
	bool spielerDesJahres;
	bool weltmeister;
	bool ligameister;
	bool wiederholungstaeter;
	bool schirischreck;
	bool goldenerBall;
	bool weltfussballer;
	bool dauereinsatz;
	bool silberhochzeit;
	bool rastlos;
	bool rekordnationalspieler;
	bool patient;
	bool kontiMeister;
	bool elfmeter;
	bool hundertligatore;
	bool zweihundertligatore;
	bool dreihundertligatore;
	bool vierhundertligatore;
	bool fuenfhundertligatore;
	bool assImAermel;
	bool spielerDesSpiels;
	bool verliebt;
	bool verlobt;
	bool verheiratet;
	bool kindersegen;
	bool millionaer;
	bool milliadaer;
	bool billionaer;
	bool freizeitpark;
	bool insel;
	bool unterwasser;
	bool schlossherr;
	bool endzeit;

	//Start
	public void initSteamAchievements()
	{
		// With kopierschutzlos set, nothing is seeded from Steam, so every flag stays false.
		if(SteamStatCommunicator.kopierschutzlos)
		{
			return;
		}
		// Walks the achievements the Steamworks client reports for the current user; only entries
		// whose State is true set a flag.
		foreach (var ach in Steamworks.SteamUserStats.Achievements)
		{
			if (ach.State)
			{
				// The Steam identifiers do not always match the field names: "AllstarA",
				// "WeltmeisterA" and "WeltfussballerA" carry a suffix, "Hereinspaziert" sets
				// freizeitpark and "Endzeitstimmung" sets endzeit. These strings must stay
				// identical to the ones passed to Trigger further down.
				switch (ach.Identifier)
				{
				case "Millionaer":
					millionaer = true;
					break;
				case "Milliadaer":
					milliadaer = true;
					break;
				case "Billionaer":
					billionaer = true;
					break;
				case "AllstarA":
					allstar = true;
					break;
				case "Torkoenig":
					torkoenig = true;
					break;
				case "Goldschuh":
					goldschuh = true;
					break;
				case "GoldschuhPaar":
					goldschuhPaar = true;
					break;
				case "SpielerDesJahres":
					spielerDesJahres = true;
					break;
				case "WeltmeisterA":
					weltmeister = true;
					break;
				case "Ligameister":
					ligameister = true;
					break;
				case "Wiederholungstaeter":
					wiederholungstaeter = true;
					break;
				case "Schirischreck":
					schirischreck = true;
					break;
				case "GoldenerBall":
					goldenerBall = true;
					break;
				case "WeltfussballerA":
					weltfussballer = true;
					break;
				case "Dauereinsatz":
					dauereinsatz = true;
					break;
				case "Silberhochzeit":
					silberhochzeit = true;
					break;
				case "Rastlos":
					rastlos = true;
					break;
				case "Rekordnationalspieler":
					rekordnationalspieler = true;
					break;
				case "Patient":
					patient = true;
					break;
				case "Verliebt":
					verliebt = true;
					break;
				case "Verlobt":
					verlobt = true;
					break;
				case "Verheiratet":
					verheiratet = true;
					break;
				case "Kindersegen":
					kindersegen = true;
					break;
				case "KontiMeister":
					kontiMeister = true;
					break;
				case "Elfmeter":
					elfmeter = true;
					break;
				case "Hundertligatore":
					hundertligatore = true;
					break;
				case "Zweihundertligatore":
					zweihundertligatore = true;
					break;
				case "Dreihundertligatore":
					dreihundertligatore = true;
					break;
				case "Vierhundertligatore":
					vierhundertligatore = true;
					break;
				case "Fuenfhundertligatore":
					fuenfhundertligatore = true;
					break;
				case "SpielerDesSpiels":
					spielerDesSpiels = true;
					break;
				case "Schlossherr":
					schlossherr = true;
					break;
				case "Insel":
					insel = true;
					break;
				case "Hereinspaziert":
					freizeitpark = true;
					break;
				case "Unterwasser":
					unterwasser = true;
					break;
				case "Endzeitstimmung":
					endzeit = true;
					break;
				case "AssImAermel":
					assImAermel = true;
					break;
				// Identifiers with no matching case are ignored, so an achievement added on Steam
				// also needs a case here before it can be seeded.
				default:
					break;
				}
			}
		}
	}

	/// <summary>
	/// Maps a stat type and its current value to threshold achievements. The value is compared as
	/// given with &gt;=, so callers pass the running total rather than an increment. Each flag is
	/// set right after Trigger whatever Trigger returns, so through this method every achievement
	/// is attempted at most once per session.
	/// </summary>
	public void checkSpielerStatAchievement(SteamStats.statTyp welcher, int wert)
	{
		switch (welcher)
		{
			// Stat types with an empty case, like this one and the ones further down, unlock
			// nothing here.
			case SteamStats.statTyp.Saisontore: break;
			case SteamStats.statTyp.LigaToreGesamt:
				// The five thresholds are separate ifs, not else-ifs, so one call can unlock
				// several: a total jumping from 90 to 250 triggers Hundertligatore and
				// Zweihundertligatore together, while the 300, 400 and 500 tiers stay locked.
				if(wert >= 100 && !hundertligatore)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Hundertligatore");
					ach.Trigger();
					hundertligatore = true;
				}
				if (wert >= 200 && !zweihundertligatore)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Zweihundertligatore");
					ach.Trigger();
					zweihundertligatore = true;
				}
				if (wert >= 300 && !dreihundertligatore)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Dreihundertligatore");
					ach.Trigger();
					dreihundertligatore = true;
				}
				if (wert >= 400 && !vierhundertligatore)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Vierhundertligatore");
					ach.Trigger();
					vierhundertligatore = true;
				}
				if (wert >= 500 && !fuenfhundertligatore)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Fuenfhundertligatore");
					ach.Trigger();
					fuenfhundertligatore = true;
				}
				break;
			case SteamStats.statTyp.ElferToreGesamt:
				// Reaching 33 triggers Elfmeter once; later values keep passing the comparison,
				// but the flag prevents a second Trigger.
				if (wert >= 33 && !elfmeter)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Elfmeter");
					ach.Trigger();
					elfmeter = true;
				}
				break;
			case SteamStats.statTyp.SpielerdesSpieles:
				// Here and in the other cases checked against 1, the first value of 1 or more
				// unlocks the achievement; zero or a negative value does nothing.
				if (wert >= 1 && !spielerDesSpiels)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("SpielerDesSpiels");
					ach.Trigger();
					spielerDesSpiels = true;
				}
				break;
			case SteamStats.statTyp.rotKarteGes:
				// Two tiers on the same total: 5 triggers Wiederholungstaeter, 25 also
				// Schirischreck, and a first call with 30 triggers both at once.
				if (wert >= 5 && !wiederholungstaeter)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Wiederholungstaeter");
					ach.Trigger();
					wiederholungstaeter = true;
				}
				if (wert >= 25 && !schirischreck)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Schirischreck");
					ach.Trigger();
					schirischreck = true;
				}
				break;
			case SteamStats.statTyp.Meisterschaften:
				if (wert >= 1 && !ligameister)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Ligameister");
					ach.Trigger();
					ligameister = true;
				}
				break;
			case SteamStats.statTyp.Weltmeister:
				if (wert >= 1 && !weltmeister)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("WeltmeisterA");
					ach.Trigger();
					weltmeister = true;
				}
				break;
			case SteamStats.statTyp.Euromeister:
				if (wert >= 1 && !kontiMeister)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("KontiMeister");
					ach.Trigger();
					kontiMeister = true;
				}
				break;
			case SteamStats.statTyp.GoldenerSchuh:
				// A value of 2 or more in the first call triggers both Goldschuh and
				// GoldschuhPaar.
				if (wert >= 1 && !goldschuh)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Goldschuh");
					ach.Trigger();
					goldschuh = true;
				}
				if (wert >= 2 && !goldschuhPaar)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("GoldschuhPaar");
					ach.Trigger();
					goldschuhPaar = true;
				}
				break;
			case SteamStats.statTyp.Weltfussballer:
				if (wert >= 1 && !weltfussballer)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("WeltfussballerA");
					ach.Trigger();
					weltfussballer = true;
				}
				break;
			case SteamStats.statTyp.SpielerdesJahres:
				if (wert >= 1 && !spielerDesJahres)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("SpielerDesJahres");
					ach.Trigger();
					spielerDesJahres = true;
				}
				break;
			case SteamStats.statTyp.TorKoenig:
				if (wert >= 1 && !torkoenig)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Torkoenig");
					ach.Trigger();
					torkoenig = true;
				}
				break;
			case SteamStats.statTyp.Allstar:
				if (wert >= 1 && !allstar)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("AllstarA");
					ach.Trigger();
					allstar = true;
				}
				break;
			case SteamStats.statTyp.Ballondor:
				if (wert >= 1 && !goldenerBall)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("GoldenerBall");
					ach.Trigger();
					goldenerBall = true;
				}
				break;
			case SteamStats.statTyp.LaenderspieleGes:
				// The remaining fixed thresholds are 50 for LaenderspieleGes, 100 for
				// EinsaetzeGesamt, 3 for LP_AnzahlKinder, 365 for gesamtKrankheitstage and 25 for
				// both JahreVerein and Stationen.
				if (wert >= 50 && !rekordnationalspieler)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Rekordnationalspieler");
					ach.Trigger();
					rekordnationalspieler = true;
				}
				break;
			case SteamStats.statTyp.EinsaetzeGesamt:
				if (wert >= 100 && !dauereinsatz)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Dauereinsatz");
					ach.Trigger();
					dauereinsatz = true;
				}
				break;
			case SteamStats.statTyp.LP_AnzahlKinder:
				if (wert >= 3 && !kindersegen)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Kindersegen");
					ach.Trigger();
					kindersegen = true;
				}
				break;
			case SteamStats.statTyp.gesamtKrankheitstage:
				if (wert >= 365 && !patient)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Patient");
					ach.Trigger();
					patient = true;
				}
				break;
			case SteamStats.statTyp.JahreVerein:
				if (wert >= 25 && !silberhochzeit)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Silberhochzeit");
					ach.Trigger();
					silberhochzeit = true;
				}
				break;
			case SteamStats.statTyp.Stationen:
				if (wert >= 25 && !rastlos)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Rastlos");
					ach.Trigger();
					rastlos = true;
				}
					break;
			case SteamStats.statTyp.Wohltaetig1: break;
			case SteamStats.statTyp.Wohltaetig2: break;
			case SteamStats.statTyp.WeltAllstar: break;
			case SteamStats.statTyp.EUFussballdesJahres: break;
			case SteamStats.statTyp.SaisonAssistsGes: break;
			case SteamStats.statTyp.EinsaetzeEUGes: break;
			case SteamStats.statTyp.EinsaetzePokalGes: break;
			case SteamStats.statTyp.LigaAssistsGesamt: break;
			case SteamStats.statTyp.ChancenGesamt: break;
			case SteamStats.statTyp.ElferGesamt: break;
			case SteamStats.statTyp.LaenderspielToreGes: break;
			case SteamStats.statTyp.PokaltoreGes: break;
			case SteamStats.statTyp.LigaPokaltoreGes: break;
			case SteamStats.statTyp.EuropapokalToreGes: break;
			case SteamStats.statTyp.gelbrotKarteGes: break;
			case SteamStats.statTyp.gelbeKarteGes: break;
			case SteamStats.statTyp.Konto:
				// Three tiers, each a thousand times the last: 10, 10000 and 10000000. A value of
				// 15000 triggers Millionaer and Milliadaer but not Billionaer; a negative value
				// triggers none.
				if(wert >= 10 && !millionaer)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Millionaer");
					ach.Trigger();
					millionaer = true;
				}
				if (wert >= 10000 && !milliadaer)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Milliadaer");
					ach.Trigger();
					milliadaer = true;
				}
				if (wert >= 10000000 && !billionaer)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Billionaer");
					ach.Trigger();
					billionaer = true;
				}
				break;
			case SteamStats.statTyp.Europapokal: break;
			case SteamStats.statTyp.ChampLeague: break;
			case SteamStats.statTyp.Pokale: break;
			case SteamStats.statTyp.aktImmobilien: break;
			case SteamStats.statTyp.AutoWert: break;
			case SteamStats.statTyp.FollowerTSD: break;
			case SteamStats.statTyp.Toranzahl: break;
			case SteamStats.statTyp.aktienWert: break;
			case SteamStats.statTyp.Punkte: break;
		}
	}
	/// <summary>
	/// Unlocks the relationship achievements cumulatively from a state number: 1 unlocks Verliebt,
	/// 2 also Verlobt, and 3 also Verheiratet, so a save that jumps straight to 3 still gets the
	/// two earlier ones. Any other value, including 0, unlocks nothing.
	/// </summary>
	public void chekBeziehungsAchievement(int LP_verheiratet)
	{
		if(SteamStatCommunicator.kopierschutzlos)
		{
			return;
		}
		// achievementsMoeglich is false in the demo and whenever the Steam ID differs from
		// Game.m_UserIDSpielstand; the call is then only logged.
		if (!Main.instance.steamStatCommunicator.achievementsMoeglich)
		{
			UnityEngine.Debug.Log("<color=red>Keine Achievements moeglich</color>");
			return;
		}
		switch (LP_verheiratet)
		{
			case 1:
				if (!verliebt)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Verliebt");
					ach.Trigger();
					verliebt = true;
				}
				break;
			case 2:
				if (!verlobt)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Verlobt");
					ach.Trigger();
					verlobt = true;
				}
				// Each stage is checked independently, so the order only decides the order of the
				// Trigger calls; stages already flagged are skipped.
				if (!verliebt)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Verliebt");
					ach.Trigger();
					verliebt = true;
				}
				break;
			case 3:
				if (!verheiratet)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Verheiratet");
					ach.Trigger();
					verheiratet = true;
				}
				if (!verlobt)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Verlobt");
					ach.Trigger();
					verlobt = true;
				}
				if (!verliebt)
				{
					Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Verliebt");
					ach.Trigger();
					verliebt = true;
				}
				break;
		}
	}

	/// <summary>
	/// Unlike the stat checks, the flag is set only when Trigger returns true, and an exception is
	/// logged instead of propagating. A failed attempt therefore leaves the flag false, and the
	/// next call tries again.
	/// </summary>
	public void UnlockAssImAermelAchievement()
	{
		if (SteamStatCommunicator.kopierschutzlos)
		{
			return;
		}
		if (!Main.instance.steamStatCommunicator.achievementsMoeglich)
		{
			UnityEngine.Debug.Log("<color=red>Keine Achievements moeglich</color>");
			return;
		}
		if (!assImAermel)
		{
			try
			{
				Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("AssImAermel");
				if (ach.Trigger())
				{
					assImAermel = true;
				}
			}
			catch (System.Exception ex)
			{
				UnityEngine.Debug.Log($"<color=red>UnlockAssImAermel Fehler {ex.Message}</color>");

			}
		}
	}

	public void UnlockGebaeudeAchievement(int welches)
	{
		if (SteamStatCommunicator.kopierschutzlos)
		{
			return;
		}
		if (!Main.instance.steamStatCommunicator.achievementsMoeglich)
		{
			UnityEngine.Debug.Log("<color=red>Keine Achievements moeglich</color>");
			return;
		}
		// Only the numbers 6, 11, 12, 13 and 14 have an achievement; every other value falls to
		// the default and does nothing.
		switch (welches)
		{
			// Each case follows the pattern of UnlockAssImAermelAchievement: it skips when already
			// flagged, sets the flag only on a successful Trigger, and logs and swallows
			// exceptions.
			case 6:
				if (!schlossherr)
				{
					try
					{
						Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Schlossherr");
						if (ach.Trigger())
						{
							schlossherr = true;
						}
					}
					catch (System.Exception ex)
					{
						UnityEngine.Debug.Log($"<color=red>Unlock Schloss Fehler {ex.Message}</color>");

					}
				}
				break;
			case 11:
				if (!insel)
				{
					try
					{
						Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Insel");
						if (ach.Trigger())
						{
							insel = true;
						}
					}
					catch (System.Exception ex)
					{
						UnityEngine.Debug.Log($"<color=red>Unlock Insel Fehler {ex.Message}</color>");

					}
				}
				break;
			case 12:
				if (!freizeitpark)
				{
					try
					{
						// The Steam identifier is "Hereinspaziert" while the flag is freizeitpark,
						// matching the seeding switch above; the same mismatch holds for
						// "Endzeitstimmung" and endzeit.
						Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Hereinspaziert");
						if (ach.Trigger())
						{
							freizeitpark = true;
						}
					}
					catch (System.Exception ex)
					{
						UnityEngine.Debug.Log($"<color=red>Unlock Freizeitpark Fehler {ex.Message}</color>");

					}
				}
				break;
			case 13:
				if (!unterwasser)
				{
					try
					{
						Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Unterwasser");
						if (ach.Trigger())
						{
							unterwasser = true;
						}
					}
					catch (System.Exception ex)
					{
						UnityEngine.Debug.Log($"<color=red>Unlock Unterwasser Fehler {ex.Message}</color>");

					}
				}
				break;
			case 14:
				if (!endzeit)
				{
					try
					{
						Steamworks.Data.Achievement ach = new Steamworks.Data.Achievement("Endzeitstimmung");
						if (ach.Trigger())
						{
							endzeit = true;
						}
					}
					catch (System.Exception ex)
					{
						UnityEngine.Debug.Log($"<color=red>Unlock Bunker Fehler {ex.Message}</color>");

					}
				}
				break;
			default:
				break;
		}
	}
}
