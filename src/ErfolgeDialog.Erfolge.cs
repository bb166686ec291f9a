/*
 * Shows a career trophy screen. Four vertical button lists group the player's titles, and the
 * chosen entry fills a count label, a two-part info label and a looping trophy video or still
 * picture. GetInstance keeps one shared instance, sets up its layout and texts, and starts the
 * video. The four ...PokalSelektiert fields hold the active row, and -99 means none. A click in
 * one list sets its own field, resets the other three to -99, then runs Aufruf and SetSchirm.
 * SetSchirm ends with SetInfos, which reads the career history and chooses the media index
 * AnzeigePokal that Paint draws.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Derives from PopDialog and overrides SetSchirm, Paint and KlickEvent. GetInstance switches all
/// seven inherited mit_ flags off for this screen.
/// </summary>
public class ErfolgeDialog_Erfolge : PopDialog
{
    /// <summary>
    /// Shared instance created lazily by GetInstance. GetInstance registers the event handler only
    /// for the instance it creates itself.
    /// </summary>
    private static ErfolgeDialog_Erfolge instance;

    /// <summary>
    /// First of four vertical lists. Each is built once in SetSchirm with a fixed row count of 7,
    /// 11, 4 or 2. The row index a list returns from its Paint call becomes the case value that
    /// SetInfos switches on.
    /// </summary>
    public Button_Menue VereinNationalNaviVerti;

    public Button_Menue VereinInternationalNaviVerti;

    public Button_Menue NationalteamNaviVerti;

    public Button_Menue SonstigeNaviVerti;

    /// <summary>
    /// Selected row per list, with -99 marking a list that has nothing selected. This field starts
    /// at the int default 0 and the other three at -99, so the first row of the national club list
    /// is shown when the screen first opens. Nullstellen restores the same state.
    /// </summary>
    public int VereinNationalPokalSelektiert;

    public int VereinInternationalPokalSelektiert = -99;

    public int NationalteamPokalSelektiert = -99;

    public int SonstigePokalSelektiert = -99;

    public int SelTabelle;

    /// <summary>
    /// Index into PokaleToken.instance.PokalVideos for the clip that plays. The value 25 is handled
    /// apart: Paint then draws Pokalbilder[25] as a still image instead of the video. Only SetInfos
    /// assigns it in this class.
    /// </summary>
    public int AnzeigePokal;

    private Pokal pPokal;

    /// <summary>
    /// Fetched again from Main each time GetInstance hands out the dialog.
    /// </summary>
    private Welt pWelt;

    public Label keinEintrag;

    /// <summary>
    /// Header labels. SetSchirm places all six. Paint draws indices 0, 3, 4 and 5 above the four
    /// lists, each only when its list has at least one button.
    /// </summary>
    public Label[] Ueber = new Label[6];

    /// <summary>
    /// Found once in the scene by GetVideoPlayer and then shared by Aufruf, RestartVideoPlayer and
    /// Paint.
    /// </summary>
    public SimpelVideoPlayer universalVideoPlayer;

    /// <summary>
    /// Shows the title name and, on a second line, either the count or a fallback text.
    /// </summary>
    public Label erfolgAnzahlLabel;

    /// <summary>
    /// Receives two strings per entry: m_Text from getTitelInfo with the default
    /// NameOrJahrOderWoertlich, and m_ZweitText with that argument set to false.
    /// </summary>
    public DoubleScrollLabel erfolgInfoLabel;

    public Label BoxU;

    /// <summary>
    /// Resolves the video player at construction, so Aufruf in GetInstance finds the field already
    /// filled.
    /// </summary>
    public ErfolgeDialog_Erfolge()
    {
        GetVideoPlayer();
    }

    /// <summary>
    /// Puts the four selections back to their starting values and makes sure the player is
    /// resolved. It does not call SetSchirm, so the labels, the list highlights and AnzeigePokal
    /// keep their old values until the next SetSchirm call.
    /// </summary>
    public void Nullstellen()
    {
        VereinNationalPokalSelektiert = 0;
        SonstigePokalSelektiert = -99;
        VereinInternationalPokalSelektiert = -99;
        NationalteamPokalSelektiert = -99;
        GetVideoPlayer();
    }

    /// <summary>
    /// Order matters here. SetSchirm must run before SetTexte, because SetTexte dereferences BoxU,
    /// Ueber and the lists' buttons, which SetSchirm creates on first use. CheckInEvents runs only
    /// on the call that creates the instance, so the handler is subscribed once. Every call, first
    /// or later, restarts the video through Aufruf and resets the display flags and pWelt.
    /// </summary>
    public static ErfolgeDialog_Erfolge GetInstance()
    {
        if (ErfolgeDialog_Erfolge.instance == null)
        {
            // The constructor already looks up the video player before events are registered and
            // before the layout is built.
            ErfolgeDialog_Erfolge.instance = new ErfolgeDialog_Erfolge();
            ErfolgeDialog_Erfolge.instance.CheckInEvents();
            ErfolgeDialog_Erfolge.instance.SetSchirm();
            ErfolgeDialog_Erfolge.instance.SetTexte();
        }
        else
        {
            ErfolgeDialog_Erfolge.instance.SetSchirm();
            ErfolgeDialog_Erfolge.instance.SetTexte();
        }
        // Plays PokalVideos[AnzeigePokal] with looping on, using whatever index the most recent
        // SetInfos run left behind.
        ErfolgeDialog_Erfolge.instance.Aufruf();
        // These seven inherited flags are set to false after Aufruf on every call, so any change a
        // caller made to them between openings is undone.
        ErfolgeDialog_Erfolge.instance.mit_Portrait = false;
        ErfolgeDialog_Erfolge.instance.mit_HUD = false;
        ErfolgeDialog_Erfolge.instance.mit_WeiterButton = false;
        ErfolgeDialog_Erfolge.instance.mit_Verein = false;
        ErfolgeDialog_Erfolge.instance.mit_QuickMenue = false;
        ErfolgeDialog_Erfolge.instance.mitIconMenue = false;
        ErfolgeDialog_Erfolge.instance.mit_Logo = false;
        // pWelt is refreshed from Main on each call rather than being taken once at creation.
        ErfolgeDialog_Erfolge.instance.pWelt = Main.instance.GetSpielewelt();
        return ErfolgeDialog_Erfolge.instance;
    }

    /// <summary>
    /// Looks the scene object up by name only while the field is null, so repeated calls cost
    /// nothing after the first success. GameObject.Find returns null when no active object has that
    /// name, and the chained GetComponent call would then throw a NullReferenceException.
    /// </summary>
    public void GetVideoPlayer()
    {
        if (universalVideoPlayer == null)
        {
            universalVideoPlayer = GameObject.Find("SimpelVideoPlayer").GetComponent<SimpelVideoPlayer>();
        }
    }

    /// <summary>
    /// Called from GetInstance and from every list click before SetSchirm. At that moment
    /// AnzeigePokal still holds the previous entry, so this replays the current clip. SetInfos
    /// restarts playback a second time only if the index then changes.
    /// </summary>
    public void Aufruf()
    {
        RestartVideoPlayer();
    }

    /// <summary>
    /// GetVideoPlayer runs first so the cached field is filled before VP is touched. Looping is
    /// switched on before PlayVideoManager starts the clip chosen by AnzeigePokal.
    /// </summary>
    private void RestartVideoPlayer()
    {
        GetVideoPlayer();
        universalVideoPlayer.VP.isLooping = true;
        universalVideoPlayer.PlayVideoManager(PokaleToken.instance.PokalVideos[AnzeigePokal], null, true);
    }

    private void GetSpieltagsAnzeige()
    {
        Pokal pPokal = this.pPokal;
    }

    public void PaintSelektfelder()
    {
    }

    /// <summary>
    /// Rebuilds the layout on every call. Each label and list is created only if null, but
    /// position, alignment, colour and font are reassigned each time, so the same method serves the
    /// first setup and every refresh after a click. It ends with SetTexte and then SetInfos, so
    /// button texts exist before the selection is applied.
    /// </summary>
    public override void SetSchirm()
    {
        if (keinEintrag == null)
        {
            keinEintrag = new Label();
        }
        // This label takes its rectangle from PositionHolder.NationalDialogPos, while every other
        // element here uses ErfolgeDialog.Positions.
        keinEintrag.m_Pos = PositionHolder.NationalDialogPos[7];
        keinEintrag.m_Alligment = TextAnchor.MiddleCenter;
        keinEintrag.m_Farbe = Enums.Farbe.schwarz;
        keinEintrag.m_Fontgr = 20;
        keinEintrag.m_Text = Sprache.Text(571);
        if (Ueber[0] == null)
        {
            Ueber[0] = new Label();
        }
        // All six headers get the same centred white 18-point text on background LabelBG[1]; only
        // the rectangle differs.
        Ueber[0].m_Pos = ErfolgeDialog.Positions[10];
        Ueber[0].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[0].m_Farbe = Enums.Farbe.weiss;
        Ueber[0].m_Fontgr = 18;
        Ueber[0].m_BGImage = GUI_Token.instance.LabelBG[1];
        if (Ueber[1] == null)
        {
            Ueber[1] = new Label();
        }
        Ueber[1].m_Pos = ErfolgeDialog.Positions[8];
        Ueber[1].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[1].m_Farbe = Enums.Farbe.weiss;
        Ueber[1].m_Fontgr = 18;
        Ueber[1].m_BGImage = GUI_Token.instance.LabelBG[1];
        if (Ueber[2] == null)
        {
            Ueber[2] = new Label();
        }
        Ueber[2].m_Pos = ErfolgeDialog.Positions[9];
        Ueber[2].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[2].m_Farbe = Enums.Farbe.weiss;
        Ueber[2].m_Fontgr = 18;
        Ueber[2].m_BGImage = GUI_Token.instance.LabelBG[1];
        if (Ueber[3] == null)
        {
            Ueber[3] = new Label();
        }
        Ueber[3].m_Pos = ErfolgeDialog.Positions[19];
        Ueber[3].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[3].m_Farbe = Enums.Farbe.weiss;
        Ueber[3].m_Fontgr = 18;
        Ueber[3].m_BGImage = GUI_Token.instance.LabelBG[1];
        if (Ueber[4] == null)
        {
            Ueber[4] = new Label();
        }
        Ueber[4].m_Pos = ErfolgeDialog.Positions[20];
        Ueber[4].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[4].m_Farbe = Enums.Farbe.weiss;
        Ueber[4].m_Fontgr = 18;
        Ueber[4].m_BGImage = GUI_Token.instance.LabelBG[1];
        if (Ueber[5] == null)
        {
            Ueber[5] = new Label();
        }
        Ueber[5].m_Pos = ErfolgeDialog.Positions[21];
        Ueber[5].m_Alligment = TextAnchor.MiddleCenter;
        Ueber[5].m_Farbe = Enums.Farbe.weiss;
        Ueber[5].m_Fontgr = 18;
        Ueber[5].m_BGImage = GUI_Token.instance.LabelBG[1];
        // zeilenNational is the number of rows in this list, and SetTexte fills exactly this many buttons.
        // The button count and the texts must change together.
        int zeilenNational = 7;
        // The list object and its first start rectangle are created only once. Later SetSchirm
        // calls reuse the object and just reapply the settings below.
        if (VereinNationalNaviVerti == null)
        {
            VereinNationalNaviVerti = new Button_Menue(zeilenNational, mitDebug: false);
            VereinNationalNaviVerti.m_ScrollAnzeigeElemente = 10;
            VereinNationalNaviVerti.m_Startpos = ErfolgeDialog.Positions[31];
            // Rect is a struct, so changing xMax here alters only the menu's copy of
            // Positions[31], never the shared position table.
            VereinNationalNaviVerti.m_Startpos.xMax = (int)ErfolgeDialog.Positions[1].xMax;
            VereinNationalNaviVerti.m_ButtonTyp = 60;
            VereinNationalNaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        // Chooses the start rectangle by whether all rows fit in the visible window. Here 10
        // visible rows against 7 rows means the test holds and Positions[32] is used. This runs on
        // every call and replaces the start rectangle set at creation.
        if (VereinNationalNaviVerti.m_ScrollAnzeigeElemente >= zeilenNational)
        {
            VereinNationalNaviVerti.m_Startpos = ErfolgeDialog.Positions[32];
        }
        else
        {
            VereinNationalNaviVerti.m_Startpos = ErfolgeDialog.Positions[31];
        }
        VereinNationalNaviVerti.m_AnzahlButtons = zeilenNational;
        // Row spacing is taken from the height of Positions[31], whichever start rectangle the
        // test above chose.
        VereinNationalNaviVerti.m_Abstand = (int)ErfolgeDialog.Positions[31].height;
        VereinNationalNaviVerti.m_Fontgr = 18;
        // StartB is called after the count, spacing and font are set. The scroll values below are
        // applied after it, in that order, on every SetSchirm call.
        VereinNationalNaviVerti.StartB();
        // The visible count is set again to the same 10 used in the fit test above, and SetScroll
        // reads it on the next line.
        VereinNationalNaviVerti.m_ScrollAnzeigeElemente = 10;
        VereinNationalNaviVerti.mitScroll = true;
        VereinNationalNaviVerti.SetScroll(VereinNationalNaviVerti.m_ScrollAnzeigeElemente);
        VereinNationalNaviVerti.m_ScrollPos = ErfolgeDialog.Positions[33];
        // The mouse-wheel area copies the scroll rectangle. Setting xMin on the copy moves only
        // its left edge to the list's left edge and keeps its right edge, so the wheel area spans
        // the list and the scroll rectangle together.
        VereinNationalNaviVerti.m_Scroll.m_MausradPos = VereinNationalNaviVerti.m_ScrollPos;
        VereinNationalNaviVerti.m_Scroll.m_MausradPos.xMin = VereinNationalNaviVerti.m_Startpos.xMin;
        VereinNationalNaviVerti.m_ScrollTyp = 6;
        VereinNationalNaviVerti.m_Scroll.KlickIntervall = 2f;
        int zeilenInternational = 11;
        if (VereinInternationalNaviVerti == null)
        {
            VereinInternationalNaviVerti = new Button_Menue(zeilenInternational, mitDebug: false);
            VereinInternationalNaviVerti.m_ScrollAnzeigeElemente = 4;
            VereinInternationalNaviVerti.m_Startpos = ErfolgeDialog.Positions[22];
            VereinInternationalNaviVerti.m_Startpos.xMax = (int)ErfolgeDialog.Positions[1].xMax;
            VereinInternationalNaviVerti.m_ButtonTyp = 60;
            VereinInternationalNaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        // 4 visible rows against 11 rows fails the test, so Positions[22] remains the start
        // rectangle and this list scrolls.
        if (VereinInternationalNaviVerti.m_ScrollAnzeigeElemente >= zeilenInternational)
        {
            VereinInternationalNaviVerti.m_Startpos = ErfolgeDialog.Positions[24];
        }
        else
        {
            VereinInternationalNaviVerti.m_Startpos = ErfolgeDialog.Positions[22];
        }
        VereinInternationalNaviVerti.m_AnzahlButtons = zeilenInternational;
        VereinInternationalNaviVerti.m_Abstand = (int)ErfolgeDialog.Positions[22].height;
        VereinInternationalNaviVerti.m_Fontgr = 18;
        VereinInternationalNaviVerti.StartB();
        VereinInternationalNaviVerti.m_ScrollAnzeigeElemente = 4;
        VereinInternationalNaviVerti.mitScroll = true;
        VereinInternationalNaviVerti.SetScroll(VereinInternationalNaviVerti.m_ScrollAnzeigeElemente);
        VereinInternationalNaviVerti.m_ScrollPos = ErfolgeDialog.Positions[23];
        VereinInternationalNaviVerti.m_Scroll.m_MausradPos = VereinInternationalNaviVerti.m_ScrollPos;
        VereinInternationalNaviVerti.m_Scroll.m_MausradPos.xMin = VereinInternationalNaviVerti.m_Startpos.xMin;
        VereinInternationalNaviVerti.m_ScrollTyp = 6;
        VereinInternationalNaviVerti.m_Scroll.KlickIntervall = 2f;
        int zeilenNationalteam = 4;
        if (NationalteamNaviVerti == null)
        {
            NationalteamNaviVerti = new Button_Menue(zeilenNationalteam, mitDebug: false);
            NationalteamNaviVerti.m_ScrollAnzeigeElemente = 4;
            NationalteamNaviVerti.m_Startpos = ErfolgeDialog.Positions[25];
            NationalteamNaviVerti.m_Startpos.xMax = (int)ErfolgeDialog.Positions[1].xMax;
            NationalteamNaviVerti.m_ButtonTyp = 60;
            NationalteamNaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        // 4 rows against 4 visible rows passes the greater-or-equal test, so Positions[27] is
        // used.
        if (NationalteamNaviVerti.m_ScrollAnzeigeElemente >= zeilenNationalteam)
        {
            NationalteamNaviVerti.m_Startpos = ErfolgeDialog.Positions[27];
        }
        else
        {
            NationalteamNaviVerti.m_Startpos = ErfolgeDialog.Positions[25];
        }
        NationalteamNaviVerti.m_AnzahlButtons = zeilenNationalteam;
        NationalteamNaviVerti.m_Abstand = (int)ErfolgeDialog.Positions[25].height;
        NationalteamNaviVerti.m_Fontgr = 18;
        NationalteamNaviVerti.StartB();
        NationalteamNaviVerti.m_ScrollAnzeigeElemente = 4;
        NationalteamNaviVerti.mitScroll = true;
        NationalteamNaviVerti.SetScroll(NationalteamNaviVerti.m_ScrollAnzeigeElemente);
        NationalteamNaviVerti.m_ScrollPos = ErfolgeDialog.Positions[26];
        NationalteamNaviVerti.m_Scroll.m_MausradPos = NationalteamNaviVerti.m_ScrollPos;
        NationalteamNaviVerti.m_Scroll.m_MausradPos.xMin = NationalteamNaviVerti.m_Startpos.xMin;
        NationalteamNaviVerti.m_ScrollTyp = 6;
        NationalteamNaviVerti.m_Scroll.KlickIntervall = 2f;
        int zeilenSonstige = 2;
        if (SonstigeNaviVerti == null)
        {
            SonstigeNaviVerti = new Button_Menue(zeilenSonstige, mitDebug: false);
            SonstigeNaviVerti.m_ScrollAnzeigeElemente = 4;
            SonstigeNaviVerti.m_Startpos = ErfolgeDialog.Positions[28];
            SonstigeNaviVerti.m_Startpos.xMax = (int)ErfolgeDialog.Positions[1].xMax;
            SonstigeNaviVerti.m_ButtonTyp = 60;
            SonstigeNaviVerti.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        // 2 rows against 4 visible rows passes the test, so Positions[30] is used.
        if (SonstigeNaviVerti.m_ScrollAnzeigeElemente >= zeilenSonstige)
        {
            SonstigeNaviVerti.m_Startpos = ErfolgeDialog.Positions[30];
        }
        else
        {
            SonstigeNaviVerti.m_Startpos = ErfolgeDialog.Positions[28];
        }
        SonstigeNaviVerti.m_AnzahlButtons = zeilenSonstige;
        SonstigeNaviVerti.m_Abstand = (int)ErfolgeDialog.Positions[28].height;
        SonstigeNaviVerti.m_Fontgr = 18;
        SonstigeNaviVerti.StartB();
        SonstigeNaviVerti.m_ScrollAnzeigeElemente = 4;
        SonstigeNaviVerti.mitScroll = true;
        SonstigeNaviVerti.SetScroll(SonstigeNaviVerti.m_ScrollAnzeigeElemente);
        SonstigeNaviVerti.m_ScrollPos = ErfolgeDialog.Positions[29];
        SonstigeNaviVerti.m_Scroll.m_MausradPos = SonstigeNaviVerti.m_ScrollPos;
        SonstigeNaviVerti.m_Scroll.m_MausradPos.xMin = SonstigeNaviVerti.m_Startpos.xMin;
        SonstigeNaviVerti.m_ScrollTyp = 6;
        SonstigeNaviVerti.m_Scroll.KlickIntervall = 2f;
        if (BoxU == null)
        {
            BoxU = new Label();
        }
        BoxU.m_Pos = ErfolgeDialog.Positions[6];
        BoxU.m_Alligment = TextAnchor.MiddleLeft;
        BoxU.m_Farbe = Enums.Farbe.schwarz;
        BoxU.m_Fontgr = 18;
        // Created once and restyled on each call like the other labels, with a larger bold
        // 36-point font for the title name and count.
        if (erfolgAnzahlLabel == null)
        {
            erfolgAnzahlLabel = new Label();
        }
        erfolgAnzahlLabel.m_Pos = ErfolgeDialog.Positions[41];
        erfolgAnzahlLabel.m_Alligment = TextAnchor.MiddleCenter;
        erfolgAnzahlLabel.m_Farbe = Enums.Farbe.schwarz;
        erfolgAnzahlLabel.m_Fontgr = 36;
        erfolgAnzahlLabel.m_FontStyle = FontStyle.Bold;
        if (erfolgInfoLabel == null)
        {
            erfolgInfoLabel = new DoubleScrollLabel();
        }
        erfolgInfoLabel.m_Pos = ErfolgeDialog.Positions[42];
        erfolgInfoLabel.m_Farbe = Enums.Farbe.schwarz;
        erfolgInfoLabel.m_SchriftFarbe = Enums.Farbe.schwarz;
        erfolgInfoLabel.m_Fontgr = 18;
        SetTexte();
        // SetInfos runs last because it writes m_Sel and m_Selector on all four lists, and each
        // list must already exist.
        SetInfos();
    }

    /// <summary>
    /// Picks the entry to show. The lists are tested in a fixed order and the first field not equal
    /// to -99 wins, so the national club list would take precedence if two were ever set. For that
    /// entry it reads the current player's career history and fills both labels. It highlights the
    /// row in its own list and clears the highlight in the other three. Finally it maps the trophy
    /// index to AnzeigePokal and restarts the video when that index changed.
    /// </summary>
    private void SetInfos()
    {
        // pokalIndex is the trophy media index for the chosen entry. It stays 0 if the selected value
        // matches no case, and that then selects media slot 0.
        int pokalIndex = 0;
        // The index at entry is kept so the end of the method can detect a change.
        int anzeigePokal = AnzeigePokal;
        int titelAnzahl = 0;
        string text = "";
        // The current player is fetched on every call, so the shown data follows whoever is
        // current at refresh time.
        Nutzer currentPlayer = Game.getcurrentPlayer();
        if (VereinNationalPokalSelektiert != -99)
        {
            // Copies the stored selection into the list so that the highlighted row matches the
            // info shown.
            VereinNationalNaviVerti.m_Sel = VereinNationalPokalSelektiert;
            switch (VereinNationalPokalSelektiert)
            {
                // Pattern shared by most cases. A non-zero count shows the number under the title
                // name. A zero count shows a fallback text and asks getTitelInfo for the not-won
                // variant through NochNichtGewonnen. For example, with 3 titles the count label
                // reads the title name, a line break and 3.
                case 0:
                    pokalIndex = 23;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(0);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(0);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(0, NameOrJahrOderWoertlich: false);
                        // With titles and this check true, media index 23 is replaced by 0. With
                        // titles but the check false, 23 stays.
                        if (currentPlayer.m_NutzerKarriereHistorie.warJemalsMeisterErsteLigaDeutschland())
                        {
                            pokalIndex = 0;
                        }
                    }
                    else
                    {
                        // With no title, this case and case 1 show the best placement string from
                        // the history instead of a fixed language text.
                        text = currentPlayer.m_NutzerKarriereHistorie.getBestPlatzierungString(0);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(0, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(0, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(0) + "\n" + text;
                    break;
                case 1:
                    pokalIndex = 22;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(13);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(13);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(13, NameOrJahrOderWoertlich: false);
                        // Same swap as case 0: 22 becomes 15 when
                        // warJemalsTorjaegerErsteLigaDeutschland returns true.
                        if (currentPlayer.m_NutzerKarriereHistorie.warJemalsTorjaegerErsteLigaDeutschland())
                        {
                            pokalIndex = 15;
                        }
                    }
                    else
                    {
                        text = currentPlayer.m_NutzerKarriereHistorie.getBestPlatzierungString(13);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(13, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(13, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(13) + "\n" + text;
                    break;
                case 2:
                    pokalIndex = 1;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(1);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(1);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(1, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        // Cases without a placement string fall back to language text 1720, 1721
                        // or 1722, depending on the case.
                        text = Sprache.Text(1720);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(1, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(1, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(1) + "\n" + text;
                    break;
                case 3:
                    pokalIndex = 3;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(2);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(2);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(2, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1720);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(2, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(2, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(2) + "\n" + text;
                    break;
                case 4:
                    pokalIndex = 2;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(6);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(6);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(6, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1720);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(6, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(6, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(6) + "\n" + text;
                    break;
                case 5:
                    pokalIndex = 13;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(14);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(14);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(14, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1721);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(14, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(14, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(14) + "\n" + text;
                    break;
                case 6:
                    // Index 25 is the value that Paint shows as the still image, so choosing this
                    // entry never starts a video.
                    pokalIndex = 25;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(15);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(15);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(15, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1722);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(15, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(15, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(15) + "\n" + text;
                    break;
            }
            // Clearing the selector flag and setting m_Sel to -1 on the other three lists leaves
            // only the active list highlighted.
            VereinInternationalNaviVerti.m_Selector = false;
            VereinInternationalNaviVerti.m_Sel = -1;
            NationalteamNaviVerti.m_Selector = false;
            NationalteamNaviVerti.m_Sel = -1;
            SonstigeNaviVerti.m_Selector = false;
            SonstigeNaviVerti.m_Sel = -1;
        }
        else if (VereinInternationalPokalSelektiert != -99)
        {
            // International club rows 0 to 10 map one to one onto the eleven buttons that SetTexte
            // labels.
            VereinInternationalNaviVerti.m_Sel = VereinInternationalPokalSelektiert;
            switch (VereinInternationalPokalSelektiert)
            {
                case 0:
                    pokalIndex = 3;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(7);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(7);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(7, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1720);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(7, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(7, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(7) + "\n" + text;
                    break;
                case 1:
                    pokalIndex = 4;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(3);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(3);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(3, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1720);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(3, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(3, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(3) + "\n" + text;
                    break;
                case 2:
                    pokalIndex = 5;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(4);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(4);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(4, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1720);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(4, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(4, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(4) + "\n" + text;
                    break;
                case 3:
                    pokalIndex = 6;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(5);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(5);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(5, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1720);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(5, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(5, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(5) + "\n" + text;
                    break;
                case 4:
                    // No career data is read for this row. Only media index 24 is chosen, and both
                    // labels are emptied.
                    pokalIndex = 24;
                    text = "";
                    erfolgAnzahlLabel.m_Text = text;
                    erfolgInfoLabel.m_Text = "";
                    erfolgInfoLabel.m_ZweitText = "";
                    break;
                case 5:
                    pokalIndex = 21;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(16);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(16);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(16, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1721);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(16, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(16, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(16) + "\n" + text;
                    break;
                case 6:
                    pokalIndex = 14;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(17);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(17);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(17, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1721);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(17, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(17, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(17) + "\n" + text;
                    break;
                // This entry sets only the media index. Both labels are cleared so no text from
                // the previous selection stays visible.
                case 7:
                    pokalIndex = 8;
                    text = "";
                    erfolgAnzahlLabel.m_Text = text;
                    erfolgInfoLabel.m_Text = "";
                    erfolgInfoLabel.m_ZweitText = "";
                    break;
                case 8:
                    pokalIndex = 16;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(18);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(18);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(18, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1721);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(18, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(18, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(18) + "\n" + text;
                    break;
                case 9:
                    pokalIndex = 12;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(19);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(19);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(19, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1721);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(19, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(19, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(19) + "\n" + text;
                    break;
                case 10:
                    // Index 25 again, as in national case 6, so Paint shows the still image and no
                    // restart follows.
                    pokalIndex = 25;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(20);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(20);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(20, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1722);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(20, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(20, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(20) + "\n" + text;
                    break;
            }
            // Same clearing as after the national block, applied here to the national club,
            // national-team and remaining lists.
            VereinNationalNaviVerti.m_Selector = false;
            VereinNationalNaviVerti.m_Sel = -1;
            NationalteamNaviVerti.m_Selector = false;
            NationalteamNaviVerti.m_Sel = -1;
            SonstigeNaviVerti.m_Selector = false;
            SonstigeNaviVerti.m_Sel = -1;
        }
        else if (NationalteamPokalSelektiert != -99)
        {
            // National-team rows 0 to 3 map onto the four buttons of this list.
            NationalteamNaviVerti.m_Sel = NationalteamPokalSelektiert;
            switch (NationalteamPokalSelektiert)
            {
                case 0:
                    pokalIndex = 10;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(9);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(9);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(9, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1720);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(9, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(9, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(9) + "\n" + text;
                    break;
                case 1:
                    pokalIndex = 9;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(8);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(8);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(8, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1720);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(8, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(8, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(8) + "\n" + text;
                    break;
                case 2:
                    pokalIndex = 11;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(10);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(10);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(10, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1720);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(10, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(10, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(10) + "\n" + text;
                    break;
                case 3:
                    pokalIndex = 20;
                    // This row adds two history ids together. With 1 title under id 11 and 2 under
                    // id 12, the label shows 3, and the info strings of both ids are joined in
                    // that order. The heading uses only the name of id 11.
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(11) + currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(12);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(11) + currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(12);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(11, NameOrJahrOderWoertlich: false) + currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(12, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1720);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(11, NochNichtGewonnen: true) + currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(12, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(11, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true) + currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(12, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(11) + "\n" + text;
                    break;
            }
            VereinNationalNaviVerti.m_Selector = false;
            VereinNationalNaviVerti.m_Sel = -1;
            VereinInternationalNaviVerti.m_Selector = false;
            VereinInternationalNaviVerti.m_Sel = -1;
            SonstigeNaviVerti.m_Selector = false;
            SonstigeNaviVerti.m_Sel = -1;
        }
        else if (SonstigePokalSelektiert != -99)
        {
            // Only rows 0 and 1 exist here, matching the two buttons of this list.
            SonstigeNaviVerti.m_Sel = SonstigePokalSelektiert;
            switch (SonstigePokalSelektiert)
            {
                case 0:
                    pokalIndex = 17;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(21);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(21);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(21, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1721);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(21, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(21, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(21) + "\n" + text;
                    break;
                case 1:
                    pokalIndex = 18;
                    titelAnzahl = currentPlayer.m_NutzerKarriereHistorie.getTitelAnzahl(22);
                    if (titelAnzahl != 0)
                    {
                        text = titelAnzahl.ToString() ?? "";
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(22);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(22, NameOrJahrOderWoertlich: false);
                    }
                    else
                    {
                        text = Sprache.Text(1721);
                        erfolgInfoLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(22, NochNichtGewonnen: true);
                        erfolgInfoLabel.m_ZweitText = currentPlayer.m_NutzerKarriereHistorie.getTitelInfo(22, NameOrJahrOderWoertlich: false, NochNichtGewonnen: true);
                    }
                    erfolgAnzahlLabel.m_Text = currentPlayer.m_NutzerKarriereHistorie.getTitelName(22) + "\n" + text;
                    break;
            }
            VereinNationalNaviVerti.m_Selector = false;
            VereinNationalNaviVerti.m_Sel = -1;
            VereinInternationalNaviVerti.m_Selector = false;
            VereinInternationalNaviVerti.m_Sel = -1;
            NationalteamNaviVerti.m_Selector = false;
            NationalteamNaviVerti.m_Sel = -1;
        }
        // Clamps the index to the video array. Values below Length - 1 are kept, 25 is kept for
        // the still image, and anything else falls back to 0. With 26 videos, index 24 is kept and
        // 25 reaches the last branch and is kept too. With 20 videos, index 23 would become 0.
        if (pokalIndex < PokaleToken.instance.PokalVideos.Length - 1)
        {
            AnzeigePokal = pokalIndex;
        }
        else if (pokalIndex != 25)
        {
            AnzeigePokal = 0;
        }
        else
        {
            AnzeigePokal = pokalIndex;
        }
        // This restart is skipped when the index is unchanged from its value at entry, or when it
        // is the still-image value 25.
        if (AnzeigePokal != 25 && AnzeigePokal != anzeigePokal)
        {
            RestartVideoPlayer();
        }
    }

    /// <summary>
    /// Fills the visible header texts and every button label from the language table, each passed
    /// through KuerzenmitLeer with a limit of 24. The row order must match the case order in
    /// SetInfos, because the clicked row index is used directly as the case value. m_Ebene is set
    /// to 1 on every button.
    /// </summary>
    private void SetTexte()
    {
        BoxU.m_Text = Sprache.Text(1567);
        Ueber[0].m_Text = Sprache.Text(1256);
        Ueber[3].m_Text = Sprache.Text(751);
        Ueber[4].m_Text = Sprache.Text(496);
        Ueber[5].m_Text = Sprache.Text(1723);
        VereinNationalNaviVerti.button[0].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(605), 24);
        VereinNationalNaviVerti.button[0].m_Ebene = 1;
        VereinNationalNaviVerti.button[1].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(742), 24);
        VereinNationalNaviVerti.button[1].m_Ebene = 1;
        VereinNationalNaviVerti.button[2].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1093), 24);
        VereinNationalNaviVerti.button[2].m_Ebene = 1;
        VereinNationalNaviVerti.button[3].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1724), 24);
        VereinNationalNaviVerti.button[3].m_Ebene = 1;
        VereinNationalNaviVerti.button[4].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1725), 24);
        VereinNationalNaviVerti.button[4].m_Ebene = 1;
        VereinNationalNaviVerti.button[5].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(814), 24);
        VereinNationalNaviVerti.button[5].m_Ebene = 1;
        VereinNationalNaviVerti.button[6].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1078), 24);
        VereinNationalNaviVerti.button[6].m_Ebene = 1;
        // Row 4 here and row 3 of the national-team list share text 733, but in SetInfos the two
        // rows lead to different cases.
        VereinInternationalNaviVerti.button[0].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1570), 24);
        VereinInternationalNaviVerti.button[0].m_Ebene = 1;
        VereinInternationalNaviVerti.button[1].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1568), 24);
        VereinInternationalNaviVerti.button[1].m_Ebene = 1;
        VereinInternationalNaviVerti.button[2].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1569), 24);
        VereinInternationalNaviVerti.button[2].m_Ebene = 1;
        VereinInternationalNaviVerti.button[3].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1572), 24);
        VereinInternationalNaviVerti.button[3].m_Ebene = 1;
        VereinInternationalNaviVerti.button[4].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(733), 24);
        VereinInternationalNaviVerti.button[4].m_Ebene = 1;
        VereinInternationalNaviVerti.button[5].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1726), 24);
        VereinInternationalNaviVerti.button[5].m_Ebene = 1;
        VereinInternationalNaviVerti.button[6].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(818), 24);
        VereinInternationalNaviVerti.button[6].m_Ebene = 1;
        VereinInternationalNaviVerti.button[7].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(1607), 24);
        VereinInternationalNaviVerti.button[7].m_Ebene = 1;
        VereinInternationalNaviVerti.button[8].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(815), 24);
        VereinInternationalNaviVerti.button[8].m_Ebene = 1;
        VereinInternationalNaviVerti.button[9].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(816), 24);
        VereinInternationalNaviVerti.button[9].m_Ebene = 1;
        VereinInternationalNaviVerti.button[10].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(817), 24);
        VereinInternationalNaviVerti.button[10].m_Ebene = 1;
        NationalteamNaviVerti.button[0].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(138), 24);
        NationalteamNaviVerti.button[0].m_Ebene = 1;
        NationalteamNaviVerti.button[1].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(606), 24);
        NationalteamNaviVerti.button[1].m_Ebene = 1;
        NationalteamNaviVerti.button[2].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(604), 24);
        NationalteamNaviVerti.button[2].m_Ebene = 1;
        NationalteamNaviVerti.button[3].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(733), 24);
        NationalteamNaviVerti.button[3].m_Ebene = 1;
        SonstigeNaviVerti.button[0].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(820), 24);
        SonstigeNaviVerti.button[0].m_Ebene = 1;
        SonstigeNaviVerti.button[1].m_Text = StringHelper.KuerzenmitLeer(Sprache.Text(821), 24);
        SonstigeNaviVerti.button[1].m_Ebene = 1;
    }

    /// <summary>
    /// Draws the media area first, then the labels, then each header and list, but only when that
    /// list has at least one button. Clicks are detected inside the PaintNavi methods, so a click
    /// can rebuild the whole screen through SetSchirm in the middle of this pass. The method always
    /// returns false.
    /// </summary>
    public override bool Paint()
    {
        // AnzeigePokal 25 draws Pokalbilder[25] as a texture instead of the video. This matches
        // SetInfos, which never restarts the player for that value.
        if (AnzeigePokal != 25)
        {
            universalVideoPlayer.PaintSimpel(ErfolgeDialog.Positions[3]);
        }
        else
        {
            GUI.DrawTexture(ErfolgeDialog.Positions[3], PokaleToken.instance.Pokalbilder[25]);
        }
        BoxU.Paint();
        erfolgAnzahlLabel.Paint();
        erfolgInfoLabel.Paint();
        if (VereinNationalNaviVerti.m_AnzahlButtons > 0)
        {
            Ueber[0].Paint();
        }
        if (VereinNationalNaviVerti.m_AnzahlButtons > 0)
        {
            PaintNaviVereinNational();
        }
        if (VereinInternationalNaviVerti.m_AnzahlButtons > 0)
        {
            Ueber[3].Paint();
        }
        if (VereinInternationalNaviVerti.m_AnzahlButtons > 0)
        {
            PaintNaviVereinKontinental();
        }
        if (NationalteamNaviVerti.m_AnzahlButtons > 0)
        {
            Ueber[4].Paint();
        }
        if (NationalteamNaviVerti.m_AnzahlButtons > 0)
        {
            PaintNaviNationalteam();
        }
        if (SonstigeNaviVerti.m_AnzahlButtons > 0)
        {
            Ueber[5].Paint();
        }
        if (SonstigeNaviVerti.m_AnzahlButtons > 0)
        {
            PaintNaviSonstige();
        }
        return false;
    }

    /// <summary>
    /// Paints the list and treats a non-negative return as the clicked row. The row is stored, and
    /// the other three selections are reset to -99 so that SetInfos picks this list. Aufruf and
    /// then SetSchirm refresh the video and the whole screen.
    /// </summary>
    public void PaintNaviVereinNational()
    {
        int zeile = VereinNationalNaviVerti.Paint();
        if (zeile >= 0)
        {
            VereinNationalNaviVerti.m_Selector = true;
            VereinNationalPokalSelektiert = zeile;
            VereinNationalNaviVerti.m_Sel = zeile;
            SonstigePokalSelektiert = -99;
            VereinInternationalPokalSelektiert = -99;
            NationalteamPokalSelektiert = -99;
            Aufruf();
            SetSchirm();
        }
    }

    /// <summary>
    /// Same flow for the international club list. Clicking row 7, for example, sets
    /// VereinInternationalPokalSelektiert to 7, and SetInfos then picks media index 8 with empty
    /// labels.
    /// </summary>
    public void PaintNaviVereinKontinental()
    {
        int zeile = VereinInternationalNaviVerti.Paint();
        if (zeile >= 0)
        {
            VereinInternationalNaviVerti.m_Selector = true;
            VereinInternationalPokalSelektiert = zeile;
            VereinInternationalNaviVerti.m_Sel = zeile;
            VereinNationalPokalSelektiert = -99;
            SonstigePokalSelektiert = -99;
            NationalteamPokalSelektiert = -99;
            Aufruf();
            SetSchirm();
        }
    }

    /// <summary>
    /// Same flow for the national-team list. Clicking row 3 leads SetInfos to the combined count of
    /// history ids 11 and 12.
    /// </summary>
    public void PaintNaviNationalteam()
    {
        int zeile = NationalteamNaviVerti.Paint();
        if (zeile >= 0)
        {
            NationalteamNaviVerti.m_Selector = true;
            NationalteamPokalSelektiert = zeile;
            NationalteamNaviVerti.m_Sel = zeile;
            VereinNationalPokalSelektiert = -99;
            VereinInternationalPokalSelektiert = -99;
            SonstigePokalSelektiert = -99;
            Aufruf();
            SetSchirm();
        }
    }

    /// <summary>
    /// Same flow for the two-row list. Row 0 maps to history id 21 and media index 17, row 1 to id
    /// 22 and index 18.
    /// </summary>
    public void PaintNaviSonstige()
    {
        int zeile = SonstigeNaviVerti.Paint();
        if (zeile >= 0)
        {
            SonstigeNaviVerti.m_Selector = true;
            SonstigePokalSelektiert = zeile;
            SonstigeNaviVerti.m_Sel = zeile;
            VereinNationalPokalSelektiert = -99;
            VereinInternationalPokalSelektiert = -99;
            NationalteamPokalSelektiert = -99;
            Aufruf();
            SetSchirm();
        }
    }

    /// <summary>
    /// Left empty. Selection on this screen comes from the return values of the lists' Paint calls
    /// instead.
    /// </summary>
    public override void KlickEvent(int welches)
    {
    }

    /// <summary>
    /// GetInstance calls this only when it creates the instance, so RePaint is added to
    /// EventManager.RePaint once.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    /// <summary>
    /// Removing a newly built delegate works because C# delegate removal matches by method, and for
    /// this static RePaint there is no target to compare.
    /// </summary>
    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    /// <summary>
    /// Static handler that CheckInEvents subscribes. Its body is empty, so repaint events do no
    /// work in this class.
    /// </summary>
    public static void RePaint()
    {
    }
}
