/*
 * Holds one event of a simulated football match: what happened, which side had the ball, the kind
 * of chance, its result and the match time, plus the keeper, defenders and attackers drawn for it.
 * One of the Fuelle methods picks those players from the two clubs according to Ballbesitz.
 * GetChancenSpieler then names the acting player, and the GetChancenWerte methods return parallel
 * lists of skills and weights for attacker, defender and keeper. GetChancenWerteAbwehr writes
 * GegenSpieler, which GetChancenWerteAngriff reads to choose its profile, so for a duel or through
 * ball the defender call has to come first. Save and Load write and read the fields as bytes, a
 * float and player UIDs in one fixed order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class MatchEvent
{
    public SpielEvent Event;
    /// <summary>
    /// The Fuelle methods without a return value treat Heim as home attacking and every other
    /// value, Niemand included, as guest attacking; the two bool methods do nothing for Niemand.
    /// </summary>
    public SpielBallbesitz Ballbesitz;
    public SpielEventArt Art;
    public SpielEventResult Result;
    /// <summary>
    /// Match time given to the constructor; it is saved and restored as a float.
    /// </summary>
    public float Spielzeit;

    /// <summary>
    /// Save writes the values of this enum and of SpielBallbesitz, SpielEventResult, SpielEventArt
    /// and ChanceSpieler as single bytes, and Load casts them back, so member order is part of the
    /// saved format: appending keeps old saves readable, reordering or inserting changes their
    /// meaning.
    /// </summary>
    public enum SpielEvent { Nichts, Chance, Foul, WechselMoeglichkeit,  Event}
    public enum SpielBallbesitz { Niemand, Heim, Gast }

    public enum SpielEventResult { Nichts, Tor, Strafe, Verletzung, Abseits, Ecke, Elfmeter, Freistoss,Einwurf, Abstoss, Abschlag, Konter}

    public enum SpielEventArt { Nichts, Elfmeter, Ecke, Freistoss, Torschuss, Fehlpass, Zweikampf, Foul,Wechsel, ElfmeterSO, Verletzung, Zeitspiel, Schwalbe, Entscheidung, Abseits, Steilpass, EckeKopf}
    /// <summary>
    /// Chooses whom GetChancenSpieler returns: KI takes the first entry of AngriffSp, and Spieler1
    /// to Spieler4 take the player of Game.nutzer at index 0 to 3. The constructor does not set it,
    /// so a new event starts at KI, the enum's zero value.
    /// </summary>
    public ChanceSpieler Spieler;
    public enum ChanceSpieler { KI, Spieler1, Spieler2, Spieler3, Spieler4 }
    public SonderChance sonderChance;
    public enum SonderChance { nein, SpielerChance}
    /// <summary>
    /// Keeper of the side without the ball. The Fuelle methods set it, except when the two bool
    /// methods leave before filling.
    /// </summary>
    public Spieler TW;
    /// <summary>
    /// Number of defenders in the chance, 0 or 1 as written by GetChancenWerteAbwehr.
    /// GetChancenWerteAngriff switches its Zweikampf and Steilpass profiles on whether it is 0.
    /// </summary>
    public int GegenSpieler;
    /// <summary>
    /// Both lists start empty, so Clear in the Fuelle methods and in Load works on a fresh event.
    /// The Fuelle methods then replace each list with the one the team returns.
    /// </summary>
    public List<Spieler> AbwehrSp = new List<Spieler>();
    public List<Spieler> AngriffSp = new List<Spieler>();

    /// <summary>
    /// Only the time comes from the caller. Spieler stays KI, GegenSpieler 0, TW null, and both
    /// player lists stay empty.
    /// </summary>
    public MatchEvent(float Zeit)
    {
        Ballbesitz = SpielBallbesitz.Niemand;
        Event = SpielEvent.Nichts;
        Spielzeit = Zeit;
        Art = SpielEventArt.Nichts;
        Result = SpielEventResult.Nichts;
        sonderChance = SonderChance.nein;
   }

    /// <summary>
    /// Maps the chance kind to a fixed label. ElfmeterSO shares the Elfmeter label while EckeKopf
    /// gets its own, and any kind without a case, such as Nichts, Fehlpass or Abseits, returns the
    /// empty string.
    /// </summary>
    public string GetChanceArtString()
    {
        string Text = "";
        switch(Art)
        {
            case SpielEventArt.Elfmeter:
                Text = "Elfmeter";
                break;
            case SpielEventArt.ElfmeterSO:
                Text = "Elfmeter";
                break;
            case SpielEventArt.Ecke:
                Text = "Eckball";
                break;
            case SpielEventArt.EckeKopf:
                Text = "EckballK";
                break;
            case SpielEventArt.Freistoss:
                Text = "Freistoss";
                break;
            case SpielEventArt.Torschuss:
                Text = "Torschuss";
                break;
            case SpielEventArt.Zweikampf:
                Text = "Zweikampf";
                break;
            case SpielEventArt.Foul:
                Text = "Foulspiel";
                break;
            case SpielEventArt.Wechsel:
                Text = "Spielerwechsel";
                break;
            case SpielEventArt.Steilpass:
                Text = "Steilpass";
                break;

        }
        return Text;
    }


    /// <summary>
    /// Fills keeper, defenders and attackers for a chance of kind Art: the side in possession
    /// attacks and the other defends. In every call the first flag to GetChanceSpieler is true for
    /// the attacking side, the last flag is true for the home club, and the count passed is 8.
    /// </summary>
    public void FuelleSpielerZufall(Verein HeimTeam, Verein GastTeam)
    {
        
       
        if (Ballbesitz == SpielBallbesitz.Heim)
        {
            TW = GastTeam.m_mannschaft.GetTorwart();
            // Art is forwarded together with the flags; the keeper is fetched separately through
            // GetTorwart.
            AbwehrSp = GastTeam.m_mannschaft.GetChanceSpieler(false, 8, Art, false);
            AngriffSp = HeimTeam.m_mannschaft.GetChanceSpieler(true, 8, Art, true);
        }
        else
        {
            // Reached for Gast and also for Niemand, so an event without possession still gets the
            // guest club as attackers.
            TW = HeimTeam.m_mannschaft.GetTorwart();
            AbwehrSp = HeimTeam.m_mannschaft.GetChanceSpieler(false, 8, Art, true);
            AngriffSp = GastTeam.m_mannschaft.GetChanceSpieler(true, 8, Art, false);
        }
    }

    /// <summary>
    /// Uses the same side selection as FuelleSpielerZufall, but through GetAktionsSpieler with a
    /// count of 2 and this event passed in place of the chance kind.
    /// </summary>
    public void FuelleSpielerAktionZufall(Verein HeimTeam, Verein GastTeam)
    {
       
        if (Ballbesitz == SpielBallbesitz.Heim)
        {
            TW = GastTeam.m_mannschaft.GetTorwart();
            AbwehrSp = GastTeam.m_mannschaft.GetAktionsSpieler(false, 2, this, false);
            AngriffSp = HeimTeam.m_mannschaft.GetAktionsSpieler(true, 2, this, true);
        }
        else
        {
            TW = HeimTeam.m_mannschaft.GetTorwart();
            AbwehrSp = HeimTeam.m_mannschaft.GetAktionsSpieler(false, 2, this, true);
            AngriffSp = GastTeam.m_mannschaft.GetAktionsSpieler(true, 2, this, false);
        }
    }

    /// <summary>
    /// Sets up a time-wasting action only when a user's club has the ball and leads. For example,
    /// at 2:1 with home possession and a user's home club, the three player fields are refilled; if
    /// the user's player is on the pitch with fewer than 3 goals, he is put in front and the method
    /// returns true. When the club and score checks pass but the player check fails, it returns
    /// false with the fields already refilled.
    /// </summary>
    public bool FuelleSpielerZeitspielZufall(Spiel dasSpiel, Verein HeimTeam, Verein GastTeam)
    {
        // A draw leaves before anything changes, so TW and both lists keep their previous
        // contents.
        if (dasSpiel.m_HeimTore == dasSpiel.m_GastTore)
            return false;

        Nutzer momNutzer = Game.getcurrentPlayer();
        if (Game.istMultiplayerSpiel)
        {
            if (Ballbesitz == SpielBallbesitz.Heim)
                momNutzer = Game.pNutzerHeim;
            else
                momNutzer = Game.pNutzerGast;
        }
        // kein Unentschieden
        if(Ballbesitz == SpielBallbesitz.Heim && HeimTeam.istNutzerVerein() && dasSpiel.m_HeimTore > dasSpiel.m_GastTore)
        {
            // Empties the list object AngriffSp held before, which is then replaced by the one
            // GetAktionsSpieler returns.
            AngriffSp.Clear();
            Spieler NutzerSpieler = HeimTeam.VereinNutzer().m_NutzerSpieler;
            TW = GastTeam.m_mannschaft.GetTorwart();
            AbwehrSp = GastTeam.m_mannschaft.GetAktionsSpieler(false, 2, this, false);
            AngriffSp = HeimTeam.m_mannschaft.GetAktionsSpieler(true, 2, this, true);
            // Spieler ist auf dem Platz
            if ((NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld || NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt) && NutzerSpieler.spielStats.m_Toranzahl < 3)
            {
                // Index 0 is passed, the slot GetChancenSpieler returns for a KI event, so the
                // user's player becomes the acting player.
                AngriffSp.InsertAt(0,NutzerSpieler,1);
                return true;
            }
        }
        else if (Ballbesitz == SpielBallbesitz.Gast && GastTeam.istNutzerVerein() && dasSpiel.m_GastTore > dasSpiel.m_HeimTore)
        {
            AngriffSp.Clear();
            Spieler NutzerSpieler = GastTeam.VereinNutzer().m_NutzerSpieler;
            TW = HeimTeam.m_mannschaft.GetTorwart();
            AbwehrSp = HeimTeam.m_mannschaft.GetAktionsSpieler(false, 2, this, true);
            // The defender call passes true for the home-team flag and the attacker call false,
            // as in the home-possession branch and FuelleSpielerAktionZufall, where the guest side
            // passes false.
            AngriffSp = GastTeam.m_mannschaft.GetAktionsSpieler(true, 2, this, false);
            // Spieler ist auf dem Platz
            if ((NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld || NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt)&& NutzerSpieler.spielStats.m_Toranzahl < 3)
            {
                
                AngriffSp.InsertAt(0, NutzerSpieler,1);
                return true;
            }
        }
        // Reached for Niemand possession, a possessing club without a user, a club that does not
        // lead, or a user's player who is off the pitch or already has 3 goals.
        return false;
    }



    /// <summary>
    /// Works like the time-wasting method without the score check: whenever a user's club has the
    /// ball, its player is put at the front of AngriffSp if he is on the pitch with fewer than 3
    /// goals. For example, with guest possession, a user's guest club and a substitute who has 2
    /// goals, 2 &lt; 3 holds and the method returns true.
    /// </summary>
    public bool FuelleSpielerEntscheidungZufall(Verein HeimTeam, Verein GastTeam)
    { 
        Nutzer momNutzer = Game.getcurrentPlayer();
        if (Game.istMultiplayerSpiel)
        {
            if (Ballbesitz == SpielBallbesitz.Heim)
                momNutzer = Game.pNutzerHeim;
            else
                momNutzer = Game.pNutzerGast;
        }
        // Niemand possession, or a possessing club without a user, skips both branches and leaves
        // TW and both lists untouched.
        if (Ballbesitz == SpielBallbesitz.Heim && HeimTeam.istNutzerVerein())
        {
            AngriffSp.Clear();
            Spieler NutzerSpieler = HeimTeam.VereinNutzer().m_NutzerSpieler;
            TW = GastTeam.m_mannschaft.GetTorwart();
            AbwehrSp = GastTeam.m_mannschaft.GetAktionsSpieler(false, 2, this, false);
            AngriffSp = HeimTeam.m_mannschaft.GetAktionsSpieler(true, 2, this, true);
            // Spieler ist auf dem Platz
            if ((NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld || NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt) && NutzerSpieler.spielStats.m_Toranzahl < 3)
            {
                AngriffSp.InsertAt(0, NutzerSpieler, 1);
                return true;
            }
        }
        else if (Ballbesitz == SpielBallbesitz.Gast && GastTeam.istNutzerVerein())
        {
            AngriffSp.Clear();
            Spieler NutzerSpieler = GastTeam.VereinNutzer().m_NutzerSpieler;
            TW = HeimTeam.m_mannschaft.GetTorwart();
            AbwehrSp = HeimTeam.m_mannschaft.GetAktionsSpieler(false, 2, this, true);
            // The guest attackers get false as the last flag here, as in the time-wasting method.
            AngriffSp = GastTeam.m_mannschaft.GetAktionsSpieler(true, 2, this, false);
            // Spieler ist auf dem Platz
            if (NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld || NutzerSpieler.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt)
            {
                // A nested form of the same on-pitch and goal checks that the home branch makes in
                // one condition.
                if (NutzerSpieler.spielStats.m_Toranzahl < 3)
                {
                    AngriffSp.InsertAt(0, NutzerSpieler, 1);
                    return true;
                }
            }
        }
        return false;
    }


    /// <summary>
    /// Returns the player who carries out the chance: the first attacker for KI, or a user's player
    /// for Spieler1 to Spieler4. Game.nutzer must hold an entry at the chosen index.
    /// </summary>
    public Spieler GetChancenSpieler()
    {
        if(Spieler == ChanceSpieler.KI)
        {
            return AngriffSp[0];
        }
        else if (Spieler == ChanceSpieler.Spieler1)
        {
            return Game.nutzer[0].m_NutzerSpieler;
        }
        else if (Spieler == ChanceSpieler.Spieler2)
        {
            return Game.nutzer[1].m_NutzerSpieler;
        }
        else if (Spieler == ChanceSpieler.Spieler3)
        {
            return Game.nutzer[2].m_NutzerSpieler;
        }
        else if (Spieler == ChanceSpieler.Spieler4)
        {
            return Game.nutzer[3].m_NutzerSpieler;
        }
        // Reached only when Spieler holds a value outside its five members, for example a byte
        // above 4 cast in Load. A null first attacker is then logged but still returned. An empty
        // AngriffSp throws ArgumentOutOfRangeException here and in the KI branch.
        if (AngriffSp[0] == null)
        {
            Debug.Log("Kein Spieler da AngriffSp[0]");
            for (int i = 0; i < AngriffSp.Count; i++)
            {
                if (AngriffSp[i] == null)
                {
                    Debug.Log("Angriff Spieler " + i + " ist auch null");
                }
            }
        }
        return AngriffSp[0];
    }

    /// <summary>
    /// Fills parallel lists for the attacking player: RSkill[i] is a skill and WSkill[i] its
    /// weight. In every filled case the weights add up to 100, for example 75 + 15 + 10 for
    /// Elfmeter. SpSkill gets special skills, and EigenschaftPos and EigenschaftNeg get character
    /// traits. Kinds without a case, such as ElfmeterSO or Foul, leave all five lists empty.
    /// </summary>
    public void GetChancenWerteAngriff(ref List<TrainingsWert.TrainingsWertTyp> RSkill, ref List<int> WSkill, ref List<Enums.SpecialSkill> SpSkill, ref List<Enums.Charakter> EigenschaftPos, ref List<Enums.Charakter> EigenschaftNeg)
    {
        // Clearing all five lists first lets callers reuse them between events without leftovers.
        RSkill.Clear();
        WSkill.Clear();
        SpSkill.Clear();
        EigenschaftPos.Clear();
        EigenschaftNeg.Clear();
        switch (Art)
        {
            case SpielEventArt.Nichts:
                break;
            case SpielEventArt.Elfmeter:
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Elfmeter); WSkill.Add(75);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.MentaleStaerke); WSkill.Add(15);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Cleverness); WSkill.Add(10);

                SpSkill.Add(Enums.SpecialSkill.MeisterdesruhendenBalls); SpSkill.Add(Enums.SpecialSkill.Einstein);
                EigenschaftPos.Add(Enums.Charakter.selbstbewusstArrogant); EigenschaftPos.Add(Enums.Charakter.nervenstarkPhlegmatisch);
                EigenschaftNeg.Add(Enums.Charakter.sensibelAengstlich);
                break;
            case SpielEventArt.Ecke:
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Torinstinkt); WSkill.Add(60);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Cleverness); WSkill.Add(15);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung); WSkill.Add(15);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.PhysisKraft); WSkill.Add(10);

                SpSkill.Add(Enums.SpecialSkill.Hellseher); SpSkill.Add(Enums.SpecialSkill.Fuchs);
                EigenschaftPos.Add(Enums.Charakter.kaempferHitzkopf); EigenschaftPos.Add(Enums.Charakter.grossKlein);
                EigenschaftNeg.Add(Enums.Charakter.grossKlein);
                break;
            case SpielEventArt.EckeKopf:
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Kopfball); WSkill.Add(70);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Cleverness); WSkill.Add(15);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung); WSkill.Add(15);

                SpSkill.Add(Enums.SpecialSkill.Kopfballungeheuer);
                EigenschaftPos.Add(Enums.Charakter.grossKlein); EigenschaftPos.Add(Enums.Charakter.willensstarkRuecksichtslos);
                EigenschaftNeg.Add(Enums.Charakter.sensibelAengstlich);
                break;
            case SpielEventArt.Freistoss:
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Freistoesse); WSkill.Add(70);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Schusstaerke); WSkill.Add(10);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Schusstechnik); WSkill.Add(10);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.MentaleStaerke); WSkill.Add(5);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Cleverness); WSkill.Add(5);

                SpSkill.Add(Enums.SpecialSkill.MeisterdesruhendenBalls); SpSkill.Add(Enums.SpecialSkill.Monsterschuss);
                EigenschaftPos.Add(Enums.Charakter.selbstbewusstArrogant); EigenschaftPos.Add(Enums.Charakter.nervenstarkPhlegmatisch);
                EigenschaftPos.Add(Enums.Charakter.kreativspielerEgoist);
                EigenschaftNeg.Add(Enums.Charakter.sensibelAengstlich);
                break;
            case SpielEventArt.Torschuss:
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Schusstaerke); WSkill.Add(35);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Schusstechnik); WSkill.Add(35);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.ErsterKontakt); WSkill.Add(10);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.PhysisKraft); WSkill.Add(10);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung); WSkill.Add(10);

                SpSkill.Add(Enums.SpecialSkill.Monsterschuss); SpSkill.Add(Enums.SpecialSkill.Zauberfuss);
                EigenschaftPos.Add(Enums.Charakter.willensstarkRuecksichtslos); EigenschaftPos.Add(Enums.Charakter.kreativspielerEgoist);
                EigenschaftNeg.Add(Enums.Charakter.zuverlaessigBerechenbar);
                break;
            // Zweikampf and Steilpass each have two profiles chosen by GegenSpieler. With 0 the
            // weight lies on dribbling or pace, 60 each. Otherwise it spreads toward shooting,
            // such as 20 + 20 + 20 + 20 + 10 + 10 for a duel against a defender.
            case SpielEventArt.Zweikampf:
                if (GegenSpieler == 0)
                {
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling); WSkill.Add(60);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.ErsterKontakt); WSkill.Add(15);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung); WSkill.Add(15);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.PhysisKraft); WSkill.Add(10);

                    SpSkill.Add(Enums.SpecialSkill.Dribbler); SpSkill.Add(Enums.SpecialSkill.Ballmagnet);
                    EigenschaftPos.Add(Enums.Charakter.willensstarkRuecksichtslos); EigenschaftPos.Add(Enums.Charakter.grossKlein);
                    EigenschaftNeg.Add(Enums.Charakter.sensibelAengstlich);
                }
                else
                {
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling); WSkill.Add(20);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.Schusstaerke); WSkill.Add(20);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.Schusstechnik); WSkill.Add(20);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.ErsterKontakt); WSkill.Add(20);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.PhysisKraft); WSkill.Add(10);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung); WSkill.Add(10);

                    SpSkill.Add(Enums.SpecialSkill.Monsterschuss); SpSkill.Add(Enums.SpecialSkill.Zauberfuss);
                    EigenschaftPos.Add(Enums.Charakter.willensstarkRuecksichtslos); EigenschaftPos.Add(Enums.Charakter.kreativspielerEgoist);
                }
                break;
            case SpielEventArt.Steilpass:
                if (GegenSpieler == 0)
                {
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.Schnelligkeit); WSkill.Add(60);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung); WSkill.Add(20);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.ErsterKontakt); WSkill.Add(10);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling); WSkill.Add(10);

                    SpSkill.Add(Enums.SpecialSkill.Speedster); SpSkill.Add(Enums.SpecialSkill.Hellseher);
                    EigenschaftPos.Add(Enums.Charakter.kaempferHitzkopf);
                }
                else
                {
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.Schusstaerke); WSkill.Add(30);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.Schusstechnik); WSkill.Add(30);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.Schnelligkeit); WSkill.Add(20);
                    RSkill.Add(TrainingsWert.TrainingsWertTyp.ErsterKontakt); WSkill.Add(20);

                    SpSkill.Add(Enums.SpecialSkill.Monsterschuss); SpSkill.Add(Enums.SpecialSkill.Zauberfuss);
                    EigenschaftPos.Add(Enums.Charakter.ehrgeizigUnzufrieden);
                }
                break;
        }
    }

    /// <summary>
    /// Fills the same lists for a defender and returns true only for Zweikampf and Steilpass, with
    /// weights 80 + 20 and 70 + 15 + 15. It also writes GegenSpieler: 1 for those two kinds and 0
    /// for every other. It never adds special skills.
    /// </summary>
    public bool GetChancenWerteAbwehr(ref List<TrainingsWert.TrainingsWertTyp> RSkill, ref List<int> WSkill,ref List<Enums.SpecialSkill> SpSkill, ref List<Enums.Charakter> EigenschaftPos, ref List<Enums.Charakter> EigenschaftNeg)
    {
        RSkill.Clear();
        WSkill.Clear();
        SpSkill.Clear();
        EigenschaftPos.Clear();
        EigenschaftNeg.Clear();
        switch (Art)
        {
            case SpielEventArt.Nichts:
                GegenSpieler = 0;
                return false;
            case SpielEventArt.Elfmeter:
                GegenSpieler = 0;
                return false;
            // Corners break out of the switch instead of returning, but they end the same way as
            // the other kinds: GegenSpieler 0, empty lists and false.
            case SpielEventArt.Ecke:
                GegenSpieler = 0;
                break;
            case SpielEventArt.EckeKopf:
                GegenSpieler = 0;
                break;
            case SpielEventArt.Freistoss:
                GegenSpieler = 0;
                return false;
            case SpielEventArt.Torschuss:
                GegenSpieler = 0;
                return false;
            case SpielEventArt.Zweikampf:
                GegenSpieler = 1;
                RSkill.Add(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling); WSkill.Add(80);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.PhysisKraft); WSkill.Add(20);
                EigenschaftPos.Add(Enums.Charakter.willensstarkRuecksichtslos);
                EigenschaftNeg.Add(Enums.Charakter.sensibelAengstlich); EigenschaftNeg.Add(Enums.Charakter.grossKlein);
                return true;
            case SpielEventArt.Steilpass:
                GegenSpieler = 1;
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Schnelligkeit); WSkill.Add(70);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung); WSkill.Add(15);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.ZweikampfDribbling); WSkill.Add(15);
                EigenschaftPos.Add(Enums.Charakter.willensstarkRuecksichtslos);
                EigenschaftNeg.Add(Enums.Charakter.grossKlein);
                return true;
            // Catches ElfmeterSO, Foul, Wechsel and the other kinds without a case, so every call
            // resets or sets GegenSpieler.
            default:
                GegenSpieler = 0;
                return false;
        }
        return false;
    }

    /// <summary>
    /// Keeper's counterpart of the attacker lists, with WSkill again summing to 100 in each filled
    /// case, such as 80 + 10 + 5 + 5 for Freistoss. SpSkill is a list of ints here and is only
    /// cleared, so this method gives the keeper no special skills. Ecke and EckeKopf produce
    /// identical lists, as do Torschuss, Zweikampf and Steilpass.
    /// </summary>
    public void GetChancenWerteTW(ref List<TrainingsWert.TrainingsWertTyp> RSkill, ref List<int> WSkill, ref List<int> SpSkill, ref List<Enums.Charakter> EigenschaftPos, ref List<Enums.Charakter> EigenschaftNeg)
    {
        RSkill.Clear();
        WSkill.Clear();
        SpSkill.Clear();
        EigenschaftPos.Clear();
        EigenschaftNeg.Clear();
        switch (Art)
        {
            case SpielEventArt.Nichts:
                break;
            case SpielEventArt.Elfmeter:
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Elfmeter); WSkill.Add(70);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.MentaleStaerke); WSkill.Add(20);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Cleverness); WSkill.Add(10);

                EigenschaftPos.Add(Enums.Charakter.selbstbewusstArrogant); EigenschaftPos.Add(Enums.Charakter.nervenstarkPhlegmatisch);
                EigenschaftNeg.Add(Enums.Charakter.sensibelAengstlich);
                break;
            case SpielEventArt.Ecke:
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Torinstinkt); WSkill.Add(40);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung); WSkill.Add(40);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Passspiel); WSkill.Add(20);

                EigenschaftPos.Add(Enums.Charakter.kaempferHitzkopf); EigenschaftPos.Add(Enums.Charakter.zuverlaessigBerechenbar);
                EigenschaftPos.Add(Enums.Charakter.grossKlein);
                EigenschaftNeg.Add(Enums.Charakter.grossKlein);
                break;
            case SpielEventArt.EckeKopf:
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Torinstinkt); WSkill.Add(40);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung); WSkill.Add(40);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Passspiel); WSkill.Add(20);

                EigenschaftPos.Add(Enums.Charakter.kaempferHitzkopf); EigenschaftPos.Add(Enums.Charakter.zuverlaessigBerechenbar);
                EigenschaftPos.Add(Enums.Charakter.grossKlein);
                EigenschaftNeg.Add(Enums.Charakter.grossKlein);
                break;
            case SpielEventArt.Freistoss:
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Freistoesse); WSkill.Add(80);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Torinstinkt); WSkill.Add(10);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.MentaleStaerke); WSkill.Add(5);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Cleverness); WSkill.Add(5);

                EigenschaftPos.Add(Enums.Charakter.selbstbewusstArrogant); EigenschaftPos.Add(Enums.Charakter.nervenstarkPhlegmatisch);
                EigenschaftNeg.Add(Enums.Charakter.sensibelAengstlich); EigenschaftNeg.Add(Enums.Charakter.grossKlein);
                break;
            case SpielEventArt.Torschuss:
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Torinstinkt); WSkill.Add(50);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung); WSkill.Add(30);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Passspiel); WSkill.Add(20);

                EigenschaftPos.Add(Enums.Charakter.nervenstarkPhlegmatisch);
                break;

            case SpielEventArt.Zweikampf:
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Torinstinkt); WSkill.Add(50);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung); WSkill.Add(30);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Passspiel); WSkill.Add(20);
                EigenschaftPos.Add(Enums.Charakter.nervenstarkPhlegmatisch);
                break;

            case SpielEventArt.Steilpass:
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Torinstinkt); WSkill.Add(50);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung); WSkill.Add(30);
                RSkill.Add(TrainingsWert.TrainingsWertTyp.Passspiel); WSkill.Add(20);
                EigenschaftPos.Add(Enums.Charakter.nervenstarkPhlegmatisch);
                break;
        }
    }

    /// <summary>
    /// Static lookup of a fixed integer per kind: 770 for Elfmeter and ElfmeterSO, 200 for
    /// Torschuss, 180 for Zweikampf and Steilpass, 140 for Freistoss and 70 for both corner kinds.
    /// Every other kind gives 0.
    /// </summary>
    public static int GetXGoalWert(SpielEventArt Art)
    {
        int xgoal = 0;
        switch (Art)
        {
            case SpielEventArt.Elfmeter:
                xgoal = 770;
                break;
            case SpielEventArt.ElfmeterSO:
                xgoal = 770;
                break;
            case SpielEventArt.Ecke:
                xgoal = 70;
                break;
            case SpielEventArt.EckeKopf:
                xgoal = 70;
                break;
            case SpielEventArt.Freistoss:
                xgoal = 140;
                break;
            case SpielEventArt.Zweikampf:
                xgoal = 180;
                break;
            case SpielEventArt.Steilpass:
                xgoal = 180;
                break;
            case SpielEventArt.Torschuss:
                xgoal = 200;
                break;
        }
        return xgoal;
    }
        /// <summary>
        /// Runs as an iterator, so nothing is written until the caller advances it. All writes
        /// happen on the first MoveNext, before the single yield, and their order must match the
        /// reads in Load.
        /// </summary>
        public IEnumerator Save(int vers = 0)
    {
        // Fixed order: Event, Ballbesitz and Art as bytes, the float time, Result, Spieler and
        // GegenSpieler as bytes, the keeper UID, then each player list as a count followed by its
        // UIDs.
        LoadClass.SaveByte((byte)Event);
        LoadClass.SaveByte((byte)Ballbesitz);
        LoadClass.SaveByte((byte)Art);
        LoadClass.SaveFloat(Spielzeit);
        LoadClass.SaveByte((byte)Result);
        LoadClass.SaveByte((byte)Spieler);
        LoadClass.SaveByte((byte)GegenSpieler);
        // A missing keeper is stored as UID 0, which Load treats as no keeper.
        if(TW != null)
            LoadClass.SaveUInt(TW.m_spielerUID);
        else
            LoadClass.SaveUInt(0);
        // The loop runs to the byte returned by SaveByteAnzahl rather than to AbwehrSp.Count. Load
        // reads one byte as the count, so the number of UIDs written has to equal that value.
        byte anzahl = LoadClass.SaveByteAnzahl(AbwehrSp.Count);
        for (int i = 0; i < anzahl; i++)
        {
            // A null slot is written as 0, so the number of entries still matches the count.
            if(AbwehrSp[i] !=null)
                LoadClass.SaveUInt(AbwehrSp[i].m_spielerUID);
            else
                LoadClass.SaveUInt(0);
        }
        anzahl = LoadClass.SaveByteAnzahl(AngriffSp.Count);
        for (int i = 0; i < anzahl; i++)
        {
            // Load drops zero UIDs, so a saved AngriffSp of [null, A] comes back as [A], which
            // moves A to index 0, the slot GetChancenSpieler reads.
            if(AngriffSp[i] != null)
                LoadClass.SaveUInt(AngriffSp[i].m_spielerUID);
            else
                LoadClass.SaveUInt(0);
        }

        yield return null;
    }

    /// <summary>
    /// Reads the fields back in the order Save wrote them, and like Save it does all its work on
    /// the first MoveNext. Both lists are cleared first, so afterwards they hold only the loaded
    /// players.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    {
        AbwehrSp.Clear();
        AngriffSp.Clear();
        Event = (SpielEvent)LoadClass.LadeByte("Event");
        Ballbesitz = (SpielBallbesitz)LoadClass.LadeByte("Ballbesitz");
        Art = (SpielEventArt)LoadClass.LadeByte("Art");
        Spielzeit = LoadClass.LadeFloat("Spielzeit");
        Result = (SpielEventResult)LoadClass.LadeByte("Result");
        Spieler = (ChanceSpieler)LoadClass.LadeByte("Spieler");
        // GegenSpieler goes through a byte, so only values from 0 to 255 survive a save.
        GegenSpieler = LoadClass.LadeByte("GegenSpieler");
        uint TorwartUID = LoadClass.LadeUInt("TW.m_spielerUID");
        // With UID 0 the keeper field keeps whatever it held before Load; it is not set to null.
        if (TorwartUID != 0)
            TW = Welt_Search.getSpielermitUID(TorwartUID);
        // All UIDs of both lists are read before any lookup, so the reads follow the saved order
        // exactly; zero UIDs are skipped as they are read.
        byte anzahl = LoadClass.LadeByte("Lade AbwehrSp");
        List<uint> UIDs = new List<uint>();
        for (int i = 0; i < anzahl; i++)
        {
            uint UID = LoadClass.LadeUInt("AbwehrSp.m_spielerUID");
            if (UID != 0)
                UIDs.Add(UID);
        }
        anzahl = LoadClass.LadeByte("Lade AngriffSp");
        List<uint> UIDs2 = new List<uint>();
        for (int i = 0; i < anzahl; i++)
        {
            uint UID = LoadClass.LadeUInt("AngriffSp.m_spielerUID");
            if (UID != 0)
                UIDs2.Add(UID);
        }
        // Each kept UID is turned into a player through Welt_Search only after all reading is
        // done, and the result is added in saved order.
        for (int i = 0; i < UIDs.Count; i++)
        {
            AbwehrSp.Add(Welt_Search.getSpielermitUID(UIDs[i]));
        }
        for (int i = 0; i < UIDs2.Count; i++)
        {
            AngriffSp.Add(Welt_Search.getSpielermitUID(UIDs2[i]));
        }
        yield return null;
    }
}
