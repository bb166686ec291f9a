/*
 * Shows one action and its result as a popup over the iPad dialog: a background box, the action's
 * button text, the result text, a list of effects and an exit button. The hoch flag selects
 * between two layouts. Upright uses Positions 0 to 4, for background, exit button, action text,
 * result text and effects; otherwise 9, 8, 7, 6 and 5 take the same roles. GetInstance reloads the
 * layout CSV and rebuilds every widget on each call. dieAktion must be set before Paint. dasResult
 * may be null.
 */
using UnityEngine;

public class iPadDialog_Aktion : PopDialog
{

    //Instances
    public static iPadDialog_Aktion instance;

    //Widgets
    public Label BoxU;
    public Label BoxErg;
    private WirkungsLabel wirkung;
    
    public NAktionen dieAktion;
    public NAktionResult dasResult;
    public Button ExitButton;
  
    //Zustände	
	public Rect[] Positions = new Rect[10];
    /// <summary>
    /// It is read whenever SetSchirm, InitButtons or SetWirkung run. A change takes effect on the
    /// next call to any of them.
    /// </summary>
    public bool hoch = true;

    public iPadDialog_Aktion()
	{
	}

	#region Getter & Setter

	//Get an instance
	public static iPadDialog_Aktion GetInstance()
	{
        // Both branches reload positions and rebuild the layout, so each call picks up the current
        // CSV and hoch value.
        if (instance == null)
		{
            instance = new iPadDialog_Aktion();
            instance.LoadPositons();
            instance.CheckInEvents();
            instance.SetSchirm();
        }
		else
		{
            instance.LoadPositons();
            instance.SetTexte();
            instance.SetSchirm();
        }

        instance.mit_Portrait = false;
		instance.mit_HUD = false;
		instance.mit_WeiterButton = false;
		instance.mit_Verein = false;
		instance.mit_QuickMenue = false;
		instance.mitIconMenue= false;
        instance.mit_Logo = false;
        return instance;
    }

    //Positions and so on
    public override void SetSchirm()
    {
        if (BoxU == null)
        {
            BoxU = new Label();
        }
        if (hoch)
        { 
            BoxU.m_Pos = Positions[2];
        }
        else
        {
            BoxU.m_Pos = Positions[7];
        }
        
        BoxU.m_Alligment = TextAnchor.UpperLeft;
        BoxU.m_Farbe = Enums.Farbe.weiss;
        BoxU.m_Fontgr = 20;

	if (BoxErg == null)
	{
            BoxErg = new Label();
        }
        if (hoch)
        { 
            BoxErg.m_Pos = Positions[3];
        }
        else
        {
            BoxErg.m_Pos = Positions[6];
        }
	
        BoxErg.m_Alligment = TextAnchor.MiddleLeft;
        BoxErg.m_Farbe = Enums.Farbe.weiss;
        BoxErg.m_Fontgr = 20;
	if(wirkung == null)	{
	    wirkung = new WirkungsLabel();
	}
        SetTexte();
        InitButtons();
    }

	private void InitButtons()
	{ 
        if (ExitButton == null)
		{
            ExitButton = new Button();
            ExitButton.m_Typ = 29;
            ExitButton.m_Ebene = 1;
        }

        if (hoch) {
            ExitButton.m_Pos = Positions[1];
        } else {
            ExitButton.m_Pos = Positions[8];
        }
    }




    public void SetWirkung()
    {
	if (hoch) {
	    wirkung.m_Pos = Positions[4];
	} else {
	    wirkung.m_Pos = Positions[5];
	}

	// A missing result or effect list shows zero effects.
	if(dasResult == null) {        
        wirkung.m_Anzahl = 0;
		return;      
	}

	if(dasResult.m_Wirkung == null) {
		wirkung.m_Anzahl = 0;
		return;
	}
	if(dasResult.m_Wirkung.Count < 0) {
		wirkung.m_Anzahl = 0;
		return;
	}

	// Row i shows the effect's name and suffix, picked by its m_WirkungsArt, and the value from
	// Wirk_H.m_WirkungWert[i].
	wirkung.m_Anzahl = dasResult.m_Wirkung.Count;

        for (int i = 0; i < dasResult.m_Wirkung.Count; i++) {
            wirkung.Wirkungname[i].m_Text = replaceKeywords(Wirk_H.WirkungsText[(int)dasResult.m_Wirkung[i].m_WirkungsArt]);
        wirkung.WirkungWert[i].m_Text = Wirk_H.m_WirkungWert[i].ToString() + " " + replaceKeywords(Wirk_H.m_WirkungZusatz[(int)dasResult.m_Wirkung[i].m_WirkungsArt]);
        }
    }

	//Texte setzen
	private void SetTexte()
	{
       
    }

    /// <summary>
    /// "SPIELERNAME" is replaced by Wirk_H.aktSpieler's name shortened with 16, or Sprache.Text(43)
    /// when no player is set. StringReplacer then handles the remaining keywords.
    /// </summary>
    private string replaceKeywords(string ausgangsString)
    {
        string replacement = ausgangsString;
        if (replacement.Contains("SPIELERNAME"))
        {
            string ersatz = Sprache.Text(43);
            if (Wirk_H.aktSpieler != null) {
                ersatz = Wirk_H.aktSpieler.GetNameGekuerzt(16);
            }
            replacement = replacement.Replace("SPIELERNAME", ersatz);
        }
        replacement = StringReplacer.replaceKeywords(replacement);
        return replacement;
    }

    #endregion

    #region Paint & Events

    //Zeichnen
    public override bool Paint()
    {
        if (hoch)
        {
            GUI.DrawTexture(Positions[0], guiToken.Boxen[10]);
        }
        else
        {
            GUI.DrawTexture(Positions[9], guiToken.Boxen[10]);
        }
        // The texts are rebuilt on every paint, so changes to dieAktion or dasResult show without
        // a SetSchirm.
        BoxU.m_Text = replaceKeywords(dieAktion.m_ButtonText);
        BoxU.Paint();

	if (dasResult != null) {
            BoxErg.m_Text = replaceKeywords(dasResult.m_Text);
        } else { 
            BoxErg.m_Text = "";
        }
        BoxErg.Paint();
        // Exit rebuilds the layout, then clears iPadDialog.PopUpSichtbar so the iPad dialog stops
        // drawing this popup.
        if (ExitButton.Paint())
        {
            SetSchirm();
            KlickEvent(1);
        }

	wirkung.Paint();

        return false;
    }

    //Interaktion auf der Base
    public override void KlickEvent(int welches)
    {
        switch (welches)
        {
            case 1:
                iPadDialog.PopUpSichtbar = false;
                break;
            default:
                break;

        }
    }

    //Anmeldung für die Events
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    //Abmeldung
    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    public static void RePaint()
	{
	}

    #endregion

    #region Helfer

    public void LoadPositons()
    {
        // The path is relative to the folder above Application.dataPath. The read replaces the
        // whole instance array.
        Positions = PosReader.readPositions(Application.dataPath + "/../welt/Layout/iPadAktion.csv");
    }



    #endregion

}
