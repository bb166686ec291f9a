/*
 * Keeps one player's match statistics: season counters, career totals, title and award counts and
 * a running average rating, all tied to the Spieler passed to the constructor. Saisonstart clears
 * the season counters, while career totals, titles and awards carry over from season to season.
 * SetNotenschnitt folds each new rating into the average, and GetNotenschnitt and
 * GetNotenschnittInt read it back. All three pick the match count by Game.IstTurnier():
 * international matches in a tournament, club appearances otherwise. AddKarte records cards and
 * writes bans onto the Spieler for the competition in play. Save and Load move the persisted
 * fields through LoadClass in one shared order.
 */
using System;
using Steamworks;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using TMPro;
using Random = UnityEngine.Random;

public class Stats  {
    /// <summary>
    /// Award counts, from here through m_GoldenerSchuh, are saved as single bytes and are not
    /// touched by Saisonstart, so they build up over a whole career.
    /// </summary>
    public byte m_TorKoenig;

    public byte m_SpielerdesJahres;

    public byte m_Allstar;

    public byte m_EUFussballdesJahres;

    public byte m_Weltfussballer;

    public byte m_Ballondor;

    public byte m_WeltAllstar;

    public byte m_Wohltaetig1;

    public byte m_Wohltaetig2;

    public byte m_GoldenerSchuh;

    /// <summary>
    /// Running average rating for the current season. Saisonstart sets it to 3 and SetNotenschnitt
    /// moves it one rating at a time. Callers should read it through GetNotenschnitt or
    /// GetNotenschnittInt, which return 6 or 999 when the player has no matches.
    /// </summary>
    public float m_Notenschnitt;

    /// <summary>
    /// The per-season counters from here on are zeroed by Saisonstart; the fields ending in Ges or
    /// Gesamt are their career counterparts and are never reset here.
    /// </summary>
    public ushort m_Saisontore;

    public ushort m_SaisonAssists;

    public ushort m_Spielminuten;

    public ushort m_Europapokaltore;

    public ushort m_Pokaltore;

    public ushort m_LigaPokaltore;

    public ushort m_PokalAssists;

    public ushort m_Laenderspieltore;

    public byte m_LaenderspielAssists;

    public byte m_EinsaetzeEU;

    public byte m_rotKarte;

    public byte m_gelbrotKarte;

    /// <summary>
    /// Season yellow cards in the league. AddKarte bans on the fifth one, and the cup,
    /// international and league-cup branches read this same counter and compare it with 2.
    /// </summary>
    public byte m_gelbeKarte;

    /// <summary>
    /// Career card and goal totals, from here through m_gelbeKarteGes. AddKarte raises the three
    /// card totals alongside the season counts, and Saisonstart leaves them all alone.
    /// </summary>
    public ushort m_LaenderspielToreGes;

    public ushort m_PokaltoreGes;

    public ushort m_LigaPokaltoreGes;

    public ushort m_EuropapokalToreGes;

    public ushort m_rotKarteGes;

    public ushort m_gelbrotKarteGes;

    public ushort m_gelbeKarteGes;

    /// <summary>
    /// Title counts, saved as bytes and kept across seasons.
    /// </summary>
    public byte m_Europapokal;

    public byte m_LigaConference;

    public byte m_ChampLeague;

    public byte m_Pokale;

    public byte m_Ligapokal;

    public byte m_Scup;

    public byte m_euroScup;

    public byte m_Meisterschaften;

    public byte m_Weltmeister;

    public byte m_Euromeister;

    public byte m_Olympia;

    public byte m_NationsLeague;

    public byte m_Weltpokal;

    /// <summary>
    /// Season appearances stored as a byte. Outside a tournament this is the divisor
    /// SetNotenschnitt uses, so it must already count the current match when a rating is added.
    /// </summary>
    public byte m_Einsaetze;

    public byte m_ElferTore;

    public byte m_SpielerdesSpieles;

    public ushort m_Elfer;

    public ushort m_Chancen;

    public ushort m_aufsTor;

    public ushort m_Gehalten;

