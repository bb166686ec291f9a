/*
 * Shows the current player's mailbox inside the PC dialog as a scrollable list of mail previews,
 * plus three caption/header rows, three text blocks and up to three link buttons for the selected
 * mail. GetInstance keeps one shared instance. Its first call builds every widget through
 * SetSchirm and hooks RePaint onto EventManager.RePaint; later calls only refresh the texts.
 * UpdateMailButtons rebuilds the list from the mailbox and ends in SetTexte, which fills the
 * detail widgets from selectedMail. Paint runs on each GUI pass and reacts to list clicks, the
 * delete button and link buttons that switch to other screens or scenes.
 */
using UnityEngine;

public class PCDialog_Mail : PopDialog
{
    /// <summary>
    /// Shared instance returned by GetInstance; Nullstellen clears it so that the next GetInstance
    /// call builds and lays out a new one.
    /// </summary>
    private static PCDialog_Mail instance;

    public Label BoxU;

    /// <summary>
    /// Each widget array holds three slots, one per part of a mail; every loop in the class runs
    /// over indices 0 to 2, the same index passed to getMailString, getCaptionString and
    /// getMailLinkziel.
    /// </summary>
    private Label[] MailTextLabel = new Label[3];

    private Label[] MailCaptionLabel = new Label[3];

    private Label[] MailHeaderLabel = new Label[3];

    private Button[] MailLinkButton = new Button[3];

    /// <summary>
    /// Link target of each part, cached by SetTexte so that Paint can act on a button click without
    /// asking the mail again.
    /// </summary>
    private Mail_Text.LinkZiel[] mailLinkTarget = new Mail_Text.LinkZiel[3];

    private Button loeschButton;

    /// <summary>
    /// Index of the shown mail in the player's mailbox, or -99 for no selection. It starts at 0, so
    /// the first mail is shown before any reset if the mailbox has one.
    /// </summary>
    private int selectedMail;

    public Button_Menue NaviMails;

    public Label PosteingangUeberschrift;

    public Label NachrichtUeberschrift;

    private int mailVerschiebung;

    public void Nullstellen()
    {
        PCDialog_Mail.instance = null;
    }

    public void Aufruf()
    {
        this.UpdateMailButtons();
    }

    public static PCDialog_Mail GetInstance()
    {
        if (PCDialog_Mail.instance == null)
        {
            PCDialog_Mail.instance = new PCDialog_Mail();
            PCDialog_Mail.instance.CheckInEvents();
            PCDialog_Mail.instance.SetSchirm();
        }
        else
        {
            PCDialog_Mail.instance.SetTexte();
        }
        // These seven flags are reset on every call, not only on creation, so each caller gets the
        // dialog with all of them switched off.
        PCDialog_Mail.instance.mit_Portrait = false;
        PCDialog_Mail.instance.mit_HUD = false;
        PCDialog_Mail.instance.mit_WeiterButton = false;
        PCDialog_Mail.instance.mit_Verein = false;
        PCDialog_Mail.instance.mit_QuickMenue = false;
        PCDialog_Mail.instance.mitIconMenue = false;
        PCDialog_Mail.instance.mit_Logo = false;
        return PCDialog_Mail.instance;
    }

