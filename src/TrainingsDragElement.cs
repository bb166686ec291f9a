using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Training item that can be dragged from its source list into a TrainingsDropBereich. When
/// kopierbar is true, each drop leaves a DragLabel copy keyed by slot, and those copies can be
/// dragged back to StartBereich to remove them.
/// </summary>
public class TrainingsDragElement
{
	protected GUI_Token guiToken;

	public Rect m_Pos; // ist bei den Kopieen die Startpos
	public Rect m_AusgangsPos; // Fixierte Startpos
	public Rect m_PosDrag; // Beim Drag
	public Rect m_PosCopyDrag; // Beim kopierte Drag
	public Klickleiste DragBasis;

	private int farbe;
	public Label label;
	public int m_index; // Indexwert in dieser List
	public TrainingsDropBereich dropBereich;
	public Rect StartBereich; // Listpos Start

	public int m_Wert; // der Simulator auf der Leiste
	public bool multifeld; // darf nur ein mal vertreten sein
	public bool Dragging;
	public bool copyDragging;
	public int draggedElement; // welche Kopie wird gezogen
	public int copyCounter; // nach jeder kopie nummerie wird einheit höher

	private int wochenTag;


	public int m_Farbe
	{
		get { return farbe; }
		set
		{
			farbe = value;
			if (this.label != null)
			{
				if (this.m_Farbe == 3)
					this.label.m_Farbe = Enums.Farbe.weiss;
				else
					this.label.m_Farbe = Enums.Farbe.grau;
			}
		}
	}

	public int m_wochenTag
	{
		get { return wochenTag; }
	}

	public List<int> m_Slot = new List<int>(); // welche Slots dürfen damit gefüllt werden relevant für multifeld
	public bool kopierbar = true; // bei einsatzstrategie nich immer, bei multifeld ja
	public Dictionary<int, DragLabel> copyLabel = new Dictionary<int, DragLabel>();

	public TrainingsDragElement()
	{
		this.m_Farbe = 0;
		this.guiToken = GUI_Token.instance;
		this.label = new Label();
		this.label.m_Fontgr = 20;
		this.label.m_Farbe = Enums.Farbe.grau;
		copyCounter = 0; // zu Prinzip Verschiedenfarbige Simulator Labels gehört momentan noch zur Texture nicht zum label
	}

