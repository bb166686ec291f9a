/*
 * Builds the shirt textures for a team and writes them into the shared shirt materials, in a field
 * version and a TW version. MakeShirt or MakeShirtTW starts a coroutine that resets the trikot
 * holder's "new texture made" flags, asks the holder for a custom shirt and bump texture, and, if
 * the flag for the shirt is still false afterwards, falls back to a texture picked by colour
 * number plus crest, sponsor and league decals. SetMaterial then pushes the result from theTeam
 * into every material, switching each decal material between a decal shader and a plain copy of
 * the base shirt. The home or away flags of the holders are chosen by AbwehrTeam, and
 * ReadyCallback fires only after the materials are set.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Rendering;

public class PlayerMaker : MonoBehaviour
{

    public Material FeldSpielerShirt;
    public Material FeldSpielerShirtWappen;
    public Material FeldSpielerShirtSponsor;
    public Material FeldSpielerShirtSponsor2;
    public Material FeldSpielerShirtSponsor3;
    public Material FeldSpielerShirtSponsor3_2;
    public Material FeldSpielerShirtLiga;
    public Material FeldSpielerShirtFont;
    public Texture2D FeldShirtRueckfall;
    public Texture2D FeldShirtRueckfallBump;

    public Material TWSpielerShirt;
    public Material TWShirtWappen;
    public Material TWShirtSponsor;
    public Material TWShirtSponsorHinten;
    public Material TWShirtLiga;
    public Material TWShirtFont;
    public Texture2D TWShirtRueckfall;
    public Texture2D TWShirtRueckfallBump;

    public bool CustomShirt;
    /// <summary>
    /// Selects which flags are read and written in TrikotHolderFeld and TrikotHolderTW (true uses
    /// the Heim flags, false the Ausw flags) and which TeamHolder team MakeSpieler forwards to.
    /// </summary>
    public bool AbwehrTeam = true;
    /// <summary>
    /// Holds every texture and flag that SetMaterial reads; the Get methods fill it and SetMaterial
    /// copies it into the materials.
    /// </summary>
    public Team theTeam;

    public Material DecalSettingSponsorTW;
    public Material DecalSettingSponsorHintenTW;
    public Material DecalSettingWappenTW;
    public Material DecalSettingWappen;
    public Material DecalSettingSponsorFSVorne;
    public Material DecalSettingSponsorFSHinten;
    public Material DecalSettingSponsorFSHose;
    public Material DecalSettingSponsorFSHose2;
    public Material DecalSettingLiga;
    public Material DecalSettingLigaTW;
    public ColorChanger colorChange;
    /// <summary>
    /// Static and rewritten in place by GetLiga, so the .png form persists across calls; it must be
    /// non-null before a fallback shirt is built, because GetLiga calls Replace on it.
    /// </summary>
    public static string LigaWappenText;

    // Use this for initialization
    void Start()
    {
        // Starts from the fallback textures with every decal switched off, so the first
        // SetMaterial shows a plain shirt.
        theTeam.WappenisOffline = true;
        theTeam.hasShirtLiga = false;
        theTeam.hasShirtSponsor = false;
        theTeam.has2Sponsor = false;
        theTeam.has3Sponsor = false;
        theTeam.SetShirtTextureFeld(FeldShirtRueckfall);
        theTeam.SetShirtTextureFeldBump(FeldShirtRueckfallBump);
        theTeam.SetShirtTextureTW(TWShirtRueckfall);
        theTeam.SetShirtTextureTWBump(TWShirtRueckfallBump);
        SetMaterial();

    }

    public void MakeShirt(string verein, int TrikotFont, int TrikotFont_Color, string firstSponsor, string secondSponsor, string thirdSponsor, string awayString, int Farbe, Action ReadyCallback)
    {
        StartCoroutine(MakeTheShirt(verein, TrikotFont, TrikotFont_Color, firstSponsor, secondSponsor, thirdSponsor, awayString, Farbe, ReadyCallback));
    }

    public void MakeShirtTW(string verein, int TrikotFont, int TrikotFont_Color, string firstSponsor, string secondSponsor, string thirdSponsor, string awayString, int Farbe, Action ReadyCallback)
    {
        StartCoroutine(MakeTheShirtTW(verein, TrikotFont, TrikotFont_Color, firstSponsor, secondSponsor, thirdSponsor, awayString, Farbe, ReadyCallback));
    }


    public IEnumerator MakeTheShirt(string verein, int TrikotFont, int TrikotFont_Color, string firstSponsor, string secondSponsor, string thirdSponsor, string awayString, int Farbe, Action ReadyCallback)
    {
        if (AbwehrTeam)
        {
            // Clearing the flags first keeps a true left over from an earlier build from being
            // read as a new custom texture.
            TrikotHolderFeld.instance.NewTexturegemachtHeim = false;
            TrikotHolderFeld.instance.NewTexturegemachtHeimBump = false;
        }
        else
        {
            TrikotHolderFeld.instance.NewTexturegemachtAusw = false;
            TrikotHolderFeld.instance.NewTexturegemachtAuswBump = false;
        }

        // Unity runs the nested enumerator as a nested coroutine, so this waits until the texture
        // lookups are complete before the materials are set.
        yield return MakeShirtandHelmet(verein, TrikotFont, TrikotFont_Color, firstSponsor, secondSponsor, thirdSponsor, awayString, Farbe, ReadyCallback);
        SetMaterial();
        if (ReadyCallback != null)
        {
            // Called only after SetMaterial, so a listener sees finished materials.
            ReadyCallback();
        };
        yield return null;
    }

    public IEnumerator MakeTheShirtTW(string verein, int TrikotFont, int TrikotFont_Color, string firstSponsor, string secondSponsor, string thirdSponsor, string awayString, int Farbe, Action ReadyCallback)
    {
        if (AbwehrTeam)
        {
            TrikotHolderTW.instance.NewTexturegemachtHeim = false;
            TrikotHolderTW.instance.NewTexturegemachtHeimBump = false;
        }
        else
        {
            TrikotHolderTW.instance.NewTexturegemachtAusw = false;
            TrikotHolderTW.instance.NewTexturegemachtAuswBump = false;
        }

        yield return MakeShirtandHelmetTW(verein, TrikotFont, TrikotFont_Color, firstSponsor, secondSponsor, thirdSponsor, awayString, Farbe, ReadyCallback);
        SetMaterial();
        if (ReadyCallback != null)
        {
            ReadyCallback();
        };
        yield return null;
    }




    public IEnumerator MakeShirtandHelmet(string verein, int TrikotFont, int TrikotFont_Color, string firstSponsor, string secondSponsor, string thirdSponsor, string awayString, int Farbe, Action ReadyCallback)
    {
        string vereinShirt = verein;

        // An empty or single-space club name skips the custom lookup and clears the flag, which
        // forces the fallback branch below.
        if (verein == "" | verein == " ")
        {
            SetNewTexturegemacht(0, false);
        }
        else
        {
            if (awayString == "_A")
            {
                // Away shirts insert "_A" before the extension in either case: "club.png" becomes
                // "club_A.png" and "club.PNG" becomes "club_A.PNG".
                vereinShirt = verein.Replace(".PNG", "_A.PNG");
                vereinShirt = vereinShirt.Replace(".png", "_A.png");
            }
            Logger.Log("GetCustomShirtTexture " + verein + " - Farbe" + Farbe.ToString());

            yield return GetCustomShirtTexture(vereinShirt);
        }

        // False means the holder produced no custom shirt, so the shirt is built from the colour
        // texture and decals; for Farbe 4 the lookup name is "4.png".
        if (!NewTexturegemacht(0))
        {

            Logger.Log("GetGetGeladeneTexture " + verein + " - Farbe" + Farbe.ToString());
            GetGeladeneTexture(Farbe.ToString() + ".png");
            GetWappen(verein);
            GetSponsoren(firstSponsor, secondSponsor, thirdSponsor);
            GetLiga();
            colorChange.ChangeFontColor(TrikotFont_Color);
            // Clears the bump flag before the bump step.
            SetNewTexturegemacht(1, false);

        }
        else
        {
            // With a custom texture in place, the crest and all sponsor and league decals are
            // switched off.
            SetWappenTrans(true);
            theTeam.hasShirtSponsor = false;
            theTeam.has2Sponsor = false;
            theTeam.has3Sponsor = false;
            theTeam.hasShirtLiga = false;

        }

        if (verein == "" | verein == " ")
        {
            SetNewTexturegemacht(1, false);
        }
        else
        {
            if (awayString == "_A")
            {
                vereinShirt = verein.Replace(".PNG", "_A.PNG");
                vereinShirt = vereinShirt.Replace(".png", "_A.png");
            }
            yield return GetCustomShirtTextureBump(vereinShirt);
        }



        // Read after the bump coroutine has finished, as for the shirt flag above.
        if (!NewTexturegemacht(1))
        {

            GetGeladeneTextureBump(Farbe.ToString() + ".png");

        }
    }
    /// <summary>
    /// Looks up the crest by the club name as given, without the "_A" suffix; a found texture turns
    /// the crest decal on, and null hides it.
    /// </summary>
    public void GetWappen(string verein)
    {

        Texture2D wap = WappenHolder.instance.GetTexture(verein);

        if (wap != null)
        {
            theTeam.Wappen = wap;
            SetWappenTrans(false);
        }
        else
        {
            theTeam.Wappen = null;
            SetWappenTrans(true);
        }

    }

    /// <summary>
    /// Same sequence as MakeShirtandHelmet, but against TrikotHolderTW and the TW textures of
    /// theTeam.
    /// </summary>
    public IEnumerator MakeShirtandHelmetTW(string verein, int TrikotFont, int TrikotFont_Color, string firstSponsor, string secondSponsor, string thirdSponsor, string awayString, int Farbe, Action ReadyCallback)
    {
        string vereinShirt = verein;


        if (verein == "" | verein == " ")
        {
            SetNewTexturegemacht(0, false, true);
        }
        else
        {
            if (awayString == "_A")
            {
                vereinShirt = verein.Replace(".PNG", "_A.PNG");
                vereinShirt = vereinShirt.Replace(".png", "_A.png");
            }
            yield return GetCustomShirtTexture(vereinShirt, true);
        }


        if (!NewTexturegemacht(0, true))
        {

            GetGeladeneTexture(Farbe.ToString() + ".png", true);
            GetWappen(verein);
            GetSponsoren(firstSponsor, secondSponsor, thirdSponsor);
            GetLiga();
            colorChange.ChangeFontColor(TrikotFont_Color, true);
        }
        else
        {
            SetWappenTrans(true);
            theTeam.hasShirtSponsor = false;
            theTeam.has2Sponsor = false;
            theTeam.has3Sponsor = false;
            theTeam.hasShirtLiga = false;
        }

        // verein is cleared here, so the check below always takes its first branch and no custom
        // bump texture is requested for TW.
        verein = "";

        if (verein == "" | verein == " ")
        {
            SetNewTexturegemacht(1, false, true);
        }
        else
        {
            if (awayString == "_A")
            {
                vereinShirt = verein.Replace(".PNG", "_A.PNG");
                vereinShirt = vereinShirt.Replace(".png", "_A.png");
            }
            yield return GetCustomShirtTextureBump(vereinShirt, true);
        }

        if (!NewTexturegemacht(1, true))
        {

            GetGeladeneTextureBump(Farbe.ToString() + ".png", true);


        }

    }


    /// <summary>
    /// Maps a .bmp name to .png before the lookup, so "liga.BMP" is looked up as "liga.png";
    /// hasShirtLiga is true only when LigaHolder returns a texture.
    /// </summary>
    private void GetLiga()
    {
        //import liga logo
        LigaWappenText = LigaWappenText.Replace(".bmp", ".png");
        LigaWappenText = LigaWappenText.Replace(".BMP", ".png");

        Texture2D mySponsor = LigaHolder.instance.GetTexture(LigaWappenText);

        if (mySponsor != null)
        {
            theTeam.LigaT = mySponsor;
            theTeam.hasShirtLiga = true;
        }
        else
        {
            theTeam.LigaT = null;
            theTeam.hasShirtLiga = false;
        }
    }

    /// <summary>
    /// Each of the three sponsors is looked up on its own after the same .bmp to .png mapping; each
    /// flag is true only when SponsorHolder returns a texture, and every name must be non-null.
    /// </summary>
    private void GetSponsoren(string firstSponsor, string secondSponsor, string thirdSponsor)
    {
        firstSponsor = firstSponsor.Replace(".bmp", ".png");
        firstSponsor = firstSponsor.Replace(".BMP", ".png");

        Texture2D mySponsor = SponsorHolder.instance.GetTexture(firstSponsor);

        if (mySponsor != null)
        {
            theTeam.firstSponsorT = mySponsor;
            theTeam.hasShirtSponsor = true;
        }
        else
        {
            theTeam.firstSponsorT = null;
            theTeam.hasShirtSponsor = false;
        }

        secondSponsor = secondSponsor.Replace(".bmp", ".png");
        secondSponsor = secondSponsor.Replace(".BMP", ".png");

        Texture2D mySponsor2 = SponsorHolder.instance.GetTexture(secondSponsor);

        if (mySponsor2 != null)
        {
            theTeam.Sponsor2T = mySponsor2;
            theTeam.has2Sponsor = true;
        }
        else
        {
            theTeam.Sponsor2T = null;
            theTeam.has2Sponsor = false;
        }
        thirdSponsor = thirdSponsor.Replace(".bmp", ".png");
        thirdSponsor = thirdSponsor.Replace(".BMP", ".png");
        Texture2D mySponsor3 = SponsorHolder.instance.GetTexture(thirdSponsor);

        if (mySponsor3 != null)
        {
            theTeam.Sponsor3T = mySponsor3;
            theTeam.has3Sponsor = true;
        }
        else
        {
            theTeam.Sponsor3T = null;
            theTeam.has3Sponsor = false;
        }
    }

    /// <summary>
    /// true sets WappenisOffline, which makes SetMaterial hide the crest decal.
    /// </summary>
    private void SetWappenTrans(bool transparent)
    {

        if (transparent == true)
        {
            theTeam.WappenisOffline = true;
        }
        else
        {
            theTeam.WappenisOffline = false;
        }


    }

    /// <summary>
    /// typ 0 is the shirt flag and typ 1 the bump flag; TW picks the holder and AbwehrTeam picks
    /// Heim or Ausw, and any other typ changes nothing.
    /// </summary>
    private void SetNewTexturegemacht(int typ, bool value, bool TW = false)
    {
        if (!TW)
        {
            if (typ == 0)
            {
                if (AbwehrTeam)
                {
                    TrikotHolderFeld.instance.NewTexturegemachtHeim = value;

                }
                else
                {
                    TrikotHolderFeld.instance.NewTexturegemachtAusw = value;
                }
            }
            else if (typ == 1)
            {

                if (AbwehrTeam)
                {
                    TrikotHolderFeld.instance.NewTexturegemachtHeimBump = value;

                }
                else
                {
                    TrikotHolderFeld.instance.NewTexturegemachtAuswBump = value;
                }

            }
        }
        else
        {
            if (typ == 0)
            {
                if (AbwehrTeam)
                {
                    TrikotHolderTW.instance.NewTexturegemachtHeim = value;
                }
                else
                {
                    TrikotHolderTW.instance.NewTexturegemachtAusw = value;
                }
            }
            else if (typ == 1)
            {

                if (AbwehrTeam)
                {
                    TrikotHolderTW.instance.NewTexturegemachtHeimBump = value;

                }
                else
                {
                    TrikotHolderTW.instance.NewTexturegemachtAuswBump = value;
                }

            }

        }

    }

    /// <summary>
    /// Mirror of SetNewTexturegemacht; any typ other than 0 or 1 returns false.
    /// </summary>
    private bool NewTexturegemacht(int typ, bool TW = false)
    {

        if (!TW)
        {
            if (typ == 0)
            {
                if (AbwehrTeam)
                {
                    return TrikotHolderFeld.instance.NewTexturegemachtHeim;
                }
                else
                {
                    return TrikotHolderFeld.instance.NewTexturegemachtAusw;
                }
            }
            else if (typ == 1)
            {
                if (AbwehrTeam)
                {
                    return TrikotHolderFeld.instance.NewTexturegemachtHeimBump;
                }
                else
                {
                    return TrikotHolderFeld.instance.NewTexturegemachtAuswBump;
                }
            }
        }
        else
        {
            if (typ == 0)
            {
                if (AbwehrTeam)
                {
                    return TrikotHolderTW.instance.NewTexturegemachtHeim;
                }
                else
                {
                    return TrikotHolderTW.instance.NewTexturegemachtAusw;
                }
            }
            else if (typ == 1)
            {

                if (AbwehrTeam)
                {
                    return TrikotHolderTW.instance.NewTexturegemachtHeimBump;

                }
                else
                {
                    return TrikotHolderTW.instance.NewTexturegemachtAuswBump;
                }

            }

        }

        return false;

    }

    /// <summary>
    /// Forwards to the TeamHolder team chosen by AbwehrTeam, not to theTeam.
    /// </summary>
    public void MakeSpieler(string verein, string trikot_nr, string trikot_name, string captainFlag, int spielerAussehen, int spielernr, int spielerGroesse, int spielerHelm, int spielerHand, int spielerGewicht, Action ReadyCallback)
    {
        Team tm;
        if (AbwehrTeam)
        {
            tm = TeamHolder.instance.AbwehrTeam;
        }
        else
        {
            tm = TeamHolder.instance.AngriffTeam;
        }
        tm.MakeSpieler(verein, trikot_nr, trikot_name, captainFlag, spielerAussehen, spielernr, spielerGroesse, spielerHelm, spielerHand, spielerGewicht, ReadyCallback);
    }

    private void SetMaterial()
    {

        // The base shirt is set first because every switched-off Feld decal material copies its
        // properties from FeldSpielerShirt.
        FeldSpielerShirt.mainTexture = theTeam.GetShirtTextureFeld();
        // Assigning the array replaces all keywords on the material, leaving only the normal-map
        // keyword.
        FeldSpielerShirt.shaderKeywords = new string[] { "_NORMALMAP", };
        FeldSpielerShirt.SetTexture("_BumpMap", theTeam.GetShirtTextureFeldBump());

        // Each decal material follows the same pattern: when off, ChangeMaterial turns it into a
        // bumped copy of the base shirt; when on, it gets the decal shader and its settings, and
        // the textures are set afterwards because CopyPropertiesFromMaterial would overwrite them.
        if (theTeam.WappenisOffline)
        {
            ChangeMaterial(true, FeldSpielerShirtWappen, 0);
        }
        else
        {
            ChangeMaterial(false, FeldSpielerShirtWappen, 0);
            FeldSpielerShirtWappen.mainTexture = theTeam.GetShirtTextureFeld();
            FeldSpielerShirtWappen.shaderKeywords = new string[] { "_2D: DECAL", };
            FeldSpielerShirtWappen.SetTexture("_DecalTex", theTeam.GetWappen());
        }

        //Liga

        if (!theTeam.hasShirtLiga)
        {
            ChangeMaterial(true, FeldSpielerShirtLiga, 1);
        }
        else
        {
            ChangeMaterial(false, FeldSpielerShirtLiga, 8);
            FeldSpielerShirtLiga.mainTexture = theTeam.GetShirtTextureFeld();
            FeldSpielerShirtLiga.shaderKeywords = new string[] { "_2D: DECAL", };
            FeldSpielerShirtLiga.SetTexture("_DecalTex", theTeam.GetShirtLiga());
        }



        if (!theTeam.hasShirtSponsor)
        {
            ChangeMaterial(true, FeldSpielerShirtSponsor, 1);
        }
        else
        {
            ChangeMaterial(false, FeldSpielerShirtSponsor, 1);
            FeldSpielerShirtSponsor.mainTexture = theTeam.GetShirtTextureFeld();
            FeldSpielerShirtSponsor.shaderKeywords = new string[] { "_2D: DECAL", };
            FeldSpielerShirtSponsor.SetTexture("_DecalTex", theTeam.GetShirtSponsor());
        }

        if (!theTeam.has2Sponsor)
        {
            ChangeMaterial(true, FeldSpielerShirtSponsor2, 1);
        }
        else
        {
            ChangeMaterial(false, FeldSpielerShirtSponsor2, 5);
            FeldSpielerShirtSponsor2.mainTexture = theTeam.GetShirtTextureFeld();
            FeldSpielerShirtSponsor2.shaderKeywords = new string[] { "_2D: DECAL", };
            FeldSpielerShirtSponsor2.SetTexture("_DecalTex", theTeam.GetShirtSponsor2());
        }

        if (!theTeam.has3Sponsor)
        {
            ChangeMaterial(true, FeldSpielerShirtSponsor3, 1);
            // The third sponsor uses two materials with different decal settings (6 and 7) but the
            // same texture.
            ChangeMaterial(true, FeldSpielerShirtSponsor3_2, 1);
        }
        else
        {
            ChangeMaterial(false, FeldSpielerShirtSponsor3, 6);
            FeldSpielerShirtSponsor3.mainTexture = theTeam.GetShirtTextureFeld();
            FeldSpielerShirtSponsor3.shaderKeywords = new string[] { "_2D: DECAL", };
            FeldSpielerShirtSponsor3.SetTexture("_DecalTex", theTeam.GetShirtSponsor3());

            ChangeMaterial(false, FeldSpielerShirtSponsor3_2, 7);
            FeldSpielerShirtSponsor3_2.mainTexture = theTeam.GetShirtTextureFeld();
            FeldSpielerShirtSponsor3_2.shaderKeywords = new string[] { "_2D: DECAL", };
            FeldSpielerShirtSponsor3_2.SetTexture("_DecalTex", theTeam.GetShirtSponsor3());
        }

        // The TW materials are refreshed on every call, whichever shirt was just built.
        SetMaterialTW();
    }

    private void SetMaterialTW()
    {
        TWSpielerShirt.mainTexture = theTeam.GetShirtTextureTW();
        TWSpielerShirt.shaderKeywords = new string[] { "_NORMALMAP", };
        TWSpielerShirt.SetTexture("_BumpMap", theTeam.GetShirtTextureTWBump());

        TWShirtWappen.mainTexture = theTeam.GetShirtTextureTW();
        TWShirtSponsor.mainTexture = theTeam.GetShirtTextureTW();
        TWShirtSponsorHinten.mainTexture = theTeam.GetShirtTextureTW();
        TWShirtLiga.mainTexture = theTeam.GetShirtTextureTW();


        if (theTeam.WappenisOffline)
        {
            ChangeMaterial(true, TWShirtWappen, 3);
        }
        else
        {
            ChangeMaterial(false, TWShirtWappen, 3);
            TWShirtWappen.mainTexture = theTeam.GetShirtTextureTW();
            TWShirtWappen.shaderKeywords = new string[] { "_2D: DECAL", };
            TWShirtWappen.SetTexture("_DecalTex", theTeam.GetWappen());
        }
        //Liga

        if (!theTeam.hasShirtLiga)
        {
            // Fall 3 in the transparent branch copies the properties of TWSpielerShirt, so the
            // switched-off layer matches the TW base shirt.
            ChangeMaterial(true, TWShirtLiga, 3);
        }
        else
        {
            ChangeMaterial(false, TWShirtLiga, 9);
            TWShirtLiga.mainTexture = theTeam.GetShirtTextureTW();
            TWShirtLiga.shaderKeywords = new string[] { "_2D: DECAL", };
            TWShirtLiga.SetTexture("_DecalTex", theTeam.GetShirtLiga());
        }


        if (!theTeam.hasShirtSponsor)
        {
            ChangeMaterial(true, TWShirtSponsor, 3);
        }
        else
        {
            ChangeMaterial(false, TWShirtSponsor, 4);
            TWShirtSponsor.mainTexture = theTeam.GetShirtTextureTW();
            TWShirtSponsor.shaderKeywords = new string[] { "_2D: DECAL", };
            TWShirtSponsor.SetTexture("_DecalTex", theTeam.GetShirtSponsor());
        }

        if (!theTeam.has2Sponsor)
        {
            ChangeMaterial(true, TWShirtSponsorHinten, 3);

        }
        else
        {
            // The second sponsor of the TW shirt goes to the rear material; the TW shirt has no
            // material for a third sponsor.
            ChangeMaterial(false, TWShirtSponsorHinten, 10);
            TWShirtSponsorHinten.mainTexture = theTeam.GetShirtTextureTW();
            TWShirtSponsorHinten.shaderKeywords = new string[] { "_2D: DECAL", };
            TWShirtSponsorHinten.SetTexture("_DecalTex", theTeam.GetShirtSponsor2());
        }
    }

    /// <summary>
    /// Clears the bump flag before waiting on the holder, so the flag read afterwards reflects only
    /// this request; the name loses a lowercase ".png" only, so "club_A.PNG" is passed on
    /// unchanged.
    /// </summary>
    IEnumerator GetCustomShirtTextureBump(string WappenName, bool TW = false)
    {
        string myWappenName;
        myWappenName = WappenName.Replace(".png", "");
        if (!TW)
        {
            SetNewTexturegemacht(1, false);
            yield return TrikotHolderFeld.instance.GetNewTextureBump(myWappenName, AbwehrTeam);
        }
        else
        {
            SetNewTexturegemacht(1, false, true);
            yield return TrikotHolderTW.instance.GetNewTextureBump(myWappenName, AbwehrTeam);
        }
    }



    /// <summary>
    /// typ 2 matches neither case in SetNewTexturegemacht, so this call changes no flag; the flag
    /// read afterwards is whatever it holds once the holder's GetNewTexture coroutine has finished.
    /// </summary>
    IEnumerator GetCustomShirtTexture(string WappenName, bool TW = false)
    {
        string myWappenName;
        myWappenName = WappenName.Replace(".png", "");

        if (!TW)
        {
            SetNewTexturegemacht(2, false);
            yield return TrikotHolderFeld.instance.GetNewTexture(myWappenName, AbwehrTeam);
        }
        else
        {
            SetNewTexturegemacht(2, true);
            yield return TrikotHolderTW.instance.GetNewTexture(myWappenName, AbwehrTeam);
        }

    }

    void GetGeladeneTextureBump(string welche, bool TW = false)
    {
    }

    void GetGeladeneTexture(string welche, bool TW = false)
    {

        Texture2D myTexture;

        // A null lookup leaves the texture already on theTeam, such as the fallback set in Start.
        if (!TW)
        {
            myTexture = TrikotHolderFeld.instance.GetTexture(welche);
            if (myTexture != null)
            {
                theTeam.SetShirtTextureFeld(myTexture);
            }
        }
        else
        {
            myTexture = TrikotHolderTW.instance.GetTexture(welche);
            if (myTexture != null)
            {
                theTeam.SetShirtTextureTW(myTexture);
            }
        }



    }

    /// <summary>
    /// trans true makes the material look like its base shirt: Fall 3 copies TWSpielerShirt, Fall 2
    /// makes it fully transparent, and every other Fall copies FeldSpielerShirt. trans false
    /// selects the decal shader with the settings material for Fall 0, 1 and 3 to 10, or plain
    /// Diffuse for Fall 2; any other Fall leaves the material unchanged.
    /// </summary>
    public void ChangeMaterial(bool trans, Material welches, int Fall)
    {


        Shader neu;

        if (trans)

        {
            if (Fall == 3)
            {

                neu = Shader.Find("Bumped Diffuse");
                welches.shader = neu;
                welches.CopyPropertiesFromMaterial(TWSpielerShirt);

            }
            else if (Fall == 2)
            {
                neu = Shader.Find("Transparent/Diffuse");
                welches.shader = neu;
                Color32 hurdeSCheiben = (Color32)welches.GetColor("_Color");
                // Alpha 0 makes the diffuse colour fully transparent while keeping its RGB.
                hurdeSCheiben.a = 0;
                welches.SetColor("_Color", hurdeSCheiben);
            }
            else
            {
                neu = Shader.Find("Bumped Diffuse");
                welches.shader = neu;
                welches.CopyPropertiesFromMaterial(FeldSpielerShirt);
            }
        }
        else

        {
            if (Fall == 0)
            {
                neu = Shader.Find("Decal");
                welches.shader = neu;
                welches.CopyPropertiesFromMaterial(DecalSettingWappen);

            }
            else if (Fall == 1)
            {
                neu = Shader.Find("Decal");
                welches.shader = neu;
                welches.CopyPropertiesFromMaterial(DecalSettingSponsorFSVorne);

            }
            else if (Fall == 2)
            {
                neu = Shader.Find("Diffuse");
                welches.shader = neu;
            }
            else if (Fall == 3)
            {
                neu = Shader.Find("Decal");
                welches.shader = neu;
                welches.CopyPropertiesFromMaterial(DecalSettingWappenTW);
            }
            else if (Fall == 4)
            {
                neu = Shader.Find("Decal");
                welches.shader = neu;
                welches.CopyPropertiesFromMaterial(DecalSettingSponsorTW);
            }
            else if (Fall == 5)
            {
                neu = Shader.Find("Decal");
                welches.shader = neu;
                welches.CopyPropertiesFromMaterial(DecalSettingSponsorFSHinten);
            }
            else if (Fall == 6)
            {
                neu = Shader.Find("Decal");
                welches.shader = neu;
                welches.CopyPropertiesFromMaterial(DecalSettingSponsorFSHose);
            }
            else if (Fall == 7)
            {
                neu = Shader.Find("Decal");
                welches.shader = neu;
                welches.CopyPropertiesFromMaterial(DecalSettingSponsorFSHose2);
            }
            else if (Fall == 8)
            {
                neu = Shader.Find("Decal");
                welches.shader = neu;
                welches.CopyPropertiesFromMaterial(DecalSettingLiga);
            }
            else if (Fall == 9)
            {
                neu = Shader.Find("Decal");
                welches.shader = neu;
                welches.CopyPropertiesFromMaterial(DecalSettingLigaTW);

            }
            else if (Fall == 10)
            {
                neu = Shader.Find("Decal");
                welches.shader = neu;
                welches.CopyPropertiesFromMaterial(DecalSettingSponsorHintenTW);
            }

        }
    }
}
