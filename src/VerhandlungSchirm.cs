/*
 * Runs one negotiation screen in the game's immediate-mode GUI. InitSchirm loads the layout
 * rectangles and builds the status box, face, offer and demand panels and five buttons. Paint then
 * redraws them every frame from the current Verhandlung and turns button clicks into KlickEvent
 * codes. The layout lives on the static singleton from GetInstance, so that instance must exist
 * before InitSchirm runs. The ending clicks set the screen status, call the reset hook and remove
 * the negotiation from the Invoker's per-second receivers. Virtual hooks let subclasses add
 * graphics, selection fields and demand details inside the fixed base paint order.
 */
using UnityEngine;
using UnityEngine.UI;

public class VerhandlungSchirm : Schirm
{
    /// <summary>
    /// Shared singleton from GetInstance; LoadPositons writes, and SetSchirm reads, its Positions
    /// rather than those of the object they run on.
    /// </summary>
    protected static VerhandlungSchirm instance;

    protected Nutzer m_Nutzer;

    protected Verhandlung m_Verhandlung; 

    /// <summary>
    /// Layout rectangles by slot; the initializer has one entry but SetSchirm reads slots up to 21,
    /// so LoadPositons must replace the array first.
    /// </summary>
    public Rect[] Positions = new Rect[1];

    /// <summary>
    /// Frames drawn under the buttons: 0 and 1 while getStatus() is 0, 2 only when the Berater
    /// button shows, and 3 for any other status.
    /// </summary>
    public Rect[] RahmenRect = new Rect[4];

    private Label m_Ueber;

    private Button Abr_Button;
    private Button OK_Button;
    private Button Unterbreiten_Button;
    private Button Ablehnen_Button;
    private Button Berater_Button;

    private Box statusBox;

    protected Stimmungsgesicht gesicht;
    private Label prozentText;
    private Label reaktionText;
    private Label countdownText;

    protected Box AngebotsBox;
    protected Box ForderungBox;

    private Enums.VerhandlungsSchirmStatus status;

    public static Verhandlung verh;

    public void InitSchirm(Nutzer newNutzer, Verhandlung newVerhandlung)
    {
        // Positions load before SetSchirm places the widgets, and the two virtual hooks run last,
        // when the base widgets already exist.
        status = Enums.VerhandlungsSchirmStatus.aktiv;
        m_Nutzer = newNutzer;
        m_Verhandlung = newVerhandlung;
        LoadPositons();
        SetSchirm();
        InitGrafikElemente();        
        InitSelectfelder();
    }

    protected virtual void InitGrafikElemente()
    {
    }

    protected virtual void InitSelectfelder()
    {
    }

    protected virtual void InitGesicht()
    {
        gesicht = new Stimmungsgesicht(0);
        gesicht.m_Typ = 0;
    }

    public void SetSchirm()
    {
        if (guiToken == null)
        {
            guiToken = GUI_Token.instance;
        }
        statusBox = new Box();
        statusBox.m_Bild = guiToken.m_VerhandlungsPanels[0];
        statusBox.m_Pos = instance.Positions[0];
        reaktionText = new Label();
        reaktionText.m_Farbe = Enums.Farbe.schwarz;
        reaktionText.m_Fontgr = 20;
        reaktionText.m_Pos = instance.Positions[13];
        prozentText = new Label();
        prozentText.m_Farbe = Enums.Farbe.schwarz;
        prozentText.m_Fontgr = 20;
        prozentText.m_Pos = instance.Positions[12];
        countdownText = new Label();
        countdownText.m_Farbe = Enums.Farbe.weiss;
        countdownText.m_Fontgr = 24;
        countdownText.m_Pos = instance.Positions[14];

        // The face comes from the virtual hook and then gets starting status 100 and slot 1, so an
        // override only has to construct it.
        InitGesicht();
        gesicht.m_Status = 100;
        gesicht.m_Pos = instance.Positions[1];

        BG = guiToken.BG[1];

        AngebotsBox = new Box();
        AngebotsBox.m_Bild = guiToken.m_VerhandlungsPanels[1];
        AngebotsBox.m_Pos = instance.Positions[2];

        ForderungBox = new Box();
        ForderungBox.m_Bild = guiToken.m_VerhandlungsPanels[2];
        ForderungBox.m_Pos = instance.Positions[3];

        Abr_Button = new Button();
        OK_Button = new Button();
        Unterbreiten_Button = new Button();
        Ablehnen_Button = new Button();
        Berater_Button = new Button();
        OK_Button.m_Typ = 9;
        Abr_Button.m_Typ = 12;
        Unterbreiten_Button.m_Typ = 13;
        Ablehnen_Button.m_Typ = 10;
        Berater_Button.m_Typ = 11;
        // Chained assignments give all five buttons layer 1, font size 18 and bold style.
        OK_Button.m_Ebene = (Abr_Button.m_Ebene =( Unterbreiten_Button.m_Ebene =( Ablehnen_Button.m_Ebene = (Berater_Button.m_Ebene = 1))));
        OK_Button.m_Fontgr = (Abr_Button.m_Fontgr =( Unterbreiten_Button.m_Fontgr =( Ablehnen_Button.m_Fontgr = (Berater_Button.m_Fontgr = 18))));
        OK_Button.m_FontStyle = (Abr_Button.m_FontStyle =( Unterbreiten_Button.m_FontStyle =( Ablehnen_Button.m_FontStyle = (Berater_Button.m_FontStyle = FontStyle.Bold))));
        Abr_Button.m_Text = Sprache.Text(1774);
        OK_Button.m_Text = Sprache.Text(1775);
        Unterbreiten_Button.m_Text = Sprache.Text(1776);
        Ablehnen_Button.m_Text = Sprache.Text(272);
        Berater_Button.m_Text = Sprache.Text(1777);
        OK_Button.m_Pos = instance.Positions[5];
        Abr_Button.m_Pos = instance.Positions[6];
        Unterbreiten_Button.m_Pos = instance.Positions[10];
        Ablehnen_Button.m_Pos = instance.Positions[11];
        Berater_Button.m_Pos = instance.Positions[16];

        // Frame slots are copied once here, so a later layout load changes the frames only after
        // SetSchirm runs again.
        RahmenRect[0] = instance.Positions[15];
        RahmenRect[1] = instance.Positions[17];
        RahmenRect[2] = instance.Positions[18];
        RahmenRect[3] = instance.Positions[21];
    }

