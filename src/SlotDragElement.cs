/*
 * Draws an element moved by mouse drag, either a slider knob (type 0) or a labelled drag object
 * (types 1 and 2). Paint runs each GUI frame: a left press over m_Pos starts a drag, and the
 * release picks the new place, either by asking dropBereich for a free target or by returning to
 * m_AusgangsPos over StartBereich. Each position setter copies the rect to both labels, so they
 * follow the element.
 */
using UnityEngine;

public class SlotDragElement
{
	public SlotDragElement()
	{
		m_Typ = 0;
		guiToken = GUI_Token.instance;
		label = new Label();
		label.m_Fontgr = 20;
		label.m_Farbe = Enums.Farbe.grau;
		this.label2 = new Label();
		this.label2.m_Fontgr = 20;
		this.label2.m_Farbe = Enums.Farbe.grau;
	}
	public bool Paint(bool mitInput = true)
	{
		bool result = false;
		if (mitInput)
		{
			if (HF.MausRect(m_Pos))
			{
				if (Input.GetMouseButtonDown(0) && !Dragging)
				{
					Dragging = true;
					SetPosDrag(m_Pos);
				}
				if (!Dragging)
				{
					// Hover without a drag selects the highlighted texture below; the method
					// itself returns false in every case.
					result = true;
				}
			}
			if (Dragging && Input.GetMouseButtonUp(0))
			{
				// A knob, or an element with no drop area, only ends the drag on release; its
				// m_Pos is left as it is.
				if (dropBereich == null || m_Typ == 0)
				{
					Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
					Dragging = false;
				}
				else
				{
					Dragging = false;
					Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
					if (HF.MausRect(this.dropBereich.m_Pos))
					{
						// GetDragZiel writes the free target rect into m_PosDrag; on success m_Pos
						// snaps to it, otherwise the element stays where it was.
						if (this.dropBereich.GetDragZiel(this, out this.m_PosDrag))
						{
							this.SetPos(this.m_PosDrag, false);
							this.SetPosDrag(m_Pos);
						}
						else
						{
							this.SetPos(m_Pos, false);
							this.SetPosDrag(m_Pos);
						}
					}
					else if (HF.MausRect(this.StartBereich))
					{
						// Dropping over the start area takes the element out of the drop list,
						// which re-packs the others, and puts it back at its start position.
						if (this.dropBereich.ElementinListe(this))
						{
							this.dropBereich.RemoveBereichList(this.dropBereich.GetListeNr(this));
							this.SettoStartPos();
						}
						this.SettoStartPos();
					}
					else
					{
						this.SetPos(m_Pos, false);
						this.SetPosDrag(m_Pos);
					}
				}
			}
		}
		switch (m_Typ)
		{
		case 0:
			if (Dragging)
			{
				Cursor.SetCursor(guiToken.Cursor[0], Vector2.zero, CursorMode.ForceSoftware);
				// A dragged knob is moved by its slider, which turns the mouse x into a value and
				// places the knob from that value.
				DragBasis.MausKlickPos();
				GUI.DrawTexture(m_Pos, guiToken.m_SliderButton[2]);
			}
			else if (result)
			{
				GUI.DrawTexture(m_Pos, guiToken.m_SliderButton[1]);
			}
			else
			{
				GUI.DrawTexture(m_Pos, guiToken.m_SliderButton[0]);
			}
			break;
		case 1:
		case 2:
			if (Dragging)
			{
				Cursor.SetCursor(guiToken.Cursor[0], Vector2.zero, CursorMode.ForceSoftware);
				this.MausKlickPos();
				// Dragged objects are drawn at m_PosDrag, which follows the mouse, while m_Pos
				// keeps the rest position.
				GUI.DrawTexture(this.m_PosDrag, guiToken.DragObjektS[m_Typ - 1]);
				this.PaintLabels();
			}
			else if (result)
			{
				GUI.DrawTexture(m_Pos, guiToken.DragObjektH[m_Typ - 1]);
				this.PaintLabels();
			}
			else
			{
				GUI.DrawTexture(m_Pos, guiToken.DragObjekt[m_Typ - 1]);
				this.PaintLabels();
			}
			break;
		}
		return false;
	}
	private void PaintLabels()
	{
		switch (m_Typ)
		{
		case 1:
			this.label.Paint();
			break;
		case 2:
		{
			// Type 2 shows label in the left half and label2 in the right half of the shared rect,
			// then restores both rects; e.g. width 200 at x 0 gives 0–100 and 100–200.
			Rect m_Pos = this.label.m_Pos;
			Rect m_Pos2 = this.label2.m_Pos;
			Rect m_Pos3 = this.label.m_Pos;
			m_Pos3.xMax = m_Pos3.xMin + this.label.m_Pos.width / 2f;
			this.label.m_Alligment = TextAnchor.MiddleCenter;
			this.label.m_Pos = m_Pos3;
			this.label.Paint();
			this.label.m_Pos = m_Pos;
			m_Pos3 = this.label2.m_Pos;
			m_Pos3.xMin = m_Pos3.xMin + this.label.m_Pos.width / 2f;
			this.label2.m_Alligment = TextAnchor.MiddleCenter;
			this.label2.m_Pos = m_Pos3;
			this.label2.Paint();
			this.label2.m_Pos = m_Pos2;
			break;
		}
		}
	}
	public void MausKlickPos()
	{
		Rect posDrag = default(Rect);
		float mausX = (float)Input.mousePosition.x;
		// Input.mousePosition counts y from the bottom and GUI from the top, so y is flipped; both
		// axes are then scaled to the native GUI size, and the rect is centred on the mouse.
		float mausY = Mathf.Abs((float)Input.mousePosition.y - (float)Screen.height);
		posDrag.xMin = GUI_Token.native_width * mausX / Screen.width - this.m_Pos.width / 2f;
		posDrag.xMax = posDrag.xMin + this.m_Pos.width;
		posDrag.yMin = GUI_Token.native_height * mausY / Screen.height - this.m_Pos.height / 2f;
		posDrag.yMax = posDrag.yMin + this.m_Pos.height;
		this.SetPosDrag(posDrag);
	}
	public void SetPosDrag(Rect Pos)
	{
		m_PosDrag = Pos;
		label.m_Pos = m_PosDrag;
		label2.m_Pos = m_PosDrag;
	}
	public void SettoStartPos()
	{
		m_Pos = m_AusgangsPos;
		label.m_Pos = m_Pos;
		label2.m_Pos = m_Pos;
	}
	public void SetPos(Rect Pos, bool Ausgang = false)
	{
		// The start position that SettoStartPos returns to is stored only when Ausgang is set.
		if (Ausgang)
		{
			this.m_AusgangsPos = Pos;
		}
		m_Pos = Pos;
		label.m_Pos = m_Pos;
		label2.m_Pos = m_Pos;
	}
	protected GUI_Token guiToken;
	public Rect m_Pos;
	public Rect m_AusgangsPos;
	public Rect m_PosDrag;
	public SlotKlickleiste DragBasis;
	public int m_Typ;
	public Label label;
	public Label label2;
	public int m_index;
	public SlotDropBereich dropBereich;
	public Rect StartBereich;
	public bool Dragging;
}