	/// <summary>
	/// Returns the slot on a successful drop of the original, otherwise -1. geloeschtesElement
	/// reports a copy that was displaced or removed, and -1 otherwise.
	/// </summary>
	public int Paint(out int geloeschtesElement, bool nurKopienAnzeigen = false ,  bool nurRueckwegZulassen = false) // nurKopienAnzeigen für Liste 1 und 3 wichtig da hie in der Liste die Kopie an sich gezeichnet wird / nurRückwegZulassen gedrag wird nur in der 2 Liste gezeichnet und andersm nur wenn mit der Maus beim Drag daraufgegangen wird
	{
		geloeschtesElement = ((-1));

		// This reduces to nurKopienAnzeigen alone: only the copies are drawn and no input is
		// handled.
		if (kopierbar && nurKopienAnzeigen || !kopierbar && nurKopienAnzeigen)
		{
			foreach (DragLabel dl in copyLabel.Values)
			{
				GUI.DrawTexture(dl.m_Pos, this.guiToken.DragObjekt[m_Farbe]);
				dl.Paint();
			}
			return -1;
		}

		bool hover = false;

		if (Input.GetMouseButtonDown(0))
		{
			// The original wins over a copy on the same press, because the copy check requires
			// that no drag is active yet.
			if (!nurRueckwegZulassen && HF.MausRect(m_Pos) && !this.Dragging && !this.copyDragging)
			{
				this.Dragging = true;
				this.copyDragging = false; // falls Kopie geschnappt wird, wird nur die Ursprungsliste gezeichnet 
				SetPosDrag(m_Pos);
			}
			int increment = 0;
			foreach (DragLabel dl in copyLabel.Values)
			{
				if (HF.MausRect(dl.m_Pos) && !this.Dragging && !this.copyDragging)
				{
					// ElementAt follows the dictionary's enumeration order, which matches the
					// foreach above because the collection is not changed in between.
					this.draggedElement = copyLabel.Keys.ElementAt(increment);
					this.copyDragging = true;
					this.Dragging = false; // falls Kopie geschnappt wird, wird nur die Ursprungsliste gezeichnet 
					SetPosCopyDrag(m_Pos);
				}
				increment++;
			}
		}
		if (HF.MausRect(m_Pos) && !this.Dragging && !this.copyDragging)
		{
			hover = true;
		}

		if (this.Dragging || this.copyDragging)
		{
			if (Input.GetMouseButtonUp(0))
			{
				if (dropBereich == null)
				{
					Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
					this.Dragging = false;
					this.copyDragging = false;
				}
				else
				{
					int offsetIndex = 0;
					// offsetIndex 1 marks a copy drag. GetDragZiel and the removal path depend on
					// it.
					if (copyDragging) { offsetIndex = 1; } // falls nur die Anzeige gedraggt wird liegt der letzte Index einmal höher
					this.Dragging = false;
					this.copyDragging = false;
					Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
					if (HF.MausRect(dropBereich.m_Pos))
					{
						// m_PosDrag and wochenTag are overwritten by the drop target. Once a slot
						// is found, the new copy is placed at the returned rectangle.
						int Slot = dropBereich.GetDragZiel(this, kopierbar, offsetIndex, out m_PosDrag, out geloeschtesElement, out wochenTag);
						if (Slot != -1)
						{
							if (offsetIndex == 0)
							{
								if(geloeschtesElement!=-1)
	                            {
									copyLabel.Remove(geloeschtesElement);
								}
								SetPos(m_PosDrag, false, Slot);
								SetPosDrag(m_Pos);

								return Slot;
							}
							else
							{
								// A copy dropped on a valid slot only snaps back to its own
								// origin. Moving copies between slots is not done here.
								ResetSetPos();
							}
							
						}
						else
						{
							if (offsetIndex == 0)
							{
								SetPos(m_Pos);
								SetPosDrag(m_Pos);
							}
							else
							{
								SetPos(m_Pos);
								ResetSetPos();
							}

						}
					}
					else if (HF.MausRect(this.StartBereich))
					{
						if (dropBereich.ElementinListe(this) && offsetIndex == 1)
						{
	                        if (nurRueckwegZulassen)
	                        {
								geloeschtesElement = this.draggedElement;
							}

							dropBereich.RemoveBereichList(this.draggedElement);
							this.copyLabel.Remove(this.draggedElement);
						}
						SettoStartPos();
					}
					else
					{
						if (offsetIndex == 0)
						{
							SetPos(m_Pos);
							SetPosDrag(m_Pos);
						}
						else
						{
							ResetSetPos();
						}
					}
				}



			}
		}

		if (this.Dragging || this.copyDragging)
		{

			// While main-screen input is blocked, the cursor and drag position stop updating, but
			// the drag state stays active.
			if (!Main_Grafik.BlockMainScreenInput)
			{
				Cursor.SetCursor(this.guiToken.Cursor[0], Vector2.zero, CursorMode.ForceSoftware);
				MausKlickPos();
			}
			if (this.Dragging)
			{
				GUI.DrawTexture(this.m_PosDrag, this.guiToken.DragObjektS[m_Farbe]);
			}
			else
			{
				GUI.DrawTexture(this.m_PosCopyDrag, this.guiToken.DragObjektS[m_Farbe]);
			}
			if(!nurRueckwegZulassen)PaintLabels();
		}
		else
		{
			if (hover)
			{
				if(!nurRueckwegZulassen)
				{
					GUI.DrawTexture(this.m_Pos, this.guiToken.DragObjektH[m_Farbe]);
					PaintLabels();
				}
				
				// nix weiter passiert ist hover aber nicht mehr da
			}
			else
			{
				if(!nurRueckwegZulassen)
				{
					GUI.DrawTexture(this.m_Pos, this.guiToken.DragObjekt[m_Farbe]);
					PaintLabels();
				}
				
			}
		}

		return -1;
	}

	private void PaintLabels()
	{
		this.label.Paint();
	}