    public ushort m_LigaPokalGehalten;

    public ushort m_LigaPokalaufsTor;

    public ushort m_EinsaetzePokal;

    /// <summary>
    /// Season international matches. During a tournament, Game.IstTurnier() makes this the divisor
    /// for the rating average instead of m_Einsaetze.
    /// </summary>
    public byte m_Laenderspiele;

    public ushort m_ElferEU;

    public ushort m_ElferToreEU;

    public ushort m_LaenderspielElfer;

    public ushort m_LaenderspielElferTore;

    public ushort m_ChancenEU;

    public ushort m_LaenderspielChancen;

    public ushort m_GehaltenEU;

    public ushort m_PokalaufsTor;

    public ushort m_PokalGehalten;

    public ushort m_LaenderspielaufsTor;

    public ushort m_LaenderspielGehalten;

    public ushort m_aufsTorEU;

    public ushort m_Profi_seit;

    public ushort m_LigaToreGesamt;

    public ushort m_LigaAssistsGesamt;

    /// <summary>
    /// Set to an empty string in the constructor; Save does not write it.
    /// </summary>
    public string m_NutzerKommentar;

    public ushort m_ChancenGesamt;

    public ushort m_ElferToreGesamt;

    public ushort m_ElferGesamt;

    public ushort m_aufsTorGes;

    public ushort m_GehaltenGes;

    public ushort m_LaenderspieleGes;

    public ushort m_LaenderspieleGesAlt;

    public ushort m_EinsaetzeGesamtAlt;

    public ushort m_EinsaetzeGesamt;

    public ushort m_EinsaetzePokalGes;

    public ushort m_EinsaetzeEUGes;

    public ushort m_SaisonAssistsGes;

    public ushort m_PokalAssistsGes;

    public ushort m_LaenderspielAssistsGes;

    public ushort m_LigaPokalAssistsGes;

    public ushort m_LigaPokalAssists;

    public ushort m_AssistsEU;

    public ushort m_AssistsEUGes;

    /// <summary>
    /// Owning player, fixed at construction. AddKarte writes the ban fields on it and uses it to
    /// find the user's career history.
    /// </summary>
    private Spieler dSpieler;

