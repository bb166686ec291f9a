/*
 * Shows the current player's pending phone item (a video message, a video call with three answers,
 * or a dating chat) and plays the matching clip in the chosen language. Enter reads the player's
 * pending count and message index, picks a message from HandyManager's lists, switches the three
 * UI folders, and for the partner view sets the portrait and clip. Selektion and DatingSelektion
 * take the chosen answer index, get the result text from the player's phone and show it in the
 * message folder. Exit and Nullstellen stop playback and hide the partner canvas; Exit also clears
 * the popup state and restores music.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class GUIMenue : MonoBehaviour
{
    public GameObject CanvasBereichFreudin;

    /// <summary>
    /// Set in Awake with no check, so the last GUIMenue to awake is the one other code reaches.
    /// </summary>
    public static GUIMenue instance;
    public VideoPlayer VP;

    /// <summary>
    /// Clip lists per partner, indexed by a message's m_Video; the EN lists below are used whenever
    /// Sprache.Sprach_ID is not 0.
    /// </summary>
    public List<VideoClip> FrauTanja = new List<VideoClip>();
    public List<VideoClip> FrauLouisa = new List<VideoClip>();
    public List<VideoClip> FrauKatja = new List<VideoClip>();
    public List<VideoClip> FrauIngrid = new List<VideoClip>();

    public List<VideoClip> FrauTanjaEN = new List<VideoClip>();
    public List<VideoClip> FrauLouisaEN = new List<VideoClip>();
    public List<VideoClip> FrauKatjaEN = new List<VideoClip>();
    public List<VideoClip> FrauIngridEN = new List<VideoClip>();

    /// <summary>
    /// Portraits indexed by partner number minus one, so partner 1 uses entry 0.
    /// </summary>
    public List<Sprite> FreundinBilder = new List<Sprite>();

    public GameObject FolderNachricht;
    public GameObject FolderAnruf;
    public GameObject DatingFolder;
    public Text NachrichtText;
    public Text AnrufText;
    public Text B1Text;
    public Text B2Text;
    public Text B3Text;
    public GameObject replay;
    public Text DAnrufText;
    public Text D1Text;
    public Text D2Text;
    public Text D3Text;

    public Image dasBild;
    public Image ResultBild;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Casts the integer to MouseMenue.Mpunkte so callers that can only pass an int reach the enum
    /// overload.
    /// </summary>
    public void Enter(int i)
    {
        MouseMenue.Mpunkte m = (MouseMenue.Mpunkte)i;
        Debug.Log(m);
        Enter(m);
    }
    /// <summary>
    /// Looks up the message by currentSMS in HandyManager.sms, hands the chosen answer index to
    /// SMSResultat and swaps the call folder for the message folder that shows the result.
    /// </summary>
    public void Selektion(int i)
    {
        Nutzer aktiverspieler = Game.getcurrentPlayer();

        SMSNachricht nach = HandyManager.instance.sms[(int)aktiverspieler.m_NutzerHandy.currentSMS];

        NachrichtText.text = aktiverspieler.m_NutzerHandy.SMSResultat(nach, i);

        FolderAnruf.SetActive(false);
        FolderNachricht.SetActive(true);
    }
    /// <summary>
    /// Works like Selektion but always answers the single dating entry, dating[0].
    /// </summary>
    public void DatingSelektion(int i)
    {
        Nutzer aktiverspieler = Game.getcurrentPlayer();

        SMSNachricht nach = HandyManager.instance.dating[0];

        NachrichtText.text = aktiverspieler.m_NutzerHandy.DatingResultat(nach, i);

        DatingFolder.SetActive(false);
        FolderNachricht.SetActive(true);
    }

    public void Enter(MouseMenue.Mpunkte m)
    {
        MouseMenue.Mpunkte handymenu = m;

        // Stops any running clip and hides the partner canvas before the new item is shown.
        Nullstellen();

        // Fallback clip list, kept when lp falls outside 1 to 4 in the switches below.
        List<VideoClip> frau = FrauTanja;

        Nutzer aktiverspieler = Game.getcurrentPlayer();
        // Nothing pending: the screen closes instead of showing an item.
        if (aktiverspieler.m_NutzerHandy.SMSAnzahl <= 0)
        {
            Exit();
            return;
        }

        int lp = 0;

        // A player without a partner number gets a random one for this view only; it is not stored
        // back.
        if (aktiverspieler.privatLeben.LP_Nummer > 0)
        {
            lp = aktiverspieler.privatLeben.LP_Nummer;
        }
        else
        {
            lp = RandN.GetZufallRange(1, 5);    //Pool zwischen 1 und 4 nach Ersetzung
        }

        SMSNachricht aktuelleNachricht = null;

        // A pending count of 99 marks a dating chat rather than a number of messages. The count is
        // reset to 0 in both branches, so a later Enter closes via Exit until the count is set
        // again.
        if (aktiverspieler.m_NutzerHandy.SMSAnzahl == 99)
        {
            aktiverspieler.m_NutzerHandy.SMSAnzahl = 0;
            aktuelleNachricht = HandyManager.instance.dating[0];
        }
        else
        {
            aktiverspieler.m_NutzerHandy.SMSAnzahl = 0;
            aktuelleNachricht = HandyManager.instance.sms[(int)aktiverspieler.m_NutzerHandy.currentSMS];

            // Index 25 stands for the mood call; the partner number picks one of the entries 25 to
            // 28, e.g. lp 3 gives sms[27]. Any other lp keeps sms[25].
            if (aktiverspieler.m_NutzerHandy.currentSMS == 25)
            {
                switch (lp)
                {
                    case 1:
                        aktuelleNachricht = HandyManager.instance.sms[25];
                        break;
                    case 2:
                        aktuelleNachricht = HandyManager.instance.sms[26];
                        break;
                    case 3:
                        aktuelleNachricht = HandyManager.instance.sms[27];
                        break;
                    case 4:
                        aktuelleNachricht = HandyManager.instance.sms[28];
                        break;
                }
            }
        }

        // Refreshes the office or living-room visibility now that the pending count is 0.
        if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Buero || LevelControll.instance.CurrentScene == Enums.LevelScenes.BueroStart)
        {
            WorkSpaceVisibilityController.getInstance().CheckVisibility();
        }
        else if (LevelControll.instance.CurrentScene == Enums.LevelScenes.Wohnzimmer)
        {
            WohnzimmerVisibilityController.getInstance().CheckVisibility();
        }

        if (Sprache.Sprach_ID == 0)
        {
            switch (lp)
            {
                case 1:
                    frau = FrauTanja;
                    break;
                case 2:
                    frau = FrauLouisa;
                    break;
                case 3:
                    frau = FrauKatja;
                    break;
                case 4:
                    frau = FrauIngrid;
                    break;
            }
        }
        else
        {
            switch (lp)
            {
                case 1:
                    frau = FrauTanjaEN;
                    break;
                case 2:
                    frau = FrauLouisaEN;
                    break;
                case 3:
                    frau = FrauKatjaEN;
                    break;
                case 4:
                    frau = FrauIngridEN;
                    break;
            }
        }

        if (aktuelleNachricht.m_Typ == SMSNachricht.SMSTyp.VideoNachricht)
        {
            replay.SetActive(true);

            // Track 0 is muted when effects are off; otherwise the effects volume percentage
            // becomes a 0 to 1 level, e.g. 40 gives 0.4, and music is silenced while the clip
            // plays.
            if (!Einstellungen.instance.TEffekte)
            {                     //Lautstäkendings
                VP.SetDirectAudioVolume(0, 0);
            }
            else
            {
                VP.SetDirectAudioVolume(0, (float)((float)Einstellungen.instance.EffekteLautstaerke / 100));
                MusicPlayer.instance.MusikLautlos();
            }

            VP.enabled = true;

            FolderAnruf.SetActive(false);
            FolderNachricht.SetActive(true);
            DatingFolder.SetActive(false);

            NachrichtText.text = aktuelleNachricht.m_Nachricht;

            // Entries with Id 1 to 10 are the video messages; they also show the partner's
            // happiness in percent.
            if (aktuelleNachricht.m_Id <= 10)
            {
                NachrichtText.text += "\n\n" + Sprache.Text2(9) + ": " + aktiverspieler.privatLeben.m_LPGlueckslevel.ToString() + " %";
            }
        }
        else if (aktuelleNachricht.m_Typ == SMSNachricht.SMSTyp.VideoAnruf)
        {
            replay.SetActive(true);

            if (!Einstellungen.instance.TEffekte)
            {                     //Lautstäkendings
                VP.SetDirectAudioVolume(0, 0);
            }
            else
            {
                VP.SetDirectAudioVolume(0, (float)((float)Einstellungen.instance.EffekteLautstaerke / 100));
                MusicPlayer.instance.MusikLautlos();
            }

            VP.enabled = true;

            FolderAnruf.SetActive(true);
            FolderNachricht.SetActive(false);
            DatingFolder.SetActive(false);

            AnrufText.text = aktuelleNachricht.m_Nachricht;

            B1Text.text = aktuelleNachricht.m_Antw1;
            B2Text.text = aktuelleNachricht.m_Antw2;
            B3Text.text = aktuelleNachricht.m_Antw3;
        }
        else if (aktuelleNachricht.m_Typ == SMSNachricht.SMSTyp.Dating)
        {
            // Dating items have no clip, so replay and the player are switched off.
            replay.SetActive(false);

            VP.enabled = false;

            FolderAnruf.SetActive(false);
            FolderNachricht.SetActive(false);
            DatingFolder.SetActive(true);

            DAnrufText.text = aktuelleNachricht.m_Nachricht;

            D1Text.text = aktuelleNachricht.m_Antw1;
            D2Text.text = aktuelleNachricht.m_Antw2;
            D3Text.text = aktuelleNachricht.m_Antw3;
        }


        // The Tablet entry only gets the folders set above; portrait and clip are set just for the
        // partner-video entry.
        if (handymenu != MouseMenue.Mpunkte.Tablet)
        {
            if (handymenu == MouseMenue.Mpunkte.FreundinVideo)
            {
                dasBild.sprite = FreundinBilder[lp - 1];
                ResultBild.sprite = FreundinBilder[lp - 1];

                instance.CanvasBereichFreudin.SetActive(true);

                // Only non-dating items have a clip; m_Video indexes the language list chosen
                // above. The dating view shows the portrait in ResultBild instead.
                if (aktuelleNachricht.m_Typ != SMSNachricht.SMSTyp.Dating)
                {
                    ResultBild.enabled = false;
                    VP.clip = frau[aktuelleNachricht.m_Video];
                }
                else
                {
                    ResultBild.enabled = true;
                }
            }
        }
    }


    /// <summary>
    /// Shared reset used by Enter and Exit.
    /// </summary>
    public void Nullstellen()
    {
        VP.Stop();
        instance.CanvasBereichFreudin.SetActive(false);
    }

    public void Exit()
    {
        VP.Stop();

        Main_Grafik.instance.currentPopSchirm = Main_Grafik.PopSchirme.Keiner;   //Verbindung mit Main_Grafik

        MusicPlayer.instance.MusikLautLaut();

        Nullstellen();
    }

    /// <summary>
    /// Restarts the current clip from the beginning by stopping and then playing it.
    /// </summary>
    public void RePlay()
    {

        if (VP != null)
        {
            VP.Stop();
        }

        VP.Play();
    }

}
