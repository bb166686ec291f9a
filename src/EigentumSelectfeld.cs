/*
 * Provides a left/right arrow picker over a list of Eigentum entries and draws the picture of the
 * shown entry under a mask. An init method fills the list, either from Eigentum_H.AllesEigentum or
 * from a caller's list. PaintSync then runs once per GUI pass: it places the arrow buttons and
 * caption, draws the picture, takes the new index from the base PaintPfeile and wraps it to the
 * list bounds.
 */
using System.Collections.Generic;
using UnityEngine;

public class EigentumSelectfeld : Selectfeld
{
  private List<Eigentum> Eigentum = new List<Eigentum>();
  public Rect linkerPfeil;
  public Rect rechterPfeil;

  private int oldPfeil;

  public override int PaintSync(ref int richtung)
  {
    if (this.Eigentum.Count == 0)
    {
      return -1;
    }

    Configuration();

    // The picture uses the index kept from the previous pass. It is drawn only when that index and
    // the entry's m_IDNummer both fall inside their arrays and the texture is not null.
    if (this.Eigentum.Count > this.oldPfeil)
    {
      if (EigentumToken.instance.EigentumBilder.Length > (this.Eigentum[this.oldPfeil]).m_IDNummer)
      {
        if (EigentumToken.instance.EigentumBilder[(this.Eigentum[this.oldPfeil]).m_IDNummer] != null)
        {
          GUI.DrawTexture(iPadDialog.Positions[115], EigentumToken.instance.EigentumBilder[(this.Eigentum[this.oldPfeil]).m_IDNummer]);
        }
      }
    }

    GUI.DrawTexture(iPadDialog.Positions[105], guiToken.eigentumMaske);

    int nr = this.PaintPfeile(ref richtung);
    this.oldPfeil = nr;

    if (nr < 0)
    {
      nr = 0;
      this.m_Wert = nr;
    }

    // Past the end, moving back selects the last entry and moving forward selects the first; with
    // richtung zero the index is returned as it is.
    if (nr > this.Eigentum.Count - 1)
    {
      if (richtung < 0)
      {
        nr = this.Eigentum.Count - 1;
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
        // In text mode a negative value is raised to 0, and a "leer" entry steps back one place
        // unless it is the first.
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

  public void initALLEigentum()
  {
    Eigentum.Clear();
    for (int i = 0; i < Eigentum_H.AllesEigentum.Count; i++)
    {
      Eigentum.Add(Eigentum_H.AllesEigentum[i]);
    }
  }

  public void initEigentum(List<Eigentum> newEigentum)
  {
    Eigentum.Clear();
    for (int i = 0; i < newEigentum.Count; i++)
    {
      Eigentum.Add(newEigentum[i]);
    }
  }
}
