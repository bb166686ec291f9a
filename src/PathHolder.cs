/*
 * Holds the current sponsor, crest, player and league paths as shared static state, with ready
 * flags that are cleared whenever the matching path changes. InitPfade compares each new path with
 * the stored one, stores the changed ones and clears their flags, then calls the callback if one
 * was given.
 */
using System;

public class PathHolder
{
    public static string hauptSponsorPfad = "";
    public static string wappenPfad = "";
    public static string spielerPfad = "";
    public static string ligaPfad = "";

    public static bool Wappenfertig = false;
    public static bool Sponsorfertig = false;
    public static bool Ligafertig = false;

    public static bool Feldfertig = false;
    public static bool TWfertig = false;

    public static void InitPfade(string firstSponsorPath, string vereinsPath, string spielerPathT, string ligaPath, Action ReadyCallback)
    {
        bool notify = false;

        if (firstSponsorPath != hauptSponsorPfad)
        {
            hauptSponsorPfad = firstSponsorPath;
            notify = true;
            Sponsorfertig = false;
        }
        if (notify)
        {
            notify = false;
        }
        if (wappenPfad != vereinsPath)
        {
            Wappenfertig = false;
            wappenPfad = vereinsPath;
            notify = true;
        }
        if (ligaPfad != ligaPath)
        {
            Ligafertig = false;
            ligaPfad = ligaPath;
            notify = true;
        }
        // A changed player path clears both the field-player flag and the goalkeeper flag.
        if (spielerPfad != spielerPathT)
        {
            Feldfertig = false;
            TWfertig = false;
            spielerPfad = spielerPathT;
        }

        // The callback runs whether or not any path changed.
        if (ReadyCallback != null)
            ReadyCallback();
    }

   
}
