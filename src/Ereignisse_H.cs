/*
 * Event counts for players and teams, plus the current event index.
 */
using UnityEngine;

public class Ereignisse_H
{
    public static int ANZAHLSpielerEreignisse = 156;
    public static int ANZAHLMannschaftsEreignisse = 124;
    public static ushort m_aktEreignis = 0;
}
