/*
 * Resolves one scoring chance of a live match as a numeric duel. PrepareSzene or
 * SetTorwartalsGegner copy the attacker's and the opponent's weighted skills and trait lists out
 * of the current MatchEvent into this shared singleton, and the static checks then read them. Each
 * side's value is a weighted sum of training values divided by 100, shifted ten points per
 * positive or negative trait and multiplied by a random percentage. istZweikampfGewonnen compares
 * the attacker with a field defender, while istWerteTor compares it with the goalkeeper and
 * records the result in TWHaelt. Boost raises single attack skills through flags in the user's
 * match data, which the attacker calculation reads.
 */
using UnityEngine;
using System.Collections.Generic;

public class SC_SpielszeneSim
{
  /// <summary>
  /// Read by every static getter and created lazily by getIn; an object built directly with the
  /// public constructor is not assigned here, so the getters never see it.
  /// </summary>
  public static SC_SpielszeneSim instance;
  SC_Ablauf ablauf;
  /// <summary>
  /// Result of the last istWerteTor call: true when the goalkeeper won, and also set true when no
  /// scene data exists.
  /// </summary>
  public static bool TWHaelt;
  /// <summary>
  /// Set only by PrepareSzene. When null, GetAngreiferWert skips boosts and the fitness modifier.
  /// Boost needs it set.
  /// </summary>
  public Nutzer pNutzer;

  public Spieler Angreifer;
  /// <summary>
  /// Parallel lists: RSkill names the training values used, and WSkill at the same index gives each
  /// one's weight as a percentage, since the weighted sum is divided by 100. Both lists must have
  /// the same length.
  /// </summary>
  public List<TrainingsWert.TrainingsWertTyp> RSkillAng;
  public List<int> WSkillAng;
  public List<Enums.SpecialSkill> SpSkillAng;
  public List<Enums.Charakter> EigenschaftPosAng;
  public List<Enums.Charakter> EigenschaftNegAng;

  public Spieler Abwehrspieler;
  public List<TrainingsWert.TrainingsWertTyp> RSkillAbw;
  public List<int> WSkillAbw;
  public List<Enums.SpecialSkill> SpSkillAbw;
  public List<Enums.Charakter> EigenschaftPosAbw;
  public List<Enums.Charakter> EigenschaftNegAbw;

  public Spieler Torwart;
  public List<TrainingsWert.TrainingsWertTyp> RSkillTW;
  public List<int> WSkillTW;
  public List<int> SpSkillTW;
  public List<Enums.Charakter> EigenschaftPosTW;
  public List<Enums.Charakter> EigenschaftNegTW;

