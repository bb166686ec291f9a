/*
 * Parses a pipe-separated command string: the first field selects the command type, and the later
 * fields are read back by position as strings or integers.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class UnityCommand
{

    /// <summary>
    /// unknown covers any first field not listed in the constructor's switch.
    /// </summary>
    public enum commandType
    {
        unknown, U3dActivate, U3dDeactivate, Setze_Darstellung, Setze_Sponsoren, Make_Spieler, Dreh_Spieler, Init_Pfade, Spiele_Szene, Setze_Sprache, Setze_Quality, Ende_TorText
    };

    public commandType CommandType;
    private List<string> CommandValues = new List<string>();

    public UnityCommand(string commandString)
    {
        // Example: "Spiele_Szene|3" gives Spiele_Szene with "3" at position 1. Split always
        // returns at least one field, so an empty string gives one empty field and an unknown
        // command.
        CommandValues = commandString.Split(new char[] { '|' }).ToList();

        // Matching is exact and case-sensitive.
        switch (CommandValues[0])
        {
            case "U3dActivate":  //1
                CommandType = commandType.U3dActivate; break;
            case "U3dDeactivate": //2
                CommandType = commandType.U3dDeactivate; break;
            case "Init_Pfade":  //7
                CommandType = commandType.Init_Pfade; break;
            case "Setze_Sponsoren":   //4
                CommandType = commandType.Setze_Sponsoren; break;
            case "Make_Spieler":  //5
                CommandType = commandType.Make_Spieler; break;
            case "Dreh_Spieler":    //6
                CommandType = commandType.Dreh_Spieler; break;
            case "Setze_Darstellung":   //3
                CommandType = commandType.Setze_Darstellung; break;
            case "Spiele_Szene": //8
                CommandType = commandType.Spiele_Szene; break;
            case "Setze_Sprache":   //9
                CommandType = commandType.Setze_Sprache; break;
            case "Setze_Quality":   //10
                CommandType = commandType.Setze_Quality; break;
            case "Ende_TorText":   //11
                CommandType = commandType.Ende_TorText; break;

            default:
                CommandType = commandType.unknown; break;
        }
    }

    /// <summary>
    /// Position 0 is the command name itself, and a position past the last field throws.
    /// </summary>
    public string GetCommandValue(int commandPosition)
    {
        return CommandValues[commandPosition];
    }

    public int GetCommandIntValue(int commandPosition)
    {
        // On failure, TryParse sets value to 0 and overwrites -99, so "abc" returns 0, not -99.
        int value = -99;
        int.TryParse(CommandValues[commandPosition], out value);
        return value;
    }
}