    public void Paint()
    {
        PaintBG();
        GUI_Token.PMatrix(recalc: true);
        PaintExtraBG();
        // Status 0 selects the interactive layout; any other value leaves only Abr_Button,
        // switched from type 12 to 8, framed by RahmenRect[3].
        if (m_Verhandlung.getStatus() == 0)
        {
            Abr_Button.m_Typ = 12;
            for (int i = 0; i < 2; i++)
            {
                GUI.DrawTexture(RahmenRect[i], GUI_Token.instance.ButtonRahmen);
            }
            // The Berater frame needs a Berater employed by the current player (currentPlayer is
            // 1-based, hence the -1), a screen that is not a BeraterVerhandlungsSchirm, and
            // beraterGenutzt still false; the same test guards the button below.
            if (Game.nutzer[Game.currentPlayer - 1].angestellte.m_Berater != null && !(this is BeraterVerhandlungsSchirm) && !m_Verhandlung.beraterGenutzt)
            {
                GUI.DrawTexture(RahmenRect[2], GUI_Token.instance.ButtonRahmen);
            }
        }
        else
        {
            Abr_Button.m_Typ = 8;
            GUI.DrawTexture(RahmenRect[3], GUI_Token.instance.ButtonRahmen);
        }
        // Abr_Button is painted in both states, so code 3 stays reachable after the negotiation
        // leaves status 0.
        if (Abr_Button.Paint())
        {
            KlickEvent(3);
        }
        if (m_Verhandlung.getStatus() == 0)
        {
            if (OK_Button.Paint())
            {
                KlickEvent(1);
            }
            if (Unterbreiten_Button.Paint())
            {
                KlickEvent(2);
            }
            if (Ablehnen_Button.Paint())
            {
                KlickEvent(0);
            }
            // Because && short-circuits, Berater_Button.Paint() runs only when every condition
            // holds; otherwise the button is neither drawn nor clickable.
            if (Game.nutzer[Game.currentPlayer - 1].angestellte.m_Berater != null && !(this is BeraterVerhandlungsSchirm) && !m_Verhandlung.beraterGenutzt && Berater_Button.Paint())
            {
                KlickEvent(4);
            }
        }
        PaintStatusBox();
        PaintAngebot();
        PaintForderung();
        PaintExtras();
    }

    protected virtual void PaintExtraBG()
    {
    }

    protected virtual void PaintExtras()
    {
    }

    private void PaintStatusBox()
    {
        // Every value is fetched from m_Verhandlung on each paint; the face status is the
        // satisfaction percentage.
        statusBox.Paint();
        reaktionText.m_Text = m_Verhandlung.GetReactionString();
        reaktionText.Paint();
        prozentText.m_Text = m_Verhandlung.getStimmungstextMitProzent();
        prozentText.Paint();
        gesicht.m_Status = m_Verhandlung.getZufriedenheitsProzent();
        gesicht.Paint(m_akti: true);
        countdownText.m_Text = m_Verhandlung.getCountdownString();
        countdownText.Paint();
    }

    protected virtual void PaintForderung()
    {
        PaintForderungBox();
        PaintForderungsText();
        // Selection fields are painted only while the status is 0; after that the panel shows just
        // its box and header.
        if (m_Verhandlung.getStatus() == 0)
        {
            PaintForderungsSelectfelder();
        }
    }

