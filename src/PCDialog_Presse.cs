/*
 * Runs the press-interview screen, both embedded in the PC dialog and as a standalone popup, for
 * the current player's interview inbox. A static phase drives everything: 0 is the list only, 1 an
 * interview offer, 2 the question round and 3 the result screen. Paint and PaintPopup dispatch on
 * that phase each frame, and button presses go through KlickEvent, which changes the phase, scores
 * answers through auswerten and builds the result text. SetSchirm must run once before SetTexte,
 * because it creates the labels and buttons that SetTexte fills. Most widgets exist twice, a plain
 * set and a _Popup set at their own Positions2 slots, and both sets are kept in step.
 */
using System.Collections.Generic;
using UnityEngine;

public class PCDialog_Presse : PopDialog
{
    private static PCDialog_Presse instance;

    public Label BoxU;

    public PCDialog_Presse()
    {
    }

    public void Nullstellen()
    {
    }

    /// <summary>
    /// Returns the single shared instance. On first creation it subscribes to RePaint and then
    /// builds the widgets with SetSchirm, which ends by calling SetTexte. On later calls it only
    /// refreshes texts, which is safe because the widgets already exist. The frame flags are forced
    /// off on every call, so any change made to them elsewhere lasts only until the next
    /// GetInstance.
    /// </summary>
    public static PCDialog_Presse GetInstance()
    {
        if (instance == null)
        {
            instance = new PCDialog_Presse();
            instance.CheckInEvents();
            instance.SetSchirm();
        }
        else
        {
            instance.SetTexte();
        }

        instance.mit_Portrait = false;
        instance.mit_HUD = false;
        instance.mit_WeiterButton = false;
        instance.mit_Verein = false;
        instance.mit_QuickMenue = false;
        instance.mitIconMenue = false;
        instance.mit_Logo = false;
        return instance;
    }

    /// <summary>
    /// Setting phase 0 makes the next PaintPopup call run InitPopupInterview, which loads the
    /// newest interview and moves to phase 1.
    /// </summary>
    internal void PreparePopup()
    {
        interviewPhase = 0;
    }