    /// <summary>
    /// Starts every counter at zero and the comment text at an empty string, then binds the stats
    /// to the given player.
    /// </summary>
    public Stats(Spieler pSpieler) {
        this.m_gelbeKarte = 0;
        this.m_ElferTore = 0;
        this.m_ChampLeague = 0;
        this.m_Einsaetze = 0;
        this.m_EinsaetzeEU = 0;
        this.m_EinsaetzeGesamt = 0;
        this.m_EinsaetzeGesamtAlt = 0;
        this.m_Europapokal = 0;
        this.m_LigaConference = 0;
        this.m_Europapokaltore = 0;
        this.m_Weltmeister = 0;
        this.m_Euromeister = 0;
        this.m_Olympia = 0;
        this.m_Weltpokal = 0;
        this.m_NationsLeague = 0;
        this.m_LaenderspieleGes = 0;
        this.m_LaenderspieleGesAlt = 0;
        this.m_Laenderspieltore = 0;
        this.m_Meisterschaften = 0;
        this.m_Notenschnitt = 0f;
        this.m_Pokale = 0;
        this.m_Ligapokal = 0;
        this.m_euroScup = 0;
        this.m_Scup = 0;
        this.m_Pokaltore = 0;
        this.m_LigaPokaltore = 0;
        this.m_rotKarte = 0;
        this.m_gelbrotKarte = 0;
        this.m_Saisontore = 0;
        this.m_Spielminuten = 0;
        this.m_LigaToreGesamt = 0;
        this.m_ElferToreGesamt = 0;
        this.m_NutzerKommentar = "";
        this.m_Profi_seit = 0;
        this.m_LigaPokalGehalten = 0;
        this.m_LigaPokalaufsTor = 0;
        this.m_EinsaetzePokal = 0;
        this.m_SpielerdesSpieles = 0;
        this.m_Elfer = 0;
        this.m_ElferGesamt = 0;
        this.m_ElferEU = 0;
        this.m_LaenderspielElfer = 0;
        this.m_ElferToreEU = 0;
        this.m_LaenderspielElferTore = 0;
        this.m_Chancen = 0;
        this.m_ChancenGesamt = 0;
        this.m_ChancenEU = 0;
        this.m_LaenderspielChancen = 0;
        this.m_aufsTor = 0;
        this.m_aufsTorGes = 0;
        this.m_Gehalten = 0;
        this.m_GehaltenGes = 0;
        this.m_PokalaufsTor = 0;
        this.m_PokalGehalten = 0;
        this.m_aufsTorEU = 0;
        this.m_GehaltenEU = 0;
        this.m_LaenderspielaufsTor = 0;
        this.m_LaenderspielGehalten = 0;
        this.m_SpielerdesJahres = 0;
        this.m_TorKoenig = 0;
        this.m_Allstar = 0;
        this.m_EUFussballdesJahres = 0;
        this.m_Weltfussballer = 0;
        this.m_Ballondor = 0;
        this.m_WeltAllstar = 0;
        this.m_Wohltaetig1 = 0;
        this.m_Wohltaetig2 = 0;
        this.m_GoldenerSchuh = 0;
        this.m_SaisonAssists = 0;
        this.m_PokalAssists = 0;
        this.m_LaenderspielAssists = 0;
        this.m_LigaAssistsGesamt = 0;
        this.m_rotKarteGes = 0;
        this.m_gelbrotKarteGes = 0;
        this.m_gelbeKarteGes = 0;
        this.m_Laenderspiele = 0;
        this.m_LaenderspielToreGes = 0;
        this.m_PokaltoreGes = 0;
        this.m_LigaPokaltoreGes = 0;
        this.m_EuropapokalToreGes = 0;
        this.m_EinsaetzePokalGes = 0;
        this.m_EinsaetzeEUGes = 0;
        this.m_SaisonAssistsGes = 0;
        this.m_PokalAssistsGes = 0;
        this.m_LaenderspielAssistsGes = 0;
        this.m_LigaPokalAssistsGes = 0;
        this.m_LigaPokalAssists = 0;
        this.m_AssistsEU = 0;
        this.m_AssistsEUGes = 0;
        this.dSpieler = pSpieler;
    }

    /// <summary>
    /// Begins a new season by zeroing the per-season counters. Career totals, titles and awards
    /// keep their values.
    /// </summary>
    public void Saisonstart(bool Spielbeginn) {
        this.m_Spielminuten = 0;
        this.m_Einsaetze = 0;
        this.m_Europapokaltore = 0;
        this.m_Pokaltore = 0;
        this.m_LigaPokaltore = 0;
        this.m_Laenderspieltore = 0;
        this.m_EinsaetzeEU = 0;
        this.m_rotKarte = 0;
        this.m_gelbrotKarte = 0;
        this.m_gelbeKarte = 0;
        this.m_SpielerdesSpieles = 0;
        this.m_Notenschnitt = 0f;
        this.m_Chancen = 0;
        this.m_Saisontore = 0;
        this.m_Elfer = 0;
        this.m_ElferTore = 0;
        this.m_aufsTor = 0;
        this.m_Gehalten = 0;
        this.m_LigaPokalGehalten = 0;
        this.m_LigaPokalaufsTor = 0;
        this.m_EinsaetzePokal = 0;
        this.m_ElferEU = 0;
        this.m_ElferToreEU = 0;
        this.m_LaenderspielElfer = 0;
        this.m_LaenderspielElferTore = 0;
        this.m_ChancenEU = 0;
        this.m_LaenderspielChancen = 0;
        this.m_GehaltenEU = 0;
        this.m_PokalaufsTor = 0;
        this.m_PokalGehalten = 0;
        this.m_LaenderspielaufsTor = 0;
        this.m_LaenderspielGehalten = 0;
        this.m_aufsTorEU = 0;
        this.m_Laenderspiele = 0;
        this.m_SaisonAssists = 0;
        this.m_PokalAssists = 0;
        this.m_LaenderspielAssists = 0;
        this.m_LigaPokalAssists = 0;
        this.m_AssistsEU = 0;
        // A start value of 3 does not bias the first rating. With one match, SetNotenschnitt
        // computes 3 - (3 - n) / 1 = n, so the average becomes exactly that first rating.
        this.m_Notenschnitt = 3;
    }

