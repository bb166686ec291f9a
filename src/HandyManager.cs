/*
 * Builds the phone's message tables from language texts. sms holds 29 entries: ten video messages,
 * fifteen video calls and four mood calls. dating holds one chat entry. GUIMenue reads both lists
 * by index through the static instance, so FillSMSNachrichten must have run after Start, since
 * Start empties both lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class HandyManager : MonoBehaviour
{
    public GUIMenue guiMenue;

    public List<SMSNachricht> sms = new List<SMSNachricht>();
    public List<SMSNachricht> dating = new List<SMSNachricht>();

    public static HandyManager instance;

    void Start()
    {
        sms.Clear();
        dating.Clear();
        instance = this;

    }

    public void FillSMSNachrichten()
    {
        sms.Clear();
        dating.Clear();

        //Video-Nachrichten
        //0 - 9
        for (int i = 0; i < 10; i++)
        {
            // Entries 0 to 9 get Id 1 to 10 and clip i; their texts start at handy text 76.
            sms.Add(new SMSNachricht());
            sms[sms.Count - 1].m_Typ = SMSNachricht.SMSTyp.VideoNachricht;
            sms[sms.Count - 1].m_Id = i + 1;
            sms[sms.Count - 1].m_Video = i;
            sms[sms.Count - 1].m_Nachricht = Sprache.TextHandy(76 + i);
        }

        //Video-Anrufe
        //11 - 25
        for (int i = 0; i < 15; i++)
        {
            // Entries 10 to 24 get Id 11 to 25; each call uses four consecutive texts from i*4.
            // For example, i = 2 reads text 8 as the message and 9, 10 and 11 as answers.
            sms.Add(new SMSNachricht());
            sms[sms.Count - 1].m_Typ = SMSNachricht.SMSTyp.VideoAnruf;
            sms[sms.Count - 1].m_Id = 11 + i;
            sms[sms.Count - 1].m_Video = 10 + i;

            int startn = i * 4;

            sms[sms.Count - 1].m_Nachricht = Sprache.TextHandy(startn);

            sms[sms.Count - 1].m_Antw1 = Sprache.TextHandy(startn + 1);
            sms[sms.Count - 1].m_Antw2 = Sprache.TextHandy(startn + 2);
            sms[sms.Count - 1].m_Antw3 = Sprache.TextHandy(startn + 3);
        }





        // Replaces the clip indexes set in the loop for entries 10 to 24, so the loop's 10 + i no
        // longer holds after this.
        sms[10].m_Video = 10;
        sms[11].m_Video = 21;
        sms[12].m_Video = 23;
        sms[13].m_Video = 16;
        sms[14].m_Video = 12;
        sms[15].m_Video = 24;
        sms[16].m_Video = 14;
        sms[17].m_Video = 22;
        sms[18].m_Video = 11;
        sms[19].m_Video = 19;
        sms[20].m_Video = 13;
        sms[21].m_Video = 15;
        sms[22].m_Video = 25;
        sms[23].m_Video = 18;
        sms[24].m_Video = 17;

        // Entries 25 to 28 get Id 26 to 29 and all share clip 20; their texts start at 60, e.g.
        // entry 26 reads texts 64 to 67.
        for (int i = 25; i < 29; i++)   //Die Stimmungslevel
        {
            //Video - Nachrichten
            //25 - 28  alle 20
            sms.Add(new SMSNachricht());
            sms[sms.Count - 1].m_Typ = SMSNachricht.SMSTyp.VideoAnruf;
            sms[sms.Count - 1].m_Id = 26 + (i - 25);
            sms[sms.Count - 1].m_Video = 20;

            int startn = 60 + (i - 25) * 4;

            sms[sms.Count - 1].m_Nachricht = Sprache.TextHandy(startn);

            sms[sms.Count - 1].m_Antw1 = Sprache.TextHandy(startn + 1);
            sms[sms.Count - 1].m_Antw2 = Sprache.TextHandy(startn + 2);
            sms[sms.Count - 1].m_Antw3 = Sprache.TextHandy(startn + 3);

        }

        //Datingchat

        dating.Add(new SMSNachricht());
        dating[dating.Count - 1].m_Typ = SMSNachricht.SMSTyp.Dating;
        // Id becomes 1, since the list was cleared above.
        dating[dating.Count - 1].m_Id = dating.Count;
        dating[dating.Count - 1].m_Video = 0;

        int datingStart = 135;

        // The dating entry has no message text, only three answers read from handy text 135
        // onward.
        dating[dating.Count - 1].m_Nachricht = "";
        dating[dating.Count - 1].m_Antw1 = Sprache.TextHandy(datingStart);
        dating[dating.Count - 1].m_Antw2 = Sprache.TextHandy(datingStart + 1);
        dating[dating.Count - 1].m_Antw3 = Sprache.TextHandy(datingStart + 2);
    }
}