    /// <summary>
    /// Lays out every label and button from the shared PCDialog position tables. Most widgets are
    /// reused if they already exist and only restyled. The header label and the six image buttons
    /// are replaced on every call. Both Positions and Positions2 indices are fixed slots, with the
    /// popup set using its own slots in the 103 to 118 range. It must not be skipped before
    /// SetTexte or Paint, which dereference these fields without null checks.
    /// </summary>
    public override void SetSchirm()
    {
        if (BoxU == null)
        {
            BoxU = new Label();
        }

        BoxU.m_Pos = PCDialog.GetInstance().Positions[4];
        BoxU.m_Alligment = TextAnchor.MiddleCenter;
        BoxU.m_Farbe = Enums.Farbe.weiss;
        BoxU.m_Fontgr = 18;


        if (InterviewTextLabel == null)
        {
            InterviewTextLabel = new Label();
        }

        InterviewTextLabel.m_Pos = PCDialog.GetInstance().Positions2[43];
        InterviewTextLabel.m_Alligment = TextAnchor.UpperLeft;
        InterviewTextLabel.m_Farbe = Enums.Farbe.schwarz;
        InterviewTextLabel.m_Fontgr = 24;

        if (InterviewTextLabel_Popup == null)
        {
            InterviewTextLabel_Popup = new Label();
        }

        InterviewTextLabel_Popup.m_Pos = PCDialog.GetInstance().Positions2[116];
        InterviewTextLabel_Popup.m_Alligment = TextAnchor.UpperLeft;
        InterviewTextLabel_Popup.m_Farbe = Enums.Farbe.schwarz;
        InterviewTextLabel_Popup.m_Fontgr = 24;

        if (InterviewDankeLabel == null)
        {
            InterviewDankeLabel = new Label();
        }

        InterviewDankeLabel.m_Pos = PCDialog.GetInstance().Positions2[52];
        InterviewDankeLabel.m_Alligment = TextAnchor.UpperLeft;
        InterviewDankeLabel.m_Farbe = Enums.Farbe.weiss;
        InterviewDankeLabel.m_Fontgr = 24;


        if (InterviewResultatLabel == null)
        {
            InterviewResultatLabel = new Label();
        }

        // The result label and the values label share one rectangle, left- and right-aligned, so
        // they read as a name column and a number column side by side.
        InterviewResultatLabel.m_Pos = PCDialog.GetInstance().Positions2[57];
        InterviewResultatLabel.m_Alligment = TextAnchor.UpperLeft;
        InterviewResultatLabel.m_Farbe = Enums.Farbe.weiss;
        InterviewResultatLabel.m_Fontgr = 24;

        if (InterviewResultatWerteLabel == null)
        {
            InterviewResultatWerteLabel = new Label();
        }

        InterviewResultatWerteLabel.m_Pos = PCDialog.GetInstance().Positions2[57];
        InterviewResultatWerteLabel.m_Alligment = TextAnchor.UpperRight;
        InterviewResultatWerteLabel.m_Farbe = Enums.Farbe.weiss;
        InterviewResultatWerteLabel.m_Fontgr = 24;


        if (InterviewHeaderLabel == null)
        {
            InterviewHeaderLabel = new Label();
        }

        InterviewHeaderLabel.m_Pos = PCDialog.GetInstance().Positions2[44];
        InterviewHeaderLabel.m_Alligment = TextAnchor.UpperLeft;
        InterviewHeaderLabel.m_Farbe = Enums.Farbe.weiss;
        InterviewHeaderLabel.m_Fontgr = 24;

        if (InterviewHeaderLabel_Popup == null)
        {
            InterviewHeaderLabel_Popup = new Label();
        }

        InterviewHeaderLabel_Popup.m_Pos = PCDialog.GetInstance().Positions2[115];
        InterviewHeaderLabel_Popup.m_Alligment = TextAnchor.UpperLeft;
        InterviewHeaderLabel_Popup.m_Farbe = Enums.Farbe.weiss;
        InterviewHeaderLabel_Popup.m_Fontgr = 24;


        AnfragenUeberschrift = new Label();

        AnfragenUeberschrift.m_Pos = PCDialog.GetInstance().Positions[70];
        AnfragenUeberschrift.m_Alligment = TextAnchor.MiddleCenter;
        AnfragenUeberschrift.m_Farbe = Enums.Farbe.weiss;
        AnfragenUeberschrift.m_Text = Sprache.Text(1007);
        AnfragenUeberschrift.m_Fontgr = 18;
        AnfragenUeberschrift.m_BGImage = GUI_Token.instance.LabelBG[0];

        if (annehmenButton == null)
        {
            annehmenButton = new Button();
        }

        annehmenButton.m_Typ = Button.Buttons.Bildbutton_meinButtonBG1_Text;
        annehmenButton.m_Pos = PCDialog.GetInstance().Positions2[45];
        annehmenButton.m_Text = Sprache.Text(271);
        annehmenButton.m_Ebene = 1;

        if (ablehnenButton == null)
        {
            ablehnenButton = new Button();
        }

        ablehnenButton.m_Typ = Button.Buttons.Bildbutton_meinButtonBG1_Text;
        ablehnenButton.m_Pos = PCDialog.GetInstance().Positions2[46];
        ablehnenButton.m_Text = Sprache.Text(272);
        ablehnenButton.m_Ebene = 1;

        if (annehmenButton_Popup == null)
        {
            annehmenButton_Popup = new Button();
        }

        annehmenButton_Popup.m_Typ = Button.Buttons.Bildbutton_meinButtonBG1_Text;
        annehmenButton_Popup.m_Pos = PCDialog.GetInstance().Positions2[113];
        annehmenButton_Popup.m_Text = Sprache.Text(271);
        annehmenButton_Popup.m_Ebene = 1;

        if (ablehnenButton_Popup == null)
        {
            ablehnenButton_Popup = new Button();
        }

        ablehnenButton_Popup.m_Typ = Button.Buttons.Bildbutton_meinButtonBG1_Text;
        ablehnenButton_Popup.m_Pos = PCDialog.GetInstance().Positions2[114];
        ablehnenButton_Popup.m_Text = Sprache.Text(272);
        ablehnenButton_Popup.m_Ebene = 1;

        closeutton = new Bildbutton();
        closeutton.m_Pos = PCDialog.GetInstance().Positions2[49];
        closeutton.m_Bild = guiToken.ButtonBG[51];
        closeutton.m_Bild_h = guiToken.ButtonBG_h[51];

        phoneButton = new Bildbutton();
        phoneButton.m_Pos = PCDialog.GetInstance().Positions2[50];
        phoneButton.m_Bild = guiToken.ButtonBG[52];
        phoneButton.m_Bild_h = guiToken.ButtonBG_h[52];

        camButton = new Bildbutton();
        camButton.m_Pos = PCDialog.GetInstance().Positions2[51];
        camButton.m_Bild = guiToken.ButtonBG[53];
        camButton.m_Bild_h = guiToken.ButtonBG_h[53];

        closeutton_Popup = new Bildbutton();
        closeutton_Popup.m_Pos = PCDialog.GetInstance().Positions2[105];
        closeutton_Popup.m_Bild = guiToken.ButtonBG[51];
        closeutton_Popup.m_Bild_h = guiToken.ButtonBG_h[51];

        phoneButton_Popup = new Bildbutton();
        phoneButton_Popup.m_Pos = PCDialog.GetInstance().Positions2[106];
        phoneButton_Popup.m_Bild = guiToken.ButtonBG[52];
        phoneButton_Popup.m_Bild_h = guiToken.ButtonBG_h[52];

        camButton_Popup = new Bildbutton();
        camButton_Popup.m_Pos = PCDialog.GetInstance().Positions2[107];
        camButton_Popup.m_Bild = guiToken.ButtonBG[53];
        camButton_Popup.m_Bild_h = guiToken.ButtonBG_h[53];


        if (InterviewFragenTextLabel == null)
        {
            InterviewFragenTextLabel = new Label();
        }

        InterviewFragenTextLabel.m_Pos = PCDialog.GetInstance().Positions2[52];
        InterviewFragenTextLabel.m_Alligment = TextAnchor.UpperLeft;
        InterviewFragenTextLabel.m_Farbe = Enums.Farbe.weiss;
        InterviewFragenTextLabel.m_Fontgr = 20;

        if (InterviewFragenTextLabel_Popup == null)
        {
            InterviewFragenTextLabel_Popup = new Label();
        }

        InterviewFragenTextLabel_Popup.m_Pos = PCDialog.GetInstance().Positions2[108];
        InterviewFragenTextLabel_Popup.m_Alligment = TextAnchor.UpperLeft;
        InterviewFragenTextLabel_Popup.m_Farbe = Enums.Farbe.weiss;
        InterviewFragenTextLabel_Popup.m_Fontgr = 20;

        if (InterviewpartnerHeaderLabel == null)
        {
            InterviewpartnerHeaderLabel = new Label();
        }

        InterviewpartnerHeaderLabel.m_Pos = PCDialog.GetInstance().Positions2[53];
        InterviewpartnerHeaderLabel.m_Alligment = TextAnchor.UpperLeft;
        InterviewpartnerHeaderLabel.m_Farbe = Enums.Farbe.weiss;
        InterviewpartnerHeaderLabel.m_Fontgr = 24;

        if (InterviewpartnerHeaderLabel_Popup == null)
        {
            InterviewpartnerHeaderLabel_Popup = new Label();
        }

        InterviewpartnerHeaderLabel_Popup.m_Pos = PCDialog.GetInstance().Positions2[109];
        InterviewpartnerHeaderLabel_Popup.m_Alligment = TextAnchor.UpperLeft;
        InterviewpartnerHeaderLabel_Popup.m_Farbe = Enums.Farbe.weiss;
        InterviewpartnerHeaderLabel_Popup.m_Fontgr = 24;


        // Three answer buttons per set, at consecutive slots: 54, 55, 56 for the plain set and
        // 110, 111, 112 for the popup set. Their placeholder text is overwritten by SetTexte once
        // an interview is loaded.
        for (int i = 0; i < 3; i++)
        {
            if (antwortButtons[i] == null)
            {
                antwortButtons[i] = new Button();
            }

            antwortButtons[i].m_Typ = Button.Buttons.ButtonText_mittigMitBgrund;
            antwortButtons[i].forcedAligment = 1;
            antwortButtons[i].m_Padding = 10;
            antwortButtons[i].mitLinebreak = true;
            antwortButtons[i].m_Pos = PCDialog.GetInstance().Positions2[54 + i];
            antwortButtons[i].m_Text = (Sprache.Text(1508) + " " + i.ToString());
            antwortButtons[i].m_Ebene = 1;

            if (antwortButtons_Popup[i] == null)
            {
                antwortButtons_Popup[i] = new Button();
            }

            antwortButtons_Popup[i].m_Typ = Button.Buttons.ButtonText_mittigMitBgrund;
            antwortButtons_Popup[i].forcedAligment = 1;
            antwortButtons_Popup[i].m_Padding = 10;
            antwortButtons_Popup[i].mitLinebreak = true;
            antwortButtons_Popup[i].m_Pos = PCDialog.GetInstance().Positions2[110 + i];
            antwortButtons_Popup[i].m_Text = (Sprache.Text(1508) + " " + i.ToString());
            antwortButtons_Popup[i].m_Ebene = 1;

        }

        SetTexte();
    }