    /// <summary>
    /// Returns goals plus assists for one competition: 0 league season, 1 international, 2 cup, 3
    /// league cup, 4 European cup. Any other Typ gives 0. For example, Typ 0 with 7 goals and 5
    /// assists gives 12. The operands are ushort or byte, so the int sum cannot overflow.
    /// </summary>
    public int GetScorerPunkte(int Typ) {
        int punkte = 0;
        if (Typ == 0) {
            punkte = this.m_SaisonAssists + this.m_Saisontore;
        }
        else if (Typ == 1) {
            punkte = this.m_LaenderspielAssists + this.m_Laenderspieltore;
        }
        else if (Typ == 2) {
            punkte = this.m_PokalAssists + this.m_Pokaltore;
        }
        else if (Typ == 3) {
            punkte = this.m_LigaPokalAssists + this.m_LigaPokaltore;
        }
        else if (Typ == 4) {
            punkte = this.m_AssistsEU + this.m_Europapokaltore;
        }
        return punkte;
    }

    /// <summary>
    /// Returns 6 when the relevant match count is zero, so a player without matches shows the value
    /// 6 rather than the season's starting value of 3.
    /// </summary>
    public float GetNotenschnitt() {
        float spiele = 0f;
        if (Game.IstTurnier()) {
            spiele = (float)this.m_Laenderspiele;
        }
        else {
            spiele = (float)this.m_Einsaetze;
        }
        if (spiele == 0f) {
            return 6f;
        }
        return this.m_Notenschnitt;
    }

    /// <summary>
    /// Gives the average times 100, cut off to an int; for example, 2.5 becomes 250. When there are
    /// no matches it returns 999 instead.
    /// </summary>
    public int GetNotenschnittInt() {
        float spiele = 0f;
        if (Game.IstTurnier()) {
            spiele = (float)this.m_Laenderspiele;
        }
        else {
            spiele = (float)this.m_Einsaetze;
        }
        if (spiele == 0f) {
            return 999;
        }
        return (int)(this.m_Notenschnitt * 100f);
    }

    /// <summary>
    /// Updates the running average with one new rating. The match count must already include this
    /// match, because the new rating gets a weight of 1/spiele.
    /// </summary>
    public void SetNotenschnitt(float nNote) {
        // Same source for the match count as the two getters, so tournament and club averages use
        // separate divisors.
        float spiele = 0f;
        if (Game.IstTurnier()) {
            spiele = (float)this.m_Laenderspiele;
        }
        else {
            spiele = (float)this.m_Einsaetze;
        }
        // Incremental mean. For an average of 3.0, spiele 4 and a new rating of 2.0, the deviation
        // is (3.0 - 2.0) / 4 = 0.25 and the new average is 2.75. This equals (3 * 3.0 + 2.0) / 4.
        float abweichung = (this.m_Notenschnitt - nNote) / spiele;
        float neuerSchnitt = this.m_Notenschnitt - abweichung;
        Spieler spieler = this.dSpieler;
        _ = Game.getcurrentPlayer().m_NutzerSpieler;
        // Only applies the result when there is at least one match, so a division by zero never
        // reaches the stored average, and not for a match without a rating (7: not played).
        if (spiele > 0f && nNote != 7f) {
            this.m_Notenschnitt = neuerSchnitt;
        }
    }

