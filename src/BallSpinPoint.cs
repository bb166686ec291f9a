/*
 * Lets the player pick a kick type from seven spin points, with the caller deciding which ones are
 * offered. SetSelected enables the points whose keywords appear in a comma-separated list.
 * SetDefault then picks the first enabled point in a fixed priority, and Show highlights that
 * point and writes its localised name. For headers, TexteSetzen sets Art to 1, after which Show
 * writes a fixed header text instead of the spin name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class BallSpinPoint : MonoBehaviour, IPointerClickHandler
{

    public GameObject[] spinPoint;
    public Sprite imgCircle;
    public Sprite imgSelect;
    public Sprite imgUnselect;
    public Text textBallSpin;
    public Text Headline;

    /// <summary>
    /// The index order matches spinPoint; OnEnable replaces these defaults with Sprache texts 211
    /// to 217.
    /// </summary>
    string[] textSpin = new string[7] { "Spann", "Pike", "Heber", "Innenrist leicht", "Innenrist stark", "Aussenrist leicht", "Aussenrist stark" };
  
    /// <summary>
    /// A value of -1 means no point is selected.
    /// </summary>
    public int selSpinPoint;

    /// <summary>
    /// 0 shows the selected spin name; 1 shows the header text.
    /// </summary>
    public int Art;
  
    private void OnEnable()
    {
        for (int i = 0; i < 7; i++)
        {
            textSpin[i] = Sprache.Text(211 + i);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        Show();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        Vector2 touchPoint = eventData.position - new Vector2(transform.position.x, transform.position.y);
    }

    public void OnClickSpinPoint(int _direction)
    {
        // Clicks are ignored while the tutorial blocks everything except the ball challenge.
        if(TutorialDialog.SchirmBlocked!= (int)TutorialDialog.BLOCK_MODE.NotButBallChallenge)
        {
            selSpinPoint = _direction;
            Show();
        }
    }
    public void SetSelectedALL()
    {
        
        for (int i = 0; i <7; i++)
        {
            spinPoint[i].SetActive(true);
        }
        selSpinPoint = -1;
        SetDefault();
        // SetDefault has already chosen index 0 here, because all seven points were just enabled.
        textBallSpin.text = textSpin[selSpinPoint];
        Show();
        

    }
    public void SetSelected(string _auswahl)
    {

        for (int i = 0; i < spinPoint.Length; i++)
        {
            spinPoint[i].SetActive(false);
        }
        string[] vor = _auswahl.Split(',');
        foreach(string szname in vor)
        {
            // links_aussen is tested before links because any name containing links_aussen also
            // contains links; the same holds for rechts_aussen.
            if (szname.Contains("links_aussen"))
            {
                spinPoint[6].SetActive(true);
            }
            else if (szname.Contains("links"))
            {
                spinPoint[5].SetActive(true);
            }
            if(szname.Contains("rechts_aussen"))
            {
                spinPoint[4].SetActive(true);
            }
            else if (szname.Contains("rechts"))
            {
                spinPoint[3].SetActive(true);
            }
            if (szname.Contains("mitte"))
            {
                spinPoint[0].SetActive(true);
            }
            if (szname.Contains("pike"))
            {
                spinPoint[1].SetActive(true);
            }
            if (szname.Contains("heber"))
            {
                spinPoint[2].SetActive(true);
            }

        }

        
        // If no keyword matched, no point is active and selSpinPoint stays -1.
        selSpinPoint = -1;
        SetDefault();
        Show();


    }

    /// <summary>
    /// The priority is 0, 3, 5, 4, 6, 1, 2, and the first active point wins.
    /// </summary>
    void SetDefault() {

        if (spinPoint[0].activeSelf == true)
        {
            selSpinPoint = 0;
            return;
        }
        else if (spinPoint[3].activeSelf == true)
        {
            selSpinPoint = 3;
            return;
        }
        else if (spinPoint[5].activeSelf == true)
        {
            selSpinPoint = 5;
            return;
        }
        else if (spinPoint[4].activeSelf == true)
        {
            selSpinPoint = 4;
            return;
        }
        else if (spinPoint[6].activeSelf == true)
        {
            selSpinPoint = 6;
            return;
        }
        else if (spinPoint[1].activeSelf == true)
        {
            selSpinPoint = 1;
            return;
        }
        else if (spinPoint[2].activeSelf == true)
        {
            selSpinPoint = 2;
            return;
        }
    }

    void Show()
    {
        for (int i = 0; i < spinPoint.Length; i++)
        {
            Image img = spinPoint[i].GetComponent<Image>();
            if(i== selSpinPoint)
            {
                img.sprite = imgSelect;
            }
            else
            {
                img.sprite = imgUnselect;
            }
        }
        // With selSpinPoint at -1, textSpin[-1] throws IndexOutOfRangeException, which is logged
        // here and leaves the text unchanged.
        try
        {
            if (Art == 0)
            {
                textBallSpin.text = textSpin[selSpinPoint];
            }
            else
            {
                textBallSpin.text = Sprache.Text(80);
            }
        }catch(System.Exception ex)
        {

            Debug.Log("Spinpont Error: " + ex);
        }


    }



    /// <summary>
    /// Art is set here so that later Show calls keep the header text for headers.
    /// </summary>
    public void TexteSetzen(bool Kopfball)
    {
        Art = 0;
        if (Kopfball)
        {
            textBallSpin.text = Sprache.Text(80);
            Headline.text = Sprache.Text(80);
            Art = 1;
        }
        else
        {
            Headline.text = Sprache.Text(209);
        }
    }
}
