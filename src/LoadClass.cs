/*
 * Reads and writes a game world as one flat binary file, and loads a pipe-separated nationality
 * list at startup. Loading reads the whole file into the static fileBytes array. The world's own
 * Load then walks it through the static Lade* readers, each of which takes a fixed-width or
 * length-prefixed field at ByteZeiger and moves the cursor on. Saving runs the mirror path,
 * filling savefileBytes through the Save* writers before the trimmed buffer is written to disk.
 * Because readers and writers share static cursors, the world must read fields in exactly the
 * order and widths it wrote them. While isLoading is set, a repeating LadeStand call turns the
 * cursor or club count into a 0–100 progress value.
 */
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public class LoadClass : MonoBehaviour
{
    public const bool nurD = false;

    public const bool nurW = false;

    public const int HBM2010 = 0;

    public const int HBM2017 = 1;

    /// <summary>
    /// Version value handed to the world's Save; set to HBM2017, which is 1.
    /// </summary>
    private int SaveArt = HBM2017;

    /// <summary>
    /// Version value handed to Load and the world's Load; nothing in this class assigns it, so it
    /// keeps its default 0, the HBM2010 value.
    /// </summary>
    private int LadeArt;

    /// <summary>
    /// Result of the last Load call; the load coroutines stop early when it is false.
    /// </summary>
    private bool geladenOk = true;

    /// <summary>
    /// Read cursor into fileBytes; every Lade* reader starts at it and advances it by the bytes it
    /// consumed.
    /// </summary>
    public static int ByteZeiger;

    /// <summary>
    /// Length of fileBytes, used as the divisor for load progress.
    /// </summary>
    public static int ByteLaenge;

    /// <summary>
    /// The whole loaded file; the Lade* readers index into it directly.
    /// </summary>
    public static byte[] fileBytes;

    /// <summary>
    /// Save buffer; the Save* writers put each field at saveFileByteZeiger and advance that cursor.
    /// </summary>
    public static byte[] savefileBytes;

    public static int saveFileByteZeiger;

    /// <summary>
    /// While true, the repeating LadeStand updates Ladestand; once false, the next LadeStand call
    /// stops the repetition.
    /// </summary>
    public static bool isLoading;

    /// <summary>
    /// When set, LadeStand leaves Ladestand unchanged, so a value set by hand during the fill phase
    /// stays shown.
    /// </summary>
    public static bool FuellLaden;

    /// <summary>
    /// Progress as a percentage from 0 to 100.
    /// </summary>
    public static int Ladestand;

    public static DateiOperation status;

    public LoadClass instance;

    /// <summary>
    /// Divisor for save progress; it is 100 when there are ten clubs or fewer, otherwise the club
    /// count.
    /// </summary>
    public static int LadeAnzeigeVerein;

    private Grafik_Start grafik;

    public static string apath;

    /// <summary>
    /// Chooses UTF-7 instead of UTF-8 when decoding strings; the writers always encode UTF-8.
    /// </summary>
    public static bool AusEditorUTF7 = false;

    /// <summary>
    /// True for the duration of LoadSpielstand.
    /// </summary>
    public static bool imFuellen;

    /// <summary>
    /// Per-type counts of fields read or written; ResetCounter zeroes them and SaveGameWorld logs
    /// them after saving.
    /// </summary>
    public static int AnzahlInt;

    public static int AnzahlLong;

    public static int AnzahlTKLong;

    public static int AnzahlColor;

    public static int AnzahlUShort;

    public static int AnzahlUInt;

    public static int AnzahlStringLang;

    public static int AnzahlString;

    public static int AnzahlByte;

    public static int AnzahlsByte;

    public static int AnzahlPoint;

    public static int AnzahlFloat;

    /// <summary>
    /// Loads the nationality table in the current language at startup and caches the Grafik_Start
    /// instance.
    /// </summary>
    private void Start()
    {
        imFuellen = false;
        apath = Application.dataPath;
        LoadClass.LadeAlleNationalitaeten(Main_Grafik.SpracheNr);
        instance = GetComponent<LoadClass>();
        if (grafik == null)
        {
            grafik = Grafik_Start.GetInstance();
        }
    }

    /// <summary>
    /// Called every 0.2 s by Ladeanzeige. While loading, progress is bytes read over file length:
    /// ByteZeiger 2,500,000 of ByteLaenge 10,000,000 gives 100*2,500,000/10,000,000 = 25. While
    /// saving, it is clubs written over LadeAnzeigeVerein. Multiplying before the integer division
    /// keeps small fractions from truncating to 0.
    /// </summary>
    public void LadeStand()
    {
        if (isLoading)
        {
            if (FuellLaden)
            {
                return;
            }
            DateiOperation dateiOperation = status;
            if (dateiOperation == DateiOperation.Laden)
            {
                Ladestand = 100 * ByteZeiger / ByteLaenge;
            }
            else if (dateiOperation == DateiOperation.Speichern)
            {
                Ladestand = 100 * Liga_H.VereinCounter / LadeAnzeigeVerein;
            }
        }
        else
        {
            // Once isLoading is cleared, a finished load is marked Fertig and the repeating call
            // cancels itself; a save keeps status Speichern.
            if (status == DateiOperation.Laden)
            {
                status = DateiOperation.Fertig;
            }
            CancelInvoke();
        }
    }

    /// <summary>
    /// Starts LadeStand after one second, then repeats it every 0.2 s until it calls CancelInvoke.
    /// </summary>
    public void Ladeanzeige()
    {
        InvokeRepeating("LadeStand", 1f, 0.2f);
    }

    /// <summary>
    /// Loads a tournament world file. welches 0 picks WM2022, 1 picks WM1954, and any other value
    /// keeps the WM2022 default. After the bytes are read, the world is reinitialised and parsed by
    /// LadeWelt, and the tournament is then cleared and filled from it.
    /// </summary>
    public IEnumerator LoadGameTurnier(int welches, int vers = 0, string wunschpfad = "")
    {
        status = LoadClass.DateiOperation.Laden;
        float LadeStart = Time.time;
        LoadClass.isLoading = true;
        Grafik_Start.GetInstance().LadeText.m_Text = Sprache.Text(44);
        LoadClass.Ladestand = 0;
        Ladeanzeige();
        string temppfad = "/../welt/Turniere/WM2022";
        switch (welches)
        {
            case 0:
                temppfad = "/../welt/Turniere/WM2022";
                break;
            case 1:
                temppfad = "/../welt/Turniere/WM1954";
                break;
        }
        // obAlles is false, so the world reads its partial form.
        bool obAlles = false;
        string Laufwerk = Application.dataPath + temppfad + ".hwl";
        Deb.Log("Lade Turnier " + Laufwerk);
        yield return Load(Laufwerk, obAlles, LadeArt);
        // A missing file ends the coroutine here with the world untouched. isLoading is cleared
        // first so that LadeStand stops.
        if (!geladenOk)
        {
            LoadClass.isLoading = false;
            yield break;
        }
        // ReInit must run before LadeWelt so that the world is parsed into a reset state.
        yield return Main.instance.GetSpielewelt().ReInit();
        yield return LadeWelt(LadeArt, obAlles);
        LoadClass.isLoading = false;
        Turnier.Nullstellen();
        Turnier.Fuellen(Main.instance.GetSpielewelt());
        Turnier.DebugPrint();
    }

    /// <summary>
    /// Loads the world from the database file when obAlles is false, or from a full save at
    /// wunschpfad when it is true. Database 0 reads welt/Welt.hwl; database n reads
    /// Userfiles/DB/n/Welt.hwl, so n = 3 gives dataPath + "/../Userfiles/DB/3/Welt.hwl". With
    /// vomStartschirm, the office start scene is loaded once parsing is done.
    /// </summary>
    public IEnumerator LoadGameWorld(bool obAlles, int vers = 0, string wunschpfad = "", bool vomStartschirm = false)
    {
        status = LoadClass.DateiOperation.Laden;
        float LadeStart = Time.time;
        LoadClass.isLoading = true;
        Grafik_Start.GetInstance().LadeText.m_Text = Sprache.Text(44);
        LoadClass.Ladestand = 0;
        Ladeanzeige();
        string temppfad = "/../welt/Welt";
        if (!obAlles)
        {
            string Laufwerk = "";
            if (Nutzer_H.currentDatabase == 0)
            {
                temppfad = "/../welt/Welt";
                Debug.Log("Default Database " + temppfad);
                Laufwerk = Application.dataPath + temppfad + ".hwl";
                yield return Load(Laufwerk, obAlles, LadeArt);
            }
            else
            {
                Debug.Log("andere Database");
                Laufwerk = "/../Userfiles/DB/" + Nutzer_H.currentDatabase.ToString() + "/";
                Laufwerk += "Welt";
                Laufwerk = Application.dataPath + Laufwerk + ".hwl";
                Debug.Log("andere Database " + Laufwerk);
                yield return Load(Laufwerk, obAlles, LadeArt);
            }
        }
        else
        {
            yield return Load(wunschpfad, ob_alles: true, LadeArt);
        }
        if (!geladenOk)
        {
            LoadClass.isLoading = false;
            yield break;
        }
        yield return Main.instance.GetSpielewelt().ReInit();
        yield return LadeWelt(LadeArt, obAlles);
        LoadClass.isLoading = false;
        if (vomStartschirm)
        {
            LevelControll.GetInstance().LadeSzene(Enums.LevelScenes.BueroStart, Spieltag: false);
        }
    }

    /// <summary>
    /// Zeroes the club, player, league and nation counters, the read cursor and all type counts.
    /// saveFileByteZeiger is not touched here; MakeSaveBytes resets it.
    /// </summary>
    public void ResetCounter()
    {
        Mannschaft.SpielerCounter = 0;
        Liga_H.VereinCounter = 0;
        Nation.LigenCounter = 0;
        Kontinent.NationenCounter = 0;
        LoadClass.ByteZeiger = 0;
        AnzahlByte = 0;
        AnzahlColor = 0;
        AnzahlFloat = 0;
        AnzahlLong = 0;
        AnzahlInt = 0;
        AnzahlTKLong = 0;
        AnzahlPoint = 0;
        AnzahlsByte = 0;
        AnzahlString = 0;
        AnzahlStringLang = 0;
        AnzahlUInt = 0;
        AnzahlUShort = 0;
    }

    /// <summary>
    /// Reads the whole file into fileBytes in one call and records its length. The result is stored
    /// in geladenOk for the callers and also yielded. The counter reset comes first so that reading
    /// starts at byte 0 of the new data. A missing file leaves fileBytes as it was.
    /// </summary>
    public IEnumerator Load(string AFile, bool ob_alles, int vers)
    {
        bool geladen = true;
        ResetCounter();
        if (File.Exists(AFile))
        {
            fileBytes = File.ReadAllBytes(AFile);
            ByteLaenge = fileBytes.Length;
        }
        else
        {
            geladen = false;
        }
        geladenOk = geladen;
        yield return geladen;
    }

    /// <summary>
    /// The world parses fileBytes through the static readers; vers is passed through for the world
    /// to use.
    /// </summary>
    public IEnumerator LadeWelt(int vers, bool obAlles)
    {
        yield return Main.instance.GetSpielewelt().Load(obAlles, vers);
        MakeSO();
    }

    private void MakeSO()
    {
    }

    /// <summary>
    /// Reads one nationality per line of a language-specific list: 1 is English, 2 is Spanish, and
    /// any other value is German. Fields are split on '|' into a 1-based ID, name, short name,
    /// appearance and an optional continent. Reading stops at end of file or once
    /// Welt_H.Nationalitaeten is full, and the table is then sorted.
    /// </summary>
    public static void LadeAlleNationalitaeten(int Sprache)
    {
        string Pfad = "";
        apath = Application.dataPath;
        switch (Sprache)
        {
            default:
                Pfad = apath + "/../welt/Laenderliste_de.csv";
                break;
            case 1:
                Pfad = apath + "/../welt/Laenderliste_en.csv";
                break;
            case 2:
                Pfad = apath + "/../welt/Laenderliste_es.csv";
                break;
        }
        StreamReader ASW = new StreamReader(Pfad);
        Nationalitaet temp = default(Nationalitaet);
        for (int i = 0; i < Welt_H.Nationalitaeten.Length; i++)
        {
            string temptxt = ASW.ReadLine();
            if (temptxt == null)
            {
                Deb.LogLaden("Nationen Ende bei " + i);
                break;
            }
            temp = new Nationalitaet();
            string[] temparray = temptxt.Split('|');
            temp.m_ID = Convert.ToUInt16(temparray[0]);
            // The stored ID is the array index, so a line starting "12|" lands at index 11; m_Sort
            // keeps the line position.
            temp.m_ID--;
            temp.m_Sort = Convert.ToUInt16(i);
            temp.m_Name = temparray[1];
            temp.m_Namekurz = temparray[2];
            temp.m_Aussehen = int.Parse(temparray[3]);
            if (temparray.Length > 4)
            {
                temp.m_Kontinent = int.Parse(temparray[4]);
            }
            Welt_H.Nationalitaeten[temp.m_ID] = temp;
        }
        ASW.Close();
        Welt_H.SortiereNationalitaeten();
    }

    /// <summary>
    /// Takes four bytes at the cursor as an Int32 in the machine's byte order, logs it under the
    /// label if one is given, and advances the cursor by 4.
    /// </summary>
    public static int LadeInt(string temp = "")
    {
        int Zahl = 0;
        byte byteAnzahl = 4;
        byte[] puffer = new byte[byteAnzahl];
        Buffer.BlockCopy(fileBytes, LoadClass.ByteZeiger, puffer, 0, byteAnzahl);
        Zahl = BitConverter.ToInt32(puffer, 0);
        if (temp != "")
        {
            Deb.LogLaden(temp + ": " + Zahl);
        }
        LoadClass.ByteZeiger += byteAnzahl;
        AnzahlInt++;
        return Zahl;
    }

    /// <summary>
    /// Writes the int's four bytes at the save cursor, in the same byte order LadeInt reads.
    /// </summary>
    public static void SaveInt(int was)
    {
        byte[] bytes = BitConverter.GetBytes(was);
        Buffer.BlockCopy(bytes, 0, savefileBytes, saveFileByteZeiger, bytes.Length);
        saveFileByteZeiger += 4;
        AnzahlInt++;
    }

    /// <summary>
    /// The HBM long field occupies four bytes and is read as a signed 32-bit value widened to long.
    /// </summary>
    public static long LadeLongHBM(string temp = "")
    {
        long Zahl = 0L;
        byte byteAnzahl = 4;
        byte[] puffer = new byte[byteAnzahl];
        Buffer.BlockCopy(fileBytes, LoadClass.ByteZeiger, puffer, 0, byteAnzahl);
        Zahl = BitConverter.ToInt32(puffer, 0);
        if (temp != "")
        {
            Deb.LogLaden(temp + ": " + Zahl);
        }
        LoadClass.ByteZeiger += byteAnzahl;
        AnzahlLong++;
        return Zahl;
    }

    /// <summary>
    /// GetBytes of a long copies eight bytes, but the cursor moves on by only four, so the next
    /// write covers the upper half and the field spans four bytes, as LadeLongHBM reads it.
    /// </summary>
    public static void SaveLongHBM(long was)
    {
        byte[] bytes = BitConverter.GetBytes(was);
        Buffer.BlockCopy(bytes, 0, savefileBytes, saveFileByteZeiger, bytes.Length);
        saveFileByteZeiger += 4;
        AnzahlLong++;
    }

    /// <summary>
    /// The TK long is a full eight-byte Int64, matching SaveLongTK.
    /// </summary>
    public static long LadeLongTK(string temp = "")
    {
        long Zahl = 0L;
        byte byteAnzahl = 8;
        byte[] puffer = new byte[byteAnzahl];
        Buffer.BlockCopy(fileBytes, LoadClass.ByteZeiger, puffer, 0, byteAnzahl);
        Zahl = BitConverter.ToInt64(puffer, 0);
        if (temp != "")
        {
            Deb.LogLaden(temp + ": " + Zahl);
        }
        LoadClass.ByteZeiger += byteAnzahl;
        AnzahlTKLong++;
        return Zahl;
    }

    public static void SaveLongTK(long was)
    {
        byte[] bytes = BitConverter.GetBytes(was);
        Buffer.BlockCopy(bytes, 0, savefileBytes, saveFileByteZeiger, bytes.Length);
        saveFileByteZeiger += 8;
        AnzahlTKLong++;
    }

    /// <summary>
    /// Reads four consecutive bytes as red, green, blue and alpha. The raw byte values are
    /// assigned, so the components range from 0 to 255, not over Unity's usual 0 to 1.
    /// </summary>
    public static Color LadeColor(string temp = "")
    {
        Color color = default(Color);
        byte[] dst = new byte[4];
        Buffer.BlockCopy(fileBytes, LoadClass.ByteZeiger, dst, 0, 4);
        color.r = fileBytes[LoadClass.ByteZeiger];
        color.g = fileBytes[LoadClass.ByteZeiger + 1];
        color.b = fileBytes[LoadClass.ByteZeiger + 2];
        color.a = fileBytes[LoadClass.ByteZeiger + 3];
        Deb.LogLaden("LadeC: rot " + color.r + "gruen" + color.g + "blau" + color.b + "alpha" + color.a);
        LoadClass.ByteZeiger += 4;
        AnzahlColor++;
        return color;
    }

    /// <summary>
    /// Converts each component back to a byte, rounding to the nearest whole number; values outside
    /// 0 to 255 make Convert.ToByte throw an OverflowException.
    /// </summary>
    public static void SaveColor(Color was)
    {
        savefileBytes[saveFileByteZeiger] = Convert.ToByte(was.r);
        savefileBytes[saveFileByteZeiger + 1] = Convert.ToByte(was.g);
        savefileBytes[saveFileByteZeiger + 2] = Convert.ToByte(was.b);
        savefileBytes[saveFileByteZeiger + 3] = Convert.ToByte(was.a);
        saveFileByteZeiger += 4;
        AnzahlColor++;
    }

    /// <summary>
    /// Two-byte unsigned read. Passing zaehlen false reads the value without raising AnzahlUShort.
    /// </summary>
    public static ushort LadeUShort(string temp = "", bool zaehlen = true)
    {
        ushort Zahl = 0;
        byte byteAnzahl = 2;
        byte[] puffer = new byte[byteAnzahl];
        Buffer.BlockCopy(fileBytes, LoadClass.ByteZeiger, puffer, 0, byteAnzahl);
        Zahl = BitConverter.ToUInt16(puffer, 0);
        if (temp != "")
        {
            Deb.LogLaden(temp + ": " + Zahl);
        }
        LoadClass.ByteZeiger += byteAnzahl;
        if (zaehlen)
        {
            AnzahlUShort++;
        }
        return Zahl;
    }

    public static void SaveUShort(ushort was)
    {
        byte[] bytes = BitConverter.GetBytes(was);
        Buffer.BlockCopy(bytes, 0, savefileBytes, saveFileByteZeiger, bytes.Length);
        saveFileByteZeiger += bytes.Length;
        AnzahlUShort++;
    }

    /// <summary>
    /// Four-byte unsigned read, the counterpart of SaveUInt.
    /// </summary>
    public static uint LadeUInt(string temp = "")
    {
        uint Zahl = 0u;
        byte byteAnzahl = 4;
        byte[] puffer = new byte[byteAnzahl];
        Buffer.BlockCopy(fileBytes, LoadClass.ByteZeiger, puffer, 0, byteAnzahl);
        Zahl = BitConverter.ToUInt32(puffer, 0);
        if (temp != "")
        {
            Deb.LogLaden(temp + ": " + Zahl);
        }
        LoadClass.ByteZeiger += byteAnzahl;
        AnzahlUInt++;
        return Zahl;
    }

    public static void SaveUInt(uint was)
    {
        byte[] bytes = BitConverter.GetBytes(was);
        Buffer.BlockCopy(bytes, 0, savefileBytes, saveFileByteZeiger, bytes.Length);
        saveFileByteZeiger += 4;
        AnzahlUInt++;
    }

    /// <summary>
    /// Short string: one length byte (0 to 255) followed by that many encoded bytes. Bytes 03 41 42
    /// 43 give "ABC" and move the cursor by 4; a length of 0 gives "" and moves it by 1. The length
    /// counts bytes, not characters.
    /// </summary>
    public static string LadeString(string temp = "")
    {
        byte Laenge = fileBytes[LoadClass.ByteZeiger];
        LoadClass.ByteZeiger++;
        string Deckel = "";
        if (Laenge > 0)
        {
            byte[] puffer = new byte[Laenge];
            Buffer.BlockCopy(fileBytes, LoadClass.ByteZeiger, puffer, 0, Laenge);
            // UTF-7 is used only when AusEditorUTF7 is set; otherwise UTF-8, which is what
            // SaveString writes.
            Deckel = ((!AusEditorUTF7) ? System.Text.Encoding.UTF8.GetString(puffer) : System.Text.Encoding.UTF7.GetString(puffer));
            LoadClass.ByteZeiger += Laenge;
        }
        else
        {
            Deckel = "";
        }
        Deckel = LoadReplace(Deckel);
        if (temp != "")
        {
            if (Laenge > 0)
            {
                Deb.LogLaden(temp + ": " + Deckel);
            }
            else
            {
                Deb.LogLaden(temp + ":  Länge 0");
            }
        }
        AnzahlString++;
        return Deckel;
    }

    /// <summary>
    /// Long string: the length is a two-byte ushort read through LadeUShort, which also counts it,
    /// so up to 65,535 bytes can follow.
    /// </summary>
    public static string LadeLangenString(string temp = "")
    {
        ushort Laenge = LadeUShort();
        string Deckel = "";
        if (Laenge > 0)
        {
            byte[] puffer = new byte[Laenge];
            Buffer.BlockCopy(fileBytes, LoadClass.ByteZeiger, puffer, 0, Laenge);
            Deckel = ((!AusEditorUTF7) ? System.Text.Encoding.UTF8.GetString(puffer) : System.Text.Encoding.UTF7.GetString(puffer));
            LoadClass.ByteZeiger += Laenge;
        }
        else
        {
            Deckel = "";
        }
        Deckel = LoadReplace(Deckel);
        if (temp != "")
        {
            if (Laenge > 0)
            {
                Deb.LogLaden(temp + ": " + Deckel);
            }
            else
            {
                Deb.LogLaden(temp + ":  Länge 0");
            }
        }
        AnzahlString++;
        return Deckel;
    }

    /// <summary>
    /// Both hooks return their input unchanged; SaveString, SaveLangString and the string readers
    /// pass every string through them.
    /// </summary>
    public static string SaveReplace(string was)
    {
        return was;
    }

    public static string LoadReplace(string was)
    {
        return was;
    }

    /// <summary>
    /// Writes a one-byte length, then the UTF-8 bytes. The length is the encoded byte count, so "ä"
    /// stores 2, not 1. An empty string writes only the zero length byte, which LadeString reads
    /// back as "".
    /// </summary>
    public static void SaveString(string was)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(was);
        was = LoadClass.SaveReplace(was);
        savefileBytes[saveFileByteZeiger] = (byte)bytes.Length;
        saveFileByteZeiger++;
        if (was.Length > 0)
        {
            Buffer.BlockCopy(bytes, 0, savefileBytes, saveFileByteZeiger, bytes.Length);
            saveFileByteZeiger += bytes.Length;
        }
        AnzahlString++;
    }

    /// <summary>
    /// Same layout as SaveString, but with a two-byte length written by SaveUShort, matching
    /// LadeLangenString.
    /// </summary>
    public static void SaveLangString(string was)
    {
        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(was);
        was = LoadClass.SaveReplace(was);
        LoadClass.SaveUShort((ushort)bytes.Length);
        if (was.Length > 0)
        {
            Buffer.BlockCopy(bytes, 0, savefileBytes, saveFileByteZeiger, bytes.Length);
            saveFileByteZeiger += bytes.Length;
        }
        AnzahlString++;
    }

    public static byte LadeByte(string temp = "")
    {
        byte Zahl = 0;
        Zahl = fileBytes[LoadClass.ByteZeiger];
        if (temp != "")
        {
            Deb.LogLaden(temp + ": " + Zahl);
        }
        LoadClass.ByteZeiger++;
        AnzahlByte++;
        return Zahl;
    }

    /// <summary>
    /// Reads one byte; any nonzero value reads as true, and SaveBool writes 1 or 0.
    /// </summary>
    public static bool LadeBool(string temp = "")
    {
        byte Zahl = 0;
        Zahl = fileBytes[LoadClass.ByteZeiger];
        if (temp != "")
        {
            Deb.LogLaden(temp + ": " + Zahl);
        }
        LoadClass.ByteZeiger++;
        AnzahlByte++;
        return Zahl != 0;
    }

    public static byte SaveByte(byte was)
    {
        savefileBytes[saveFileByteZeiger] = was;
        saveFileByteZeiger++;
        AnzahlByte++;
        return was;
    }

    public static byte SaveBool(bool was)
    {
        savefileBytes[saveFileByteZeiger] = ((!was) ? ((byte)0) : ((byte)1));
        saveFileByteZeiger++;
        AnzahlByte++;
        return (!was) ? ((byte)0) : ((byte)1);
    }

    /// <summary>
    /// Stores a count in one byte. The cast keeps the low eight bits, so 300 is written as 44.
    /// Returns the stored byte.
    /// </summary>
    public static byte SaveByteAnzahl(int was)
    {
        byte b = (byte)was;
        savefileBytes[saveFileByteZeiger] = b;
        saveFileByteZeiger++;
        AnzahlByte++;
        return b;
    }

    /// <summary>
    /// Two-byte form of SaveByteAnzahl, read back by LadeUShort; 70000 is stored as 4464.
    /// </summary>
    public static ushort SaveByteAnzahlLang(int was)
    {
        ushort value = (ushort)was;
        byte[] bytes = BitConverter.GetBytes(value);
        Buffer.BlockCopy(bytes, 0, savefileBytes, saveFileByteZeiger, bytes.Length);
        saveFileByteZeiger += bytes.Length;
        AnzahlUShort++;
        return value;
    }

    /// <summary>
    /// Reinterprets the byte as signed, so 0xFF reads as -1; SavesByte casts back the same way.
    /// </summary>
    public static sbyte LadesByte(string temp = "")
    {
        sbyte wert = 0;
        wert = (sbyte)fileBytes[LoadClass.ByteZeiger];
        if (temp != "")
        {
            Deb.LogLaden(temp + ": " + wert);
        }
        LoadClass.ByteZeiger++;
        AnzahlsByte++;
        return wert;
    }

    public static void SavesByte(sbyte was)
    {
        byte b = (byte)was;
        savefileBytes[saveFileByteZeiger] = b;
        saveFileByteZeiger++;
        AnzahlsByte++;
    }

    /// <summary>
    /// Reads two consecutive four-byte blocks, x then y, each decoded by a fresh UnitySerializer;
    /// the point takes eight bytes in total.
    /// </summary>
    public static Point LadePoint(string temp)
    {
        Point result = default(Point);
        byte[] buffer = new byte[4];
        System.Buffer.BlockCopy(fileBytes, LoadClass.ByteZeiger, buffer, 0, 4);
        UnitySerializer unitySerializer = new UnitySerializer(buffer);
        result.x = unitySerializer.DeserializeInt();
        Deb.LogLaden("Point x:" + result.x);
        LoadClass.ByteZeiger += 4;
        System.Buffer.BlockCopy(fileBytes, LoadClass.ByteZeiger, buffer, 0, 4);
        unitySerializer = new UnitySerializer(buffer);
        result.y = unitySerializer.DeserializeInt();
        Deb.LogLaden("Point y:" + result.y);
        LoadClass.ByteZeiger += 4;
        AnzahlPoint++;
        return result;
    }

    /// <summary>
    /// Writes x then y as four-byte BitConverter values, the eight bytes LadePoint reads.
    /// </summary>
    public static void SavePoint(Point was)
    {
        Buffer.BlockCopy(BitConverter.GetBytes(was.x), 0, savefileBytes, saveFileByteZeiger, 4);
        saveFileByteZeiger += 4;
        Buffer.BlockCopy(BitConverter.GetBytes(was.y), 0, savefileBytes, saveFileByteZeiger, 4);
        saveFileByteZeiger += 4;
        AnzahlPoint++;
    }

    /// <summary>
    /// A float field takes eight bytes in the stream, and UnitySerializer decodes all eight.
    /// </summary>
    public static float LadeFloat(string temp)
    {
        float Zahl = 0f;
        byte[] buffer = new byte[8];
        System.Buffer.BlockCopy(fileBytes, LoadClass.ByteZeiger, buffer, 0, 8);
        UnitySerializer unitySerializer = new UnitySerializer(buffer);
        Zahl = unitySerializer.DeserializeFloat();
        Deb.LogLaden("float: " + Zahl);
        LoadClass.ByteZeiger += 8;
        AnzahlFloat++;
        return Zahl;
    }

    /// <summary>
    /// BitConverter yields four bytes for a float, but the cursor moves by eight to keep the field
    /// width LadeFloat reads. The other four bytes stay as they were in the buffer, which is zero
    /// in a freshly allocated one.
    /// </summary>
    public static void SaveFloat(float was)
    {
        byte[] bytes = BitConverter.GetBytes(was);
        Buffer.BlockCopy(bytes, 0, savefileBytes, saveFileByteZeiger, bytes.Length);
        saveFileByteZeiger += 8;
        AnzahlFloat++;
    }

    /// <summary>
    /// Builds the save buffer, writes it to disk, then logs the counts and elapsed time.
    /// LadeAnzeigeVerein is taken from the club count before ResetCounter zeroes it, so save
    /// progress compares clubs written now against the last known total.
    /// </summary>
    public IEnumerator SaveGameWorld(bool obAlles, int vers = 0, string wunschpfad = "")
    {
        FuellLaden = false;
        if (Liga_H.VereinCounter <= 10)
        {
            LadeAnzeigeVerein = 100;
        }
        else
        {
            LadeAnzeigeVerein = Liga_H.VereinCounter;
        }
        status = LoadClass.DateiOperation.Speichern;
        ResetCounter();
        float LadeStart = Time.time;
        LoadClass.isLoading = true;
        Grafik_Start.instance.LadeText.m_Text = "Speichere Spiel";
        LoadClass.Ladestand = 0;
        Deb.Log("Start Speichern" + Time.time);
        Ladeanzeige();
        yield return MakeSaveBytes(obAlles, SaveArt);
        string temppfad = "/../welt/Welt";
        // Database n is saved as welt/Welt followed by its number, so 3 gives Welt3.hwl; database
        // 0 writes Welt.hwl. With obAlles, the caller's path is used instead.
        if (Nutzer_H.currentDatabase >= 1)
        {
            temppfad += Nutzer_H.currentDatabase.ToString();
        }
        if (!obAlles)
        {
            yield return Save(Application.dataPath + temppfad + ".hwl", ob_alles: false, SaveArt);
        }
        else
        {
            yield return Save(wunschpfad, ob_alles: true, SaveArt);
        }
        LoadClass.isLoading = false;
        Deb.Log("Spieleranzahl:" + Mannschaft.SpielerCounter);
        Deb.Log("Vereine Anzahl:" + Liga_H.VereinCounter);
        Deb.Log("Ligen Anzahl:" + Nation.LigenCounter);
        Deb.Log("Natioenn Anzahl:" + Kontinent.NationenCounter);
        Deb.Log("Long - Anzahl:" + AnzahlLong);
        Deb.Log("Long - Anzahl:" + AnzahlInt);
        Deb.Log("Color - Anzahl:" + AnzahlColor);
        Deb.Log("UShort - Anzahl:" + AnzahlUShort);
        Deb.Log("UInt - Anzahl:" + AnzahlUInt);
        Deb.Log("StringLang - Anzahl:" + AnzahlStringLang);
        Deb.Log("String - Anzahl:" + AnzahlString);
        Deb.Log("Byte - Anzahl:" + AnzahlByte);
        Deb.Log("sByte - Anzahl:" + AnzahlsByte);
        Deb.Log("Point - Anzahl:" + AnzahlPoint);
        Deb.Log("Float - Anzahl:" + AnzahlFloat);
        Deb.Log("Speicherzeit=" + (Time.time - LadeStart));
        yield return true;
    }

    /// <summary>
    /// Saves the full game to wunschPfad by running SaveGameWorld as a child coroutine, then logs
    /// the final buffer size.
    /// </summary>
    public IEnumerator SaveSpielstand(string wunschPfad)
    {
        FuellLaden = false;
        float LadeStart = Time.time;
        Debug.Log("Starte Speichern " + Time.time);
        Debug.Log("Save File: " + wunschPfad + " data: " + Game.Version);
        yield return StartCoroutine(SaveGameWorld(obAlles: true, 0, wunschPfad));
        Debug.Log(Time.time + "-Ende  Spielstand Speichern " + savefileBytes.LongLength);
        yield return true;
    }

    /// <summary>
    /// Loads a full save, then runs the fill step. vonWo 0 means the call comes from the start
    /// screen, so LoadGameWorld also switches to the office start scene. Values 1 and 2 deactivate
    /// level objects first and reactivate them in NachdemLaden, and 1 also switches to the office
    /// screen. A failed read skips the fill and only restores the objects.
    /// </summary>
    public IEnumerator LoadSpielstand(string wunschPfad, int vonWo = 0)
    {
        FuellLaden = false;
        imFuellen = true;
        // The string writers always encode UTF-8, so UTF-7 decoding is switched off.
        AusEditorUTF7 = false;
        if (vonWo == 2 || vonWo == 1)
        {
            LevelLoaded.DeaktiviereObjekte();
        }
        yield return LoadGameWorld(obAlles: true, 0, wunschPfad, vonWo == 0);
        if (!geladenOk)
        {
            NachdemLaden(vonWo);
            imFuellen = false;
            yield break;
        }
        // FuellLaden freezes LadeStand, so the progress shown stays at the 10 set here during the
        // fill.
        FuellLaden = true;
        LoadClass.isLoading = true;
        Grafik_Buero.GetInstance().LadeText.m_Text = Sprache.Text(1840);
        Grafik_Start.GetInstance().LadeText.m_Text = Sprache.Text(1840);
        LoadClass.Ladestand = 10;
        switch (vonWo)
        {
            case 0:
                yield return Game.LoadFill();
                break;
            case 1:
                yield return Game.LoadFill();
                Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
                Main_Grafik.Status = Main_Grafik.Grafik_Status.Nichts;
                Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BG3D);
                break;
            case 2:
                yield return Game.LoadFill();
                Main_Grafik.Status = Main_Grafik.Grafik_Status.Nichts;
                Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BG3D);
                break;
        }
        LoadClass.isLoading = false;
        ZeitungsTexte.FillZeitungsTexte();
        NachdemLaden(vonWo);
        imFuellen = false;
        LoadClass.isLoading = false;
        // When achievements are not possible, the menu is closed and a hint dialog is shown.
        if (!Main.instance.steamStatCommunicator.achievementsMoeglich)
        {
            Main_Grafik.MenueOpen = false;
            ShowSteamIDPopup();
        }
    }

    public void NachdemLaden(int vonWo = 0)
    {
        if (vonWo == 2 || vonWo == 1)
        {
            LevelLoaded.AktiviereObjekte();
        }
    }

    public void ShowSteamIDPopup()
    {
        Main_Grafik.BlockMainScreenInput = true;
        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
        Main_Grafik.instance.HinweisDialog.m_Typ = 4;
        Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(2121);
        Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(2122);
        Main_Grafik.instance.HinweisDialog.m_Text.m_Text += "\n\n";
        Main_Grafik.instance.HinweisDialog.m_Text.m_Text += Sprache.Text(2123);
    }

    /// <summary>
    /// Allocates a 100,000,000-byte buffer and lets the world write into it through the Save*
    /// writers. It then shrinks the buffer to the bytes actually written, so a cursor of 12,345,678
    /// leaves an array of exactly that length.
    /// </summary>
    private IEnumerator MakeSaveBytes(bool ob_alles, int vers)
    {
        savefileBytes = new byte[100000000];
        saveFileByteZeiger = 0;
        yield return Main.instance.GetSpielewelt().Save(ob_alles, vers);
        Array.Resize(ref savefileBytes, saveFileByteZeiger);
        Deb.Log("File Size" + savefileBytes.Length);
        yield return true;
    }

    /// <summary>
    /// Writes savefileBytes to the file unchanged through the base stream, so the writer's text
    /// encoding never applies. FileMode.Create replaces an existing file.
    /// </summary>
    public IEnumerator Save(string AFile, bool ob_alles, int vers)
    {
        using StreamWriter streamWriter = new StreamWriter(new FileStream(AFile, FileMode.Create), System.Text.Encoding.UTF7);
        streamWriter.BaseStream.Write(savefileBytes, 0, savefileBytes.Length);
        streamWriter.Close();
        yield return true;
    }

    /// <summary>
    /// Current file operation; LadeStand moves Laden to Fertig when loading ends.
    /// </summary>
    public enum DateiOperation
    {
        Laden = 0,
        Speichern = 1,
        Fertig = 2
    }
}