    public override void SetSchirm()
    {
        if (this.BoxU == null)
        {
            this.BoxU = new Label();
        }
        this.BoxU.m_Pos = PCDialog.GetInstance().Positions[4];
        this.BoxU.m_Alligment = TextAnchor.MiddleCenter;
        this.BoxU.m_Farbe = Enums.Farbe.weiss;
        this.BoxU.m_Fontgr = 18;
        for (int i = 0; i < 3; i++)
        {
            // Text labels are repositioned and restyled on every call, even when they already
            // exist.
            if (this.MailTextLabel[i] == null)
            {
                this.MailTextLabel[i] = new Label();
            }
            this.MailTextLabel[i].m_Pos = PCDialog.GetInstance().Positions[58 + i];
            this.MailTextLabel[i].m_Alligment = TextAnchor.UpperLeft;
            this.MailTextLabel[i].m_Farbe = Enums.Farbe.schwarz;
            this.MailTextLabel[i].m_Fontgr = 16;
            // Link buttons, like the delete button below, get type, layer, font and rect only when
            // first created, so a later SetSchirm call leaves their rects unchanged.
            if (this.MailLinkButton[i] == null)
            {
                this.MailLinkButton[i] = new Button();
                this.MailLinkButton[i].m_Typ = 25;
                this.MailLinkButton[i].m_Ebene = 1;
                this.MailLinkButton[i].m_Fontgr = 16;
                this.MailLinkButton[i].m_Pos = PCDialog.GetInstance().Positions[62 + i];
            }
        }
        if (this.loeschButton == null)
        {
            this.loeschButton = new Button();
            this.loeschButton.m_Typ = 25;
            this.loeschButton.m_Ebene = 1;
            this.loeschButton.m_Fontgr = 18;
            this.loeschButton.m_Pos = PCDialog.GetInstance().Positions[67];
        }
        // Caption and header rows are stacked downward from their base rects, each row zeilenHoehe pixels
        // high with a 10% step. For a height of 20, rows start at y, y+22 and y+44.
        Rect captionPos = PCDialog.GetInstance().Positions[61];
        int zeilenHoehe = (int)captionPos.height;
        int zeilenAbstand = (int)((float)zeilenHoehe * 1.1f);
        Rect headerPos = PCDialog.GetInstance().Positions[69];
        for (int j = 0; j < 3; j++)
        {
            if (this.MailCaptionLabel[j] == null)
            {
                this.MailCaptionLabel[j] = new Label();
            }
            // The label receives the current rect before captionPos is moved, so row 0 sits
            // exactly at the base rect.
            this.MailCaptionLabel[j].m_Pos = captionPos;
            this.MailCaptionLabel[j].m_Alligment = TextAnchor.UpperLeft;
            this.MailCaptionLabel[j].m_Farbe = Enums.Farbe.weiss;
            this.MailCaptionLabel[j].m_Fontgr = 16;
            captionPos.y += (float)zeilenAbstand;
            captionPos.yMax = captionPos.y + (float)zeilenHoehe;
            if (this.MailHeaderLabel[j] == null)
            {
                this.MailHeaderLabel[j] = new Label();
            }
            this.MailHeaderLabel[j].m_Pos = headerPos;
            this.MailHeaderLabel[j].m_Alligment = TextAnchor.UpperLeft;
            this.MailHeaderLabel[j].m_Farbe = Enums.Farbe.weiss;
            this.MailHeaderLabel[j].m_Fontgr = 16;
            headerPos.y += (float)zeilenAbstand;
            headerPos.yMax = headerPos.y + (float)zeilenHoehe;
        }
        // The inbox heading is replaced by a new Label on every call, unlike the reused widgets
        // above.
        this.PosteingangUeberschrift = new Label();
        this.PosteingangUeberschrift.m_Pos = PCDialog.GetInstance().Positions[70];
        this.PosteingangUeberschrift.m_Alligment = TextAnchor.MiddleCenter;
        this.PosteingangUeberschrift.m_Farbe = Enums.Farbe.weiss;
        this.PosteingangUeberschrift.m_Text = Sprache.Text(1499);
        this.PosteingangUeberschrift.m_Fontgr = 18;
        this.PosteingangUeberschrift.m_BGImage = GUI_Token.instance.LabelBG[0];
        // UpdateMailButtons already ends in SetTexte, so the texts are filled twice during a full
        // layout.
        this.UpdateMailButtons();
        this.SetTexte();
    }

