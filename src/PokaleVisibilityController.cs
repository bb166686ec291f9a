/*
 * Fills a trophy cabinet from the current player's stats: every object in diePokale is hidden,
 * then each is shown when its matching counter is above zero. The fill runs when the component
 * wakes and again on every enable, so the cabinet reflects stats that changed while it was
 * inactive. PokaleVitrineFuellen is static but works on the stored instance, so instance must be
 * set before it runs, and diePokale must hold at least 22 objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class PokaleVisibilityController : MonoBehaviour
{
    public static PokaleVisibilityController instance = null;
    public List<GameObject> diePokale = new List<GameObject>();
    public List<GameObject> AusblendObject = new List<GameObject>();
    public GameObject Winkekatze;
    public static PokaleVisibilityController getInstance()
    {
        return instance;
    }


    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        // Awake fills the cabinet directly, so the static call here relies on instance having just
        // been set above.
        PokaleVitrineFuellen(Game.getcurrentPlayer());
        CheckVisibility();

    }

    /// <summary>
    /// Unity runs this after Awake on first activation and again on each re-enable, so the first
    /// activation fills the cabinet twice.
    /// </summary>
    private void OnEnable()
    {
        PokaleVitrineFuellen(Game.getcurrentPlayer());
    }


    /// <summary>
    /// Because everything is reset first, a counter that is back at zero hides its trophy again.
    /// The pairs 0/1 and 16/17 are alternatives, and only one of each pair is shown.
    /// </summary>
    public static void PokaleVitrineFuellen(Nutzer pNutzer)
    {
        // erst alle ausblenden
        for (int m = 0; m < instance.diePokale.Count; m++)
        {
            instance.diePokale[m].SetActive(false);

        }

        Stats statsErgebnis = pNutzer.m_NutzerSpieler.stats;

        pNutzer.m_NutzerKarriereHistorie.warJemalsMeisterErsteLigaDeutschland(); /// Ergebnis nicht nutzen

        /// Torschützenkönig
        if (statsErgebnis.m_TorKoenig > 0)
        {
            // With top-scorer titles, index 0 is shown when the career history has a first-league
            // top-scorer title; otherwise index 1 is shown.
            if (pNutzer.m_NutzerKarriereHistorie.warJemalsTorjaegerErsteLigaDeutschland())
            {
                instance.diePokale[0].SetActive(true);
            }
            else
            {
                instance.diePokale[1].SetActive(true);
            }
        }

        ///Spieler des Jahres
        if (statsErgebnis.m_SpielerdesJahres > 0)
        {
            instance.diePokale[2].SetActive(true);
        }

        ///Europäische Spieler des Jahres
        if (statsErgebnis.m_EUFussballdesJahres > 0)
        {
            instance.diePokale[3].SetActive(true);
        }

        ///Weltfußballer des Jahres
        if (statsErgebnis.m_Weltfussballer > 0)
        {
            instance.diePokale[4].SetActive(true);
        }

        if (statsErgebnis.m_Ballondor > 0)
        {
            instance.diePokale[5].SetActive(true);
        }

        if (statsErgebnis.m_Wohltaetig1 > 0)
        {
            instance.diePokale[6].SetActive(true);
        }

        if (statsErgebnis.m_Wohltaetig2 > 0)
        {
            instance.diePokale[7].SetActive(true);
        }

        if (statsErgebnis.m_GoldenerSchuh > 0)
        {
            instance.diePokale[8].SetActive(true);
        }

        if (statsErgebnis.m_Europapokal > 0)
        {
            instance.diePokale[9].SetActive(true);
        }

        if (statsErgebnis.m_LigaConference > 0)
        {
            instance.diePokale[10].SetActive(true);
        }

        if (statsErgebnis.m_ChampLeague > 0)
        {
            instance.diePokale[11].SetActive(true);
        }

        if (statsErgebnis.m_Pokale > 0)
        {
            instance.diePokale[12].SetActive(true);
        }

        if (statsErgebnis.m_Ligapokal > 0)
        {
            instance.diePokale[13].SetActive(true);
        }

        if (statsErgebnis.m_Scup > 0)
        {
            instance.diePokale[14].SetActive(true);
        }

        if (statsErgebnis.m_euroScup > 0)
        {
            instance.diePokale[15].SetActive(true);
        }

        if (statsErgebnis.m_Meisterschaften > 0)
        {

            // The same top-scorer history check chooses between indices 16 and 17, and the other
            // one of the pair is hidden explicitly.
            if (pNutzer.m_NutzerKarriereHistorie.warJemalsTorjaegerErsteLigaDeutschland())
            {
                instance.diePokale[16].SetActive(true);
                instance.diePokale[17].SetActive(false);
            }
            else
            { 
                instance.diePokale[17].SetActive(true);
                instance.diePokale[16].SetActive(false);
            }

            
            // Winkekatze stays visible only while the championship count is zero, so after this
            // method it never shows together with a championship trophy.
            instance.Winkekatze.SetActive(false);
        }
        else
        {
            instance.Winkekatze.SetActive(true);
        }

        if (statsErgebnis.m_Weltmeister > 0)
        {
            instance.diePokale[18].SetActive(true);
        }

        if (statsErgebnis.m_Euromeister > 0)
        {
            instance.diePokale[19].SetActive(true);
        }

        if (statsErgebnis.m_NationsLeague > 0)
        {
            instance.diePokale[20].SetActive(true);
        }

        if (statsErgebnis.m_Weltpokal > 0)
        {
            instance.diePokale[21].SetActive(true);
        }

    }

    public void CheckVisibility()
    {

    }
}
