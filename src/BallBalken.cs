/*
 * Lays out and draws a row of square ball slots inside m_Pos, each slot as wide as m_Pos is high.
 * calcBallPositions must run before Paint, because Paint indexes the cached rectangle of every
 * slot up to anzahl_BaelleMax.
 */
using System.Collections.Generic;
using UnityEngine;

public class BallBalken
{
  public int anzahl_BaelleMax = 10;
  public Rect m_Pos;
  private List<Rect> ballPositions = new List<Rect>();

  public int gefuellte_Baelle;
  public int bronzeBallAnzahl;
  public int silberBallAnzahl;

  public void calcBallPositions(bool slots_vertauschen)
  {
    int ballSize = (int)this.m_Pos.height;
    this.ballPositions.Clear();

    Rect tempBallRect = this.m_Pos;
    tempBallRect.xMax = tempBallRect.x + ballSize;

    for (int i = 0; i < anzahl_BaelleMax; i++)
    {
      this.ballPositions.Add(tempBallRect);
      tempBallRect.x = tempBallRect.xMax;
      tempBallRect.xMax = tempBallRect.x + ballSize;
    }

    if (slots_vertauschen == true)
    {
      // Reversing makes the bar fill from the right end, since Paint always colours from index 0
      // upward.
      this.ballPositions.Reverse();
    }
  }

  public void Paint()
  {
    // Filled slots use texture 1 for the first bronzeBallAnzahl, 2 for the next silberBallAnzahl
    // and 3 for the rest, and empty slots use 0; e.g. 2 bronze, 3 silver and 7 filled give
    // 1,1,2,2,2,3,3,0,0,0.
    int letzteBronzeBall = this.bronzeBallAnzahl + this.silberBallAnzahl;
    for (int i = 0; i < anzahl_BaelleMax; i++)
    {
      if (i >= gefuellte_Baelle)
      {
        GUI.DrawTexture(this.ballPositions[i], GUI_Token.instance.balkenBall[0]);
      }
      else
      {
        if (i >= letzteBronzeBall)
        {
          GUI.DrawTexture(this.ballPositions[i], GUI_Token.instance.balkenBall[3]);
        }
        else
        {
          if (i >= this.bronzeBallAnzahl)
          {
            GUI.DrawTexture(this.ballPositions[i], GUI_Token.instance.balkenBall[2]);
          }
          else
          {
            GUI.DrawTexture(this.ballPositions[i], GUI_Token.instance.balkenBall[1]);
          }
        }
      }
    }
  }
}