    /// <summary>
    /// Writes the persisted fields in one fixed sequence and width (byte, ushort or float per
    /// field). Load reads them back in the same sequence and widths, so both methods must change
    /// together. Fields not written here, such as the penalty, chance and shot counters, are not
    /// restored by Load.
    /// </summary>
    public void Save(int vers = 0) {
        LoadClass.SaveByte(this.m_SpielerdesJahres);
        LoadClass.SaveByte(this.m_TorKoenig);
        LoadClass.SaveByte(this.m_Allstar);
        LoadClass.SaveByte(this.m_EUFussballdesJahres);
        LoadClass.SaveByte(this.m_Weltfussballer);
        LoadClass.SaveByte(this.m_Ballondor);
        LoadClass.SaveByte(this.m_WeltAllstar);
        LoadClass.SaveByte(this.m_Wohltaetig1);
        LoadClass.SaveByte(this.m_Wohltaetig2);
        LoadClass.SaveByte(this.m_GoldenerSchuh);
        // The only float in the record; Load reads it back with LadeFloat at the same position.
        LoadClass.SaveFloat(this.m_Notenschnitt);
        LoadClass.SaveUShort(this.m_Europapokaltore);
        LoadClass.SaveUShort(this.m_Pokaltore);
        LoadClass.SaveUShort(this.m_LigaPokaltore);
        LoadClass.SaveUShort(this.m_Saisontore);
        LoadClass.SaveUShort(this.m_Spielminuten);
        LoadClass.SaveUShort(this.m_Laenderspieltore);
        LoadClass.SaveByte(this.m_Europapokal);
        LoadClass.SaveByte(this.m_LigaConference);
        LoadClass.SaveByte(this.m_ChampLeague);
        LoadClass.SaveByte(this.m_Pokale);
        LoadClass.SaveByte(this.m_Ligapokal);
        LoadClass.SaveByte(this.m_Scup);
        LoadClass.SaveByte(this.m_euroScup);
        LoadClass.SaveByte(this.m_Meisterschaften);
        LoadClass.SaveByte(this.m_Weltmeister);
        LoadClass.SaveByte(this.m_Euromeister);
        LoadClass.SaveByte(this.m_Olympia);
        LoadClass.SaveByte(this.m_Weltpokal);
        LoadClass.SaveByte(this.m_NationsLeague);
        LoadClass.SaveByte(this.m_EinsaetzeEU);
        LoadClass.SaveByte(this.m_rotKarte);
        LoadClass.SaveByte(this.m_gelbrotKarte);
        LoadClass.SaveByte(this.m_gelbeKarte);
        LoadClass.SaveUShort(this.m_SaisonAssists);
        LoadClass.SaveUShort(this.m_PokalAssists);
        // This assist counter is written as a byte, matching its field type, while the other
        // assist counters are ushort.
        LoadClass.SaveByte(this.m_LaenderspielAssists);
        LoadClass.SaveUShort(this.m_LigaAssistsGesamt);
        LoadClass.SaveUShort(this.m_rotKarteGes);
        LoadClass.SaveUShort(this.m_gelbrotKarteGes);
        LoadClass.SaveUShort(this.m_gelbeKarteGes);
        LoadClass.SaveByte(this.m_Laenderspiele);
        LoadClass.SaveUShort(this.m_LaenderspielToreGes);
        LoadClass.SaveUShort(this.m_PokaltoreGes);
        LoadClass.SaveUShort(this.m_LigaPokaltoreGes);
        LoadClass.SaveUShort(this.m_EuropapokalToreGes);
        LoadClass.SaveUShort(this.m_EinsaetzePokalGes);
        LoadClass.SaveUShort(this.m_EinsaetzeEUGes);
        LoadClass.SaveUShort(this.m_SaisonAssistsGes);
        LoadClass.SaveUShort(this.m_PokalAssistsGes);
        LoadClass.SaveUShort(this.m_LaenderspielAssistsGes);
        LoadClass.SaveUShort(this.m_LigaPokalAssistsGes);
        LoadClass.SaveUShort(this.m_LigaPokalAssists);
        LoadClass.SaveUShort(this.m_AssistsEU);
        LoadClass.SaveUShort(this.m_AssistsEUGes);
        LoadClass.SaveByte(this.m_Einsaetze);
        LoadClass.SaveUShort(this.m_EinsaetzeGesamt);
        LoadClass.SaveUShort(this.m_LaenderspieleGes);
    }

