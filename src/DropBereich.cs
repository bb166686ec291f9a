/*
 * Implements a drop area with ordered slots. DropZiele holds the slot rects, and dElement holds
 * the dropped elements in drop order, so element i sits on slot i. GetDragZiel gives a new element
 * the next slot. RemoveBereichList takes one out and moves the rest up. Paint removes an element
 * on a right-click over its slot. StartDropBereichList sets the click interval and the static
 * instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class DropBereich
{
    public Rect m_Pos;
    public int m_Typ;
    public static DropBereich instance;

    public List<DragElement> dElement = new List<DragElement>();
    public int MaxElemente = 2;

    public List<Rect> DropZiele = new List<Rect>();

    public float m_KlickIntervall;
    private float m_Klicktime;

    public void StartDropBereichList()
    {
        m_KlickIntervall = 0.1f;
        DropZiele.RemoveAll();
        dElement.RemoveAll();
        instance = this;
    }

    public void AddDropRectList(Rect Rs)
    {
        DropZiele.Add(Rs);
    }


    public void AddDropBereichList(DragElement s)
    {
        dElement.Add(s);

    }

    public void RemoveBereichList(int nr)
    {
        //remove doppelklick
        m_Klicktime = Time.realtimeSinceStartup + m_KlickIntervall;

        dElement[nr].SettoStartPos();
        dElement.RemoveAt(nr);

        // Re-seats every remaining element so that element i sits on DropZiele[i]. This needs at
        // least as many slot rects as elements.
        for (int i = 0; i < dElement.Count; i++)
        {
            dElement[i].SetPos(DropZiele[i]);
            dElement[i].SetPosDrag(DropZiele[i]);
        }
    }

    public int GetListeNr(DragElement s)
    {
        for (int i = 0; i < dElement.Count; i++)
        {
            if (s == dElement[i])
            {
                return i;
            }
        }
        // Returns -1 when the element is not in the list.
        return -1;
    }

    public bool ElementinListe(DragElement s)
    {
        for (int i = 0; i < dElement.Count; i++)
        {
            if (s == dElement[i])
            {
                return true;
            }
        }
        return false;
    }

    public bool GetDragZiel(DragElement s, out Rect ZielRect)
    {
        ZielRect = new Rect(0, 0, 0, 0);

        if (ElementinListe(s))
        {
            // An element that is already placed is refused and does not move.
            return false;
        }

        //auf Bereich 0 gezogen

        if (dElement.Count == 0)
        {
            AddDropBereichList(s);
            ZielRect = DropZiele.GetAt(0);
            return true;
        }

        //auf Bereich 1 gezogen

        if (dElement.Count == 1)
        {
            AddDropBereichList(s);
            ZielRect = DropZiele.GetAt(1);
            return true;
        }


        //auf Bereich 2 gezogen


        if (dElement.Count == 2)
        {
            // A third element is accepted only if a third slot rect was added.
            if (DropZiele.Count > 2)
            {
                AddDropBereichList(s);
                ZielRect = (DropZiele.GetAt(2));
                return true;
            }
            else
            {
                return false;
            }
        }
        return false;
    }

    //--------MausEvents-----------------

    public bool Paint()
    {

        if (Input.GetMouseButtonUp(1))
        {
            for (int i = 0; i < MaxElemente; i++)
            {
                // Only the first MaxElemente slots are checked. A slot counts only if it is
                // occupied, and only after the block time has passed.
                if (HF.MausRect(DropZiele[i]) && Input.GetMouseButtonUp(1) && dElement.Count > i && Time.realtimeSinceStartup > m_Klicktime)
                {
                    RemoveBereichList(i);
                }
            }
        }
        return false;
    }
}
