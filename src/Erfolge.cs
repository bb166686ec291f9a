/*
 * Holds a club's title counts, one byte per competition kind, so each ranges from 0 to 255; the
 * constructor starts every counter at zero.
 */
using UnityEngine;

//Zur Verwaltung der Erfolge eines Vereins

public class Erfolge
{
    public byte m_Ligapokal;
    public byte m_Weltpokal;
    public byte m_ChampLeague;
    public byte m_ePokale;
    public byte m_Scup;
    public byte m_nPokale;
    public byte m_Meister;
    public byte m_LigaConference;
    public byte m_euroScup;

    public Erfolge()
    {
        m_ChampLeague = 0;
        m_ePokale = 0;
        m_Meister = 0;
        m_nPokale = 0;
        m_Scup = 0;
        m_Ligapokal = 0;
        m_Weltpokal = 0;
        m_LigaConference = 0;
        m_euroScup = 0;
    }
}
