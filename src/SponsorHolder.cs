/*
 * Keeps one instance for sponsor images under PathHolder.hauptSponsorPfad, using the same pattern
 * as LigaHolder. GetAllSponsors starts GetAllSponsorsLokal unless working is set; that coroutine
 * waits one frame, sets PathHolder.Sponsorfertig and clears working. GetFileData lists the PNG
 * names that qualify, and GetSponsorTexture loads one file and appends it only on success.
 * GetTexture matches names case-sensitively.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

public class SponsorHolder : MonoBehaviour
{

    public static SponsorHolder instance;
    public List<Texture2D> Sponsors = new List<Texture2D>();
    public List<string> SponsorsName = new List<string>();
    public static bool working = false;
    public static int LimitSponsors = 150;


    // Use this for initialization
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            working = false;
        }
        else
        {
            Destroy(gameObject);
        }
    }


    void NeuLaden()
    {
        GetAllSponsors();
    }

    /// <summary>
    /// Returns false and starts nothing if a load is already running.
    /// </summary>
    public bool GetAllSponsors()
    {
        if (working)
            return false;

        StartCoroutine("GetAllSponsorsLokal");
        return true;
    }

    /// <summary>
    /// Completion is flagged only after one frame has passed, so callers see Sponsorfertig no
    /// sooner than the next frame.
    /// </summary>
    IEnumerator GetAllSponsorsLokal()
    {
        working = true;

        yield return null;
        PathHolder.Sponsorfertig = true;
        working = false;
    }



    IEnumerator GetFileData()
    {
        string path = PathHolder.hauptSponsorPfad;
        if (Directory.Exists(path))
        {

            FileInfo[] info = new DirectoryInfo(path).GetFiles();
            for (int i = 0; i < info.Length; i++)
            {
                // Same rules as in LigaHolder: a substring match on ".png" or ".PNG", a size below
                // 2,000,000 bytes and at most 150 names.
                if (info[i].FullName.Contains(".png") || info[i].FullName.Contains(".PNG"))
                {
                    if (info[i].Length < 2000000 && SponsorsName.Count < LimitSponsors)
                    {
                        SponsorsName.Add(info[i].Name);
                    }
                }
            }
        }

        yield return null;
    }


    public Texture2D GetTexture(string SponsorNameT)
    {
        for (int i = 0; i < SponsorsName.Count; i++)
        {
            // An exact, case-sensitive comparison, unlike the ToLower match in LigaHolder.
            if (SponsorsName[i] == SponsorNameT)
            {
                return Sponsors[i];
            }
        }
        return null;
    }

    IEnumerator GetSponsorTexture(string Name)
    {
        string url = PathHolder.hauptSponsorPfad + Name;
        Texture2D Sponsortexture = new Texture2D(485, 85, TextureFormat.DXT1, false);
        Sponsortexture.wrapMode = TextureWrapMode.Clamp;

        using (WWW www = new WWW(url))
        {
            yield return www;

            if (string.IsNullOrEmpty(www.error))
            {
                www.LoadImageIntoTexture(Sponsortexture);
                Sponsors.Add(Sponsortexture);
            }
        }
        yield return null;
    }

}