  /// <summary>
  /// True when the opponent in this scene is the goalkeeper rather than a field defender.
  /// </summary>
  public bool AbwehristTW;
  /// <summary>
  /// Stored by PrepareSzene, but the value calculations read the live chance from
  /// SC_LiveSpiel_SM.instance instead.
  /// </summary>
  MatchEvent currentChance;
  public static SC_SpielszeneSim getIn()
  {
    if (instance == null) instance = new SC_SpielszeneSim();
    return instance;
  }
  /// <summary>
  /// Every list starts empty so it can be passed by ref to the MatchEvent getters in the prepare
  /// methods.
  /// </summary>
  public SC_SpielszeneSim()
  {
    RSkillAng = new List<TrainingsWert.TrainingsWertTyp>();
    WSkillAng = new List<int>();
    SpSkillAng = new List<Enums.SpecialSkill>();
    EigenschaftPosAng = new List<Enums.Charakter>();
    EigenschaftNegAng = new List<Enums.Charakter>();

    RSkillAbw = new List<TrainingsWert.TrainingsWertTyp>();
    WSkillAbw = new List<int>();
    SpSkillAbw = new List<Enums.SpecialSkill>();
    EigenschaftPosAbw = new List<Enums.Charakter>();
    EigenschaftNegAbw = new List<Enums.Charakter>();

    RSkillTW = new List<TrainingsWert.TrainingsWertTyp>();
    WSkillTW = new List<int>();
    SpSkillTW = new List<int>();

    EigenschaftPosTW = new List<Enums.Charakter>();
    EigenschaftNegTW = new List<Enums.Charakter>();
  }
  /// <summary>
  /// dSpieler becomes the attacker. The opponent is the first listed defender when
  /// GetChancenWerteAbwehr returns true; otherwise it is the chance's goalkeeper with the
  /// goalkeeper lists. A null Ich leaves every field unchanged, including the previous scene's
  /// data.
  /// </summary>
  public void PrepareSzene(SC_LiveSpiel_SM sc_live, Nutzer Ich, Spieler dSpieler)
  {
    if (Ich != null)
    {
      pNutzer = Ich;
    }
    if (Ich != null)
    {
      // Cleared for each new scene so an earlier save result does not carry over.
      TWHaelt = false;

      sc_live.chance_SM.currentChance.GetChancenWerteAngriff(ref RSkillAng, ref WSkillAng, ref SpSkillAng,
                              ref EigenschaftPosAng, ref EigenschaftNegAng);

      Angreifer = dSpieler;
      currentChance = sc_live.chance_SM.currentChance;

      AbwehristTW = false;
      // The return value decides the opponent: true means a field defender takes part.
      if (sc_live.chance_SM.currentChance.GetChancenWerteAbwehr(ref RSkillAbw, ref WSkillAbw, ref SpSkillAbw,
                                        ref EigenschaftPosAbw, ref EigenschaftNegAbw))
      {
        AbwehristTW = false;
        Abwehrspieler
          = sc_live.chance_SM.currentChance.AbwehrSp[0];
      }
      else
      {
        AbwehristTW = true;
        Torwart = sc_live.chance_SM.currentChance.TW;
        sc_live.chance_SM.currentChance.GetChancenWerteTW(ref RSkillTW, ref WSkillTW, ref SpSkillTW,
                                    ref EigenschaftPosTW, ref EigenschaftNegTW);
      }
    }
  }
  /// <summary>
  /// The attacker wins ties. With no instance or no attack list it returns true, so the attacker
  /// succeeds by default.
  /// </summary>
  public static bool istZweikampfGewonnen()
  {
    if (instance == null) return true;
    if (instance.RSkillAng == null) { return true;}
    int AngreiferWert = GetAngreiferWert();
    int VerteidigerWert = GetVerteidigerWert();

    if (AngreiferWert>=VerteidigerWert)
    {
      return true;
    }
    return false;
  }
  /// <summary>
  /// Example: training values 60 and 40, each weighted 50, give 5000/100 = 50. A fitness of 10 then
  /// makes 45 and one positive trait 55. In a Zweikampf, a random draw of 100 gives 5500/100 = 55.
  /// The method needs instance to be set, because it has no null check of its own.
  /// </summary>
  public static int GetAngreiferWert()
  {
    int wert = 0;
    int nWert = 0;

    for (int i=0;i< instance.RSkillAng.Count;i++)
    {
      if (instance.pNutzer == null)
      {
        nWert = instance.Angreifer.getTrainingswert(instance.RSkillAng[i]) * instance.WSkillAng[i];
        wert += nWert;
      }
      else
      {
        // A nonzero boost flag, indexed by the skill's enum value, doubles the training value and
        // caps it at 100 before weighting, so 60 becomes 100 rather than 120.
        if (instance.pNutzer.nutzerMatchEvent.m_SkillBoost[(int)instance.RSkillAng[i]] != 0)
        {
          nWert = instance.Angreifer.getTrainingswert(instance.RSkillAng[i]) * 2;
          if (nWert > 100) { nWert = 100; }
          nWert *= instance.WSkillAng[i];
          wert += nWert;
        }
        else
        {
          nWert = instance.Angreifer.getTrainingswert(instance.RSkillAng[i]) * instance.WSkillAng[i];
          wert += nWert;
        }
      }
    }
    // Integer division drops any remainder below 100.
    wert /= 100;

    if (instance.pNutzer != null)
    {
      int TrainKraft = instance.pNutzer.nutzerMatchEvent.GetKraft();
      // Fitness only matters for shots, duels and through balls. Below 0 it cuts the value to 80%,
      // below 20 to 90%, and above 80 it raises it to 110%; from 20 to 80 the value is unchanged.
      if (SC_LiveSpiel_SM.instance.chance_SM.currentChance.Art == MatchEvent.SpielEventArt.Torschuss
       || SC_LiveSpiel_SM.instance.chance_SM.currentChance.Art == MatchEvent.SpielEventArt.Zweikampf
       || SC_LiveSpiel_SM.instance.chance_SM.currentChance.Art == MatchEvent.SpielEventArt.Steilpass)
      {
        if (TrainKraft < 0) { wert = wert * 80 / 100; }
        else if (TrainKraft < 20) { wert = wert * 90 / 100; }
        else if (TrainKraft > 80) { wert = wert * 110 / 100; }
      }
    }

    // Each listed trait moves the value by ten points, whatever the trait is, and the result can
    // go negative.
    for (int i = 0; i < instance.EigenschaftPosAng.Count; i++)
    {
      wert += 10;
    }
    for (int i = 0; i < instance.EigenschaftNegAng.Count; i++)
    {
      wert -= 10;
    }

    // Event types not listed here skip the multiplication, but the division below still applies to
    // them.
    switch (SC_LiveSpiel_SM.instance.chance_SM.currentChance.Art)
    {
      case MatchEvent.SpielEventArt.Elfmeter:
      case MatchEvent.SpielEventArt.ElfmeterSO:
        wert *= RandN.GetZufallRange(90, 130); break;
      case MatchEvent.SpielEventArt.Ecke:
      case MatchEvent.SpielEventArt.EckeKopf:
        wert *= RandN.GetZufallRange(80, 110); break;
      case MatchEvent.SpielEventArt.Freistoss:
        wert *= RandN.GetZufallRange(95, 105); break;
      case MatchEvent.SpielEventArt.Torschuss:
        wert *= RandN.GetZufallRange(90, 110); break;
      case MatchEvent.SpielEventArt.Zweikampf:
        wert *= RandN.GetZufallRange(80, 120); break;
      case MatchEvent.SpielEventArt.Steilpass:
        wert *= RandN.GetZufallRange(80, 120); break;
    }
    wert /= 100;
    return wert;
  }
  /// <summary>
  /// Uses the same weighted sum and trait shifts as the attacker, without boosts or fitness. The
  /// random percentage depends on Game.Schwierigkeitsgrad instead of the event type: level 2 gives
  /// 90 to 120, level 1 gives 80 to 110, and every other level 80 to 100.
  /// </summary>
  public static int GetVerteidigerWert()
  {
    int wert = 0;
    for (int i = 0; i < instance.RSkillAbw.Count; i++)
    {
      wert += instance.Abwehrspieler.getTrainingswert(instance.RSkillAbw[i]) * instance.WSkillAbw[i];
    }
    wert /= 100;

    for (int i=0;i< instance.EigenschaftPosAbw.Count;i++)
    {
      wert += 10;
    }
    for (int i = 0; i < instance.EigenschaftNegAbw.Count; i++)
    {
      wert -= 10;
    }

    if (Game.Schwierigkeitsgrad == 2)
    {
      wert *= RandN.GetZufallRange(90, 120);
    }
    else if (Game.Schwierigkeitsgrad == 1)
    {
      wert *= RandN.GetZufallRange(80, 110);
    }
    else
    {
      wert *= RandN.GetZufallRange(80, 100);
    }

    wert /= 100;

    return wert;
  }
  /// <summary>
  /// Same calculation as GetVerteidigerWert, applied to the goalkeeper lists; a prepare method must
  /// set Torwart first.
  /// </summary>
  public static int GetTWWert()
  {
    int wert = 0;
    for (int i = 0; i < instance.RSkillTW.Count; i++)
    {
      wert += instance.Torwart.getTrainingswert(instance.RSkillTW[i]) * instance.WSkillTW[i];
    }
    wert /= 100;

    for (int i = 0; i < instance.EigenschaftPosTW.Count; i++)
    {
      wert += 10;
    }
    for (int i = 0; i < instance.EigenschaftNegTW.Count; i++)
    {
      wert -= 10;
    }

    if (Game.Schwierigkeitsgrad == 2)
    {
      wert *= RandN.GetZufallRange(90, 120);
    }
    else if (Game.Schwierigkeitsgrad == 1)
    {
      wert *= RandN.GetZufallRange(80, 110);
    }
    else
    {
      wert *= RandN.GetZufallRange(80, 100);
    }

    wert /= 100;

    return wert;
  }
  /// <summary>
  /// In the ticker, the attacker value is scaled by SC_SettingSpiel.ManusTickerspielToreSpiele as a
  /// percentage; otherwise values above 85 gain five points. Ties count as goals. Example: outside
  /// the ticker, an attacker value of 90 becomes 95 and beats a goalkeeper value of 93.
  /// </summary>
  public static bool istWerteTor(bool ausTicker)
  {
    if (instance == null) { TWHaelt = true; return false; }
    if (instance.RSkillAng == null) { TWHaelt = true; return false; }

    int wert = GetAngreiferWert();
    int wertTW = GetTWWert();
    if (ausTicker == true)
    {
      wert *= SC_SettingSpiel.ManusTickerspielToreSpiele;
      wert /= 100;
    }
    else
    {
      if (wert > 85)
      {
        wert += 5;
      }
    }
    if (wert >= wertTW)
    {
      TWHaelt = false;
      return true;
    }
    TWHaelt = true;
    return false;
  }