	/// <summary>
	/// Converts the screen mouse position to native GUI coordinates and centres the element on it.
	/// Example: native width 1920 on a 960 px window with mouse x 480 gives x 960 minus half the
	/// element width.
	/// </summary>
	public void MausKlickPos()
	{
		Rect r;
		r = new Rect();
		float x = Input.mousePosition.x;
		float y = Mathf.Abs(Input.mousePosition.y - Screen.height);
		r.xMin = (GUI_Token.native_width * x / Screen.width) - m_Pos.width / 2;
		r.xMax = r.xMin + m_Pos.width;
		r.yMin = (GUI_Token.native_height * y / Screen.height) - m_Pos.height / 2;
		r.yMax = r.yMin + m_Pos.height;

		if (this.Dragging)
		{
			SetPosDrag(r);
			return;
		}

		if (this.copyDragging)
		{
			SetPosCopyDrag(r);
			return;
		}
	}

	public void SetPosDrag(Rect Pos)
	{
		m_PosDrag = Pos;
		label.m_Pos = m_PosDrag;
	}
	public void SetPosCopyDrag(Rect Pos)
	{
		m_PosCopyDrag = Pos;
		DragLabel dl;
		if (copyLabel.TryGetValue(this.draggedElement, out dl))
		{
			dl.m_Pos = m_PosCopyDrag;
		}
	}

	public void ResetSetPos()
	{
		DragLabel dl;
		if (copyLabel.TryGetValue(this.draggedElement, out dl))
		{
			dl.m_Pos = dl.m_AusgangsPos;
		}
	}
	public void SettoStartPos()
	{
		m_Pos = m_AusgangsPos;
		label.m_Pos = m_Pos;

	}

	/// <summary>
	/// With Ausgang true, the start position is only recorded. Otherwise, for a copyable element, a
	/// drop creates a copy label and the original returns to m_AusgangsPos.
	/// </summary>
	public void SetPos(Rect Pos, bool Ausgang = false, int dropSlot = -1, string copyName = "")
	{
		if (Ausgang)
			m_AusgangsPos = Pos;

		if (!kopierbar) // ursprungsposition veränderbar
		{
			m_Pos = Pos;
			label.m_Pos = m_Pos;
			return;
		}
		if (!Ausgang) // Ausgang , bei kopien wird zu bestimmender Zeit die die Ausgangsposition auch gleich k 
		{
			DragLabel dl = new DragLabel();
			dl.m_Fontgr = 20;
			if (this.m_Farbe == 3)
				dl.m_Farbe = Enums.Farbe.weiss;
			else
				dl.m_Farbe = Enums.Farbe.grau;
			if (copyName == "")
			{
				dl.m_Text = label.m_Text;
			}
			else
			{
				dl.m_Text = copyName;
			}
			dl.m_Pos = Pos;
			dl.m_AusgangsPos = Pos;
			if (dropSlot != -1)
			{
				// One copy per slot: an existing copy in the same slot is replaced.
				if (copyLabel.ContainsKey(dropSlot))
				{
					copyLabel.Remove(dropSlot);
				}

				// Multifield elements get no copy label here, even though any old label in that
				// slot was already removed.
				if (!multifeld)
				{
					copyLabel.Add(dropSlot, dl); // dropSlot ist der Value in der Liste m_Slot bei der TrainingsdragBasis
				}
			}

		}
		SettoStartPos();
	}
	public void CreateCopyLabel(int dropSlot, string labelText)
	{
		Rect r = dropBereich.GetDragZiel(dropSlot);
		DragLabel dl = new DragLabel();
		dl.m_Fontgr = 20;
		if (this.m_Farbe == 3)
			dl.m_Farbe = Enums.Farbe.weiss;
		else
			dl.m_Farbe = Enums.Farbe.grau;
		dl.m_Text = labelText;
		dl.m_Pos = r;
		dl.m_AusgangsPos = r;

		// Dictionary.Add throws if the slot already has a copy, so callers must clear it first.
		copyLabel.Add(dropSlot, dl);
	}


	public void ResetCopies()
	{
		copyLabel.Clear();
		SettoStartPos();
	}

	public bool CheckRemoval(int checkSlot)
    {
        foreach (int key in copyLabel.Keys)
        {
			if (key == checkSlot)
			{
				// Returns right after removing, so the enumerator is never advanced over a changed
				// dictionary.
				copyLabel.Remove(key);
				return true;
			}

		}
        return false;
    }
}
