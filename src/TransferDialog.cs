/*
 * Shows a popup with transfer summaries: one for the user's club and one for a club picked from
 * the user's league. GetMainInstance creates the single instance and lays out its widgets from
 * Positions, which LoadPositons must fill first. Aufruf must follow GetMainInstance, because
 * SetSchirm builds a new, empty selection field on every call. Aufruf then fills that field with
 * the league's clubs and writes the text for both scroll labels. On each frame, PaintScreen draws
 * the widgets and, when the selection changes, rebuilds the chosen club's crest and text. The exit
 * button closes the popup through KlickEvent.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using Enums;
using static Main_Grafik;

public class TransferDialog : Schirm
{
	public Label m_Text;
	/// <summary>
	/// The labels are static and are shared by every instance, so they keep their text across new
	/// instances.
	/// </summary>
	public static Label Headline;
    public static ScrollLabel scrollLabel;
    public static ScrollLabel scrollLabelchoosen;
    public Bildbutton ExitButton;
    /// <summary>
    /// Replaced on every SetSchirm call, which clears its entries and sets the selection back to 0.
    /// </summary>
    MultibildSelectFeld vereinsWahlFeld;

    public Main_Grafik.PopSchirme zurueckSchirm;
    public Verein NutzerVerein;
    public Liga NutzerLiga;
    Verein chosenVerein;
    Texture2D Wappen;
    Texture2D WappenLiga;

    /// <summary>
    /// Holds the league's clubs in the same order as the selection field entries, so the field's
    /// index is also the list index.
    /// </summary>
    List<Verein> vereine = new List<Verein>();

    static TransferDialog instance = null;

	public TransferDialog()
	{
		SwichtSchirmart(Schirmtyp.PopUP);
		m_Text = new Label ();
		m_Text.m_Farbe = Enums.Farbe.weiss;
		// SetSchirm runs in the constructor, so Positions must already be loaded here.
		SetSchirm ();
        zurueckSchirm = PopSchirme.Keiner;
        mit_Portrait = false;
        mit_HUD = false;
        mit_WeiterButton = false;
        mit_Verein = false;
        mit_QuickMenue = false;
        mitIconMenue = false;
        mit_Logo = false;
		Wappen = null;
        WappenLiga = null;
	}

	public static TransferDialog GetMainInstance()
	{
		if (instance == null) {
			instance = new TransferDialog ();
			// SetPos is given the minimum and maximum corners of slot 0.
			instance.SetPos((int)(Positions [0].xMin), (int)(Positions [0].yMin), (int)(Positions [0].xMax), (int)(Positions [0].yMax));
		}
		instance.SetSchirm ();
		return instance;
	}
    
    /// <summary>
    /// The league must have at least one club, because index 0 is read directly; its crest becomes
    /// WappenLiga.
    /// </summary>
    public void Aufruf( Verein dVerein, Liga dLiga)
    {
        NutzerVerein = dVerein;
        NutzerLiga = dLiga;
        chosenVerein = NutzerLiga.m_Mannschaften[0];
        ConfigVereine();
        bool wappentempflag = false;
        Wappen = Wappen_Token.GetVereinswappen(NutzerVerein, ref wappentempflag);
        // The user club's text goes into the shared scrollLabel; ConfigVereine has already written
        // the first club's text into scrollLabelchoosen.
        SetScrolllabel(dVerein, scrollLabel);
        WappenLiga = Wappen_Token.GetVereinswappen(chosenVerein, ref wappentempflag);

    }

    /// <summary>
    /// Builds four sections in a fixed order: arrivals, youth players, departures and retirements.
    /// Each section is a heading plus one line per player, or a single placeholder line when the
    /// list is empty. Sections are separated by a blank line. The club name is cut to 30 characters
    /// and player names to 25.
    /// </summary>
    private void SetScrolllabel(Verein dVerein, ScrollLabel sl)
    {
        sl.m_Text = Sprache.Text(2102) + " " + dVerein.GetNamenKurz(30);
        sl.m_Text += "\n"; sl.m_Text += "\n";
        if(dVerein.transferinfos.Zugaenge.Count > 0)
        {
            sl.m_Text += Sprache.Text(2103);
            sl.m_Text += "\n";
		for (int i = 0; i < dVerein.transferinfos.Zugaenge.Count; i++)
		{
			// Each line reads name, strength label and value, then age label, the age and a unit
			// text, joined by dashes.
			sl.m_Text += dVerein.transferinfos.Zugaenge[i].GetNameGekuerzt(25,false) 
				+ " - " + Sprache.Text(27)  + ": " + dVerein.transferinfos.Zugaenge[i].getStaerke().ToString()
				+ " - " + Sprache.Text(26)  + ": " + dVerein.transferinfos.Zugaenge[i].GetAlter().ToString() + " " + Sprache.Text (385);
			sl.m_Text += "\n";
		}} else { sl.m_Text += Sprache.Text(2104); sl.m_Text += "\n"; }
		sl.m_Text += "\n";

        if (dVerein.transferinfos.Jugendspieler.Count > 0)
        {
            sl.m_Text += Sprache.Text(2105);
            sl.m_Text += "\n";
			for (int i = 0; i < dVerein.transferinfos.Jugendspieler.Count; i++)
			{
				sl.m_Text += dVerein.transferinfos.Jugendspieler[i].GetNameGekuerzt(25,false) 
					+ " - " + Sprache.Text(27)  + ": " + dVerein.transferinfos.Jugendspieler[i].getStaerke().ToString()
					+ " - " + Sprache.Text(26)  + ": " + dVerein.transferinfos.Jugendspieler[i].GetAlter().ToString() + " " + Sprache.Text (385);
				sl.m_Text += "\n";
			}
        }
        else { sl.m_Text += Sprache.Text(2106); sl.m_Text += "\n"; }
		sl.m_Text += "\n";

        if (dVerein.transferinfos.Abgaenge.Count > 0)
        {
            sl.m_Text += Sprache.Text(2107);
            sl.m_Text += "\n";
			for (int i = 0; i < dVerein.transferinfos.Abgaenge.Count; i++)
			{
				sl.m_Text += dVerein.transferinfos.Abgaenge[i].GetNameGekuerzt(25,false) 
					+ " - " + Sprache.Text(27)  + ": " + dVerein.transferinfos.Abgaenge[i].getStaerke().ToString()
					+ " - " + Sprache.Text(26)  + ": " + dVerein.transferinfos.Abgaenge[i].GetAlter().ToString() + " " + Sprache.Text (385);
				sl.m_Text += "\n";
			}
        }
        else { sl.m_Text += Sprache.Text(2108); sl.m_Text += "\n"; }
		sl.m_Text += "\n";

        if (dVerein.transferinfos.Ruhestand.Count > 0)
        {
            sl.m_Text += Sprache.Text(2109);
            sl.m_Text += "\n";
		
			for (int i = 0; i < dVerein.transferinfos.Ruhestand.Count; i++)
			{
				sl.m_Text += dVerein.transferinfos.Ruhestand[i].GetNameGekuerzt(25,false) 
					+ " - " + Sprache.Text(27)  + ": " + dVerein.transferinfos.Ruhestand[i].getStaerke().ToString()
					+ " - " + Sprache.Text(26)  + ": " + dVerein.transferinfos.Ruhestand[i].GetAlter().ToString() + " " + Sprache.Text (385);
				sl.m_Text += "\n";
			}
        }
        else { sl.m_Text += Sprache.Text(2110); sl.m_Text += "\n"; }

    }
    /// <summary>
    /// The button and labels are created once and then only moved, but the selection field is
    /// always new.
    /// </summary>
    public virtual void SetSchirm()
	{
		BG = guiToken.Popup[12];
        if (ExitButton == null)
        {
            ExitButton = new Bildbutton();
            ExitButton.m_Bild = guiToken.zeitungButton[0];
            ExitButton.m_Bild_h = guiToken.zeitungButtonHover[0];
        }
        ExitButton.m_Pos = Positions[1];
        if (Headline == null)
        {
            Headline = new Label();
        }
        Headline.m_Pos = Positions[3];
        Headline.m_Alligment = TextAnchor.MiddleCenter;
        Headline.m_Farbe = Enums.Farbe.schwarz;
        Headline.m_FontStyle = FontStyle.Bold;
        Headline.m_Fontgr = 26;

        if (scrollLabel == null) { scrollLabel = new ScrollLabel(); }
        scrollLabel.m_Pos = new Rect(Positions[2]);
        scrollLabel.m_Fontgr = 18;
        scrollLabel.m_Typ = 2;
        // A 1x1 texture stands in until a crest is loaded, so drawing never meets a null crest.
        if (Wappen == null) { Wappen = new Texture2D(1, 1); }
        if (WappenLiga == null) { WappenLiga = new Texture2D(1, 1); }
        if (scrollLabelchoosen == null) { scrollLabelchoosen = new ScrollLabel(); }
        scrollLabelchoosen.m_Pos = new Rect(Positions[9]);
        scrollLabelchoosen.m_Fontgr = 18;
        scrollLabelchoosen.m_Typ = 2;
        m_Text.m_Fontgr = 22;
		m_Text.m_Pos = Positions [2];
		m_Text.m_Alligment = TextAnchor.UpperLeft;
        vereinsWahlFeld = new MultibildSelectFeld();
        vereinsWahlFeld.m_Ueberrolllen = true;
        vereinsWahlFeld.m_Pos = Positions[4];
        vereinsWahlFeld.m_BildPos = Positions[5];
        vereinsWahlFeld.m_PrevBildPos = Positions[6];
        vereinsWahlFeld.m_NextBildPos = Positions[7];
        vereinsWahlFeld.m_TextLabel.m_Pos = Positions[8];
        vereinsWahlFeld.m_TextLabel.m_Farbe = Enums.Farbe.schwarz;
        vereinsWahlFeld.m_TextLabel.m_Fontgr = 20;
        vereinsWahlFeld.m_Auswahl = 0;
    }

    public virtual void PaintModular(int WindowID)
    {
        guiToken.PaintBlank(2);
        // The position is set again from slot 0 before every paint.
        instance.SetPos((int)Positions[0].xMin, (int)Positions[0].yMin, (int)Positions[0].xMax, (int)Positions[0].yMax);
        Paint();
    }


    public virtual bool Paint()
	{
		GUI_Token.PMatrix (true);

		PaintStretchBG ();
		PaintScreen ();
		return false;
	}

	public virtual void PaintScreen()
	{
        GUI.DrawTexture(Positions[0], guiToken.Popup[12]);
        m_Text.Paint();
        scrollLabel.Paint();
        Headline.Paint();
        if (WappenLiga != null)
        {
            GUI.DrawTexture(Positions[11],WappenLiga);
        }
        scrollLabelchoosen.Paint();
        // Paint returns the new index, so comparing it with the old one detects a change of club.
        int tempAuswahl = vereinsWahlFeld.m_Auswahl;
        vereinsWahlFeld.m_Auswahl = vereinsWahlFeld.Paint();
        if(tempAuswahl != vereinsWahlFeld.m_Auswahl) { UpdateVerein(); }
		if (ExitButton.Paint()) { KlickEvent(1); }
    }

	/// <summary>
	/// Case 0 does nothing, case 1 closes the popup, and any other value is ignored. After case 1
	/// both the current popup and zurueckSchirm end as Keiner before Main.Ruecktritt runs.
	/// </summary>
	public virtual void KlickEvent(int welches)
	{
		switch (welches) {
		case 0:
            break;
		case 1:
            Main_Grafik.instance.currentPopSchirm = zurueckSchirm; zurueckSchirm = PopSchirme.Keiner;
            Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
            Main.Ruecktritt();


            break;
		}
	}

    /// <summary>
    /// An index outside the list keeps the previous club and crest, but the text is still rebuilt
    /// for that club.
    /// </summary>
    void UpdateVerein() //andere Verein wählen
    {
        if (vereinsWahlFeld.m_Auswahl < vereine.Count)
        {
            chosenVerein = vereine[vereinsWahlFeld.m_Auswahl];
            bool wappentempflag = false;
            WappenLiga = Wappen_Token.GetVereinswappen(chosenVerein, ref wappentempflag);
        }
        getVereinsInfos();
    }

    /// <summary>
    /// Copies the clubs, empties the field, then adds crest and name for each club. Only the first
    /// club becomes chosenVerein and gets its text built here.
    /// </summary>
    void ConfigVereine() //Setze MultiSelect-Feld
    {
        vereine.Clear();
        foreach (Verein V in NutzerLiga.m_Mannschaften) { vereine.Add(V); }
        bool bpfl = false;
        vereinsWahlFeld.Nullstellen();
        foreach (Verein V in vereine)
        {
            bool wappentempflag = false;
            vereinsWahlFeld.FillArray(Wappen_Token.GetVereinswappen(V, ref wappentempflag), V.m_Name);
            if(!bpfl)
            {
                bpfl = true;
                chosenVerein = V;
                getVereinsInfos();
            }
        }
    }

	public static void LoadPositons()
	{
		Positions = PosReader.readPositions (Application.dataPath +"/../welt" + "/Layout" + "/TransferDialog.csv");
	}

    /// <summary>
    /// Twenty empty rectangles until loaded; this code uses slots 0 to 9 and 11.
    /// </summary>
    public static Rect[] Positions = new Rect[20];

    private void getVereinsInfos()
    {
        SetScrolllabel(chosenVerein, scrollLabelchoosen);
    }
}
