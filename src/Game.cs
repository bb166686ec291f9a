/*
 * Holds the static state for a session of one or more users (Nutzer): the user list, the 1-based
 * current-player index, the game mode, the difficulty and the pairing for a multiplayer match.
 * SaveGame and LoadGame write and read a fixed sequence of fields through LoadClass, with each
 * user's own data in between, so the two must keep the same order. Start and season methods such
 * as Spielbeginn, LoadFill and NutzerSaisonstart run the matching step for each user in list
 * order. Almost every loop covers the first MitspielerAnzahl entries of nutzer, so that count and
 * the list must stay in step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Game
{
    public enum Spielmodie
    {
        RealeKarriere,
        MannschaftWaehlen,
        HistorischesTurnier
    }

    /// <summary>
    /// Read by the intro scene. Each save stores it as a marker byte, and LoadGame checks that
    /// marker against it.
    /// </summary>
    public static bool istDemo = false;

    public static bool istRelease = true;

    public static int Version = 121;

    public static string VersionString = "1.2.1";



    /// <summary>
    /// Loops use this count instead of nutzer.Count; MitspielerAnlegen and MitspielerEntfernen
    /// change both together. SaveGame stores it as a single byte.
    /// </summary>
    public static int MitspielerAnzahl = 1;

    public static List<Nutzer> nutzer = new List<Nutzer>();

    /// <summary>
    /// 1-based index into nutzer. A value of 0 means no user is selected, and getcurrentPlayer then
    /// returns null.
    /// </summary>
    public static int currentPlayer;

    /// <summary>
    /// Set by LoadGame when a demo build loads a save without the demo marker. The constructor
    /// clears it again.
    /// </summary>
    public static bool Rausschmiss = false;

    /// <summary>
    /// frei1 and frei2 are written and read as raw bytes around the count and current player, so
    /// they hold their slots in the save header.
    /// </summary>
    public static byte frei1 = 0;

    public static byte frei2 = 0;

    public static bool geladen = false;

    public static Spielmodie Modus = Spielmodie.MannschaftWaehlen;

    public static int Schwierigkeitsgrad = 0;

    public static bool istMultiplayerSpiel = false;

    public static Mannschaft pMannschaftIn;

    public static Mannschaft pMannschaftAus;

    /// <summary>
    /// pMulitHeim, pMulitGast, pNutzerHeim and pNutzerGast are always set together by
    /// SetMultiplayerMatch and cleared together by ResetMultiplayerMatch.
    /// </summary>
    public static Verein pMulitHeim;

    public static Verein pMulitGast;

    public static Nutzer pNutzerHeim;

    public static Nutzer pNutzerGast;

    /// <summary>
    /// Both SetMultiplayerMatch and ResetMultiplayerMatch put this to true, so each match starts
    /// with the Heim side's turn.
    /// </summary>
    public static bool pMultiHeimDran;

    public static bool KarriereEnde = false;

    /// <summary>
    /// Filled from steamStatCommunicator in Spielstart, then written to and restored from saves.
    /// </summary>
    private static string userIDSpielstand = "";

    public static string m_UserIDSpielstand => userIDSpielstand;

    /// <summary>
    /// Clears Rausschmiss, creates two empty teams and prepares the week state machine of the
    /// current world. Main.instance and its world must already exist when this runs.
    /// </summary>
    public Game()
    {
        Rausschmiss = false;
        pMannschaftIn = new Mannschaft();
        pMannschaftAus = new Mannschaft();
        (Main.instance.GetSpielewelt() as Welt).weltKalender.weekStateMachine.prepareStateMachine();
    }

    /// <summary>
    /// Maps the 1-based index to the list. For example, currentPlayer 2 returns nutzer[1]; 0 or a
    /// negative value returns null.
    /// </summary>
    public static Nutzer getcurrentPlayer()
    {
        if (currentPlayer > 0)
        {
            return nutzer[currentPlayer - 1];
        }
        return null;
    }

    public static bool IstTurnier()
    {
        if (Modus == Spielmodie.HistorischesTurnier)
        {
            return true;
        }
        return false;
    }

    public static void SetSpielmodus(Spielmodie modus)
    {
        Modus = modus;
    }

    /// <summary>
    /// Writes fields in this order: frei1, count, current player, frei2, each user's data, mode
    /// byte, tournament data, user ID string, demo marker, and difficulty. LoadGame reads the same
    /// order back, so any change here must be mirrored there.
    /// </summary>
    public static IEnumerator SaveGame(bool obAlles, int vers = 0)
    {
        LoadClass.SaveByte(frei1);
        LoadClass.SaveByte((byte)MitspielerAnzahl);
        // Cast to byte, so indexes above 255 would not be kept.
        LoadClass.SaveByte((byte)currentPlayer);
        LoadClass.SaveByte(frei2);
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            // Only the first MitspielerAnzahl users are written.
            yield return nutzer[i].Save(obAlles);
        }
        LoadClass.SaveByte((byte)Modus);
        yield return (Turnier.Save(vers));

        LoadClass.SaveString(userIDSpielstand); 

        //wenn in der Demo, setze Demomarker
        if (istDemo) LoadClass.SaveByte(1);
        else LoadClass.SaveByte(0);

        LoadClass.SaveInt(Schwierigkeitsgrad);   //Schwierigkeitsgrad sichern - keine Versionsprüfung
        yield return true;
    }

    /// <summary>
    /// Reads the fields in the same order SaveGame wrote them. The user list is rebuilt before any
    /// user data is loaded into it.
    /// </summary>
    public static IEnumerator LoadGame(bool obAlles, int vers = 0)
    {
        geladen = true;
        frei1 = LoadClass.LadeByte("frei1");
        MitspielerAnzahl = LoadClass.LadeByte("Mitspieler Anzahl");
        // The stored index is held aside because the loop below steps currentPlayer through the
        // users as each one loads. It is restored afterwards.
        int tempCurrentPlayer = LoadClass.LadeByte("currentPlayer");
        MitspielerAnlegen(MitspielerAnzahl);
        frei2 = LoadClass.LadeByte("frei2");
        // While nutzer[i].Load runs, currentPlayer equals i + 1, so it points at the user being
        // loaded.
        currentPlayer = 1;
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            nutzer[i].m_Spielwelt = Main.instance.GetSpielewelt();
            yield return nutzer[i].Load(obAlles, vers);
            currentPlayer++;
        }
        currentPlayer = tempCurrentPlayer;
        // This second pass starts only after every user has finished Load.
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            yield return nutzer[i].LoadFill();
        }
        // The byte is cast straight back to the enum, and its range is not checked.
        Modus = (Spielmodie)(LoadClass.LadeByte("tModus"));
        Main.instance.GetSpielewelt().weltKalender.weekStateMachine.UrlaubsPruefung();
        yield return (Turnier.Load(vers));

        userIDSpielstand = LoadClass.LadeString("userIDSpielstand");
        
        // A marker of 0 means a non-demo build made the save, and a demo build loading it sets
        // Rausschmiss. A save with marker 1 loads the same way in either build.
        if ((LoadClass.LadeByte("DemoSpielstand")) == 0)
        {
            if (istDemo)
            {
                Rausschmiss = true;
                Debug.Log("Das darf so nicht sein");
            }
        }

        // Difficulty is read only when Welt.VersionNr is above 15. Older saves keep the value
        // already in memory, even though SaveGame always writes it.
        if (Welt.VersionNr > 15)
        {
            Schwierigkeitsgrad = LoadClass.LadeInt("Schwierigkeitsgrad");
        }
        yield return true;
    }

    /// <summary>
    /// Requires currentPlayer to be between 1 and MitspielerAnzahl.
    /// </summary>
    public static Nutzer getNutzer()
    {
        return nutzer[currentPlayer - 1];
    }

    /// <summary>
    /// Compares each user's m_NutzerSpieler with testSpieler and does not stop early. It is true if
    /// any user matches.
    /// </summary>
    public static bool istNutzerSpieler(Spieler testSpieler)
    {
        bool nutzerIstSpieler = false;
        for (int i = 0; i < MitspielerAnzahl; i++)
        {

            if (testSpieler == nutzer[i].m_NutzerSpieler)
            {
                nutzerIstSpieler = true;
            }

        }
        return nutzerIstSpieler;
    }

    /// <summary>
    /// The loop never breaks, so if several users hold the same Spieler, the last one is returned.
    /// It returns null when none matches.
    /// </summary>
    public static Nutzer getNutzerFuerSpieler(Spieler testSpieler)
    {
        Nutzer SpielerNutzer = null;
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            if (testSpieler == nutzer[i].m_NutzerSpieler)
            {
                SpielerNutzer = nutzer[i];
            }
        }
        return SpielerNutzer;
    }

    /// <summary>
    /// Drops all existing Nutzer objects and sets the count to the new size.
    /// </summary>
    public static void MitspielerAnlegen(int AnzahlSpieler)
    {
        nutzer.Clear();
        MitspielerAnzahl = AnzahlSpieler;
        for (int i = 0; i < AnzahlSpieler; i++)
        {
            nutzer.Add(new Nutzer());
        }
    }

    /// <summary>
    /// The count is always decremented and currentPlayer goes back to 1, so the caller must pass a
    /// user that is in the list.
    /// </summary>
    public static void MitspielerEntfernen(Nutzer loeschNutzer)
    {
        nutzer.Remove(loeschNutzer);
        MitspielerAnzahl--;
        currentPlayer = 1;
    }

    /// <summary>
    /// Runs these steps in order: select player 1, start the world, clear statistics, start the
    /// season with true, then start each user.
    /// </summary>
    public static void Spielbeginn()
    {
        currentPlayer = 1;
        Main.instance.GetSpielewelt().Spielbeginn();
        StartGame();
        Main.instance.GetSpielewelt().Saisonstart(true);
        NutzerSpielbeginn();
    }

    /// <summary>
    /// Follows LoadGame. It clears statistics, shows the loading text at progress 20, fills the
    /// world, fills each user's newspaper, and finally runs a new day for all users.
    /// </summary>
    public static IEnumerator LoadFill()
    {
        currentPlayer = 1;
        StartGame();
        Grafik_Buero.GetInstance().LadeText.m_Text = Sprache.Text(1840);
        LoadClass.Ladestand = 20;
        yield return Main.instance.GetSpielewelt().LoadFill();
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            nutzer[i].nutzerZeitung.LoadFill(nutzer[i]);
        }
        NutzerNeuerTag();
    }

    public static void StartGame()
    {
        WeltStatistik.Clear();
    }

    /// <summary>
    /// Cycles 1 to MitspielerAnzahl. With 3 users, 3 goes back to 1.
    /// </summary>
    public static void NextPlayer()
    {
        if (currentPlayer < MitspielerAnzahl)
        {
            currentPlayer++;
        }
        else
        {
            currentPlayer = 1;
        }
    }

    public static void Spielstart()
    {
        userIDSpielstand = Main.instance.steamStatCommunicator.m_steamID; //muss im ersten Schritt ausgefhrt werden, da das alte Wort erhalten bleiben muss, wenn im Load eine alte Savegame in der Demo geaden wird 

        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            nutzer[i].Spielstart();
        }

        Main_Grafik.instance.SetSchirm();
    }

    public static void NutzerNeuerTag()
    {
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            nutzer[i].NutzerNeuerTag();
        }
    }

    public static void NutzerSpielbeginn()
    {
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            nutzer[i].Spielbeginn(false);
        }
    }

    public static void StarteTunierModus()
    {
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            nutzer[i].StarteTunierModus();
        }
    }

    public static void NutzerSaisonstart()
    {
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            nutzer[i].Saisonstart();
        }
    }

    public static void NutzerSaisonende()
    {
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            nutzer[i].Saisonende();
        }
    }

    /// <summary>
    /// Only users before the current one are compared. For example, currentPlayer 3 checks
    /// nutzer[0] and nutzer[1], and currentPlayer 1 always returns false.
    /// </summary>
    public static bool CheckVergebenStart(Verein tVerein)
    {
        for (int i = 0; i < currentPlayer - 1; i++)
        {
            if (tVerein == nutzer[i].m_SpielVerein)
            {
                return true;
            }
        }
        return false;
    }

    public static bool CheckVergeben(Verein tVerein)
    {
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            if (tVerein == nutzer[i].m_SpielVerein)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// When checkNutzer is given, that user is skipped, so their own nation does not count as
    /// taken. Matching compares m_LandID with m_NationID.
    /// </summary>
    public static bool CheckVergeben(Nation tnation, Nutzer checkNutzer = null)
    {
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            if (checkNutzer != null)
            {
                if (!(nutzer[i] == checkNutzer))
                {
                    if (tnation.m_LandID == nutzer[i].m_NationID)
                    {
                        return true;
                    }
                }
            }
            else if (tnation.m_LandID == nutzer[i].m_NationID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True if any user's follow-up club contract (nextVereinsvertrag) is with tVerein. Users
    /// without a follow-up contract are skipped.
    /// </summary>
    public static bool CheckFolgevertragVergeben(Verein tVerein)
    {
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            if (nutzer[i].m_Verhandlungen.hatAnschlussVertrag())
            {
                Vereinsvertrag ownVertrag = (Vereinsvertrag)nutzer[i].m_Verhandlungen.getVertrag(Vertrag.VertragsTyp.nextVereinsvertrag);
                if (ownVertrag != null)
                {
                    Verein pVerein = ownVertrag.m_Verein;
                    if (tVerein == pVerein)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public static void VertragsangebotePruefen()
    {
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            nutzer[i].m_Verhandlungen.VertragsangebotePruefen();
        }
    }

    /// <summary>
    /// Hands the load to Main and always returns false.
    /// </summary>
    public static bool LadeSpielstand(string wunschPfad = "", int vonWo=0)
    {
        Main.instance.LoadSpielstand(wunschPfad, vonWo);
        return false;
        
    }

    /// <summary>
    /// Every ".sav" in the name is removed and one is appended, under a save folder one level above
    /// Application.dataPath. For example, "liga.sav" becomes ".../save/liga.sav". Always returns
    /// false.
    /// </summary>
    public static bool SpeichereSpielstand(string dateiname)
    {
        string filePath = Application.dataPath + "/../save/" + dateiname.Replace(".sav", "") + ".sav";
        Main.instance.SaveSpielstand(filePath);
        return false;
    }

    public static void SetMultiplayerMatch(Verein MulitHeim, Verein MulitGast, Nutzer NutzerHeim, Nutzer NutzerGast)
    {
        istMultiplayerSpiel = true;
        pMulitHeim = MulitHeim;
        pMulitGast = MulitGast;
        pNutzerHeim = NutzerHeim;
        pNutzerGast = NutzerGast;
        pMultiHeimDran = true;
    }

    public static void ResetMultiplayerMatch()
    {
        istMultiplayerSpiel = false;
        pMulitHeim = null;
        pMulitGast = null;
        pNutzerHeim = null;
        pNutzerGast = null;
        pMultiHeimDran = true;
    }

    /// <summary>
    /// Returns the 1-based position. An unknown user also gives 1, which cannot be told apart from
    /// the first user.
    /// </summary>
    public static int GetNutzerNummer(Nutzer pNutzer)
    {
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            if (pNutzer == nutzer[i])
            {
                return i + 1;
            }
        }
        return 1;
    }

    public static int GetNutzerNummer(Spieler pSpieler)
    {
        for (int i = 0; i < MitspielerAnzahl; i++)
        {
            if (pSpieler == nutzer[i].m_NutzerSpieler)
            {
                return i + 1;
            }
        }
        return 1;
    }

    /// <summary>
    /// Performs the same lookup as getcurrentPlayer.
    /// </summary>
    public static Nutzer getcurrentPlayerfff()
    {
        if (currentPlayer > 0)
        {
            return nutzer[currentPlayer - 1];
        }
        return null;
    }
    /// <summary>
    /// Opens the hint dialog first, then sets its type to 5 and fills its title and text from the
    /// language table.
    /// </summary>
    public static void ShowDemoPopup()
    {
        Main_Grafik.instance.ShowPopUp(Main_Grafik.PopSchirme.HinweisDialog);
        Main_Grafik.instance.HinweisDialog.m_Typ = 5;
        Main_Grafik.instance.HinweisDialog.m_Titel.m_Text = Sprache.Text(1841);
        Main_Grafik.instance.HinweisDialog.m_Text.m_Text = Sprache.Text(1842);
    }



}
