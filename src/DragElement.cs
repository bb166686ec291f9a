/*
 * Implements a draggable GUI element. With m_Typ 0 it is a slider knob; with m_Typ 1 or 2 it is a
 * drag object carrying one or two labels. Paint handles input and drawing in a single call. A left
 * press over m_Pos starts a drag, and the release drops the element onto dropBereich, back into
 * StartBereich, or back where it was. m_Pos is the resting rect, m_PosDrag follows the cursor, and
 * m_AusgangsPos is the start position. Each Set method moves both labels onto the rect it sets.
 */
using UnityEngine;

public class DragElement
{
    protected GUI_Token guiToken;
    public Rect m_Pos;
    public Rect m_AusgangsPos;

    public Rect m_PosDrag;

    public Klickleiste DragBasis;

    public int m_Typ;

    public Label label;
    public Label label2;

    public int m_index;

    public DropBereich dropBereich;

    public Rect StartBereich;

    public bool Dragging;

    //--------------------------------------

    public DragElement()
    {
        // Type 0 means slider knob until a caller changes it.
        m_Typ = 0;

        guiToken = GUI_Token.instance;

        label = new Label();
        label.m_Fontgr = 20;
        label.m_Farbe = Enums.Farbe.grau;
        label2 = new Label();
        label2.m_Fontgr = 20;
        label2.m_Farbe = Enums.Farbe.grau;
    }



    /// <summary>
    /// When mitInput is false, the element is only drawn and its drag state is left unchanged.
    /// </summary>
    public bool Paint(bool mitInput = true)
    {
        bool mitFocus = false;

        if (mitInput == true)
        {
            if (HF.MausRect(m_Pos))
            {
                // A drag starts only from a press over the element. The drag rect is seeded with
                // the resting rect so the first frame draws in place.
                if (Input.GetMouseButtonDown(0) && !Dragging)
                {
                    Dragging = true;
                    SetPosDrag(m_Pos);
                }

                // The hover highlight is shown only while the element is not being dragged.
                if (!Dragging)
                    mitFocus = true;
            }

            if (Dragging && Input.GetMouseButtonUp(0))
            {
                // A knob, or an element without a drop area, just ends the drag and restores the
                // cursor.
                if (dropBereich == null || m_Typ == 0)
                {
                    Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);
                    Dragging = false;
                }
                else
                {
                    Dragging = false;
                    Cursor.SetCursor(null, Vector2.zero, CursorMode.Auto);

                    if (HF.MausRect(dropBereich.m_Pos))
                    {

                        // GetDragZiel writes m_PosDrag through its out parameter and sets it to a
                        // zero rect on refusal. For that reason both branches call
                        // SetPosDrag(m_Pos) afterwards.
                        if (dropBereich.GetDragZiel(this, out m_PosDrag))
                        {
                            SetPos(m_PosDrag);
                            SetPosDrag(m_Pos);
                        }
                        else
                        {
                            SetPos(m_Pos);
                            SetPosDrag(m_Pos);
                        }
                    }
                    else if (HF.MausRect(StartBereich))
                    {
                        // If the element sat in a drop slot, it is removed there, and the elements
                        // after it move up one slot. Either way it goes back to its start
                        // position.
                        if (dropBereich.ElementinListe(this))
                        {
                            dropBereich.RemoveBereichList(dropBereich.GetListeNr(this));
                            SettoStartPos();
                        }
                        SettoStartPos();
                    }
                    else
                    {
                        SetPos(m_Pos);
                        SetPosDrag(m_Pos);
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
                    // For the knob, DragBasis updates the position while the knob draws its
                    // pressed texture at m_Pos.
                    DragBasis.MausKlickPos();
                    GUI.DrawTexture(m_Pos, guiToken.m_SliderButton[2]);
                }
                else if (mitFocus)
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
                    MausKlickPos();
                    // Types 1 and 2 map to texture index 0 and 1. The S set is used while
                    // dragging, the H set on hover, and the plain set otherwise.
                    GUI.DrawTexture(m_PosDrag, guiToken.DragObjektS[m_Typ - 1]);
                    PaintLabels();
                }
                else if (mitFocus)
                {
                    GUI.DrawTexture(m_Pos, guiToken.DragObjektH[m_Typ - 1]);
                    PaintLabels();
                }
                else
                {
                    GUI.DrawTexture(m_Pos, guiToken.DragObjekt[m_Typ - 1]);
                    PaintLabels();
                }

                break;
        }

        return false;
    }

    void PaintLabels()
    {

        switch (m_Typ)
        {
            case 1:
               label.Paint();
               break;

            case 2:
        
                // For type 2, label takes the left half and label2 the right half. Both rects are
                // restored after painting so the halving does not build up from frame to frame.
                // For example, width 200 gives x..x+100 and x+100..x+200.
                Rect alt1 = label.m_Pos;
                Rect alt2 = label2.m_Pos;

                Rect vonRect = label.m_Pos;
                vonRect.xMax = vonRect.xMin + (label.m_Pos.width / 2);

                label.m_Alligment = TextAnchor.MiddleCenter;
                label.m_Pos = vonRect;
                label.Paint();
                label.m_Pos = alt1;

                vonRect = label2.m_Pos;
                vonRect.xMin = vonRect.xMin + (label.m_Pos.width / 2);

                label2.m_Alligment = TextAnchor.MiddleCenter;
                label2.m_Pos = vonRect;
                label2.Paint();
                label2.m_Pos = alt2;
                break;
        
    	}
    }

    public void MausKlickPos()
    {
        Rect ArrayPos = new Rect();

        float px = Input.mousePosition.x;
        // Mouse y counts up from the bottom of the screen, so it is flipped to GUI top-down
        // coordinates and then scaled to the native layout size. For example, native width 1920, a
        // screen 960 wide and px 480 give 960.
        float py = Mathf.Abs(Input.mousePosition.y - Screen.height);

        ArrayPos.x = (GUI_Token.native_width * px) / Screen.width;
        ArrayPos.y = (GUI_Token.native_height * py) / Screen.height;

        // Centres a rect the size of the element on the cursor.
        ArrayPos.xMin = ArrayPos.x - (m_Pos.width / 2);
        ArrayPos.xMax = ArrayPos.xMin + m_Pos.width;

        ArrayPos.yMin = ArrayPos.y - (m_Pos.height / 2);
        ArrayPos.yMax = ArrayPos.yMin + m_Pos.height;

        SetPosDrag(ArrayPos);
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

    /// <summary>
    /// Passing Ausgang true also records this rect as the start position that SettoStartPos returns
    /// to.
    /// </summary>
    public void SetPos(Rect Pos, bool Ausgang = false)
    {
        if (Ausgang == true)
        {
            m_AusgangsPos = Pos;
        }

        m_Pos = Pos;
        label.m_Pos = m_Pos;
        label2.m_Pos = m_Pos;
    }
}
