/*
 * Manages the drop targets for one pill type in a weekly plan; each target rectangle is tied to a
 * weekday, and dropped elements are stored under that weekday. StartDropBereichList resets all
 * state, and AddDropRectList then registers each target with its label. GetDragZiel places a
 * dragged element on the target under the mouse, and Paint draws the labels and reports
 * right-clicks on filled slots. Weekdays earlier than the calendar's current one refuse drops and
 * clicks. A short click interval keeps one right-click from firing twice.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


/// <summary>
/// Drop slots for one pill type across weekdays. A slot is known by its weekday: DropTage holds
/// the weekday of each entry in DropZiele and label, and the weekday is the key of dElement.
/// </summary>
public class TrainingsDropBereich
{

  public System.Collections.Generic.Dictionary<int, TrainingsDragElement> dElement =
    new Dictionary<int, TrainingsDragElement>();
  public int MaxElemente = 2;
  private List<Rect> DropZiele = new List<Rect>();  // Menge der Dropbereiche, versch Positionen
  private List<int> DropTage = new List<int>();
  public List<BildLabel> label = new List<BildLabel>();
  public Rect m_Pos;
  private string labelText = "";
  private int dropTyp;

  public float m_KlickIntervall;
  private float m_Klicktime;


  /// <summary>
  /// Setting the type re-skins every existing label with the pill texture for that type. Values
  /// outside 0 to 2 leave the pictures unchanged.
  /// </summary>
  public int m_Typ
  {
    get { return dropTyp; }
    set
    {
      dropTyp = value;
      foreach (BildLabel bl in label)
      {
        switch (dropTyp)
        {
          case 0:
            bl.m_Bild = GUI_Token.instance.Pills[3];
            break;
          case 1:
            bl.m_Bild = GUI_Token.instance.Pills[4];
            break;
          case 2:
            bl.m_Bild = GUI_Token.instance.Pills[5];
            break;
        }
      }
    }
  } // Pillenart 0: morgens, 1:mittags, 2:abends


  public string m_Text
  {
    get { return labelText; }
    set
    {
      labelText = value;
      foreach (BildLabel bl in label)
      {
        bl.m_Text = labelText;
      }
    }
  }


  public void StartDropBereichList()
  {
    m_KlickIntervall = 0.1f;
    DropZiele.RemoveAll();
    DropTage.RemoveAll();
    label.RemoveAll();
    dElement.Clear();
  }

  /// <summary>
  /// DropZiele, DropTage and label grow in step, so one list index gives the rectangle, weekday and
  /// label of a single target.
  /// </summary>
  public void AddDropRectList(Rect dropTargetRect, int wochenTag)
  {
    DropZiele.Add(dropTargetRect);
    DropTage.Add(wochenTag);
    BildLabel bl = new BildLabel();
    bl.m_Fontgr = 20;
    bl.m_Farbe = Enums.Farbe.hellgrau;
    bl.m_Text = this.m_Text;
    bl.m_Pos = dropTargetRect;
    switch (dropTyp)
    {
      case 0:
        bl.m_Bild = GUI_Token.instance.Pills[3];
        break;
      case 1:
        bl.m_Bild = GUI_Token.instance.Pills[4];
        break;
      case 2:
        bl.m_Bild = GUI_Token.instance.Pills[5];
        break;
    }
    label.Add(bl);
  }

  public void AddDropBereichList(TrainingsDragElement s, int slot)
  {
    // Dictionary.Add throws when the weekday already holds an element, so an occupied slot must be
    // cleared first, as GetDragZiel does.
    dElement.Add(slot, s);
  }

  public void RemoveBereichList(int nr)
  {
    if (dElement.ContainsKey(nr))
    {
      dElement[nr].CheckRemoval(nr);
    }

    // Removing also restarts the click delay, so the same right-click can't at once trigger Paint
    // for this slot.
    m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
    dElement.Remove(nr);
  }


  public bool ElementinListe(TrainingsDragElement s)
  {
    for (int i = 0; i < dElement.Count; i++)
    {
      if (s == dElement.Values.ElementAt(i))
        return true;
    }
    return false;
  }

  public Rect GetDragZiel(int slot)
  {
    if (DropTage.Contains(slot))
      return DropZiele.ElementAt(DropTage.IndexOf(slot));
    else
      return new Rect(0, 0, 0, 0);
  }

  /// <summary>
  /// Returns the target weekday or -1, and an element already stored is refused unless kopierbar.
  /// In copy mode (dragmode 1) an occupied slot returns its weekday and changes nothing. Otherwise
  /// the old element is removed, reported in geloeschtesElement and replaced.
  /// </summary>
  public int GetDragZiel(TrainingsDragElement s, bool kopierbar, int dragmode, out Rect ZielRect, out int geloeschtesElement, out int wochenTag)
  {
    bool kopierenBool = false;
    if (dragmode == 1)
      kopierenBool = true;

    geloeschtesElement = -1;
    ZielRect = new Rect(0, 0, 0, 0);
    wochenTag = -1;
    if (ElementinListe(s) && kopierbar == false)
    {
      return -1;
    }

    int i = 0;
    foreach (Rect rect in DropZiele)
    {
      if (HF.MausRect(rect))
      {
        // Because the loop continues here, i is advanced by hand so it stays aligned with
        // DropTage.
        if (Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true) > DropTage[i])
        {
          Debug.Log("Tag bereits vergangen");
          i++;
          continue;
        }

        // Ziel schon belegt ==> austauschen wenn möglich
        if (dElement.ContainsKey(DropTage[i]))
        {
          if (kopierenBool == false)
          {
            this.RemoveBereichList(DropTage[i]);
            geloeschtesElement = DropTage[i];
            this.AddDropBereichList(s, DropTage[i]);
            wochenTag = DropTage[i];
            ZielRect = rect;
          }

          return DropTage[i];
        }
        else
        {
          this.AddDropBereichList(s, DropTage[i]);
          ZielRect = rect;
          wochenTag = DropTage[i];
          return DropTage[i];
        }
      }

      i++;
    }

    return -1;
  }

  public int Paint()
  {
    // Only the first MaxElemente labels are drawn, even when more targets exist.
    for (int i = 0; i < MaxElemente; i++)
    {
      if (i < label.Count)
      {
        BildLabel l = label[i];
        l.Paint();
      }
    }

    if (Input.GetMouseButtonUp(1))
    {
      int i = 0;
      foreach (Rect rect in DropZiele)
      {
        if (HF.MausRect(rect) && Input.GetMouseButtonUp(1))
        {
          {
            if (Main.instance.GetSpielewelt().weltKalender.getAktWochentag(true) > DropTage[i])
            {
              Debug.Log("Tag bereits vergangen");
              i++;
              continue;
            }


            if (dElement.ContainsKey(DropTage[i]))
            {
              if (Time.realtimeSinceStartup > m_Klicktime)
              {
                m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;
                return DropTage[i];
              }
            }
          }
        }

        i++;
      }
    }

    return -1;
  }
}
