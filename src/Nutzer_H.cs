/*
 * Static helpers for player-related lookups. One checks whether a team is any active player's
 * national team, two pass MID conversions to the current game world via Main.instance, and one
 * maps a happiness level to localized text. The class also holds shared static tables.
 */
using System;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Video;
using Steamworks;
using TMPro;

public class Nutzer_H
{
  /// <summary>
  /// Matches by reference only, and scans just the first Game.MitspielerAnzahl entries of
  /// Game.nutzer.
  /// </summary>
  public static bool istSpielerNatTeam(Verein pMannschaft)
  {
    for (int i =0;i<Game.MitspielerAnzahl;i++)
      if ((object)pMannschaft == (object)Game.nutzer[i].m_Nationalteam)
        return true;
    return false;
  }

  public static uint GetMID(Verein pMannschaft)
  {
    return Main.instance.GetSpielewelt().GetMID(pMannschaft);
  }
  public static System.Object GetFromMID(uint MID, bool Liga, bool Nation, bool Kontinent)
  {
    return Main.instance.GetSpielewelt().GetFromMID(MID, Liga, Nation, Kontinent);
  }

  public static bool[] off_SpielzugGegen60 = {false, false, true, true, false, false, true, true, false, false, false, false, false, false, false, false };
  public static int currentDatabase = 0;
  public static int[] s_maxLevelSkills = { 1, 3, 5, 6, 7, 9, 10, 11, 12, 14, 15};
  public static int[] s_maxLevelPunkte = { 1, 4, 8, 12, 16, 20, 24, 28, 32, 36, 40};

  /// <summary>
  /// Prozent gets the raw level unchanged. For example, level 45 passes the checks up to the 40
  /// band and returns text 1592, the only band twenty wide.
  /// </summary>
  public static string GetGlueckslevel(Nutzer pNutzer, ref int Prozent, bool fuerPartner = false)
  {
    string sResult = "";
    uint Level=pNutzer.privatLeben.m_Glueckslevel;
    if (fuerPartner)
      Level=pNutzer.privatLeben.m_LPGlueckslevel;
    Prozent=(int)Level;

    if (Level<10)
      sResult=Sprache.Text(1588);
    else if (Level<20)
      sResult=Sprache.Text(1589);
    else if (Level<30)
      sResult=Sprache.Text(1590);
    else if (Level<40)
      sResult=Sprache.Text(1591);
    else if (Level<60)
      sResult=Sprache.Text(1592);
    else if (Level<70)
      sResult=Sprache.Text(1593);
    else if (Level<80)
      sResult=Sprache.Text(1594);
    else if (Level<90)
      sResult=Sprache.Text(1595);
    else if (Level>=90)
      sResult=Sprache.Text(1596);
    // Any level of 90 or above lands in the final branch.
    return sResult;

  }
}
