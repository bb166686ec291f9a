/*
 * Runs a three-reel slot machine as a state machine that Update polls every frame. When the lever
 * is pulled and the stake is affordable, the player is charged and the reels start one second
 * apart. The machine then waits until all three report spinning, and then until all three stop.
 * The stopped reels are copied into five paylines (three rows and two diagonals), each line is
 * evaluated, and the payout is credited and shown in a popup with the matching symbol image. The
 * static stake level, 0 to 3, picks one of four chip values that UpdateChips derives from the
 * balance.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class slotMachine : MonoBehaviour
{
    /// <summary>
    /// Update moves through these states in the declared order, then returns from the last one to
    /// the first after paying out.
    /// </summary>
    public enum automatenZustand { inaktiv, gestartet, aktiv, gestoppt }

    /// <summary>
    /// Exactly three reels. Update indexes them 0 to 2 directly and reads fields 0 to 2 of each
    /// one.
    /// </summary>
    public Rolle[] m_Rollen = new Rolle[3];
    public Hebel m_Hebel;

    /// <summary>
    /// Time at which each reel should start. These are set when a pull is accepted.
    /// </summary>
    private float[] startZeit = new float[3];
    /// <summary>
    /// Seconds between reel starts. With 1.0, the reels start at t, t+1 and t+2.
    /// </summary>
    private float verzoegerung = 1.0f;

    //--------------------------------------
    public static int slotmachineEinsatzStufe;

    private GewinnReihe[] m_GewinnReihen = new GewinnReihe[5];
    public GewinnAnzeige gewinnAnzeige;

    /// <summary>
    /// Stake of the current spin. It is charged at the pull and shown again in the popup.
    /// </summary>
    public static int Einsatz;
    //--------------------------------------

    private automatenZustand m_Zustand;

    [SerializeField]
    private GameObject popUp;
    [SerializeField]
    private Text numberResultText;
    [SerializeField]
    private Text profitText;
    [SerializeField]
    private Text betText;

    /// <summary>
    /// Symbol images for the result popup. OpenPopUp shows at most one of them.
    /// </summary>
    public Image kirsche, banane, apfel, traube, hauptgewinn;

    [SerializeField]
    private CasinoPlayer player;

    [SerializeField]
    private ChipHandler.ChipStruct[] chips;

    /// <summary>
    /// Stake for each level, filled in the same order as chips, so chips may hold no more than four
    /// entries.
    /// </summary>
    int[] chipValueSlot = new int[4];

    void Start()
    {
        m_Zustand = automatenZustand.inaktiv;
        for (int i = 0; i < 5; i++)
        {
            m_GewinnReihen[i] = new GewinnReihe();
        }
        // Called with -1, outside the row indices 0 to 4 used for wins. It is called the same way
        // while the reels start.
        gewinnAnzeige.zeigeGewinnReihe(-1);
        // Fills chipValueSlot before any pull can be checked against it.
        UpdateChips();
        // Resets the shared level before changeActiveCoin picks the sprites that match it.
        slotmachineEinsatzStufe = 0;
        changeActiveCoin();
    }

    //===========================================================================================
    public Image Silver, Silver_Copper, Copper_Silver, Gold_Silver, GewinnBG;
    /// <summary>
    /// Each coin image has an A and an IA sprite. changeActiveCoin gives the selected level its IA
    /// sprite and gives the other three their A sprite.
    /// </summary>
    public Sprite SilverA, SilverIA, Silver_CopperA, Silver_CopperIA, Copper_SilverA, Copper_SilverIA, Gold_SilverA, Gold_SilverIA;
    //===========================================================================================

    public void UpdateChips()
    {
        // ChipHandler sets chip values from the balance, and this loop then halves them. For
        // example, 5000 becomes 2500, stored as an int and shortened by FormatNumber for the
        // label, while 800 becomes 400 and is shown as is.
        ChipHandler.UpdateChips(player.GetBalance(), chips);

        for (int i = chips.Length - 1; i >= 0; i--)
        {
            float temp = chips[i].chip.GetComponent<Chip>().chipValue;
            temp /= 2;
            chips[i].chip.GetComponent<Chip>().chipValue = (int)temp;
            chipValueSlot[i] = (int)temp;

            string text = temp.ToString();
            // Only values above 1000 get the shortened format.
            if (temp > 1000)
            {
                text = ChipHandler.FormatNumber((long)temp);
            }
            chips[i].chipText.text = text;
        }

        // At a balance of 15000 or less, minimumChipValue adjusts the chips again, and
        // chipValueSlot takes those values without halving. This loop does not rewrite the labels.
        if (player.GetBalance() <= 15000)
        {
            ChipHandler.minimumChipValue(chips);
            for (int i = chips.Length - 1; i >= 0; i--)
            {
                float temp = chips[i].chip.GetComponent<Chip>().chipValue;
                chipValueSlot[i] = (int)temp;
            }
        }
    }

    //===========================================================================================
    public void einsatzVerringern()
    {
        // Holds the level at 0 or above. The coin sprites are not refreshed here.
        slotmachineEinsatzStufe -= 1;
        if(slotmachineEinsatzStufe <= 0)
        {
            slotmachineEinsatzStufe = 0;
        }
    }
    public void einsatzErhoeen()
    {
        // Holds the level at 3 or below. The coin sprites are not refreshed here either.
        slotmachineEinsatzStufe += 1;
        if (slotmachineEinsatzStufe >= 3)
        {
            slotmachineEinsatzStufe = 3;
        }
    }
    public void setEinsatzStufe(int id)
    {
        // Stores the level, then refreshes the coin sprites so they match it.
        slotmachineEinsatzStufe = id;
        changeActiveCoin();
    }
    public void changeActiveCoin()
    {
        // A level outside 0 to 3 matches no case, so the sprites stay as they were.
        switch (slotmachineEinsatzStufe)
        {
            case 0:
                Silver.sprite = SilverIA;
                Silver_Copper.sprite = Silver_CopperA;
                Copper_Silver.sprite = Copper_SilverA;
                Gold_Silver.sprite = Gold_SilverA;
                break;
            case 1:
                Silver.sprite = SilverA;
                Silver_Copper.sprite = Silver_CopperIA;
                Copper_Silver.sprite = Copper_SilverA;
                Gold_Silver.sprite = Gold_SilverA;
                break;
            case 2:
                Silver.sprite = SilverA;
                Silver_Copper.sprite = Silver_CopperA;
                Copper_Silver.sprite = Copper_SilverIA;
                Gold_Silver.sprite = Gold_SilverA;
                break;
            case 3:
                Silver.sprite = SilverA;
                Silver_Copper.sprite = Silver_CopperA;
                Copper_Silver.sprite = Copper_SilverA;
                Gold_Silver.sprite = Gold_SilverIA;
                break;
        }
    }
    //===========================================================================================

    void Update()
    {
        switch (m_Zustand)
        {
            case automatenZustand.inaktiv:
                // A spin starts only when the lever reads pulled and the stake for the current
                // level is no more than the balance. Otherwise the check repeats next frame.
                if (m_Hebel.getZustand() == Hebel.hebelZustand.gezogen && chipValueSlot[slotmachineEinsatzStufe] <= player.GetBalance())
                {
                    for (int i = 0; i < 3; i++)
                    {
                        // If a pull lands at Time.time 12.0, the reels are due at 12, 13 and 14.
                        startZeit[i] = Time.time + verzoegerung * i;
                    }
                    m_Zustand = automatenZustand.gestartet;
                    // The stake is fixed and charged before the reels move. UpdateChips then
                    // recomputes the stakes from the lower balance, so the next spin may cost a
                    // different amount.
                    Einsatz = chipValueSlot[slotmachineEinsatzStufe];
                    player.RemoveBalance(Einsatz);
                    player.RemoveZeit(1);
                    UpdateChips();
                }
                break;

            case automatenZustand.gestartet:
                // Checked every frame, so starteRolle is called again on each later frame until
                // the state changes.
                if (Time.time > startZeit[0])
                {
                    m_Rollen[0].starteRolle();
                }
                if (Time.time > startZeit[1])
                {
                    m_Rollen[1].starteRolle();
                }
                if (Time.time > startZeit[2])
                {
                    m_Rollen[2].starteRolle();
                }
                // The state moves on only when all three reels report drehend, no matter which one
                // got there first.
                if (m_Rollen[0].getZustand() == Rolle.rollenZustand.drehend &&
                    m_Rollen[1].getZustand() == Rolle.rollenZustand.drehend &&
                    m_Rollen[2].getZustand() == Rolle.rollenZustand.drehend)
                {
                    m_Zustand = automatenZustand.aktiv;
                }
                // Called every frame while the reels start.
                gewinnAnzeige.zeigeGewinnReihe(-1);
                break;

            case automatenZustand.aktiv:
                // 0 is the first declared value of Rolle.rollenZustand. All three reels must
                // report it before evaluation.
                if (m_Rollen[0].getZustand() == 0 &&
                    m_Rollen[1].getZustand() == 0 &&
                    m_Rollen[2].getZustand() == 0)
                {
                    m_Zustand = automatenZustand.gestoppt;
                }
                break;

            case automatenZustand.gestoppt:
                m_GewinnReihen[0].m_Feld[0] = m_Rollen[0].m_Feld[0];
                m_GewinnReihen[0].m_Feld[1] = m_Rollen[1].m_Feld[0];
                m_GewinnReihen[0].m_Feld[2] = m_Rollen[2].m_Feld[0];

                m_GewinnReihen[1].m_Feld[0] = m_Rollen[0].m_Feld[1];
                m_GewinnReihen[1].m_Feld[1] = m_Rollen[1].m_Feld[1];
                m_GewinnReihen[1].m_Feld[2] = m_Rollen[2].m_Feld[1];

                m_GewinnReihen[2].m_Feld[0] = m_Rollen[0].m_Feld[2];
                m_GewinnReihen[2].m_Feld[1] = m_Rollen[1].m_Feld[2];
                m_GewinnReihen[2].m_Feld[2] = m_Rollen[2].m_Feld[2];

                // This diagonal runs from field 2 of reel 0 to field 0 of reel 2.
                m_GewinnReihen[3].m_Feld[0] = m_Rollen[0].m_Feld[2];
                m_GewinnReihen[3].m_Feld[1] = m_Rollen[1].m_Feld[1];
                m_GewinnReihen[3].m_Feld[2] = m_Rollen[2].m_Feld[0];

                // This diagonal runs from field 0 of reel 0 to field 2 of reel 2.
                m_GewinnReihen[4].m_Feld[0] = m_Rollen[0].m_Feld[0];
                m_GewinnReihen[4].m_Feld[1] = m_Rollen[1].m_Feld[1];
                m_GewinnReihen[4].m_Feld[2] = m_Rollen[2].m_Feld[2];

                // Stays 0 when no line wins. AddBalance is still called with that 0.
                int gewinn = 0;//later needed for win

                // The starting symbol. If no line wins, it makes the popup hide every image,
                // background included.
                Feld.rollenStellung tempStellung = Feld.rollenStellung.zitrone;

                if (m_GewinnReihen[0].auswertungGewinn())
                {
                    gewinnAnzeige.zeigeGewinnReihe(0);
                    gewinn = m_GewinnReihen[0].gewinnAusschuettung;
                    // The symbol shown is read from the first field of the winning line.
                    tempStellung = m_GewinnReihen[0].m_Feld[0].getStellung();
                }
                if (m_GewinnReihen[1].auswertungGewinn())
                {
                    gewinnAnzeige.zeigeGewinnReihe(1);
                    gewinn = m_GewinnReihen[1].gewinnAusschuettung;
                    tempStellung = m_GewinnReihen[1].m_Feld[0].getStellung();
                }
                if (m_GewinnReihen[2].auswertungGewinn())
                {
                    gewinnAnzeige.zeigeGewinnReihe(2);
                    gewinn = m_GewinnReihen[2].gewinnAusschuettung;
                    tempStellung = m_GewinnReihen[2].m_Feld[0].getStellung();
                }
                if (m_GewinnReihen[3].auswertungGewinn())
                {
                    gewinnAnzeige.zeigeGewinnReihe(3);
                    gewinn = m_GewinnReihen[3].gewinnAusschuettung;
                    tempStellung = m_GewinnReihen[3].m_Feld[0].getStellung();
                }
                if (m_GewinnReihen[4].auswertungGewinn())
                {
                    gewinnAnzeige.zeigeGewinnReihe(4);
                    gewinn = m_GewinnReihen[4].gewinnAusschuettung;
                    tempStellung = m_GewinnReihen[4].m_Feld[0].getStellung();
                }

                // Goes back to idle before crediting. From the next frame on, a new pull can be
                // accepted.
                m_Zustand = automatenZustand.inaktiv;
                //gewinn ausstellung
                player.AddBalance(gewinn, true);
                OpenPopUp(tempStellung, gewinn, Einsatz);

                // Shows the lever's back and start buttons again once a result exists.
                m_Hebel.backButton.SetActive(true);
                m_Hebel.startButton.SetActive(true);
                break;
        }
    }

    public void OpenPopUp(Feld.rollenStellung tempStellung, int Gewinn, int Einsatz)
    {
        // Each winning symbol enables the background and exactly one image. zitrone hides
        // everything. Any value with no case here leaves the images as they were.
        switch (tempStellung)
        {
            case Feld.rollenStellung.kirsche:
                GewinnBG.enabled = true;
                kirsche.enabled = true;
                banane.enabled = false;
                apfel.enabled = false;
                traube.enabled = false;
                hauptgewinn.enabled = false;
                break;

            case Feld.rollenStellung.banane:
                GewinnBG.enabled = true;
                kirsche.enabled = false;
                banane.enabled = true;
                apfel.enabled = false;
                traube.enabled = false;
                hauptgewinn.enabled = false;
                break;

            case Feld.rollenStellung.apfel:
                GewinnBG.enabled = true;
                kirsche.enabled = false;
                banane.enabled = false;
                apfel.enabled = true;
                traube.enabled = false;
                hauptgewinn.enabled = false;
                break;

            case Feld.rollenStellung.traube:
                GewinnBG.enabled = true;
                kirsche.enabled = false;
                banane.enabled = false;
                apfel.enabled = false;
                traube.enabled = true;
                hauptgewinn.enabled = false;
                break;

            case Feld.rollenStellung.hauptgewinn:
                GewinnBG.enabled = true;
                kirsche.enabled = false;
                banane.enabled = false;
                apfel.enabled = false;
                traube.enabled = false;
                hauptgewinn.enabled = true;
                break;

            case Feld.rollenStellung.zitrone:
                GewinnBG.enabled = false;
                kirsche.enabled = false;
                banane.enabled = false;
                apfel.enabled = false;
                traube.enabled = false;
                hauptgewinn.enabled = false;
                break;
        }

        // Sprache.Text supplies the label for a numeric key. The amounts are formatted by
        // HF.FormatGTZ and given a euro sign.
        profitText.text = Sprache.Text(1294) + ": " + HF.FormatGTZ(Gewinn, 0, false) + " €";
        betText.text = Sprache.Text(1293) + ": " + HF.FormatGTZ(Einsatz, 0, false) + " €";
        popUp.SetActive(true);
    }

    public void ClosePopUp()
    {
        // Recomputes the chips after the payout was credited, because the stakes depend on the
        // balance.
        UpdateChips();
        popUp.SetActive(false);
    }

    public bool IsPopUpOpen()
    {
        // activeSelf reports the popup's own active flag, regardless of its parents.
        return popUp.activeSelf;
    }
}