    private void UpdateMailButtons()
    {
        Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
        Mail mail = null;
        int mailAnzahl = nutzer.m_Mailbox.getMailCount();
        if (this.NaviMails == null)
        {
            // First use builds the menu with one button per mail; later calls clear and rebuild
            // the existing menu with the new count.
            this.NaviMails = new Button_Menue(mailAnzahl, true);
            this.NaviMails.m_Startpos = PCDialog.GetInstance().Positions[66];
            this.NaviMails.m_ButtonTyp = 25;
            this.NaviMails.m_Typ = Bildbutton_Menue.MENUETYP.Vertical;
        }
        else
        {
            this.NaviMails.Nullstellen();
            this.NaviMails.recreateButtons(mailAnzahl, false);
            this.NaviMails.ReSet(mailAnzahl, false);
        }
        this.NaviMails.m_Abstand = (int)PCDialog.GetInstance().Positions[66].height;
        this.NaviMails.m_Fontgr = 18;
        this.NaviMails.m_Selector = true;
        this.NaviMails.m_ScrollAnzeigeElemente = 12;
        // The right edge depends on whether the twelve visible rows hold every button: with 12 or
        // fewer mails it extends to Positions[10], with more it stops at Positions[18].
        if (this.NaviMails.m_ScrollAnzeigeElemente >= this.NaviMails.m_AnzahlButtons)
        {
            this.NaviMails.m_Startpos.xMax = (float)((int)PCDialog.GetInstance().Positions[10].xMax);
        }
        else
        {
            this.NaviMails.m_Startpos.xMax = (float)((int)PCDialog.GetInstance().Positions[18].xMax);
        }
        this.NaviMails.StartB();
        this.NaviMails.m_ScrollAnzeigeElemente = 12;
        this.NaviMails.mitScroll = true;
        this.NaviMails.SetScroll(this.NaviMails.m_ScrollAnzeigeElemente);
        this.NaviMails.m_ScrollPos = PCDialog.GetInstance().Positions[23];
        this.NaviMails.m_Scroll.m_MausradPos = this.NaviMails.m_ScrollPos;
        // The mouse-wheel area takes the scroll rect but is widened to span from the list's left
        // edge to the right edge of Positions[10].
        this.NaviMails.m_Scroll.m_MausradPos.xMin = this.NaviMails.m_Startpos.xMin;
        this.NaviMails.m_Scroll.m_MausradPos.xMax = (float)((int)PCDialog.GetInstance().Positions[10].xMax);
        this.NaviMails.m_ScrollTyp = 2;
        this.NaviMails.m_Sel = this.selectedMail;
        // The -99 "no selection" value is turned into 0 here, so the list highlight always points
        // at a valid row index.
        if (this.NaviMails.m_Sel < 0)
        {
            this.NaviMails.m_Sel = 0;
        }
        for (int i = 0; i < this.NaviMails.m_AnzahlButtons; i++)
        {
            mail = null;
            // Button i is paired with mail i in mailbox order, so list row and selectedMail index
            // refer to the same mail.
            if (nutzer.m_Mailbox.getMailCount() > i)
            {
                mail = nutzer.m_Mailbox.getMailAt(i);
            }
            this.NaviMails.button[i].m_Text = mail.getPreviewString();
            this.NaviMails.button[i].m_Ebene = 1;
        }
        this.SetTexte();
    }

    public void ResetSelection()
    {
        this.selectedMail = -99;
        if (Game.nutzer[Game.currentPlayer - 1].m_Mailbox.getMailCount() > 0)
        {
            this.selectedMail = 0;
        }
        this.UpdateMailButtons();
    }

    private void SetTexte()
    {
        this.BoxU.m_Text = Sprache.Text(1500);
        Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
        Mail mail = null;
        if (this.selectedMail != -99)
        {
            if (nutzer.m_Mailbox.getMailCount() > this.selectedMail)
            {
                mail = nutzer.m_Mailbox.getMailAt(this.selectedMail);
            }
            else
            {
                this.selectedMail = -99;
            }
        }
        this.loeschButton.m_Text = Sprache.Text(506);
        if (mail != null)
        {
            for (int i = 0; i < 3; i++)
            {
                // Row i gets getCaptionString(i, false) in the header label and
                // getCaptionString(i, true) in the caption label.
                this.MailHeaderLabel[i].m_Text = mail.getCaptionString(i, false);
                this.MailCaptionLabel[i].m_Text = mail.getCaptionString(i, true);
            }
            // Showing a mail clears its isNew flag, and the workspace visibility check runs
            // afterwards when that controller exists.
            mail.isNew = false;
            if (WorkSpaceVisibilityController.getInstance() != null)
            {
                WorkSpaceVisibilityController.getInstance().CheckVisibility(false);
            }
            for (int j = 0; j < 3; j++)
            {
                this.MailTextLabel[j].m_Text = mail.getMailString(j);
                this.mailLinkTarget[j] = mail.getMailLinkziel(j);
                // keines hides the button and empties its text; every other listed target makes it
                // visible with a localized label. A value not listed here leaves the button as it
                // was.
                switch (this.mailLinkTarget[j])
                {
                    case Mail_Text.LinkZiel.keines:
                        this.MailLinkButton[j].m_Sichtbar = false;
                        this.MailLinkButton[j].m_Text = "";
                        break;
                    case Mail_Text.LinkZiel.trainingsplatz:
                        this.MailLinkButton[j].m_Sichtbar = true;
                        this.MailLinkButton[j].m_Text = Sprache.Text(1501);
                        break;
                    case Mail_Text.LinkZiel.garage:
                        this.MailLinkButton[j].m_Sichtbar = true;
                        this.MailLinkButton[j].m_Text = Sprache.Text(1502);
                        break;
                    case Mail_Text.LinkZiel.beraterangebote:
                        this.MailLinkButton[j].m_Sichtbar = true;
                        this.MailLinkButton[j].m_Text = Sprache.Text(1503);
                        break;
                    case Mail_Text.LinkZiel.sponsorangebote:
                        this.MailLinkButton[j].m_Sichtbar = true;
                        this.MailLinkButton[j].m_Text = Sprache.Text(1504);
                        break;
                    case Mail_Text.LinkZiel.aktien:
                        this.MailLinkButton[j].m_Sichtbar = true;
                        this.MailLinkButton[j].m_Text = Sprache.Text(1443);
                        break;
                    case Mail_Text.LinkZiel.immobilien:
                        this.MailLinkButton[j].m_Sichtbar = true;
                        this.MailLinkButton[j].m_Text = Sprache.Text(680);
                        break;
                    case Mail_Text.LinkZiel.investment:
                        this.MailLinkButton[j].m_Sichtbar = true;
                        this.MailLinkButton[j].m_Text = Sprache.Text(1505);
                        break;
                    case Mail_Text.LinkZiel.socialMedia:
                        this.MailLinkButton[j].m_Sichtbar = true;
                        this.MailLinkButton[j].m_Text = Sprache.Text(183);
                        break;
                    case Mail_Text.LinkZiel.kostenEinnahmen:
                        this.MailLinkButton[j].m_Sichtbar = true;
                        this.MailLinkButton[j].m_Text = Sprache.Text(1444);
                        break;
                    case Mail_Text.LinkZiel.interviews:
                        this.MailLinkButton[j].m_Sichtbar = true;
                        this.MailLinkButton[j].m_Text = Sprache.Text(1507);
                        break;
                    case Mail_Text.LinkZiel.gesundheit:
                        this.MailLinkButton[j].m_Sichtbar = true;
                        this.MailLinkButton[j].m_Text = Sprache.Text(467);
                        break;
                    case Mail_Text.LinkZiel.familie:
                        this.MailLinkButton[j].m_Sichtbar = true;
                        this.MailLinkButton[j].m_Text = Sprache.Text(202);
                        break;
                }
            }
        }
        else
        {
            // The link buttons are not reset here; Paint skips them while selectedMail is -99,
            // which is the value selectedMail holds whenever this branch runs.
            for (int k = 0; k < 3; k++)
            {
                this.MailHeaderLabel[k].m_Text = "";
                this.MailCaptionLabel[k].m_Text = "";
                this.MailTextLabel[k].m_Text = "";
            }
        }
    }