    /// <summary>
    /// Records a card and sets a ban on the owning player. With Pokal false the league branch runs
    /// and Laenderspiel and PTyp are ignored. With Pokal true, Laenderspiel takes priority, then
    /// PTyp 1, 3 or 17 choose the ban field. Any other PTyp records nothing. A ban is assigned, not
    /// added, so a new ban replaces the one already stored.
    /// </summary>
    public void AddKarte(Enums.Strafe Strafe, bool Pokal, bool Laenderspiel, int PTyp) {
        if (!Pokal) {
            // Only league cards update the season and career counters and the user's season
            // history; the other branches only set bans.
            if (Strafe != Enums.Strafe.keine) {
                switch (Strafe) {
                    case Enums.Strafe.gelb:
                        this.m_gelbeKarte += 1;
                        if (Game.istNutzerSpieler(this.dSpieler)) {
                            Nutzer nutzer_fuerSpieler = Game.getNutzerFuerSpieler(this.dSpieler);
                            if (nutzer_fuerSpieler != null) {
                                // The history entry code is 2 for yellow, 1 for yellow-red and 0
                                // for red, as passed in the three cases. It is written only when
                                // the player belongs to a user and that user can be found.
                                nutzer_fuerSpieler.m_NutzerKarriereHistorie.m_AktSaisonHistorie.karte(2);
                            }
                        }
                        this.m_gelbeKarteGes += 1;
                        // Equality means only the fifth yellow of the season bans. A sixth or
                        // later yellow sets no ban until Saisonstart resets the count.
                        if (this.m_gelbeKarte == 5) {
                            this.dSpieler.m_SperreLiga = 1;
                            return;
                        }
                        break;
                    case Enums.Strafe.gelbrot:
                        this.m_gelbrotKarte += 1;
                        if (Game.istNutzerSpieler(this.dSpieler)) {
                            Nutzer nutzer_fuerSpieler2 = Game.getNutzerFuerSpieler(this.dSpieler);
                            if (nutzer_fuerSpieler2 != null) {
                                nutzer_fuerSpieler2.m_NutzerKarriereHistorie.m_AktSaisonHistorie.karte(1);
                            }
                        }
                        this.m_gelbrotKarteGes += 1;
                        this.dSpieler.m_SperreLiga = 1;
                        return;
                    case Enums.Strafe.rot:
                        this.m_rotKarte += 1;
                        if (Game.istNutzerSpieler(this.dSpieler)) {
                            Nutzer nutzer_fuerSpieler3 = Game.getNutzerFuerSpieler(this.dSpieler);
                            if (nutzer_fuerSpieler3 != null) {
                                nutzer_fuerSpieler3.m_NutzerKarriereHistorie.m_AktSaisonHistorie.karte(0);
                            }
                        }
                        this.m_rotKarteGes += 1;
                        // The red-card ban length comes from RandN.GetZufallRange(2, 6) and is
                        // cast to ushort for the ban field.
                        this.dSpieler.m_SperreLiga = (ushort)RandN.GetZufallRange(2, 6);
                        return;
                    default:
                        break;
                }
            }
        }
        else if (Laenderspiel) {
            if (Strafe != Enums.Strafe.keine) {
                switch (Strafe) {
                    case Enums.Strafe.gelb:
                        // A yellow here is not counted. It bans for one match only when the season
                        // yellow count already equals exactly 2.
                        if (this.m_gelbeKarte == 2) {
                            this.dSpieler.m_SperreNationalmannschaft = 1;
                            return;
                        }
                        break;
                    case Enums.Strafe.gelbrot:
                        this.dSpieler.m_SperreNationalmannschaft = 1;
                        return;
                    case Enums.Strafe.rot:
                        // International red-card bans use the range 2 to 4, while the cup branches
                        // use 1 to 4 and the league cup uses 1 to 3.
                        this.dSpieler.m_SperreNationalmannschaft = (ushort)RandN.GetZufallRange(2, 4);
                        return;
                    default:
                        break;
                }
            }
        }
        else if (PTyp == 1) {
            if (Strafe != Enums.Strafe.keine) {
                switch (Strafe) {
                    case Enums.Strafe.gelb:
                        if (this.m_gelbeKarte == 2) {
                            this.dSpieler.m_SperreKontinentalpokal = 1;
                            return;
                        }
                        break;
                    case Enums.Strafe.gelbrot:
                        this.dSpieler.m_SperreKontinentalpokal = 1;
                        return;
                    case Enums.Strafe.rot:
                        this.dSpieler.m_SperreKontinentalpokal = (ushort)RandN.GetZufallRange(1, 4);
                        return;
                    default:
                        break;
                }
            }
        }
        else if (PTyp == 3) {
            if (Strafe != Enums.Strafe.keine) {
                switch (Strafe) {
                    case Enums.Strafe.gelb:
                        if (this.m_gelbeKarte == 2) {
                            this.dSpieler.m_SperrePokalNational = 1;
                            return;
                        }
                        break;
                    case Enums.Strafe.gelbrot:
                        this.dSpieler.m_SperrePokalNational = 1;
                        return;
                    case Enums.Strafe.rot:
                        this.dSpieler.m_SperrePokalNational = (ushort)RandN.GetZufallRange(1, 4);
                        return;
                    default:
                        break;
                }
            }
        }
        else if (PTyp == 17 && Strafe != Enums.Strafe.keine) {
            switch (Strafe) {
                case Enums.Strafe.gelb:
                    if (this.m_gelbeKarte == 2) {
                        this.dSpieler.m_SperreLigaPokal = 1;
                        return;
                    }
                    break;
                case Enums.Strafe.gelbrot:
                    this.dSpieler.m_SperreLigaPokal = 1;
                    return;
                case Enums.Strafe.rot:
                    Spieler spieler = this.dSpieler;
                    this.dSpieler.m_SperreLigaPokal = (ushort)RandN.GetZufallRange(1, 3);
                    return;
                default:
                    break;
            }
        }
    }

