/*
 * Lays out and draws single comparison rows, each with a centred caption label and a value display
 * on the left and on the right. StaerkeVergleich puts bar displays (StaerkeAnzeige) on both sides,
 * and TextVergleich puts text labels there. A caller first sets m_Pos and then calls Aufruf to
 * derive the sub-rectangles from it. For bar rows it also calls AufrufWerte to load the values.
 * Only then is Paint called each frame, and Paint draws only what those calls stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class StaerkeVergleich
{
    /// <summary>
    /// Position dieser Zeile
    /// </summary>
    public Rect m_Pos;

    /// <summary>
    /// Beschreibung des Wertes
    /// </summary>
    public Label m_Beschreibung;

    /// <summary>
    /// Linke Anzeigeleiste
    /// </summary>
    public StaerkeAnzeige linkeStaerke;

    /// <summary>
    /// Rechte Anzeigeleiste
    /// </summary>
    public StaerkeAnzeige rechteStaerke;

    private Rect BPos;

    /// <summary>
    /// A value of 1 widens the caption by 10 and turns it black. The value 0, set by the
    /// constructor, keeps a white caption one third of the row wide.
    /// </summary>
    public int m_Typ;

    public StaerkeVergleich()
    {
        linkeStaerke = new StaerkeAnzeige();
        rechteStaerke = new StaerkeAnzeige();
        m_Beschreibung = new Label();

        m_Typ = 0;
    }

    /// <summary>
    /// Values above Max are cut to Max before they reach the bars, while values below Min are
    /// passed on unchanged. m_links tells each display which side it stands on.
    /// </summary>
    public void AufrufWerte(int Min, int Max, int Wertlinks, int Wertrechs)
    {
        if (Wertlinks > Max) Wertlinks = Max;
        if (Wertrechs > Max) Wertrechs = Max;
        linkeStaerke.m_Wert = Wertlinks;
        linkeStaerke.m_Min = Min;
        linkeStaerke.m_Max = Max;
        linkeStaerke.m_links = true;
        linkeStaerke.Aufruf();
        rechteStaerke.m_Wert = Wertrechs;
        rechteStaerke.m_Min = Min;
        rechteStaerke.m_Max = Max;
        rechteStaerke.m_links = false;
        rechteStaerke.Aufruf();


    }

    /// <summary>
    /// The caption takes a third of the row width and is centred. Example: x 0 and width 300 give
    /// Breite 100, a caption from 100 to 200, a left bar from 0 to 100 and a right bar from 200 to
    /// 300. With m_Typ 1, Breite is 110 and the caption runs from 95 to 205.
    /// </summary>
    public void Aufruf(string Text)
    {
        BPos = m_Pos;
        BPos.xMin = m_Pos.xMin + m_Pos.width / 2;

        // The colour is reset on every call, so setting m_Typ back to 0 restores a white caption.
        m_Beschreibung.m_Farbe = Enums.Farbe.weiss;

        int Breite = (int)m_Pos.width / 3;

        if(m_Typ == 1)
        {
            Breite += 10;
            m_Beschreibung.m_Farbe = Enums.Farbe.schwarz;
        }



        BPos.xMin -= Breite / 2;
        BPos.xMax = BPos.xMin + Breite;


        m_Beschreibung.m_Pos = BPos;
        m_Beschreibung.m_Fontgr = 18;
        m_Beschreibung.m_Alligment = TextAnchor.MiddleCenter;
        m_Beschreibung.m_Text = Text;
        linkeStaerke.m_Pos = m_Pos;
        linkeStaerke.m_Pos.xMax = BPos.xMin;
        rechteStaerke.m_Pos = m_Pos;
        rechteStaerke.m_Pos.xMin = BPos.xMax;

    }

    public void Paint()
    {
        // Draws entry 9 of BackgroundsVorSpiel under the whole row, before the caption and the
        // bars.
        GUI.DrawTexture(m_Pos, GUI_Token_Elemente.instance.BackgroundsVorSpiel[9]);
        m_Beschreibung.Paint();
        linkeStaerke.Paint();
        rechteStaerke.Paint();

    }


}

//------------------------------------------------------------------------------//
//TextVergleich Klasse 

public class TextVergleich
{
    /// <summary>
    /// Position dieser Zeile
    /// </summary>
    public Rect m_Pos;

    /// <summary>
    /// Beschreibung des Wertes
    /// </summary>
    public Label m_Beschreibung;

    /// <summary>
    /// Linker Text
    /// </summary>
    public Label linkerText;

    /// <summary>
    /// Rechter Text
    /// </summary>
    public Label rechterText;

    private Rect BPos;

    public TextVergleich()
    {
        linkerText = new Label();
        rechterText = new Label();
        m_Beschreibung = new Label();
    }

    /// <summary>
    /// The caption is a fixed 320 wide around the centre. The side texts take 600 each beyond it,
    /// with clipping off, and align toward the caption. Example: x 0, width 800 gives a caption
    /// from 240 to 560, left text from -360 to 240 and right text from 560 to 1160.
    /// </summary>
    public void Aufruf(string Text, string lText, string rText)
    {
        BPos = m_Pos;
        BPos.xMin = m_Pos.xMin + m_Pos.width / 2;

        int Breite = 320;
        BPos.xMin -= Breite / 2;
        BPos.xMax = BPos.xMin + Breite;


        m_Beschreibung.m_Pos = BPos;
        m_Beschreibung.m_Fontgr = 18;
        m_Beschreibung.m_Alligment = TextAnchor.MiddleCenter;
        m_Beschreibung.m_Farbe = Enums.Farbe.schwarz;
        m_Beschreibung.m_noclipp = true;
        m_Beschreibung.m_Text = Text;

        Rect r = BPos;
        r.xMax = BPos.xMin;
        r.xMin = r.xMax - 600;

        linkerText.m_Pos = r;
        linkerText.m_Fontgr = 18;
        linkerText.m_Alligment = TextAnchor.MiddleRight;
        linkerText.m_noclipp = true;
        linkerText.m_Farbe = Enums.Farbe.weiss;
        linkerText.m_Text = lText;

        Rect r2 = BPos;
        r2.xMin = BPos.xMax;
        r2.xMax = r2.xMin + 600;

        rechterText.m_Pos = r2;
        rechterText.m_Fontgr = 18;
        rechterText.m_Alligment = TextAnchor.MiddleLeft;
        rechterText.m_Farbe = Enums.Farbe.weiss;
        rechterText.m_noclipp = true;
        rechterText.m_Text = rText;

    }

    /// <summary>
    /// Unlike StaerkeVergleich.Paint, this draws no background, so the caller has to supply it.
    /// </summary>
    public void Paint()
    {
        m_Beschreibung.Paint();
        linkerText.Paint();
        rechterText.Paint();
    }


}