    private void PaintForderungBox()
    {
        ForderungBox.Paint();
    }

    protected virtual void PaintForderungsText(bool klein = false)
    {
        // Rect is a value type, so narrowing this copy leaves the box untouched. The header strip
        // is height/14, or height/8 with klein; a 420 px box gives 30 or 52.5 px.
        Rect rect = ForderungBox.m_Pos;
        if (!klein)
        {
            rect.yMax = rect.y + ForderungBox.m_Pos.height / 14f;
        }
        else
        {
            rect.yMax = rect.y + ForderungBox.m_Pos.height / 8f;
        }
        new Label
        {
            m_Farbe = Enums.Farbe.weiss,
            m_Fontgr = 34,
            m_Pos = rect,
            m_Text = Sprache.Text(1778)
        }.Paint();
    }

    protected virtual void PaintForderungsSelectfelder()
    {
    }

    private void PaintAngebot()
    {
        PaintAngebotsBox();
        PaintAngebotText();
    }

    private void PaintAngebotsBox()
    {
        AngebotsBox.Paint();
    }

    protected virtual void PaintAngebotText(bool kleinesLabel = false, bool kleineSchrift = false, string zusatzText = "")
    {
        // Same strip rule as the demand header; kleineSchrift lowers the font from 34 to 22, and
        // zusatzText follows the contract name with no separator.
        Rect rect = AngebotsBox.m_Pos;
        if (!kleinesLabel)
        {
            rect.yMax = rect.y + AngebotsBox.m_Pos.height / 14f;
        }
        else
        {
            rect.yMax = rect.y + AngebotsBox.m_Pos.height / 8f;
        }
        Label vertragsLabel = new Label();
        vertragsLabel.m_Farbe = Enums.Farbe.weiss;
        if (!kleineSchrift)
        {
            vertragsLabel.m_Fontgr = 34;
        }
        else
        {
            vertragsLabel.m_Fontgr = 22;
        }
        vertragsLabel.m_Pos = rect;
        vertragsLabel.m_Text = Sprache.Text(1779) + " " + m_Verhandlung.getVertragsname() + zusatzText;
        vertragsLabel.Paint();
    }

    protected virtual void KlickEvent(int welches)
    {
        // The three ending codes (0, 1, 3) set status before SchirmZuruecksetzen, so getStatus
        // already reports the outcome inside that hook, and then stop the negotiation's per-second
        // calls. Codes 2 and 4 keep it running and resync the selection fields.
        switch (welches)
        {
            case 0:
                {
                    //Ablehnen
                    m_Verhandlung.VertragAblehnen();
                    status = Enums.VerhandlungsSchirmStatus.gescheitert;
                    SchirmZuruecksetzen();
                    Invoker.getInstance().removeSekundenReceiver(m_Verhandlung);
                    break;
                }
            case 1:
                {
                    //Akzeptieren
                    VertragAkzeptieren();
                    status = Enums.VerhandlungsSchirmStatus.abschluss;
                    SchirmZuruecksetzen();
                    Invoker.getInstance().removeSekundenReceiver(m_Verhandlung);
                    break;
                }
            case 2:
                {
                    //Unterbreiten
                    m_Verhandlung.angebotUnterbreiten();
                    SynchroSelektfelder();
                    break;
                }
            case 3:
                {
                    //Abbrechen
                    status = Enums.VerhandlungsSchirmStatus.unterbrochen;
                    SchirmZuruecksetzen();
                    Invoker.getInstance().removeSekundenReceiver(m_Verhandlung);
                    break;
                }
            case 4:
                {
                    //Berater
                    m_Verhandlung.beraterVerhandlung();
                    // Once this is true, Paint hides the Berater frame and button, so the Berater
                    // can act once per negotiation.
                    m_Verhandlung.beraterGenutzt = true;
                    SynchroSelektfelder();
                    break;
                }
        }
    }

    public virtual void SchirmZuruecksetzen()
    {
    }

    public virtual void SynchroSelektfelder()
    {
    }

    protected virtual void VertragAkzeptieren()
    {
        m_Verhandlung.VertragAkzeptieren();
    }

    public Enums.VerhandlungsSchirmStatus getStatus()
    {
        return status;
    }

    public static VerhandlungSchirm GetInstance()
    {
        // Lazily created; the subscription to RePaint happens once, together with the creation.
        if (instance == null)
        {
            instance = new VerhandlungSchirm();
            instance.CheckInEvents();
        }
        return instance;
    }

    public static void LoadPositons()
    {
        // Needs the singleton to exist, since it writes instance.Positions.
        instance.Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/Negotiations.csv");
    }

    public void CheckInEvents()
    {
        EventManager.RePaint += RePaint;
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }

    public static void RePaint()
    {
        // Each repaint event recreates the singleton if it has been cleared.
        GetInstance();
    }
}
