/*
 * Draws two arrow repeat-buttons at the left and right ends of m_Pos. While held, they spin
 * m_Object about its Y axis by m_Winkel degrees in opposite directions. Both buttons share one
 * click time, so KlickIntervall limits how often a rotation step can happen.
 */
using UnityEngine;

public class TurnElement
{

  private GUI_Token guiToken;


  public Rect m_Pos;

  private Texture2D m_Pfeillinks;
  private Texture2D m_Pfeilrechts;
  private Texture2D m_Pfeillinks_h;
  private Texture2D m_Pfeilrechts_h;

  public GameObject m_Object;
  public int m_Winkel = 2;

  private float m_Klicktime = 0.00001f;

  public float KlickIntervall = 0.000000001f;


  public TurnElement()
  {
    this.guiToken = GUI_Token.instance;
    this.m_Pfeillinks = this.guiToken.runterButton;
    this.m_Pfeilrechts = this.guiToken.hochButton;
    this.m_Pfeillinks_h = this.guiToken.runterButton_h;
    this.m_Pfeilrechts_h = this.guiToken.hochButton_h;
  }

  public void Paint()
  {
    // Linker Button
    Rect rect = this.m_Pos;
    // Each button is a square as wide as m_Pos is high, and both reach a third of that height
    // below m_Pos.
    rect.xMax = rect.xMin + rect.height;
    rect.yMax = rect.yMax + rect.height / 3;
    // The global skin's button backgrounds are set just before each RepeatButton, because the
    // button takes its look from GUI.skin when it is drawn.
    GUI.skin.button.normal.background = m_Pfeillinks;
    GUI.skin.button.hover.background = m_Pfeillinks_h;
    GUI.skin.button.active.background = m_Pfeillinks_h;
    if (GUI.RepeatButton(rect, ""))
    {
      if (Time.realtimeSinceStartup > m_Klicktime)
      {
        m_Klicktime = Time.realtimeSinceStartup + KlickIntervall;
        m_Object.transform.Rotate(new Vector3(0, m_Winkel, 0));
      }
    }
    // Rechter Button
    rect = this.m_Pos;

    rect.xMin = rect.xMax - rect.height;
    rect.yMax = rect.yMax + rect.height / 3;
    GUI.skin.button.normal.background = m_Pfeilrechts;
    GUI.skin.button.hover.background = m_Pfeilrechts_h;
    GUI.skin.button.active.background = m_Pfeilrechts_h;
    if (GUI.RepeatButton(rect, ""))
    {
      if (Time.realtimeSinceStartup > m_Klicktime)
      {
        m_Klicktime = Time.realtimeSinceStartup + KlickIntervall;
        m_Object.transform.Rotate(new Vector3(0, (-1 * m_Winkel), 0));
      }
    }
  }
}
