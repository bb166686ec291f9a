/*
 * Decision dialog with up to three buttons, each bound to a callback by InitDialog. A click runs
 * its callback, restores normal time scale and hides the dialog. A static flag marks an open
 * player-detail popup, and button clicks do nothing while it is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


public class DlgSpielerEntscheidung : MonoBehaviour
{
    public Text textInfo;

    public Text textButton1;
    public Text textButton2;
    public Text textButton3;
    public GameObject button1;
    public GameObject button2;
    public GameObject button3;
    public GameObject PassInfo;

    private UnityAction action1;
    private UnityAction action2;
    private UnityAction action3;

    public static bool SpielerInfoPopda;

    void Start()
    {
        SpielerInfoPopda = false;
    }

    /// <summary>
    /// infoText: text für anzeige im DialogFenster
    /// btnText[] :  textanzeige der buttons
    /// action[] : euf Button Taste zu rufende Aktionen
    /// </summary>
    public void InitDialog(string infoText, string[] btnText, UnityAction[] action)
    {
        SpielerInfoPopda = false;
        textInfo.text = infoText;

        // Buttons are shown per supplied text; the third one is also hidden when its text is
        // empty.
        if (btnText.Length > 0)
        {
            textButton1.text = btnText[0];
            button1.SetActive(true);
        }
        else
        {
            button1.SetActive(false);
        }
        if (btnText.Length > 1)
        {
            textButton2.text = btnText[1];
            button2.SetActive(true);
        }
        else
        {
            button2.SetActive(false);
        }
        if (btnText.Length > 2 && btnText[2] != "")
        {
            textButton3.text = btnText[2];
            button3.SetActive(true);
        }
        else
        {
            button3.SetActive(false);
        }

        // Actions are only overwritten when supplied, so a shorter array leaves callbacks from a
        // previous InitDialog in place.
        if (action.Length > 0)
        {
            action1 = action[0];
        }
        if (action.Length > 1)
        {
            action2 = action[1];
        }
        if (action.Length > 2)
        {
            action3 = action[2];
        }
    }


    public void ShowSpielerDetail()
    {
        SpielerInfoPopda = true;
        // Takes the first attacking player of the live scene's Drehbuch for the info popup.
        Spieler SpCh = GameStarter.instance.szenenManager.sc_live.Drehbuch.AngriffSp[0];
        SpielerinfoDialog.GetInstance().pSpieler = SpCh;
        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.Spielerinfo);
    }

    /// <summary>
    /// nr: 1,2,3
    /// </summary>
    public void OnClickButtonEntscheidung(int nr)
    {
        // Clicks are ignored while the popup flag is set; InitDialog and Start clear it.
        if (SpielerInfoPopda == true)
        {
            return;
        }
        if (nr == 1)
        {
            action1.Invoke();
        }
        if (nr == 2)
        {
            action2.Invoke();
        }
        if (nr == 3)
        {
            action3.Invoke();
        }
        Time.timeScale = 1;
        gameObject.SetActive(false);
    }


}