	/// <summary>
	/// Reads fields in exactly the order and widths Save writes them; the string arguments are
	/// passed to LoadClass as labels. Fields that Save does not write keep the values this object
	/// already holds, which is zero on a newly constructed Stats.
	/// </summary>
	public void Load(int vers = 0)
	{
		this.m_SpielerdesJahres = LoadClass.LadeByte("m_SpielerdesJahres");
		this.m_TorKoenig = LoadClass.LadeByte("m_TorKoenig");
		this.m_Allstar = LoadClass.LadeByte("m_Allstar");
		this.m_EUFussballdesJahres = LoadClass.LadeByte("m_EUFussballdesJahres");
		this.m_Weltfussballer = LoadClass.LadeByte("m_Weltfussballer");
		this.m_Ballondor = LoadClass.LadeByte("m_Ballondor");
		this.m_WeltAllstar = LoadClass.LadeByte("m_WeltAllstar");
		this.m_Wohltaetig1 = LoadClass.LadeByte("m_Wohltaetig1");
		this.m_Wohltaetig2 = LoadClass.LadeByte("m_Wohltaetig2");
		this.m_GoldenerSchuh = LoadClass.LadeByte("m_GoldenerSchuh");
		this.m_Notenschnitt = LoadClass.LadeFloat("m_Notenschnitt");
		this.m_Europapokaltore = LoadClass.LadeUShort("m_Europapokaltore", true);
		this.m_Pokaltore = LoadClass.LadeUShort("m_Pokaltore", true);
		this.m_LigaPokaltore = LoadClass.LadeUShort("m_LigaPokaltore", true);
		this.m_Saisontore = LoadClass.LadeUShort("m_Saisontore", true);
		this.m_Spielminuten = LoadClass.LadeUShort("m_Spielminuten", true);
		this.m_Laenderspieltore = LoadClass.LadeUShort("m_Laenderspieltore", true);
		this.m_Europapokal = LoadClass.LadeByte("m_Europapokal");
		this.m_LigaConference = LoadClass.LadeByte("m_ConferenceLiga");
		this.m_ChampLeague = LoadClass.LadeByte("m_ChampLeague");
		this.m_Pokale = LoadClass.LadeByte("m_Pokale");
		this.m_Ligapokal = LoadClass.LadeByte("m_Ligapokal");
		this.m_Scup = LoadClass.LadeByte("m_Scup");
		this.m_euroScup = LoadClass.LadeByte("m_euroScup");
		this.m_Meisterschaften = LoadClass.LadeByte("m_Meisterschaften");
		this.m_Weltmeister = LoadClass.LadeByte("m_Weltmeister");
		this.m_Euromeister = LoadClass.LadeByte("m_Euromeister");
		this.m_Olympia = LoadClass.LadeByte("m_Olympia");
		this.m_Weltpokal = LoadClass.LadeByte("m_Weltpokal");
		this.m_NationsLeague = LoadClass.LadeByte("m_NationsLeague");
		this.m_EinsaetzeEU = LoadClass.LadeByte("m_EinsaetzeEU");
		this.m_rotKarte = LoadClass.LadeByte("m_rotKarte");
		this.m_gelbrotKarte = LoadClass.LadeByte("m_gelbrotKarte");
		this.m_gelbeKarte = LoadClass.LadeByte("m_gelbeKarte");
		this.m_SaisonAssists = LoadClass.LadeUShort("m_SaisonAssists", true);
		this.m_PokalAssists = LoadClass.LadeUShort("m_PokalAssists", true);
		this.m_LaenderspielAssists = LoadClass.LadeByte("m_LaenderspielAssists");
		this.m_LigaAssistsGesamt = LoadClass.LadeUShort("m_LigaAssistsGesamt", true);
		this.m_rotKarteGes = LoadClass.LadeUShort("m_rotKarteGes", true);
		this.m_gelbrotKarteGes = LoadClass.LadeUShort("m_gelbrotKarteGes", true);
		this.m_gelbeKarteGes = LoadClass.LadeUShort("m_gelbeKarteGes", true);
		this.m_Laenderspiele = LoadClass.LadeByte("m_Laenderspiele");
		this.m_LaenderspielToreGes = LoadClass.LadeUShort("m_LaenderspielToreGes", true);
		this.m_PokaltoreGes = LoadClass.LadeUShort("m_PokaltoreGes", true);
		this.m_LigaPokaltoreGes = LoadClass.LadeUShort("m_LigaPokaltoreGes", true);
		this.m_EuropapokalToreGes = LoadClass.LadeUShort("m_EuropapokalToreGes", true);
		this.m_EinsaetzePokalGes = LoadClass.LadeUShort("m_EinsaetzePokalGes", true);
		this.m_EinsaetzeEUGes = LoadClass.LadeUShort("m_EinsaetzeEUGes", true);
		this.m_SaisonAssistsGes = LoadClass.LadeUShort("m_SaisonAssistsGes", true);
		this.m_PokalAssistsGes = LoadClass.LadeUShort("m_PokalAssistsGes", true);
		this.m_LaenderspielAssistsGes = LoadClass.LadeUShort("m_LaenderspielAssistsGes", true);
		this.m_LigaPokalAssistsGes = LoadClass.LadeUShort("m_LigaPokalAssistsGes", true);
		this.m_LigaPokalAssists = LoadClass.LadeUShort("m_LigaPokalAssists", true);
		this.m_AssistsEU = LoadClass.LadeUShort("m_AssistsEU", true);
		this.m_AssistsEUGes = LoadClass.LadeUShort("m_AssistsEUGes", true);
		// Byte read for the season appearances, matching the SaveByte call for m_Einsaetze.
		this.m_Einsaetze = LoadClass.LadeByte("m_Einsaetze");
		this.m_EinsaetzeGesamt = LoadClass.LadeUShort("stats.m_EinsaetzeGesamt", true);
		this.m_LaenderspieleGes = LoadClass.LadeUShort("stats.m_LaenderspieleGes", true);
	}
}
