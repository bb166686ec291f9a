/*
 * A match-ticker row that shows one event: its time, text, category, club and an icon. Each Fill
 * method stores the minute and text, shows the minute as m:ss and resets the crest, icon and
 * chance label. The Set methods then change single parts, so they must run after the Fill call, or
 * the Fill's resets will undo them. SetChancenArt fills the chance label. SetChancenTorart and
 * SetKarte turn the icon back on with a goal, no-goal or referee sprite. FillPhase appends lines
 * to the row's existing text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SC_Ticker_Zeile : MonoBehaviour
{
    /// <summary>
    /// Shown by SetChancenTorart for a scored or missed chance.
    /// </summary>
    public Sprite TorSprite;
    public Sprite keinTorSprite;
    /// <summary>
    /// Chosen by the Bild index in FillAllgemeinerText, and by entries 3 and 4 in SetKarte.
    /// </summary>
    public List<Sprite> SchiriSprite = new List<Sprite>();
    public float Minute;
    public string Text;
    public int Heim;
    public int Chance;

    public Text TZeit;
    public Text TZeitUeber;
    public Text TVerein;
    public Image TWappen;
    public Text TTickerText;
    public Text TChanceArt;
    public Text TSpielchance;
    public Image TTorBild;

    /// <summary>
    /// For events tied to no club: it clears the club name and crest, and shows an icon only when
    /// Bild is given.
    /// </summary>
    public void FillAllgemeinerText(float dMinute, string dText, int dHeim, string dArt, int Bild = -1)
    {

        Minute = dMinute;

        Text = dText;
        Heim = dHeim;

        // The fraction of the minute becomes seconds, e.g. 12.5 gives I1 = 12 and I2 = 30, shown
        // as "12:30"; 3.05 gives "3:03", with d2 padding the seconds to two digits.
        int I1 = (int)Minute;
        int I2 = (int)((Minute - I1) * 60);
        string S1 = string.Format("{0}:{1:d2}", I1, I2);
        TZeit.text = S1;
        TTickerText.text = Text;
        TWappen.sprite = null;
        TVerein.text = "";

        TChanceArt.text = dArt;

        TSpielchance.text = "";
        TTorBild.sprite = null;
        TTorBild.enabled = false;
        // The default of -1 means no icon, so the image stays hidden.
        if (Bild >= 0)
        {
            TTorBild.sprite = SchiriSprite.GetAt(Bild);
            TTorBild.enabled = true;
        }
    }


    /// <summary>
    /// Same layout as FillFoulText and FillEntscheidungText: club short name, optional crest and
    /// optional icon sprite.
    /// </summary>
    public void FillVerletzung(float dMinute, string dText, Verein dVerein, MatchEvent Drebuch, Sprite Wappen, string dArt, Sprite Bild)
    {

        Minute = dMinute;

        Text = dText;

        int I1 = (int)Minute;
        int I2 = (int)((Minute - I1) * 60);
        string S1 = string.Format("{0}:{1:d2}", I1, I2);
        TZeit.text = S1.ToString();
        TVerein.text = dVerein.GetNamenKurz();
        TTickerText.text = dText;

        TChanceArt.text = dArt;


        TSpielchance.text = "";
        // Both branches amount to assigning Wappen, so a null crest leaves the image with no
        // sprite from an earlier fill.
        if (Wappen != null)
        {
            TWappen.sprite = Wappen;
        }
        else
        {
            TWappen.sprite = null;
        }
        // A null Bild hides the image as well as clearing it.
        if (Bild != null)
        {
            TTorBild.sprite = Bild;
            TTorBild.enabled = true;
        }
        else
        {
           
            TTorBild.sprite = null;
            TTorBild.enabled = false;

        }



    }

    public void FillFoulText(float dMinute, string dText, Verein dVerein,MatchEvent Drebuch, Sprite Wappen, string dArt, Sprite Bild)
    {

        Minute = dMinute;

        Text = dText;

        int I1 = (int)Minute;
        int I2 = (int)((Minute - I1) * 60);
        string S1 = string.Format("{0}:{1:d2}", I1, I2);
        TZeit.text = S1.ToString();
        TVerein.text = dVerein.GetNamenKurz();
        TTickerText.text = dText;

        TChanceArt.text = dArt;
    

        TSpielchance.text = "";
        if (Wappen != null)
        {
            TWappen.sprite = Wappen;
        }
        else
        {
            TWappen.sprite = null;
        }
        if (Bild != null)
        {
            TTorBild.sprite = Bild;
            TTorBild.enabled = true;
        }
        else
        {
            TTorBild.sprite = null;
            TTorBild.enabled = false;
        }

    }

    public void FillEntscheidungText(float dMinute, string dText, Verein dVerein, MatchEvent Drebuch, Sprite Wappen, string dArt,Sprite Bild)
    {

        Minute = dMinute;

        Text = dText;

        int I1 = (int)Minute;
        int I2 = (int)((Minute - I1) * 60);
        string S1 = string.Format("{0}:{1:d2}", I1, I2);
        TZeit.text = S1.ToString();
        TVerein.text = dVerein.GetNamenKurz();
        TTickerText.text = dText;

        TChanceArt.text = dArt;

     
        TSpielchance.text = "";
        if (Wappen != null)
        {
            TWappen.sprite = Wappen;
        }
        else
        {
            TWappen.sprite = null;
        }
        if (Bild != null)
        {
            TTorBild.sprite = Bild;
            TTorBild.enabled = true;
        }
        else
        {
            TTorBild.sprite = null;
            TTorBild.enabled = false;
        }
    }

    /// <summary>
    /// The icon always stays hidden here; a later SetChancenTorart call shows the goal or no-goal
    /// icon.
    /// </summary>
    public void FillChancenText(float dMinute, string dText, Verein dVerein, MatchEvent Drebuch, Sprite Wappen, string dArt)
    {

        Minute = dMinute;

        Text = dText;

        int I1 = (int)Minute;
        int I2 = (int)((Minute - I1) * 60);
        string S1 = string.Format("{0}:{1:d2}", I1, I2);
        TZeit.text = S1.ToString();
        TVerein.text = dVerein.GetNamenKurz();
        TTickerText.text = dText;

        TChanceArt.text = dArt;
     
        TSpielchance.text = "";
        if (Wappen != null)
        {
            TWappen.sprite = Wappen;
        }
        else
        {
            TWappen.sprite = null;
        }
     
     
            TTorBild.sprite = null;
            TTorBild.enabled = false;
        

    }

    public void SetChancenArt(MatchEvent Drebuch)
    {
        // Overwrites the blank label set by every Fill method, so this must come after the Fill
        // call.
        TSpielchance.text = Spiel_H.GetChanceArtStringUebersetzt(Drebuch.Art);
    }
    
    public void SetChancenTorart(bool Tor)
    {
        // Enabled first because FillChancenText leaves the image disabled.
        TTorBild.enabled = true;
        if (Tor)
        {
            TTorBild.sprite = TorSprite;
          

        }
        else
        {
            TTorBild.sprite = keinTorSprite;
        }
    }

    public void SetKarte(int Karte)
    {
        TTorBild.enabled = true;
        // Karte 1 shows entry 3 of SchiriSprite; any other value shows entry 4.
        if (Karte == 1)
        {
            TTorBild.sprite = SchiriSprite.GetAt(3);
            


        }
        else
        {
            TTorBild.sprite = SchiriSprite.GetAt(4);
        }
    }

    public void FillPhase(string dText)
    {
        // When the ticker text already has content, the new text is added on a new line; otherwise
        // it replaces the empty text.
        if (TTickerText.text != "" && TTickerText.text != "")
        {
            TTickerText.text += "\n" + dText;
        }
        else
        {
            TTickerText.text = dText;
        }
    }
}