    /// <summary>
    /// Rebuilds the vertical interview list from the player's inbox: it is created on the first
    /// call and cleared and recreated after that. SetTexte calls this, so each text refresh with an
    /// interview loaded also refreshes the list captions.
    /// </summary>
    public void UpdateInterviewButtons()
    {
        Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
        Interview interview = null;
        int anzahlInterviews = nutzer.m_Interviewbox.getInterviewCount();
        if (NaviInterviews == null)
        {
            NaviInterviews = new Button_Menue(anzahlInterviews, false);
            NaviInterviews.m_Startpos = PCDialog.GetInstance().Positions[66];
            NaviInterviews.m_ButtonTyp = 25;
            NaviInterviews.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        else
        {
            NaviInterviews.Nullstellen();
            NaviInterviews.recreateButtons(anzahlInterviews, false);
        }

        NaviInterviews.m_AnzahlButtons = anzahlInterviews;
        NaviInterviews.m_Abstand = (int)PCDialog.GetInstance().Positions[66].height;
        NaviInterviews.m_Fontgr = 18;
        NaviInterviews.m_Selector = true;

        NaviInterviews.m_ScrollAnzeigeElemente = 20;
        // With the visible count fixed at 20, an inbox of 20 or fewer entries widens the list's
        // right edge to that of Positions[10]. For example, 21 entries keep the narrower start
        // width.
        if (NaviInterviews.m_ScrollAnzeigeElemente >= NaviInterviews.m_AnzahlButtons)
        {
            NaviInterviews.m_Startpos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        }

        NaviInterviews.StartB();
        NaviInterviews.m_ScrollAnzeigeElemente = 20;
        NaviInterviews.mitScroll = true;
        NaviInterviews.SetScroll(NaviInterviews.m_ScrollAnzeigeElemente);
        NaviInterviews.m_ScrollPos = PCDialog.GetInstance().Positions[23];
        NaviInterviews.m_Scroll.m_MausradPos = NaviInterviews.m_ScrollPos;
        NaviInterviews.m_Scroll.m_MausradPos.xMin = NaviInterviews.m_Startpos.xMin;
        NaviInterviews.m_Scroll.m_MausradPos.xMax = (int)PCDialog.GetInstance().Positions[10].xMax;
        NaviInterviews.m_ScrollTyp = 2;
        // The selection is copied from selectedInterview, and a negative value is clamped to 0.
        // That covers both the -99 "nothing selected" marker and the initial -1.
        NaviInterviews.m_Sel = selectedInterview;

        if (NaviInterviews.m_Sel < 0)
        {
            NaviInterviews.m_Sel = 0;
        }
        // The loop bound equals the inbox count read at the top, so each index has a matching
        // interview.
        for (int i = 0; i < NaviInterviews.m_AnzahlButtons; i++)
        {
            interview = null;
            if (nutzer.m_Interviewbox.getInterviewCount() > i)
            {
                interview = nutzer.m_Interviewbox.getInterviewAt(i);
            }
            NaviInterviews.button[i].m_Text = interview.getPreviewString();
            NaviInterviews.button[i].m_Ebene = 1;

        }
    }

    /// <summary>
    /// Resets to the start of the inbox. If any interview exists, the first one is loaded, its
    /// questions are initialised and the offer is shown (phase 1). Otherwise the screen drops to
    /// phase 0 with empty texts. All accumulated scoring (werte, resultate, dankeString) is cleared
    /// either way.
    /// </summary>
    public void ResetSelection()
    {
        selectedInterview = -99;
        dankeString = "";
        werte = 0;
        resultate.Clear();
        if (Game.nutzer[Game.currentPlayer - 1].m_Interviewbox.getInterviewCount() > 0)
        {
            selectedInterview = 0;
            Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
            currentInterview = nutzer.m_Interviewbox.getInterviewAt(selectedInterview);
            currentInterview.initFragen();
            interviewPhase = 1;
            SetTexte();
        }
        else
        {
            currentInterview = null;
            interviewPhase = 0;
            SetTexte();
        }

        UpdateInterviewButtons();

    }

    /// <summary>
    /// Copies the loaded interview's texts into both widget sets. The question and answer texts
    /// come from the current fragenNummer, so this must be called again whenever that index
    /// changes. With no interview loaded, only the header, body and result labels are blanked; the
    /// question and answer widgets keep their previous text.
    /// </summary>
    private void SetTexte()
    {
        if (interviewPhase == 2)
        {
            BoxU.m_Text = "";
        }
        else
        {
            BoxU.m_Text = Sprache.Text(1507);
        }

        Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
        if (currentInterview != null)
        {
            InterviewHeaderLabel.m_Text = currentInterview.getPreviewString();
            InterviewHeaderLabel_Popup.m_Text = currentInterview.getPreviewString();
            // Loading an interview into the view clears its isNew flag, and the list is rebuilt
            // right after so the captions come from getPreviewString again.
            currentInterview.isNew = false;
            UpdateInterviewButtons();
            // The portrait is looked up by the interviewer index, so that index must be valid for
            // reporterBilder.
            m_Portrait = BeraterBilderToken.instance.reporterBilder[currentInterview.interviewer];
            InterviewTextLabel.m_Text = currentInterview.getInterviewString();
            InterviewTextLabel_Popup.m_Text = currentInterview.getInterviewString();
            InterviewpartnerHeaderLabel.m_Text = currentInterview.reporterName + " " + Sprache.Text(1106) + " " + nutzer.m_Name;
            InterviewpartnerHeaderLabel_Popup.m_Text = currentInterview.reporterName + " " + Sprache.Text(1106) + " " + nutzer.m_Name;
            InterviewFragenTextLabel.m_Text = currentInterview.getFragenText(fragenNummer, nutzer);
            InterviewFragenTextLabel_Popup.m_Text = currentInterview.getFragenText(fragenNummer, nutzer);
            for (int i = 0; i < 3; i++)
            {
                antwortButtons[i].m_Text = currentInterview.getAntwortText(fragenNummer, i, nutzer);
                antwortButtons_Popup[i].m_Text = currentInterview.getAntwortText(fragenNummer, i, nutzer);
            }
        }
        else
        {
            InterviewHeaderLabel.m_Text = "";
            InterviewHeaderLabel_Popup.m_Text = "";
            InterviewTextLabel.m_Text = "";
            InterviewTextLabel_Popup.m_Text = "";
            InterviewDankeLabel.m_Text = "";
            InterviewResultatLabel.m_Text = "";
            InterviewResultatWerteLabel.m_Text = "";
        }
    }

    /// <summary>
    /// Frame routine for the standalone popup. It returns -1 when nothing happened, 1 or 2 when the
    /// offer was accepted or declined, and 99 once the result screen is closed. Phase 0 does no
    /// drawing; it only loads the newest interview through InitPopupInterview, so drawing starts on
    /// the following frame.
    /// </summary>
    public int PaintPopup()
    {
        int result = -1;

        switch (interviewPhase)
        {
            case 0:
                InitPopupInterview();
              break;

            case 1:
                // Resets the GUI matrix to identity so PaintBlank(2) draws unscaled, then restores
                // the scaled matrix through PMatrix before the offer is drawn. PaintInterview
                // repeats this same sequence.
                GUI.matrix = Matrix4x4.identity;
                GUI_Token.instance.PaintBlank(2);
                GUI_Token.PMatrix(true);
                result = PaintInterviewAngebot(true);
                break;

            case 2:
                // PaintInterview can return 3 only when the phase is not 2 at the moment of the
                // press. Here it is always 2, so a phone or close press during questions yields -1
                // and the popup moves on to the result screen.
                result = PaintInterview(true);
                break;
            case 3:
                if (PaintInterviewResultat(true))
                {
                    result = 99;
                }
                break;
            default:
                break;
        }
        return result;
    }

    /// <summary>
    /// Frame routine for the embedded screen. BoxU is repositioned every frame before drawing. The
    /// list stays visible in phases 0 and 1 only. It returns true in the frame the result screen is
    /// closed.
    /// </summary>
    public override bool Paint()
    {
        BoxU.m_Pos = PCDialog.GetInstance().Positions[4];
        BoxU.Paint();

        switch (interviewPhase)
        {
            case 0:
                PaintInterviewAuswahl();
                break;
            case 1:
                PaintInterviewAuswahl();
                PaintInterviewAngebot(false);
                break;

            case 2:
                PaintInterview(false);
                break;
            case 3:
                if (PaintInterviewResultat(false))
                {
                    return true;
                }
                break;
            default:
                break;
        }
        return false;
    }

    /// <summary>
    /// Paint on the list returns the clicked index, or a negative value when nothing was clicked.
    /// Clicking the entry that is already selected does nothing. An index beyond the inbox becomes
    /// -99 and drops to phase 0. Any real switch clears the previous interview's scoring and result
    /// strings before the texts are refreshed.
    /// </summary>
    private void PaintInterviewAuswahl()
    {
        AnfragenUeberschrift.Paint();
        int gewaehlt = NaviInterviews.Paint();
        if (gewaehlt >= 0)
        {
            int bisherGewaehlt = selectedInterview;
            if (gewaehlt != bisherGewaehlt)
            {
                if (gewaehlt != -99)
                {
                    Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
                    if (nutzer.m_Interviewbox.getInterviewCount() > gewaehlt)
                    {
                        currentInterview = nutzer.m_Interviewbox.getInterviewAt(gewaehlt);
                        currentInterview.initFragen();
                    }
                    else
                    {
                        gewaehlt = -99;
                    }
                }
                selectedInterview = gewaehlt;
                if (gewaehlt != -99)
                {
                    interviewPhase = 1;
                }
                else
                {
                    interviewPhase = 0;
                }

                dankeString = "";
                werte = 0;
                resultate.Clear();
                resultatString = "";
                resultatWerteString = "";
                SetTexte();
            }
        }
    }


    /// <summary>
    /// Always picks the last interview in the inbox, which is the most recently added one, and
    /// enters phase 1 even when the inbox is empty. In that case currentInterview is left
    /// unchanged.
    /// </summary>
    public void InitPopupInterview()
    {
        Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
        if (nutzer.m_Interviewbox.getInterviewCount() > 0)
        {
            currentInterview = nutzer.m_Interviewbox.getInterviewAt(nutzer.m_Interviewbox.getInterviewCount() - 1);

            currentInterview.initFragen();
        }
        interviewPhase = 1;
        resultatString = "";
        dankeString = "";
        werte = 0;
        resultate.Clear();
        resultatWerteString = "";
        SetTexte();
    }

    /// <summary>
    /// Draws the offer: box texture, portrait, title, body, and the accept and decline buttons. It
    /// returns 1 for accept, 2 for decline and -1 otherwise. Both buttons are tested in the same
    /// frame, so if both report a click, decline's 2 wins and KlickEvent runs twice.
    /// </summary>
    private int PaintInterviewAngebot(bool istPopup)
    {
        int result = -1;
        if (!istPopup)
        {
            GUI.DrawTexture(PCDialog.GetInstance().Positions2[42], guiToken.Boxen[14]);
        }
        else
        {
            GUI.DrawTexture(PCDialog.GetInstance().Positions2[118], guiToken.Boxen[14]);
        }

        if (!istPopup)
        {
            if (m_Portrait != null)
            {
                GUI.DrawTexture(PCDialog.GetInstance().Positions2[38], m_Portrait);
            }
        }
        else if (m_Portrait != null)
            {
                GUI.DrawTexture(PCDialog.GetInstance().Positions2[117], m_Portrait);
            }

        if (!istPopup)
        {
            InterviewHeaderLabel.Paint();
            InterviewTextLabel.Paint();
            if (annehmenButton.Paint())
            {
                result = 1;
                KlickEvent(1, istPopup);
            }
            if (ablehnenButton.Paint())
            {
                result = 2;
                KlickEvent(2, istPopup);
            }
        }
        else
        {
            InterviewHeaderLabel_Popup.Paint();
            InterviewTextLabel_Popup.Paint();
            if (annehmenButton_Popup.Paint())
            {
                result = 1;
                KlickEvent(1, istPopup);
            }
            if (ablehnenButton_Popup.Paint())
            {
                result = 2;
                KlickEvent(2, istPopup);
            }
        }
        return result;
    }

    /// <summary>
    /// Draws the result screen and returns true when phone or close is pressed, after KlickEvent(2)
    /// has removed the interview. Because || short-circuits, in a frame where the phone button
    /// reports a press the close button is not painted at all.
    /// </summary>
    private bool PaintInterviewResultat(bool istPopup)
    {
        if (!istPopup)
        {
            GUI.DrawTexture(PCDialog.GetInstance().Positions2[47], guiToken.Boxen[16]);
            InterviewpartnerHeaderLabel.Paint();
        }
        else
        {
            GUI.DrawTexture(PCDialog.GetInstance().Positions2[103], guiToken.Boxen[16]);
            InterviewpartnerHeaderLabel_Popup.Paint();
        }

        if (m_Portrait != null)
        {
            if (!istPopup)
            {
                GUI.DrawTexture(PCDialog.GetInstance().Positions2[48], m_Portrait);
            }
            else
            {
                GUI.DrawTexture(PCDialog.GetInstance().Positions2[104], m_Portrait);
            }
        }

        InterviewDankeLabel.Paint();
        InterviewResultatLabel.Paint();
        InterviewResultatWerteLabel.Paint();

        if (!istPopup)
        {
            if (phoneButton.Paint() || closeutton.Paint())
            {
                KlickEvent(2, istPopup);
                return true;
            }
        }
        else if (phoneButton_Popup.Paint() || closeutton_Popup.Paint())
        {
            KlickEvent(2, istPopup);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Draws the current question with its three answers. Answer i raises KlickEvent(3 + i), which
    /// scores that answer and advances the question. The camera button is painted, but its press
    /// has no effect.
    /// </summary>
    private int PaintInterview(bool istPopup)
    {
        int result = -1;
        GUI.matrix = Matrix4x4.identity;
        GUI_Token.instance.PaintBlank(2);
        GUI_Token.PMatrix(true);
        if (!istPopup)
        {
            GUI.DrawTexture(PCDialog.GetInstance().Positions2[47], guiToken.Boxen[15]);
        }
        else
        {
            GUI.DrawTexture(PCDialog.GetInstance().Positions2[103], guiToken.Boxen[15]);
        }
        
        if (m_Portrait != null)
        {
            if (!istPopup)
            {
                GUI.DrawTexture(PCDialog.GetInstance().Positions2[48], m_Portrait);
            }
            else
            {
                GUI.DrawTexture(PCDialog.GetInstance().Positions2[104], m_Portrait);
            }
        }

        if (!istPopup)
        {
            InterviewFragenTextLabel.Paint();
            InterviewpartnerHeaderLabel.Paint();
        }
        else
        {
            InterviewFragenTextLabel_Popup.Paint();
            InterviewpartnerHeaderLabel_Popup.Paint();
        }
        for (int i = 0; i < 3; i++)
        {
            if (!istPopup)
            {
                if (antwortButtons[i].Paint())
                {
                    KlickEvent(3 + i, istPopup);
                }
            }
            else if (antwortButtons_Popup[i].Paint())
            {
                KlickEvent(3 + i, istPopup);
            }
        }

        if (!istPopup)
        {
            if (phoneButton.Paint())
            {
                result = 3;
                KlickEvent(2, istPopup);
            }
            camButton.Paint();
            if (closeutton.Paint())
            {
                result = 3;
                KlickEvent(2, istPopup);
            }
        }
        else
        {
            if (phoneButton_Popup.Paint())
            {
                // The phase is read before KlickEvent(2) changes it from 2 to 3. A press made
                // during the questions therefore returns -1, and the popup keeps running to show
                // the result.
                if (interviewPhase == 2)
                {
                    result = -1;
                }
                else
                {
                    result = 3;
                }
                
                KlickEvent(2, istPopup);
            }
            camButton_Popup.Paint();
            if (closeutton_Popup.Paint())
            {
                if (interviewPhase == 2)
                {
                    result = -1;
                }
                else
                {
                    result = 3;
                }
                KlickEvent(2, istPopup);
            }

        }


        return result;
    }

    public override void KlickEvent(int welches)
    {
    }

    /// <summary>
    /// Central click handler. 0 only refreshes texts, 1 accepts an offer, 2 either aborts the
    /// questions (phase 2) or discards the interview (any other phase), and 3 to 5 are answers 0 to
    /// 2. istPopup chooses whether the PC dialog's background and top navigation are switched,
    /// because the popup does not use them.
    /// </summary>
    public void KlickEvent(int welches, bool istPopup)
    {
        Nutzer currentPlayer = Game.getcurrentPlayer();
        switch (welches)
        {
            case 0:
                SetTexte();
                break;

            case 1:
                // Accepting always starts the questions, even if the time cost cannot be paid. The
                // schedule entry, of kind 1015 with the interview's time investment and today's
                // date, is booked only when the budget covers it. For example, a budget of 3
                // against an investment of 5 books nothing and leaves the budget at 3, but the
                // phase still becomes 2.
                interviewPhase = 2;
                fragenNummer = 0;
                Zeiteintrag newEntry = new Zeiteintrag();
                ushort Tag = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Tag;
                ushort Monat = Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Monat;
                ushort Jahr = (ushort)Main.instance.GetSpielewelt().weltKalender.getAktJahrestag().Jahr;
                newEntry.initZeiteintrag(1015, currentInterview.m_Zeitinvestment, 0, Tag, Monat, Jahr);
                newEntry.WirkungsTyp.Clear();
                newEntry.WirkungsGrad.Clear();
                if (currentPlayer.m_Zeitbudget >= (uint)currentInterview.m_Zeitinvestment)
                {
                    currentPlayer.m_nutzerZeitplanung.AddEintrag(newEntry);
                    currentPlayer.m_Zeitbudget -= (uint)currentInterview.m_Zeitinvestment;
                }

                if (!istPopup)
                {
                    Main_Grafik.instance.pcDialog.fullBG = false;
                    Main_Grafik.instance.pcDialog.toggleTopNavi(true);
                    Main_Grafik.instance.pcDialog.SetBG();
                }
                SetTexte();
                break;
            case 2:
                // Breaking off during questions adds a fixed effect of kind 4 (media sympathy) worth
                // -5 on top of what the answers so far earned, and applies it as the answers' effects
                // are applied. So resultate is never empty on this path.
                if (interviewPhase == 2)
                {

                    interviewPhase = 3;
                    dankeString = (Sprache.Text(1036));
                    resultate.Add(new Vector2(4, -5));
                    werte += -5;
                    Wirk_H.WirkungAusfuehren(Wirk_H.WirkungsArt.Mediensympathie, -5);

                    InterviewDankeLabel.m_Text = dankeString;

                    if (resultate.Count > 0)
                    {
                        prepareResultstring();
                        InterviewResultatLabel.m_Text = (InterviewResultatLabel.m_Text + "\n\n\n" + Sprache.Text(1035) + "\n");
                        InterviewResultatLabel.m_Text += resultatString;
                        InterviewResultatWerteLabel.m_Text = "\n\n\n\n";
                        InterviewResultatWerteLabel.m_Text += resultatWerteString;
                    }
                    fragenNummer = 0;
                }
                else
                {
                    // Reached on a decline (phase 1) or when the result screen is closed (phase
                    // 3). The interview is removed from the inbox and the selection set to the -99
                    // marker. Outside the popup, the PC dialog's full background returns and the
                    // top navigation is hidden.
                    currentPlayer.m_Interviewbox.removeInterview(currentInterview);
                    currentInterview = null;
                    selectedInterview = -99;

                    SetTexte();
                    UpdateInterviewButtons();
                    if (!istPopup)
                    {
                        Main_Grafik.instance.pcDialog.fullBG = true;
                        Main_Grafik.instance.pcDialog.toggleTopNavi(false);
                        Main_Grafik.instance.pcDialog.SetBG();
                        currentInterview = null;
                        interviewPhase = 0;
                    }
                    else
                    {
                        currentInterview = null;
                        interviewPhase = 0;
                    }


                }
                break;

            case 3:
            case 4:
            case 5:
                if (currentInterview != null)
                {
                    auswerten(welches - 3);
                    // fragenAnzahl is a count and fragenNummer a 0-based index. With 3 questions,
                    // answering index 0 moves to 1, answering index 1 moves to 2, and answering
                    // index 2 fails the test (3 > 3), which builds the result screen and enters
                    // phase 3.
                    if (currentInterview.fragenAnzahl > fragenNummer + 1)
                    {
                        fragenNummer++;
                        SetTexte();
                    }
                    else
                    {
                        InterviewDankeLabel.m_Text = dankeString;

                        if (resultate.Count > 0)
                        {
                            prepareResultstring();
                            InterviewResultatLabel.m_Text = (InterviewResultatLabel.m_Text + "\n\n\n" + Sprache.Text(1035) + "\n");
                            InterviewResultatLabel.m_Text += resultatString;
                            InterviewResultatWerteLabel.m_Text = "\n\n\n\n";
                            InterviewResultatWerteLabel.m_Text += resultatWerteString;
                        }
                        interviewPhase = 3;
                        fragenNummer = 0;
                    }
                }

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Merges resultate by effect kind, then writes one line per kind: the name into resultatString
    /// and the sum with its suffix into resultatWerteString. Every line starts with a newline. For
    /// example, (4,-5), (4,3) and (2,1) merge into kind 4 with -2 and kind 2 with 1.
    /// </summary>
    private void prepareResultstring()
    {
        resultatString = "";
        resultatWerteString = "";
        Dictionary<int, int> resultsDic = new Dictionary<int, int>();
        resultsDic.Clear();
        foreach (Vector2 cR in resultate)
        {
            int i = (int)cR.x;
            int q = (int)cR.y;
            if (!resultsDic.ContainsKey(i))
            {
                resultsDic.Add(i,q);
            }
            else
            {
                resultsDic[i] = resultsDic[i] + q;
            }
        }

        foreach (KeyValuePair<int,int >kV in resultsDic)
        {
            resultatString = resultatString + "\n" + Wirk_H.WirkungsText[kV.Key];
            resultatWerteString = resultatWerteString + "\n" + kV.Value.ToString() + " " + Wirk_H.m_WirkungZusatz[kV.Key];
        }
    }

    /// <summary>
    /// Scores one answer to the current question. Effects tied to a character trait count only if
    /// the current player has that trait; all other kinds always count. Each counted effect is
    /// recorded in resultate and added to werte. The value is read from Wirk_H.m_WirkungWert at the
    /// same index j, so GetWarscheinlichkeiten has to fill that array before the loop and in step
    /// with m_Wirkung.
    /// </summary>
    private void auswerten(int welches)
    {
        NAktionResult nAktionResult = currentInterview.getAntwortResult(fragenNummer, welches);
        Nutzer currentPlayer = Game.getcurrentPlayer();
        Wirk_H.aktSpieler = Game.nutzer[Game.currentPlayer - 1].m_NutzerSpieler;
        Wirk_H.GetWarscheinlichkeiten(nAktionResult);

        if (nAktionResult != null)
        {
            for (int j = 0; j < nAktionResult.m_Wirkung.Count; j = j + 1)
            {
                bool wirkungGilt = true;
                switch ((Wirk_H.WirkungsArt)nAktionResult.m_Wirkung[j].m_WirkungsArt)
                {
                    case Wirk_H.WirkungsArt.anfuehrerSturBonus:
                        if (!currentPlayer.hatCharaktereigenschaft(Enums.Charakter.anfuehrerStur))
                        {
                            wirkungGilt = false;
                        }
                        break;
                    case Wirk_H.WirkungsArt.ehrgeizigUnzufriedenBonus:
                        if (!currentPlayer.hatCharaktereigenschaft(Enums.Charakter.ehrgeizigUnzufrieden))
                        {
                            wirkungGilt = false;
                        }
                        break;
                    case Wirk_H.WirkungsArt.ehrlichUnruheherdBonus:
                        if (!currentPlayer.hatCharaktereigenschaft(Enums.Charakter.ehrlichUnruheherd))
                        {
                            wirkungGilt = false;
                        }
                        break;
                    case Wirk_H.WirkungsArt.frohnaturSkandalspielerBonus:
                        if (!currentPlayer.hatCharaktereigenschaft(Enums.Charakter.frohnaturSkandalspieler))
                        {
                            wirkungGilt = false;
                        }
                        break;
                    case Wirk_H.WirkungsArt.kaempferHitzkopfBonus:
                        if (!currentPlayer.hatCharaktereigenschaft(Enums.Charakter.kaempferHitzkopf))
                        {
                            wirkungGilt = false;
                        }
                        break;
                    case Wirk_H.WirkungsArt.kreativspielerEgoistBonus:
                        if (!currentPlayer.hatCharaktereigenschaft(Enums.Charakter.kreativspielerEgoist))
                        {
                            wirkungGilt = false;
                        }
                        break;
                    case Wirk_H.WirkungsArt.nervenstarkPhlegmatischBonus:
                        if (!currentPlayer.hatCharaktereigenschaft(Enums.Charakter.nervenstarkPhlegmatisch))
                        {
                            wirkungGilt = false;
                        }
                        break;
                    case Wirk_H.WirkungsArt.selbstbewusstArrogantBonus:
                        if (!currentPlayer.hatCharaktereigenschaft(Enums.Charakter.selbstbewusstArrogant))
                        {
                            wirkungGilt = false;
                        }
                        break;
                    case Wirk_H.WirkungsArt.sensibelAengstlichBonus:
                        if (!currentPlayer.hatCharaktereigenschaft(Enums.Charakter.sensibelAengstlich))
                        {
                            wirkungGilt = false;
                        }
                        break;
                    case Wirk_H.WirkungsArt.vereinsidolHeimspielerBonus:
                        if (!currentPlayer.hatCharaktereigenschaft(Enums.Charakter.vereinsidolHeimspieler))
                        {
                            wirkungGilt = false;
                        }
                        break;
                    case Wirk_H.WirkungsArt.willensstarkRuecksichtslosBonus:
                        if (!currentPlayer.hatCharaktereigenschaft(Enums.Charakter.willensstarkRuecksichtslos))
                        {
                            wirkungGilt = false;
                        }
                        break;
                    case Wirk_H.WirkungsArt.zuverlaessigBerechenbarBonus:
                        if (!currentPlayer.hatCharaktereigenschaft(Enums.Charakter.zuverlaessigBerechenbar))
                        {
                            wirkungGilt = false;
                        }
                        break;

                }

                if (wirkungGilt)
                {
                    resultate.Add(new Vector2(nAktionResult.m_Wirkung[j].m_WirkungsArt, Wirk_H.m_WirkungWert[j]));
                    werte += Wirk_H.m_WirkungWert[j];
                }
            }
        }
        // werte is the running sum over all answers so far, not just this one. The thanks text
        // reflects the whole interview: 1008 for a sum of exactly 0, 1009 for a negative sum and
        // 1010 for a positive sum.
        if (werte == 0)
        {
            dankeString= (Sprache.Text(1008));
        }
        else
        {
            if (werte < 0)
            {
                dankeString = (Sprache.Text(1009));
            }
            else
            {
                dankeString = (Sprache.Text(1010));
            }
        }
    }


    /// <summary>
    /// Call at most once per instance; a second call would subscribe RePaint twice.
    /// </summary>
    public void CheckInEvents()
    {
        EventManager.RePaint += RePaint;
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= RePaint;
    }

    /// <summary>
    /// The handler only calls GetInstance, which re-applies the texts of the existing instance and
    /// resets its frame flags.
    /// </summary>
    public static void RePaint()
    {
        GetInstance();
    }

    /// <summary>
    /// Index into the inbox. -99 means explicitly nothing selected, and -1 is the value before the
    /// first reset.
    /// </summary>
    private int selectedInterview = -1;

    private Label InterviewTextLabel;

    private Label InterviewHeaderLabel;

    private Label InterviewTextLabel_Popup;

    private Label InterviewHeaderLabel_Popup;

    private Label InterviewpartnerHeaderLabel;

    private Label InterviewpartnerHeaderLabel_Popup;

    private Label InterviewFragenTextLabel;

    private Label InterviewFragenTextLabel_Popup;

    private Bildbutton phoneButton;

    private Bildbutton camButton;

    private Bildbutton closeutton;

    private Bildbutton phoneButton_Popup;

    private Bildbutton camButton_Popup;

    private Bildbutton closeutton_Popup;

    private Button[] antwortButtons = new Button[3];

    private Button[] antwortButtons_Popup = new Button[3];

    public Button_Menue NaviInterviews;

    public Label AnfragenUeberschrift;

    private int InterviewVerschiebung;

    public Texture2D m_Portrait;

    /// <summary>
    /// Static, so the phase (0 list, 1 offer, 2 questions, 3 result) is shared by the embedded
    /// screen and the popup.
    /// </summary>
    private static int interviewPhase = 0;

    private Button annehmenButton;

    private Button ablehnenButton;

    private Button annehmenButton_Popup;

    private Button ablehnenButton_Popup;

    /// <summary>
    /// 0-based index of the question being shown. It is reset to 0 when an interview is accepted
    /// and when the result screen is reached.
    /// </summary>
    private int fragenNummer;

    private Interview currentInterview;

    private Label InterviewDankeLabel;

    private Label InterviewResultatLabel;

    private Label InterviewResultatWerteLabel;

    private string dankeString;

    private string resultatString;

    private string resultatWerteString;

    /// <summary>
    /// Running total of all effect values of the current interview, including the -5 for aborting.
    /// Only its sign is used, to choose the thanks text.
    /// </summary>
    private int werte;

    /// <summary>
    /// Each entry stores the effect kind in x and its value in y. Entries of the same kind are
    /// summed only when the result text is built.
    /// </summary>
    private List<Vector2> resultate = new List<Vector2>();
}
