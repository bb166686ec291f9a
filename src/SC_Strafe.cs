/*
 * Hands out the yellow and red card counts stored on a Spiel to random eligible players of each
 * squad. It also decides per match event whether a foul happens, crediting the foul to the side
 * without the ball, and recounts fouls from the match script.
 */
using UnityEngine;

public class SC_Strafe
{
  Spiel dSpiel;
  public SC_Strafe(Spiel pSpiel)
  {
    dSpiel = pSpiel;
  }
  public void KartenVergeben()
  {
    // For each team, reds are assigned before yellows.
    KartenSpielerFinden(true, dSpiel.m_RotHeim, dSpiel.m_HeimKader);
    KartenSpielerFinden(false, dSpiel.m_GelbHeim, dSpiel.m_HeimKader);
    KartenSpielerFinden(true, dSpiel.m_RotGast, dSpiel.m_GastKader);
    KartenSpielerFinden(false, dSpiel.m_GelbGast, dSpiel.m_GastKader);
  }
  void KartenSpielerFinden(bool rot, int KartenAnzahl, System.Collections.Generic.List<Spieler> dSpielerkader)
  {
    // Each pass through the while loop draws a random field position wy and walks the squad,
    // giving cards to eligible players until pr reaches zero. Eligible means on the pitch or
    // subbed in, with no card or only a yellow. Each card gets a random minute from the range 30
    // to 90 and is recorded in the match stats, the season stats and as a player event.
    int pr = KartenAnzahl;

    while (pr>0) 
    {
      int wy = RandN.GetZufallRange(1, 11);
      int i=0;

      foreach (Spieler s in dSpielerkader)
      {
        if (s!=null && s.GetPosEnum()!=Enums.Spielfeldposition.keine)
        {
          // After the first eleven squad entries the position check is dropped, so later entries
          // can get a card without matching wy.
          if (wy == (int)s.spielStats.m_FeldPosition || i > 10)
          {
            if (s.spielStats.m_wechsel == Enums.SpielPlatz.aufdemFeld || s.spielStats.m_wechsel == Enums.SpielPlatz.wurdeeingewechselt)
            {
              if (s.spielStats.m_Strafe == Enums.Strafe.keine || s.spielStats.m_Strafe == Enums.Strafe.gelb)
              {
                if (pr>0)
                {
                  int zLast=RandN.GetZufallRange(30, 90);

                  s.spielStats.AddKarte(rot, zLast);
                  s.stats.AddKarte(s.spielStats.m_Strafe, dSpiel.istPokalspiel, dSpiel.istLaenderspiel, dSpiel.derPokalTyp);
                  s.SpielWerteventKarte(rot, zLast, dSpiel.istPokalspiel, dSpiel.istLaenderspiel, dSpiel.derPokalTyp);
                  pr--;
                  if (pr == 0) { break; }
                }
              } 
            }
          }
        }
        i++;
        // The counter restarts with every pass. A squad with more than 100 entries ends the method
        // with a log message, and any remaining cards are not assigned.
        if (i>100) { Deb.Log("Fehler kein KartenSpielerFinden gefunden"); return; }
      }
    }
  }


  ////  Fouls
  public bool obStrafe(MatchEvent Event, int Heimstaerke, int Gaststarke)
  {
    // The foul chance in percent is 20 plus the strength gap divided by 20, so strengths 300 and
    // 100 give 10 + 20 = 30. Without a foul, the event is overwritten with Nichts.
    int nStrafeWahrscheinlichkeit = 0;
    nStrafeWahrscheinlichkeit = Mathf.Abs(Heimstaerke - Gaststarke) / 20;
    nStrafeWahrscheinlichkeit += 20;

    RandN.Int(1000);

    if (RandN.Int(100) < nStrafeWahrscheinlichkeit)
    {
      Event.Event = MatchEvent.SpielEvent.Foul; 
      if (Event.Ballbesitz == MatchEvent.SpielBallbesitz.Gast)
      {
        dSpiel.m_FoulHeim++;
      }
      else
      {
        dSpiel.m_FoulGast++;
      }  
      return true;
    }
    Event.Event = MatchEvent.SpielEvent.Nichts;
    return false;
  }
  /// <summary>
  /// Follows obStrafe's convention: a home foul is a foul in an event where the away side had the
  /// ball.
  /// </summary>
  public int GetFoulAnzahl(bool Heim)
  {
    int wert = 0;
    for (int i=0;i< dSpiel.SpielDrehbuch.Count;i++)
    {
      MatchEvent dDas = dSpiel.SpielDrehbuch[i];
      if (Heim == true)
      {
        if (dDas.Event == MatchEvent.SpielEvent.Foul && dDas.Ballbesitz == MatchEvent.SpielBallbesitz.Gast)
        {          wert += 1;        }
      }
      else
      {
        if (dDas.Event == MatchEvent.SpielEvent.Foul && dDas.Ballbesitz == MatchEvent.SpielBallbesitz.Heim)
        {          wert += 1;       }
      }

    }
    return wert;
  }

}
