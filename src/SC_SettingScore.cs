/*
 * Holds static point values. By its own comment, the first group scores single awards, such as 40
 * for m_TorKoenig and 50 for m_Weltfussballer. The rating group starts with goal weights, where
 * international goals count 3 against 1 for league goals.
 */
using UnityEngine;

public class SC_SettingScore
{
    // punkteverteilung fuer einzelaktionen
    public static int m_TorKoenig = 40;
    public static int m_SpielerdesJahres = 40;
    public static int m_Allstar = 20;
    
    public static int m_EUFussballdesJahres = 30;    

    public static int m_Weltfussballer = 50;
    public static int m_Ballondor = 40;
    public static int m_WeltAllstar = 30;

    public static int m_Wohltaetig1 = 10;
    public static int m_Wohltaetig2 = 10;

    public static int m_GoldenerSchuh = 50;

    // wertung 

    public static int m_Saisontore = 1;
    public static int m_Europapokaltore = 2;
    public static int m_Pokaltore = 1;
    public static int m_LigaPokaltore = 1;
    public static int m_Laenderspieltore = 3;

    /// <summary>
    /// From here on the values are larger, running from 5 for m_Scup and m_euroScup up to 100 for
    /// m_Weltmeister.
    /// </summary>
    public static int m_Europapokal = 15;
    public static int m_LigaConference = 10;
    public static int m_ChampLeague = 25;
    public static int m_Pokale = 20;
    public static int m_Ligapokal = 10;
    public static int m_Scup = 5;
    public static int m_euroScup = 5;
    public static int m_Meisterschaften = 30;
    public static int m_Weltmeister = 100;
    public static int m_Euromeister = 50;
    public static int m_NationsLeague = 20;
    public static int m_Weltpokal = 20;
    public static int m_Saison = 10;
}