  /// <summary>
  /// Prepares a shot on goal for the user's own player. Torwart and Abwehrspieler both point at the
  /// goalkeeper, while the defender lists, pNutzer and TWHaelt stay as they were.
  /// </summary>
  public void SetTorwartalsGegner(SC_LiveSpiel_SM sc_live, Nutzer Ich)
  {
    if (Ich != null)
    {
      Angreifer = Ich.m_NutzerSpieler;

      sc_live.chance_SM.currentChance.GetChancenWerteAngriff(ref RSkillAng, ref WSkillAng, ref SpSkillAng,
                              ref EigenschaftPosAng, ref EigenschaftNegAng);

      AbwehristTW = true;
      Torwart = Abwehrspieler
        = sc_live.chance_SM.currentChance.TW;

      sc_live.chance_SM.currentChance.GetChancenWerteTW(ref RSkillTW, ref WSkillTW, ref SpSkillTW,
                                    ref EigenschaftPosTW, ref EigenschaftNegTW);
    }
  }
  /// <summary>
  /// Sets the user's m_SkillBoost flag for the attack skill this special skill strengthens, but
  /// only when that skill is in the current attack list; GetAngreiferWert then doubles it. Flags
  /// are only set here, never cleared. Sonnenschein, Kampfschwein and unlisted skills change
  /// nothing, and pNutzer must be set.
  /// </summary>
  public void Boost(Enums.SpecialSkill dSSkill)
  {
    switch (dSSkill)
    {
      case Enums.SpecialSkill.Monsterschuss: for (int i = 0; i < RSkillAng.Count; i++) { if (RSkillAng[i] == TrainingsWert.TrainingsWertTyp.Schusstaerke) { pNutzer.nutzerMatchEvent.m_SkillBoost[6] = 1; } } break;
      // Penalties and free kicks are flagged independently, depending on which of them the attack
      // uses.
      case Enums.SpecialSkill.MeisterdesruhendenBalls: for (int i = 0; i < RSkillAng.Count; i++) { if (RSkillAng[i] == TrainingsWert.TrainingsWertTyp.Elfmeter) { pNutzer.nutzerMatchEvent.m_SkillBoost[5] = 1; } if (RSkillAng[i] == TrainingsWert.TrainingsWertTyp.Freistoesse) { pNutzer.nutzerMatchEvent.m_SkillBoost[4] = 1; } } break;
      case Enums.SpecialSkill.Dribbler: for (int i = 0; i < RSkillAng.Count; i++) { if (RSkillAng[i] == TrainingsWert.TrainingsWertTyp.ZweikampfDribbling) { pNutzer.nutzerMatchEvent.m_SkillBoost[9] = 1; } } break;
      case Enums.SpecialSkill.Zauberfuss: for (int i = 0; i < RSkillAng.Count; i++) { if (RSkillAng[i] == TrainingsWert.TrainingsWertTyp.Schusstechnik) { pNutzer.nutzerMatchEvent.m_SkillBoost[7] = 1; } } break;
      case Enums.SpecialSkill.Einstein: for (int i = 0; i < RSkillAng.Count; i++) { if (RSkillAng[i] == TrainingsWert.TrainingsWertTyp.Cleverness) { pNutzer.nutzerMatchEvent.m_SkillBoost[13] = 1; } } break;
      case Enums.SpecialSkill.Hellseher: for (int i = 0; i < RSkillAng.Count; i++) { if (RSkillAng[i] == TrainingsWert.TrainingsWertTyp.Ballerwartungshaltung) { pNutzer.nutzerMatchEvent.m_SkillBoost[1] = 1; } } break;
      case Enums.SpecialSkill.Fuchs: for (int i = 0; i < RSkillAng.Count; i++) { if (RSkillAng[i] == TrainingsWert.TrainingsWertTyp.Torinstinkt) { pNutzer.nutzerMatchEvent.m_SkillBoost[0] = 1; } } break;
      case Enums.SpecialSkill.Ballmagnet: for (int i = 0; i < RSkillAng.Count; i++) { if (RSkillAng[i] == TrainingsWert.TrainingsWertTyp.ErsterKontakt) { pNutzer.nutzerMatchEvent.m_SkillBoost[3] = 1; } } break;
      case Enums.SpecialSkill.Kopfballungeheuer: for (int i = 0; i < RSkillAng.Count; i++) { if (RSkillAng[i] == TrainingsWert.TrainingsWertTyp.Kopfball) { pNutzer.nutzerMatchEvent.m_SkillBoost[8] = 1; } } break;
      case Enums.SpecialSkill.Speedster: for (int i = 0; i < RSkillAng.Count; i++) { if (RSkillAng[i] == TrainingsWert.TrainingsWertTyp.Schnelligkeit) { pNutzer.nutzerMatchEvent.m_SkillBoost[10] = 1; } } break;
      case Enums.SpecialSkill.Augen: for (int i = 0; i < RSkillAng.Count; i++) { if (RSkillAng[i] == TrainingsWert.TrainingsWertTyp.Passspiel) { pNutzer.nutzerMatchEvent.m_SkillBoost[2] = 1; } }
        break;
      case Enums.SpecialSkill.Sonnenschein:
      case Enums.SpecialSkill.Kampfschwein:
        break;
    }
  }
}
