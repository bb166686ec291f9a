/*
 * Holds static match settings. Ticker and 3D variants of the chance share, speed and pause sit
 * side by side with one set of active fields. Setting3D and SettingTickerspiel copy their
 * variant's three values into AnzteilSpielerChancen, Speedfaktor and ChancenPause, so code reading
 * the active fields sees whichever call ran last. getIn lazily creates a single instance that
 * carries the non-static strength fields.
 */
using UnityEngine;

public class SC_SettingSpiel
{
    // deklarationen fuer tickerspiel 
    public static int AnzteilSpielerChancenT = 20;
    public static int ManusTickerspielToreSpiele = 70;
    public static float SpeedfaktorT = 0.1f;
    public static float ChancenPauseT = 0.01f;

    public static int AnzteilSpielerChancen3D = 30;
    public static int Manus5Tore = 1;
    public static int Manus4Tore = 2;
    public static int Manus3Tore = 4;
    public static int Manus2Tore = 10;
    public static float Speedfaktor3D = 1f;
    public static float ChancenPause3D = 0.5f;

    /// <summary>
    /// The active values start as 20, 1.0 and 0.5. This pairs the ticker chance share with the 3D
    /// speed and pause until either switch method overwrites all three.
    /// </summary>
    public static int AnzteilSpielerChancen = 20;

	public static float Speedfaktor = 1.0f; // Parameter für die Laufgescwindigkeit der Charaktere 

    // damit kann man sich durch die Chancen zappen  - UHR dreht sich dann noch
    public static float ChancenPause = 0.5f; // Pause beim wechsel zwischen den Chancen der Spieler
    
    public static float SpielerChancenPause = 2.0f;

    public static float SpielerChancespeed = 2f;

    public static int ChancenGenerieren = 0;
    public static MatchEvent.SpielEventArt TestChance = MatchEvent.SpielEventArt.EckeKopf;

    public static int MaxDrebuchEintraege = 180;

    public static int HeimBonus = 10;

    public static int Tagesform = 10;

    /// <summary>
    /// Per mille, as the comments say, so 500 means half of all actions and 100 means one in ten.
    /// </summary>
    public static int GelbeKartenPromil = 500; // Anteil im Promil bei einer Aktion eine Gelbe Karte ausgesprochen wird
    public static int RoteKartenPromill = 100; // Anteil im Promil bei einer Aktion eine Rote Karte ausgesprochen wird

    /// <summary>
    /// 200 per mille means one foul in five causes an injury.
    /// </summary>
    public static int AnteilVerletzung = 200; // promill bei einem Foul Verletzung auslöst

    public static int SimGelbeKarteFaktor = 500;
    public static int SimRoteKarteFaktor = 100;
    public static int SimRoteKarteAnzahl = 2;
    public static int SimZweitesRot = 2; // Mehrfacher Gelb Verweis gibt gelb rot gelb rot 2 gelbe 
    public static int SimFoulWert = 10;

    // Ergebniswahrscheinlichkeiten, gewichtete Anteile
    public static int AnteilElfmeter = 1;
    /// <summary>
    /// Together with AnteilElfmeter above, the seven weights add up to 100 (1+16+10+14+22+22+15),
    /// so each reads as a percent share; duels and through passes get 22 each.
    /// </summary>
    public static int AnteilFreistoss = 16;
    public static int AnteilTorschuss = 10;
    public static int AnteilEcken = 14;
    public static int AnteilZweikampf = 22;
    public static int AnteilSteilpass = 22;
    public static int AnteilEckenKopf = 15;

    
    public static int VerletzungsfaktorKI = 20;

    public static int PulikumChangePromil = 1;

    public static int TickerAnzahlChancen = 50;    
    public static int TickerFreistoss = 800;
    public static int TickerElfmeter = 200;
    public static int TickerGelbeKarte = 300;
    public static int TickerRoteKarte = 150;    
    public static int TickerFolgeVerletzung = 150;
    public static int TickerVerletzungOhne = 100;
    public static int TickerGrobesFoul = 400;
    public static int TickerNutzerFoul = 200;    
    public static int TickerNutzerGefoult = 100;


    public static int NutzerMeckernGelb = 2000;
    public static int NutzerMeckernRot = 1000;
    public static int MitspielerMeckernGelb = 2000;
    public static int MitspielerMeckernRot = 800;
    public static int EinflussSchiriEinstellung = 200;

    public static int WechselBonus1 = 100;
    public static int WechselBonus2 = 110;
    public static int WechselBonus3 = 120;

    public static int BettelNegativ = 3000;
    public static int BettelNeutral = 6000;

    // popmenu 
    public static int EntscheidungPopAnteilSchwalbe = 80;
    public static int EntscheidungPopAnteilRisiko = 90;
    public static int EntscheidungPopAnteilZeitspiel = 80;
    public static int EntscheidungPopAnteilAbseits = 70;
    public static bool Mausbestaetigung = false;
    


    /// <summary>
    /// Stays null until the first getIn call.
    /// </summary>
    public static SC_SettingSpiel instance = null;

    public float tempHeimStaerke;
    public float tempGastStaerke;

    /// <summary>
    /// Switches the active fields to the 3D values: 30 chances, speed 1 and pause 0.5.
    /// </summary>
    public static void Setting3D()
    {
        SC_SettingSpiel.AnzteilSpielerChancen = SC_SettingSpiel.AnzteilSpielerChancen3D;
        SC_SettingSpiel.Speedfaktor = SC_SettingSpiel.Speedfaktor3D ;
        SC_SettingSpiel.ChancenPause = SC_SettingSpiel.ChancenPause3D;
        
    }

    /// <summary>
    /// Switches the active fields to the ticker values: 20 chances, speed 0.1 and pause 0.01.
    /// </summary>
    public static void SettingTickerspiel()
    {
        SC_SettingSpiel.AnzteilSpielerChancen = SC_SettingSpiel.AnzteilSpielerChancenT;
        SC_SettingSpiel.Speedfaktor = SC_SettingSpiel.SpeedfaktorT;
        SC_SettingSpiel.ChancenPause = SC_SettingSpiel.ChancenPauseT;
    }


    /// <summary>
    /// Creates the instance on the first call and returns that same object on every later call.
    /// </summary>
    public static SC_SettingSpiel getIn()
    {
        if (instance == null)
        {
            instance = new SC_SettingSpiel();
        }

        return instance;
    }

    public void Setting()
    {
        
    }
}
