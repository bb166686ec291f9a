/*
 * Loads every image the game needs from folders beside the application data path at startup, and
 * shows a loading label and bar while it runs. Start runs as a coroutine: unless
 * NachrichtenEditor.instance.sichtbar is true, it loads message data first, then runs
 * LoadAllTexture, then switches to MainLevel. LoadAllTexture calls LoadDataBaseImage once and then
 * LoadExterntoArray once per folder in a fixed order, and each loaded image is filed into the
 * token lists chosen by its LadeSorte. Progress flows through the shared FileAnzahl and FileStand
 * counters. LadeStand turns them into a percentage every 0.2 seconds once Ladeanzeige has
 * scheduled it, and OnGUI draws the bar while that percentage is above zero.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Collections;
using Object = UnityEngine.Object;

/// <summary>
/// LoadTexture holt alle
/// Bilder aus dem welt/wappen.....
/// Verzeichnis
/// </summary>
public class LoadTexture : MonoBehaviour
{
    /// <summary>
    /// True from the start of LoadAllTexture until it ends; once it is false, the next LadeStand
    /// tick cancels the repeating invoke.
    /// </summary>
    public static bool isLoading;
    /// <summary>
    /// Integer percentage of the folder currently being read, computed by LadeStand; it is reset to
    /// 0 before and after loading, and OnGUI draws only while it is above 0.
    /// </summary>
    public static int Ladestand;

    public enum DateiOperation
    {
        Laden,
        Speichern
    }
    public enum LadeSorte
    {
        Wappen,
        Liga,
        Sponsor,
        MitarbeiterPortrait_M,
        MitarbeiterPortrait_F,
        TrikotFeld,
        TrikotTW,
        NutzerPortraits,
        GeneratedSpielerbilder,
        RealeSpielerbilder,
        GeneratedTrainerbilder,
        RealeTrainerbilder,
        ZeitungsPool,
    }
    /// <summary>
    /// Read only by LadeStand; its default is Laden, the first member, and nothing in this class
    /// changes it, so the Speichern branch computes nothing here.
    /// </summary>
    public static DateiOperation status;
    /// <summary>
    /// Number of entries in the folder being read, counting every file and not only images; it is
    /// set to 0 when a folder is missing and lifted to 1 before any division.
    /// </summary>
    int FileAnzahl;
    /// <summary>
    /// Index of the last file handled in the current folder, so progress stops one step short of
    /// 100: with 10 files the last value is 100 * 9 / 10 = 90.
    /// </summary>
    int FileStand;


    /// <summary>
    /// Receives crest, league and sponsor textures along with parallel name lists; it must be set
    /// before loading reaches those kinds, because LoadExterntoArray uses it without a null check.
    /// </summary>
    public Wappen_Token wappen_Token;
    /// <summary>
    /// Receives field and goalkeeper shirt textures, their cleaned names, and the flag lists filled
    /// by WeissoderSchwarzesTrikot.
    /// </summary>
    public Trikot_Token trikot_Token;
    /// <summary>
    /// Created by LadeAnzeige one second after Start; until then OnGUI draws nothing.
    /// </summary>
    Ladebalken laden;

    /// <summary>
    /// Single-slot array that holds the loading label.
    /// </summary>
    Label[] lab = new Label[1];

    /// <summary>
    /// Set in Start so other code can reach the running loader, for example to call
    /// ReLoadPotraitsI.
    /// </summary>
    public static LoadTexture instance;
    /// <summary>
    /// True while ReLoadPotraits is running; it is also cleared after a GeneratedSpielerbilder
    /// folder has been read.
    /// </summary>
    public static bool LoadingPortraits = false;

    /// <summary>
    /// Each yield return StartCoroutine waits until that loader finishes, so message data, textures
    /// and the scene switch happen strictly in that order.
    /// </summary>
    IEnumerator Start()
    {
        LoadingPortraits = false;
        LoadTexture.instance = this;
        // Creation of the label and bar is delayed by one second; OnGUI checks laden for null
        // until then.
        this.Invoke("LadeAnzeige", 1);
        // Keeps this object alive across the switch to MainLevel, so instance stays valid
        // afterwards.
        DontDestroyOnLoad(gameObject); 
        // When this is true, neither the message data nor the scene switch happens, and only the
        // textures are loaded.
        if (NachrichtenEditor.instance.sichtbar == false)
        {
            yield return StartCoroutine(NachrichtenEditor.instance.AlleAktionen.LoadAktionen(8));
            yield return StartCoroutine(NachrichtenEditor.instance.AlleEvents.LoadAktionen(8));
            yield return StartCoroutine(NachrichtenEditor.instance.AlleInterviewFragen.LoadAktionen(8));
        }
        yield return StartCoroutine(LoadAllTexture());
        if (NachrichtenEditor.instance.sichtbar == false)
        {
            // Runs only after every texture folder has finished loading.
            SceneManager.LoadScene("MainLevel");
        }
    }

    /// <summary>
    /// Label und LadeBalken erstellen
    /// </summary>
    private void LadeAnzeige()
    {
        // Fills the single slot of lab with a fixed-position, centred LOADING text.
        this.lab[0] = new Label();
        this.lab[0].m_Pos = new Rect(1160, 235, 544, 285);
        lab[0].m_Fontgr = 34;
        lab[0].m_FontStyle = FontStyle.Bold;
        lab[0].m_Farbe = Enums.Farbe.weiss;
        lab[0].m_Alligment = TextAnchor.MiddleCenter;
        lab[0].m_Text = "LOADING";

        // Assigned after the label, so once OnGUI sees laden as non-null, lab[0] is already
        // filled.
        laden = new Ladebalken(new Rect(1160, 400, 544, 102));
    }
    /// <summary>
    /// paint
    /// </summary>
    void OnGUI()
    {
        // Draws nothing before LadeAnzeige has run or while Ladestand is 0, which covers the first
        // file of each folder and the time after loading ends.
        if(laden != null)
            if (Ladestand > 0)
            {
                GUI_Token.PMatrix(true);
                laden.Paint();
                lab[0].Paint();
            }
    }

    /// <summary>
    /// Lade alle Texturen
    /// </summary>
    public IEnumerator LoadAllTexture()
    {
        // Waits one frame before starting.
        yield return null;
        isLoading = true;
        Ladestand = 0;
        // Starts the 0.2 second LadeStand ticks; they stop themselves once isLoading turns false.
        Ladeanzeige();

        // Database folders are scanned first. Each later call waits for the previous one, so
        // FileAnzahl and FileStand always describe one folder at a time.
        yield return LoadDataBaseImage(Application.dataPath + "/../Userfiles/DB/"); // baseImages
        // In test mode, crests, real player pictures and shirts come from the UnitTest folders;
        // real player pictures are loaded from these default folders only in this branch.
        if (Einstellungen.Testrunning)
        {
            yield return LoadExterntoArray(Application.dataPath + "/../UnitTest/Wappen/Liga", LadeSorte.Liga);
            yield return LoadExterntoArray(Application.dataPath + "/../UnitTest/Wappen/Vereine", LadeSorte.Wappen);
            yield return LoadExterntoArray(Application.dataPath + "/../UnitTest/Wappen/Sponsoren", LadeSorte.Sponsor);
            yield return LoadExterntoArray(Application.dataPath + "/../UnitTest/Team/Spieler", LadeSorte.RealeSpielerbilder);
            yield return LoadExterntoArray(Application.dataPath + "/../UnitTest/Spieler3D/Feld/Body", LadeSorte.TrikotFeld);
            yield return LoadExterntoArray(Application.dataPath + "/../UnitTest/Spieler3D/Tor/Body", LadeSorte.TrikotTW);
            // The picture pool is read from welt in both branches.
            yield return LoadExterntoArray(Application.dataPath + "/../welt/PicturePool", LadeSorte.ZeitungsPool);
        }
        else
        {
            yield return LoadExterntoArray(Application.dataPath + "/../welt/Wappen/Liga", LadeSorte.Liga);
            yield return LoadExterntoArray(Application.dataPath + "/../welt/Wappen/Vereine", LadeSorte.Wappen);
            yield return LoadExterntoArray(Application.dataPath + "/../welt/Wappen/Sponsoren", LadeSorte.Sponsor);
            yield return LoadExterntoArray(Application.dataPath + "/../welt/Spieler3D/Feld/Body", LadeSorte.TrikotFeld);
            yield return LoadExterntoArray(Application.dataPath + "/../welt/Spieler3D/Tor/Body", LadeSorte.TrikotTW);
            yield return LoadExterntoArray(Application.dataPath + "/../welt/PicturePool", LadeSorte.ZeitungsPool);
        }
        // Portraits are always read from welt, with the default clearing of the portrait list
        // first.
        yield return LoadExterntoArray(Application.dataPath + "/../welt/Portraits", LadeSorte.NutzerPortraits);

        // User folders are read with withClear false, so their images are appended after the world
        // images of the same kind instead of replacing them.
        if (Einstellungen.Testrunning == false) // Laden der jaltelinEigenen-Daten
        {
            if (Einstellungen.instance.TUserData)
            {
                yield return LoadExterntoArray(Application.dataPath + "/../Userfiles/Wappen/Liga", LadeSorte.Liga, false);
                yield return LoadExterntoArray(Application.dataPath + "/../Userfiles/Wappen/Vereine", LadeSorte.Wappen, false);
                yield return LoadExterntoArray(Application.dataPath + "/../Userfiles/Wappen/Sponsoren", LadeSorte.Sponsor, false);
                yield return LoadExterntoArray(Application.dataPath + "/../Userfiles/Spieler3D/Feld/Body", LadeSorte.TrikotFeld, false);
                yield return LoadExterntoArray(Application.dataPath + "/../Userfiles/Spieler3D/Tor/Body", LadeSorte.TrikotTW, false);
                yield return LoadExterntoArray(Application.dataPath + "/../Userfiles/Team/Spieler", LadeSorte.RealeSpielerbilder, false);
                yield return LoadExterntoArray(Application.dataPath + "/../Userfiles/Team/Trainer", LadeSorte.RealeTrainerbilder, false);
                yield return LoadExterntoArray(Application.dataPath + "/../Userfiles/PicturePool", LadeSorte.ZeitungsPool, false);
            }
        }
        // Lifting FileAnzahl to 1 keeps any later division by it nonzero, and Ladestand returns to
        // 0 so OnGUI hides the bar.
        isLoading = false;
        if (FileAnzahl <= 0)
            FileAnzahl = 1;
        Ladestand = 0;
        // Copies the reset value into LoadClass.Ladestand, as LadeStand does on each tick.
        LoadClass.Ladestand = Ladestand;
    }

    /// <summary>
    /// Called by InvokeRepeating every 0.2 seconds; while loading it turns the folder counters into
    /// a percentage, and afterwards it cancels the repetition.
    /// </summary>
    public void LadeStand()
    {
        if (isLoading)
        {
            switch (status)
            {
                case DateiOperation.Laden:

                    if (FileAnzahl <= 0)
                        FileAnzahl = 1;
                    // The multiplication comes first, so integer division does not drop the result
                    // to 0; for example, 3 of 12 files gives 300 / 12 = 25.
                    Ladestand = 100 * FileStand / FileAnzahl;
                    LoadClass.Ladestand = Ladestand;
                    break;
                case DateiOperation.Speichern:
                    break;
            }
        }
        else
        {
            // CancelInvoke without arguments stops every pending Invoke on this component, not
            // only LadeStand.
            CancelInvoke();
        }
    }

    /// <summary>
    /// Datenspeicher lesen, enthält Tabellen und Statistiken
    /// </summary>
    /// <param name="wo"></param>
    /// <returns></returns>
    IEnumerator LoadDataBaseImage(string wo)
    {
        // Rebuilds the database list and its preview images from scratch. Subfolders wo1 to wo5
        // are checked, and a folder counts only if it holds a file named exactly Welt.hwl.
        GUI_Token.instance.UserDataBaseImg.Clear();
        DirectoryInfo dir = new DirectoryInfo(wo);
        string LoadPath = wo;
        StartSchirm.UserDatabases.Clear();
        // Entry 0 is added before any folder is checked, so the list is never empty, even when no
        // folder exists.
        StartSchirm.UserDatabases.Add(0);
        // k runs from 1 to 5; because wo ends in a slash, the paths look like ../Userfiles/DB/3.
        for (int k = 1; k < 6; k++)
        {
            LoadPath = wo + k.ToString();
            dir = new DirectoryInfo(LoadPath);
            if (dir.Exists)
            {
                bool gefunden = false;
                FileInfo[] info = dir.GetFiles("*.*");
                // Every file counts toward FileAnzahl, though only InfoText images are loaded from
                // it.
                FileAnzahl = info.Length;
                FileStand = 0;
                for (int i = 0; i < info.Length; i++)
                {
                    // Case-sensitive exact match on the full file name.
                    if (info[i].Name == "Welt.hwl")
                    {
                        gefunden = true;
                    }
                }
                if (gefunden)
                {
                    StartSchirm.UserDatabases.Add(k);
                    // Only InfoText.png or InfoText.PNG is loaded, so the image list gains entries
                    // only for qualifying folders that hold such a file, and its positions need
                    // not line up with UserDatabases.
                    for (int i = 0; i < info.Length; i++)
                    {
                        if (info[i].Name == "InfoText.png" || info[i].Name == "InfoText.PNG")
                        {
                            string loadString;
                            // Linux and macOS players get a forward slash between folder and file
                            // name; every other platform, editors included, gets a backslash.
                            if (Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.OSXPlayer)
                            {
                                loadString = "file://" + dir.FullName + "/" + info[i].Name;
                            }
                            else
                            {
                                loadString = "file://" + dir.FullName + "\\" + info[i].Name;
                            }
                            // WWW is disposed at the end of the using block; yielding it suspends
                            // the coroutine until the file read completes.
                            using (WWW www = new WWW(loadString))
                            {
                                yield return www;
                                // A 1x1 DXT5 placeholder that LoadImageIntoTexture resizes and
                                // fills with the decoded image.
                                Texture2D level = new Texture2D(1, 1, TextureFormat.DXT5, false);
                                level.mipMapBias = 0;
                                try
                                {
                                    www.LoadImageIntoTexture(level);
                                    if (string.IsNullOrEmpty(www.error))
                                    {
                                        www.texture.wrapMode = TextureWrapMode.Clamp;
                                        GUI_Token.instance.UserDataBaseImg.Add(level);
                                        level.name = info[i].Name;
                                        // The stored texture gets Clamp wrapping through the
                                        // list's last element, which is the level just added.
                                        GUI_Token.instance.UserDataBaseImg[GUI_Token.instance.UserDataBaseImg.Count - 1].wrapMode = TextureWrapMode.Clamp;

                                        // Compressed only when square, which is the default ratio
                                        // of compressTexture.
                                        compressTexture(level);
                                    }
                                    else
                                    {
                                        Destroy(level); //kann eine Textur schlecht lesen dann weg
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Any exception while decoding or storing is logged and the
                                    // texture destroyed; the loop then continues with the next
                                    // file.
                                    Deb.LogFehler("Fehler beim Laden" + e);
                                    Destroy(level); //kann eine Textur schlecht lesen dann weg
                                }
                                yield return www;
                            }
                            // Records the index of the file just handled, for LadeStand.
                            FileStand = i;
                        }
                    }
                }
            }
            else
            {
                // A missing database folder is logged and sets FileAnzahl to 0; LadeStand lifts it
                // to 1 before dividing.
                Deb.LogFehler("Fehler beim Laden kein Verzeichnis " + wo);
                FileAnzahl = 0;
            }
        }
    }
    /// <summary>
    /// Lade Extern aus einem Verzeichnis
    /// </summary>
    /// <param name="wo"></param>
    /// <param name="was"></param>
    /// <returns></returns>
    IEnumerator LoadExterntoArray(string wo, LadeSorte was, bool withClear = true)
    {
        // Loads every image in one folder and files it according to was; with withClear false,
        // what earlier calls stored is kept.
        DirectoryInfo dir = new DirectoryInfo(wo);
        if (dir.Exists)
        {
            FileInfo[] info = dir.GetFiles("*.*");
            FileAnzahl = info.Length;
            FileStand = 0;
            // Clearing covers only portraits, player and trainer pictures and the picture pool;
            // every other kind, including crests, leagues, sponsors and shirts, only ever grows
            // here.
            if (withClear)
            switch (was)
            {
                case LadeSorte.NutzerPortraits:
                    GUI_Token.instance.ClearPortraits();
                    break;
                case LadeSorte.GeneratedSpielerbilder:
                    GUI_Token.instance.spielerbilderToken.ClearGeneratedBilder();
                    break;
                case LadeSorte.RealeSpielerbilder:
                    GUI_Token.instance.spielerbilderToken.ClearRealeBilder();
                    break;
                case LadeSorte.GeneratedTrainerbilder:
                    GUI_Token.instance.trainerbilderToken.ClearGeneratedBilder();
                    break;
                case LadeSorte.RealeTrainerbilder:
                    GUI_Token.instance.trainerbilderToken.ClearRealeBilder();
                    break;
                case LadeSorte.ZeitungsPool:
                    GUI_Token.instance.zeitungsPoolToken.ClearRealeBilder();
                    break;
            }
            for (int i = 0; i < info.Length; i++)
            {
                // Only these four exact extensions pass; .jpeg or mixed case such as .Png is
                // skipped but was still counted in FileAnzahl.
                if (info[i].Extension == ".png" || info[i].Extension == ".PNG" || info[i].Extension == ".jpg" || info[i].Extension == ".JPG")
                {
                    string loadString;

                    // Same separator rule as in LoadDataBaseImage.
                    if (Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.OSXPlayer)
                    {
                        loadString = "file://" + dir.FullName + "/" + info[i].Name;
                    }
                    else
                    {
                        loadString = "file://" + dir.FullName + "\\" + info[i].Name;
                    }
                    using (WWW www = new WWW(loadString))
                    {
                        yield return www;

                        Texture2D level = new Texture2D(1, 1, TextureFormat.DXT5, false);
                        level.mipMapBias = 0;
                        try
                        {
                            www.LoadImageIntoTexture(level);
                            if (string.IsNullOrEmpty(www.error))
                            {
                                // For the crest, league, sponsor and shirt kinds, the texture and
                                // its name are appended in the same step, which keeps those lists
                                // index-aligned.
                                switch (was)
                                {
                                    case LadeSorte.Wappen:
                                        www.texture.wrapMode = TextureWrapMode.Clamp;

                                        wappen_Token.wappen.Add(level);
                                        level.name = info[i].Name;
                                        wappen_Token.wappen[wappen_Token.wappen.Count - 1].wrapMode = TextureWrapMode.Clamp;
                                        wappen_Token.wappen_name.Add(info[i].Name);
                                        compressTexture(level);


                                        break;
                                    // League crests are stored without compression.
                                    case LadeSorte.Liga:
                                        www.texture.wrapMode = TextureWrapMode.Clamp;
                                        wappen_Token.liga.Add(level);
                                        level.name = info[i].Name;
                                        wappen_Token.liga[wappen_Token.liga.Count - 1].wrapMode = TextureWrapMode.Clamp;
                                        wappen_Token.liga_name.Add(info[i].Name);

                                        break;

                                    case LadeSorte.Sponsor:
                                        www.texture.wrapMode = TextureWrapMode.Clamp;
                                        wappen_Token.sponsor.Add(level);
                                        level.name = info[i].Name;
                                        wappen_Token.sponsor[wappen_Token.sponsor.Count - 1].wrapMode = TextureWrapMode.Clamp;
                                        wappen_Token.sponsor_name.Add(info[i].Name);
                                        // Sponsor images are compressed only at an exact 4:1
                                        // ratio, such as 256 x 64 px; all others stay
                                        // uncompressed.
                                        compressTexture(level, 4f);
                                        break;

                                    case LadeSorte.TrikotFeld:
                                        www.texture.wrapMode = TextureWrapMode.Clamp;
                                        trikot_Token.trikot.Add(level);
                                        string LongName = info[i].Name;
                                        // Returns the name without its extension and without the
                                        // _FoW suffix, and appends the matching flag to
                                        // trikot_weiss, keeping it aligned with trikot.
                                        LongName = WeissoderSchwarzesTrikot(info[i].Name, false);
                                        level.name = LongName;
                                        trikot_Token.trikot[trikot_Token.trikot.Count - 1].wrapMode = TextureWrapMode.Clamp;
                                        trikot_Token.trikot_name.Add(LongName);
                                        compressTexture(level);

                                        break;

                                    case LadeSorte.TrikotTW:
                                        www.texture.wrapMode = TextureWrapMode.Clamp;
                                        trikot_Token.trikotTW.Add(level);
                                        string LongNameTW = info[i].Name;
                                        // With TW true, the flag goes to trikotTW_weiss instead,
                                        // aligned with trikotTW.
                                        LongNameTW = WeissoderSchwarzesTrikot(info[i].Name, true);
                                        level.name = LongNameTW;
                                        trikot_Token.trikotTW[trikot_Token.trikotTW.Count - 1].wrapMode = TextureWrapMode.Clamp;
                                        trikot_Token.trikotTW_name.Add(LongNameTW);
                                        compressTexture(level);

                                        break;

                                    case LadeSorte.NutzerPortraits:
                                        www.texture.wrapMode = TextureWrapMode.Clamp;
                                        level.name = info[i].Name;
                                        GUI_Token.instance.AddPortrait(level, info[i].Name);
                                        GUI_Token.instance.Potraits[GUI_Token.instance.Potraits.Count - 1].wrapMode = TextureWrapMode.Clamp;
                                        compressTexture(level);
                                        break;
                                    case LadeSorte.GeneratedSpielerbilder:
                                        www.texture.wrapMode = TextureWrapMode.Clamp;
                                        level.name = info[i].Name;
                                        GUI_Token.instance.spielerbilderToken.AddGeneratedBild(level, info[i].Name);
                                        GUI_Token.instance.spielerbilderToken.GeneratedBilder[GUI_Token.instance.spielerbilderToken.GeneratedBilder.Count - 1].wrapMode = TextureWrapMode.Clamp;
                                        compressTexture(level);
                                        break;
                                    case LadeSorte.RealeSpielerbilder:
                                        www.texture.wrapMode = TextureWrapMode.Clamp;
                                        level.name = info[i].Name;
                                        GUI_Token.instance.spielerbilderToken.AddRealesBild(level, info[i].Name);
                                        GUI_Token.instance.spielerbilderToken.SpielerBilder[GUI_Token.instance.spielerbilderToken.SpielerBilder.Count - 1].wrapMode = TextureWrapMode.Clamp;
                                        compressTexture(level);
                                        break;
                                    case LadeSorte.GeneratedTrainerbilder:
                                        www.texture.wrapMode = TextureWrapMode.Clamp;
                                        level.name = info[i].Name;
                                        GUI_Token.instance.trainerbilderToken.AddGeneratedBild(level, info[i].Name);
                                        GUI_Token.instance.trainerbilderToken.GeneratedBilder[GUI_Token.instance.trainerbilderToken.GeneratedBilder.Count - 1].wrapMode = TextureWrapMode.Clamp;
                                        compressTexture(level);
                                        break;
                                    case LadeSorte.RealeTrainerbilder:
                                        www.texture.wrapMode = TextureWrapMode.Clamp;
                                        level.name = info[i].Name;
                                        GUI_Token.instance.trainerbilderToken.AddRealesBild(level, info[i].Name);
                                        GUI_Token.instance.trainerbilderToken.TrainerBilder[GUI_Token.instance.trainerbilderToken.TrainerBilder.Count - 1].wrapMode = TextureWrapMode.Clamp;
                                        compressTexture(level);
                                        break;
                                    // Picture pool images get no name and no compression.
                                    case LadeSorte.ZeitungsPool:
                                        www.texture.wrapMode = TextureWrapMode.Clamp;
                                        GUI_Token.instance.zeitungsPoolToken.zeitungsBilder.Add(level);
                                        GUI_Token.instance.zeitungsPoolToken.zeitungsBilder[GUI_Token.instance.zeitungsPoolToken.zeitungsBilder.Count - 1].wrapMode = TextureWrapMode.Clamp;
                                        break;
                                }
                            }
                            else
                            {
                                Destroy(level); //kann eine Textur schlecht lesen dann weg
                            }
                        }
                        catch (Exception e)
                        {
                            Deb.LogFehler("Fehler beim Laden" + e);
                            Destroy(level); //kann eine Textur schlecht lesen dann weg
                        }
                        yield return www;
                    }

                    // Only image files advance FileStand, while FileAnzahl counted all files, so a
                    // folder with other files shows a lower percentage.
                    FileStand = i;
                }
            }

            // Reading generated player pictures also clears LoadingPortraits.
            if (was == LadeSorte.GeneratedSpielerbilder)
                LoadingPortraits = false;

            // Waits one more frame once the folder is done.
            yield return null;
        }
        else
        {
            // A missing folder is logged and sets FileAnzahl to 0, so LadeStand divides by 1
            // instead.
            Deb.LogFehler("Fehler beim Laden kein Verzeichnis " + wo);
            FileAnzahl = 0;
        }

    }

    /// <summary>
    /// Strips the extension and marks the shirt; every call appends exactly one flag, to
    /// trikot_weiss or, when TW is true, to trikotTW_weiss.
    /// </summary>
    private string WeissoderSchwarzesTrikot(string Name, bool TW)
    {
        // Replace removes every occurrence, not only a trailing extension.
        Name = Name.Replace(".PNG", "");
        Name = Name.Replace(".JPG", "");
        Name = Name.Replace(".jpg", "");
        Name = Name.Replace(".png", "");

        // Names of four characters or fewer skip the suffix check and get false.
        if (Name.Length > 4)
        {
            // For example, Home_FoW.png becomes Home_FoW, passes this check, becomes Home and adds
            // true; Away.JPG becomes Away, length 4, and adds false.
            if (HF.Right(Name, 4) == "_FoW")
            {
                // Removes every occurrence of _FoW in the name.
                Name = Name.Replace("_FoW","");
                if (TW)
                {
                    trikot_Token.trikotTW_weiss.Add(true);
                }
                else
                {
                    trikot_Token.trikot_weiss.Add(true);
                }
            }
            else
            {
                if (TW)
                {
                    trikot_Token.trikotTW_weiss.Add(false);
                }
                else
                {
                    trikot_Token.trikot_weiss.Add(false);
                }
            }
        }
        else
        {
            if (TW)
            {
                trikot_Token.trikotTW_weiss.Add(false);
            }
            else
            {
                trikot_Token.trikot_weiss.Add(false);
            }
        }

        return Name;

    }



    /// <summary>
    /// Komprimiert die Bilder
    /// </summary>
    /// <param name="Shirtstexture"></param>
    /// <param name="Seitenverh"></param>
    public void compressTexture(Texture2D Shirtstexture, float Seitenverh = 1f)
    {
        // Compares width over height with Seitenverh by exact float equality: 512 x 512 gives 1
        // and is compressed at the default, while 300 x 200 gives 1.5 and stays as loaded.
        float aktSeitenverh = (float)Shirtstexture.width / (float)Shirtstexture.height;
        if (aktSeitenverh == Seitenverh)
        {
            // Compresses the texture in place, with high quality requested.
            Shirtstexture.Compress(true);
        }
    }

    /// <summary>
    ///  Lade anzeige einleiten
    /// </summary>
    public void Ladeanzeige()
    {
        // The first tick comes after 0.2 seconds, then one every 0.2 seconds until LadeStand
        // cancels it.
        InvokeRepeating("LadeStand", 0.2f, 0.2f);
    }

    public void ReLoadPotraitsI()
    {
        // Starts the reload as a coroutine on this component and returns at once while the reload
        // continues.
        StartCoroutine(ReLoadPotraits());

    }

    public IEnumerator ReLoadPotraits()
    {
        // Stays raised for the whole reload; the folder load clears the portrait list first and
        // then refills it.
        LoadingPortraits = true;
        yield return LoadExterntoArray(Application.dataPath + "/../welt/Portraits", LadeSorte.NutzerPortraits);
        LoadingPortraits = false;
    }
}
