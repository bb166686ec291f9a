/*
 * Models one footballer: personal data, fifteen skill values, positions, suspensions, injury
 * state, and sympathy values toward users and trainers, with nested career stats, match stats and
 * contract objects. Load and Save move fields through LoadClass in one fixed order. When ob_alles
 * is set they add a leading block with the UID, user sympathy, suspensions, injury and stats, and
 * they swap the trailing appearance totals. All skill changes go through m_Skill and its get/set
 * helpers, and getStaerke rewrites m_Staerke as the skill average, so strength is derived from
 * skills rather than stored on its own. Match events, grades, title wins, training days and season
 * hooks adjust skills, trainer sympathy, prestige and followers, and when the player belongs to a
 * Nutzer many of them also update that user's score, fame, money, sympathy and season history.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Equality is by m_spielerUID alone, so two instances loaded for the same UID compare equal even
/// if their other fields differ.
/// </summary>
public class Spieler
{
	// Main positions 0 to 6 that Mannschaft counts in full for a team's strength.
	public const int cGrundPositionen = 7;
	// Index of the line-up joker in Symphatie.m_Joker: club line-up, national line-up.
	public enum SpielerkategorieTyp { bester11er = 0, bester11erDFB = 1 }

	public byte m_Nationalspieler;
	public byte m_eNationalspieler;
	public byte m_eKapitanNat;
	public byte m_Kapitan;
	public byte m_eKapitan;
	/// <summary>
	/// Health in points. ChangeGesundheit keeps it within 1 to 99, while SetGesundheit and Load
	/// store any byte unchanged.
	/// </summary>
	private byte m_Gesundheit = 90;
	/// <summary>
	/// Holds an Enums.Publikum value as a byte. ChangePublikum moves it at most one rung along
	/// Hassfigur, graueMaus, normal, Idol per call.
	/// </summary>
	private byte m_Publikum;
	public ushort g_Spieldaten;
	public byte m_Hauptfuss = 0;
	public byte m_Koerpergroesse;
	/// <summary>
	/// Derived value: getStaerke overwrites it with the integer average of the fifteen m_Skill
	/// entries, so a value written here directly only lasts until the next getStaerke call.
	/// </summary>
	public byte m_Staerke;
	/// <summary>
	/// Caps growth in AufAbWertung at 19 + 20 * m_Talent, so talent 1 allows strength 39 and talent
	/// 3 allows 79.
	/// </summary>
	public byte m_Talent;
	/// <summary>
	/// Trait ids 1 to 12, where 0 means an empty slot. Validate packs non-empty traits toward
	/// m_Charakter1, and hatCharaktereigenschaft compares id minus one with Enums.Charakter.
	/// </summary>
	public byte m_Charakter1;
	public byte m_Charakter2;
	public byte m_Charakter3;
	/// <summary>
	/// Second special skill, drawn in 1 to 13 by the special-skill generators and kept different
	/// from m_SPSkill. Validate clears it when the main position is 0.
	/// </summary>
	public byte m_SPSkill2;
	/// <summary>
	/// An Enums.Spielfeldposition value. Validate caps it at 8, and AddPosition may swap it with
	/// m_NebenPosition.
	/// </summary>
	public byte m_HauptPosition = 3;
	/// <summary>
	/// Secondary position. Validate sets it to 12 when it equals the main position or when the main
	/// position is 0.
	/// </summary>
	public byte m_NebenPosition;
	/// <summary>
	/// Reputation used in the band lookup of GetPrestigeStufe and as a small bonus (prestige / 20)
	/// in every substitution reaction score.
	/// </summary>
	public byte m_Prestige = 20;
	/// <summary>
	/// Follower count. Validate re-rolls it from strength for strong players or when it is zero,
	/// and a grade of 1 or better in SpielWerteventNote adds one.
	/// </summary>
	public uint m_FollowerTSD = 100;
	public byte m_SPSkill;
	public byte m_Rueckennr;
	/// <summary>
	/// The five suspension counters hold the remaining matches of a ban per competition. obGesperrt
	/// reads them and SpielBeenden counts them down.
	/// </summary>
	public ushort m_SperreLiga;
	public ushort m_SperreLigaPokal;
	public ushort m_SperrePokalNational;
	public ushort m_SperreKontinentalpokal;
	public ushort m_SperreNationalmannschaft;
	/// <summary>
	/// 0 means fit. Injuries are stored as table index + 1 and illnesses as table index + 101, so
	/// any value of 101 or more is an illness.
	/// </summary>
	public ushort m_Verletzung;
	/// <summary>
	/// Remaining days out. TagEnde counts it down by one per day while m_Verletzung is set and
	/// clears the injury when it reaches zero.
	/// </summary>
	public ushort m_Ausfalldauer;
	public uint m_Geburtsdatum = 129761537;
	public string m_Vorname = "";
	public string m_KName = "";
	public string m_Name = "";
	public byte m_Aussehen;
	/// <summary>
	/// Two nationality ids. GetKontinent reads only index 0.
	/// </summary>
	public ushort[] m_NationID = new ushort[2] {0, 0xffff};
	public Stats stats;
	public SpielerVertrag spielerVertrag;
	public int m_MannschaftsID = -1;
	public byte m_Gespraech;
	/// <summary>
	/// Fifteen skill values indexed by casting TrainingsWert.TrainingsWertTyp to int. The setters
	/// in this class keep them at or below 100, and their average is the player's strength.
	/// </summary>
	public byte[] m_Skill = new byte[15]{20,20,20,20,20,20,20,20,20,20,20,20,20,20,20};
	public byte m_frei1;
	public ushort m_frei2;
	/// <summary>
	/// Four trainer sympathy slots, each 0 to 100. In this file slot 0 is used for club matches and
	/// slot 1 whenever Laenderspiel or national context is set.
	/// </summary>
	private byte[] m_SympathieTrainer = new byte[4]{50,50,50,50};
	public uint m_spielerUID;

	/// <summary>
	/// Up to three favourite and three hated club ids each, with 0 marking an empty slot.
	/// ChangeLHVerein and ResetLHVerein keep entries packed toward index 0 and keep the two lists
	/// free of shared ids.
	/// </summary>
	public ushort[] m_Lieblingsvereine = new ushort[3];
	public ushort[] m_Hassvereine = new ushort[3];

	public Enums.HierachieStufe m_hierachieStufe = Enums.HierachieStufe.Neuling;
	/// <summary>
	/// Sympathy of this player toward each of up to four users, 0 to 100 per slot. It is saved only
	/// with the full career block.
	/// </summary>
	public byte[] m_UserSympathie = new byte[4]{50,50,50,50};

	public SpielStats spielStats;
	public ushort[] m_TempWord = new ushort[6]{0,0,0,0,0,0};

	/// <summary>
	/// Sets the defaults: every skill 20, trainer and user sympathy 50, height 180, shirt 10,
	/// health 90, strength 10 and talent 1.
	/// </summary>
	public Spieler()
	{
		m_eNationalspieler = 0;
		m_eKapitanNat = 0;
		m_eKapitan = 0;
		m_Prestige = 20;
		m_FollowerTSD = 100;
		m_Skill[0] = 20;
		m_Skill[1] = 20;
		m_Skill[2] = 20;
		m_Skill[3] = 20;
		m_Skill[4] = 20;
		m_Skill[5] = 20;
		m_Skill[6] = 20;
		m_Skill[7] = 20;
		m_Skill[8] = 20;
		m_Skill[9] = 20;
		m_Skill[10] = 20;
		m_Skill[11] = 20;
		m_Skill[12] = 20;
		m_Skill[13] = 20;
		m_Skill[14] = 20;
		m_SperreLiga = 0;
		m_SperreLigaPokal = 0;
		m_SperrePokalNational = 0;
		m_SperreKontinentalpokal =  0;
		m_SperreNationalmannschaft = 0;
		m_Verletzung = 0;
		m_Ausfalldauer = 0;
		m_Rueckennr = 10;
		// Strength 10 does not match the skill average of 20 until getStaerke first recomputes it.
		m_Staerke = 10;
		m_Talent = 1;
		m_Vorname = "";
		m_KName = "";
		m_Name = "";
		g_Spieldaten = 0;
		m_Aussehen = 0;
		m_Geburtsdatum = 129761537;
		m_Hauptfuss = 0;
		m_frei1 = 0;
		m_frei2 = 0;
		m_Charakter1 = 0;
		m_Charakter2 = 0;
		m_Charakter3 = 0;
		m_SPSkill2 = 0;
		m_Koerpergroesse = 180;
		m_SympathieTrainer[0] = 50;
		m_SympathieTrainer[1] = 50;
		m_SympathieTrainer[2] = 50;
		m_SympathieTrainer[3] = 50;

		m_Gespraech = 0;
		m_Hauptfuss = 0;
		m_NationID[0] = 0;
		m_NationID[1] = 0xffff;
		m_HauptPosition = 3;
		m_NebenPosition = 0;
		m_Lieblingsvereine[0] = 0;	
		m_Lieblingsvereine[1] = 0;	
		m_Lieblingsvereine[2] = 0;
		m_Hassvereine[0] = 0;
		m_Hassvereine[1] = 0;
		m_Hassvereine[2] = 0;

		m_hierachieStufe = Enums.HierachieStufe.Neuling;

		m_UserSympathie[0] = 50;
		m_UserSympathie[1] = 50;
		m_UserSympathie[2] = 50;
		m_UserSympathie[3] = 50;
		m_SPSkill = 0;
		m_MannschaftsID = -1;
		m_Nationalspieler = 0;
		m_Nationalspieler = 0;
		m_Gesundheit = 90;
		m_Publikum = 0;

		// The nested objects are built last so that their back-references get a fully initialised
		// player. spielerVertrag receives its owner by field assignment rather than through its
		// constructor.
		stats = new Stats(this);
		spielerVertrag = new SpielerVertrag();
		spielStats = new SpielStats();
		spielStats.FilldSpieler(this);
		spielerVertrag.spieler = this;

	}
	/// <summary>
	/// With ob_alles the UID and the career block (user sympathy, bans, injury, stats) are read
	/// first. Without it the player gets a fresh UID and only the shared fields, as when building a
	/// player from a world file. Values are read in exactly the sequence Save writes them, so both
	/// methods must change together. The method always returns true.
	/// </summary>
	public bool Load(bool ob_alles, int vers = 0)
	{
		if(ob_alles)
		{
			// The UID precedes the career block because Save writes it first.
			m_spielerUID = LoadClass.LadeUInt("spieler_UID");
			LoadSpielstand(vers);
		}else
		{
			// World-file records carry no UID, so a new one is drawn from the world counter at
			// load time.
			m_spielerUID = Welt.getNextSpielerUID();
		}

		m_Charakter1 = LoadClass.LadeByte("m_Charakter1");
		m_Charakter2 = LoadClass.LadeByte("m_Charakter2");
		m_Charakter3 = LoadClass.LadeByte("m_Charakter3");
		m_SPSkill2 = LoadClass.LadeByte("m_SPSkill2");
		m_Geburtsdatum = LoadClass.LadeUInt("m_Geburtsdatum");
		m_Hauptfuss = LoadClass.LadeByte("m_Hauptfuss");
		m_Koerpergroesse = LoadClass.LadeByte("m_Koerpergroesse");
		m_Nationalspieler = LoadClass.LadeByte("m_Nationalspieler");
		m_eNationalspieler = LoadClass.LadeByte("m_eNationalspieler");
		m_eKapitanNat = LoadClass.LadeByte("m_eKapitanNat");
		m_Kapitan = LoadClass.LadeByte("m_Kapitan");
		m_eKapitan = LoadClass.LadeByte("m_eKapitan");
		m_Gesundheit = LoadClass.LadeByte("m_Gesundheit");
		m_Publikum = LoadClass.LadeByte("m_Publikum");
		m_NationID[0] = LoadClass.LadeUShort("m_NationID[0]", true);
		m_NationID[1] = LoadClass.LadeUShort("m_NationID[1]", true);
		m_HauptPosition = LoadClass.LadeByte("m_HauptPosition");
		m_NebenPosition = LoadClass.LadeByte("m_NebenPosition");
		m_FollowerTSD = LoadClass.LadeUInt("m_FollowerTSD");
		m_Prestige = LoadClass.LadeByte("m_Prestige");
		m_SPSkill = LoadClass.LadeByte("m_SPSkill");
		m_Skill[0]= LoadClass.LadeByte("m_Skill[0]");
		m_Skill[1]= LoadClass.LadeByte("m_Skill[1]");
		m_Skill[2]= LoadClass.LadeByte("m_Skill[2]");
		m_Skill[3]= LoadClass.LadeByte("m_Skill[3]");
		m_Skill[4]= LoadClass.LadeByte("m_Skill[4]");
		m_Skill[5]= LoadClass.LadeByte("m_Skill[5]");
		m_Skill[6]= LoadClass.LadeByte("m_Skill[6]");
		m_Skill[7]= LoadClass.LadeByte("m_Skill[7]");
		m_Skill[8]= LoadClass.LadeByte("m_Skill[8]");
		m_Skill[9]= LoadClass.LadeByte("m_Skill[9]");
		m_Skill[10]= LoadClass.LadeByte("m_Skill[10]");
		m_Skill[11]= LoadClass.LadeByte("m_Skill[11]");
		m_Skill[12]= LoadClass.LadeByte("m_Skill[12]");
		m_Skill[13]= LoadClass.LadeByte("m_Skill[13]");
		m_Skill[14]= LoadClass.LadeByte("m_Skill[14]");

		m_Rueckennr = LoadClass.LadeByte("m_Rueckennr");
		m_Staerke = LoadClass.LadeByte("m_Staerke");
		m_Talent = LoadClass.LadeByte("m_Talent");
		m_Vorname = LoadClass.LadeString("m_Vorname");
		m_KName = LoadClass.LadeString("m_KName");
		m_Name = LoadClass.LadeString("m_Name");
		m_Aussehen = LoadClass.LadeByte("m_Aussehen");
		// Career totals are kept in the shared part, so world files and full saves both carry
		// them.
		stats.m_LigaToreGesamt = LoadClass.LadeUShort("stats.m_LigaToreGesamt", true);
		stats.m_ElferToreGesamt = LoadClass.LadeUShort("stats.m_7mToreGesamt", true);
		stats.m_NutzerKommentar = LoadClass.LadeString("m_NutzerKommentar");
		stats.m_Profi_seit = LoadClass.LadeUShort("stats.m_Profi_seit", true);
		this.m_frei1 = LoadClass.LadeByte("m_frei1");
		stats.m_LigaPokalGehalten = LoadClass.LadeUShort("stats.m_LigaPokalGehalten", true);
		stats.m_LigaPokalaufsTor = LoadClass.LadeUShort("stats.m_LigaPokalaufsTor", true);
		stats.m_EinsaetzePokal = LoadClass.LadeUShort("stats.m_EinsaetzePokal", true);

		m_frei2 = LoadClass.LadeUShort("m_frei2", true);
		// The contract duration lives on spielerVertrag but is stored inside this player record.
		spielerVertrag.m_Vertragsdauer = LoadClass.LadeByte("m_Vertragsdauer");
		stats.m_SpielerdesSpieles = LoadClass.LadeByte("stats.m_SpielerdesSpieles");
		m_SympathieTrainer[0] = LoadClass.LadeByte("m_SympathieTrainer[0]");
		m_SympathieTrainer[1] = LoadClass.LadeByte("m_SympathieTrainer[1]");
		m_SympathieTrainer[2] = LoadClass.LadeByte("m_SympathieTrainer[2]");
		m_SympathieTrainer[3] = LoadClass.LadeByte("m_SympathieTrainer[3]");
		m_Gespraech = LoadClass.LadeByte("m_Gespraech");
		m_Lieblingsvereine[0] = LoadClass.LadeUShort("m_Lieblingsvereine[0]", true);
		m_Lieblingsvereine[1] = LoadClass.LadeUShort("m_Lieblingsvereine[1]", true);
		m_Lieblingsvereine[2] = LoadClass.LadeUShort("m_Lieblingsvereine[2]", true);
		m_Hassvereine[0] = LoadClass.LadeUShort("m_Hassvereine[0]", true);
		m_Hassvereine[1] = LoadClass.LadeUShort("m_Hassvereine[1]", true);
		m_Hassvereine[2] = LoadClass.LadeUShort("m_Hassvereine[2]", true);
		stats.m_Elfer = LoadClass.LadeUShort("stats.m_7mWuerfe", true);
		stats.m_ElferGesamt = LoadClass.LadeUShort("stats.m_7mWuerfeGesamt", true);
		stats.m_ElferEU = LoadClass.LadeUShort("stats.m_7mWuerfeEU", true);
		stats.m_LaenderspielElfer = LoadClass.LadeUShort("stats.m_Laenderspiel7mWuerfe", true);
		stats.m_ElferToreEU = LoadClass.LadeUShort("stats.m_7mToreEU", true);
		stats.m_LaenderspielElferTore = LoadClass.LadeUShort("stats.m_Laenderspiel7mTor", true);
		stats.m_Chancen = LoadClass.LadeUShort("stats.m_Wuerfe", true);
		stats.m_ChancenGesamt = LoadClass.LadeUShort("stats.m_WuerfeGesamt", true);
		stats.m_ChancenEU = LoadClass.LadeUShort("stats.m_WuerfeEU", true);
		stats.m_LaenderspielChancen = LoadClass.LadeUShort("stats.m_LaenderspielWuerfe", true);
		stats.m_aufsTor = LoadClass.LadeUShort("stats.m_aufsTor", true);
		stats.m_aufsTorGes = LoadClass.LadeUShort("stats.m_aufsTorGes", true);
		stats.m_Gehalten = LoadClass.LadeUShort("stats.m_Gehalten", true);
		stats.m_GehaltenGes = LoadClass.LadeUShort("stats.m_GehaltenGes", true);
		stats.m_PokalaufsTor = LoadClass.LadeUShort("stats.m_PokalaufsTor", true);
		stats.m_PokalGehalten = LoadClass.LadeUShort("stats.m_PokalGehalten", true);
		stats.m_aufsTorEU = LoadClass.LadeUShort("stats.m_aufsTorEU", true);
		stats.m_GehaltenEU = LoadClass.LadeUShort("stats.m_GehaltenEU", true);
		stats.m_LaenderspielaufsTor = LoadClass.LadeUShort("stats.m_LaenderspielaufsTor", true);
		stats.m_LaenderspielGehalten = LoadClass.LadeUShort("stats.m_LaenderspielGehalten", true);
		// Validate runs only after every shared field is read, so its corrections see the loaded
		// positions, traits and skills. A saved career (ob_alles) was validated when it began, and
		// its prestige and followers are kept as saved.
		if (!ob_alles)
			Validate();

		// The last two values differ by mode. World records are read into the ...Alt baseline
		// fields, while Save writes the current m_EinsaetzeGesamt and m_LaenderspieleGes into the
		// same slots.
		if(!ob_alles)
		{
			stats.m_EinsaetzeGesamtAlt = LoadClass.LadeUShort("stats.m_EinsaetzeGesamtAlt", true);
			stats.m_LaenderspieleGesAlt = LoadClass.LadeUShort("stats.m_LaenderspieleGesAlt", true);
		}
		return true;
	}

    /// <summary>
    /// Writes the career-only block: four user sympathies, five suspension counters, injury number,
    /// days out, then the stats object. LoadSpielstand reads the same values in the same order.
    /// </summary>
    private void SaveSpielstand(int vers = 0)
    {
        for (int i = 0; i < 4; i++)
        {
            LoadClass.SaveByte(m_UserSympathie[i]);
        }
        LoadClass.SaveUShort(m_SperreLiga);
        LoadClass.SaveUShort(m_SperreLigaPokal);
        LoadClass.SaveUShort(m_SperrePokalNational);
        LoadClass.SaveUShort(m_SperreKontinentalpokal);
        LoadClass.SaveUShort(m_SperreNationalmannschaft);
        LoadClass.SaveUShort(m_Verletzung);
        LoadClass.SaveUShort(m_Ausfalldauer);
        stats.Save(vers);
    }

    /// <summary>
    /// Writes the same value into all fifteen skills. m_Staerke is updated only at the next
    /// getStaerke call.
    /// </summary>
    public void SetAlleSkills(byte Wert)
    {
        for (int i = 0; i < 15; i++)
        {
            m_Skill[i] = Wert;
        }
    }

    /// <summary>
    /// Reads the block that SaveSpielstand writes, in the same order, and always returns true.
    /// </summary>
    private bool LoadSpielstand(int vers = 0)
    {
        for (int i = 0; i < 4; i++)
        {
            m_UserSympathie[i] = LoadClass.LadeByte("m_UserSympathie");
        }
        m_SperreLiga = LoadClass.LadeUShort("m_SperreLiga", true);
        m_SperreLigaPokal = LoadClass.LadeUShort("m_SperreLigaPokal", true);
        m_SperrePokalNational = LoadClass.LadeUShort("m_SperrePokalNational", true);
        m_SperreKontinentalpokal = LoadClass.LadeUShort("m_SperreKontinentalpokal", true);
        m_SperreNationalmannschaft = LoadClass.LadeUShort("m_SperreNationalmannschaft", true);
        m_Verletzung = LoadClass.LadeUShort("m_Verletzung", true);
        m_Ausfalldauer = LoadClass.LadeUShort("m_Ausfalldauer", true);
        // A stored duration without an injury number is turned into injury 1, because TagEnde
        // counts down only while m_Verletzung is non-zero. For example, Ausfalldauer 5 with
        // Verletzung 0 becomes Verletzung 1 and then expires after five days.
        if ((m_Ausfalldauer > 0) && m_Verletzung == 0)
        {
            this.m_Verletzung = 1;
        }        
        stats.Load(vers);
        return true;
    }

    /// <summary>
    /// Mirror of Load: the career block only with ob_alles, then the shared fields in the same
    /// order. The final two totals are written only without ob_alles, which is the layout that Load
    /// without ob_alles reads back. Always returns true.
    /// </summary>
    public bool Save(bool ob_alles, int vers = 0)
	{
		if(ob_alles)
		{
			LoadClass.SaveUInt(m_spielerUID);
			SaveSpielstand(vers);
		}
		LoadClass.SaveByte(m_Charakter1);
		LoadClass.SaveByte(m_Charakter2);
		LoadClass.SaveByte(m_Charakter3);
		LoadClass.SaveByte(m_SPSkill2);
		LoadClass.SaveUInt(m_Geburtsdatum);
		LoadClass.SaveByte(m_Hauptfuss);
		LoadClass.SaveByte(m_Koerpergroesse);
		LoadClass.SaveByte(m_Nationalspieler);
		LoadClass.SaveByte(m_eNationalspieler);
		LoadClass.SaveByte(m_eKapitanNat);
		LoadClass.SaveByte(m_Kapitan);
		LoadClass.SaveByte(m_eKapitan);
		LoadClass.SaveByte(m_Gesundheit);
		LoadClass.SaveByte(m_Publikum);
		LoadClass.SaveUShort( m_NationID[0]);
		LoadClass.SaveUShort( m_NationID[1]);
		LoadClass.SaveByte(m_HauptPosition);
		LoadClass.SaveByte(m_NebenPosition);
		LoadClass.SaveUInt(m_FollowerTSD);
		LoadClass.SaveByte(m_Prestige);

		LoadClass.SaveByte(m_SPSkill);
		LoadClass.SaveByte(m_Skill[0]); 
		LoadClass.SaveByte(m_Skill[1]);
		LoadClass.SaveByte(m_Skill[2]);
		LoadClass.SaveByte(m_Skill[3]);
		LoadClass.SaveByte(m_Skill[4]);
		LoadClass.SaveByte(m_Skill[5]);
		LoadClass.SaveByte(m_Skill[6]);
		LoadClass.SaveByte(m_Skill[7]);
		LoadClass.SaveByte(m_Skill[8]);
		LoadClass.SaveByte(m_Skill[9]);
		LoadClass.SaveByte(m_Skill[10]);
		LoadClass.SaveByte(m_Skill[11]);
		LoadClass.SaveByte(m_Skill[12]);
		LoadClass.SaveByte(m_Skill[13]);
		LoadClass.SaveByte(m_Skill[14]);
		LoadClass.SaveByte(m_Rueckennr);
		LoadClass.SaveByte(m_Staerke);
		LoadClass.SaveByte(m_Talent);
		LoadClass.SaveString(m_Vorname);
		LoadClass.SaveString(m_KName);
		LoadClass.SaveString(m_Name);
		LoadClass.SaveByte(m_Aussehen);
		LoadClass.SaveUShort(stats.m_LigaToreGesamt);
		LoadClass.SaveUShort(stats.m_ElferToreGesamt);
		LoadClass.SaveString(stats.m_NutzerKommentar);
		LoadClass.SaveUShort(stats.m_Profi_seit);
		LoadClass.SaveByte(m_frei1 );
		LoadClass.SaveUShort(stats.m_LigaPokalGehalten);
		LoadClass.SaveUShort(stats.m_LigaPokalaufsTor);
		LoadClass.SaveUShort(stats.m_EinsaetzePokal);
		LoadClass.SaveUShort(m_frei2 );
		LoadClass.SaveByte(spielerVertrag.m_Vertragsdauer);
		LoadClass.SaveByte(stats.m_SpielerdesSpieles);
		LoadClass.SaveByte(m_SympathieTrainer[0]);
		LoadClass.SaveByte(m_SympathieTrainer[1]);
		LoadClass.SaveByte(m_SympathieTrainer[2]);
		LoadClass.SaveByte(m_SympathieTrainer[3]);
		LoadClass.SaveByte(m_Gespraech);
		LoadClass.SaveUShort(m_Lieblingsvereine[0]);
		LoadClass.SaveUShort(m_Lieblingsvereine[1]);
		LoadClass.SaveUShort(m_Lieblingsvereine[2]);
		LoadClass.SaveUShort(m_Hassvereine[0]);
		LoadClass.SaveUShort(m_Hassvereine[1]);
		LoadClass.SaveUShort(m_Hassvereine[2]);
		LoadClass.SaveUShort(stats.m_Elfer);
		LoadClass.SaveUShort(stats.m_ElferGesamt);
		LoadClass.SaveUShort(stats.m_ElferEU);
		LoadClass.SaveUShort(stats.m_LaenderspielElfer);
		LoadClass.SaveUShort(stats.m_ElferToreEU);
		LoadClass.SaveUShort(stats.m_LaenderspielElferTore);
		LoadClass.SaveUShort(stats.m_Chancen);
		LoadClass.SaveUShort(stats.m_ChancenGesamt);
		LoadClass.SaveUShort(stats.m_ChancenEU);
		LoadClass.SaveUShort(stats.m_LaenderspielChancen);
		LoadClass.SaveUShort(stats.m_aufsTor);
		LoadClass.SaveUShort(stats.m_aufsTorGes);
		LoadClass.SaveUShort(stats.m_Gehalten);
		LoadClass.SaveUShort(stats.m_GehaltenGes);
		LoadClass.SaveUShort(stats.m_PokalaufsTor);
		LoadClass.SaveUShort(stats.m_PokalGehalten);
		LoadClass.SaveUShort(stats.m_aufsTorEU);
		LoadClass.SaveUShort(stats.m_GehaltenEU);
		LoadClass.SaveUShort(stats.m_LaenderspielaufsTor);
		LoadClass.SaveUShort(stats.m_LaenderspielGehalten);
		if(!ob_alles)
		{
			LoadClass.SaveUShort(stats.m_EinsaetzeGesamt);
			LoadClass.SaveUShort(stats.m_LaenderspieleGes);
		}
		return true;
	}
	/// <summary>
	/// Maps age linearly onto 0 to 100, reaching the maximum at 32. Age 24 gives 24 * 100 / 32 =
	/// 75, and any age from 32 on gives 100.
	/// </summary>
	public int getAlterPunkte()
	{
		int i = 0;
		int j = GetAlter();
		if(j >= 32)
		{
			i = 100;
		}else
		{
			i = j * 100 / 32;
		}
		return i;


	}
	/// <summary>
	/// Computes age in whole years from the packed birth date against the world calendar.
	/// </summary>
	public int GetAlter()
	{
		int i;
		uint j = Main.instance.GetSpielewelt().weltKalender.getaktJahr();
		DateTime dta = Zeit.GetDatum(m_Geburtsdatum, this);
		// In tournament mode only the reference year is replaced: 1954 when the tournament starts
		// in 1953 or 1954, otherwise 2022. Month and day still come from the world calendar.
		if(Game.IstTurnier())
		{
			if(Turnier.m_Turnierstart.Year == 1953 || Turnier.m_Turnierstart.Year == 1954 )
			{
				j = 1954;
			}else
			{
				j = 2022;
			}
		}
		i =(int) (j - dta.Year);
		// Subtracts one year when the birthday has not yet come this year. For a birthday on 20
		// May, a current date of 10 May lowers the age by one, while 20 May or later keeps it.
		if (Main.instance.GetSpielewelt().weltKalender.getMonat() < dta.Month)
		{
			i--;
		}
		else if (Main.instance.GetSpielewelt().weltKalender.getMonat() == dta.Month && Main.instance.GetSpielewelt().weltKalender.getMonatstag() < dta.Day)
		{
			i--;
		}
		return i;
	}
	/// <summary>
	/// Resets the club trainer sympathy (slot 0) to the neutral value 50. The national slot is
	/// untouched.
	/// </summary>
	public void Wechsel()
	{
		SetSympathieTrainer (0, 50);
	}
	/// <summary>
	/// Returns a signed score built from age, grade average, appearances and strength band.
	/// Positive values are scaled by the Spieler_H.s_AufWSStaerke table and negative ones are
	/// divided by it.
	/// </summary>
	public int GetAufwertungsWS()
	{
		int i = 0;
		int j = GetAlter();
		// Strength band: m_Staerke / 8 + 1, so strength 40 gives band 6 and strength 95 gives 12.
		// It is clamped to 1 to 12 further down before indexing the 12-entry table.
		int k = m_Staerke / 8;
		k++;
		bool IstProfi = spielerVertrag.ObProfi();
		if (j < 25)
		{
			// Younger players gain 60 points per year under 25, plus 50 more per year when the
			// band is above 10. Age 22 at band 6 gives 180.
			i += (25 - j) * 60;
			if (k > 10)
				i += (25 - j) * 50;
		}
		else if (j > 32)
		{
			// Each year over 32 costs 160 points, so age 35 gives -480.
			i -= (j - 32) * 160;
		}
		if (stats.GetNotenschnitt() != 0)
		{
			// Grades run lower-is-better, and each grade step below 3 adds 120. An average of 2.5
			// adds 60, and 3.5 subtracts 60. An average of exactly 0 (no grades yet) is skipped.
			i += (int)(-(stats.GetNotenschnitt() - 3) * 120);
		}
		// Professionals with more appearances than 11 times their band get 400. Weak professionals
		// (band under 3) aged 26 to 31 get 300.
		if (IstProfi && (k * 11) < stats.m_EinsaetzeGesamt)
		{
			i += 400;
		}
		if (IstProfi && k < 3 && j > 25 && j < 32)
		{
			i += 300;
		}
		if(k < 1)
		{
			k = 1;
		}
		if(k > 12)
		{
			k = 12;
		}
		// Positive scores are multiplied by the table entry and divided by 1000. Negative scores
		// are multiplied by 1000 and divided by the entry. Both keep the sign while the table
		// entry sets the strength of the effect in opposite directions.
		if(i > 0)
		{
			i *= Spieler_H.s_AufWSStaerke[k-1];
		}else
		{
			i *= 1000;
		}
		if(i>0)
		{
			i /= 1000;
		}else
		{
			i /= Spieler_H.s_AufWSStaerke[k-1];
		}
		// Shrinks the score by 10 percent per pass with integer division until it lies within -700
		// to 800. For example 1000 becomes 900, then 810, then 729.
		while (i > 800 || i < -700)
		{
			i *= 9;
			i /= 10;
		}
		// This penalty is applied after the range loop, so an old top-band player can end below
		// -700.
		if(k == 12 && j >34)
		{
			i -= 300;
		}
		// Band 11 keeps only two thirds of a positive score, for example 600 becomes 400.
		if(k == 11 && i > 0)
		{
			i *= 2;
			i /= 3;
		}
		return i;
	}
	/// <summary>
	/// Season-end strength change. It collects points from age, season goals and grade average,
	/// turns them into a strength step, limits the step, and applies it to the skills through
	/// ChangeSkillWerte. The return value stays 0, so the effect is only on the skills.
	/// </summary>
	public int AufAbWertung()
	{
		int ret = 0;
		int punkte = 0;
		int alter = GetAlter();
		int altStaerke = getStaerke();
		int neuStaerke = altStaerke;
		// Both old and new strength start at getStaerke() + 1, so the offset cancels out in the
		// difference that ChangeSkillWerte receives.
		altStaerke++;
		neuStaerke = altStaerke;
		if (alter > 31)
		{
			// From 32 on, each year over 31 costs 30 points, and from 34 on another 30 per year
			// over 33. Age 35 gives -120 - 60 = -180.
			punkte -= (alter - 31) * 30;
		}
		if (alter > 33)
		{
			punkte -= (alter - 33) * 30;
		}
		if (alter < 27)
		{
			// The bonus counts from 25 even though the check is below 27: age 22 adds 300, age 25
			// adds 0, and age 26 adds -100.
			punkte += (25 - alter) * 100;
		}
		// Only whole groups of five season goals count, so 12 goals add 200.
		punkte += stats.m_Saisontore / 5 * 100;
		if (stats.m_Notenschnitt < 3.0)
		{
			punkte += 100;
		}
		else if (stats.m_Notenschnitt > 3.5)
		{
			punkte -= 50;
		}
		// Truncating division by 120. Age 23 (200) plus 12 goals (200) plus a grade under 3 (100)
		// makes 500, which gives a step of 4. -250 gives -2.
		int aenderung = punkte / 120;
		// Weaker players lose less: below strength 40 the drop is limited to 2, and below 20 to 1.
		if ((aenderung < -2) && (altStaerke < 40))
		{
			aenderung = -2;
		}
		if ((aenderung < -1) && (altStaerke < 20))
		{
			aenderung = -1;
		}
		neuStaerke += aenderung;
		// Talent ceiling: with talent 2, a new strength above 59 is cut to 59.
		if (neuStaerke > 19 + m_Talent * 20)
		{
			neuStaerke = 19 + m_Talent * 20;
		}
		// Results below 4 are set to 3.
		if (neuStaerke < 4)
		{
			neuStaerke = 3;
		}
		if (neuStaerke != altStaerke)
		{
			ChangeSkillWerte(altStaerke, neuStaerke);
		}
		return ret;
	}
	public void ChangeAbwehrstaerke(int change)
	{
		int wert = 0;
		wert += change;
		if (wert > 25)
		{
			wert = 25;
			return;
		}
		if (wert < -50)
		{
			wert = -50;
		}
	}
	/// <summary>
	/// Applies a clamped change straight to m_Staerke, range 1 to 98. Because getStaerke recomputes
	/// strength from the skills, the change lasts only if SkillVerteilen rebuilds the skills around
	/// the new value.
	/// </summary>
	private void ChangeStaerke(int change, bool mitTalent = false, bool SkillVerteilen = false)
	{
		int a = m_Staerke;
		a += change;
		if (a < 1)
		{
			a = 1;
		}
		else if (a > 98)
		{
			a = 98;
		}
		m_Staerke = (byte)a;
		if (SkillVerteilen)
		{
			SkillWerteVereilen();
		}
	}

	/// <summary>
	/// Brings loaded data into a consistent state: height 150 to 210, bounded positions, a
	/// secondary position that differs from the main one, traits packed to the front, and prestige
	/// and followers that match strength.
	/// </summary>
	public void Validate()
	{
		if (m_Koerpergroesse < 150)
		{
			m_Koerpergroesse = 150;
		}
		else if (m_Koerpergroesse > 210)
		{
			m_Koerpergroesse = 210;
		}
		if (m_HauptPosition > 8)
		{
			m_HauptPosition = 8;
		}
		if (m_NebenPosition > 8)
		{
			m_NebenPosition = 7;
		}
		// 12 is the value used here for a secondary position that must not duplicate the main one.
		if (m_HauptPosition == m_NebenPosition)
		{
			m_NebenPosition = 12;
		}
		if (m_HauptPosition == 0)
		{
			m_NebenPosition = 12;
			m_SPSkill = 0;
			m_SPSkill2 = 0;
		}
		// Packs the traits toward the front. (0,0,5) becomes (5,0,0), and (0,3,5) first becomes
		// (3,0,5) and then (3,5,0).
		if (m_Charakter1 == 0)
		{
			if (m_Charakter2 != 0)
			{
				m_Charakter1 = m_Charakter2;
				m_Charakter2 = 0;
			}
			else if (m_Charakter3 != 0)
			{
				m_Charakter1 = m_Charakter3;
				m_Charakter3 = 0;
			}
		}
		if (m_Charakter2 == 0 && m_Charakter3 != 0)
		{
			m_Charakter2 = m_Charakter3;
			m_Charakter3 = 0;
		}
		int wert = 0;
		// getStaerke also recomputes m_Staerke from the skills. Players above strength 40, or with
		// zero prestige or followers, get values re-rolled from strength. This overwrites what a
		// world file just gave them.
		if ((getStaerke() > 40) || (m_Prestige == 0))
		{
			// Prestige becomes strength / 5 plus RandN.GetZufall(5). Strength 60 gives 12 plus the
			// random part.
			wert = (getStaerke() / 5) + (RandN.GetZufall(5));
			m_Prestige = (byte)wert;
		}
		wert = 0;
		if ((getStaerke() > 40) || (m_FollowerTSD == 0))
		{
			// Followers become strength plus RandN.GetZufall(strength), so strength 50 gives 50
			// plus a random part bounded by that same strength argument.
			wert = (int)(getStaerke() + RandN.GetZufall((int)getStaerke()));
			m_FollowerTSD = (uint)wert;
		}
	}

	/// <summary>
	/// A player can be fielded only with no injury or illness number, no days out left, and no ban
	/// for this kind of match as judged by obGesperrt.
	/// </summary>
	public bool obAufstellbar(bool istPokal, bool istLaenderspiel, int PTyp)
	{
		bool ret = true;
		if (m_Verletzung != 0 || m_Ausfalldauer != 0)
		{
			return false;
		}
		if (obGesperrt(istPokal, istLaenderspiel, PTyp))
			return false;

		return ret;
	}

	public Kontinent GetKontinent()
	{
		Kontinent k = null;
		bool b = Game.IstTurnier();	
		// The continent is resolved only from the first nationality.
		k = Welt_Search.GetKontinentfromNation(Welt_H.SucheNation(m_NationID[0]));
		return k;
	}
	/// <summary>
	/// A league ban blocks every match not flagged as a cup. A cup ban counts only in
	/// non-international cup matches whose PTyp matches its counter. A national-team ban blocks
	/// only internationals.
	/// </summary>
	public bool obGesperrt(bool istPokal, bool istLaenderspiel, int PTyp)
	{
		if(m_SperreLiga != 0 && istPokal == false)
		{
			return true;
		}
		if (istPokal && istLaenderspiel == false)
		{
			if (PTyp ==  (int)SpielfeldLib.Enums.PokalTyp.Kontinentalpokal && m_SperreKontinentalpokal != 0)
			{
				return true;
			}
			if (PTyp == (int)SpielfeldLib.Enums.PokalTyp.keinKontinentalpokalKeinNationaler && m_SperrePokalNational != 0)
			{
				return true;
			}
			if (PTyp == (int)SpielfeldLib.Enums.PokalTyp.Ligapokal && m_SperreLigaPokal != 0)
			{
				return true;
			}
		}
		if (m_SperreNationalmannschaft != 0)
        {
            if (istLaenderspiel)
            {
                return true;
            }
		}
		return false;
	}
	/// <summary>
	/// Serves one match of every ban that obGesperrt would check for the same flags. Each counter
	/// drops by one and stops at zero, so callers must pass the same istPokal, istLaenderspiel and
	/// PTyp they used for the availability check.
	/// </summary>
	public void SpielBeenden(bool istPokal, bool istLaenderspiel, int PTyp)
	{
		if(m_SperreLiga > 0 && istPokal == false)
		{
			m_SperreLiga--;
		}
		if (istPokal && istLaenderspiel == false)
		{
			if (PTyp == (int)SpielfeldLib.Enums.PokalTyp.Kontinentalpokal && m_SperreKontinentalpokal >0)
			{
				m_SperreKontinentalpokal--;
			}
			if (PTyp == (int)SpielfeldLib.Enums.PokalTyp.keinKontinentalpokalKeinNationaler && m_SperrePokalNational >0)
			{
				m_SperrePokalNational--;
			}
			if (PTyp == (int)SpielfeldLib.Enums.PokalTyp.Ligapokal && m_SperreLigaPokal > 0)
			{
				m_SperreLigaPokal--;
			}
		}
		if (m_SperreNationalmannschaft > 0)
		{
			if (istLaenderspiel)
			{
				m_SperreNationalmannschaft--;
			}
		}
	}
	/// <summary>
	/// Maps the market value from Spieler_H onto a strength band, checking from the top down so the
	/// first matching range wins. For example 12,000,000 falls into the 10 to 15 million range and
	/// gives spitze. Values under 40,000 keep the default miserabel.
	/// </summary>
	public Enums.StaerkeStufe GetMarktwertStufe()
	{
		Enums.StaerkeStufe retVal = Enums.StaerkeStufe.miserabel;
		int i = GetMarktWert();
		if (MathHilfen.WithinLimits(i, 120 * 1000 * 1000, 2000 * 1000 * 1000 ) || i >= (2000 * 1000 * 1000) )
		{
			retVal = Enums.StaerkeStufe.unvergleichlich;
		}else
		if (MathHilfen.WithinLimits(i, 70 * 1000 * 1000, (120 * 1000 * 1000)))
		{
			retVal = Enums.StaerkeStufe.weltklasse;
		}else
		if (MathHilfen.WithinLimits(i, 30 * 1000 * 1000, (70 * 1000 * 1000)))
		{
			retVal = Enums.StaerkeStufe.ueberragend;
		}else
		if (MathHilfen.WithinLimits(i, 15 * 1000 * 1000, (30 * 1000 * 1000)))
		{
			retVal = Enums.StaerkeStufe.klasse;
		}else
		if (MathHilfen.WithinLimits(i, 10 * 1000 * 1000, (15 * 1000 * 1000)))
		{
			retVal = Enums.StaerkeStufe.spitze;
		}else
		if (MathHilfen.WithinLimits(i, 5 * 1000 * 1000, (10 * 1000 * 1000)))
		{
			retVal = Enums.StaerkeStufe.sehrGut;
		}else
		if (MathHilfen.WithinLimits(i, 2 * 1000 * 1000, (5 * 1000 * 1000)))
		{
			retVal = Enums.StaerkeStufe.gut;
		}else
		if (MathHilfen.WithinLimits(i, 800 * 1000, (2 * 1000 * 1000)))
		{
			retVal = Enums.StaerkeStufe.brauchbar;
		}else
		if (MathHilfen.WithinLimits(i, 300 * 1000, (800 * 1000)))
		{
			retVal = Enums.StaerkeStufe.schlecht;
		}else
		if (MathHilfen.WithinLimits(i, 40 * 1000, (300 * 1000)))
		{
			retVal = Enums.StaerkeStufe.miserabel;
		}
		return retVal;
	}
	/// <summary>
	/// Ten-point bands on the stored m_Staerke, checked from the top down, so 67 gives klasse and
	/// 95 gives unvergleichlich. It reads the field as stored and does not call getStaerke first.
	/// </summary>
	public Enums.StaerkeStufe GetStaerkeStufe()
	{
		Enums.StaerkeStufe retVal = Enums.StaerkeStufe.miserabel;
		if (MathHilfen.WithinLimits(m_Staerke, 90, 100) || m_Staerke >= 100)
		{
			retVal = Enums.StaerkeStufe.unvergleichlich;
		}else
			if (MathHilfen.WithinLimits(m_Staerke, 80, 90))
		{
			retVal = Enums.StaerkeStufe.weltklasse;
		}else
			if (MathHilfen.WithinLimits(m_Staerke, 70, 80))
		{
			retVal = Enums.StaerkeStufe.ueberragend;
		}else
		if (MathHilfen.WithinLimits(m_Staerke, 60, 70))
		{
			retVal = Enums.StaerkeStufe.klasse;
		}else
		if (MathHilfen.WithinLimits(m_Staerke, 50, 60))
		{
			retVal = Enums.StaerkeStufe.spitze;
		}else
		if (MathHilfen.WithinLimits(m_Staerke, 40, 50))
		{
			retVal = Enums.StaerkeStufe.sehrGut;
		}else
		if (MathHilfen.WithinLimits(m_Staerke, 30, 40))
		{
			retVal = Enums.StaerkeStufe.gut;
		}else
		if (MathHilfen.WithinLimits(m_Staerke, 20, 30))
		{
			retVal = Enums.StaerkeStufe.brauchbar;
		}else
		if (MathHilfen.WithinLimits(m_Staerke, 10, 20))
		{
			retVal = Enums.StaerkeStufe.schlecht;
		}else
		if (MathHilfen.WithinLimits(m_Staerke, 0, 10))
		{
			retVal = Enums.StaerkeStufe.miserabel;
		}
		return retVal;
	}

	/// <summary>
	/// Produces the strength number followed by the localized band name in parentheses. The text id
	/// follows the band order, from 24 for the top band to 33 for the lowest.
	/// </summary>
	public string GetStaerkeInfoString()
	{
		string ret = m_Staerke.ToString() + " (";
		switch(GetStaerkeStufe())
		{
			case Enums.StaerkeStufe.unvergleichlich:
				ret += Sprache.Text2(24);
				break;
			case Enums.StaerkeStufe.weltklasse:
				ret += Sprache.Text2(25);
				break;
			case Enums.StaerkeStufe.ueberragend:
				ret += Sprache.Text2(26);
				break;
			case Enums.StaerkeStufe.klasse:
				ret += Sprache.Text2(27);
				break;
			case Enums.StaerkeStufe.spitze:
				ret += Sprache.Text2(28);
				break;
			case Enums.StaerkeStufe.sehrGut:
				ret += Sprache.Text2(29);
				break;
			case Enums.StaerkeStufe.gut:
				ret += Sprache.Text2(30);
				break;
			case Enums.StaerkeStufe.brauchbar:
				ret += Sprache.Text2(31);
				break;
			case Enums.StaerkeStufe.schlecht:
				ret += Sprache.Text2(32);
				break;
			case Enums.StaerkeStufe.miserabel:
				ret += Sprache.Text2(33);
				break;
			default:
				break;
		}
		ret += ")";
		return ret;
	}

	/// <summary>
	/// Prestige bands from the top down: 90 and up legendaer, 70 weltberuehmt, 50 beruehmt, 20
	/// bekannt, below that unbekannt. For example 35 gives bekannt.
	/// </summary>
	public Enums.PrestigeStufe GetPrestigeStufe()
	{
		Enums.PrestigeStufe retVal = Enums.PrestigeStufe.unbekannt;
		if (MathHilfen.WithinLimits(m_Prestige, 90, 100) ||  m_Prestige >= 100)
		{
			retVal = Enums.PrestigeStufe.legendaer;
		}else
		if (MathHilfen.WithinLimits(m_Prestige, 70, 90))
		{
			retVal = Enums.PrestigeStufe.weltberuehmt;
		}else
		if (MathHilfen.WithinLimits(m_Prestige, 50, 70))
		{
			retVal = Enums.PrestigeStufe.beruehmt;
		}else
		if (MathHilfen.WithinLimits(m_Prestige, 20, 50))
		{
			retVal = Enums.PrestigeStufe.bekannt;
		}else
		if (MathHilfen.WithinLimits(m_Prestige, 0, 20))
		{
			retVal = Enums.PrestigeStufe.unbekannt;
		}
		return retVal;
	}

	/// <summary>
	/// Prestige number plus the localized band name in parentheses, using text ids 780 to 784 from
	/// the top band down.
	/// </summary>
	public string GetPrestigeInfoString()
	{
		string ret = m_Prestige.ToString() + " (";
		switch(GetPrestigeStufe())
		{
			case Enums.PrestigeStufe.legendaer:
				ret += Sprache.Text(780);
				break;
			case Enums.PrestigeStufe.weltberuehmt:
				ret += Sprache.Text(781);
				break;
			case Enums.PrestigeStufe.beruehmt:
				ret += Sprache.Text(782);
				break;
			case Enums.PrestigeStufe.bekannt:
				ret += Sprache.Text(783);
				break;
			case Enums.PrestigeStufe.unbekannt:
				ret += Sprache.Text(784);
				break;
			default:
				break;
		}
		ret += ")";
		return ret;		
	}
	/// <summary>
	/// Builds five newline-separated entries in the order league, league cup, national cup,
	/// continental cup, national team. Each is "-" for no ban, "1" with one text for a single
	/// match, or the count with another text for more.
	/// </summary>
	public string GetSperrenInfoString()
	{
		string ret = "";
		switch (m_SperreLiga)
		{
			case 0:
				ret = "-"; break;
			case 1:
				ret = "1 " + Sprache.Text(778); break;
			default:
				ret = m_SperreLiga.ToString() + " " + Sprache.Text(779); break;
		}

		ret += "\n";
		switch (m_SperreLigaPokal)
		{
			case 0:
				ret += "-"; break;
			case 1:
				ret += "1 " + Sprache.Text(778); break;
			default:
				ret += m_SperreLigaPokal.ToString() + " " + Sprache.Text(779); break;
		}

		ret += "\n";
		switch (m_SperrePokalNational)
		{
			case 0:
				ret += "-"; break;
			case 1:
				ret += "1 " + Sprache.Text(778); break;
			default:
				ret += m_SperrePokalNational.ToString() + " " + Sprache.Text(779); break;
		}

		ret += "\n";
		switch (m_SperreKontinentalpokal)
		{
			case 0:
				ret += "-"; break;
			case 1:
				ret += "1 " + Sprache.Text(778); break;
			default:
				ret += m_SperreKontinentalpokal.ToString() + " " + Sprache.Text(779); break;
		}

		ret += "\n";
		switch (m_SperreNationalmannschaft)
		{
			case 0:
				ret += "-"; break;
			case 1:
				ret += "1 " + Sprache.Text(778); break;
			default:
				ret += m_SperreNationalmannschaft.ToString() + " " + Sprache.Text(779); break;
		}
		return ret;
	}
	/// <summary>
	/// The first four range checks are separate ifs and the rest form an else-chain, so a later
	/// match overwrites an earlier one. 7,000 ends as hoehereAnzahl and 150,000 stays legionen.
	/// </summary>
	public Enums.FollowerStufe GetFollowerStufe()
	{
		Enums.FollowerStufe retVal = Enums.FollowerStufe.keineFollower;

		if(m_FollowerTSD >= 100000)
		{
			retVal = Enums.FollowerStufe.legionen;
		}
		if (MathHilfen.WithinLimits(m_FollowerTSD, 50000, 100000))
		{
			retVal = Enums.FollowerStufe.ganzeHorden;
		}
		if (MathHilfen.WithinLimits(m_FollowerTSD, 10000, 50000))
		{
			retVal = Enums.FollowerStufe.vieleFans;
		}
		if (MathHilfen.WithinLimits(m_FollowerTSD, 5000, 10000))
		{
			retVal = Enums.FollowerStufe.hoehereAnzahl;
		}
		if (MathHilfen.WithinLimits(m_FollowerTSD, 2000, 5000))
		{
			retVal = Enums.FollowerStufe.normal;
		}else
		if (MathHilfen.WithinLimits(m_FollowerTSD, 500, 2000))
		{
			retVal = Enums.FollowerStufe.bescheideneAnzahl;
		}else
		if (MathHilfen.WithinLimits(m_FollowerTSD, 200, 500))
		{
			retVal = Enums.FollowerStufe.kleineGruppen;
		}else
		if (MathHilfen.WithinLimits(m_FollowerTSD, 100, 200))
		{
			retVal = Enums.FollowerStufe.einPaarWenige;
		}else
		if (MathHilfen.WithinLimits(m_FollowerTSD, 0, 100))
		{
			retVal = Enums.FollowerStufe.keineFollower;
		}
		return retVal;
	}
	/// <summary>
	/// Follower count plus the localized band name in parentheses, using text ids 769 to 777 from
	/// the largest band down.
	/// </summary>
	public string GetFollowerInfoString()
	{
		string ret = null;
		ret = m_FollowerTSD.ToString();
		ret += " (";
		switch(GetFollowerStufe())
		{
			case Enums.FollowerStufe.legionen:
				ret += Sprache.Text(769);
				break;
			case Enums.FollowerStufe.ganzeHorden:
				ret += Sprache.Text(770);
				break;
			case Enums.FollowerStufe.vieleFans:
				ret += Sprache.Text(771);
				break;
			case Enums.FollowerStufe.hoehereAnzahl:
				ret += Sprache.Text(772);
				break;
			case Enums.FollowerStufe.normal:
				ret += Sprache.Text(773);
				break;
			case Enums.FollowerStufe.bescheideneAnzahl:
				ret += Sprache.Text(774);
				break;
			case Enums.FollowerStufe.kleineGruppen:
				ret += Sprache.Text(775);
				break;
			case Enums.FollowerStufe.einPaarWenige:
				ret += Sprache.Text(776);
				break;
			case Enums.FollowerStufe.keineFollower:
				ret += Sprache.Text(777);
				break;
			default:
				break;
		}
		ret += ")";
		return ret;
	}
	/// <summary>
	/// Only platz 0 counts as a championship. For a user's player it also adds score, records the
	/// title in the season history, and pays the contract's promotion bonus unless the user is on
	/// loan.
	/// </summary>
	public void SaisonendeStatsSchreiben(int platz)
	{
		Nutzer n = null;
		if (platz == 0)
		{
			stats.m_Meisterschaften += 1;
			if (Game.istNutzerSpieler(this)) // 26.04.2016
			{
				n = Game.getNutzerFuerSpieler(this);
				if (n != null)
				{
					n.m_Score += SC_SettingScore.m_Meisterschaften;
					Vereinsvertrag ve = (Vereinsvertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
					if (ve != null)
					{
						if (!n.istVerliehen)
						{
							int erfolgsPraem = ve.getFeld(VertragsWert.VertragsWertTyp.aufstiegPraem).getWert();
							if (erfolgsPraem > 0)
							{
								long anteilBerater = 0;
								if (n.angestellte.m_Berater != null)
								{
									Beratervertrag bev = (Beratervertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.beratervertrag);
									if (bev != null)
									{
										int anteil = bev.getIntWertVonFeld(VertragsWert.VertragsWertTyp.anteilTitelpraemie);
										if (anteil > 0)
										{
											// The agent's share is a percentage of the bonus. A
											// bonus of 100,000 with a 10 percent share books
											// 10,000 as an agent expense, while the full 100,000
											// is still booked as income.
											anteilBerater = erfolgsPraem * anteil / 100;
										}
									}
								}
								if (anteilBerater > 0)
								{
									n.AusgabenVerrechnen(anteilBerater, Kalkulation.Kontobewegung.beraterGehalt, Sprache.Text(1760));
								}
								n.EinnahmenVerrechnen(erfolgsPraem, Kalkulation.Kontobewegung.vereinsAufstiegPraem);
							}
						}
					}
					else
					{
						Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
					}
                    n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.Meisterschaft);
				}
			}
		}		
	}
	/// <summary>
	/// Records a title: it raises the matching stats counter and prestige. For a user's player it
	/// also raises score, fame and happiness, sets Steam stats, pays contract bonuses and writes
	/// the season history. Prestige steps: Weltmeister 10, Euromeister and ChampLeague 5, Pokal,
	/// Weltpokal, Europapokal1 and Europapokal2 3, LigaCup, Olympia and LigaConference 2, Ligapokal
	/// and Europameister 1.
	/// </summary>
	public void Titelgewinn(int welcher, int zusatzInfo = -1)
	{
		// Zusatz nutzer
		Nutzer n = null;
		// n is fetched up front because several cases use it before looking it up again inside the
		// branch.
		if (Game.istNutzerSpieler(this))
		{
			n = Game.getNutzerFuerSpieler(this);
		}

		switch(welcher)
		{
			case (int)SpielfeldLib.Enums.Pokal.Ligapokal: 
				stats.m_Ligapokal += 1; 
				AendereSymphatiePrestige(1);
				if (Game.istNutzerSpieler(this)) // 26.04.2016
				{
					n.m_Score += SC_SettingScore.m_Ligapokal;
					n.m_Fame += 10;
					n.privatLeben.changeGlueck(2);
					n = Game.getNutzerFuerSpieler(this);
					if (n != null)
					{
						Vereinsvertrag v = (Vereinsvertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
						if (v != null)
						{
							if (!n.istVerliehen)
							{
								// Domestic and other titles pay the contract field
								// sonstTitelPraem. The continental cups further down pay
								// kontPokPraem, and LigaCup, Euromeister, Weltmeister, Weltpokal
								// and Olympia pay no contract bonus at all.
								int erfolgsPraem = v.getFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem).getWert();
								if (erfolgsPraem > 0)
								{
									n.EinnahmenVerrechnen(erfolgsPraem, Kalkulation.Kontobewegung.vereinsSonstTitelPraem);
								}
							}
						}
						else
						{
							Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
						}
                        n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.Ligapokal);
					}
				}
				break;
			case (int)SpielfeldLib.Enums.Pokal.Pokal: 
				stats.m_Pokale += 1; 
				AendereSymphatiePrestige(3);
				if (Game.istNutzerSpieler(this)) // 26.04.2016
				{
					n.m_Score += SC_SettingScore.m_Pokale;
					n.privatLeben.changeGlueck(2);
					n.m_Fame += 30;
					Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Pokale, stats.m_Pokale);
					n = Game.getNutzerFuerSpieler(this);
					if (n != null)
					{
						Vereinsvertrag v = (Vereinsvertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
						if (v != null)
						{
							if (!n.istVerliehen)
							{
								int erfolgsPraem = v.getFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem).getWert();
								if (erfolgsPraem > 0)
								{
									n.EinnahmenVerrechnen(erfolgsPraem, Kalkulation.Kontobewegung.vereinsSonstTitelPraem);
								}
							}
						}
						else
						{
							Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
						}
                        n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.Pokal);
					}
				}
				break;
			case (int)SpielfeldLib.Enums.Pokal.LigaCup: 
				// This title is counted in stats.m_NationsLeague.
				stats.m_NationsLeague += 1; 
				AendereSymphatiePrestige(2);
				if (Game.istNutzerSpieler(this)) // 26.04.2016
				{
					n.privatLeben.changeGlueck(2);
					n.m_Fame += 20;
					n = Game.getNutzerFuerSpieler(this);
					if (n != null)
					{
						n.m_Score += SC_SettingScore.m_NationsLeague;
                        n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.LigaCup);
					}
				}
				break;
			case (int)SpielfeldLib.Enums.Pokal.Euromeister: 
				stats.m_Euromeister += 1; 
				AendereSymphatiePrestige(5);
				if (Game.istNutzerSpieler(this))
				{
					n.privatLeben.changeGlueck(3);
					n.m_Fame += 50;
					Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Euromeister, stats.m_Euromeister);
					n = Game.getNutzerFuerSpieler(this);
					if (n != null)
					{
						n.m_Score += SC_SettingScore.m_Euromeister;
                        n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.Euromeister);
					}
				}
				break;
			case (int)SpielfeldLib.Enums.Pokal.Weltmeister: 
				stats.m_Weltmeister += 1; 
				AendereSymphatiePrestige(10);
				if (Game.istNutzerSpieler(this))
				{
					n.privatLeben.changeGlueck(5);
					n.m_Fame += 100;
					Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Weltmeister, stats.m_Weltmeister);
					n = Game.getNutzerFuerSpieler(this);
					if (n != null)
					{
						n.m_Score += SC_SettingScore.m_Weltmeister;
                        n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.Weltmeister);
					}
				}
				break;
			case (int)SpielfeldLib.Enums.Pokal.Weltpokal: 
				stats.m_Weltpokal += 1; 
				AendereSymphatiePrestige(3);
				if (Game.istNutzerSpieler(this))
				{
					n.privatLeben.changeGlueck(1);
					n.m_Fame += 30;
					n = Game.getNutzerFuerSpieler(this);
					if (n != null)
					{
						n.m_Score += SC_SettingScore.m_Weltpokal;
                        n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.Weltpokal);
					}
				}
				break;
			case (int)SpielfeldLib.Enums.Pokal.Olympia: 
				stats.m_Olympia += 1; 
				AendereSymphatiePrestige(2);
				if (Game.istNutzerSpieler(this))
				{
					n.privatLeben.changeGlueck(2);
					n.m_Fame += 50;
					n = Game.getNutzerFuerSpieler(this);
					if (n != null)
					{
                        n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.Olympia);
					}
				}
				break;
			case (int)SpielfeldLib.Enums.Pokal.Europameister: 
				// This title is counted in stats.m_Scup.
				stats.m_Scup += 1; 
				AendereSymphatiePrestige(1);
				if (Game.istNutzerSpieler(this))
				{
					n.privatLeben.changeGlueck(1);
					n.m_Fame += 20;
					n = Game.getNutzerFuerSpieler(this);
					if (n != null)
					{
						n.m_Score += SC_SettingScore.m_Scup;
						Vereinsvertrag v = (Vereinsvertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
						if (v != null)
						{
							if (!n.istVerliehen)
							{
								int erfolgsPraem = v.getFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem).getWert();
								if (erfolgsPraem > 0)
								{
									n.EinnahmenVerrechnen(erfolgsPraem, Kalkulation.Kontobewegung.vereinsSonstTitelPraem);
								}
							}
						}
						else
						{
							Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
						}
                        n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.Europameister);
					}
				}
				break;
			case (int)SpielfeldLib.Enums.Pokal.Europapokal2:
				stats.m_euroScup += 1;
				AendereSymphatiePrestige(3);
				if (Game.istNutzerSpieler(this))
				{
					n.privatLeben.changeGlueck(2);
					n.m_Fame += 40;
					Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.ChampLeague, stats.m_ChampLeague);
					n = Game.getNutzerFuerSpieler(this);
					if (n != null)
					{
						n.m_Score += SC_SettingScore.m_euroScup;
						Vereinsvertrag v = (Vereinsvertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
						if (v != null)
						{
							if (!n.istVerliehen)
							{
								int erfolgsPraem = v.getFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem).getWert();
								if (erfolgsPraem > 0)
								{
									n.EinnahmenVerrechnen(erfolgsPraem, Kalkulation.Kontobewegung.vereinsSonstTitelPraem);
								}
							}
						}
						else
						{
							Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
						}
						n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.Europapokal2);
					}
				}
				break;
			case (int)SpielfeldLib.Enums.Pokal.Kontinentalpokal: 
                // For continental cups zusatzInfo selects the competition, with values from
                // SpielfeldLib.Enums.KontinentalPokalTyp.
                switch (zusatzInfo)
                {
                    case (int)SpielfeldLib.Enums.KontinentalPokalTyp.ChampLeague:
                        stats.m_ChampLeague += 1;
                        AendereSymphatiePrestige(5);
                        if (Game.istNutzerSpieler(this))
                        {
                            n.m_Score += SC_SettingScore.m_ChampLeague;
                            n.privatLeben.changeGlueck(4);
                            n.m_Fame += 80;
                            Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.ChampLeague, stats.m_ChampLeague);
                            n = Game.getNutzerFuerSpieler(this);
                            if (n != null)
                            {
                                Vereinsvertrag v = (Vereinsvertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
                                if (v != null)
                                {
                                    if (!n.istVerliehen)
                                    {
                                        int erfolgsPraem = v.getFeld(VertragsWert.VertragsWertTyp.kontPokPraem).getWert();
                                        if (erfolgsPraem > 0)
                                        {
                                            n.EinnahmenVerrechnen(erfolgsPraem, Kalkulation.Kontobewegung.vereinsKontPokPraem);
                                        }
                                    }
                                }
                                else
                                {
                                    Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
                                }
                                n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.ChampionsLeague);
                            }
                        }
                        break;
                    case (int)SpielfeldLib.Enums.KontinentalPokalTyp.Europapokal1:
                        stats.m_Europapokal += 1;
                        AendereSymphatiePrestige(3);
                        if (Game.istNutzerSpieler(this))
                        {
                            n.privatLeben.changeGlueck(2);
                            n.m_Fame += 50;
                            Main.instance.steamStatCommunicator.setStat(SteamStats.statTyp.Europapokal, stats.m_Europapokal);
                            n = Game.getNutzerFuerSpieler(this);
                            if (n != null)
                            {
                                n.m_Score += SC_SettingScore.m_Europapokal;
                                Vereinsvertrag v = (Vereinsvertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
                                if (v != null)
                                {
                                    if (!n.istVerliehen)
                                    {
                                        int erfolgsPraem = v.getFeld(VertragsWert.VertragsWertTyp.kontPokPraem).getWert();
                                        if (erfolgsPraem > 0)
                                        {
                                            n.EinnahmenVerrechnen(erfolgsPraem, Kalkulation.Kontobewegung.vereinsKontPokPraem);
                                        }
                                    }
                                }
                                else
                                {
                                    Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
                                }
                                n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.Europapokal1);
                            }
                        }
                        break;
                    case (int)SpielfeldLib.Enums.KontinentalPokalTyp.LigaConference:
                        stats.m_LigaConference += 1;
                        AendereSymphatiePrestige(2);
                        if (Game.istNutzerSpieler(this))
                        {
                            n.privatLeben.changeGlueck(1);
                            n.m_Fame += 30;
                            n = Game.getNutzerFuerSpieler(this);
                            if (n != null)
                            {
                                n.m_Score += SC_SettingScore.m_LigaConference;
                                Vereinsvertrag v = (Vereinsvertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
                                if (v != null)
                                {
                                    if (!n.istVerliehen)
                                    {
                                        int erfolgsPraem = v.getFeld(VertragsWert.VertragsWertTyp.kontPokPraem).getWert();
                                        if (erfolgsPraem > 0)
                                        {
                                            n.EinnahmenVerrechnen(erfolgsPraem, Kalkulation.Kontobewegung.vereinsKontPokPraem);
                                        }
                                    }
                                }
                                else
                                {
                                    Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
                                }
                                n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.EuropaConferenceLeague);
                            }
                        }
                        break;
                    // Any other zusatzInfo is counted as a LigaConference win without a prestige
                    // change, paying the sonstTitelPraem field instead of the continental one.
                    default: // Bei Neuem KontPokalTyp oder Fehler
                        stats.m_LigaConference += 1;
                        if (Game.istNutzerSpieler(this))
                        {
                            n = Game.getNutzerFuerSpieler(this);
                            if (n != null)
                            {
                                Vereinsvertrag v = (Vereinsvertrag)n.m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.vereinsvertrag);
                                if (v != null)
                                {
                                    if (!n.istVerliehen)
                                    {
                                        int erfolgsPraem = v.getFeld(VertragsWert.VertragsWertTyp.sonstTitelPraem).getWert();
                                        if (erfolgsPraem > 0)
                                        {
                                            n.EinnahmenVerrechnen(erfolgsPraem, Kalkulation.Kontobewegung.vereinsSonstTitelPraem);
                                        }
                                    }
                                }
                                else
                                {
                                    Debug.Log("<color=red>Kein Vereinsvertrag fuer Praemienberechnung gefunden</color>");
                                }
                                n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.pokal((byte)SpielfeldLib.Enums.Pokal.EuropaConferenceLeague);
                            }
                        }
                        break;
                }
				break;
		}
	}
	/// <summary>
	/// Finds the age band from the four SC_SettingTraining upper limits, which are checked as
	/// ascending, and lowers the highest skill one point per deduction. An age below the first
	/// limit gives no deduction, and an age from the second up to below the third limit uses
	/// zweiteAltersstufeWertabzug.
	/// </summary>
	public void AltersWertVerfall()
	{
		int a = GetAlter();
		int b = 0;

		if (a < SC_SettingTraining.vierteAltersstufeObergrenze)
		{
			if (a < SC_SettingTraining.dritteAltersstufeObergrenze)
			{
				if (a < SC_SettingTraining.zweiteAltersstufeObergrenze)
				{
					if (a < SC_SettingTraining.ersteAltersstufeObergrenze)
					{
					}
					else
					{
						b = SC_SettingTraining.ersteAltersstufeWertabzug;
					}
				}
				else
				{
					b = SC_SettingTraining.zweiteAltersstufeWertabzug;
				}
			}
			else
			{
				b = SC_SettingTraining.dritteAltersstufeWertabzug;
			}
		}
		else
		{
			b = SC_SettingTraining.vierteAltersstufeWertabzug;
		}

		// Each pass reduces whichever skill is highest at that moment, so a deduction of 3 on
		// skills 80 and 79 lowers them to 78 and 79 in that order.
		while (b > 0)
		{
			hoechstenWertReduzieren();
			b--;
		}
	}
	public int getFollowerZahl()
	{
		return (int)m_FollowerTSD;
	}
	public bool CoNPositionstreu()
	{
		return false;
	}
	public bool CoNAngriff()
	{
		return false;
	}
	public bool CoNAbwehr()
	{
		return false;
	}
	/// <summary>
	/// Health loss scales with the length of the absence: a random 80 to 120 percent of the
	/// duration, divided by SC_SettingSpiel.VerletzungsfaktorKI, and halved when health is already
	/// under 20. Duration 20, roll 100 and factor 2 give 10 points of loss, and the result never
	/// drops below 1.
	/// </summary>
	public void GesundheitnachVerletzung(int Krankheitsdauer)
	{
		int i = 0;
		i = RandN.GetZufallRange(80, 120);
		i *= Krankheitsdauer;
		i /= 100;
		i /= SC_SettingSpiel.VerletzungsfaktorKI;
		if (m_Gesundheit < 20)
		{
			i /= 2;
		}
		ChangeGesundheit(-i);
	}
	/// <summary>
	/// The nickname is inserted only when mitNick is set and the nickname has at least two
	/// characters. If the assembled name is shorter than two characters, the nickname alone is
	/// returned.
	/// </summary>
	public string GetName(bool mitNick = false)
	{
		string ret = "";
		if(!mitNick || m_KName.Length < 2)
		{
			ret = m_Vorname + " " + m_Name;
		}else
		{
			ret = m_Vorname + " '" + m_KName + "' " + m_Name;
		}
		if (ret.Length < 2)
		{
			ret = m_KName;
		}
		return ret;
	}
	/// <summary>
	/// A nickname longer than two characters wins whenever mitNick is set, and it is returned
	/// without shortening. Otherwise the surname is cut to maxLaenge with StringHelper.Kuerzen, and
	/// an empty or single-space surname falls back to the shortened first name.
	/// </summary>
	public string GetNachnameGekuerzt(int maxLaenge, bool mitNick = true)
    {
		string ret = m_Name;

        if (mitNick && m_KName != "" && m_KName != " " && m_KName.Length > 2)
		{
			return m_KName;
		}
		if (ret.Length > maxLaenge)
		{
			ret = m_Name;
			if (ret.Length > maxLaenge)
			{
				ret = m_Name;
				if (ret.Length > maxLaenge)
				{
					ret = StringHelper.Kuerzen(ret, maxLaenge);
				}
			}
		}
		if (ret == "" || ret == " " || ret == null)
		{ 
			ret = m_Vorname;
			if (ret.Length > maxLaenge)
			{
				ret = StringHelper.Kuerzen(ret, maxLaenge);
			}
		}
		return ret;
	}
	/// <summary>
	/// Full name, or with mitNick the form with the nickname in quotes. If that exceeds maxLaenge:
	/// with mitNick only the (shortened) nickname is kept. Without it, the code tries the first
	/// name shortened to one character plus surname, then the surname, then the shortened surname.
	/// </summary>
	public string GetNameGekuerzt(int maxLaenge, bool mitNick = false)
	{
		string ret = m_Vorname + " " + m_Name;
		if(mitNick)
		{
			ret = m_Vorname + " '" + m_KName + "' " + m_Name;
		}
		if (ret.Length < 2)
		{
			ret = m_KName;
		}
		if (ret.Length > maxLaenge)
		{
			if(mitNick)
			{
				ret = m_KName;
				if(ret.Length >maxLaenge)
				{
					ret = StringHelper.Kuerzen(ret, maxLaenge);
				}
			}else
			{
				ret = StringHelper.Kuerzen(m_Vorname, 1) + " " + m_Name;
				if(ret.Length >maxLaenge)
				{
					ret = m_Name;
					if(ret.Length >maxLaenge)
					{
						ret = StringHelper.Kuerzen(ret, maxLaenge);
					}
				}

			}
		}
		return ret;
	}
	/// <summary>
	/// Adds the club to either the favourite or the hated list, then removes from the other list
	/// the first entry that now appears in both lists, shifting later entries forward. The three
	/// passes let up to three such clashes be cleared. Adding is unchanged on the later passes once
	/// the id is present.
	/// </summary>
	public void ChangeLHVerein(Verein Mannschaft, bool Hass)
	{
		Welt s = Main.instance.GetSpielewelt();
		Verein v = Mannschaft;
		for (int i = 0; i < 3; i++)
		{
			if (!Hass)
			{
				if (v != null)
				{
					if (m_Lieblingsvereine[0] == 0)
					{
						m_Lieblingsvereine[0] = (ushort)v.m_MannschaftsID;
					}
					else if (m_Lieblingsvereine[1] == 0 && m_Lieblingsvereine[0] != v.m_MannschaftsID)
					{
						m_Lieblingsvereine[1] = (ushort)v.m_MannschaftsID;
					}
					else if (m_Lieblingsvereine[0] != v.m_MannschaftsID && m_Lieblingsvereine[1] != v.m_MannschaftsID)
					{
						// When both front slots are taken and hold other ids, the third slot is
						// overwritten, so an earlier third entry is replaced.
						m_Lieblingsvereine[2] = (ushort)v.m_MannschaftsID;
					}

					// Schauen das kein Lieblingsverein ein hassverein ist
					if (m_Hassvereine[0] == m_Lieblingsvereine[0] || m_Hassvereine[0] == m_Lieblingsvereine[1] || m_Hassvereine[0] == m_Lieblingsvereine[2])
					{
						m_Hassvereine[0] = m_Hassvereine[1];
						m_Hassvereine[1] = m_Hassvereine[2];
						m_Hassvereine[2] = 0;
					}
					else
						if (m_Hassvereine[1] == m_Lieblingsvereine[0] || m_Hassvereine[1] == m_Lieblingsvereine[1] || m_Hassvereine[1] == m_Lieblingsvereine[2])
					{
						m_Hassvereine[1] = m_Hassvereine[2];
						m_Hassvereine[2] = 0;
					}
					else
						if (m_Hassvereine[2] == m_Lieblingsvereine[0] || m_Hassvereine[2] == m_Lieblingsvereine[1] || m_Hassvereine[2] == m_Lieblingsvereine[2])
					{
						m_Hassvereine[2] = 0;
					}

				}
			}
			else // Hasst
			{
				if (v != null)
				{
					if (m_Hassvereine[0] == 0)
					{
						m_Hassvereine[0] = (ushort)v.m_MannschaftsID;
					}
					else if (m_Hassvereine[1] == 0 && m_Hassvereine[0] != v.m_MannschaftsID)
					{
						m_Hassvereine[1] = (ushort)v.m_MannschaftsID;
					}
					else if (m_Hassvereine[0] != v.m_MannschaftsID && m_Hassvereine[1] != v.m_MannschaftsID)
					{
						m_Hassvereine[2] = (ushort)v.m_MannschaftsID;
					}

					// Schauen das kein Lieblingsverein ein hassverein ist
					if (m_Lieblingsvereine[0] == m_Hassvereine[0] || m_Lieblingsvereine[0] == m_Hassvereine[1] || m_Lieblingsvereine[0] == m_Hassvereine[2])
					{
						m_Lieblingsvereine[0] = m_Lieblingsvereine[1];
						m_Lieblingsvereine[1] = m_Lieblingsvereine[2];
						m_Lieblingsvereine[2] = 0;
					}
					else
						if (m_Lieblingsvereine[1] == m_Hassvereine[0] || m_Lieblingsvereine[1] == m_Hassvereine[1] || m_Lieblingsvereine[1] == m_Hassvereine[2])
					{
						m_Lieblingsvereine[1] = m_Lieblingsvereine[2];
						m_Lieblingsvereine[2] = 0;
					}
					else
						if (m_Lieblingsvereine[2] == m_Hassvereine[0] || m_Lieblingsvereine[2] == m_Hassvereine[1] || m_Lieblingsvereine[2] == m_Hassvereine[2])
					{
						m_Lieblingsvereine[2] = 0;
					}

				}
			}
		}
	}
	/// <summary>
	/// Removes the club from one list by shifting later entries forward. Three passes remove the id
	/// even if it appears in several slots. A null club changes nothing.
	/// </summary>
	public void ResetLHVerein(Verein Mannschaft, bool Hass)
	{
		Welt s = Main.instance.GetSpielewelt();
		Verein v = Mannschaft;
		if (v != null)
		{
			for (int i = 0; i < 3; i++)
			{
				if (!Hass)
				{
					if (m_Lieblingsvereine[0] == v.m_MannschaftsID)
					{
						m_Lieblingsvereine[0] = m_Lieblingsvereine[1];
						m_Lieblingsvereine[1] = m_Lieblingsvereine[2];
						m_Lieblingsvereine[2] = 0;
					}
					else
						if (m_Lieblingsvereine[1] == v.m_MannschaftsID)
					{
						m_Lieblingsvereine[1] = m_Lieblingsvereine[2];
						m_Lieblingsvereine[2] = 0;
					}
					else
						if (m_Lieblingsvereine[2] == v.m_MannschaftsID)
					{
						m_Lieblingsvereine[2] = 0;
					}
				}
				else
				{
					if (m_Hassvereine[0] == v.m_MannschaftsID)
					{
						m_Hassvereine[0] = m_Hassvereine[1];
						m_Hassvereine[1] = m_Hassvereine[2];
						m_Hassvereine[2] = 0;
					}
					else
						if (m_Hassvereine[1] == v.m_MannschaftsID)
					{
						m_Hassvereine[1] = m_Hassvereine[2];
						m_Hassvereine[2] = 0;
					}
					else
						if (m_Hassvereine[2] == v.m_MannschaftsID)
					{
						m_Hassvereine[2] = 0;
					}
				}
			}
		}
	}
	/// <summary>
	/// Treats the MentaleStaerke skill as motivation and applies |change| random single-point steps
	/// in the sign of change. The chance per step depends on how far motivation is from 100.
	/// </summary>
	public void ChangeMotivation(int change)
	{
		int Motivation = getTrainingswert(TrainingsWert.TrainingsWertTyp.MentaleStaerke);
		int max = 0;
		int forwhile = 0;
		int geändert = 0;
		int dirChange = 0;

		// Step chance in percent. Motivation 90 gives |25 - 10| = 15, motivation 60 gives |25 -
		// 40| = 15, and motivation 100 gives 25.
		max = Math.Abs(25 - Math.Abs(100 - Motivation));
		if (change < 0)
		{
			dirChange = -1;
		}
		else
		{
			dirChange = 1;
		}
		// Moves toward 100 get at least a 15 percent chance. For example motivation 80 with change
		// +5 has max 5 raised to 15, giving five tries that each succeed when RandN.Int(100) falls
		// below 15.
		if (max < 15)
		{
			if ((Motivation > 100 && change < 0) || (Motivation < 100 && change > 0))
			{
				max = 15;
			}
		}
		if (Motivation > 110)
		{
			max >>= 1;
		}
		geändert = change;
		int Wert = Math.Abs(geändert);
		for (forwhile = 0; forwhile < Wert; forwhile++)
		{
			if (RandN.Int(100) < max)
			{
				Motivation = (byte)(Motivation + dirChange);
				if (Motivation > 100)
				{
					Motivation = 100;
				}
			}
		}
		setTrainingswert(TrainingsWert.TrainingsWertTyp.MentaleStaerke, (byte)Motivation);
	}
	/// <summary>
	/// Making the current secondary position the new one swaps the two. Any other new position
	/// replaces the secondary one, and the main position never changes unless it is swapped.
	/// </summary>
	public void AddPosition(int Position)
	{
		if (m_HauptPosition == Position)
		{
			return;
		}
		if (m_NebenPosition == Position && m_HauptPosition != Position)
		{
			m_NebenPosition = m_HauptPosition;
			m_HauptPosition = (byte)Position;
		}
		else
		{
			m_NebenPosition = (byte)Position;
		}
	}
	public bool GetTrainingsstand(int TrNummer, ref int Stufe, ref int TrStand)
	{
		bool ret = true;
		return ret;
	}

	/// <summary>
	/// Compares the exact runtime type and then only the UID.
	/// </summary>
	public override bool Equals(System.Object obj)
	{
		// If parameter is null return false.
		if (obj == null || !GetType().Equals(obj.GetType()))
		{
			return false;
		}

		Spieler p = (Spieler)obj;
		if (!m_spielerUID.Equals(p.m_spielerUID))
		{
			return false;
		}
		return true;
	}


	/// <summary>
	/// # In diese Funktion wird z.B. eine neuer Spieler eingefügt 
	/// </summary>
	public void Eingliederung()
	{
		// Gives a newly placed player fresh physical values: PhysisKraft 25 plus RandN.Int(20),
		// Fitness 55 plus RandN.Int(20), and MentaleStaerke 91 plus RandN.Int(7).
		setTrainingswert(TrainingsWert.TrainingsWertTyp.PhysisKraft, (byte)(25 + RandN.Int(20)));
		setTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness, (byte)(55 + RandN.Int(20)));
		setTrainingswert(TrainingsWert.TrainingsWertTyp.MentaleStaerke, (byte)(91 + RandN.Int(7)));
		for (int i = 0; i < 10; i++)
		{

		}
		Welt s = Main.instance.GetSpielewelt();
		// The professional start year is set to the current world year only if none was recorded
		// yet.
		if(stats.m_Profi_seit == 0)
		{
			stats.m_Profi_seit = (ushort)Main.instance.GetSpielewelt().weltKalender.getaktJahr();
		}
	}
	public int GetPos()
	{
		
		return m_HauptPosition;
	}
	public Enums.Spielfeldposition GetPosEnum()
	{
		return (Enums.Spielfeldposition)m_HauptPosition;
	}
	public int GetNPos()
	{
		return m_NebenPosition;
	}
	public Enums.Spielfeldposition GetNPosEnum()
	{
		return (Enums.Spielfeldposition)m_NebenPosition;
	}
	/// <summary>
	/// Checks whether eigenPosition belongs to the group of checkPosition. Defenders match any
	/// centre or full-back, forwards match wingers, second striker and centre forward, and
	/// goalkeeper and midfield need an exact match. The generic Verteidiger and Stuermer work as
	/// requested groups but are not in the accepted own-position lists.
	/// </summary>
	public bool PasstPosition(Enums.Spielfeldposition checkPosition, Enums.Spielfeldposition eigenPosition)
	{
		bool ret = false;
		switch (checkPosition)
		{
			case Enums.Spielfeldposition.Torwart:
				if ((int)eigenPosition == (int)Enums.Spielfeldposition.Torwart)
				{
					ret = true;
				}
				break;
			case Enums.Spielfeldposition.Innenverteidiger:
			case Enums.Spielfeldposition.AussenverteidigerLinks:
			case Enums.Spielfeldposition.AussenverteidigerRechts:
			case Enums.Spielfeldposition.Verteidiger:
				if (eigenPosition == Enums.Spielfeldposition.Innenverteidiger ||
					eigenPosition == Enums.Spielfeldposition.AussenverteidigerLinks ||
					eigenPosition == Enums.Spielfeldposition.AussenverteidigerRechts)
				{
					ret = true;
				}
				break;
			case Enums.Spielfeldposition.Mittelfeld:
				if (eigenPosition == Enums.Spielfeldposition.Mittelfeld)
				{
					ret = true;
				}
				break;
			case Enums.Spielfeldposition.AussenStuermerRechts:
			case Enums.Spielfeldposition.AussenStuermerLinks:
			case Enums.Spielfeldposition.HaengendeSpitze:
			case Enums.Spielfeldposition.ZentralerStuermer:
			case Enums.Spielfeldposition.Stuermer:
				if (eigenPosition == Enums.Spielfeldposition.AussenStuermerRechts ||
					eigenPosition == Enums.Spielfeldposition.AussenStuermerLinks ||
					eigenPosition == Enums.Spielfeldposition.HaengendeSpitze ||
					eigenPosition == Enums.Spielfeldposition.ZentralerStuermer)
				{
					ret = true;
				}
				break;
			default:
				break;
		}
		return ret;
	}
	/// <summary>
	/// Market value comes from Spieler_H, and GetMarktwertStufe turns it into a band.
	/// </summary>
	public int GetMarktWert()
	{
		return Spieler_H.GetMarktwert(this);
	}
	/// <summary>
	/// Recomputes strength as the integer average of the fifteen skills and stores it in m_Staerke
	/// as a side effect. For example a skill sum of 912 gives 60. Every caller therefore refreshes
	/// the cached strength.
	/// </summary>
	public byte getStaerke()
	{
		int gesamtStaerke = 0;
		for(int i = 0; i < 15;i++)
		{
			gesamtStaerke += m_Skill[i];
		}
		m_Staerke = (byte)(gesamtStaerke/15);
		return m_Staerke;
	}
	/// <summary>
	/// Spreads the difference between the two strengths as one-point changes on random skills. It
	/// uses only the arguments, not m_Staerke. A difference of 3 adds three points to the skill
	/// sum, one skill at a time.
	/// </summary>
	public void ChangeSkillWerte(int AltStaerke, int NeuStaerke)
	{
		int forWhile = 0;
		int t = 0;
		int staerke = NeuStaerke - AltStaerke;
		int staerkewert = m_Staerke;

		if (staerke < 0)
		{
			// A lowering step only counts on a skill above 2, so skills never drop below 2 here.
			// The 1000-try cap ends the loop even if too few skills can still change.
			for (forWhile = 0; forWhile < 1000; forWhile++)
			{
				if (staerke >= 0)
				{
					break;
				}
				t = RandN.Int(14);
				int Wert = getTrainingswert((TrainingsWert.TrainingsWertTyp)t);
				if (Wert > 2)
				{
					setTrainingswert((TrainingsWert.TrainingsWertTyp)t, (byte)(Wert - 1));
					staerke++;
				}
			}
		}
		else if (staerke > 0)
		{
			for (forWhile = 0; forWhile < 1000; forWhile++)
			{
				if (staerke <= 0)
				{
					break;
				}
				t = RandN.Int(15);
				int Wert = getTrainingswert((TrainingsWert.TrainingsWertTyp)t);
				// A raising step only counts on a skill below 98. As with lowering, the loop stops
				// after 1000 tries even if part of the difference is left.
				if (Wert < 98)
				{
					setTrainingswert((TrainingsWert.TrainingsWertTyp)t, (byte)(Wert + 1));
					staerke--;
				}
			}
		}
	}
	/// <summary>
	/// Rebuilds all skills around the current strength. Each skill first drops to strength minus a
	/// random 0 to 9 (never below zero). The removed total is then handed back in random chunks of
	/// 0 to 4, skipping any that would exceed 99, so the skill sum returns to 15 times strength.
	/// </summary>
	public void SkillWerteVereilen()
	{
		int i = 0;
		int j = 0;
		// This local copy shadows the field, so both loops work with the strength at the time of
		// the call.
		int m_Staerke = 0;
		m_Staerke = this.m_Staerke;

		for (int k = 0; k < 15; k++)
		{
			i = RandN.Int(10);
			if (i >= m_Staerke)
			{
				i = m_Staerke;
			}
			j += i;
			setTrainingswert((TrainingsWert.TrainingsWertTyp)k, (byte)(m_Staerke - i));
		}
		// The outer loop keeps cycling over the skills until the removed points are used up.
		// Setting k to 15 and breaking ends the current pass as soon as the remaining count
		// reaches zero.
		for (int l = j; l > 0; )
		{
			for (int k = 0; k < 15; k++)
			{
				i = RandN.Int(5);
				if (l - i < 0)
				{
					i = l;
				}
				if (m_Skill[k] + i > 99)
				{
					i = 0;
				}
				setTrainingswert((TrainingsWert.TrainingsWertTyp)k, (byte)(m_Skill[k] + i));
				l -= i;
				if (l <= 0)
				{
					k = 15;
					break;
				}
			}
		}
	}
	/// <summary>
	/// Reads a skill by enum index. TrainingsWertTyp.Zufaellig is resolved only by the Plus and
	/// Minus setters, not here.
	/// </summary>
	public byte getTrainingswert(TrainingsWert.TrainingsWertTyp welcher)
	{
		return m_Skill[(int)welcher];
	}
	/// <summary>
	/// Concatenates "name: value" for each of the fifteen skills, in index order.
	/// </summary>
	public string getWerteInfoString()
	{
		string ret = "";
		for(int i = 0; i < 15; i++)
		{
			ret += Training_Text.getTrainingswertTypAsString((TrainingsWert.TrainingsWertTyp)i) + ": " + m_Skill[i];
		}
		return ret;
	}
	public int getTrainingswertAnzahl()
	{
		return m_Skill.Length;
	}
	/// <summary>
	/// Stores a skill value capped at 100.
	/// </summary>
	public void setTrainingswert(TrainingsWert.TrainingsWertTyp welcher, byte neuWert)
	{
		if(neuWert > 100)
		{
			neuWert = 100;
		}
		else if(neuWert < 0)
		{
			neuWert = 0;
		}
		if(neuWert >= 0 && neuWert <= 100)
		{
			m_Skill[(int)welcher] = neuWert;
		}
	}

	/// <summary>
	/// Zufaellig picks a random skill index from RandN.GetZufallRange(0, 15) before adding, and the
	/// result is capped at 100.
	/// </summary>
	public void setTrainingswertPlus (TrainingsWert.TrainingsWertTyp welcher, byte neuWert)
	{
		if(welcher == TrainingsWert.TrainingsWertTyp.Zufaellig)
		{
			welcher = (TrainingsWert.TrainingsWertTyp)RandN.GetZufallRange(0, 15);
		}
		m_Skill[(int)welcher] += neuWert;
		if(m_Skill[(int)welcher] > 100)
		{
			m_Skill[(int)welcher] = 100;
		}
	}
	/// <summary>
	/// Subtracts from one skill, or from a random one for Zufaellig. The check is done in int
	/// arithmetic, so a result below zero becomes exactly 0.
	/// </summary>
	public void setTrainingswertMinus (TrainingsWert.TrainingsWertTyp welcher, byte neuWert)
	{
		if(welcher == TrainingsWert.TrainingsWertTyp.Zufaellig)
		{
			welcher = (TrainingsWert.TrainingsWertTyp)RandN.GetZufallRange(0, 15);
		}
		if(m_Skill[(int)welcher] - neuWert >= 0)
		{
			m_Skill[(int)welcher] -= neuWert;
		}else
		{
			m_Skill[(int)welcher] = 0;
		}
	}
	/// <summary>
	/// Applies a signed change clamped to 0 to 100. For example 95 + 10 gives 100, and 3 - 5 gives
	/// 0.
	/// </summary>
	public void addToTrainingswert(TrainingsWert.TrainingsWertTyp welcher, sbyte sByteAenderung)
	{
		bool aenderungPositiv = (sByteAenderung > 0);
		byte aenderung = (byte)(Math.Abs(sByteAenderung));
		if(aenderungPositiv)
		{
			m_Skill[(int)welcher] += aenderung;
			if(m_Skill[(int)welcher] > 100)
			{
				m_Skill[(int)welcher] = 100;
			}
		}else
		{
			if(m_Skill[(int)welcher] < aenderung)
			{
				m_Skill[(int)welcher] = 0;
			}else
			{
				m_Skill[(int)welcher] -= aenderung;
			}
		}
	}
	/// <summary>
	/// Lowers the first skill that holds the highest value by one. Ties go to the lower index
	/// because only a strictly greater value replaces the candidate.
	/// </summary>
	public void hoechstenWertReduzieren()
	{
		int welcher = 0;
		int wert = 0;
		int x=0;
		foreach(byte i in m_Skill)
		{
			if(i > wert)
			{
				wert = i;
				welcher = x;
			}
			x++;
		}
        addToTrainingswert((TrainingsWert.TrainingsWertTyp)welcher, -1);
	}
    /// <summary>
    /// Fills only empty trait slots with RandN.Int(12) + 1 and then removes duplicates. A second
    /// trait equal to the first is moved up by one, wrapping 12 to 1. A third trait that equals
    /// either of the others is replaced by a random id from 1 to 12 that differs from both, chosen
    /// by shuffling with System.Random.
    /// </summary>
    public void FillEmptySpecialEigenschaften()
    {
        int rand = RandN.Int(12);
        if(this.m_Charakter1 == 0)
        {
            this.m_Charakter1 = (byte)((rand + 1));             
        }
        rand = RandN.Int(12);
        if (this.m_Charakter2 == 0)
        {
            this.m_Charakter2 = (byte)((rand + 1));
        }
        // This check also runs when both traits were set before the call, so a preset duplicate
        // second trait is changed too.
        if(m_Charakter1 == m_Charakter2)
        {
            if (m_Charakter2 < 12)
            {
                m_Charakter2++;
            }
            else
            {
                m_Charakter2 = 1;
            }
        }
        rand = RandN.Int(12);
        if (this.m_Charakter3 == 0)
        {
            this.m_Charakter3 = (byte)((rand + 1));
        }
        if (m_Charakter3 == m_Charakter2 || m_Charakter3 == m_Charakter1)
        {
            List<int> chars = new List<int>();
            chars.Clear();
            for (int i = 1; i < 13; i++)
            {
                if (i != m_Charakter1 && i != m_Charakter2)
                {
                    chars.Add(i);
                }
            }
            var rng = new System.Random();
            var shuffled = chars.OrderBy(_ => rng.Next()).ToList();
            m_Charakter3 = (byte)shuffled[0];
        }
    }
    /// <summary>
    /// Like FillEmptySpecialEigenschaften but overwrites all three traits, using the same duplicate
    /// handling.
    /// </summary>
    public void GetRandomSpecialEigenschaften()
    {
        int rand = RandN.Int(12);
        this.m_Charakter1 = (byte)((rand + 1));
        rand = RandN.Int(12);
        this.m_Charakter2 = (byte)((rand + 1));
        if (m_Charakter1 == m_Charakter2)
        {
            if (m_Charakter2 < 12)
            {
                m_Charakter2++;
            }
            else
            {
                m_Charakter2 = 1;
            }
        }
        rand = RandN.Int(12);
        this.m_Charakter3 = (byte)((rand + 1));
        if (m_Charakter3 == m_Charakter2 || m_Charakter3 == m_Charakter1)
        {
            List<int> chars = new List<int>();
            chars.Clear();
            for (int i = 1; i < 13; i++)
            {
                if (i != m_Charakter1 && i != m_Charakter2)
                {
                    chars.Add(i);
                }
            }
            var rng = new System.Random();
            var shuffled = chars.OrderBy(_ => rng.Next()).ToList();
            m_Charakter3 = (byte)shuffled[0];
        }
    }
    /// <summary>
    /// Fills empty special-skill slots with RandN.Int(13) + 1. A second skill equal to the first is
    /// moved up by one, wrapping 13 to 1.
    /// </summary>
    internal void FillEmptySpecialSkills()
    {
        int rand = RandN.Int(13);
        if (this.m_SPSkill == 0)
        {
            this.m_SPSkill = (byte)((rand + 1));
        }
        rand = RandN.Int(13);
        if (this.m_SPSkill2 == 0)
        {
            this.m_SPSkill2 = (byte)((rand + 1));
        }
        if (m_SPSkill2 == m_SPSkill)
        {
            if (m_SPSkill2 < 13)
            {
                m_SPSkill2++;
            }
            else
            {
                m_SPSkill2 = 1;
            }
        }
    }
    /// <summary>
    /// Overwrites both special skills with random ids and applies the same wrap rule for
    /// duplicates.
    /// </summary>
    public void GetRandomSpecialSkills()
    {
        int rand = RandN.Int(13);
        this.m_SPSkill = (byte)((rand + 1));
        rand = RandN.Int(13);
        this.m_SPSkill2 = (byte)((rand + 1));
        if (m_SPSkill2 == m_SPSkill)
        {
            if (m_SPSkill2 < 13)
            {
                m_SPSkill2++;
            }
            else
            {
                m_SPSkill2 = 1;
            }
        }
    }
    // Neue Funktionen für das Training:

    // Diese Funktion soll ein TrainingsTag kriegen und eine Spieler
    // dann wandelt sie den Training um in Auswirkungen 
    // und änder die Skills und Fitness/Spielzustand des Spieler es
    // auf Basis des übergegebenem TrainingsTag
    public void addTrainingsAuswirkung(TrainingsTag tag, bool istNutzer)
    {
        {
            // Adds the per-skill result of each of the four training units of the day to all
            // fifteen skills, clamped by addToTrainingswert.
            Trainingseinheit trainingseinheit;
            for (int i = 0;
            i < 4;
            i++)
            {
                trainingseinheit = tag.getTrainingseinheit(i);
                for (int j = 0; j < 15; j++)
                {
                    this.addToTrainingswert((TrainingsWert.TrainingsWertTyp)(j), trainingseinheit.getResultatWertVonFeld((TrainingsWert.TrainingsWertTyp)(j)));
                }
            }
        }
        // Computer players roll 0 to 1000 once per training day. Above the injury threshold they
        // get injured, otherwise above the lower illness threshold they fall ill, so only one of
        // the two can happen per day.
        if (!istNutzer)
        {
            int zufallszahl = RandN.GetZufallRange(0, 1000);
            if (zufallszahl > SettingSpielerTag.verletzungsWahrscheinlichkeitsGrenze)
            {
                this.Verletzung();
            }else
            {
                if(zufallszahl > SettingSpielerTag.krankheitsWahrscheinlichkeitsGrenze)
                {
                    this.Krankheit();
                }
            }
        }
    }
    // diese Funktion ändert die Symphatie eines Spieler bezogen auf ein Spieler
    public void ChangeUserSympathie(int Wert, int NutzerNr)
    {
        // Clamps the result to 0 to 100. The byte cast of a negative Wert still subtracts because
        // byte arithmetic wraps, for example 60 + (byte)-5 = 311 wraps to 55. Afterwards the
        // user's friend and enemy lists are rechecked with the new value.
        if (m_UserSympathie[NutzerNr] + Wert <= 100 && m_UserSympathie[NutzerNr] + Wert >= 0)
        {
            m_UserSympathie[NutzerNr] += (byte)Wert;
        }else
        {
            if(Wert > 0)
            {
                m_UserSympathie[NutzerNr] = 100;
            }else
            {
                m_UserSympathie[NutzerNr] = 0;
            }
        }
        Game.nutzer[NutzerNr].m_Sympathie.PruefeFreund((int)m_spielerUID, m_UserSympathie[NutzerNr], this);
        Game.nutzer[NutzerNr].m_Sympathie.PruefeFeind((int)m_spielerUID, m_UserSympathie[NutzerNr], this);
    }
    /// <summary>
    /// Game.currentPlayer counts users from 1, so values 1 to 4 map to slots 0 to 3, and anything
    /// from 5 on returns 0.
    /// </summary>
    public byte getCurrentUserSympathie()
    {
        if(Game.currentPlayer < 5)
        {
            return m_UserSympathie[Game.currentPlayer - 1];
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Trait ids are stored one above the Enums.Charakter value, so id 3 matches enum value 2.
    /// </summary>
    public bool hatCharaktereigenschaft(Enums.Charakter welche)
    {
        bool ret = false;
        if (m_Charakter1 - 1 == (byte)welche ||
            m_Charakter2 - 1 == (byte)welche ||
            m_Charakter3 - 1 == (byte)welche )
        {
            ret = true;
        }
        return ret;
    }
    /// <summary>
    /// Adds a value per trait slot: an empty slot 50, ids 1 and 6 give 10, ids 2 and 10 give 5, id
    /// 4 gives 20 only outside national context, and the other ids give nothing. Traits (1,4,0)
    /// give 80 for a club and 60 nationally.
    /// </summary>
    public int CalcEigenschaftsWert(bool national = false)
    {
        int ret = 0;
        for(int i = 0; i < 3; i++)
        {
            int charakter = 0;
            switch(i)
            {
                case 0: 
                    charakter = this.m_Charakter1;
                    break;
                case 1: 
                    charakter = this.m_Charakter2;
                    break;
                case 2: 
                    charakter = this.m_Charakter3;
                    break;
            }
            switch(charakter)
            {
                case 0: // kein profil
                    ret += 50;
                    break;
                case 1: // Arbeitstier
                    ret += 10;
                    break;
                case 2: // Prinzip
                    ret += 5;
                    break;
                case 4:  // Hypochonder
                    if(!national)
                    {
                        ret += 20;
                    }
                    break;
                case 6: // Pruedente
                    ret += 10;
                    break;
                case 10: // Bad Boy
                    ret += 5;
                    break;
            }
        }
        return ret;
    }
    // Bewertung des Spieler im Bezug zur Mannschaftsaufstellung
    public int getMannschaftsratPunkte(bool fuerNationalmannschaft = false)
    {
        // Weighted rating for the team council, with the weights taken from MannschaftsratSchirm.
        // It calls getStaerke, so m_Staerke is refreshed as a side effect. Computer players get a
        // fixed team sympathy of 50 and none of the user-only parts.
        int ret = 0;
        // 50% Stärke
        ret += (this.getStaerke() * MannschaftsratSchirm.spielstaerkeGewichtung / 100);

        // 10% Alter
        ret += (this.getAlterPunkte() * MannschaftsratSchirm.alterGewichtung / 100);

        // 10% Symathie vom Trainer
        if (!fuerNationalmannschaft || Game.IstTurnier()) // change 01.05.16
        {
            // Tournament mode uses the club trainer slot 0 here, while the trait value, hierarchy
            // bonus and property points below use the national variant in tournament mode.
            ret += (this.GetTrainerSymphatie(0) * MannschaftsratSchirm.trainerSympathieGewichtung / 100);
        }else
        {
            ret += (this.GetTrainerSymphatie(1) * MannschaftsratSchirm.trainerSympathieGewichtung / 100);
        }
        // 10% Symathie von der Mannschaft
        int mannschaftsSympathie = 0;

        if (Game.istNutzerSpieler(this))
        {
            if(Game.IstTurnier())
            {
                mannschaftsSympathie = this.calcMannschaftsSympathie(false);
            }else
            {
                mannschaftsSympathie = this.calcMannschaftsSympathie(fuerNationalmannschaft);
            }
        }
        else
        {
            mannschaftsSympathie = 50;
        }
        // Team sympathy uses the club squad in tournament mode, and the requested squad otherwise.
        ret += (mannschaftsSympathie * MannschaftsratSchirm.mannschaftsympathieGewichtung / 100);

        if (Game.istNutzerSpieler(this))
        {
            // 5% eigenschaft
            int eigenschaftsWert = 0;
            Nutzer nutzer = Game.getNutzerFuerSpieler(this);
            if (nutzer != null)
            {
                if (Game.IstTurnier())
                {
                    // The trait value is taken from the user's m_NutzerSpieler. The player's own
                    // hierarchy bonus and property points are added without weighting.
                    eigenschaftsWert = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(true);
                }
                else
                {
                    eigenschaftsWert = nutzer.m_NutzerSpieler.CalcEigenschaftsWert(fuerNationalmannschaft);
                }

                ret += (eigenschaftsWert * MannschaftsratSchirm.eigenschaftenGewichtung / 100);

                if(Game.IstTurnier()) // change 01.05.16
                {
                    ret += nutzer.m_TrainingsSpieler.m_HierachieBonusNational;
                }else
                {
                    if(fuerNationalmannschaft)
                    {
                        ret += nutzer.m_TrainingsSpieler.m_HierachieBonusNational;
                    }else
                    {
                        ret += nutzer.m_TrainingsSpieler.m_HierachieBonusVerein;
                    }
                }

                // 5% für Eigentum/Hierachiebonus
                if(Game.IstTurnier()) // change 01.05.16
                {
                    ret += nutzer.nutzereigentum.getEigentumMannschaftsratPunkte(true);
                }else
                {
                    if(fuerNationalmannschaft)
                    {
                        ret += nutzer.nutzereigentum.getEigentumMannschaftsratPunkte(fuerNationalmannschaft);
                    }else
                    {
                        ret += nutzer.nutzereigentum.getEigentumMannschaftsratPunkte(fuerNationalmannschaft);
                    }
                }
            }
        }
        return ret;
    }
    // Mittelwert der Symphatie der Spieler des anzugebenen Spieler
    public int calcMannschaftsSympathie(bool national = false)
    {
        // Averages, over every squad member, that member's sympathy toward this player's user
        // (slot user number minus one). It requires this to be a user's player with a non-empty
        // squad, since the sum is divided by the squad size. Members with 40, 60 and 80 give 60.
        int symSumme = 0;
        Nutzer n = Game.getNutzerFuerSpieler(this);
        int nNr = Game.GetNutzerNummer(n);
        Mannschaft mannschaft = null;
        if (!national)
        {
            mannschaft = n.m_SpielVerein.m_mannschaft;
        }else
        {
            mannschaft = n.m_Nationalteam.m_mannschaft;
        }
        int spielerAnzahl = 0;
        foreach (Spieler s in mannschaft.m_Kader)
        {
            symSumme += s.m_UserSympathie[nNr - 1];
            spielerAnzahl++;
        }
        symSumme /= spielerAnzahl;
        return symSumme;
    }
    /// <summary>
    /// Height class: over 199 cm gives 2, 190 to 199 gives 1, under 164 gives -2, 164 to 173 gives
    /// -1, otherwise 0.
    /// </summary>
    public int obGrossKlein()
    {
        if (m_Koerpergroesse > 199)
        {
            return 2;
        }
        if (m_Koerpergroesse > 189)
        {
            return 1;
        }
        if (m_Koerpergroesse < 164)
        {
            return -2;
        }
        if (m_Koerpergroesse < 174)
        {
            return -1;
        }
        return 0;
    }
    public void Saisonstart(bool Spielbeginn)
    {
        // Season stats are reset for every player. Only computer players also get the fitness
        // refill from SC_SettingTraining.
        stats.Saisonstart(Spielbeginn);
        if (!Game.istNutzerSpieler(this))
        {
            // K.I.-Spielerwert Fitness auffüllen
            SpielWerteventFrische(SC_SettingTraining.kiSpielerSaisonFrischeAuffuellung);
        }

    }
    /// <summary>
    /// Advances an injury or illness by one day. When the days out reach zero the number is
    /// cleared, and a leftover duration of 0 is held at 0 rather than wrapping, so the injury is
    /// cleared at once.
    /// </summary>
    public void TagEnde()
    {
        if(this.m_Verletzung != 0)
        {
            this.m_Ausfalldauer = (ushort)Mathf.Max(this.m_Ausfalldauer - 1, 0);
            if(this.m_Ausfalldauer <= 0)
            {
                this.m_Verletzung = 0;
            }
        }
    }
    public Verein GetVerein()
    {
        Verein retVal = Welt_Search.getVereinMitSpieler(this);
        return retVal;
    }
    /// <summary>
    /// Golden Shoe points: season goals weighted by league strength and divided by 10 with
    /// truncation. On continents with more than 20 nations, ranks below 6 count double, ranks below
    /// 23 count 1.5 times, and the rest once. 7 goals at 1.5 times give 105 / 10 = 10. If club,
    /// nation or continent is missing, raw goals are returned.
    /// </summary>
    public int GetGoldeneSchuhPunkte()
    {
        int punkt = 0;
        Verein v = this.GetVerein();
        if (v == null)
        {
            return this.stats.m_Saisontore;
        }
        Nation n = v.t_Nation;
        if (n == null)
        {
            return this.stats.m_Saisontore;
        }
        Kontinent k = n.pKontinent;
        if (k == null)
        {
            return this.stats.m_Saisontore;
        }
        if (k.m_Nationen.Count > 20)
        {
            int ranking = k.getRankingPositionUEFA(n);
            if (ranking < 6)
            {
                punkt = this.stats.m_Saisontore * 20;
            }
            else
                if (ranking < 23)
            {
                punkt = this.stats.m_Saisontore * 15;
            }
            else
            {
                punkt = this.stats.m_Saisontore * 10;
            }
        }
        else
        {
            punkt = this.stats.m_Saisontore * 10;
        }
        punkt /= 10;
        return punkt;
    }
    /// <summary>
    /// Each converted chance raises by one the skill linked to its type. A shot raises both
    /// shooting skills, and passes, fouls and substitutions change nothing.
    /// </summary>
    public void SpielWerteventTor(MatchEvent Chance)
    {
        // Calls form Spielfeld
        Spieler s = this;
        Spieler n;
        n = Game.getcurrentPlayer().m_NutzerSpieler;
        switch (Chance.Art)
        {
            case MatchEvent.SpielEventArt.Elfmeter:
            case MatchEvent.SpielEventArt.ElfmeterSO:
                this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Elfmeter, 1);
                break;
            case MatchEvent.SpielEventArt.Freistoss:
                this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Freistoesse, 1);
                break;
            case MatchEvent.SpielEventArt.Ecke:
                this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Torinstinkt, 1);
                break;
            case MatchEvent.SpielEventArt.EckeKopf:
                this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Kopfball, 1);
                break;
            case MatchEvent.SpielEventArt.Zweikampf:
                this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling, 1);
                break;
            case MatchEvent.SpielEventArt.Torschuss:
                this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Schusstaerke, 1);
                this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Schusstechnik, 1);
                break;
            case MatchEvent.SpielEventArt.Steilpass:
                this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Schnelligkeit, 1);
                break;
            case MatchEvent.SpielEventArt.Fehlpass:
            case MatchEvent.SpielEventArt.Foul:
            case MatchEvent.SpielEventArt.Wechsel:
                break;
        }
    }

    /// <summary>
    /// An assist raises passing for most chance types. A headed corner raises heading, and a duel
    /// adds cleverness as well.
    /// </summary>
    public void SpielWerteventAssist(MatchEvent.SpielEventArt ChanceArt)
    {
        // Calls form Spielfeld
        Spieler s = this;
        Spieler n;
        n = Game.getcurrentPlayer().m_NutzerSpieler;
        switch (ChanceArt)
        {
            case MatchEvent.SpielEventArt.Ecke: this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Passspiel, 1); break;
            case MatchEvent.SpielEventArt.EckeKopf: this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Kopfball, 1); break;
            case MatchEvent.SpielEventArt.Zweikampf:
                this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Cleverness, 1);
                this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Passspiel, 1); break;
            case MatchEvent.SpielEventArt.Torschuss:
            case MatchEvent.SpielEventArt.Steilpass:
                this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Passspiel, 1); break;
            case MatchEvent.SpielEventArt.Elfmeter:
            case MatchEvent.SpielEventArt.Freistoss:
            case MatchEvent.SpielEventArt.Fehlpass:
            case MatchEvent.SpielEventArt.Foul:
            case MatchEvent.SpielEventArt.Wechsel:
                break;
        }
    }
    /// <summary>
    /// The counterpart of SpielWerteventTor: a missed chance lowers the same skills by one,
    /// stopping at zero.
    /// </summary>
    public void SpielWerteventKeinTor(MatchEvent.SpielEventArt ChanceArt)
    {
        // Calls form Spielfeld
        Spieler s = this;
        Spieler n;
        n = Game.getcurrentPlayer().m_NutzerSpieler;
        switch (ChanceArt)
        {
            case MatchEvent.SpielEventArt.Elfmeter:
	        case MatchEvent.SpielEventArt.ElfmeterSO:
				this.setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Elfmeter, 1);
	        break;
            case MatchEvent.SpielEventArt.Freistoss:
                this.setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Freistoesse, 1);
                break;
            case MatchEvent.SpielEventArt.Ecke:
                this.setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Torinstinkt, 1);
                break;
            case MatchEvent.SpielEventArt.EckeKopf:
                this.setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Kopfball, 1);
                break;
            case MatchEvent.SpielEventArt.Zweikampf:
                this.setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling, 1);
                break;
            case MatchEvent.SpielEventArt.Steilpass:
                this.setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Schnelligkeit, 1);
                break;
            case MatchEvent.SpielEventArt.Torschuss:
                this.setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Schusstaerke, 1);
                this.setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Schusstechnik, 1);
                break;
            case MatchEvent.SpielEventArt.Fehlpass:
            case MatchEvent.SpielEventArt.Foul:
            case MatchEvent.SpielEventArt.Wechsel:
                break;
        }
    }
    /// <summary>
    /// The bonus is applied only if the result stays at or below 100. Otherwise nothing changes, so
    /// 98 plus 5 is dropped rather than capped.
    /// </summary>
    public void SymphatieBonus(int nr, byte Menge)
    {
        Spieler s = this;
        Spieler n;
        n = Game.getcurrentPlayer().m_NutzerSpieler;
        if (m_UserSympathie[nr] + Menge <= 100)
        {
            ChangeUserSympathie(Menge, nr);
        }
    }
    /// <summary>
    /// Positive amounts add fitness capped at 100, and negative amounts subtract their absolute
    /// value with a floor of 0.
    /// </summary>
    public void SpielWerteventFrische(int Menge)
    {
        Spieler s = this;
        Spieler n;
        n = Game.getcurrentPlayer().m_NutzerSpieler;
        if (Menge > 0)
        {
            if(this.m_Name == "Mustermann")
            {
                Debug.Log("<color=green>Aufschlag Fitness " + Menge + " fuer Mustermann</color>");
            }
            this.setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Fitness, (byte)Menge);
        }
        else
        {
            Menge = Mathf.Abs(Menge);
            this.setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Fitness, (byte)Menge);
        }
    }
    public void AendereSymphatieTrainer(int Menge, int welcher)
    {
        // Clamps the new trainer sympathy to 0 to 100, so 99 + 2 gives 100 and 1 - 3 gives 0.
        int neu = m_SympathieTrainer[welcher] + Menge;
        Spieler s = this;
        Spieler n;
        n = Game.getcurrentPlayer().m_NutzerSpieler;
        if(neu > 100)
        {
            neu = 100;
        }
        if(neu < 0)
        {
            neu = 0;
        }
        m_SympathieTrainer[welcher] = (byte)neu;
    }
    /// <summary>
    /// Unlike AendereSymphatieTrainer this stores the value without clamping, cast to a byte.
    /// </summary>
    public void SetSympathieTrainer(int welcher, int Wert)
    {
        m_SympathieTrainer[welcher] = (byte)Wert;
    }
    public void AendereSymphatiePrestige(byte Menge)
    {
        Spieler s = this;
        Spieler n;
        n = Game.getcurrentPlayer().m_NutzerSpieler;
        m_Prestige += Menge;
        if(Menge + m_Prestige > 100)
        {
            m_Prestige = 100;
        }
        if(m_Prestige < 0)
        {
            m_Prestige = 0;
        }
    }
    /// <summary>
    /// Stores the value as given, without the 1 to 99 limits of ChangeGesundheit.
    /// </summary>
    public void SetGesundheit (int Wert)
    {
        m_Gesundheit = (byte)Wert;
    }
    public int GetPublikum ()
    {
        return this.m_Publikum;
    }
    /// <summary>
    /// Moves the crowd standing one rung up for positive Promil or one rung down otherwise. The
    /// step happens only when |Promil| is below a roll of RandN.Int(1000). An Idol cannot rise and
    /// a Hassfigur cannot fall.
    /// </summary>
    public void ChangePublikum(int Promil)
    {
        int abzug;
        abzug = RandN.Int(1000);

        bool b_posNeg = false;
        if (Promil > 0)
        {
            b_posNeg = true;
            if (m_Publikum == (int)Enums.Publikum.Idol)
                return;
        }
        else if (Promil < 0)
        {
            b_posNeg = false;
            if (m_Publikum == (int)Enums.Publikum.Hassfigur)
                return;
        }

        if (Mathf.Abs(Promil) < abzug)
        {
            if (b_posNeg)
            {
                // Neg zu Pos Änderung
                if (m_Publikum == (int)Enums.Publikum.Hassfigur)
                {
                    m_Publikum = (int)Enums.Publikum.graueMaus;
                }
                else if (m_Publikum == (int)Enums.Publikum.graueMaus)
                {
                    m_Publikum = (int)Enums.Publikum.normal;
                }
                else if (m_Publikum == (int)Enums.Publikum.normal)
                {
                    m_Publikum = (int)Enums.Publikum.Idol;
                }
            }
            else
            {
                // Pos zu Neg Änderung
                if (m_Publikum == (int)Enums.Publikum.graueMaus)
                {
                    m_Publikum = (int)Enums.Publikum.Hassfigur;
                }
                if (m_Publikum == (int)Enums.Publikum.normal)
                {
                    m_Publikum = (int)Enums.Publikum.graueMaus;
                }
                if (m_Publikum == (int)Enums.Publikum.Idol)
                {
                    m_Publikum = (int)Enums.Publikum.normal;
                }
            }
        }

    }

    /// <summary>
    /// Unknown crowd values give an empty string.
    /// </summary>
    public string GetPublikumString()
    {
        string ret = "";
        switch (m_Publikum)
        {
            case (int)Enums.Publikum.normal: return Sprache.Text(1084);
            case (int)Enums.Publikum.Idol: return Sprache.Text(1085);
            case (int)Enums.Publikum.Hassfigur: return Sprache.Text(1086);
            case (int)Enums.Publikum.graueMaus: return Sprache.Text(1087);
            default: break;
        }
        return ret;
    }
    public void SetPublikum(Enums.Publikum Wert)
    {
        m_Publikum = (byte)Wert;
    }
    public int GestGesundheit()
    {
        return m_Gesundheit;
    }
    /// <summary>
    /// Keeps health within 1 to 99, so 5 - 10 gives 1 and 95 + 10 gives 99.
    /// </summary>
    public void ChangeGesundheit(int Wert)
    {
        int neu = m_Gesundheit + Wert;

        if (neu <= 0)
        {
            neu = 1;
        }
        if (neu > 99)
        {
            neu = 99;
        }
        m_Gesundheit = (byte)neu;
    }
    /// <summary>
    /// Applies the effect of a match grade, where lower grades are better. Grades up to 1, 1.5, 2
    /// and 3 reward the player, and grades above 3 take points from random skills in growing
    /// amounts. Internationals change trainer slot 1. A user's player changes the user's fan and
    /// media sympathy, while a computer player changes its crowd standing.
    /// </summary>
    public void SpielWerteventNote(float Note, bool Pokal, bool Laenderspiel, int PTyp)
    {
        bool Nutzersp = false;
        Nutzer n = null;
        n = Game.getNutzerFuerSpieler(this);
        int tempint = 0;
        if (Laenderspiel)
        {
            tempint = 1;
        }
        if (n != null)
        {
            Nutzersp = true;
        }
        // A grade of 1 or better is the only band that raises followers, by one.
        if (Note <= 1)
        {
            this.m_FollowerTSD++;
            AendereSymphatieTrainer(2, tempint);
            AendereSymphatiePrestige(2);
            setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 3);
            setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Torinstinkt, 2);
            setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Cleverness, 2);
            if (Nutzersp)
            {
                n.m_Sympathie.ChangeFanSymphatie(2);
                n.m_Sympathie.ChangeMedienSymphatie(1);
            }else
            {
                ChangePublikum(2);
            }
        }
        else if (Note <= 1.5)
        {
            AendereSymphatieTrainer(1, tempint);
            AendereSymphatiePrestige(1);
            setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 2);
            setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Torinstinkt, 1);
            setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Cleverness, 1);
            if (Nutzersp)
            {
                n.m_Sympathie.ChangeFanSymphatie(1);
            }else
            {
                ChangePublikum(1);
            }
        }
        else if (Note <= 2)
        {
            AendereSymphatieTrainer(1, tempint);
            setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 1);
            setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.Torinstinkt, 1);
        }
        else if (Note <= 3)
        {
            setTrainingswertPlus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 1);
        }
        else if (Note <= 4)
        {
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Zufaellig, 1);
        }
        else if (Note <= 5)
        {
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Zufaellig, 1);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Zufaellig, 1);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 1);
            AendereSymphatieTrainer(-1, tempint);
            if (Nutzersp)
            {
                n.m_Sympathie.ChangeFanSymphatie(-1);
            }
        }
        else if (Note <= 6)
        {
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Zufaellig, 1);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Zufaellig, 1);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Zufaellig, 1);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 2);
            AendereSymphatieTrainer(-2, tempint);
            if (Nutzersp)
            {
                n.m_Sympathie.ChangeFanSymphatie(-2);
                n.m_Sympathie.ChangeMedienSymphatie(-1);
            }else
            {
                ChangePublikum(-1);
            }
        }
        else
        {
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Zufaellig, 1);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Zufaellig, 1);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Zufaellig, 1);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 4);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Torinstinkt, 1);
            AendereSymphatieTrainer(-2, tempint);
            if (Nutzersp)
            {
                n.m_Sympathie.ChangeFanSymphatie(-3);
                n.m_Sympathie.ChangeMedienSymphatie(-1);
            }else
            {
                ChangePublikum(-2);
            }
        }
    }
    /// <summary>
    /// A card lowers cleverness, mental strength and duels: by 3 each for red and by 1 each for
    /// yellow. A red card for a user's player also hits fan, media, referee and manager sympathy,
    /// while a computer player loses crowd standing and 3 trainer sympathy.
    /// </summary>
    public void SpielWerteventKarte(bool rot, int Minute, bool Pokal, bool Laenderspiel, int PTyp)
    {
        // Calls from Spielfeld
        int tempint = 0;
        bool NutzerSpieler = false;
        Nutzer n = null;
        if (Laenderspiel)
        {
            tempint = 1;
        }
        n = Game.getNutzerFuerSpieler(this);
        if (n != null)
        {
            NutzerSpieler = true;
            n = Game.getcurrentPlayer();
        }
        if (rot)
        {
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Cleverness, 3);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 3);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling, 3);
            if (NutzerSpieler)
            {
                AendereSymphatieTrainer(-2, tempint);
                n.m_Sympathie.ChangeFanSymphatie(-2);
                n.m_Sympathie.ChangeMedienSymphatie(-2);
                n.m_Sympathie.ChangeSchiriSymphatie(-1);
                n.m_Sympathie.ChangeManagerSymphatie(-1);
            }else
            {
                ChangePublikum(-1);
                AendereSymphatieTrainer(-3, tempint);
            }
        }
        else
        {
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Cleverness, 1);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.MentaleStaerke, 1);
            setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling, 1);
            AendereSymphatieTrainer(-1, tempint);
            if (NutzerSpieler)
            {
                n.m_Sympathie.ChangeMedienSymphatie(-1);
            }
        }
        // Fitness is added by the minute of the card: 3 before minute 50, 2 before 80, and 1
        // otherwise.
        if (Minute < 50)
        {
            this.SpielWerteventFrische(3);
        }
        else
            if (Minute < 80)
        {
            this.SpielWerteventFrische(2);
        }
        else
        {
            this.SpielWerteventFrische(1);
        }

    }
    public void SpielWerteventAbseits(bool Pokal, bool Laenderspiel, int PTyp)
    {
        // Calls from Spielfeld
        int tempint = 0;
        if (Laenderspiel)
        {
            tempint = 1;
        }
        // Every offside costs cleverness and ball anticipation. Trainer sympathy drops only while
        // spielStats.m_Abseits is above 1.
        setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Cleverness, 1);
        setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung, 1);
        if(this.spielStats.m_Abseits > 1)
        {
            AendereSymphatieTrainer(-1, tempint);
        }
    }
    
    /// <summary>
    /// A lost duel costs one point of dribbling and one trainer sympathy, and for a user's player
    /// also one media sympathy.
    /// </summary>
    public void SpielWerteventZweikampfVerloren(bool Pokal, bool Laenderspiel, int PTyp)
    {
        // Calls from Spielfeld
        int tempint = 0;
        int isNutzer = 0;
        Nutzer n = null;
        if (Laenderspiel)
        {
            tempint = 1;
        }
        n = Game.getNutzerFuerSpieler(this);
        if (n != null)
        {
            isNutzer = 1;
        }
        setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling, 1);
        AendereSymphatieTrainer(-1, tempint);
        if(isNutzer == 1)
        {
            n.m_Sympathie.ChangeMedienSymphatie(-1);
        }
    }
    
    /// <summary>
    /// A lost header costs only one point of heading, with no sympathy change.
    /// </summary>
    public void SpielWerteventKopfballVerloren(bool Pokal, bool Laenderspiel, int PTyp)
    {
        Nutzer n = null;
        n = Game.getNutzerFuerSpieler(this);
        setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Kopfball, 1);
    }
    /// <summary>
    /// A lost race costs one point of speed and one trainer sympathy, and for a user's player also
    /// one media sympathy.
    /// </summary>
    public void SpielWerteventLaufduellfVerloren(bool Pokal, bool Laenderspiel, int PTyp)
    {
        // Calls from Spielfeld
        int tempint = 0;
        int isNutzer = 0;

        Nutzer n = null;
        if (Laenderspiel)
        {
            tempint = 1;
        }
        n = Game.getNutzerFuerSpieler(this);
        if(n != null)
        {
            isNutzer = 1;
        }
        setTrainingswertMinus(TrainingsWert.TrainingsWertTyp.Schnelligkeit, 1);
        AendereSymphatieTrainer(-1, tempint);
        if(isNutzer == 1)
        {
            n.m_Sympathie.ChangeMedienSymphatie(-1);
        }
    }
    /// <summary>
    /// Chooses the crowd's reaction text when the player is substituted off, from the score of
    /// GetAuswechselungFanReaktion. The highest and lowest bands embed the shortened surname twice,
    /// and the 15 to 35 bands embed the shortened full name.
    /// </summary>
    public string GetAuswechselungReaktionFansString()
    {
        int fanreaktion = GetAuswechselungFanReaktion();
        if (fanreaktion > 85)
        {
            return (Sprache.Text(1202) + " " + this.GetNachnameGekuerzt(20) + " - " + Sprache.Text(1203) + " - " + this.GetNachnameGekuerzt(20) + " " + Sprache.Text(1204));
        }
        if (fanreaktion > 75)
        {
            return (Sprache.Text(1201));
        }
        if (fanreaktion > 70)
        {
            return (Sprache.Text(1200));
        }
        if (fanreaktion > 60)
        {
            return (Sprache.Text(1199));
        }
        if (fanreaktion > 45)
        {
            return (Sprache.Text(1198));
        }
        if (fanreaktion > 35)
        {
            return (Sprache.Text(1197));
        }
        if (fanreaktion > 25)
        {
            return (Sprache.Text(1195) + " " + this.GetNameGekuerzt(25) + " " + Sprache.Text(1196));
        }
        if (fanreaktion > 15)
        {
            return (Sprache.Text(1193) + " " + this.GetNameGekuerzt(25) + " " + Sprache.Text(1194));
        }
        return (Sprache.Text(1191) + " " +this.GetNachnameGekuerzt(20) + " " + Sprache.Text(1192) + " " + this.GetNachnameGekuerzt(20) + " " + Sprache.Text(1192));
    }
    /// <summary>
    /// Crowd reaction to a substitution off, 0 to 100. It starts at 50 plus prestige / 20. A user's
    /// player adds half the distance of fan sympathy from 50, and a computer player uses its crowd
    /// standing. The current match grade then shifts it. Prestige 60 (+3), Idol (+20) and grade 2.2
    /// (+10) give 83.
    /// </summary>
    public int GetAuswechselungFanReaktion()
    {
        Nutzer n = null;
        int ret = 50; // Basiswert, darauf aufbauend
        ret += (this.m_Prestige / 20);

        int fanSym = 0;
        n = Game.getNutzerFuerSpieler(this);
        if (n != null)
        {
            fanSym = n.m_Sympathie.GetFansSympahtie();
            fanSym -= 50;
            fanSym /= 2;
            ret += fanSym;
        }else
        {
            if(this.m_Publikum == (int)Enums.Publikum.Idol)
            {
                ret += 20;
            }else
            
            if(this.m_Publikum == (int)Enums.Publikum.Hassfigur)
            {
                ret -= 20;
            }else
            
            if(this.m_Publikum == (int)Enums.Publikum.graueMaus)
            {
                ret -= 5;
            }
        }
        // The grade bands run from worst to best. Exactly 5 falls in the -20 band, and any grade
        // of 1.5 or better adds 40.
        float note = this.spielStats.GetZwischenNote();
        if (note > 5)
        {
            ret -= 30;
        }
        else
            if (note >= 4.5)
        {
            ret -= 20;
        }
        else
            if (note >= 4)
        {
            ret -= 10;
        }
        else
            if (note > 3)
        {
            ret -= 5;
        }
        else
            if (note > 2.5)
        {
            ret += 5;
        }
        else
            if (note >= 2)
        {
            ret += 10;
        }
        else
            if (note > 1.5)
        {
            ret += 25;
        }
        else
        {
            ret += 40;
        }
        
        if(ret < 0)
        {
            ret = 0;
        }
        if(ret > 100)
        {
            ret = 100;
        }
        return ret;
    }

    /// <summary>
    /// Trainer reaction text for a substitution off, from GetAuswechselungTrainerReaktion. The two
    /// highest bands embed the shortened full name.
    /// </summary>
    public string GetAuswechselungTrainerReaktionString(bool Pokal, bool Laenderspiel, int PTyp)
    {
        int trairesktion = GetAuswechselungTrainerReaktion(Laenderspiel);
        if (trairesktion > 85)
        {
            return (Sprache.Text(1211) + " " + this.GetNameGekuerzt(20) + " " + Sprache.Text(1212));
        }
        if (trairesktion > 70)
        {
            return (Sprache.Text(1209) + " " + this.GetNameGekuerzt(20) + " " + Sprache.Text(1210));
        }
        if (trairesktion > 60)
        {
            return (Sprache.Text(1208));
        }
        if (trairesktion > 35)
        {
            return (Sprache.Text(1207));
        }
        if (trairesktion > 25)
        {
            return (Sprache.Text(1206));
        }
        return (Sprache.Text(1205));
    }
    /// <summary>
    /// Same scale as the crowd reaction but based on trainer sympathy, using slot 1 for
    /// internationals and slot 0 otherwise. Sympathy 80 adds (80 - 50) / 2 = 15.
    /// </summary>
    public int GetAuswechselungTrainerReaktion(bool Laenderspiel)
    {
        Nutzer n = Game.getNutzerFuerSpieler(this);
        int ret = 50; // Basiswert, darauf aufbauend
        ret += (this.m_Prestige / 20);
        int trainerSym = 0;
        if(Laenderspiel)
        {
            trainerSym = this.GetTrainerSymphatie(1);
        }else
        {
            trainerSym = this.GetTrainerSymphatie(0);
        }
        trainerSym -= 50;
        trainerSym /= 2;
        ret += trainerSym;
        float note = this.spielStats.GetZwischenNote();
        if (note > 5)
        {
            ret -= 30;
        }
        else
        if (note >= 4.5)
        {
            ret -= 20;
        }
        else
            if (note >= 4)
        {
            ret -= 10;
        }
        else
            if (note > 3)
        {
            ret -= 5;
        }
        else
            if (note > 2.5)
        {
            ret += 5;
        }
        else
            if (note >= 2)
        {
            ret += 10;
        }
        else
            if (note > 1.5)
        {
            ret += 25;
        }
        else
        {
            ret += 40;
        }
        
        if(ret < 0)
        {
            ret = 0;
        }
        if(ret > 100)
        {
            ret = 100;
        }
        return ret;
    }
    /// <summary>
    /// Crowd reaction to a substitution on: the same base, prestige and sympathy parts as for a
    /// substitution off, but without any grade adjustment.
    /// </summary>
    public int GetEinwechselFanReaktion()
    {
        Nutzer n = null;
        int ret = 50; // Basiswert, darauf aufbauend
        ret += (this.m_Prestige / 20); // 30.04.16

        int fanSym = 0;
        n = Game.getNutzerFuerSpieler(this);
        if (n != null)
        {
            fanSym = n.m_Sympathie.GetFansSympahtie();
            fanSym -= 50;
            fanSym /= 2;
            ret += fanSym;
        }else
        {
            if(this.m_Publikum == (int)Enums.Publikum.Idol)
            {
                ret += 20;
            }else
            
            if(this.m_Publikum == (int)Enums.Publikum.Hassfigur)
            {
                ret -= 20;
            }else
            
            if(this.m_Publikum == (int)Enums.Publikum.graueMaus)
            {
                ret -= 5;
            }
        }
        if(ret < 0)
        {
            ret = 0;
        }
        if(ret > 100)
        {
            ret = 100;
        }
        return ret;
    }
    /// <summary>
    /// Chooses the crowd text for a substitution on. The 20 to 60 bands embed the shortened full
    /// name.
    /// </summary>
    public string GetEinwechselungReaktionFansString()
    {
        int fanreaktion = GetEinwechselFanReaktion();
        if (fanreaktion > 85)
        {
            return (Sprache.Text(1240));
        }
        if (fanreaktion > 60)
        {
            return (Sprache.Text(1241));
        }
        if (fanreaktion > 40)
        {
            return (Sprache.Text(1242) + " " + this.GetNameGekuerzt(15) + " " + Sprache.Text(1243));
        }
        if (fanreaktion > 20)
        {
            return (Sprache.Text(1239) + " " + this.GetNameGekuerzt(25) + ".");
        }
        return (Sprache.Text(1238));
    }

    /// <summary>
    /// Trainer reaction text for a substitution on, prefixed with the co-trainer name of the given
    /// user's club. The score is computed first, and a null user returns an empty string.
    /// </summary>
    public string GetEinwechselungTrainerReaktionString(bool Pokal, bool Laenderspiel, int PTyp, Nutzer tempNutzer)
    {
        int trairesktion = GetEinwechselungTrainerReaktion(Laenderspiel);
        if (tempNutzer == null)
            return "";
        if (trairesktion > 85)
        {
            return (tempNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainername() + ": '" + Sprache.Text(1234) + "'");
        }
        if (trairesktion > 65)
        {
            return (tempNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainername() + ": '" + Sprache.Text(1235) + "'");
        }
        if (trairesktion > 45)
        {
            return (tempNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainername() + ": '" + Sprache.Text(1237) + "'");
        }
        return (tempNutzer.m_SpielVerein.m_mannschaft.m_coTrainer.getTrainername() + ": '" + Sprache.Text(1236) + "'");
    }
    /// <summary>
    /// Trainer sympathy reaction for a substitution on, clamped to 0 to 100, with no grade part.
    /// </summary>
    public int GetEinwechselungTrainerReaktion(bool Laenderspiel)
    {
        Nutzer n = Game.getNutzerFuerSpieler(this);
        int ret = 50; // Basiswert, darauf aufbauend
        ret += (this.m_Prestige / 20);
        int trainerSym = 0;
        if (Laenderspiel)
        {
            trainerSym = this.GetTrainerSymphatie(1);
        }
        else
        {
            trainerSym = this.GetTrainerSymphatie(0);
        }
        trainerSym -= 50;
        trainerSym /= 2;
        ret += trainerSym;
        if (ret < 0)
        {
            ret = 0;
        }
        if (ret > 100)
        {
            ret = 100;
        }
        return ret;
    }
    /// <summary>
    /// Draws an injury index from Verletzung_H, where a negative index means no injury. For a valid
    /// index the day count comes from the pair at index*2 and index*2+1 in s_Verletzungsdauer, and
    /// the stored number is index + 1. Index 3 therefore reads entries 6 and 7 and stores 4.
    /// </summary>
    public void Verletzung()
    {
        int verletzungsnum = Verletzung_H.GetVerletzung();
        bool ob_nutzer_spieler = false;
        Nutzer n = Game.getNutzerFuerSpieler(this);
        int iDauer = 0;
        if(n != null)
        {
            ob_nutzer_spieler = true;
            if(verletzungsnum >= 0)
                n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.Verletzung((ushort)(verletzungsnum+1));
        }
        if (verletzungsnum >= 0)
        {
            iDauer = UnityEngine.Random.Range(Verletzung_H.s_Verletzungsdauer[verletzungsnum * 2], Verletzung_H.s_Verletzungsdauer[verletzungsnum * 2 + 1]);
            m_Verletzung = (ushort)(verletzungsnum + 1);
            m_Ausfalldauer = (ushort)iDauer;
        }
        // Health loss goes through the Nutzer for a user's player and through this player
        // otherwise. Without an injury the duration stays 0 and no health is lost.
        if (ob_nutzer_spieler)
        {
            n.GesundheitnachVerletzung(iDauer);
        }
        else
        {
            this.GesundheitnachVerletzung(iDauer);
        }
    }
    /// <summary>
    /// Works like Verletzung with the illness tables, but stores index + 101 so illnesses stay
    /// separate from injuries. It records history for a user's player and costs no health.
    /// </summary>
    public void Krankheit()
    {
        int krankheitsnum = Verletzung_H.GetKrankheit();
        if (krankheitsnum >= 0)
        {
            int iDauer = UnityEngine.Random.Range(Verletzung_H.s_Krankheitsdauer[krankheitsnum * 2], Verletzung_H.s_Krankheitsdauer[krankheitsnum * 2 + 1]);
            m_Verletzung = (ushort)(krankheitsnum + 101);
            m_Ausfalldauer = (ushort)iDauer;
            Nutzer n = Game.getNutzerFuerSpieler(this);
            if (n != null)
            {
                n.m_NutzerKarriereHistorie.m_AktSaisonHistorie.Krankheit((ushort)(krankheitsnum+101));
            }
        }
    }
    public void FitnessRegeneration()
    {
        // Adds a random fitness gain between the SC_SettingTraining minimum and maximum, clamped
        // to 100.
        this.addToTrainingswert(TrainingsWert.TrainingsWertTyp.Fitness, (sbyte)(RandN.Randomizer.Next(SC_SettingTraining.fitnessRegenerationMin,
            SC_SettingTraining.fitnessRegenerationMax)));
    }
    /// <summary>
    /// True when either the main or the secondary position is one of the five forward positions.
    /// </summary>
    public bool istSturm()
    {
        if(m_HauptPosition == (int)Enums.Spielfeldposition.Stuermer ||
        m_HauptPosition == (int)Enums.Spielfeldposition.ZentralerStuermer ||
        m_HauptPosition == (int)Enums.Spielfeldposition.HaengendeSpitze||
        m_HauptPosition ==(int)Enums.Spielfeldposition.AussenStuermerLinks ||
        m_HauptPosition ==(int)Enums.Spielfeldposition.AussenStuermerRechts	)
        {
            return true;
        }
        if(m_NebenPosition == (int)Enums.Spielfeldposition.Stuermer ||
        m_NebenPosition == (int)Enums.Spielfeldposition.ZentralerStuermer ||
        m_NebenPosition == (int)Enums.Spielfeldposition.HaengendeSpitze||
        m_NebenPosition ==(int)Enums.Spielfeldposition.AussenStuermerLinks ||
        m_NebenPosition ==(int)Enums.Spielfeldposition.AussenStuermerRechts	)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Slot 0 is the club trainer and slot 1 the national trainer in this file. No range check is
    /// done on welcher.
    /// </summary>
    public int GetTrainerSymphatie(int welcher)
    {
        return m_SympathieTrainer[welcher];
    }
    /// <summary>
    /// Match form: stored strength plus 30 minus ten times the current grade, minus 10 for a yellow
    /// card, never below 0. Strength 60 with grade 2.5 gives 65, or 55 after a yellow. The stored
    /// m_Staerke is used without recomputing it.
    /// </summary>
    public int GetSpielPerformance(int Minute = 0)
    {
        byte stampfSpielerStaerke = 0;
        stampfSpielerStaerke = this.m_Staerke;
        float NoteDurchschnitt = this.spielStats.GetZwischenNote();
        NoteDurchschnitt = NoteDurchschnitt * 10;
        int note20_30 = (30 - (int)NoteDurchschnitt);
        
        int addDuringTheMatch = 0;
        
        // The minute is capped at 90 so that the in-match share Minute * note20_30 / 90 cannot
        // exceed note20_30.
        if(Minute > 90)
        {
            Minute = 90;
        }
        if(Minute > 0 && NoteDurchschnitt < 0)
        {
            addDuringTheMatch = (Minute * note20_30) / 90;
        }
        int spielStaerke = stampfSpielerStaerke + note20_30 + addDuringTheMatch ;

        if (this.spielStats.m_Strafe == Enums.Strafe.gelb)
        {
            spielStaerke -= 10;
        }
        if(spielStaerke <= 0)
        {
            spielStaerke = 0;
        }
        return spielStaerke;
    }
}
