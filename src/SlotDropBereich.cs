/*
 * Holds drag elements in fixed drop targets: DropZiele holds the target rects and dElement the
 * elements in target order, so element i sits on DropZiele[i]. GetDragZiel admits up to three
 * elements, and elements leave by right click or by being dragged back, after which the rest close
 * up.
 */
using System.Collections.Generic;
using UnityEngine;

public class SlotDropBereich
{
	public void StartDropBereichList()
	{
		this.m_KlickIntervall = 0.1f;
		this.DropZiele.RemoveAll();
		this.dElement.RemoveAll();
		SlotDropBereich.instance = this;
	}
	public void AddDropRectList(Rect Rs)
	{
		this.DropZiele.Add(Rs);
	}
	public void AddDropBereichList(SlotDragElement s)
	{
		this.dElement.Add(s);
	}
	public void RemoveBereichList(int nr)
	{
		// Sets a lockout so that the right-click loop in Paint removes no more than one element in
		// the same pass.
		this.m_Klicktime = (float)Time.realtimeSinceStartup + this.m_KlickIntervall;
		this.dElement[nr].SettoStartPos();
		this.dElement.RemoveAt(nr);
		// Re-packs the remaining elements: with A, B and C on targets 0, 1 and 2, removing 0 moves
		// B to 0 and C to 1.
		for (int i = 0; i < this.dElement.Count; i++)
		{
			this.dElement[i].SetPos(this.DropZiele[i], false);
			this.dElement[i].SetPosDrag(this.DropZiele[i]);
		}
	}
	public int GetListeNr(SlotDragElement s)
	{
		for (int i = 0; i < this.dElement.Count; i++)
		{
			if (s == this.dElement[i])
			{
				return i;
			}
		}
		return -1;
	}
	public bool ElementinListe(SlotDragElement s)
	{
		for (int i = 0; i < this.dElement.Count; i++)
		{
			if (s == this.dElement[i])
			{
				return true;
			}
		}
		return false;
	}
	public bool GetDragZiel(SlotDragElement s, out Rect ZielRect)
	{
		ZielRect = new Rect(0f, 0f, 0f, 0f);
		if (this.ElementinListe(s))
		{
			return false;
		}
		// The next target index equals the current count; a third element is taken only if a third
		// rect exists, and a fourth is refused.
		if (this.dElement.Count == 0)
		{
			this.AddDropBereichList(s);
			ZielRect = this.DropZiele.GetAt(0);
			return true;
		}
		if (this.dElement.Count == 1)
		{
			this.AddDropBereichList(s);
			ZielRect = this.DropZiele.GetAt(1);
			return true;
		}
		if (this.dElement.Count != 2)
		{
			return false;
		}
		if (this.DropZiele.Count > 2)
		{
			this.AddDropBereichList(s);
			ZielRect = this.DropZiele.GetAt(2);
			return true;
		}
		return false;
	}
	public bool Paint()
	{
		if (Input.GetMouseButtonUp(1))
		{
			// DropZiele must hold at least MaxElemente rects, as it is indexed up to MaxElemente -
			// 1.
			for (int i = 0; i < this.MaxElemente; i++)
			{
				if (HF.MausRect(this.DropZiele[i]) && Input.GetMouseButtonUp(1) && this.dElement.Count > i && Time.realtimeSinceStartup > this.m_Klicktime)
				{
					this.RemoveBereichList(i);
				}
			}
		}
		return false;
	}
	public Rect m_Pos;
	public int m_Typ;
	public List<SlotDragElement> dElement = new List<SlotDragElement>();
	public int MaxElemente = 2;
	public List<Rect> DropZiele = new List<Rect>();
	public static SlotDropBereich instance;
	public float m_KlickIntervall;
	private float m_Klicktime;
}
