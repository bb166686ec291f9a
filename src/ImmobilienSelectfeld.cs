/*
 * Provides a left/right arrow picker over a list of Immobilie entries. An init method fills the
 * list from Immobilien_H.AlleImmobilien or from a given list. Each PaintSync pass lays out the
 * arrows and caption, draws the picture of the entry shown last pass, reads the new index from
 * PaintPfeile and wraps it to the list bounds.
 */
using System.Collections.Generic;
using UnityEngine;

public class ImmobilienSelectfeld : Selectfeld
{
  private List<Immobilie> Immobilien = new List<Immobilie>();
  private int oldPfeil;

  public Rect ImmobilienRect;
  public Rect linkerPfeil;
  public Rect rechterPfeil;

  public override int PaintSync(ref int richtung)
  {
    if (Immobilien.Count == 0)
    {
      return -1;
    }

    Configuration();

    if (Immobilien.Count > oldPfeil)
    {
      // Pictures are looked up at m_IDNummer + 1, so the bounds check adds one as well. The mask
      // is drawn here only together with a picture.
      if (EigentumToken.instance.ImmobilienBilder.Length > Immobilien[oldPfeil].m_IDNummer + 1)
      {
        if (EigentumToken.instance.ImmobilienBilder[Immobilien[oldPfeil].m_IDNummer + 1] != null)
        {
          GUI.DrawTexture(iPadDialog.Positions[115], EigentumToken.instance.ImmobilienBilder[Immobilien[oldPfeil].m_IDNummer + 1]);


          GUI.DrawTexture(iPadDialog.Positions[105], guiToken.eigentumMaske);
        }
      }
    }

    int nr = this.PaintPfeile(ref richtung);
    this.oldPfeil = nr;

    if (nr < 0)
    {
      nr = 0;
      this.m_Wert = nr;
    }

    // With an index past the end, moving back (richtung < 0) selects the last entry and moving
    // forward selects the first, so the arrows cycle through the list; a negative index was
    // already raised to 0 above.
    if (nr > Immobilien.Count - 1)
    {
      if (richtung < 0)
      {
        nr = Immobilien.Count - 1;
        this.m_Wert = nr;
      }
      else
      {
        if (richtung > 0)
        {
          nr = 0;
          this.m_Wert = nr;
        }
      }
    }

    return nr;
  }


  protected override void Configuration()
  {
    switch (m_Typ)
    {
      case 0:
        int number = m_Wert;
        number.ToString();
        break;
      case 1:
        // A negative value is raised to 0 before m_Text is indexed, and a "leer" entry falls back
        // one place when it is not the first.
        if (m_Wert < 0)
        {
          m_Wert = 0;
        }

        if (m_Text[m_Wert] == "leer" && m_Wert > 0)
        {
          m_Wert = m_Wert - 1;
        }

        string name = m_Text[m_Wert];
        break;
    }

    float relHoehe = this.m_Pos.height;

    {
      this.hochButton.m_Pos = new Rect(this.linkerPfeil);
      this.runterButton.m_Pos = new Rect(this.rechterPfeil);

      Ueberschrift.m_Farbe = Enums.Farbe.schwarz;


      Ueberschrift.m_Pos = m_Pos;
      Ueberschrift.m_Pos.y = m_Pos.yMax;
      Ueberschrift.m_Pos.yMax = Ueberschrift.m_Pos.y + (m_Pos.height / 1.5f);
      Ueberschrift.m_Alligment = TextAnchor.UpperCenter;
      Ueberschrift.m_Fontgr = m_Fontgr;
    }
  }

  public void initALLImmobilien()
  {
    Immobilien.Clear();
    for (int i = 0; i < Immobilien_H.AlleImmobilien.Count; i++)
    {
      Immobilien.Add(Immobilien_H.AlleImmobilien[i]);
    }
  }

  public void initImmobilien(List<Immobilie> newImmobilien)
  {
    Immobilien.Clear();
    for (int i = 0; i < newImmobilien.Count; i++)
    {
      Immobilien.Add(newImmobilien[i]);
    }
  }
}