    public void UpdatePCDialogMails()
    {
    }

    public override bool Paint()
    {
        this.BoxU.m_Pos = PCDialog.GetInstance().Positions[4];
        GUI.DrawTexture(PCDialog.GetInstance().Positions[57], this.guiToken.PCBoxen[8]);
        this.BoxU.Paint();
        this.PosteingangUeberschrift.Paint();
        Nutzer nutzer = Game.nutzer[Game.currentPlayer - 1];
        int mailAnzahl = nutzer.m_Mailbox.getMailCount();
        // Mails added or removed elsewhere change the count, and the list is rebuilt before it is
        // drawn.
        if (mailAnzahl != this.NaviMails.m_AnzahlButtons)
        {
            this.UpdateMailButtons();
        }
        int sel = this.NaviMails.Paint();
        // A value of zero or more is taken as the clicked row; it becomes the selection and the
        // texts are refilled at once.
        if (sel >= 0)
        {
            this.selectedMail = sel;
            this.SetTexte();
        }
        // The delete button is drawn and checked only while a mail is selected, because the &&
        // skips Paint otherwise.
        if (this.selectedMail != -99 && this.loeschButton.Paint())
        {
            // mailAnzahl was read before this delete, so the checks below use the count as it was before
            // removal. For example, deleting the only mail leaves mailAnzahl at 1, k becomes 0, and
            // SetTexte then resets it to -99 because the mailbox is now empty.
            nutzer.m_Mailbox.deleteMail(this.selectedMail);
            // The selection moves to the previous mail: deleting index 2 of five mails leaves
            // index 1 selected.
            int k = this.selectedMail;
            k--;
            if (k < 0 && mailAnzahl > 0)
            {
                k = 0;
            }
            if (mailAnzahl == 0)
            {
                k = -99;
            }
            this.selectedMail = k;
            this.SetTexte();
            this.UpdateMailButtons();
            // Returning here skips drawing the detail rows for this pass, since the widgets were
            // just refilled and the list rebuilt.
            return false;
        }
        for (int i = 0; i < 3; i++)
        {
            this.MailCaptionLabel[i].Paint();
            this.MailHeaderLabel[i].Paint();
            this.MailTextLabel[i].Paint();
            // Link buttons are drawn and clickable only while a mail is selected; the cached
            // target of that row decides the action.
            if (this.selectedMail != -99 && this.MailLinkButton[i].Paint())
            {
                switch (this.mailLinkTarget[i])
                {
                    // Targets that leave the PC dialog first clear the current pop screen and fire
                    // beendeMenue, then load a scene or switch the office screen.
                    case Mail_Text.LinkZiel.trainingsplatz:
                        Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                        EventManager.CallEvent(EventManager.Event.beendeMenue);
                        LevelControll.instance.LadeSzene(Enums.LevelScenes.Trainigsplatz, false);
                        break;
                    case Mail_Text.LinkZiel.garage:
                        Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                        EventManager.CallEvent(EventManager.Event.beendeMenue);
                        LevelControll.instance.LadeSzene(Enums.LevelScenes.Garage, false);
                        break;
                    case Mail_Text.LinkZiel.beraterangebote:
                        Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                        EventManager.CallEvent(EventManager.Event.beendeMenue);
                        Grafik_Buero.currentBereich = Grafik_Buero.Schirme.BeraterAngebote;
                        Grafik_Buero.instance.RePaint();
                        // After the office area is repainted, the pop screen is set to
                        // VollbildBlock and main-screen input is blocked.
                        Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                        Main_Grafik.BlockMainScreenInput = true;
                        break;
                    case Mail_Text.LinkZiel.sponsorangebote:
                        Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                        EventManager.CallEvent(EventManager.Event.beendeMenue);
                        Grafik_Buero.currentBereich = Grafik_Buero.Schirme.SponsorAngebote;
                        Grafik_Buero.instance.RePaint();
                        Grafik_Buero.instance.SponsorAngebotsSchirm.SetTexte();
                        Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.VollbildBlock;
                        Main_Grafik.BlockMainScreenInput = true;
                        break;
                    case Mail_Text.LinkZiel.aktien:
                        // aktien, investment, kostenEinnahmen and interviews stay inside the PC
                        // dialog and only select the matching second-stage navigation point.
                        PCDialog.GetInstance().SelectSecondStageNaviPoint(Mail_Text.LinkZiel.aktien);
                        break;
                    case Mail_Text.LinkZiel.immobilien:
                        Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                        EventManager.CallEvent(EventManager.Event.beendeMenue);
                        // The iPad dialog is reset before it is shown, so GetInstance below
                        // returns a fresh instance whose top navigation and selected button are
                        // then set.
                        iPadDialog.ResetInstance();
                        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.iPadDialog);
                        iPadDialog.GetInstance().TopNavi.m_Sel = 3;
                        iPadDialog.GetInstance().ButtonSelektiert = Enums.IPadmenu.Immobilienkauf;
                        break;
                    case Mail_Text.LinkZiel.investment:
                        PCDialog.GetInstance().SelectSecondStageNaviPoint(Mail_Text.LinkZiel.investment);
                        break;
                    case Mail_Text.LinkZiel.kostenEinnahmen:
                        PCDialog.GetInstance().SelectSecondStageNaviPoint(Mail_Text.LinkZiel.kostenEinnahmen);
                        break;
                    case Mail_Text.LinkZiel.socialMedia:
                        Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                        EventManager.CallEvent(EventManager.Event.beendeMenue);
                        iPadDialog.ResetInstance();
                        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.iPadDialog);
                        iPadDialog.GetInstance().TopNavi.m_Sel = 1;
                        iPadDialog.GetInstance().ButtonSelektiert = Enums.IPadmenu.SocialMedia;
                        break;
                    case Mail_Text.LinkZiel.interviews:
                        PCDialog.GetInstance().SelectSecondStageNaviPoint(Mail_Text.LinkZiel.interviews);
                        break;
                    case Mail_Text.LinkZiel.gesundheit:
                        Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                        EventManager.CallEvent(EventManager.Event.beendeMenue);
                        Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Gesundheit);
                        break;
                    case Mail_Text.LinkZiel.familie:
                        Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;
                        EventManager.CallEvent(EventManager.Event.beendeMenue);
                        Grafik_Buero.currentBereich = Grafik_Buero.Schirme.Nichts;
                        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Familie);
                        break;
                }
            }
        }
        // Every path returns false, including the delete path above.
        return false;
    }

    public override void KlickEvent(int welches)
    {
        if (welches == 0)
        {
            this.SetTexte();
        }
    }

    public void CheckInEvents()
    {
        EventManager.RePaint += new EventManager.RePaintDel(RePaint);
    }

    private void CheckOutEvents()
    {
        EventManager.RePaint -= new EventManager.RePaintDel(RePaint);
    }

    public static void RePaint()
    {
        PCDialog_Mail.GetInstance();
    }
}
