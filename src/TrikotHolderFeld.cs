/*
 * Loads field-player jersey textures and their bump counterparts from two folders under
 * PathHolder.spielerPfad. GetAllShirts starts a coroutine that destroys earlier textures, lists
 * the files whose names appear in VorladenShirtsName, then loads each one in turn into Shirts or
 * ShirtsBump and finally sets PathHolder.Feldfertig. While that runs, the static working flag
 * turns away a second start. GetNewTexture and GetNewTextureBump search the full file listings for
 * one jersey and hand the loaded texture to the home or away Team through TeamHolder.instance.
 * They depend on GetFileData having run first, because it fills su, suBump and both folder paths.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System.IO;
using Steamworks;
using Steamworks.Data;

public class TrikotHolderFeld : MonoBehaviour
{
    public List<Texture2D> Shirts = new List<Texture2D>(); //alle shirts muster//geladen
    public List<string> ShirtsName = new List<string>(); //alle shirts namen//zu laden
    public List<Texture2D> ShirtsBump = new List<Texture2D>(); //alle shirts muster //geladen
    public List<string> ShirtsNameBump = new List<string>(); //alle shirts namen//zu laden

    public List<Texture2D> Gesichter = new List<Texture2D>(); //alle gesichter
    public List<Texture2D> GesichterBump = new List<Texture2D>();
    /// <summary>
    /// The first instance wins; later copies destroy themselves in Awake.
    /// </summary>
    public static TrikotHolderFeld instance;
    //verläuft
    public static bool working = false;

    /// <summary>
    /// Set by the GetNew loaders: true after a home or away load succeeds, false after it fails.
    /// </summary>
    public bool NewTexturegemachtHeim = false;
    public bool NewTexturegemachtHeimBump = false;
    public bool NewTexturegemachtAusw = false;
    public bool NewTexturegemachtAuswBump = false;

    private string SpielerShirtPfad;
    private string SpielerShirtPfadBump;

    /// <summary>
    /// su and suBump hold every file in the folders, unfiltered, so GetNewTexture can find jerseys
    /// outside VorladenShirtsName.
    /// </summary>
    public DirectoryInfo di;
    public FileInfo[] su;
    public DirectoryInfo diBump;
    public FileInfo[] suBump;
    /// <summary>
    /// Names here include the extension, e.g. a file "A.png" is only preloaded if "A.png" is
    /// listed.
    /// </summary>
    public List<string> VorladenShirtsName = new List<string>();

    public ColorChanger HeimcolorChanger;
    public ColorChanger GastcolorChanger;

    /// <summary>
    /// working is reset here because a static field keeps its value after the object that set it is
    /// destroyed.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            working = false;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    private void NeuLaden()
    {
        GetAllShirts();
    }

    /// <summary>
    /// Returns false without doing anything while a load is running, true once the coroutine is
    /// started; the string must match the coroutine method name.
    /// </summary>
    public bool GetAllShirts()
    {
        if (working)
        {
            return false;
        }
        StartCoroutine("GetAllShirtsLokal");
        return true;
    }

    /// <summary>
    /// Textures are destroyed before the lists are cleared, since clearing a list alone does not
    /// release Unity texture objects.
    /// </summary>
    IEnumerator GetAllShirtsLokal()
    {
        working = true;
        //alle löschen falls vorhanden
        for (int j = 0; j < Shirts.Count; j++)
        {
            Destroy(Shirts[j]);
        }
        for (int j = 0; j < ShirtsBump.Count; j++)
        {
            Destroy(ShirtsBump[j]);
        }
        Shirts.Clear();
        ShirtsName.Clear();
        ShirtsBump.Clear();
        ShirtsNameBump.Clear();
        // The file names must be collected before the load loops below can run; each nested
        // coroutine finishes before the next starts.
        yield return GetFileData(); //infos holen

        for (int j = 0; j < ShirtsName.Count; j++)
        {
            yield return GetShirtsTexture(ShirtsName[j]);
        }
        for (int j = 0; j < ShirtsNameBump.Count; j++)
        {
            yield return GetShirtsTextureBump(ShirtsNameBump[j]);
        }
        // Feldfertig is only set after both load loops have finished.
        PathHolder.Feldfertig = true;
        working = false;
    }

    /// <summary>
    /// The directory listing itself is synchronous; the single yield at the end only returns
    /// control for one frame.
    /// </summary>
    IEnumerator GetFileData()
    {
        SpielerShirtPfad = PathHolder.spielerPfad + "/Field/Jerseys/";
        if (Directory.Exists(SpielerShirtPfad))
        {
            di = new DirectoryInfo(SpielerShirtPfad);
            su = di.GetFiles();
            for (int i = 0; i < su.Length; i++)
            {
                if (VorladenShirtsName.Contains(su[i].Name))
                {
                    ShirtsName.Add(su[i].Name);
                }
            }
        }
        SpielerShirtPfadBump = PathHolder.spielerPfad + "/Field/JerseysNormal/";
        if (Directory.Exists(SpielerShirtPfadBump))
        {
            diBump = new DirectoryInfo(SpielerShirtPfadBump);
            suBump = diBump.GetFiles();
            for (int i = 0; i < suBump.Length; i++)
            {
                if (VorladenShirtsName.Contains(suBump[i].Name))
                {
                    ShirtsNameBump.Add(suBump[i].Name);
                }
            }
        }
        
        yield return null;
    }

    /// <summary>
    /// For Name "X" both "X.png" and "X_FoW.png" match; each match is loaded and then picks a font
    /// colour, so if both files exist, the one later in su is set last.
    /// </summary>
    public IEnumerator GetNewTexture(string Name,bool HeimTeam)
    {
        if(su == null)
        {
            // When su is null this waits one frame, and the guarded Length read below then skips
            // the search.
            yield return null;

        }
        // Reading su.Length throws NullReferenceException when su is null, which sets this flag
        // and skips the loop.
        bool fehlerwarcaught = false;
        try
        {
            int i = su.Length;
        }
        catch(System.NullReferenceException)
        {
            fehlerwarcaught = true;
        }
        if (!fehlerwarcaught)
        {
            
            for (int i = 0; i < su.Length; i++)
            {
                if (su[i].Name != null)
                {
                    if (su[i].Name == Name+".png" || su[i].Name == Name + "_FoW.png")
                    {
                        yield return GetNewShirtsTexture(su[i].Name, HeimTeam);
                        bool f = su[i].Name.Contains("_FoW");
                        ChangeTheColor(f, HeimTeam);
                    }
                }
            }
        }
        yield return null;
    }
    /// <summary>
    /// A _FoW file passes 0 to the font colour change and any other file passes 1, on the home or
    /// guest ColorChanger.
    /// </summary>
    public void ChangeTheColor(bool Fow,bool HeimTeam)
    {
        if (Fow)
        {
            if(HeimTeam)
            {
                HeimcolorChanger.ChangeFontColor(0,false);
            }
            else
            {
                GastcolorChanger.ChangeFontColor(0, false);
            }
        }
        else
        {
            if (HeimTeam)
            {
                HeimcolorChanger.ChangeFontColor(1, false);
            }
            else
            {
                GastcolorChanger.ChangeFontColor(1, false);
            }
        }
        
    }

    /// <summary>
    /// Same search as GetNewTexture over the bump listing, but it changes no font colour and logs
    /// each match.
    /// </summary>
    public IEnumerator GetNewTextureBump(string Name, bool HeimTeam)
    {
        bool fehlerwarcaught = false;
        try
        {
            int i = suBump.Length;
        }
        catch (System.NullReferenceException)
        {
            fehlerwarcaught = true;
        }
        if (!fehlerwarcaught)
        {
            for (int i = 0; i < suBump.Length; i++)
            {
                if (suBump[i].Name == Name + ".png" || suBump[i].Name == Name + "_FoW.png")
                {
                    Debug.Log(Name + " =NameBump==" + suBump[i].Name);
                    yield return GetNewShirtsTextureBump(suBump[i].Name, HeimTeam);
                }
            }
        }
        yield return null;
    }

    /// <summary>
    /// Returns the texture at the index of the first matching name, or null when no name matches.
    /// </summary>
    public Texture2D GetTexture(string ShirtsNameT)
    {
        for(int i= 0; i < ShirtsName.Count; i++)
        {
            if(ShirtsName[i]==ShirtsNameT)
            {
                return Shirts[i];
            }
        }
        return null;
    }
    public Texture2D GetTextureBump(string ShirtsNameT)
    {
        for (int i = 0; i < ShirtsNameBump.Count; i++)
        {
            if (ShirtsNameBump[i] == ShirtsNameT)
            {
                return ShirtsBump[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Loads one jersey from the field jersey folder and gives it to AbwehrTeam for home or
    /// AngriffTeam for away.
    /// </summary>
    public IEnumerator GetNewShirtsTexture(string Name, bool HeimTeam)
    {
        string SpielerShirt = SpielerShirtPfad + Name;
        Texture2D Shirtstexture = new Texture2D(1024, 1024, TextureFormat.DXT1, false);

        using (WWW www = new WWW(SpielerShirt))
        {
            // Yielding the WWW object pauses the coroutine until the file read completes.
            yield return www;
            // The image is loaded into the texture before the error check, so a failed read still
            // goes through this call.
            www.LoadImageIntoTexture(Shirtstexture);

            // An empty error string means success; the texture is then passed with killen true, so
            // Team destroys it after a delay once it is replaced.
            if (string.IsNullOrEmpty(www.error))
            {
                if (HeimTeam)
                {
                    TeamHolder.instance.AbwehrTeam.SetShirtTextureFeld(Shirtstexture, true);
                    NewTexturegemachtHeim = true;
                }
                else
                {
                    TeamHolder.instance.AngriffTeam.SetShirtTextureFeld(Shirtstexture, true);
                    NewTexturegemachtAusw = true;
                }
            }
            else
            {
                // On failure the new texture is destroyed here, since no Team holds it.
                Destroy(Shirtstexture);
                if (HeimTeam)
                {
                    NewTexturegemachtHeim = false;
                }
                else
                {
                    NewTexturegemachtAusw = false;
                }
            }
        }
        yield return null;
    }
    /// <summary>
    /// Bump version of GetNewShirtsTexture: it reads from the JerseysNormal folder and sets the
    /// team's bump texture and the Bump flags.
    /// </summary>
    public IEnumerator GetNewShirtsTextureBump(string Name, bool HeimTeam)
    {
        string SpielerShirt = SpielerShirtPfadBump + Name;
        Texture2D ShirtstextureBump = new Texture2D(1024, 1024, TextureFormat.DXT1, false);

        using (WWW www = new WWW(SpielerShirt))
        {
            yield return www;
            www.LoadImageIntoTexture(ShirtstextureBump);

            if (string.IsNullOrEmpty(www.error))
            {
                if (HeimTeam)
                {
                    TeamHolder.instance.AbwehrTeam.SetShirtTextureFeldBump(ShirtstextureBump, true);
                    NewTexturegemachtHeimBump = true;
                }
                else
                {
                    TeamHolder.instance.AngriffTeam.SetShirtTextureFeldBump(ShirtstextureBump, true);
                    NewTexturegemachtAuswBump = true;
                }
            }
            else
            {
                Destroy(ShirtstextureBump);
                if (HeimTeam)
                {
                    NewTexturegemachtHeimBump = false;
                }
                else
                {
                    NewTexturegemachtAuswBump = false;
                }
            }
        }
        yield return null;
    }

    /// <summary>
    /// Used by the full reload: a loaded jersey is appended to Shirts only on success, and a failed
    /// one is destroyed.
    /// </summary>
    public IEnumerator GetShirtsTexture(string Name)
    {
        string SpielerShirt = SpielerShirtPfad + Name;
        Texture2D Shirtstexture = new Texture2D(1024, 1024, TextureFormat.DXT1, false);

        using (WWW www = new WWW(SpielerShirt))
        {
            yield return www;
            www.LoadImageIntoTexture(Shirtstexture);

            if (string.IsNullOrEmpty(www.error))
            {
                Shirts.Add(Shirtstexture);
            }
            else
            {
                Destroy(Shirtstexture);
            }
        }
        yield return null;
    }
    /// <summary>
    /// Bump version of GetShirtsTexture, appending to ShirtsBump from the JerseysNormal folder.
    /// </summary>
    public IEnumerator GetShirtsTextureBump(string Name)
    {
        string SpielerShirt = SpielerShirtPfadBump + Name;
        Texture2D ShirtstextureBump = new Texture2D(1024, 1024, TextureFormat.DXT1, false);

        using (WWW www = new WWW(SpielerShirt))
        {
            yield return www;
            www.LoadImageIntoTexture(ShirtstextureBump);

            if (string.IsNullOrEmpty(www.error))
            {
                 ShirtsBump.Add(ShirtstextureBump);
            }
            else
            {
                Destroy(ShirtstextureBump);
            }
        }
        yield return null;
    }
}
