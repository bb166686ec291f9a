/*
 * Sets up a game with one test user. StartDarstellung loads the data and, LadeZeit seconds later,
 * runs MitspielerUnitTest by name. That method places the user at the club found at array indices
 * 0, 0, 0 of the active nations and starts the game, then the world, then the season, which also
 * starts Main_Grafik's display.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnitTest : MonoBehaviour {

    public static bool UTestrunning = false;
    public static Main_Grafik.SpielSchirme TestSchirm = Main_Grafik.SpielSchirme.Grafik_Start;
    public Main_Grafik main;
    public static float LadeZeit = 2f;
    private List<Nation> nationen = new List<Nation>();

    public UnitTest(Main_Grafik m)
    {
        main = m;
    }

    public void StartDarstellung()
    {
        Main.instance.LadeDaten();
        Invoke("MitspielerUnitTest", LadeZeit);
    }

    private IEnumerator MitspielerUnitTest()
    {
        nationen = Main.instance.GetSpielewelt().GetAlleAktivenNationen(true);

        Game.MitspielerAnlegen(1);
        Game.nutzer[0].m_SpielVerein = Main.instance.GetSpielewelt().GetVereinvonArrayNummern(0, 0, 0, nationen);
        Game.nutzer[0].m_Name = "Mustermann";
        Game.nutzer[0].m_Vorname = "Max";
        Game.currentPlayer =1;
        // Needs at least one active nation with at least one league; the first of each is used.
        Game.nutzer[0].StartNutzer(Main.instance.GetSpielewelt(), Welt_Search.GetKontinentfromNation(nationen[0]), nationen[0], nationen[0].m_Ligen[0]);
        Game.Spielstart();

        // The world start runs before the season start, which then starts the display.
        StartCoroutine("StartWeltUnitTest");
        StartCoroutine("Saisonstart");

        return null;
    }

    private IEnumerator StartWeltUnitTest()
    {
        
        Debug.Log("Starte UnitTest");
        Main.instance.GetSpielewelt().Spielbeginn();
        return null;
    }
    
    private IEnumerator Saisonstart()
    {
        Main.instance.GetSpielewelt().Saisonstart(false);
        Main_Grafik.instance.StartDarstellung();
        return null;
    }

}
