/*
 * Keeps one instance that loads PNG images from PathHolder.ligaPfad into textures. GetAllLiga
 * starts a coroutine unless a load is already running. That coroutine destroys the old textures,
 * collects the file names that qualify, loads each one in order through a file URL, and then sets
 * PathHolder.Ligafertig. GetTexture finds a texture by name using the shared index of the two
 * parallel lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

public class LigaHolder : MonoBehaviour
{

    /// <summary>
    /// The first instance to wake wins; any later copy destroys its whole GameObject.
    /// </summary>
    public static LigaHolder instance;
    public List<Texture2D> Liga = new List<Texture2D>();
    public List<string> LigaName = new List<string>();
    /// <summary>
    /// Static, so it is shared by all copies; it blocks overlapping loads, and Awake clears it.
    /// </summary>
    public static bool working = false;
    public static int LimitLiga = 150;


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
        GetAllLiga();
    }

    /// <summary>
    /// Returns false and queues nothing if a load is already in progress.
    /// </summary>
    public bool GetAllLiga()
    {
        if (working)
            return false;

        StartCoroutine("GetAllLigaLokal");
        return true;
    }

    IEnumerator GetAllLigaLokal()
    {
        working = true;
        // Textures are Unity objects that must be destroyed explicitly; clearing the list alone
        // would not free them.
        for (int i = 0; i < Liga.Count; i++)
        {
            Destroy(Liga[i]);
        }

        Liga.Clear();
        LigaName.Clear();
        yield return GetFileData();

        // Files are loaded one after another; if a load fails, null is added to Liga, so Liga
        // and LigaName stay in step.
        for (int i = 0; i < LigaName.Count; i++)
        {
            yield return GetLigaTexture(LigaName[i]);
        }
        PathHolder.Ligafertig = true;
        working = false;
    }



    IEnumerator GetFileData()
    {
        string path = PathHolder.ligaPfad;
        if (Directory.Exists(path))
        {

            FileInfo[] info = new DirectoryInfo(path).GetFiles();
            for (int i = 0; i < info.Length; i++)
            {
                // The extension test is a substring match on the full path, so a name like
                // "a.png.bak" also qualifies. Files of 2,000,000 bytes or more are skipped, and
                // after 150 names the remaining files are ignored.
                if (info[i].FullName.Contains(".png") || info[i].FullName.Contains(".PNG"))
                {
                    if (info[i].Length < 2000000 && LigaName.Count < LimitLiga)
                    {
                        LigaName.Add(info[i].Name);
                    }
                }
            }
        }

        yield return null;
    }


    /// <summary>
    /// Compares names case-insensitively and returns the first match; it returns null when no name
    /// matches or when that file failed to load.
    /// </summary>
    public Texture2D GetTexture(string LigaNameT)
    {
        for (int i = 0; i < LigaName.Count; i++)
        {
            if (LigaName[i].ToLower() == LigaNameT.ToLower())
            {
                return Liga[i];
            }
        }
        return null;
    }

    IEnumerator GetLigaTexture(string Name)
    {
        // The folder path and the file name are joined with no separator, so ligaPfad must end
        // with one.
        string url = "file://" + PathHolder.ligaPfad + Name;
        Texture2D Ligatexture = new Texture2D(485, 85, TextureFormat.DXT1, false);
        Ligatexture.wrapMode = TextureWrapMode.Clamp;

        using (WWW www = new WWW(url))
        {
            yield return www;

            if (string.IsNullOrEmpty(www.error))
            {
                www.LoadImageIntoTexture(Ligatexture);
                Liga.Add(Ligatexture);
            }
            else
            {
                Destroy(Ligatexture);
                Liga.Add(null);
            }
        }
        yield return null;
    }

}
