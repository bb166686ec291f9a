/*
 * Models the human player's whole career: the match-playing Spieler, the parent and loan club, the
 * bank balance, fame, health, the monthly time budget, special-skill training, and some thirty
 * helper subsystems, all created in the parameterless constructor. The game clock calls the daily,
 * weekly, monthly and season hooks (TagEnde, finanzberechnung, privatberechnung, WocheEnde,
 * MonatBeginn, Saisonstart, Spielbeginn), and each hook updates those subsystems in a set order.
 * Most money moves through EinnahmenVerrechnen and AusgabenVerrechnen, which also book into
 * kalkulation and the current season's history. Club and loan changes go through the m_SpielVerein
 * and m_LeihVerein setters, which keep the TrainingsSpieler on the right club. Save and Load write
 * and read every field in one fixed sequence through LoadClass, so the two methods must change
 * together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Built with the parameterless constructor, which creates every subsystem; the world, continent,
/// nation and league references stay null until StartNutzer(Welt, ...), Wechsel, starteLeihe or
/// LoadFill sets them.
/// </summary>
public class Nutzer
{
	public string m_Name;

	public string m_Vorname;

	/// <summary>
	/// Set in the constructor to m_Vorname + m_Name while both are still empty strings; after that
	/// only Load replaces it.
	/// </summary>
	public string m_Spielstand;

	/// <summary>
	/// Spielstart overwrites this with the value Zeit.GetDatum gives for July 1 of the year
	/// seventeen years before the world's start year, and copies it to the player's m_Geburtsdatum.
	/// </summary>
	public uint m_Geburtstag;

	public string m_Foto;

	public byte m_Foto_ID;

	public string m_spielerPortraitPfad;

	/// <summary>
	/// StartNutzer() first composes it in einmaligeID() and then assigns "0"; Load replaces it with
	/// the saved string.
	/// </summary>
	public string m_einmaligeID;

	/// <summary>
	/// Used by SucheTrnMannschaften as the first strength threshold (Enfang); levels above 3 also
	/// enable the trimming of weak candidates there.
	/// </summary>
	public byte m_Level;

	/// <summary>
	/// Backing field of m_Score. The constructor and Load write it directly, so those assignments
	/// send no Steam stat.
	/// </summary>
	private int score;

	/// <summary>
	/// Index into Welt_H.Nationalitaeten and key for Welt_H.SucheNation; Load derives
	/// m_Nationalteam and m_NationKontinent from it, and InitNutzerSpieler copies it to the player.
	/// </summary>
	public byte m_NationID;

	/// <summary>
	/// Parent club. It stays set during a loan, and SpielerTeam(false) returns it even then.
	/// </summary>
	private Verein m_Spielmannschaft;

	/// <summary>
	/// Loan club; non-null exactly while the player is on loan, which makes istVerliehen true and
	/// m_SpielVerein return this club.
	/// </summary>
	private Verein m_Leihmannschaft;

	public bool vereinslos;

	/// <summary>
	/// Bank balance in whole currency units. Changed through EinnahmenVerrechnen,
	/// AusgabenVerrechnen, SetKontostand and the private m_Konto setter.
	/// </summary>
	private long kontostand;

	/// <summary>
	/// Sum of the daily living costs that calcLebenshaltungskostenTag adds each day; WocheEnde
	/// charges it and sets it back to 0. Load reads it only when Welt.VersionNr is above 15.
	/// </summary>
	public int woechentlicheLebenskosten;

	/// <summary>
	/// Starts as Verein_H.leerMannschaft. Load sets it from the nation of m_NationID, and
	/// StarteTunierModus points it at the club team.
	/// </summary>
	public Verein m_Nationalteam;

	/// <summary>
	/// The code uses 0, 1 and 2. The monthly time budget loses 2 hours at 1 and 4 hours at 2, and
	/// getNationalteamInfoString picks its status text from this value.
	/// </summary>
	public ushort m_NationalteamVerfuegbarkeit;

	/// <summary>
	/// MonatBeginn lowers it by one each month until it reaches 0.
	/// </summary>
	public ushort m_nationalPausenSperre;

	/// <summary>
	/// WocheEnde offers a nationality change only while this is 1.
	/// </summary>
	public byte m_NationWechselStatus;

	/// <summary>
	/// m_LandID of the nation offered by WocheEnde; 0 means no offer is pending, and a new one is
	/// made only then.
	/// </summary>
	public ushort m_NationswechselAngebot;

	public bool m_neuesWechselangebot;

	public Welt m_Spielwelt;

	public Kontinent m_Spielkontinent;

	public Nation m_Spielnation;

	public Liga m_Spielliga;

	/// <summary>
	/// Backing field of m_Fame, held to at most 10000 by the setter.
	/// </summary>
	private ushort fame;

	public ushort m_Posts;

	/// <summary>
	/// Hours available this month. calculateMonatsZeitbudget recomputes it, and each day of skill
	/// training in BerechneFaehigkeitsFortschritt spends
	/// SC_SettingTraining.zeitkostenSpecialSkillTraining from it.
	/// </summary>
	public uint m_Zeitbudget;

	/// <summary>
	/// Health in hundredths: 10000 is full health, and the player object gets this value divided by
	/// 100. ChangeNutzerGesundheit keeps it between 1 and 10000.
	/// </summary>
	private uint m_NutzerGesundheit;

	public Symphatie m_Sympathie;

	public NutzerStatistik nutzerStatistik = null;

	public PrivatLeben privatLeben = null;

	public Aktien aktien = null;

	public Sponsoren sponsoren = null;

	public Wetten wetten = null;

	public Finanzen finanzen = null;

	public Terminkalender terminkalender = null;

	public Angestellte angestellte = null;

	public Fanart fanart = null;

	public Kalkulation kalkulation = null;

	public NutzerEigentum nutzereigentum = null;

	public Spieler m_NutzerSpieler = null;

	public TrainingsSpieler m_TrainingsSpieler = null;

	public NutzerAktionenHolder m_Aktionen = null;

	/// <summary>
	/// The constructor creates 30 entries, each filled with its own index; Load clears the list and
	/// rebuilds it from the saved count.
	/// </summary>
	public List<AiltonRat> m_AiltonRat = null;

	public NutzerAktionenHolder m_Interviewfragen = null;

	public NutzerNextGegner m_NutzerNextGegner = null;

	/// <summary>
	/// Stays null until a match has been stored. Save writes a 0/1 count before it so that Load
	/// knows whether a Spiel follows.
	/// </summary>
	public Spiel m_letztesSpiel;

	public SpielStats m_letztesSpiel_spielStats = null;

	public Spiel_Statistik m_letztesSpielStatsHeim;

	public Spiel_Statistik m_letztesSpielStatsGast;

	public SaisonStats m_SaisonStats = null;

	public Verhandlungen m_Verhandlungen = null;

	public Mailbox m_Mailbox = null;

	public Interviewbox m_Interviewbox = null;

	public Eventbox m_Eventbox = null;

	public Eigenschaften m_Eigenschaften = null;

	/// <summary>
	/// Saisonstart sets it back to false. While it is false, finanzberechnung sends a mail on day
	/// 15 of months 1 and 8.
	/// </summary>
	public bool m_BereitsGewechselt;

	/// <summary>
	/// TagEnde adds one for each day the player is out (m_Ausfalldauer &gt; 0). The salary on day
	/// 21 of finanzberechnung uses it and then sets it back to 0.
	/// </summary>
	private uint m_MonatsKrankheitstage;

	public NutzerZeitung nutzerZeitung = null;

	public Kontinent m_NationKontinent = null;

	public NutzerZeitplanung m_nutzerZeitplanung;

	public Spielverhalten spielverhalten = null;

	/// <summary>
	/// Only used while m_FuehrerscheinStatus is between 10 and 100; values 0 to 3 add 1, 2, 3 or 5
	/// hours to the monthly budget.
	/// </summary>
	public byte m_Fahrstil;

	/// <summary>
	/// Values from 10 to 100 select the Fahrstil branch in AutoZeitBudget and
	/// getZeitbudgetEinflussString. Any other value selects the m_FuehrerscheinEinsatz branch, in
	/// which each hour spent may raise this value by one.
	/// </summary>
	public byte m_FuehrerscheinStatus;

	/// <summary>
	/// Values 0 to 3 cost 1, 2, 3 or 5 hours of the monthly budget while m_FuehrerscheinStatus is
	/// outside 10 to 100.
	/// </summary>
	public byte m_FuehrerscheinEinsatz;

	/// <summary>
	/// One-based number of the special skill in training; 0 means none. SkillwahlPruefen chooses
	/// it, and m_SPSkill3Fortschritt is indexed with this value minus 1.
	/// </summary>
	public byte m_SPSkill3;

	public NutzerNotification m_NutzerNotification = null;

	public NutzerMatchEvent nutzerMatchEvent = null;

	public NutzerKarriereHistorie m_NutzerKarriereHistorie = null;

	public NutzerHandy m_NutzerHandy = null;

	/// <summary>
	/// LoadFill sets it to true after a load.
	/// </summary>
	public bool ZeitungGesehen = false;

	/// <summary>
	/// Save stores it as a byte (1 or 0), and Load turns any value above 0 back into true.
	/// </summary>
	public bool m_SkipNextZeitung = false;

	/// <summary>
	/// Reason code given to KarriereBeenden; 0 while the career goes on. Load reads it only when
	/// Welt.VersionNr is above 7.
	/// </summary>
	public byte KarriereEnde;

	/// <summary>
	/// The setter pushes each new score to the Steam stat Punkte. Saisonstart uses += here, so it
	/// goes through this setter.
	/// </summary>
	public int m_Score
	{
		get
		{
			return score;
		}
		set
		{
			score = value;
			Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Punkte, score);
		}
	}

	/// <summary>
	/// The getter prefers the loan club, so during a loan it returns the club the player plays for.
	/// The setter, however, always replaces the parent club, even during a loan. It moves the
	/// TrainingsSpieler to that club, but only when a TrainingsSpieler exists.
	/// </summary>
	public Verein m_SpielVerein
	{
		get
		{
			if (m_Leihmannschaft != null)
			{
				return m_Leihmannschaft;
			}
			return m_Spielmannschaft;
		}
		set
		{
			m_Spielmannschaft = value;
			if (m_TrainingsSpieler != null)
			{
				m_TrainingsSpieler.ChangeVerein(m_Spielmannschaft);
			}
		}
	}

	/// <summary>
	/// The private setter moves the TrainingsSpieler only for a non-null club; setting null ends
	/// the loan without calling ChangeVerein, so the caller must reset training itself (beendeLeihe
	/// calls Saisonstart).
	/// </summary>
	public Verein m_LeihVerein
	{
		get
		{
			return m_Leihmannschaft;
		}
		private set
		{
			m_Leihmannschaft = value;
			if (m_TrainingsSpieler != null && m_Leihmannschaft != null)
			{
				m_TrainingsSpieler.ChangeVerein(m_Leihmannschaft);
			}
		}
	}

	public bool istVerliehen => m_Leihmannschaft != null;

	/// <summary>
	/// The private setter changes the balance without booking in kalkulation or updating the season
	/// history; Spielstart and Load use it for starting and loaded values.
	/// </summary>
	public long m_Konto
	{
		get
		{
			return kontostand;
		}
		private set
		{
			kontostand = value;
		}
	}

	/// <summary>
	/// Capped at 10000: assigning 12000 stores 10000.
	/// </summary>
	public ushort m_Fame
	{
		get
		{
			return fame;
		}
		set
		{
			fame = value;
			if (fame > 10000)
			{
				fame = 10000;
			}
			if (fame < 0)
			{
				fame = 0;
			}
		}
	}

	/// <summary>
	/// sommerurlaub[0] holds the booked target plus one, with 0 meaning none. This returns the
	/// target index, so it returns 0 both when nothing is booked and when target 0 is booked. For
	/// example, UrlaubBuchen(0, 3, q) stores 4 and this returns 3.
	/// </summary>
	public byte sommerurlaubsZiel
	{
		get
		{
			if (sommerurlaub[0] == 0)
			{
				return 0;
			}
			return (byte)(sommerurlaub[0] - 1);
		}
	}

	/// <summary>
	/// Same encoding as sommerurlaubsZiel, read from winterurlaub[0].
	/// </summary>
	public byte winterurlaubsZiel
	{
		get
		{
			if (winterurlaub[0] == 0)
			{
				return 0;
			}
			return (byte)(winterurlaub[0] - 1);
		}
	}

	/// <summary>
	/// Starts at 1 and is only written by Load, which restores the saved value.
	/// </summary>
	public byte leiheErwuenscht = 1;

	/// <summary>
	/// Holds the parent club trainer's sympathy during a loan: starteLeihe saves it and sets
	/// trainer sympathy 0 to 50, and beendeLeihe writes it back.
	/// </summary>
	private int alteTrainerSympathie = 50;

	/// <summary>
	/// Fifteen skill values before and after the last update; the constructor and StartNutzer(Welt,
	/// ...) set them to zero, and Save and Load write and read all fifteen of each.
	/// </summary>
	public byte[] m_letztesSkillVor = new byte[15];

	public byte[] m_letztesSkillNach = new byte[15];

	/// <summary>
	/// Index 0 holds the booked target plus one (0 means none booked); index 1 holds the quality
	/// level 0 to 3. winterurlaub uses the same layout.
	/// </summary>
	public byte[] sommerurlaub = new byte[2];

	public byte[] winterurlaub = new byte[2];

	public string gehaltsInfoString = "";

	/// <summary>
	/// Six car slots, each filled with a NutzerAuto in the constructor; the getAuto* methods skip
	/// slots whose m_AutoTyp is 0.
	/// </summary>
	public NutzerAuto[] m_Garage = new NutzerAuto[6];

	/// <summary>
	/// Training progress for each of the 13 special skills, indexed by skill number minus 1; 100
	/// means learned, and BerechneFaehigkeitsFortschritt caps it there.
	/// </summary>
	public byte[] m_SPSkill3Fortschritt = new byte[13];

	/// <summary>
	/// Set to false in the constructor and in LoadFill, and not saved.
	/// </summary>
	public bool[] m_SPSkillVerwendet = new bool[13];

	/// <summary>
	/// Collects the monthly time-budget and health messages that calculateMonatsZeitbudget and
	/// calculateMonatsGesundheit append; Spielbeginn clears it.
	/// </summary>
	public string TNachrichtText = "";

	public Nutzer()
	{
		this.StartNutzer();
	}

	/// <summary>
	/// The order matters. angestellte must exist before m_Verhandlungen, which takes it.
	/// m_NutzerSpieler must exist before m_TrainingsSpieler, the player-photo path, the match stats
	/// and the season stats that are built from it. m_Sympathie must exist before any club search
	/// reads favourites.
	/// </summary>
	private void StartNutzer()
	{
		m_AiltonRat = new List<AiltonRat>();
		nutzerStatistik = new NutzerStatistik(this);
		spielverhalten = new Spielverhalten();
		privatLeben = new PrivatLeben();
		aktien = new Aktien();
		sponsoren = new Sponsoren(this);
		wetten = new Wetten();
		finanzen = new Finanzen(this);
		finanzen.InitKredite();
		angestellte = new Angestellte(this);
		terminkalender = new Terminkalender();
		fanart = new Fanart();
		kalkulation = new Kalkulation(this);
		nutzereigentum = new NutzerEigentum();
		m_Aktionen = new NutzerAktionenHolder();
		m_Interviewfragen = new NutzerAktionenHolder();
		m_Mailbox = new Mailbox();
		m_Interviewbox = new Interviewbox();
		m_Eventbox = new Eventbox();
		m_Sympathie = new Symphatie(this);
		nutzerZeitung = new NutzerZeitung();
		m_nutzerZeitplanung = new NutzerZeitplanung();
		m_NutzerNextGegner = new NutzerNextGegner(this);
		m_Eigenschaften = new Eigenschaften(this);
		m_NutzerHandy = new NutzerHandy(this);
		winterurlaub[0] = 0;
		sommerurlaub[0] = 0;
		// m_TrainingsSpieler is still null at this point, so the setter only stores the empty club
		// and calls no ChangeVerein.
		m_SpielVerein = Verein_H.leerMannschaft;

		m_Name = "";
		m_Level = 1;
		score = 0;
		m_Vorname = "";
		m_Geburtstag = 129761537u;
		// The composed ID is overwritten with "0" two lines below, and Load restores the saved ID.
		einmaligeID();

		m_Spielstand = m_Vorname + m_Name;
		m_Foto = "0.png";
		m_einmaligeID = "0";
		m_NutzerSpieler = new Spieler();
		m_TrainingsSpieler = new TrainingsSpieler(m_NutzerSpieler);
		m_Verhandlungen = new Verhandlungen(angestellte, this);
		terminkalender.m_WochenInfo = null;
		m_Nationalteam = Verein_H.leerMannschaft;
		m_spielerPortraitPfad = Spieler_H.GetSpielerfotoPfad(m_NutzerSpieler, false);
		m_Fame = 0;
		m_Posts = 0;
		// Thirty advice entries, each told its own index through FillRat.
		for (int i = 0; i < 30; i++)
		{
			m_AiltonRat.Add(new AiltonRat(this));
			m_AiltonRat[i].FillRat(i);
		}
		for (int i = 0; i < 6; i++)
		{
			m_Garage[i] = new NutzerAuto(this);
		}
		m_Fahrstil = 0;
		m_FuehrerscheinStatus = 0;
		m_FuehrerscheinEinsatz = 0;
		// Full health of 10000 gives the player 10000 / 100 = 100.
		m_NutzerGesundheit = 10000u;
		m_NutzerSpieler.SetGesundheit((int)(m_NutzerGesundheit / 100));
		m_SPSkill3 = 0;
		for (int i = 0; i < 13; i++)
		{
			m_SPSkill3Fortschritt[i] = 0;
			m_SPSkillVerwendet[i] = false;
		}
		// Called with nullZulassen true: m_SPSkill3 is 0 here, so a random skill is chosen only if
		// skill 1 is one of the player's own two skills or already complete.
		SkillwahlPruefen();
		if (m_NutzerNotification == null)
		{
			m_NutzerNotification = new NutzerNotification();
		}
		m_letztesSpiel = null;
		m_letztesSpiel_spielStats = new SpielStats();
		m_letztesSpiel_spielStats.FilldSpieler(m_NutzerSpieler);
		m_letztesSpielStatsHeim = new Spiel_Statistik(this);
		m_letztesSpielStatsGast = new Spiel_Statistik(this);
		m_SaisonStats = new SaisonStats(m_NutzerSpieler);
		for (int i = 0; i < 15; i++)
		{
			m_letztesSkillVor[i] = 0;
			m_letztesSkillNach[i] = 0;
		}
		nutzerMatchEvent = new NutzerMatchEvent(this);
		m_NutzerKarriereHistorie = new NutzerKarriereHistorie();
		KarriereEnde = 0;
		TNachrichtText = "";
	}

	/// <summary>
	/// Zero amounts do nothing. Otherwise the amount is added to the balance, passed to kalkulation
	/// as uint, and the new balance is written to the season history and to the Steam stat Konto.
	/// </summary>
	public void EinnahmenVerrechnen(long einnahmen, Kalkulation.Kontobewegung kontobewegungsTyp, string zusatzString = "")
	{
		if (einnahmen != 0)
		{
			kontostand += einnahmen;
			kalkulation.EinnahmenVerrechnen((uint)einnahmen, kontobewegungsTyp, zusatzString);
			m_NutzerKarriereHistorie.m_AktSaisonHistorie.setKonto(kontostand);

			// The balance is divided by 100000 for the stat: 2,500,000 becomes 25.
			int kontoInTausend = (int)(kontostand / 100000);
			Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Konto, kontoInTausend);
		}
	}

	/// <summary>
	/// Zero amounts do nothing. Unlike income, spending updates no Steam stat.
	/// </summary>
	public void AusgabenVerrechnen(long ausgaben, Kalkulation.Kontobewegung kontobewegungsTyp, string zusatzString = "")
	{
		if (ausgaben != 0)
		{
			kontostand -= ausgaben;
			m_NutzerKarriereHistorie.m_AktSaisonHistorie.setKonto(kontostand);
			kalkulation.AusgabenVerrechnen((uint)ausgaben, kontobewegungsTyp, zusatzString);
		}
	}

	/// <summary>
	/// Sets the balance outright and records it in the season history, with no kalkulation booking
	/// for the difference.
	/// </summary>
	public void SetKontostand(long newKontostand)
	{
		kontostand = newKontostand;
		m_NutzerKarriereHistorie.m_AktSaisonHistorie.setKonto(kontostand);
	}

	/// <summary>
	/// Club and loan offers are cleared on every call. An extension offer with a notification
	/// follows only when the window just closed is the second transfer window and the club contract
	/// still has at least one period left.
	/// </summary>
	public void WechselFensterWechsel(Enums.Wechselfenster altWechselFenster)
	{
		Enums.Wechselfenster neuFenster = Main.instance.GetSpielewelt().weltKalender.getWechselfenster();
		m_Verhandlungen.vereinsAngeboteZuruecksetzen();
		m_Verhandlungen.leihAngeboteZuruecksetzen();
		if (altWechselFenster != neuFenster && altWechselFenster == Enums.Wechselfenster.zweitesWechselfenster)
		{
			Debug.Log("<color=green>Prueft Verlaengerungsangebot</color>");
			if (m_Verhandlungen.getVereinsvertragsLaufzeit() >= 1)
			{
				// Cleared a second time right before the extension offer is generated, so the
				// extension is the only club offer left.
				m_Verhandlungen.vereinsAngeboteZuruecksetzen();
				Debug.Log("Februar Laufzeit O.K.");
				Debug.Log("istSpielerGutGenug O.K.");
				string title = Sprache.Text(1886);
				string name = m_SpielVerein.GetNamen();
				string status = Sprache.Text(1887);
				status = status + "\n\n" + Sprache.Text(1888);
				m_NutzerNotification.NotifyNutzer(this, NutzerNotification.notificationArt.mailUndPopup, title, name, status, "", NutzerNotification.notificationInputZiel.keines, "");
				m_Verhandlungen.verlaengerungsAngebotGenerieren();
			}
		}
	}

	/// <summary>
	/// Stores the world, continent, nation and league the career starts in, and clears the two
	/// fifteen-value skill arrays.
	/// </summary>
	public void StartNutzer(Welt wel, Kontinent kon, Nation nat, Liga lig)
	{
		m_Spielwelt = wel;
		m_Spielkontinent = kon;
		m_Spielnation = nat;
		// Called for its effect only; the returned nation is not stored.
		m_Nationalteam.GetNation();
		m_Spielliga = lig;
		for (int i = 0; i < 15; i++)
		{
			m_letztesSkillVor[i] = 0;
			m_letztesSkillNach[i] = 0;
		}
	}

	/// <summary>
	/// Each WirkungsArt case belongs to one trait code from 1 to 12, in the order of the cases.
	/// Every one of the player's three trait slots that holds that code gets wert added to the
	/// Charakter entry of the same slot, and all three entries are then kept within -100 to 100.
	/// For example, with m_Charakter2 == 7 and Charakter[1] == 95, kaempferHitzkopfBonus with wert
	/// 15 gives 110, which is cut to 100.
	/// </summary>
	internal void CharakterTraining(Wirk_H.WirkungsArt welcher, int wert)
	{
		int charaktereigenschaft1 = m_NutzerSpieler.m_Charakter1;
		int charaktereigenschaft2 = m_NutzerSpieler.m_Charakter2;
		int charaktereigenschaft3 = m_NutzerSpieler.m_Charakter3;
		switch (welcher)
		{
			case Wirk_H.WirkungsArt.anfuehrerSturBonus:
				if (charaktereigenschaft1 == 1)
				{
					m_Eigenschaften.Charakter[0] += (sbyte)wert;
				}
				if (charaktereigenschaft2 == 1)
				{
					m_Eigenschaften.Charakter[1] += (sbyte)wert;
				}
				if (charaktereigenschaft3 == 1)
				{
					m_Eigenschaften.Charakter[2] += (sbyte)wert;
				}
				break;
			case Wirk_H.WirkungsArt.selbstbewusstArrogantBonus:
				if (charaktereigenschaft1 == 2)
				{
					m_Eigenschaften.Charakter[0] += (sbyte)wert;
				}
				if (charaktereigenschaft2 == 2)
				{
					m_Eigenschaften.Charakter[1] += (sbyte)wert;
				}
				if (charaktereigenschaft3 == 2)
				{
					m_Eigenschaften.Charakter[2] += (sbyte)wert;
				}
				break;
			case Wirk_H.WirkungsArt.sensibelAengstlichBonus:
				if (m_NutzerSpieler.m_Charakter1 == 3)
				{
					m_Eigenschaften.Charakter[0] += (sbyte)wert;
				}
				if (charaktereigenschaft2 == 3)
				{
					m_Eigenschaften.Charakter[1] += (sbyte)wert;
				}
				if (charaktereigenschaft3 == 3)
				{
					m_Eigenschaften.Charakter[2] += (sbyte)wert;
				}
				break;
			case Wirk_H.WirkungsArt.ehrlichUnruheherdBonus:
				if (charaktereigenschaft1 == 4)
				{
					m_Eigenschaften.Charakter[0] += (sbyte)wert;
				}
				if (charaktereigenschaft2 == 4)
				{
					m_Eigenschaften.Charakter[1] += (sbyte)wert;
				}
				if (charaktereigenschaft3 == 4)
				{
					m_Eigenschaften.Charakter[2] += (sbyte)wert;
				}
				break;
			case Wirk_H.WirkungsArt.vereinsidolHeimspielerBonus:
				if (charaktereigenschaft1 == 5)
				{
					m_Eigenschaften.Charakter[0] += (sbyte)wert;
				}
				if (charaktereigenschaft2 == 5)
				{
					m_Eigenschaften.Charakter[1] += (sbyte)wert;
				}
				if (charaktereigenschaft3 == 5)
				{
					m_Eigenschaften.Charakter[2] += (sbyte)wert;
				}
				break;
			case Wirk_H.WirkungsArt.frohnaturSkandalspielerBonus:
				if (charaktereigenschaft1 == 6)
				{
					m_Eigenschaften.Charakter[0] += (sbyte)wert;
				}
				if (charaktereigenschaft2 == 6)
				{
					m_Eigenschaften.Charakter[1] += (sbyte)wert;
				}
				if (charaktereigenschaft3 == 6)
				{
					m_Eigenschaften.Charakter[2] += (sbyte)wert;
				}
				break;
			case Wirk_H.WirkungsArt.kaempferHitzkopfBonus:
				if (charaktereigenschaft1 == 7)
				{
					m_Eigenschaften.Charakter[0] += (sbyte)wert;
				}
				if (charaktereigenschaft2 == 7)
				{
					m_Eigenschaften.Charakter[1] += (sbyte)wert;
				}
				if (charaktereigenschaft3 == 7)
				{
					m_Eigenschaften.Charakter[2] += (sbyte)wert;
				}
				break;
			case Wirk_H.WirkungsArt.nervenstarkPhlegmatischBonus:
				if (charaktereigenschaft1 == 8)
				{
					m_Eigenschaften.Charakter[0] += (sbyte)wert;
				}
				if (charaktereigenschaft2 == 8)
				{
					m_Eigenschaften.Charakter[1] += (sbyte)wert;
				}
				if (charaktereigenschaft3 == 8)
				{
					m_Eigenschaften.Charakter[2] += (sbyte)wert;
				}
				break;
			case Wirk_H.WirkungsArt.kreativspielerEgoistBonus:
				if (charaktereigenschaft1 == 9)
				{
					m_Eigenschaften.Charakter[0] += (sbyte)wert;
				}
				if (charaktereigenschaft2 == 9)
				{
					m_Eigenschaften.Charakter[1] += (sbyte)wert;
				}
				if (charaktereigenschaft3 == 9)
				{
					m_Eigenschaften.Charakter[2] += (sbyte)wert;
				}
				break;
			case Wirk_H.WirkungsArt.willensstarkRuecksichtslosBonus:
				if (charaktereigenschaft1 == 10)
				{
					m_Eigenschaften.Charakter[0] += (sbyte)wert;
				}
				if (charaktereigenschaft2 == 10)
				{
					m_Eigenschaften.Charakter[1] += (sbyte)wert;
				}
				if (charaktereigenschaft3 == 10)
				{
					m_Eigenschaften.Charakter[2] += (sbyte)wert;
				}
				break;
			case Wirk_H.WirkungsArt.zuverlaessigBerechenbarBonus:
				if (charaktereigenschaft1 == 11)
				{
					m_Eigenschaften.Charakter[0] += (sbyte)wert;
				}
				if (charaktereigenschaft2 == 11)
				{
					m_Eigenschaften.Charakter[1] += (sbyte)wert;
				}
				if (charaktereigenschaft3 == 11)
				{
					m_Eigenschaften.Charakter[2] += (sbyte)wert;
				}
				break;
            case Wirk_H.WirkungsArt.ehrgeizigUnzufriedenBonus:
                if (charaktereigenschaft1 == 12)
                {
                    m_Eigenschaften.Charakter[0] += (sbyte)wert;
                }
                if (charaktereigenschaft2 == 12)
                {
                    m_Eigenschaften.Charakter[1] += (sbyte)wert;
                }
                if (charaktereigenschaft3 == 12)
                {
                    m_Eigenschaften.Charakter[2] += (sbyte)wert;
                }
                break;
        }
		// Clamps all three slots, including slots this call did not change.
		for (int j = 0; j < 3; j++)
		{
			if (m_Eigenschaften.Charakter[j] > 100)
			{
				m_Eigenschaften.Charakter[j] = 100;
			}
			if (m_Eigenschaften.Charakter[j] < -100)
			{
				m_Eigenschaften.Charakter[j] = -100;
			}
		}
	}

	/// <summary>
	/// Moves the player from the old squad to the new one. The new club is set as parent club, and
	/// sympathy, player state and squad hierarchy are updated. League, nation and continent change
	/// only when the new club is found in a league; otherwise the old values stay and a message is
	/// logged. Training is restarted for the new club.
	/// </summary>
	public void Wechsel(Verein altVerein, Verein neuVerein)
	{
		neuVerein.m_mannschaft.SpielerAddieren(m_NutzerSpieler);
		altVerein.m_mannschaft.SpielerEntfernen(m_NutzerSpieler);
		// Through the setter, so the TrainingsSpieler is moved to the new club as well.
		m_SpielVerein = neuVerein;
		m_Sympathie.Wechsel();
		m_NutzerSpieler.Wechsel();
		m_SpielVerein.m_mannschaft.calcMannschaftsHierachie();
		Liga neueLiga = Welt_Search.getLigaFuerVereinMitUID(m_SpielVerein.m_MannschaftsID);
		if (neueLiga != null)
		{
			m_Spielliga = neueLiga;
			m_Spielnation = Welt_Search.getNationFuerLiga(m_Spielliga);
			m_Spielkontinent = Welt_Search.GetKontinentfromNation(m_Spielnation);
		}
		else
		{
			Debug.Log("<color=red>Verein hat keine gueltige Liga, muss gerettet werden</color>");
		}
		m_TrainingsSpieler.Saisonstart(this);
		WorkSpaceVisibilityController.instance.UpdateMaterial();
    }

	public bool hatCharaktereigenschaft(Enums.Charakter welche)
	{
		return m_NutzerSpieler.hatCharaktereigenschaft(welche);
	}

	/// <summary>
	/// welcher is the slot index 0, 1 or 2 of Charakter.
	/// </summary>
	public sbyte getCharakterWert(int welcher)
	{
		return m_Eigenschaften.Charakter[welcher];
	}

	/// <summary>
	/// Adds up the trait strength of every owned item that affects the given trait; the total is an
	/// sbyte.
	/// </summary>
	public sbyte getEigentumsCharakterBonus(Enums.Charakter welche)
	{
		sbyte bonus = 0;
		foreach (Eigentum eig in nutzereigentum.m_aktEigentum)
		{
			if (eig.checkCharakterWirkung(welche))
			{
                bonus += eig.getCharakterwirkungStaerke(welche);
            }
		}
		return bonus;
	}

	/// <summary>
	/// Adds up the Glueck effect of all owned items, whether or not an item has such an effect.
	/// </summary>
	public sbyte getEigentumGlueck()
	{
		sbyte wert = 0;
		foreach (Eigentum eig in nutzereigentum.m_aktEigentum)
		{
			wert += eig.getWirkungsStaerke(Wirk_H.WirkungsArt.Glueck);
		}
		return wert;
	}

	public sbyte getEigentumPartnerGlueck()
	{
		sbyte wert = 0;
		foreach (Eigentum eig in nutzereigentum.m_aktEigentum)
		{
			wert += eig.getWirkungsStaerke(Wirk_H.WirkungsArt.Partnerglueck);
		}
		return wert;
	}

	public sbyte getEigentumFame()
	{
		sbyte bonus = 0;
		foreach (Eigentum eig in nutzereigentum.m_aktEigentum)
		{
			bonus += eig.getWirkungsStaerke(Wirk_H.WirkungsArt.Fame);
        }
        return bonus;
	}

	/// <summary>
	/// Returns 20 when a personal coach is employed and matches the trait, and 0 otherwise.
	/// </summary>
	public sbyte getAngestellteCharakterBonus(Enums.Charakter welche)
	{
		sbyte bonus = 0;
		if (angestellte.m_PersonalCoach != null)
		{
			if (angestellte.m_PersonalCoach.hatPassendenCharakter(welche))
			{
				bonus += 20;
			}
		}
		return bonus;
	}

	/// <summary>
	/// Trait codes on the player are the enum value plus one, so slot k holds the trait when
	/// m_CharakterK - 1 == (int)welche. For a positive use, the slot value plus bonuses must be
	/// above -70; for a negative use, it must be below 70. For example, a slot value of -80 with
	/// the coach's +20 gives -60, which allows positive use. The property bonus is only added in
	/// the first slot's check.
	/// </summary>
	public bool hatNutzbareCharaktereigenschaft(Enums.Charakter welche, bool positiv)
	{
		bool ret = false;
		sbyte angestelltenBonus = 0;
		if (angestellte.m_PersonalCoach != null)
		{
			if (angestellte.m_PersonalCoach.hatPassendenCharakter(welche))
			{
				angestelltenBonus = 20;
			}
		}
		sbyte eigentumBonus = getEigentumsCharakterBonus(welche);
		if (m_NutzerSpieler.m_Charakter1 - 1 == (int)welche)
		{
			if (positiv)
			{
				if (getCharakterWert(0) + angestelltenBonus + eigentumBonus > -70)
				{
					ret = true;
				}
			}
			else if (getCharakterWert(0) + angestelltenBonus + eigentumBonus < 70)
			{
				ret = true;
			}
		}
		if (m_NutzerSpieler.m_Charakter2 - 1 == (int)welche)
		{
			if (positiv)
			{
				if (getCharakterWert(1) + angestelltenBonus > -70)
				{
					ret = true;
				}
			}
			else if (getCharakterWert(1) + angestelltenBonus < 70)
			{
				ret = true;
			}
		}
		if (m_NutzerSpieler.m_Charakter3 - 1 == (int)welche)
		{
			if (positiv)
			{
				if (getCharakterWert(2) + angestelltenBonus > -70)
				{
					ret = true;
				}
			}
			else if (getCharakterWert(2) + angestelltenBonus < 70)
			{
				ret = true;
			}
		}
		return ret;
	}

	/// <summary>
	/// Player strength plus getTransferbonus, held between 20 and 100.
	/// </summary>
	public byte getTransferStaerke()
	{
		byte transfer = m_NutzerSpieler.getStaerke();
		transfer += getTransferbonus();
		if (transfer > 100)
		{
			transfer = 100;
		}
		if (transfer < 20)
		{
			transfer = 20;
		}
		return transfer;
	}

	/// <summary>
	/// The agent's competence gives 0, 2, 3 or 4; an ex-pro personal coach gives 1 more. Fame above
	/// 5000 adds 2, and above 7500 another 3. Age above 34 subtracts 20 and age 32 to 34 subtracts
	/// 10. For example, a very good agent (3), an ex-pro coach (1), fame 8000 (5) and age 28 give
	/// 9.
	/// </summary>
	public byte getTransferbonus()
	{
		byte bonus = 0;
		if (angestellte.m_Berater != null)
		{
			switch (angestellte.m_Berater.getKompetenzStufe())
			{
				case Enums.KompetenzStufe.schlecht:
				case Enums.KompetenzStufe.normal:
					bonus = 0;
					break;
				case Enums.KompetenzStufe.gut:
					bonus = 2;
					break;
				case Enums.KompetenzStufe.sehrgut:
					bonus = 3;
					break;
				case Enums.KompetenzStufe.genial:
					bonus = 4;
					break;
			}
		}
		if (angestellte.m_PersonalCoach != null)
		{
			if (angestellte.m_PersonalCoach.getPersonalCoachCharakter() == Enums.PersonalCoachCharakter.ExProfi)
			{
				bonus++;
			}
		}
		if (m_Fame > 5000)
		{
			bonus += 2;
		}
		if (m_Fame > 7500)
		{
			bonus += 3;
		}
		int alter = m_NutzerSpieler.GetAlter();
		if (alter > 34)
		{
			bonus -= 20;
		}
		else if (alter > 31)
		{
			bonus -= 10;
		}
        return bonus;
	}

    /// <summary>
    /// Takes the release fee from the club contract, or 80% of the market value when the contract
    /// has no fee or no contract is found. Fees up to 10,000,000 are multiplied by 10. Above that,
    /// the base is 100,000,000 plus 4,000,000 for each full 10,000,000 over the first, and the
    /// result is capped at 100,000,000. Examples: 5,000,000 gives 50,000,000; 25,000,000 gives
    /// 104,000,000, which is capped to 100,000,000.
    /// </summary>
    public int GetMindestEtatFuerAbloese()
    {
        int vertragsEtat = 0;
        Vereinsvertrag mein = (Vereinsvertrag)m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
        if (mein != null)
        {
			vertragsEtat = mein.getIntWertVonFeld(VertragsWert.VertragsWertTyp.freigabeFuerXEur);
        }
        if(vertragsEtat == 0)
        {
			vertragsEtat = (int)(m_NutzerSpieler.GetMarktWert() * 0.8f);
        }
        int limit10mio = 10000000;
        int schritt10mio = 10000000;
        int erhoehungMio = 4000000;
        int limitMax = 100000000;
        int etat = 0;
        if (vertragsEtat <= limit10mio)
        {
            etat = vertragsEtat*10;
        }
        else
        {
            etat = limit10mio*10;
            vertragsEtat -= limit10mio;
            // The division is integer division, so CeilToInt gets a whole number and partial steps
            // are dropped: 15,000,000 over the limit counts as 1 step.
            int anzahl10Mio = Mathf.CeilToInt(vertragsEtat / schritt10mio);
            etat += anzahl10Mio * erhoehungMio;
            Deb.Log("Abloese ueber " + limit10mio + ", Restbetrag: " + vertragsEtat + " entspricht " + anzahl10Mio + " Zusatzkosten von " + (anzahl10Mio * erhoehungMio));
        }
        if (etat > limitMax)
        {
            etat = limitMax;
            Deb.Log("Mindestetat war zu hoch - auf " + etat + " beschraenkt");
        }
        return etat;
    }

    /// <summary>
    /// Writes the career in one fixed sequence that Load reads back step by step, so any field
    /// added, removed or moved here must be changed in Load at the same position. Sub-objects whose
    /// Save is an enumerator are yielded so that they run in order.
    /// </summary>
    public IEnumerator Save(bool obAlles, int vers = 0)
	{
		LoadClass.SaveString(m_einmaligeID);
		LoadClass.SaveString(m_Spielstand);
		LoadClass.SaveUInt(m_Geburtstag);
		LoadClass.SaveString(m_spielerPortraitPfad);
		LoadClass.SaveString(m_Foto);
		LoadClass.SaveByte(m_Foto_ID);
		LoadClass.SaveByte(m_Level);
		LoadClass.SaveInt(score);
		LoadClass.SaveByte(m_NationID);
		yield return m_Sympathie.SaveLieblingHass(vers);
		LoadClass.SaveLongTK(m_Konto);
		yield return m_Sympathie.SaveGefallen(vers);
		LoadClass.SaveString(m_Name);
		LoadClass.SaveString(m_Vorname);
		LoadClass.SaveUInt(m_MonatsKrankheitstage);
		LoadClass.SaveUInt(m_NutzerSpieler.m_spielerUID);
		m_TrainingsSpieler.Save(obAlles, vers);
		m_Verhandlungen.Save(obAlles, vers);
		LoadClass.SaveByte(leiheErwuenscht);
		// A loan is written as a flag followed by the loan club's ID; without a loan, only the
		// flag is written.
		if (istVerliehen)
		{
			LoadClass.SaveBool(true);
			LoadClass.SaveUShort(m_Leihmannschaft.m_MannschaftsID);
		}
		else
		{
			LoadClass.SaveBool(false);
		}
		LoadClass.SaveInt(alteTrainerSympathie);
		aktien.Save(vers);
		yield return nutzereigentum.Save(vers);
		privatLeben.Save(vers);
		kalkulation.Save(vers);
		LoadClass.SaveUShort(m_Fame);
		LoadClass.SaveUShort(m_Posts);
		LoadClass.SaveUInt(m_Zeitbudget);
		LoadClass.SaveUInt(m_NutzerGesundheit);
		m_Aktionen.Save(vers);
		m_Interviewfragen.Save(vers);
		yield return m_Sympathie.Save(vers);
		yield return m_Mailbox.Save(vers);
		yield return m_Interviewbox.Save(vers);
		LoadClass.SaveByte(Convert.ToByte(m_BereitsGewechselt));
		LoadClass.SaveByte(sommerurlaub[0]);
		LoadClass.SaveByte(sommerurlaub[1]);
		LoadClass.SaveByte(winterurlaub[0]);
		LoadClass.SaveByte(winterurlaub[1]);
		finanzen.Save();
		nutzerStatistik.Save();
		byte zeile_anzahl = 0;
		// SaveByteAnzahl writes the count and returns it as a byte, and the loop uses that value
		// so that the number of entries written matches the count written.
		zeile_anzahl = LoadClass.SaveByteAnzahl(m_AiltonRat.Count);
		Deb.LogLaden("Speichere Spieler - m_AiltonRat Anzahl:" + zeile_anzahl);
		for (int i = 0; i < zeile_anzahl; i++)
		{
			yield return m_AiltonRat[i].Save(vers);
		}
		for (int i = 0; i < 6; i++)
		{
			m_Garage[i].Save(vers);
		}
		LoadClass.SaveByte(m_Fahrstil);
		LoadClass.SaveByte(m_FuehrerscheinStatus);
		LoadClass.SaveByte(m_FuehrerscheinEinsatz);
		LoadClass.SaveByte(m_SPSkill3);
		for (int i = 0; i < 13; i++)
		{
			LoadClass.SaveByte(m_SPSkill3Fortschritt[i]);
		}
		LoadClass.SaveUShort(m_NationalteamVerfuegbarkeit);
		LoadClass.SaveUShort(m_nationalPausenSperre);
		LoadClass.SaveByte(m_NationWechselStatus);
		LoadClass.SaveUShort(m_NationswechselAngebot);
		yield return nutzerZeitung.Save(vers);
		yield return m_nutzerZeitplanung.Save(vers);
		spielverhalten.Save();
		m_Eigenschaften.Save();
		// A 0/1 marker tells Load whether a Spiel object follows.
		if (m_letztesSpiel == null)
		{
			zeile_anzahl = LoadClass.SaveByteAnzahl(0);
		}
		else
		{
			zeile_anzahl = LoadClass.SaveByteAnzahl(1);
			yield return m_letztesSpiel.Save(vers);
		}
		yield return m_letztesSpiel_spielStats.Save(vers);
		yield return m_letztesSpielStatsHeim.Save(vers);
		yield return m_letztesSpielStatsGast.Save(vers);
		yield return m_SaisonStats.Save(vers);
		for (int i = 0; i < 15; i++)
		{
			LoadClass.SaveByte(m_letztesSkillVor[i]);
		}
		for (int i = 0; i < 15; i++)
		{
			LoadClass.SaveByte(m_letztesSkillNach[i]);
		}
		yield return m_NutzerKarriereHistorie.Save(obAlles, vers);
		byte b = 0;
		if (m_SkipNextZeitung)
		{
			b = 1;
		}
		LoadClass.SaveByte(b);
		LoadClass.SaveString(TNachrichtText);
		LoadClass.SaveByte(KarriereEnde);
		yield return m_NutzerHandy.Save();
		yield return m_Eventbox.Save();
		LoadClass.SaveInt(woechentlicheLebenskosten);
		yield return null;
	}

	/// <summary>
	/// Reads the fields in exactly the order Save wrote them. Owned property and private life are
	/// cleared first, so that loaded entries do not add to earlier ones. The player is found by UID
	/// in the world, so the world must already be loaded.
	/// </summary>
	public IEnumerator Load(bool obAlles, int vers = 0)
	{
		nutzereigentum.LoescheAllesEigentum();
		nutzereigentum.LoescheAlleImmobilien();
		privatLeben.Reset();
		m_einmaligeID = LoadClass.LadeString("m_einmaligeID");
		m_Spielstand = LoadClass.LadeString("m_Spielstand");
		m_Geburtstag = LoadClass.LadeUInt("m_Geburtstag");
		m_spielerPortraitPfad = LoadClass.LadeString("m_spielerPortraitPfad");
		m_Foto = LoadClass.LadeString("m_Foto");
		m_Foto_ID = LoadClass.LadeByte("m_Foto_ID");
		m_Level = LoadClass.LadeByte("m_Level");
		score = LoadClass.LadeInt("punkte");
		m_NationID = LoadClass.LadeByte("m_NationID");
		yield return m_Sympathie.LoadLieblingHass(vers);
		m_Konto = LoadClass.LadeLongTK("m_Konto");
		yield return m_Sympathie.LoadGefallen(vers);
		m_Name = LoadClass.LadeString("m_Name");
		m_Vorname = LoadClass.LadeString("m_Vorname");
		m_MonatsKrankheitstage = LoadClass.LadeUInt("m_MonatsKrankheitstage");
		uint spielerUID = LoadClass.LadeUInt("");
		if (m_Spielwelt == null)
		{
			Debug.Log("<color=red>Spielwelt null</color>");
		}
		// If no player has this UID, the old m_NutzerSpieler stays and an error is logged;
		// SetNutzerSpieler still receives the lookup result.
		Spieler tSpieler = Welt_Search.getSpielermitUID(spielerUID);
		if (tSpieler != null)
		{
			m_NutzerSpieler = tSpieler;
		}
		else
		{
			Debug.Log("<color=red>Spieler mit ID " + spielerUID + " nicht gefunden </color>");
		}
		m_TrainingsSpieler.SetNutzerSpieler(tSpieler);
		m_TrainingsSpieler.Load(obAlles, vers);
		yield return m_Verhandlungen.Load(obAlles, vers);
		leiheErwuenscht = LoadClass.LadeByte("leiheErwuenscht");
		if (Convert.ToBoolean(LoadClass.LadeByte("m_Verliehen")))
		{
			ushort vereinsuid = LoadClass.LadeUShort("m_Leihmannschaft.m_MannschaftsID", true);
			// Through the setter, so the TrainingsSpieler moves to the loan club. The parent club
			// itself is not read here; LoadFill restores it from the club contract.
			m_LeihVerein = Welt_Search.getVereinMitUID(vereinsuid);
		}
		alteTrainerSympathie = LoadClass.LadeInt("alteTrainerSympathie");
		aktien.Load(vers);
		nutzereigentum.Reset();
		yield return nutzereigentum.Load(vers);
		privatLeben.Reset();
		privatLeben.Load(vers);
		privatLeben.m_Nutzernachname = m_Name;
		kalkulation.Load(vers);
		// Through the property, so a loaded fame value above 10000 is cut to 10000.
		m_Fame = LoadClass.LadeUShort("m_Fame", true);
		m_Posts = LoadClass.LadeUShort("m_Posts", true);
		m_Zeitbudget = LoadClass.LadeUInt("m_Zeitbudget");
		m_NutzerGesundheit = LoadClass.LadeUInt("m_NutzerGesundheit");
		m_Aktionen.Load(vers);
		m_Interviewfragen.Load(vers);
		yield return m_Sympathie.Load(vers);
		m_Mailbox.Load(vers);
		m_Interviewbox.Load(vers);
		m_BereitsGewechselt = Convert.ToBoolean(LoadClass.LadeByte("m_BereitsGewechselt"));
		sommerurlaub[0] = LoadClass.LadeByte("sommerurlaub[0]");
		sommerurlaub[1] = LoadClass.LadeByte("sommerurlaub[1]");
		winterurlaub[0] = LoadClass.LadeByte("winterurlaub[0]");
		winterurlaub[1] = LoadClass.LadeByte("winterurlaub[1]");
		finanzen.Load();
		nutzerStatistik.Load();
		// The thirty entries from the constructor are dropped, and the list is rebuilt with as
		// many entries as were saved, each filled with its index before its saved data is read.
		m_AiltonRat.Clear();
		byte zeile_anzahl = 0;
		zeile_anzahl = LoadClass.LadeByte("");
		int i = 0;
		while (i < zeile_anzahl)
		{
			AiltonRat tRat = new AiltonRat(this);
			tRat.FillRat(i);
			yield return tRat.Load(0);
            m_AiltonRat.Add(tRat);
			i++;
		}
		for (i = 0; i < 6; i++)
		{
			m_Garage[i].Load(vers);
		}
		m_Fahrstil = LoadClass.LadeByte("m_Fahrstil");
		m_FuehrerscheinStatus = LoadClass.LadeByte("m_FuehrerscheinStatus");
		m_FuehrerscheinEinsatz = LoadClass.LadeByte("m_FuehrerscheinEinsatz");
		m_SPSkill3 = LoadClass.LadeByte("m_SPSkill3");
		for (i = 0; i < 13; i++)
		{
			m_SPSkill3Fortschritt[i] = LoadClass.LadeByte("m_SPSkill3Fortschritt[" + i + "]");
		}
		m_NationalteamVerfuegbarkeit = LoadClass.LadeUShort("m_NationalteamVerfuegbarkeit", true);
		m_nationalPausenSperre = LoadClass.LadeUShort("m_nationalPausenSperre", true);
		m_NationWechselStatus = LoadClass.LadeByte("m_NationWechselStatus");
		m_NationswechselAngebot = LoadClass.LadeUShort("m_NationswechselAngebot", true);
		// The national team and its continent are derived from the loaded nationality rather than
		// read from the file.
		Nation spielerNation = Welt_H.SucheNation(m_NationID);
		m_Nationalteam = spielerNation.m_Nationalteam;
		m_NationKontinent = Welt_Search.GetKontinentfromNation(spielerNation);
		yield return nutzerZeitung.Load(vers);
		yield return m_nutzerZeitplanung.Load(vers);
		spielverhalten.Load();
		m_Eigenschaften.Load();
		zeile_anzahl = LoadClass.LadeByte("");
		Deb.LogLaden("Letztes Spiel Anzahl:" + zeile_anzahl);
		if (zeile_anzahl == 0)
		{
			Debug.Log("Kein letztes Spiel zum Laden vorhaden");
			m_letztesSpiel = null;
		}
		else
		{
			// An existing Spiel object is reused, and a new one is created only when none exists.
			if (m_letztesSpiel == null)
			{
				m_letztesSpiel = new Spiel();
			}
			yield return m_letztesSpiel.Load(vers);
		}
		yield return m_letztesSpiel_spielStats.Load(vers);
		yield return m_letztesSpielStatsHeim.Load(vers);
		yield return m_letztesSpielStatsGast.Load(vers);
		yield return m_SaisonStats.Load(vers);
		for (i = 0; i < 15; i++)
		{
			m_letztesSkillVor[i] = LoadClass.LadeByte("m_letztesSkillVor " + i);
		}
		for (i = 0; i < 15; i++)
		{
			m_letztesSkillNach[i] = LoadClass.LadeByte("m_letztesSkillNach " + i);
		}
		yield return m_NutzerKarriereHistorie.Load(obAlles, vers);
		if (LoadClass.LadeByte("m_SkipNextZeitung") > 0)
		{
			m_SkipNextZeitung = true;
		}
		else
		{
			m_SkipNextZeitung = false;
		}
		// These fields are read only when the save's Welt.VersionNr is above the threshold; with
		// older saves they keep their current values.
		if (Welt.VersionNr > 5)
		{
			TNachrichtText = LoadClass.LadeString("TNachrichtText");
		}
		if (Welt.VersionNr > 7)
		{
			KarriereEnde = LoadClass.LadeByte("KarriereEnde");
		}
		if (Welt.VersionNr > 9)
		{
			yield return m_NutzerHandy.Load(vers);
		}
		if (Welt.VersionNr > 11)
		{
			m_Eventbox.Load(vers);
		}
		if (Welt.VersionNr > 15)
		{
			woechentlicheLebenskosten = LoadClass.LadeInt("woechentlicheLebenskosten");
		}
		yield return true;
	}

    /// <summary>
    /// Pays match bonuses only when the player was on the pitch or came on, in any of the listed
    /// match states; other states pay nothing. Each bonus is halved on loan. For the match bonus,
    /// the agent's percentage is charged first: a bonus of 3,000 on loan becomes 1,500, and with a
    /// 10% agent share, 150 goes out and 1,500 comes in.
    /// </summary>
    public void SpielpraemienBerechnen(int punkte)
    {
        Enums.SpielPlatz wechsel = m_letztesSpiel_spielStats.m_wechsel;
        switch (wechsel)
        {
            case Enums.SpielPlatz.aufdemFeld:
            case Enums.SpielPlatz.verletzt:
            case Enums.SpielPlatz.wurdeeingewechselt:
            case Enums.SpielPlatz.wurdausgewechselt:
            case Enums.SpielPlatz.VerletztnachWechsel:
            case Enums.SpielPlatz.Hinausgestellt:
            case Enums.SpielPlatz.AusgewechseltNachHinausstellung:
                Vereinsvertrag spielerVertrag = (Vereinsvertrag)m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
                if (spielerVertrag != null)
                {
                    int vertragspraemie = spielerVertrag.getFeld(VertragsWert.VertragsWertTyp.spielPraemie).getWert();
                    if(istVerliehen)
                    {
                        // vertragspraemie / 2 is integer division before Mathf.Round, so 1,501
                        // becomes 750.
                        vertragspraemie = (int)Mathf.Round(vertragspraemie / 2);
                    }
                    if (vertragspraemie > 0)
                    {
                        long betraegeZuGutschrift = 0;
                        if (angestellte.m_Berater != null)
                        {
                            Beratervertrag bvert = (Beratervertrag)m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.beratervertrag);
                            if (bvert != null)
                            {
                                int t2 = bvert.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilSpielpraemie);
                                if (t2 > 0)
                                {
                                    betraegeZuGutschrift = vertragspraemie * t2 / 100;
                                }
                            }
                        }
                        if (betraegeZuGutschrift > 0)
                        {
                            AusgabenVerrechnen(betraegeZuGutschrift, Kalkulation.Kontobewegung.beraterGehalt, Sprache.Text(1761));
                        }
                        EinnahmenVerrechnen(vertragspraemie, Kalkulation.Kontobewegung.vereinsSpielPraem, "");
                    }
                    if (m_letztesSpiel_spielStats.m_Toranzahl > 0)
                    {
                        // The goal bonus is paid per goal in the last match: 500 per goal times 2
                        // goals gives 1,000.
                        int torspraemie = spielerVertrag.getFeld(VertragsWert.VertragsWertTyp.torPraemie).getWert() * m_letztesSpiel_spielStats.m_Toranzahl;
                        if (istVerliehen)
                        {
                            torspraemie = (int)Mathf.Round(torspraemie / 2);
                        }
                        if (torspraemie > 0)
                        {
                            EinnahmenVerrechnen(torspraemie, Kalkulation.Kontobewegung.vereinsTorPraem, "");
                        }
                    }
                    if (punkte > 0)
                    {
                        // punkte is the number of points the caller passes in; the point bonus is
                        // multiplied by it.
                        int punktspraemie = spielerVertrag.getFeld(VertragsWert.VertragsWertTyp.punktPraemie).getWert() * punkte;
                        if (istVerliehen)
                        {
                            punktspraemie = (int)Mathf.Round(punktspraemie / 2);
                        }
                        if (punktspraemie > 0)
                        {
                            EinnahmenVerrechnen(punktspraemie, Kalkulation.Kontobewegung.vereinsPunktPraem, "");
                        }
                    }
                }
                else
                {
                    Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
                }
                break;
        }
    }

    /// <summary>
    /// Runs after Load to rebuild state that is derived rather than saved. It refreshes the next
    /// opponent and the car types, and clears the skill-used flags. Club, league, nation and
    /// continent are set from the club contract, but only when that contract is valid. Then the
    /// room views are refreshed and the training values from the start of the week are restored.
    /// </summary>
    public IEnumerator LoadFill()
    {
        ZeitungGesehen = true;
        m_NutzerNextGegner.AktuellesSpiel();
        NutzerAuto.AutotypenErstellen();
        Vereinsvertrag aktuellerVertrag = (Vereinsvertrag)m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
        for (int SkillIDx = 0; SkillIDx < 13; SkillIDx++)
        {
            m_SPSkillVerwendet[SkillIDx] = false;
        }
        if (aktuellerVertrag != null)
        {
			if (aktuellerVertrag.istGueltig())
			{
                // Through the setter, so the TrainingsSpieler moves to the contract club; a loan
                // restored by Load still makes m_SpielVerein return the loan club afterwards.
                m_SpielVerein = aktuellerVertrag.m_Verein;
                m_Spielliga = Welt_Search.getLigaFuerVereinMitUID(m_SpielVerein.m_MannschaftsID);
                m_Spielnation = Welt_Search.getNationFuerLiga(m_Spielliga);
                m_Spielkontinent = Welt_Search.GetKontinentfromNation(m_Spielnation);
			}
        }
		if (WorkSpaceVisibilityController.getInstance() != null)
		{
			WorkSpaceVisibilityController.getInstance().CheckVisibility(false);
		}
		if (WohnzimmerVisibilityController.getInstance() != null)
		{
			WohnzimmerVisibilityController.getInstance().CheckVisibility();
		}
		Trainingswerte_Schirm.GetInstance().RestoreWochenstartWerte(this);
		yield return true;
	}

	/// <summary>
	/// Runs only while the balance is negative. For example, a balance of -120,000 with an ECB rate
	/// of 1 gives |−120,000 × 2 / 100| = 2,400, and 2,400 / 12 = 200 is charged.
	/// </summary>
	public void Zinsberechnung()
	{
		if (m_Konto < 0)
		{
			double jahreszins = Mathf.Abs(m_Konto * (Finanzen.ezbZins * 2f) / 100f);
			int zinsen = (int)jahreszins;
			zinsen /= 12;
			AusgabenVerrechnen(zinsen, Kalkulation.Kontobewegung.Zinsaufwand, Sprache.Text(1858));
		}
    }

    /// <summary>
    /// Sets up a new career: birthday, starting balance by mode and difficulty, the first monthly
    /// closing, year start, offers, cleared property and private life, club data, sponsors and the
    /// welcome mails, then the first new day.
    /// </summary>
    public void Spielstart()
	{
		Debug.Log("----------------------Spielstart " + GetNamen());
		int geburtsjahr = Main.instance.GetSpielewelt().m_Startjahr;
		geburtsjahr -= 17;
		DateTime date = new DateTime(geburtsjahr, 7, 1);
		m_Geburtstag = Zeit.GetDatum(date);
		m_NutzerSpieler.m_Geburtsdatum = m_Geburtstag;
		// Tournament starts get 20,000, 10,000 or 5,000 for difficulty 0, 1 or 2; normal careers
		// get 100,000, 50,000 or 10,000. Other difficulty values leave the balance unchanged.
		if (Game.IstTurnier())
		{
			if (Game.Schwierigkeitsgrad == 0)
			{
				m_Konto = 20000;
			}
			else if (Game.Schwierigkeitsgrad == 1)
			{
				m_Konto = 10000;
			}
			else if (Game.Schwierigkeitsgrad == 2)
			{
				m_Konto = 5000;
			}
		}
		else if (Game.Schwierigkeitsgrad == 0)
		{
			m_Konto = 100000;
		}
		else if (Game.Schwierigkeitsgrad == 1)
		{
			m_Konto = 50000;
		}
		else if (Game.Schwierigkeitsgrad == 2)
		{
			m_Konto = 10000;
		}
		// Closing slot 0 gets the starting balance, and slots 1 to 11 are set to 0 below, so the
		// first year's table starts empty apart from the opening month.
		kalkulation.setMonatsabschluss(0, m_Konto, "", false);
		JahresBeginn();
		for (int i = 1; i < 12; i++)
		{
			kalkulation.setMonatsabschluss(i, 0, "", false);
        }
		m_Verhandlungen.personalAngeboteGenerieren();
		m_Verhandlungen.initSponsorVerhandlungen();
		nutzereigentum.Reset();
		privatLeben.Reset();
		NutzerAuto.AutotypenErstellen();
		SpielerVereinsdatenGenerieren();
		sponsoren.ResetSponsoren();
		privatLeben.PrivatLebenStart();
		privatLeben.m_Nutzernachname = m_Name;
		string[] Parameter = new string[3];
		Parameter[0] = "";
		Parameter[1] = "";
		Parameter[2] = "";
		m_Mailbox.receiveMail(0u, Parameter, -99, 999u, obNeu: true);
		m_Mailbox.receiveMail(1u, Parameter, -99, 999u, obNeu: true);
		m_Mailbox.receiveMail(5u, Parameter, -99, 999u, obNeu: true);
		m_Mailbox.receiveMail(8u, Parameter, -99, 999u, obNeu: true);
		// Mail 2 gets the club name as parameter when the player has a club, and a language text
		// otherwise.
		if (m_SpielVerein != Verein_H.leerMannschaft)
		{
			Parameter[0] = m_SpielVerein.m_Name;
		}
		else
		{
			Parameter[0] = Sprache.Text(1859);
		}
		Parameter[1] = "";
		Parameter[2] = "";
		m_Mailbox.receiveMail(2u, Parameter, -99, 999u, obNeu: true);
		NutzerNeuerTag();
	}

	/// <summary>
	/// Format is first name, "|-", last name, "-" and Zeit.einmaligeZeitID(); called in the
	/// constructor while both names are empty.
	/// </summary>
	private void einmaligeID()
	{
		m_einmaligeID = m_Vorname + "|-" + m_Name + "-" + Zeit.einmaligeZeitID();
	}

	/// <summary>
	/// Does nothing without a club. With one, it sets the ten fan-item sales and stock counters to
	/// zero, adds the club co-trainer's data to the nation's trainer pools when his name is longer
	/// than one character, and adds one career station, which is pushed to Steam.
	/// </summary>
	private void SpielerVereinsdatenGenerieren()
	{
		if (m_SpielVerein != Verein_H.leerMannschaft)
		{
			Vereinsdatengenerieren(m_SpielVerein, Plazierung: false);
			for (int i = 0; i < 10; i++)
			{
				fanart.m_FanartikelVerkauf[i] = 0;
				fanart.m_FanartikelVorrat[i] = 0;
			}
			if (m_SpielVerein.m_mannschaft.m_coTrainer.m_TrnName.Length > 1)
			{
				m_Spielnation.m_TrnNamen.Add(m_SpielVerein.m_mannschaft.m_coTrainer.m_TrnName);
				m_Spielnation.m_TrnGeburtstage.Add(m_SpielVerein.m_mannschaft.m_coTrainer.m_TrnGeburtstag);
				m_Spielnation.m_TrnVornamen.Add(m_SpielVerein.m_mannschaft.m_coTrainer.m_TrnVorname);
				m_Spielnation.m_TrnKomp_Einstellungen.Add(m_SpielVerein.m_mannschaft.m_coTrainer.m_TrnKomp_Einstellung);
			}
			nutzerStatistik.d_Stationen++;
			Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Stationen, nutzerStatistik.d_Stationen);
        }
	}

	public void Vereinsdatengenerieren(Verein Mannschaft, bool Plazierung)
	{
	}

	/// <summary>
	/// Returns one column of four lines. With ueberschriften, it is a title plus the label and
	/// trainer name for the senior, U21 and U19 national teams. Without, it is an empty first line
	/// plus the player's trainer sympathy for trainers 1 to 3 as percentages, so the two calls line
	/// up line by line.
	/// </summary>
	public string getNationalteamTrainerString(bool ueberschriften)
	{
		string text = "";
		if (ueberschriften)
		{
			text += Sprache.Text(178);
			text = text + "\n" + Sprache.Text(609) + "   " + m_Nationalteam.t_Nation.m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnVorname + " " + m_Nationalteam.t_Nation.m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnName;
			text = text + "\n" + Sprache.Text(610) + " " + m_Nationalteam.t_Nation.m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnVorname + " " + m_Nationalteam.t_Nation.m_NationalteamU21.m_mannschaft.m_coTrainer.m_TrnName;
			text = text + "\n" + Sprache.Text(611) + " " + m_Nationalteam.t_Nation.m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnVorname + " " + m_Nationalteam.t_Nation.m_NationalteamU19.m_mannschaft.m_coTrainer.m_TrnName;
		}
		else
		{
			text = "";
			text = text + "\n" + m_NutzerSpieler.GetTrainerSymphatie(1) + "%";
			text = text + "\n" + m_NutzerSpieler.GetTrainerSymphatie(2) + "%";
			text = text + "\n" + m_NutzerSpieler.GetTrainerSymphatie(3) + "%";
		}
		return text;
	}

	/// <summary>
	/// Like getNationalteamTrainerString, one call gives labels and the other gives values in the
	/// same line order. The squad-rank line appears in both only when the player is in the national
	/// squad.
	/// </summary>
	public string getNationalteamInfoString(bool ueberschriften)
	{
		string text = "";
		if (ueberschriften)
		{
			text += Sprache.Text(124);
			text = text + "\n" + Sprache.Text(1692) + " ";
		}
		else
		{
			text += Welt_H.Nationalitaeten[m_NationID].m_Name;
			text += "\n";
			switch (m_NationalteamVerfuegbarkeit)
			{
				case 0:
					// Availability 0 gives one of two texts, depending on whether the player is in
					// the national squad.
					if (m_Nationalteam.m_mannschaft.m_Kader.Contains(m_NutzerSpieler))
					{
						text += Sprache.Text(1860);
					}
					else
					{
						text += Sprache.Text(1861);
					}
					break;
				case 1:
					text += Sprache.Text(1862);
					break;
				case 2:
					text += Sprache.Text(1863);
					break;
			}
		}
		if (m_Nationalteam.m_mannschaft.m_Kader.Contains(m_NutzerSpieler))
		{
			if (ueberschriften)
			{
				text = text + "\n" + Sprache.Text(1864) + " ";
			}
			else
			{
				text = text + "\n" + m_Nationalteam.m_mannschaft.getHierachiestufenStringFuerSpieler(m_NutzerSpieler);
			}
		}
		if (ueberschriften)
		{
			text = text + "\n" + Sprache.Text(495) + " ";
			text = text + "\n" + Sprache.Text(1865) + " ";
			text = text + "\n" + Sprache.Text(1751) + " ";
			text = text + "\n" + Sprache.Text(1866) + " ";
		}
		else
		{
			text = text + "\n" + m_NutzerSpieler.stats.m_Laenderspiele.ToString();
			text = text + "\n" + m_NutzerSpieler.stats.m_LaenderspieleGes.ToString();
			text = text + "\n" + m_NutzerSpieler.stats.m_Laenderspieltore.ToString();
			text = text + "\n" + m_NutzerSpieler.stats.m_LaenderspielToreGes.ToString();
		}
		return text;
	}

	public void StarteTunierModus()
	{
		// In tournament mode, the club team also serves as the national team.
		m_Nationalteam = m_SpielVerein;
	}

	/// <summary>
	/// Does nothing unless neuImVerein is true. When joining a new club, it deletes the team
	/// calendar's dates, sets the global training week to the current week, and lets statistics,
	/// fan articles and sponsors start new records for that week.
	/// </summary>
	public void DatenNeuEintragen(bool neuImVerein = false)
	{
		if (neuImVerein)
		{
			int aktWo;
			aktWo = Main.instance.GetSpielewelt().weltKalender.getAktWochenNummer();
			m_TrainingsSpieler.m_mannschaftsKalender.TermineLoeschen();
			Training_H.s_aktTrainingswoche = aktWo;
			nutzerStatistik.DatenNeuEintragen(neuImVerein, aktWo);
			fanart.DatenNeuEintragen();
			sponsoren.DatenNeuEintragen();
		}
	}

    public void Saisonende()
    {
		m_NutzerKarriereHistorie.Saisonende(this);
    }

	/// <summary>
	/// Season start: the loan ends first, so that m_SpielVerein returns the parent club again
	/// before its league is looked up. Then every subsystem and car gets its season start, and the
	/// per-season score is added through m_Score, which also updates Steam.
	/// </summary>
	public void Saisonstart()
	{
		m_BereitsGewechselt = false;
		if (istVerliehen)
		{
			beendeLeihe();
		}
		// Promotion or relegation may have moved the club to another league.
		m_Spielliga = Welt_Search.getLigaFuerVereinMitUID(m_SpielVerein.m_MannschaftsID);
		m_Spielnation = Welt_Search.getNationFuerLiga(m_Spielliga);
		m_Spielkontinent = Welt_Search.GetKontinentfromNation(m_Spielnation);
		nutzerStatistik.Saisonstart();
		m_Verhandlungen.Saisonstart();
		m_TrainingsSpieler.Saisonstart(this);
		nutzerZeitung.Saisonstart();
		m_NutzerNextGegner.Saisonstart();
		m_Interviewbox.Saisonstart();
		m_Eventbox.Saisonstart();
		for (int i = 0; i < m_Garage.Length; i++)
		{
			m_Garage[i].Saisonstart();
		}
		m_Score += SC_SettingScore.m_Saison;
		kalkulation.Saisonstart();
		m_SaisonStats.Saisonstart();
		m_NutzerKarriereHistorie.Saisonstart(this);
	}

	/// <summary>
	/// Returns 1 for retirement because of low happiness, 2 because of health at or below 100 (out
	/// of 10000), and 0 otherwise. The older the player above 40, the happier he must be to go on
	/// (60 above 40 up to 95 above 44).
	/// </summary>
	public int NutzerRuhestandNoetig()
	{
		if (m_NutzerSpieler.GetAlter() > 44)
		{
			if (privatLeben.m_Glueckslevel < 95)
			{
				return 1;
			}
		}
		else if (m_NutzerSpieler.GetAlter() > 43)
		{
			if (privatLeben.m_Glueckslevel < 90)
			{
				return 1;
			}
		}
		else if (m_NutzerSpieler.GetAlter() > 42)
		{
			if (privatLeben.m_Glueckslevel < 80)
			{
				return 1;
			}
		}
		else if (m_NutzerSpieler.GetAlter() > 41)
		{
			if (privatLeben.m_Glueckslevel < 70)
			{
				return 1;
			}
		}
		else if (m_NutzerSpieler.GetAlter() > 40 && privatLeben.m_Glueckslevel < 60)
		{
			return 1;
		}
		// Only reached when no age and happiness rule returned 1, so happiness-based retirement
		// takes precedence over health-based retirement.
		if (m_NutzerGesundheit <= 100)
		{
			return 2;
		}
		return 0;
	}

	/// <summary>
	/// Start of a playing season. It prepares finances, calendar and statistics, and resets the
	/// training week to 1. Without a club, it runs a club search. A national-team search runs
	/// unless the national team reference is null, or it is already set in the world's start year.
	/// Then it refreshes the national coaches, history, training and the special-skill choice.
	/// </summary>
	public void Spielbeginn(bool ausDemSpielverlauf = false)
	{
		finanzen.Spielbeginn();
		terminkalender.Saisonstart();
		TNachrichtText = "";
		Training_H.s_aktTrainingswoche = 1;
		nutzerStatistik.Saisonstart();
		if (m_SpielVerein == Verein_H.leerMannschaft)
		{
			List<Verein> TMannschaften = new List<Verein>();
			SucheTrnMannschaften(TMannschaften, Saisonanfang: true);
		}
		Welt spielerWelt = m_Spielwelt;
		uint aktJahr = Main.instance.GetSpielewelt().weltKalender.getaktJahr();
		bool NationalTeamSuchen = true;
		if (aktJahr == spielerWelt.m_Startjahr && m_Nationalteam != Verein_H.leerMannschaft)
		{
			NationalTeamSuchen = false;
		}
		if (m_Nationalteam == null)
		{
			NationalTeamSuchen = false;
		}
		if (NationalTeamSuchen)
		{
			List<Verein> Mannschaften = new List<Verein>();
			SucheTrnMannschaften(Mannschaften, Saisonanfang: true, Nationalteam: true);
		}
		spielerWelt.PruefeNationaltrainer();
		// True only when both bits of the mask 0xC are set in the club's attributes.
		if ((m_SpielVerein.m_Attribute & 0xC) == 12)
		{
			Bilanz_H.GetTrainerGehalt(10, m_Spielliga.m_Rang, m_Spielliga.ObProfiliga());
      	}
		wetten.Saisonstart();
		m_NutzerKarriereHistorie.Spielbeginn(this);
		m_TrainingsSpieler.Saisonstart(this);
		m_TrainingsSpieler.getTrainingstagebuch().prepareWochentagebuch(Main.instance.GetSpielewelt().weltKalender.AktWocheGetWelttagNummer(0));
		// With nullZulassen false, a skill value of 0 always leads to a random pick.
		SkillwahlPruefen(false);
	}

	/// <summary>
	/// Stores the reason and removes every open sponsor, loan and club offer and all mails.
	/// </summary>
	public void KarriereBeenden(int Grund)
	{
		KarriereEnde = (byte)Grund;
		m_Verhandlungen.sponsorAngeboteZuruecksetzen();
		m_Verhandlungen.leihAngeboteZuruecksetzen();
		m_Verhandlungen.sponsorAngeboteZuruecksetzen();
		m_Verhandlungen.vereinsAngeboteZuruecksetzen();
		m_Mailbox.ClearMails();
	}

	/// <summary>
	/// Fills Mannschaften with clubs or national teams that would take the player and returns
	/// whether any candidate existed. A team is scored against the threshold Enfang, which starts
	/// at m_Level; favourites lower the score and hated clubs raise it. The candidates are then
	/// reduced: the player's own teams are removed, strong candidates are kept at higher levels,
	/// and a random cut leaves one to three offers.
	/// </summary>
	public bool SucheTrnMannschaften(List<Verein> Mannschaften, bool Saisonanfang = false, bool Nationalteam = false)
	{
		Verein[] Sym = new Verein[3]
		{
			Verein_H.leerMannschaft,
			Verein_H.leerMannschaft,
			Verein_H.leerMannschaft
		};
		Welt spielerWelt = m_Spielwelt;
		int[] Pos2 = new int[4];
		int[] Puffer = new int[4];
		int EnCount = 0;
		int Enfang = 0;
		int Wi = 0;
		// Empties the caller's list, so the result holds only this search's candidates.
		Mannschaften.RemoveAll((v) => true);
		Enfang = m_Level;
		while (Enfang < 11)
		{
			Pos2[0] = 0;
			Puffer[0] = spielerWelt.m_Kontinente.GetSize();
			while (Pos2[0] < Puffer[0])
			{
				Kontinent SpielerKontinent = spielerWelt.m_Kontinente.GetAt(Pos2[0]);
				Pos2[1] = 0;
				Puffer[1] = SpielerKontinent.m_Nationen.GetSize();
				while (Pos2[1] < Puffer[1])
				{
					Nation Nationen = SpielerKontinent.m_Nationen.GetAt(Pos2[1]);
					if (Nationalteam)
					{
						// National score: average strength × 5 - threshold × 5; the favourite
						// nation gets 25 off, and teams scoring below 79 qualify. For example,
						// strength 20 at threshold 5 gives 100 - 25 = 75.
						EnCount = ((int)Nationen.m_Nationalteam.m_mannschaft.GetStaerkeDurchschnitt() * 5) - (Enfang * 5);
						if (Nationen.m_LandID == m_Sympathie.m_LieblingsNation)
						{
							EnCount -= 25;
							Sym[0] = Nationen.m_Nationalteam;
						}
						if (EnCount < 79)
						{
							Mannschaften.Add(Nationen.m_Nationalteam);
						}
					}
					else
					{
						Pos2[2] = 0;
						Puffer[2] = Nationen.m_Ligen.GetSize();
						while (Pos2[2] < Puffer[2])
						{
							Liga Ligen = Nationen.m_Ligen.GetAt(Pos2[2]);
							// Leagues with bit 0x40 set in m_LigaAttribute are skipped entirely.
							if ((Ligen.m_LigaAttribute & 0x40) == 0)
							{
								Pos2[3] = 0;
								Puffer[3] = Ligen.m_Mannschaften.GetSize();
								while (Pos2[3]  < Puffer[3])
								{
									Verein Mannschaftent = Ligen.m_Mannschaften.GetAt(Pos2[3]);
									// Club score: strength × 2 - threshold × 6, plus three tenths
									// of GetWurzel of the team points divided by 5.
									EnCount = ((int)Mannschaftent.m_mannschaft.GetStaerkeDurchschnitt() * 2) - (Enfang * 6);
									EnCount += MathHilfen.GetWurzel((int)(Mannschaftent.m_mannschaft.GetMannschaftspunkte(Ligen.ObProfiliga(), Ligen.m_Rang) / 5), 2) * 3 / 10;
									Wi = (int)Mannschaftent.m_Bilanz.GetWirtschaftlichkeit(Ligen, Mannschaftent);
									// The club's economy value is pulled three quarters of the way
									// toward 100 and then gets +10 - threshold. It scales the
									// score as a percentage: a value of 60 becomes 60 + 30 = 90,
									// then 100 at threshold 0, leaving the score unchanged; 140
									// becomes 110, then 120, raising it by a fifth.
									if (Wi < 100)
									{
										Wi += (100 - Wi) * 3 >> 2;
									}
									else
									{
										Wi -= (Wi - 100) * 3 >> 2;
									}
									Wi += 10;
									Wi -= Enfang;
									if (Wi != 0)
									{
										EnCount *= Wi;
										EnCount /= 100;
									}
									// Only the first matching favourite slot counts. The matching
									// club is remembered in Sym, so that the random cut below does
									// not remove it.
									if (Mannschaftent.m_MannschaftsID == m_Sympathie.m_Lieblingsvereine[0])
									{
										EnCount -= 20;
										Sym[0] = Mannschaftent;
									}
									else if (Mannschaftent.m_MannschaftsID == m_Sympathie.m_Lieblingsvereine[1])
									{
										EnCount -= 20;
										Sym[1] = Mannschaftent;
									}
									else if (Mannschaftent.m_MannschaftsID == m_Sympathie.m_Lieblingsvereine[2])
									{
										EnCount -= 20;
										Sym[2] = Mannschaftent;
									}
									if (Mannschaftent.m_MannschaftsID == m_Sympathie.m_Hassvereine[0])
									{
										EnCount += 30;
									}
									else if (Mannschaftent.m_MannschaftsID == m_Sympathie.m_Hassvereine[1])
									{
										EnCount += 30;
									}
									else if (Mannschaftent.m_MannschaftsID == m_Sympathie.m_Hassvereine[2])
									{
										EnCount += 30;
									}
									int addStaerke = 0;
									if (Saisonanfang)
									{
										addStaerke = 1;
									}
									// Clubs qualify below 60, or below 67 when searching at season
									// start.
									if (EnCount < 60 + (addStaerke * 7))
									{
										Mannschaften.Add(Mannschaftent);
									}
									Pos2[3]++;
								}
							}
							Pos2[2]++;
						}
					}
					Pos2[1]++;
				}
				Pos2[0]++;
			}
			// One pass is enough for national or mid-season searches. At season start, the loop
			// stops once there are more than 2 candidates and either the level is at least 4 or
			// there are at least 15 candidates; otherwise the threshold rises by one and all
			// candidates are counted again.
			if (!Saisonanfang || Nationalteam)
			{
				Enfang = 11;
			}
			else if (Mannschaften.GetSize() > 2 && (m_Level >= 4 || Mannschaften.GetSize() >= 15))
			{
				Enfang = 11;
			}
			else
			{
				Enfang++;
			}
		}
		Pos2[0] = 0;
		Puffer[0] = Mannschaften.GetSize();
		// Removes the current club and the national team; the index and length step back after
		// each removal so that no entry is skipped.
		while (Pos2[0] < Puffer[0])
		{
			Verein verein = Mannschaften.GetAt(Pos2[0]);
			if (verein == m_SpielVerein || verein == m_Nationalteam)
			{
				Mannschaften.RemoveAt(Pos2[0]);
				Pos2[0]--;
				Puffer[0]--;
			}
			Pos2[0]++;
		}
		if (Mannschaften.GetSize() > 0)
		{
			// Upper circle size: half the candidates, all of them when half is below 3, and at
			// most 10. For example, 24 candidates give 12, cut to 10.
			int MaxObererKreis = Mannschaften.GetSize() >> 1;
			if (MaxObererKreis < 3)
			{
				MaxObererKreis = Mannschaften.GetSize();
			}
			if (MaxObererKreis > 10)
			{
				MaxObererKreis = 10;
			}
			int anzahl = Mannschaften.GetSize();
			// Above level 3, candidates are removed from the weakest upward (strength × 10 up to
			// 10, then 12, 14, ...) until at most MaxObererKreis remain.
			if (anzahl > MaxObererKreis && m_Level > 3)
			{
				for (int i = 10; i < 110; i += 2)
				{
					Pos2[0] = 0;
					Puffer[0] = Mannschaften.GetSize();
					while (Pos2[0] < Puffer[0])
					{
						Verein verein = Mannschaften.GetAt(Pos2[0]);
						EnCount = (int)(verein.m_mannschaft.GetStaerkeDurchschnitt() * 10f);
						if (EnCount <= i)
						{
							Mannschaften.RemoveAt(Pos2[0]);
							Pos2[0]--;
							Puffer[0]--;
							anzahl--;
						}
						if (anzahl <= MaxObererKreis)
						{
							break;
						}
						Pos2[0]++;
					}
					if (anzahl <= MaxObererKreis)
					{
						break;
					}
				}
			}
			// Keeps 2 teams at season start and 1 otherwise, plus 1 more when RandN.Int(2) returns
			// 0, but never more than are available.
			int AddMannschaften;
			if (Saisonanfang)
			{
				AddMannschaften = 2;
			}
			else
			{
				AddMannschaften = 1;
			}
			if (RandN.Int(2) == 0)
			{
				AddMannschaften++;
			}
			if (AddMannschaften > Mannschaften.GetSize())
			{
				AddMannschaften = Mannschaften.GetSize();
			}
			Pos2[0] = 0;
			Puffer[0] = Mannschaften.GetSize() - AddMannschaften;
			int Retry = 0;
			while (Pos2[0] < Puffer[0])
			{
				EnCount = RandN.Int(Mannschaften.GetSize());
				// Random entries are removed until AddMannschaften remain. Favourites in Sym are
				// spared until the loop has run 10,000 times in total, after which any entry may
				// go.
				if (Mannschaften.GetAt(EnCount) != Sym[0] && Mannschaften.GetAt(EnCount) != Sym[1] && Mannschaften.GetAt(EnCount) != Sym[2] || Retry > 10000)
				{
					Mannschaften.RemoveAt(EnCount);
					Pos2[0]++;
				}
				Retry++;
			}
			return true;
		}
		return false;
	}

	public string GetNamen()
	{
		string Name = m_Vorname + " " + m_Name;
		return Name;
	}

	/// <summary>
	/// Formats the balance through HF.FormatGTZ and appends the euro sign.
	/// </summary>
	public string GetKontoText()
	{
		HF.FormatGTZ((uint)m_Konto);
		return HF.FormatGTZ(m_Konto) + " €";
	}

	public string GetStaerkeText()
	{
		return m_NutzerSpieler.GetStaerkeInfoString();
	}

	/// <summary>
	/// Copies names and nationality onto the player object and gives it a new UID from the world.
	/// </summary>
	public void InitNutzerSpieler(Enums.StaerkeStufe neueStufe)
	{
		m_NutzerSpieler.m_Vorname = m_Vorname;
		m_NutzerSpieler.m_Name = m_Name;
		m_NutzerSpieler.m_NationID[0] = m_NationID;
		m_NutzerSpieler.m_spielerUID = Welt.getNextSpielerUID();
	}

	/// <summary>
	/// Daily end: counts a sick day when the player is out, clears old mails and interviews, and
	/// runs one day of special-skill training.
	/// </summary>
	public void TagEnde()
	{
		if (m_NutzerSpieler.m_Ausfalldauer > 0)
		{
            nutzerStatistik.m_gesamtKrankheitstage++;
            Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.gesamtKrankheitstage, (int)nutzerStatistik.m_gesamtKrankheitstage);
			m_MonatsKrankheitstage++;
		}

		m_Mailbox.deleteOldMails();
		m_Interviewbox.deleteOldInterviews();
		BerechneFaehigkeitsFortschritt();
    }

	/// <summary>
	/// Returns true only when no special skill is left to learn. The current choice m_SPSkill3 is
	/// kept unless it is 0 (with nullZulassen false), one of the player's two built-in skills, or
	/// already at 100. In those cases a random remaining skill is chosen, or 0 when none is left.
	/// </summary>
	private bool SkillwahlPruefen(bool nullZulassen = true)
	{
		bool komplettdurchKontrolliert = false;
		bool durchKontrolliert = false;
		int currentSkill = m_SPSkill3;
		if (currentSkill == 0)
		{
			if (nullZulassen)
			{
				currentSkill = 1;
			}
			else
			{
				currentSkill = 1;
				durchKontrolliert = true;
			}
		}
		if (currentSkill == m_NutzerSpieler.m_SPSkill || currentSkill == m_NutzerSpieler.m_SPSkill2)
		{
			durchKontrolliert = true;
		}
		if (m_SPSkill3Fortschritt[currentSkill - 1] >= 100)
		{
			durchKontrolliert = true;
		}
		if (durchKontrolliert)
		{
			List<int> moeglicheSkills = new List<int>();
			moeglicheSkills.Clear();
			for (int i = 0; i < 13; i++)
			{
				// Candidates are zero-based indexes; the player's skills are one-based, hence i +
				// 1. For example, with skills 2 and 5 and skill 4 learned, indexes 1, 3 and 4 are
				// left out.
				if (i + 1 != m_NutzerSpieler.m_SPSkill && i + 1 != m_NutzerSpieler.m_SPSkill2 && m_SPSkill3Fortschritt[i] < 100)
				{
					moeglicheSkills.Add(i);
				}
			}
			if (moeglicheSkills.Count == 0)
			{
				komplettdurchKontrolliert = true;
			}
			List<int> liste = moeglicheSkills;
			System.Random rng = new System.Random();
			if (moeglicheSkills.Count > 0)
			{
				// Shuffles by sorting on random keys; the first element plus one becomes the new
				// skill number.
				liste = moeglicheSkills.OrderBy((int a) => rng.Next()).ToList();
			}
			if (liste != null)
			{
				if (liste.Count > 0)
				{
					m_SPSkill3 = (byte)(liste[0] + 1);
				}
				else
				{
					m_SPSkill3 = 0;
				}
			}
			else
			{
				m_SPSkill3 = 0;
			}
		}
		return komplettdurchKontrolliert;
	}

	/// <summary>
	/// One training day for the special skill. Without a coach, the gain is drawn from 0 to 3, or 5
	/// to 10 in tournament mode. A personal coach replaces that range by competence, from 0 to 4 up
	/// to 3 to 7. bonus shifts both ends, and UnityEngine.Random.Range excludes the upper end for
	/// ints. A skill-development agent doubles the gain: a genial coach gives 3 to 6, doubled to 6
	/// to 12.
	/// </summary>
	public void BerechneFaehigkeitsFortschritt(int bonus = 0)
	{
		int zeitaufwand = 0;
		int min = 0;
		int max = 3;
		if (m_SPSkill3 == 0)
		{
			return;
		}
		if (Game.IstTurnier())
		{
			min = 5;
			max = 10;
		}
		if (angestellte.m_PersonalCoach != null)
		{
			switch (angestellte.m_PersonalCoach.getKompetenzStufe())
			{
				case Enums.KompetenzStufe.schlecht:
					min = 0;
					max = 4;
					break;
				case Enums.KompetenzStufe.normal:
					min = 1;
					max = 5;
					break;
				case Enums.KompetenzStufe.gut:
					min = 2;
					max = 5;
					break;
				case Enums.KompetenzStufe.sehrgut:
					min = 2;
					max = 6;
					break;
				case Enums.KompetenzStufe.genial:
					min = 3;
					max = 7;
					break;
			}
		}
		min += bonus;
		max += bonus;
		zeitaufwand = UnityEngine.Random.Range(min, max);
		SkillwahlPruefen();
		if (angestellte.m_Berater != null)
		{
			if (angestellte.m_Berater.getBeraterCharakter() == Enums.BeraterCharakter.Faehigkeitsentwicklung)
			{
				zeitaufwand *= 2;
			}
		}
		// Progress is made only when the player is not out and the month's budget covers the
		// training cost, which is then deducted.
		if (m_NutzerSpieler.m_Ausfalldauer <= 0 && m_Zeitbudget >= SC_SettingTraining.zeitkostenSpecialSkillTraining)
		{
			m_Zeitbudget -= (uint)SC_SettingTraining.zeitkostenSpecialSkillTraining;
			Zeiteintrag zeiteintrag = new Zeiteintrag();
			ushort tDay = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag;
			ushort tMonth = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;
			ushort tYear = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr;
            zeiteintrag.initZeiteintrag(1017, SC_SettingTraining.zeitkostenSpecialSkillTraining, 0, tDay, tMonth, tYear);
			m_SPSkill3Fortschritt[m_SPSkill3 - 1] += (byte)zeitaufwand;
		}
		// On reaching 100, the value is capped, an achievement is unlocked and the user is
		// notified. The second SkillwahlPruefen call picks the next skill, and the text reports
		// either that skill or that none is left.
		if (m_SPSkill3Fortschritt[m_SPSkill3 - 1] >= 100)
		{
			m_SPSkill3Fortschritt[m_SPSkill3 - 1] = 100;
			Main.instance.steamStatCommunicator.UnlockAssImAermelAchievement();
			string Ueberschrift = Sprache.Text2(70);
			string Head1 = Sprache.Text(133);
			string Info = Sprache.Text2(71) + ".";
			Info = Info + " " + Sprache.Text2(72);
			Info = Info + "\n" + Spieler_H.SpecialSkillText(m_SPSkill3) + "\n\n";
			if (SkillwahlPruefen())
			{
				Info += Sprache.Text2(73);
			}
			else
			{
				Info += Sprache.Text2(74);
				Info = Info + "\n" + Spieler_H.SpecialSkillText(m_SPSkill3);
				Info = Info + "\n\n" + Sprache.Text2(75);
			}
			m_NutzerNotification.NotifyNutzer(this, NutzerNotification.notificationArt.mailUndPopup, Ueberschrift, Head1, Info, "", NutzerNotification.notificationInputZiel.keines, "");
		}
	}

	/// <summary>
	/// Nr is the one-based skill number; true once its progress has reached 100.
	/// </summary>
	public bool NutzerSkilAntrainiert(int Nr)
	{
		if (m_SPSkill3Fortschritt[Nr - 1] >= 100)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Resets progress only for a fully learned skill; skills still in training keep their
	/// progress.
	/// </summary>
	public void NutzerSkillTrainingNullstellen(int Nr)
	{
		if (m_SPSkill3Fortschritt[Nr - 1] >= 100)
		{
			m_SPSkill3Fortschritt[Nr - 1] = 0;
		}
	}

	/// <summary>
	/// Clears the lineup bonus of the national team (1) or the club (0), and then lets Spiel_H
	/// recompute the trainer's lineup bonus.
	/// </summary>
	public void MatchEnde(bool Liga, bool National, int PTyp = 0)
	{
		if (National)
		{
			m_Sympathie.AufstellungsbonusNullstellen(1);
		}
		else
		{
			m_Sympathie.AufstellungsbonusNullstellen(0);
		}
		Spiel_H.TrainerAufstellungsbonus(National, this);
	}

    /// <summary>
    /// Lists owned items with a trait effect, skipping those for which
    /// checkCharakterWirkung(keiner) is true. With a specific trait, only items affecting that
    /// trait are listed. first gives the names column; otherwise the strength column, with a plus
    /// sign on positive values, in the same order.
    /// </summary>
    public string getEigenschaftSpezialfaehigkeitEinflussString(bool first, Enums.Charakter checkCharakter = Enums.Charakter.keiner)
    {
        string text = "";
		foreach (Eigentum eig in nutzereigentum.m_aktEigentum)
		{
			if (!eig.checkCharakterWirkung(Enums.Charakter.keiner))
			{
				if (eig.checkCharakterWirkung(checkCharakter) || checkCharakter == Enums.Charakter.keiner)
				{
					if (first)
					{
						text += eig.s_Bezeichnung;
                        text += "\n";
                    }
					else
					{
						string outp = "";
						sbyte wert = eig.getCharakterwirkungStaerke(checkCharakter);

                        if (wert > 0)
						{	
							outp = "+" + wert;
						}
						else
						{
							outp = "" + wert;
						}
						text += outp;
                        text += "\n";
                    }
                }
            }
		}
		return text;
    }

    /// <summary>
    /// Builds the label or value column for the monthly time budget in the same line order, with a
    /// line only for non-zero effects. Values read as hours taken: the trait line is negated (a
    /// trait effect of +1 shows -3), and the staff lines show -1, matching UpdateZeitbudget(-1),
    /// which adds an hour.
    /// </summary>
    public string getZeitbudgetEinflussString(bool ueberschriften)
    {
        string text = "";
        uint value = m_Verhandlungen.getSponsorZeitaufwand();
        if (value != 0)
        {
            if (ueberschriften)
            {
				text = text + "\n" + Sprache.Text(669) + " " + Sprache.Text(1867);
            }
            else
            {
                text = text + "\n" + value;
            }
        }
        value = m_Verhandlungen.getVereinsZeitaufwand();
        if (value != 0)
        {
            if (ueberschriften)
            {
                text = text + "\n" + Sprache.Text(669) + " " + Sprache.Text(125);
            }
            else
            {
                text = text + "\n" + value;
            }
        }
        if (privatLeben.LP_AnzahlKinder > 0)
        {
            value = privatLeben.getKinderZeitaufwand();
            if (value != 0)
            {
                if (ueberschriften)
                {
                    text = text + "\n" + Sprache.Text(1868);
                }
                else
                {
                    text = text + "\n" + value;
                }
            }
        }
        if (privatLeben.LP_verheiratet > 0)
        {
            value = privatLeben.getPartnerZeitaufwand();
            if (value != 0)
            {
                if (ueberschriften)
                {
                    text = text + "\n" + Sprache.Text(1682);
                }
                else
                {
                    text = text + "\n" + value;
                }
            }
        }
        int eigentumswert2 = nutzereigentum.getEigentumZeitbonus();
        if (eigentumswert2 != 0)
        {
            if (ueberschriften)
            {
                text = text + "\n" + Sprache.Text(679);
            }
            else
            {
                text = text + "\n" + eigentumswert2;
            }
        }

        int monatszeitImMonatWert = 0;
        int charakterEigenschaftDuerftWenigTraining = Charakter_H.GetCharakterWirkung(Enums.attribut.monatszeit, this);
        if (charakterEigenschaftDuerftWenigTraining > 0)
        {
            monatszeitImMonatWert -= 3 * charakterEigenschaftDuerftWenigTraining;
            if (ueberschriften)
            {
                text = text + "\n" + Sprache.Text(1869) + " (" + Sprache.Text(122) + ")";
            }
            else
            {
                text = text + "\n" + monatszeitImMonatWert;
            }
        }
        else if (charakterEigenschaftDuerftWenigTraining < 0)
        {
            monatszeitImMonatWert += 3 * Mathf.Abs(charakterEigenschaftDuerftWenigTraining);
            if (ueberschriften)
            {
                text = text + "\n" + Sprache.Text(1869) + " (" + Sprache.Text(115) + ")";
            }
            else
            {
                text = text + "\n" + monatszeitImMonatWert;
            }
        }

        int zeit = privatLeben.ZeitBudget();
        if (zeit != 0)
        {
            if (ueberschriften)
            {
                text = text + "\n" + Sprache.Text(469);
            }
            else
            {
                text = text + "\n" + zeit;
            }
        }
        switch (m_NationalteamVerfuegbarkeit)
        {
            case 1:
                if (ueberschriften)
                {
                    text = text + "\n" + Sprache.Text(1870);
                }
                else
                {
                    text = text + "\n" + 2;
                }
                break;
            case 2:
                if (ueberschriften)
                {
                    text = text + "\n" + Sprache.Text(1870);
                }
                else
                {
                    text = text + "\n" + 4;
                }
                break;
        }
        // The licence test is the same as in AutoZeitBudget: status outside 10 to 100 shows the
        // m_FuehrerscheinEinsatz cost, otherwise the Fahrstil gain.
        if (m_FuehrerscheinStatus < 10 || m_FuehrerscheinStatus > 100)
        {
            int zw2 = 0;
            switch (m_FuehrerscheinEinsatz)
            {
                case 0:
                    zw2 = 1;
                    break;
                case 1:
                    zw2 = 2;
                    break;
                case 2:
                    zw2 = 3;
                    break;
                case 3:
                    zw2 = 5;
                    break;
            }
            if (zw2 != 0)
            {
                if (ueberschriften)
                {
                    text = text + "\n" + Sprache.Text(1395);
                }
                else
                {
                    text = text + "\n" + zw2;
                }
            }
        }
        else
        {
            int zw3 = 0;
            switch (m_Fahrstil)
            {
                case 0:
                    zw3++;
                    break;
                case 1:
                    zw3 += 2;
                    break;
                case 2:
                    zw3 += 3;
                    break;
                case 3:
                    zw3 += 5;
                    break;
            }
            if (zw3 != 0)
            {
                if (ueberschriften)
                {
                    text = text + "\n" + Sprache.Text(1394);
                }
                else
                {
                    text = text + "\n" + zw3;
                }
            }
        }
        if (angestellte.m_FitnessTrainer != null && angestellte.m_FitnessTrainer.getFitnessCharakter() == Enums.FitnesTrainerCharakter.Zeitmanagement)
        {
            if (ueberschriften)
            {
                text = text + "\n" + Sprache.Text(347) + " " + Sprache.Text(351);
            }
            else
            {
                text = text + "\n" + -1;
            }
        }
        if (angestellte.m_Physio != null && angestellte.m_Physio.getPhysioCharakter() == Enums.PhysioSpezialisierung.Stressabbau)
        {
            if (ueberschriften)
            {
                text = text + "\n" + Sprache.Text(349) + " " + Sprache.Text(473);
            }
            else
            {
                text = text + "\n" + -1;
            }
        }
        return text;
    }

    /// <summary>
    /// Recomputes the monthly hours. The planning history is updated first with last month's budget
    /// and planned hours. Tournament careers get a fixed base of 29, 19 or 9 plus the trait effect
    /// once. Normal careers start from 80, 60 or 40, subtract sponsor, club, children and partner
    /// time, apply three times the trait effect, and then let the helper methods adjust
    /// m_Zeitbudget. Each effect is logged as a Zeiteintrag.
    /// </summary>
    public void calculateMonatsZeitbudget(bool mitKalenderTag = true)
	{
		int zeitbudget = (int)m_Zeitbudget;
		m_nutzerZeitplanung.TerminHistorieAktualisieren((uint)zeitbudget, (uint)m_nutzerZeitplanung.getPlanstunden());
		int zeitVorAbzuegen = 0;
		int monatszeitImMonatWert = Charakter_H.GetCharakterWirkung(Enums.attribut.monatszeit, this);
		if (Game.IstTurnier())
		{
			if (Game.Schwierigkeitsgrad == 0)
			{
				zeitbudget = 29;
			}
			else if (Game.Schwierigkeitsgrad == 1)
			{
				zeitbudget = 19;
			}
			else if (Game.Schwierigkeitsgrad == 2)
			{
				zeitbudget = 9;
			}
			if (monatszeitImMonatWert > 0)
			{
				zeitbudget += monatszeitImMonatWert;
				zeitVorAbzuegen -= monatszeitImMonatWert;
			}
			else if (monatszeitImMonatWert < 0)
			{
				zeitbudget -= Mathf.Abs(monatszeitImMonatWert);
				if (zeitbudget < 0)
				{
					zeitbudget = 0;
				}
				zeitVorAbzuegen += Mathf.Abs(monatszeitImMonatWert);
			}
			if (zeitbudget <= 0)
			{
				m_Zeitbudget = 0;
			}
			else
			{
				m_Zeitbudget = (uint)zeitbudget;
			}
		}
		else
		{
			if (Game.Schwierigkeitsgrad == 0)
			{
				zeitbudget = 80;
			}
			else if (Game.Schwierigkeitsgrad == 1)
			{
				zeitbudget = 60;
			}
			else if (Game.Schwierigkeitsgrad == 2)
			{
				zeitbudget = 40;
			}
			uint sponsorZeitaufwand = m_Verhandlungen.getSponsorZeitaufwand();
			// When mitKalenderTag is false, the entries get 9999 as day, month and year.
			ushort tDay = 9999;
			ushort tMonth = 9999;
			ushort tYear = 9999;
			if (mitKalenderTag)
			{
				tDay = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag;
				tMonth = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;
				tYear = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr;
			}
			if (sponsorZeitaufwand > 0)
			{
                Zeiteintrag zeiteintrag = new Zeiteintrag();
				zeiteintrag.initZeiteintrag(1001, (int)sponsorZeitaufwand, 0, tDay, tMonth, tYear);
				m_nutzerZeitplanung.AddEintrag(zeiteintrag);
			}
			// Sponsor and club costs are subtracted even when they are 0; only the log entries
			// depend on them being positive.
			zeitbudget -= (int)sponsorZeitaufwand;
			uint vereinsZeitaufwand = m_Verhandlungen.getVereinsZeitaufwand();
			if (vereinsZeitaufwand > 0)
			{
                Zeiteintrag zeiteintrag = new Zeiteintrag();
				zeiteintrag.initZeiteintrag(1002, (int)vereinsZeitaufwand, 0, tDay, tMonth, tYear);
				m_nutzerZeitplanung.AddEintrag(zeiteintrag);
			}
			zeitbudget -= (int)vereinsZeitaufwand;
			if (privatLeben.LP_AnzahlKinder > 0)
			{
				uint kinderzeitaufwand = privatLeben.getKinderZeitaufwand();
				if (kinderzeitaufwand > 0)
				{
                    Zeiteintrag zeiteintrag = new Zeiteintrag();
					zeiteintrag.initZeiteintrag(1012, (int)kinderzeitaufwand, 0, tDay, tMonth, tYear);
					m_nutzerZeitplanung.AddEintrag(zeiteintrag);
					zeitbudget -= (int)kinderzeitaufwand;
                }
				// Runs whenever the player has children, even when their time cost is 0.
				privatLeben.Erziehung();
			}
			if (privatLeben.LP_verheiratet > 0 && privatLeben.LP_partnerzeit > 0)
			{
				uint partnerzeitaufwand = privatLeben.getPartnerZeitaufwand();
                Zeiteintrag zeiteintrag = new Zeiteintrag();
				zeiteintrag.initZeiteintrag(1014, (int)partnerzeitaufwand, 0, tDay, tMonth, tYear);
				m_nutzerZeitplanung.AddEintrag(zeiteintrag);
				zeitbudget -= (int)partnerzeitaufwand;
			}
			// Three hours per trait point. For example, at difficulty 1 with sponsor 10, club 8
			// and a trait effect of -1: 60 - 10 - 8 - 3 = 39.
			if (monatszeitImMonatWert > 0)
			{
				zeitbudget += 3 * monatszeitImMonatWert;
				// The net trait adjustment is logged with the opposite sign as entry 1009: a +2
				// trait logs -6.
				zeitVorAbzuegen -= 3 * monatszeitImMonatWert;
			}
			else if (monatszeitImMonatWert < 0)
			{
				zeitbudget -= 3 * Mathf.Abs(monatszeitImMonatWert);
				if (zeitbudget < 0)
				{
					zeitbudget = 0;
				}
				zeitVorAbzuegen += 3 * Mathf.Abs(monatszeitImMonatWert);
			}
			if (zeitVorAbzuegen != 0)
			{
                Zeiteintrag zeiteintrag = new Zeiteintrag();
				zeiteintrag.initZeiteintrag(1009, zeitVorAbzuegen, 0, tDay, tMonth, tYear);
				m_nutzerZeitplanung.AddEintrag(zeiteintrag);
			}
			// These calls change m_Zeitbudget directly, so the local zeitbudget is stored first and
			// read back before the final write.
			m_Zeitbudget = (uint)Mathf.Max(zeitbudget, 0);
			AutoZeitBudget(tDay, tMonth, tYear);
			EigentumZeitBudget(tDay, tMonth, tYear);
			int privatlebenzeit = privatLeben.ZeitBudget();
			if (privatlebenzeit != 0)
			{
                Zeiteintrag zeiteintrag = new Zeiteintrag();
				zeiteintrag.initZeiteintrag(1006, privatlebenzeit, 0, tDay, tMonth, tYear);
				m_nutzerZeitplanung.AddEintrag(zeiteintrag);
				UpdateZeitbudget(privatlebenzeit);
			}
			if (angestellte.m_FitnessTrainer != null)
			{
				if (angestellte.m_FitnessTrainer.getFitnessCharakter() == Enums.FitnesTrainerCharakter.Zeitmanagement)
				{
                    Zeiteintrag zeiteintrag = new Zeiteintrag();
					zeiteintrag.initZeiteintrag(1007, -1, 0, tDay, tMonth, tYear);
					m_nutzerZeitplanung.AddEintrag(zeiteintrag);
					UpdateZeitbudget(-1);
				}
			}
			if (angestellte.m_Physio != null && angestellte.m_Physio.getPhysioCharakter() == Enums.PhysioSpezialisierung.Stressabbau)
			{
                Zeiteintrag zeiteintrag = new Zeiteintrag();
				zeiteintrag.initZeiteintrag(1008, -1, 0, tDay, tMonth, tYear);
				m_nutzerZeitplanung.AddEintrag(zeiteintrag);
				UpdateZeitbudget(-1);
			}
			switch (m_NationalteamVerfuegbarkeit)
			{
				case 1:
				{
                    Zeiteintrag zeiteintrag = new Zeiteintrag();
					zeiteintrag.initZeiteintrag(1013, -2, 0, tDay, tMonth, tYear);
					m_nutzerZeitplanung.AddEintrag(zeiteintrag);
					UpdateZeitbudget(-2);
					break;
				}
				case 2:
				{
                    Zeiteintrag zeiteintrag = new Zeiteintrag();
					zeiteintrag.initZeiteintrag(1013, -4, 0, tDay, tMonth, tYear);
					m_nutzerZeitplanung.AddEintrag(zeiteintrag);
					UpdateZeitbudget(-4);
					break;
				}
			}
			// m_Zeitbudget is read back after the helpers changed it, and the final value is
			// logged as entry 9999 and reported in TNachrichtText.
			zeitbudget = (int)m_Zeitbudget;
			if (zeitbudget <= 0)
			{
				m_Zeitbudget = 0;
            }
			else
			{
                m_Zeitbudget = (uint)zeitbudget;
            }
			Zeiteintrag endzeiteintrag = new Zeiteintrag();
			endzeiteintrag.initZeiteintrag(9999, (int)m_Zeitbudget, 0, tDay, tMonth, tYear);
			m_nutzerZeitplanung.AddEintrag(endzeiteintrag);
			TNachrichtText = TNachrichtText + Sprache.Text(1958) + " " + m_Zeitbudget.ToString() + Sprache.Text(1959) + "\n\n";
		}
	}

	/// <summary>
	/// Health first drops by 10 directly. Then a net change is applied: private life, -10 again,
	/// property, fitness trainer (+1 for nutrition, and +2, +3 or +4 by competence below 30, below
	/// 60 or above) and happiness. With nothing else, a month costs 20 hundredths.
	/// </summary>
	public void calculateMonatsGesundheit()
	{
		ChangeNutzerGesundheit(-10);
		int gesundheitsentwicklung = privatLeben.GesundheitBudget();
		gesundheitsentwicklung -= 10;
		gesundheitsentwicklung += nutzereigentum.getGesundheitsbonus();
		if (angestellte.m_FitnessTrainer != null)
		{
			if (angestellte.m_FitnessTrainer.getFitnessCharakter() == Enums.FitnesTrainerCharakter.Ernaehrung)
			{
				gesundheitsentwicklung += 1;
			}
			if (angestellte.m_FitnessTrainer.getKompetenz() < 30)
			{
				gesundheitsentwicklung += 2;
			}
			else if (angestellte.m_FitnessTrainer.getKompetenz() < 60)
			{
				gesundheitsentwicklung += 3;
			}
			else
			{
				gesundheitsentwicklung += 4;
			}
		}
		gesundheitsentwicklung += privatLeben.GesundheitvomGlueck();
		if (gesundheitsentwicklung != 0)
		{
			ChangeNutzerGesundheit(gesundheitsentwicklung);
    	}
		// The reported size is 10 plus the absolute net change, shown as that number divided by
		// 10000 and only above 60. For example, a net change of -55 gives 65, shown as 0.0065.
		gesundheitsentwicklung = 10 + Mathf.Abs(gesundheitsentwicklung);
		float gesundheitZumTeilen = (float)gesundheitsentwicklung / 10000f;
		string.Format("{0:F2}", gesundheitZumTeilen);
		if (gesundheitsentwicklung > 60)
		{
			TNachrichtText = TNachrichtText + Sprache.Text(1960) + " " + gesundheitZumTeilen.ToString() + "% " + Sprache.Text(1961) + "\n\n";
		}
	}

	/// <summary>
	/// Positive Wert takes hours and negative Wert adds them: UpdateZeitbudget(-2) raises the
	/// budget by 2.
	/// </summary>
	public void UpdateZeitbudget(int Wert)
	{
		if (Wert > 0)
		{
			uint AktZeit = m_Zeitbudget;
			uint NeuZeit = AktZeit - (uint)Wert;
			if (NeuZeit > 0)
			{
				m_Zeitbudget = NeuZeit;
			}
			else
			{
				m_Zeitbudget = 0;
			}
		}
		else if (Wert < 0)
		{
			Wert *= -1;
			uint AktZeit2 = m_Zeitbudget;
			uint NeuZeit2 = AktZeit2 + (uint)Wert;
			if (NeuZeit2 > 0)
			{
				m_Zeitbudget = NeuZeit2;
			}
			else
			{
				m_Zeitbudget = 0;
			}
		}
	}

	/// <summary>
	/// Outside the licence range (status not in 10 to 100), m_FuehrerscheinEinsatz 0 to 3 costs 1,
	/// 2, 3 or 5 hours, and each of those hours may raise the licence status by one. With a
	/// licence, Fahrstil adds 1, 2, 3 or 5 hours, plus the largest time bonus among the owned cars.
	/// </summary>
	public void AutoZeitBudget(ushort tempTag, ushort tempMonat, ushort tempJahr)
	{
		int zeitBudgetAuto = 0;
		if (m_FuehrerscheinStatus < 10 || m_FuehrerscheinStatus > 100)
		{
			switch (m_FuehrerscheinEinsatz)
			{
				case 0:
					zeitBudgetAuto = 1;
					break;
				case 1:
					zeitBudgetAuto = 2;
					break;
				case 2:
					zeitBudgetAuto = 3;
					break;
				case 3:
					zeitBudgetAuto = 5;
					break;
			}
			m_Zeitbudget -= (byte)zeitBudgetAuto;
			// Subtracting below zero wraps the unsigned budget to a huge value, which this check
			// turns into 0.
			if (m_Zeitbudget > 1000)
			{
				m_Zeitbudget = 0;
			}
			if (zeitBudgetAuto != 0)
			{
                Zeiteintrag zeiteintrag = new Zeiteintrag();
                zeiteintrag.initZeiteintrag(1010, zeitBudgetAuto, 0, tempTag, tempMonat, tempJahr);
                m_nutzerZeitplanung.AddEintrag(zeiteintrag);
            }
			for (int i = 0; i < zeitBudgetAuto; i++)
			{
				if (RandN.GetZufall(100) > 30)
				{
					m_FuehrerscheinStatus++;
				}
			}
			return;
		}
		zeitBudgetAuto = 0;
		switch (m_Fahrstil)
		{
			case 0:
				zeitBudgetAuto++;
				break;
			case 1:
				zeitBudgetAuto += 2;
				break;
			case 2:
				zeitBudgetAuto += 3;
				break;
			case 3:
				zeitBudgetAuto += 5;
				break;
		}
		m_Zeitbudget += (byte)zeitBudgetAuto;
		m_Zeitbudget += (uint)getAutoZeitbonus();
		if (zeitBudgetAuto != 0)
		{
			Zeiteintrag zeiteintrag = new Zeiteintrag();
			zeiteintrag.initZeiteintrag(1011, zeitBudgetAuto, 0, tempTag, tempMonat, tempJahr);
			m_nutzerZeitplanung.AddEintrag(zeiteintrag);
        }
	}

    /// <summary>
    /// Applies the property time bonus from nutzereigentum to the budget and logs any non-zero
    /// bonus as entry 1016.
    /// </summary>
    public void EigentumZeitBudget(ushort tempTag, ushort tempMonat, ushort tempJahr)
    {
		int zeitBudget = nutzereigentum.getEigentumZeitbonus();
        if (zeitBudget != 0)
        {
            if (zeitBudget > 0)
            {
                m_Zeitbudget += (uint)zeitBudget;
            }
            else if (zeitBudget < m_Zeitbudget)
            {
                m_Zeitbudget -= (uint)zeitBudget;
            }
            else
            {
                m_Zeitbudget = 0;
            }
            Zeiteintrag zeiteintrag = new Zeiteintrag();
            zeiteintrag.initZeiteintrag(1016, zeitBudget, 0, tempTag, tempMonat, tempJahr);
            m_nutzerZeitplanung.AddEintrag(zeiteintrag);
        }
    }
  
    /// <summary>
    /// Monthly start: time budget, then health, then partner happiness (only when married) and
    /// general happiness, then the national-break count. The monthly closing slot counts from
    /// August: month 8 writes slot 0 and month 7 writes slot 11. Staff offers are renewed in months
    /// 10, 1, 4 and 7. Private life's own month start runs last.
    /// </summary>
    public void MonatBeginn()
	{
		calculateMonatsZeitbudget();
		calculateMonatsGesundheit();
		if (privatLeben.LP_verheiratet > 0)
		{
			privatLeben.calculateMonatsGlueckFreundin(this);
		}
		privatLeben.calculateMonatsGlueck(this);
		if (m_nationalPausenSperre > 0)
		{
			m_nationalPausenSperre = (ushort)(m_nationalPausenSperre - 1);
		}
		Debug.Log("<color=orange>MonatBeginn " + Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat + "</color>");
		switch (Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat)
		{
			case 8:
				kalkulation.setMonatsabschluss(0, m_Konto, Sprache.Text(660), true);
				break;
			case 9:
				kalkulation.setMonatsabschluss(1, m_Konto, Sprache.Text(661), true);
				break;
			case 10:
				m_Verhandlungen.personalAngeboteGenerieren();
				kalkulation.setMonatsabschluss(2, m_Konto, Sprache.Text(662), true);
				break;
			case 11:
				kalkulation.setMonatsabschluss(3, m_Konto, Sprache.Text(663), true);
				break;
			case 12:
				kalkulation.setMonatsabschluss(4, m_Konto, Sprache.Text(664), true);
				break;
			case 1:
				m_Verhandlungen.personalAngeboteGenerieren();
				kalkulation.setMonatsabschluss(5, m_Konto, Sprache.Text(665), true);
				break;
			case 2:
				kalkulation.setMonatsabschluss(6, m_Konto, Sprache.Text(654), true);
				break;
			case 3:
				Debug.Log("Februar Ende");
				kalkulation.setMonatsabschluss(7, m_Konto, Sprache.Text(655), true);
				break;
			case 4:
				m_Verhandlungen.personalAngeboteGenerieren();
				kalkulation.setMonatsabschluss(8, m_Konto, Sprache.Text(656), true);
				break;
			case 5:
				kalkulation.setMonatsabschluss(9, m_Konto, Sprache.Text(657), true);
				break;
			case 6:
				kalkulation.setMonatsabschluss(10, m_Konto, Sprache.Text(658), true);
				break;
			case 7:
				m_Verhandlungen.personalAngeboteGenerieren();
				kalkulation.setMonatsabschluss(11, m_Konto, Sprache.Text(659), true);
                break;
		}
		Debug.Log("<color=orange>Monat Abrechung für " + Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat + "</color>");
		privatLeben.MonatBeginn(this);
	}

	/// <summary>
	/// Closes the previous calendar year with the current balance, then revalues all property.
	/// </summary>
	public void JahresBeginn()
	{
		kalkulation.JahresAbschluss(Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr - 1, m_Konto);
		nutzereigentum.JaehrlicheNeubewertung();
    }

	/// <summary>
	/// Weekly end. Sponsor talks restart while fewer than 5 sponsor contracts are closed, and club
	/// offers are renewed unless the player is on loan. In week 1 of the first two seasons in
	/// MannschaftWaehlen mode, a player not good enough for his club is notified and gets loan
	/// offers. Then come the nationality offer, the weekly training, sympathy and action resets,
	/// and the charge for this week's living costs.
	/// </summary>
	public void WocheEnde()
	{
		if (m_Verhandlungen.countGeschlosseneSponsorvertraege() < 5)
		{
			m_Verhandlungen.initSponsorVerhandlungen();
		}
		if (!istVerliehen)
		{
            m_Verhandlungen.initVereinsAngebote(true);
			if (Main.instance.GetSpielewelt().aktSaison <= 2 && Main.instance.GetSpielewelt().weltKalender.aktWoche == 1)
			{
				if (!m_SpielVerein.istSpielerGutGenug(m_NutzerSpieler) && Game.Modus == Game.Spielmodie.MannschaftWaehlen)
				{
					Debug.Log("<color=orange>Der Spieler ist nicht gut genug, Leihangebot generieren</color>");
					string title = Sprache.Text(1889);
					string name = m_SpielVerein.GetNamen();
					string status = Sprache.Text(1890);
					m_NutzerNotification.NotifyNutzer(this, NutzerNotification.notificationArt.mailUndPopup, title, name, status, "", NutzerNotification.notificationInputZiel.keines, "");
					m_Verhandlungen.initLeihAngebote();
				}
				else
				{
					Debug.Log("<color=orange>Der Spieler ist gut genug, darf bleiben</color>");
				}
			}
			else if (Main.instance.GetSpielewelt().aktSaison < 3 && Main.instance.GetSpielewelt().weltKalender.aktWoche > 2 && m_Verhandlungen.getVereinsvertragsLaufzeit() >= 2 && !Game.getcurrentPlayer().m_Verhandlungen.hatAnschlussVertrag() && m_NutzerSpieler.GetAlter() < 25)
			{
				Debug.Log("<color=red>Zur Sicherheit vorerst raus</color>");
			}
		}
		m_Interviewbox.InitInterviewAngebote(this);
		// Random.Range(0, 100) returns 0 to 99, so values 51 to 99 pass: 49 of 100.
		if (m_NationWechselStatus == 1 && m_NationswechselAngebot == 0 && UnityEngine.Random.Range(0, 100) > 50)
		{
			byte staerke = m_NutzerSpieler.getStaerke();
			// In debug mode, strength 99 is used for the nation search.
			if (Einstellungen.instance.DebugMode == 1)
			{
				staerke = 99;
			}
			Nation NeuLand = Welt_Search.getPassendeNation(staerke, this);
			if (NeuLand != null)
			{
				m_NationswechselAngebot = NeuLand.m_LandID;
				FamilieDialog_Mannschaft.GetInstance().SetSchirm();
				m_neuesWechselangebot = true;
				m_NutzerNotification.NotifyNutzer(this, NutzerNotification.notificationArt.mailUndPopup, Sprache.Text(1893), NeuLand.m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnVorname + " " + NeuLand.m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnName, Sprache.Text(1894) + " " + Welt_H.Nationalitaeten[Game.getcurrentPlayer().m_NationswechselAngebot].m_Name + " " + NeuLand.m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnVorname + " " + NeuLand.m_Nationalteam.m_mannschaft.m_coTrainer.m_TrnName + " " + Sprache.Text(1895), "", NutzerNotification.notificationInputZiel.keines, "");
			}
		}
		m_TrainingsSpieler.updateWochenanfangSkill();
		m_TrainingsSpieler.updateWochenanfangsTraining();
		m_Sympathie.ResetVorgemerkteGefallen();
		m_Aktionen.ReduziereAktionsSperre();
		m_Interviewfragen.ReduziereAktionsSperre();
		m_TrainingsSpieler.getTrainingstagebuch().prepareWochentagebuch(Main.instance.GetSpielewelt().weltKalender.m_aktTag);
		// The charge goes through AusgabenVerrechnen, so a week with 0 costs books nothing.
		AusgabenVerrechnen(woechentlicheLebenskosten, Kalkulation.Kontobewegung.Lebenshaltung);
		woechentlicheLebenskosten = 0;
	}

	public void AddBelohnung(string Name, int Hoehe, bool Meister = false, bool Aufstieg = false)
	{
		RandN.GetZufall(5);
		if (Meister)
		{
			Nation Land = m_Spielnation;
			string Anzeige = Sprache.Text(605) + " " + Welt_H.Nationalitaeten[Land.m_LandID].m_Name;
			return;
		}
		if (Aufstieg)
		{
			Liga Landl = m_Spielliga;
			string Anzeige2 = Sprache.Text(1883) + " " + Landl.m_Name;
			return;
		}
		string Anzeige3 = Sprache.Text(1219) + " " + Name;
	}

	/// <summary>
	/// selectedSaison 0 is summer and 1 is winter; returns the stored target code (target plus one,
	/// 0 for none). Other values return 0.
	/// </summary>
	public byte getGebuchterUrlaub(byte selectedSaison)
	{
		switch (selectedSaison)
		{
			case 0:
				return sommerurlaub[0];
			case 1:
				return winterurlaub[0];
			default:
				return 0;
		}
	}

	/// <summary>
	/// Returns the quality byte of the summer (0) or winter (1) booking.
	/// </summary>
	public byte getGebuchterUrlaubQuali(byte selectedSaison)
	{
		switch (selectedSaison)
		{
			case 0:
				return sommerurlaub[1];
			case 1:
				return winterurlaub[1];
			default:
				return 0;
		}
	}

	/// <summary>
	/// Stores target plus one, so that 0 keeps meaning nothing is booked: target 0 is stored as 1.
	/// </summary>
	public void UrlaubBuchen(byte selectedSaison, byte selectedTarget, byte selectedQuality)
	{
		switch (selectedSaison)
		{
			case 0:
				sommerurlaub[0] = (byte)(selectedTarget + 1);
				sommerurlaub[1] = selectedQuality;
				break;
			case 1:
				winterurlaub[0] = (byte)(selectedTarget + 1);
				winterurlaub[1] = selectedQuality;
				break;
		}
	}

	/// <summary>
	/// Clears only the target code; the quality byte stays, and readers ignore it while the target
	/// is 0.
	/// </summary>
	public void UrlaubStornieren(byte selectedSaison)
	{
		switch (selectedSaison)
		{
			case 0:
				sommerurlaub[0] = 0;
				break;
			case 1:
				winterurlaub[0] = 0;
				break;
		}
	}

	/// <summary>
	/// Picks the booking by the period that checkTag falls in. Both summer periods read the summer
	/// booking. Winter names start at index 20 of Urlaub_H.s_Bezeichnung, so winter target code 2
	/// reads entry 21. Quality 0 to 3 adds a label in brackets, and a day outside all periods gives
	/// just the heading.
	/// </summary>
	public string getUrlaubsKalenderString(WeltTag checkTag)
	{
		string res = "" + Sprache.Text(253) + "\n";
		byte urlaubsart = 0;
		if (Urlaub_H.tagLiegtInSommerurlaubZeit(checkTag))
		{
			urlaubsart = sommerurlaub[0];
			if (urlaubsart == 0)
			{
				res += Sprache.Text(1884);
				return res;
			}
			res += Urlaub_H.s_Bezeichnung[urlaubsart - 1];
			switch (sommerurlaub[1])
			{
				case 0:
					res = res + " (" + Sprache.Text(227) + ")";
					break;
				case 1:
					res = res + " (" + Sprache.Text(228) + ")";
					break;
				case 2:
					res = res + " (" + Sprache.Text(229) + ")";
					break;
				case 3:
					res = res + " (" + Sprache.Text(230) + ")";
					break;
			}
		}
		else if (Urlaub_H.tagLiegtInWinterurlaubZeit(checkTag))
		{
			urlaubsart = winterurlaub[0];
			if (urlaubsart == 0)
			{
				res += Sprache.Text(1884);
				return res;
			}
			res += Urlaub_H.s_Bezeichnung[20 + (urlaubsart - 1)];
			switch (winterurlaub[1])
			{
				case 0:
					res = res + " (" + Sprache.Text(227) + ")";
					break;
				case 1:
					res = res + " (" + Sprache.Text(228) + ")";
					break;
				case 2:
					res = res + " (" + Sprache.Text(229) + ")";
					break;
				case 3:
					res = res + " (" + Sprache.Text(230) + ")";
					break;
			}
		}
		else if (Urlaub_H.tagLiegtInZweiterSommerurlaubZeit(checkTag))
		{
			urlaubsart = sommerurlaub[0];
			if (urlaubsart == 0)
			{
				res += Sprache.Text(1884);
				return res;
			}
			res += Urlaub_H.s_Bezeichnung[urlaubsart - 1];
			switch (sommerurlaub[1])
			{
				case 0:
					res = res + " (" + Sprache.Text(227) + ")";
					break;
				case 1:
					res = res + " (" + Sprache.Text(228) + ")";
					break;
				case 2:
					res = res + " (" + Sprache.Text(229) + ")";
					break;
				case 3:
					res = res + " (" + Sprache.Text(230) + ")";
					break;
			}
		}
		return res;
	}

	/// <summary>
	/// Adds the description of the booked trip below the calendar text; winter descriptions are
	/// offset by 20 in the same way as the names.
	/// </summary>
	public string getUrlaubsInfoString(WeltTag checkTag)
	{
		string res = getUrlaubsKalenderString(checkTag) + "\n\n\n";
		byte urlaubsart = 0;
		if (Urlaub_H.tagLiegtInSommerurlaubZeit(checkTag) || Urlaub_H.tagLiegtInZweiterSommerurlaubZeit(checkTag))
		{
			urlaubsart = sommerurlaub[0];
			if (urlaubsart == 0)
			{
				res += Sprache.Text(1885);
			}
			else
			{
				res = (res += Urlaub_H.s_Beschreibung[urlaubsart - 1]);
			}
		}
		else if (Urlaub_H.tagLiegtInWinterurlaubZeit(checkTag))
		{
			urlaubsart = winterurlaub[0];
			if (urlaubsart == 0)
			{
				res += Sprache.Text(1885);
			}
			else
			{
				res = (res += Urlaub_H.s_Beschreibung[20 + (urlaubsart - 1)]);
			}
		}
		return res;
	}

	/// <summary>
	/// (12 × monthly income + balance + half the property value - current loans) / 3, capped at
	/// 2,000,000,000 and also passed to finanzen. For example, an income of 10,000, a balance of
	/// 30,000, property worth 60,000 and no loans give (120,000 + 30,000 + 30,000) / 3 = 60,000.
	/// </summary>
	public long getKreditlimit()
	{
		long kreditlimit = 0L;
		kreditlimit += m_Verhandlungen.getMonatlicheEinnahmen() * 12;
		kreditlimit += m_Konto;
		kreditlimit += nutzereigentum.getEigentumWerte() / 2;
		kreditlimit -= finanzen.getKreditSumme();
		kreditlimit /= 3;
		if (kreditlimit > 2000000000)
		{
			kreditlimit = 2000000000L;
		}
		finanzen.UpdateKreditlimit(kreditlimit);
		return kreditlimit;
	}

	/// <summary>
	/// Subtracts the loan sum from the computed limit: a limit of 60,000 with 20,000 in loans
	/// leaves 40,000.
	/// </summary>
	public long getRestkreditrahmen()
	{
		return getKreditlimit() - finanzen.getKreditSumme();
	}

	/// <summary>
	/// Net worth: property value, balance, shares and invested sums, minus loans.
	/// </summary>
	public long GetVermoegen()
	{
		return nutzereigentum.getEigentumWerte() + m_Konto + aktien.getAktienWerte() + finanzen.getInvestierteAnlageSumme() - finanzen.getKreditSumme();
	}

	public void NutzerNeuerTag()
	{
		m_NutzerNextGegner.AktuellesSpiel();
	}

	/// <summary>
	/// Unlike m_SpielVerein, this returns the parent club even while the player is on loan.
	/// </summary>
	public Verein SpielerTeam(bool Nat = false)
	{
		if (Nat)
		{
			return m_Nationalteam;
		}
		return m_Spielmannschaft;
	}

	/// <summary>
	/// The player leaves the parent squad before the loan is set, because m_SpielVerein would
	/// return the loan club afterwards. The loan club's league becomes the current league. Trainer
	/// sympathy 0 is saved and set to 50, and club-related sympathies restart. The hierarchy call
	/// at the end therefore works on the loan squad.
	/// </summary>
	public void starteLeihe(Verein neuerLeihverein)
	{
		m_Verhandlungen.vereinsAngeboteZuruecksetzen();
		m_SpielVerein.m_mannschaft.SpielerEntfernen(m_NutzerSpieler);
		m_LeihVerein = neuerLeihverein;
		m_LeihVerein.m_mannschaft.SpielerAddieren(m_NutzerSpieler);
		m_Spielliga = Welt_Search.getLigaFuerVereinMitUID(m_LeihVerein.m_MannschaftsID);
		m_Spielnation = Welt_Search.getNationFuerLiga(m_Spielliga);
		m_Spielkontinent = Welt_Search.GetKontinentfromNation(m_Spielnation);
		m_TrainingsSpieler.Saisonstart(this);
		m_NutzerKarriereHistorie.m_AktSaisonHistorie.Wechsel(this, true);
		alteTrainerSympathie = m_NutzerSpieler.GetTrainerSymphatie(0);
		m_NutzerSpieler.SetSympathieTrainer(0, 50);
		m_Sympathie.neustartVereinbezogeneSympathiewerte();
		m_SpielVerein.m_mannschaft.calcMannschaftsHierachie();
	}

	/// <summary>
	/// The loan club is cleared before the player rejoins, so that m_SpielVerein returns the parent
	/// club again. Training restarts and the saved trainer sympathy and club-related sympathies are
	/// restored.
	/// </summary>
	public void beendeLeihe()
	{
		m_LeihVerein.m_mannschaft.SpielerEntfernen(m_NutzerSpieler);
		m_LeihVerein = null;
		m_SpielVerein.m_mannschaft.SpielerAddieren(m_NutzerSpieler);
		m_TrainingsSpieler.Saisonstart(this);
		m_NutzerSpieler.SetSympathieTrainer(0, alteTrainerSympathie);
		m_Sympathie.wiederherstellenVereinbezogeneSympathiewerte();
		m_SpielVerein.m_mannschaft.calcMannschaftsHierachie();
	}

	/// <summary>
	/// Private-life messages by day of the month. On day 2, a break-up message comes when partner
	/// happiness is 0 or below. On day 10, partner or dating messages come in set months; dating
	/// only while fewer than four ex-partners are recorded. Days 18 and 27 handle follow-up
	/// messages and declined-reply notices, depending on Folgenachricht and SMSAnzahl.
	/// </summary>
	public void privatberechnung()
	{
		int MonTag = Main.instance.GetSpielewelt().weltKalender.getMonatstag();
		int Monat = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;
		switch (MonTag)
		{
			case 2:
				if (privatLeben.LP_verheiratet > 0 && privatLeben.LP_verheiratet < 3)
				{
					if (privatLeben.m_LPGlueckslevel <= 0)
					{
						m_NutzerHandy.VerlassenNachricht();
					}
				}
				else if (privatLeben.LP_verheiratet == 3 && privatLeben.m_LPGlueckslevel <= 0)
				{
					m_NutzerHandy.VerlassenNachricht();
				}
				break;
			case 10:
				if (privatLeben.LP_verheiratet > 0)
				{
					if (Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat == 8 || Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat == 1 || Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat == 4)
					{
						m_NutzerHandy.GetFreundinNachricht();
					}
				}
				else if ((Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat == 8 || Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat == 9 || Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat == 4 || Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat == 3) && privatLeben.ExFreundin_Nummer.Count() < 4)
				{
					m_NutzerHandy.GetDatingNachricht();
				}
				break;
			case 18:
				if (m_NutzerHandy.Folgenachricht == 1)
				{
					m_NutzerHandy.GetFreundinNachricht();
				}
				break;
			case 27:
				{
					if (privatLeben.LP_verheiratet <= 0)
					{
						break;
					}
					if (m_NutzerHandy.Folgenachricht == 2)
					{
						m_NutzerHandy.GetFreundinNachricht();
						break;
					}
					if (m_NutzerHandy.Folgenachricht == 1)
					{
						string title = "";
						string absender = "";
						string nachricht = "";
						title = m_NutzerHandy.NichtAngenommen(ref absender, ref nachricht);
						m_NutzerNotification.NotifyNutzer(this, NutzerNotification.notificationArt.mailUndPopup, title, absender, nachricht, "", NutzerNotification.notificationInputZiel.keines, "");
					}
					else
					{
						if (m_NutzerHandy.SMSAnzahl != 1)
						{
							break;
						}
						string title = "";
						string absender = "";
						string nachricht = "";
						title = m_NutzerHandy.NichtAngenommen(ref absender, ref nachricht);
						m_NutzerNotification.NotifyNutzer(this, NutzerNotification.notificationArt.mailUndPopup, title, absender, nachricht, "", NutzerNotification.notificationInputZiel.keines, "");
					}
					break;
				}
		}
	}

	/// <summary>
	/// Daily finances. PR appointments are checked first, and the last one that needs display sets
	/// the popup text. The day's living cost is added to the weekly sum. Then the day of the month
	/// picks one task: maintenance (11), rent income (12), risk investments (13), upkeep and
	/// transfer mails (15), rent and utilities (17), salary (21), insurance (22), sponsor terms
	/// (23), staff pay (24 to 27), loans, investments and interest (28). The pregnancy check runs
	/// on private life's random day.
	/// </summary>
	public void finanzberechnung()
	{
		int MonTag = Main.instance.GetSpielewelt().weltKalender.getMonatstag();
		int Monat = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;
		m_nutzerZeitplanung.prPopupAnzeigen = false;
		foreach (PRTermin preg in m_nutzerZeitplanung.prTermine)
		{
			preg.ausfuehrungPruefen(MonTag, this);
			if (preg.anzeigeNotwendig)
			{
				m_nutzerZeitplanung.prPopupAnzeigen = true;
				m_nutzerZeitplanung.terminResultString = preg.terminResultString;
			}
		}
		calcLebenshaltungskostenTag();
		switch (MonTag)
		{
			case 11:
				{
					for (int m9 = 0; m9 < 10; m9++)
					{
						// Up to ten ex-wives; only entries with both a number and a maintenance
						// share are charged.
						if (privatLeben.Exfrau_Nummer[m9] != 0 && privatLeben.Exfrau_Unterhalt[m9] != 0)
						{
							// Maintenance is the marriage contract's percentage of the monthly
							// income. For example, 10,000 × 25 / 100 gives 2,500.
							int unterhalt2 = m_Verhandlungen.getMonatlicheEinnahmen() * privatLeben.Exfrau_Unterhalt[m9] / 100;
							AusgabenVerrechnen(unterhalt2, Kalkulation.Kontobewegung.unterhalt, privatLeben.getExfrauName(privatLeben.Exfrau_Nummer[m9]));
						}
					}
					break;
				}
			case 12:
				{
					long mieteinnahmen2 = nutzereigentum.getImmobilienMiete(this);
					if (mieteinnahmen2 > 0)
					{
						EinnahmenVerrechnen(mieteinnahmen2, Kalkulation.Kontobewegung.mieteinnahmen);
					}
					break;
				}
			case 13:
				{
					int kalenderMonat = Main.instance.GetSpielewelt().weltKalender.getMonat();
					// Risk investments are checked only in months 4 and 10.
					if (kalenderMonat == 4 || kalenderMonat == 10)
					{
						finanzen.RisikoanlagenPruefen(this);
					}
					break;
				}
			case 15:
				{
					int instandhaltung2 = nutzereigentum.MonatKostenBerechnen();
					if (instandhaltung2 != 0)
					{
						AusgabenVerrechnen(instandhaltung2, Kalkulation.Kontobewegung.nebenkosten);
					}
					switch (Main.instance.GetSpielewelt().weltKalender.getMonat())
					{
						case 1:
							if (!m_BereitsGewechselt)
							{
								string[] parameter4 = new string[3];
								parameter4[0] = "";
								parameter4[1] = "";
								parameter4[2] = "";
								m_Mailbox.receiveMail(20u, parameter4, -99, 999u, obNeu: true);
							}
							break;
						case 8:
							if (!m_BereitsGewechselt)
							{
								string[] parameter = new string[3];
								parameter[0] = "";
								parameter[1] = "";
								parameter[2] = "";
								m_Mailbox.receiveMail(19u, parameter, -99, 999u, obNeu: true);
							}
							break;
					}
					break;
				}
			case 17:
				{
					// The rent is charged only when privatLeben.Wohnung is 254.
					if (privatLeben.Wohnung == 254)
					{
						AusgabenVerrechnen(Immobilien_H.s_Mietkosten, Kalkulation.Kontobewegung.mietkosten);
					}
					long nebenkosten2 = nutzereigentum.getImmobilienNebenkosten(this);
					if (nebenkosten2 > 0)
					{
						AusgabenVerrechnen(nebenkosten2, Kalkulation.Kontobewegung.nebenkosten);
					}
					break;
				}
			case 21:
				{
					// The monthly salary is split into 30 daily shares. Each sick day removes a
					// full share and pays 60% of it back, and an active insurance adds a payout
					// based on 40% of that 60%. The agent's share is taken only in months without
					// sick days. For example, 30,000 with 5 sick days gives 1,000 a day, 5,000
					// removed and 3,000 back, so 28,000 is credited, and the insurance is asked
					// about 1,200.
					long vereinsgehalt2 = m_Verhandlungen.getVereinsMonatsgehalt();
					long tagesgehalt2 = vereinsgehalt2 / 30;
					long einnahmenKrankentage2 = 0L;
					long teilTagesgehalt2 = 0L;
					long krankentageGesamt2 = tagesgehalt2 * m_MonatsKrankheitstage;
					long beraterBetrag2 = 0L;
					string anzeigestringstart2 = Sprache.Text(1875) + " " + HF.FormatGTZ(vereinsgehalt2) + " €" + Sprache.Text(1876);
					if (m_MonatsKrankheitstage > 0)
					{
						einnahmenKrankentage2 = (long)((float)krankentageGesamt2 * 0.6f);
						Versicherung vers = finanzen.getVersicherung(0);
						if (vers.abgeschlossen == 1 && vers.abgerechnet == 1)
						{
							teilTagesgehalt2 = vers.berechneVersicherungsAuszahlung((int)((float)einnahmenKrankentage2 * 0.4f));
							EinnahmenVerrechnen(teilTagesgehalt2, Kalkulation.Kontobewegung.Versicherungsleistung, Sprache.Text(1871) + " " + vers.m_Name);
						}
					}
					else
					{
						if (angestellte.m_Berater != null)
						{
							Beratervertrag bvertS = (Beratervertrag)m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.beratervertrag);
							if (bvertS != null)
							{
								int t3 = bvertS.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilGarantiesumme);
								if (t3 > 0)
								{
									beraterBetrag2 = vereinsgehalt2 * t3 / 100;
								}
							}
						}
					}
					if (beraterBetrag2 > 0)
					{
						AusgabenVerrechnen(beraterBetrag2, Kalkulation.Kontobewegung.beraterGehalt, Sprache.Text(1759));
						anzeigestringstart2 = anzeigestringstart2 + "\n" + Sprache.Text2(137) + " " + angestellte.m_Berater.getName() + " " + Sprache.Text2(138) + " " + HF.FormatGTZ(beraterBetrag2) + " €";
					}
					if (m_MonatsKrankheitstage > 0)
					{
						anzeigestringstart2 = anzeigestringstart2 + "\n" + Sprache.Text(1872) + " " + m_MonatsKrankheitstage + " " + Sprache.Text(1873) + " " + HF.FormatGTZ(vereinsgehalt2 - krankentageGesamt2) + " € " + Sprache.Text(1874);
						string anzeigeBisher = anzeigestringstart2;
						anzeigestringstart2 = anzeigeBisher + "\n" + Sprache.Text(1877) + " " + HF.FormatGTZ(einnahmenKrankentage2) + " € " + Sprache.Text(1878);
						Versicherung vers2 = finanzen.getVersicherung(0);
						if (vers2.abgeschlossen == 1 && vers2.abgerechnet == 1)
						{
							anzeigeBisher = anzeigestringstart2;
							anzeigestringstart2 = anzeigeBisher + "\n" + Sprache.Text(1879) + " " + HF.FormatGTZ(teilTagesgehalt2) + " € " + Sprache.Text(1880);
						}
					}
					string anzeigeVorSumme = anzeigestringstart2;
					// The displayed sum includes the insurance payout, while the salary booking
					// below leaves it out because the payout was booked on its own.
					anzeigestringstart2 = anzeigeVorSumme + "\n\n" + Sprache.Text(1881) + " " + HF.FormatGTZ(vereinsgehalt2 - krankentageGesamt2 + einnahmenKrankentage2 + teilTagesgehalt2) + " € " + Sprache.Text(1882);
					EinnahmenVerrechnen(vereinsgehalt2 - krankentageGesamt2 + einnahmenKrankentage2, Kalkulation.Kontobewegung.Vereinsgehalt, m_Verhandlungen.getVereinsName());
					gehaltsInfoString = anzeigestringstart2;
					// Set back to 0 only after both the display and the booking have used it.
					m_MonatsKrankheitstage = 0;
					break;
				}
			case 22:
				finanzen.Versicherungsabrechnung(this);
				break;
			case 23:
				m_Verhandlungen.SponsorlaufzeitVerkuerzen();
				break;
			case 24:
				angestellte.GehaelterBezahlen(2);
				break;
			case 25:
				{
					switch (Monat)
					{
						// In months 3, 6, 9 and 12, the EZB meeting runs before group 0 of the
						// staff is paid.
						case 3:
						case 6:
						case 9:
						case 12:
							Wirtschaft.EZBTreffen();
							break;
					}
					angestellte.GehaelterBezahlen(0);
					break;
				}
			case 26:
				angestellte.GehaelterBezahlen(3);
				break;
			case 27:
				angestellte.GehaelterBezahlen(1);
				break;
			case 28:
				finanzen.Kreditabrechnung(this);
				finanzen.Anlageabrechnung(this);
				Zinsberechnung();
				break;
		}
		if (MonTag == privatLeben.zufallsTag)
		{
			privatLeben.SchwangerCheck(this);
		}
	}

	/// <summary>
	/// While the daily cost of the current lifestyle is more than the balance minus this week's
	/// costs so far, the lifestyle drops one level at a time, down to 0. For example, at level 3
	/// with both 3 and 2 too expensive, it ends at level 1. The final day's cost is then added to
	/// the weekly sum.
	/// </summary>
	private void calcLebenshaltungskostenTag()
	{
		int tageskosten = privatLeben.calcLebensstilTageskosten(this);
		switch (privatLeben.Lebenshaltung)
		{
			case 1:
				if (tageskosten > kontostand - woechentlicheLebenskosten)
				{
					privatLeben.Lebenshaltung = 0;
					tageskosten = privatLeben.calcLebensstilTageskosten(this);
				}
				break;
			case 2:
				if (tageskosten > kontostand - woechentlicheLebenskosten)
				{
					privatLeben.Lebenshaltung = 1;
					tageskosten = privatLeben.calcLebensstilTageskosten(this);
					if (tageskosten > kontostand - woechentlicheLebenskosten)
					{
						privatLeben.Lebenshaltung = 0;
						tageskosten = privatLeben.calcLebensstilTageskosten(this);
					}
				}
				break;
			case 3:
				if (tageskosten > kontostand - woechentlicheLebenskosten)
				{
					privatLeben.Lebenshaltung = 2;
					tageskosten = privatLeben.calcLebensstilTageskosten(this);
					if (tageskosten > kontostand - woechentlicheLebenskosten)
					{
						privatLeben.Lebenshaltung = 1;
						tageskosten = privatLeben.calcLebensstilTageskosten(this);
						if (tageskosten > kontostand - woechentlicheLebenskosten)
						{
							privatLeben.Lebenshaltung = 0;
							tageskosten = privatLeben.calcLebensstilTageskosten(this);
						}
					}
				}
				break;
			case 0:
				break;
		}
		woechentlicheLebenskosten += tageskosten;
	}

	/// <summary>
	/// Adds the table fame of each occupied garage slot.
	/// </summary>
	public int getAutoFame()
	{
		int Fame = 0;
		for (int i = 0; i < m_Garage.Length; i++)
		{
			if (m_Garage[i].m_AutoTyp > 0)
			{
				Fame += NutzerAuto.Fame[m_Garage[i].m_AutoTyp];
			}
		}
		return Fame;
	}

	public int getAutoGlueck()
	{
		int Fame = 0;
		for (int i = 0; i < m_Garage.Length; i++)
		{
			if (m_Garage[i].m_AutoTyp > 0)
			{
				Fame += NutzerAuto.Glueck[m_Garage[i].m_AutoTyp];
			}
		}
		return Fame;
	}

	/// <summary>
	/// Takes the largest time bonus of the owned cars rather than their sum.
	/// </summary>
	public int getAutoZeitbonus()
	{
		int zeitbonus = 0;
		for (int i = 0; i < m_Garage.Length; i++)
		{
			if (m_Garage[i].m_AutoTyp > 0)
			{
				if (NutzerAuto.ZeitBonus[m_Garage[i].m_AutoTyp] > zeitbonus)
				{
					zeitbonus = NutzerAuto.ZeitBonus[m_Garage[i].m_AutoTyp];
				}
			}
		}
		return zeitbonus;
	}

	public int getAutoWert()
	{
		int Fame = 0;
		for (int i = 0; i < m_Garage.Length; i++)
		{
			if (m_Garage[i].m_AutoTyp > 0)
			{
				Fame += (int)m_Garage[i].m_Wert;
			}
		}
		return Fame;
	}

	/// <summary>
	/// Converts hundredths to the 0 to 100 scale by integer division: 7350 gives 73.
	/// </summary>
	public int GetGesundheit()
	{
		int gesundheit = (int)(m_NutzerGesundheit / 100);
		return gesundheit;
	}

	/// <summary>
	/// Keeps the result between 1 and 10000 and passes it to the player on the 100 scale. For
	/// example, 50 - 80 gives 1, and 9990 + 50 gives 10000.
	/// </summary>
	public void ChangeNutzerGesundheit(int Wert)
	{
		int AktWertAsInt = (int)m_NutzerGesundheit;
		if (AktWertAsInt + Wert < 1)
		{
			m_NutzerGesundheit = 1u;
			m_NutzerSpieler.SetGesundheit((int)(m_NutzerGesundheit / 100));
		}
		else if (AktWertAsInt + Wert > 10000)
		{
			m_NutzerGesundheit = 10000u;
			m_NutzerSpieler.SetGesundheit((int)(m_NutzerGesundheit / 100));
		}
		else
		{
			m_NutzerGesundheit += (uint)Wert;
			m_NutzerSpieler.SetGesundheit((int)(m_NutzerGesundheit / 100));
		}
	}

	/// <summary>
	/// The loss is a random 80 to 120 times the injury duration, divided by
	/// SC_SettingSpiel.VerletzungsfaktorKI, and halved when health is below 20 hundredths. For
	/// example, 100 × 10 days gives 1000 before the division.
	/// </summary>
	public void GesundheitnachVerletzung(int Dauer)
	{
		int wert = RandN.GetZufallRange(80, 120) * Dauer;
		wert /= SC_SettingSpiel.VerletzungsfaktorKI;
		if (m_NutzerGesundheit < 20)
		{
			wert /= 2;
		}
		ChangeNutzerGesundheit(-wert);
	}

	/// <summary>
	/// A match skill boost doubles the value, and the result is capped at 100: 60 becomes 120, then
	/// 100.
	/// </summary>
	public int GetSpielWerte(TrainingsWert.TrainingsWertTyp welcher)
	{
		int Wert = m_NutzerSpieler.getTrainingswert(welcher);
		if (nutzerMatchEvent.m_SkillBoost[(int)welcher] != 0)
		{
			Wert *= 2;
		}
		if (Wert > 100)
		{
			Wert = 100;
		}
		return Wert;
	}

    /// <summary>
    /// Derived from the player's nationality, not from the league he plays in.
    /// </summary>
    public int GetKontiNr()
    {
        Kontinent kontinent = Welt_H.SucheNation(m_NationID).pKontinent;
		int kontinentNr = Kontinent_H.GetKontinentNr(kontinent);
		return kontinentNr;
    }
	public int GetNationNr()
	{
		Nation nation = Welt_H.SucheNation(m_NationID);
		int nationNr = Nation_H.GetNationnr(nation);
		return nationNr;
	}
	/// <summary>
	/// Position of m_SpielVerein in the current league, so during a loan it is the loan club's
	/// position.
	/// </summary>
	public int GetVereinNr()
	{
		int vereinsNr = Liga_H.getArrayPos(m_Spielliga, m_SpielVerein);
		return (vereinsNr);
	}

    /// <summary>
    /// Pushes the match statistics and the other career statistics to Steam.
    /// </summary>
    public void UpdateSteamStats()
	{
        UpdateSteamSpielStats();
        UpdateSonstigeSteamStats();
	}
	public void UpdateSteamSpielStats()
	{
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Saisontore, m_NutzerSpieler.stats.m_Saisontore);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.LigaToreGesamt, m_NutzerSpieler.stats.m_LigaToreGesamt);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.LaenderspielToreGes, m_NutzerSpieler.stats.m_LaenderspielToreGes);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.EuropapokalToreGes, m_NutzerSpieler.stats.m_EuropapokalToreGes);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.PokaltoreGes, m_NutzerSpieler.stats.m_PokaltoreGes);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.LigaPokaltoreGes, m_NutzerSpieler.stats.m_LigaPokaltoreGes);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.LaenderspieleGes, m_NutzerSpieler.stats.m_LaenderspieleGes);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.EinsaetzeGesamt, m_NutzerSpieler.stats.m_EinsaetzeGesamt);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.EinsaetzeEUGes, m_NutzerSpieler.stats.m_EinsaetzeEUGes);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.EinsaetzePokalGes, m_NutzerSpieler.stats.m_EinsaetzePokalGes);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Toranzahl, m_letztesSpiel_spielStats.m_Toranzahl);
	}
	public void UpdateSonstigeSteamStats()
	{
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Wohltaetig1, m_NutzerSpieler.stats.m_Wohltaetig1);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Ballondor, m_NutzerSpieler.stats.m_Ballondor);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Weltfussballer, m_NutzerSpieler.stats.m_Weltfussballer);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.WeltAllstar, m_NutzerSpieler.stats.m_WeltAllstar);
        Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Wohltaetig2, m_NutzerSpieler.stats.m_Wohltaetig2);
    }

}
