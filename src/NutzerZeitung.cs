/*
 * Builds the post-match newspaper for a user's most recent league or cup game and keeps it across
 * saves. PrepareZeitungLiga or PrepareZeitungPokal records the match, picks a front-page picture,
 * copies both lineups and works out the user's side and score. They then choose which club the
 * page focuses on and let prepareTexte fetch text templates from ZeitungsTexte.
 * ersetzeVariableStrings fills the %...% placeholders in those templates and writes the results to
 * the public m_ strings that the display reads. The scorer lists and the team of the day come from
 * separate calls. Save stores only the raw templates, lineups and ratings, so after Load a call to
 * LoadFill is needed to find the match again and rebuild the resolved strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds two copies of each text: the private fields keep the templates from ZeitungsTexte with
/// their placeholders still in them, and the public m_ fields keep the resolved versions. Only the
/// private templates are saved.
/// </summary>
public class NutzerZeitung
{
    /// <summary>
    /// Kind of the stored match: 0 none, 1 league, 2 cup. prepareTexte and ZeitungZeigen branch on
    /// this value.
    /// </summary>
    public ushort m_letzterSpieltagTyp;

    /// <summary>
    /// 999 marks "no match recorded yet". Save, Load, the scorer lists, GenerateNotenElf and
    /// LoadFill all skip their match-dependent work while it holds this value.
    /// </summary>
    private ushort m_letzterSpieltag = 999;
    /// <summary>
    /// Index into the newspaper picture pool chosen by choosePicture, or -99 when the pool is
    /// empty.
    /// </summary>
    public int frontPagePicture;
    private String titelseitenString = "";
    private String headlineString = "";
    private String spielerString = "";
    private String artikelString = "";
    private String torString = "";
    public String wechselstring = "";
    private String torschuetzenString = "";
    private String torzahlString = "";

    public int letzterSpieltag { get { return m_letzterSpieltag; } }
    public int m_mannschaftsTore { get { return mannschaftsTore; } }
    public int m_gegnerTore { get { return gegnerTore; } }
    /// <summary>
    /// Resolved texts for display, filled by ersetzeVariableStrings (the scorer strings are also
    /// written directly by the Generate methods).
    /// </summary>
    public String m_titelseitenString = "";
    public String m_headlineString = "";
    public String m_spielerString = "";
    public String m_artikelString = "";
    public String m_torString = "";
    public String m_torschuetzenString = "";
    public String m_torzahlString = "";

    /// <summary>
    /// Score and names from the user's side, set by prepareToreUndVerein. heimTore and gastTore
    /// below keep the home/away view of the same result.
    /// </summary>
    private int mannschaftsTore = 0;
    private int gegnerTore = 0;
    private int spielerTore = 0;
    private ushort vereinsFokus = 0; // 0 heim, 1 gast, 2 split
    private String mannschaftsName = "";
    private String gegnerName = "";
    private String spielerName = "";
    /// <summary>
    /// Set from the user player's spielStats.m_wechsel and passed to
    /// ZeitungsTexte.getSpielerString.
    /// </summary>
    private Enums.SpielPlatz spielerPosition = Enums.SpielPlatz.nichtimKader;

    public Verein heimVerein;
    public Verein gastVerein;
    /// <summary>
    /// The user's club and the opponent for the stored match. GenerateTorstring reads their squads
    /// to build the goal sequence.
    /// </summary>
    public Verein m_spielerVerein;
    public Verein m_gegnerVerein;
    /// <summary>
    /// True when the user's club was the home side. Set only when prepareToreUndVerein finds the
    /// user's club in the match.
    /// </summary>
    public bool m_istHeim = true;

    private Verein titelseitenVerein;
    public Verein m_titelseitenVerein { get { return titelseitenVerein; } }

    public int heimTore = 0;
    public int gastTore = 0;
    /// <summary>
    /// Encodes the user's result as 3 for a win, 1 for a draw and 0 for a loss, and is passed to
    /// getSpielerString.
    /// </summary>
    private int resultat = 0;

    /// <summary>
    /// Team of the day, rebuilt from match ratings by GenerateNotenElf and by Load.
    /// </summary>
    public MannschaftsAufstellung elfDesTages = null;
    /// <summary>
    /// Private copies of the match lineups, filled with CopyAufstellung so they stay in the
    /// newspaper after the match objects change. Save writes them.
    /// </summary>
    private MannschaftsAufstellung heimAufstellung = null;
    private MannschaftsAufstellung gastAufstellung = null;
    public Nutzer pZeitungsnutzer;
    /// <summary>
    /// The Prepare methods set exactly one of these two matches and null the other. The placeholder
    /// code tells cup from league by checking dPokalSpiel.
    /// </summary>
    public PokalSpiel dPokalSpiel = null;
    public LigaSpiel dLigaSpiel = null;

    /// <summary>
    /// The three lineup objects are created once here and reused. Later calls copy or re-fill into
    /// them and never replace them.
    /// </summary>
    public NutzerZeitung()
    {
        m_letzterSpieltag = 999;
        m_letzterSpieltagTyp = (byte)0;
        elfDesTages = new MannschaftsAufstellung();
        heimAufstellung = new MannschaftsAufstellung();
        gastAufstellung = new MannschaftsAufstellung();
    }

    /// <summary>
    /// Resets the newspaper for a new season. With the matchday back at 999 and the type at 0,
    /// ZeitungZeigen returns false until a new match is prepared.
    /// </summary>
    internal void Saisonstart()
    {
        m_letzterSpieltag = 999;
        m_letzterSpieltagTyp = (byte)0;
        headlineString = "";
        spielerString = "";
        artikelString = "";
        torString = "";
        torschuetzenString = "";
        torzahlString = "";
        titelseitenString = "";
        m_headlineString = "";
        m_spielerString = "";
        m_artikelString = "";
        m_torString = "";
        m_torschuetzenString = "";
        m_torzahlString = "";
        m_titelseitenString = "";

        mannschaftsTore = 0;
        gegnerTore = 0;
        spielerTore = 0;
        vereinsFokus = 0;
        spielerPosition = Enums.SpielPlatz.nichtimKader;

        heimVerein = null;
        gastVerein = null;
        m_spielerVerein = null;
        m_gegnerVerein = null;
        titelseitenVerein = null;
        mannschaftsName = "";
        gegnerName = "";
        spielerName = "";

        heimTore = 0;
        gastTore = 0;
        resultat = 0;
    }

    /// <summary>
    /// Chooses a random picture index. Unity's integer Random.Range excludes the upper bound, so a
    /// pool of 5 gives an index from 0 to 4.
    /// </summary>
    public void choosePicture()
    {
        if (GUI_Token.instance.zeitungsPoolToken.zeitungsBilder.Count > 0)
        {
            if (Game.IstTurnier() == true)                
            {
                // Tournaments that start in 1953 or 1954 draw from the separate 1954 picture pool
                // instead of the general one. The return keeps the general draw below from
                // overwriting that choice.
                if (Turnier.m_Turnierstart.Year == 1953 || Turnier.m_Turnierstart.Year == 1954)
                {
                    frontPagePicture = UnityEngine.Random.Range(0, GUI_Token.instance.zeitungsPoolToken.zeitungsBilder1954.Count);
                    return;
                }
            }
            frontPagePicture = UnityEngine.Random.Range(0, GUI_Token.instance.zeitungsPoolToken.zeitungsBilder.Count);
        }
        else
        {
            // -99 tells the display that no picture exists, because the general pool is empty.
            frontPagePicture = -99;            
        }
    }

    /// <summary>
    /// The order of these steps matters. SetLigaSpielInfos must set heimVerein and gastVerein
    /// before prepareToreUndVerein compares them with the user's clubs, and vereinsFokus must be
    /// settled before prepareTexte, which reads it through setzeTitelseitenVerein and
    /// ZeitungsTexte.
    /// </summary>
    public void PrepareZeitungLiga(LigaSpiel zeitungsLigaSpiel, Nutzer zeitungsNutzer, int spielTag)
    {
        pZeitungsnutzer = zeitungsNutzer;
        dPokalSpiel = null;
        dLigaSpiel = zeitungsLigaSpiel;
        m_letzterSpieltag = (ushort)spielTag;
        m_letzterSpieltagTyp = 1;
        choosePicture();
        SetLigaSpielInfos(zeitungsLigaSpiel, zeitungsNutzer);
        heimAufstellung.CopyAufstellung(zeitungsLigaSpiel.heimAufstellung);
        gastAufstellung.CopyAufstellung(zeitungsLigaSpiel.gastAufstellung);
        prepareToreUndVerein(zeitungsNutzer);
        vereinsFokus = (ushort)UnityEngine.Random.Range(0, 2); // 0 heim, 1 gast, 2 split

        // The page focuses on the user's own club when it took part. Otherwise it picks home or
        // away at random. The integer draw Range(0, 2) yields only 0 or 1.
        if (zeitungsLigaSpiel.getHeimVerein().istNutzerVerein() == true)
        {
            vereinsFokus = 0;
        }
        else if (zeitungsLigaSpiel.getAuswaertsVerein().istNutzerVerein() == true)
        {
            vereinsFokus = 1;
        }
        else
        {
            vereinsFokus = (ushort)UnityEngine.Random.Range(0, 2); // 0 heim, 1 gast, 2 split
        }
        
        prepareTexte(zeitungsNutzer);
    }

    /// <summary>
    /// Copies the clubs and score from the league match. The user player's substitution status
    /// comes from the player's current spielStats, not from the match object.
    /// </summary>
    private void SetLigaSpielInfos(LigaSpiel zeitungsLigaSpiel, Nutzer zeitungsNutzer)
    {
        
        heimVerein = zeitungsLigaSpiel.getHeimVerein();
        gastVerein = zeitungsLigaSpiel.getAuswaertsVerein();
        heimTore = zeitungsLigaSpiel.m_HeimTore;
        gastTore = zeitungsLigaSpiel.m_AuswTore;
        spielerPosition = zeitungsNutzer.m_NutzerSpieler.spielStats.m_wechsel;
    }

    /// <summary>
    /// Cup version of PrepareZeitungLiga, with the same order of steps. The type is set to 2, so
    /// prepareTexte looks up the cup match again from the user's calendar for this matchday.
    /// </summary>
    public void PrepareZeitungPokal(PokalSpiel zeitungsPokalSpiel, Nutzer zeitungsNutzer, int spielTag)
    {
        pZeitungsnutzer = zeitungsNutzer;
        dPokalSpiel = zeitungsPokalSpiel;
        dLigaSpiel = null;
        m_letzterSpieltag = (ushort)spielTag;
        m_letzterSpieltagTyp = 2;
        choosePicture();
        SetPokalSpielInfos(zeitungsPokalSpiel, zeitungsNutzer);
        heimAufstellung.CopyAufstellung(zeitungsPokalSpiel.heimAufstellung);
        gastAufstellung.CopyAufstellung(zeitungsPokalSpiel.gastAufstellung);
        prepareToreUndVerein(zeitungsNutzer);

        vereinsFokus = (ushort)UnityEngine.Random.Range(0, 2); // 0 heim, 1 gast, 2 split
        if (zeitungsPokalSpiel.getHeimVerein().istNutzerVerein() == true)
        {
            vereinsFokus = 0;
        }
        else if (zeitungsPokalSpiel.getAuswaertsVerein().istNutzerVerein() == true)
        {
            vereinsFokus = 1;
        }
        else
        {
            vereinsFokus = (ushort)UnityEngine.Random.Range(0, 2); // 0 heim, 1 gast, 2 split
        }

        prepareTexte(zeitungsNutzer);
    }

    private void SetPokalSpielInfos(PokalSpiel zeitungsPokalSpiel, Nutzer ZeitungSpieler)
    {
        heimVerein = zeitungsPokalSpiel.getHeimVerein();
        gastVerein = zeitungsPokalSpiel.getAuswaertsVerein();
        heimTore = zeitungsPokalSpiel.m_HeimTore;
        gastTore = zeitungsPokalSpiel.m_AuswTore;
        spielerPosition = spielerPosition = ZeitungSpieler.m_NutzerSpieler.spielStats.m_wechsel;
    }

    public void GeneratePokalrunde(Nutzer nutzer)
    {
    }

    /// <summary>
    /// Finds the user's side by comparing the club and the national team with the home and away
    /// clubs. A home user's names use the full m_Name, while an away user's names use
    /// GetNamenKurz(25). If neither club matches, the side, score and name fields keep the values
    /// from the previous call.
    /// </summary>
    private void prepareToreUndVerein(Nutzer zeitungsNutzer)
    {
        if (zeitungsNutzer.m_SpielVerein == heimVerein || zeitungsNutzer.m_Nationalteam == heimVerein)
        {
            mannschaftsTore = heimTore;
            gegnerTore = gastTore;
            m_istHeim = true;
            m_spielerVerein = heimVerein;
            m_gegnerVerein = gastVerein;
            mannschaftsName = heimVerein.m_Name;
            gegnerName = gastVerein.m_Name;
        }
        else if (zeitungsNutzer.m_SpielVerein == gastVerein || zeitungsNutzer.m_Nationalteam == gastVerein)
        {
            mannschaftsTore = gastTore;
            gegnerTore = heimTore;
            m_istHeim = false;
            m_spielerVerein = gastVerein;
            m_gegnerVerein = heimVerein;
            mannschaftsName = gastVerein.GetNamenKurz(25);
            gegnerName = heimVerein.GetNamenKurz(25);
        }
        spielerName = zeitungsNutzer.m_Name;
        // Uses GetToreOhneSO for the user's own goal count, which is read from the player's
        // spielStats.
        spielerTore = zeitungsNutzer.m_NutzerSpieler.spielStats.GetToreOhneSO();

        // damit der Helper korrekt prüfen kann, ob es ein Unentschieden gab / oder der Spieler der Verlierer war
        if (mannschaftsTore > gegnerTore)
        {
            // For example, a user side that wins 2:1 gets resultat 3, a 1:1 gives 1 and a 0:2
            // gives 0.
            resultat = 3;
        }
        else if (gegnerTore > mannschaftsTore)
        {
            resultat = 0;
        }
        else if (mannschaftsTore == gegnerTore)
        {
            resultat = 1;
        }
    }

    /// <summary>
    /// Fills the raw templates. A title text replaces the normal headline and front-page text when
    /// the match ended a season or a cup. The article, player text and goal sequence are built in
    /// every case, and the placeholders are then resolved.
    /// </summary>
    private void prepareTexte(Nutzer zeitungsNutzer)
    {        
        // Sets titelseitenVerein from vereinsFokus, so that value must already be chosen.
        setzeTitelseitenVerein();

        bool hasMeister = false;
        if (m_letzterSpieltagTyp == 1) // ligatag
        {
            Liga zeitungsLiga = zeitungsNutzer.m_Spielliga;
            Liga_H.CalcRangfolge(zeitungsLiga.m_Mannschaften, false, false);
            if (zeitungsLiga != null)
            {

                // A current matchday beyond the number of matchdays means the season is over, so
                // the title texts for the user are used. With 34 matchdays, for example,
                // m_aktSpieltag 35 triggers this branch.
                if (zeitungsLiga.m_aktSpieltag > zeitungsLiga.GetSpieltageAnzahl(true, false, false))
                {
                    headlineString = ZeitungsTexte.getUeberschriftStringTitel(zeitungsNutzer);
                    titelseitenString = ZeitungsTexte.getTitelStringTitel(zeitungsNutzer);
                    hasMeister = true;                                        
                }
            }
        }
        else if (m_letzterSpieltagTyp == 2) // pokaltag
        {
            int spielTag = (int)m_letzterSpieltag;           
            // The cup match is looked up again from the user's calendar by the stored matchday,
            // not taken from dPokalSpiel.
            PokalSpiel zeitungsPokalSpiel = zeitungsNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(spielTag);

            if (zeitungsPokalSpiel != null)
            {
                if(zeitungsPokalSpiel.pPokal != null)
                {
                    // Friendlies and qualifiers (cups without a final) never get title texts; for the others, reaching
                    // the last round counts as the final.
                    if(zeitungsPokalSpiel.pPokal.m_Pokaltyp != Pokal_H.PK_FREUNDSCHAFT)
                    {
                        if (zeitungsPokalSpiel.pPokal.m_Pokaltyp != Pokal_H.PK_LAENDERFREUNDSCHAFT)
                        {
                            if (zeitungsPokalSpiel.pPokal.m_Pokaltyp != Pokal_H.PK_QUALI_WM)
                            {
                                if (zeitungsPokalSpiel.pPokal.m_Pokaltyp != Pokal_H.PK_QUALI_EM)
                                {
                                    // Reaching the last round counts as the final. For example, in
                                    // a cup whose GetSpieltageAnzahl returns 6, a match on
                                    // matchday 6 or later gets the title texts.
                                    if (zeitungsPokalSpiel.m_Spieltag >= zeitungsPokalSpiel.pPokal.GetSpieltageAnzahl(zeitungsPokalSpiel.pPokal.m_Runden))
                                    {
                                        headlineString = ZeitungsTexte.getUeberschriftStringTitel(zeitungsNutzer);
                                        titelseitenString = ZeitungsTexte.getTitelStringTitel(zeitungsNutzer);
                                        hasMeister = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }          
        }

        if (hasMeister == false)
        {
            // Normal headline built from the focus, both clubs, the home/away score and whether
            // the pairing is a derby.
            headlineString = ZeitungsTexte.getUeberschriftString(vereinsFokus, heimVerein, gastVerein, heimTore, gastTore, Spiel_H.obDerby(heimVerein, gastVerein));
            titelseitenString = ZeitungsTexte.getTitelString(zeitungsNutzer);
        }

        artikelString = ZeitungsTexte.getArtikelString(vereinsFokus, heimVerein, gastVerein, heimTore, gastTore, Spiel_H.obDerby(heimVerein, gastVerein));
        // The last argument is gegnerTore, the opponent's goals seen from the user's side.
        spielerString = ZeitungsTexte.getSpielerString(zeitungsNutzer, spielerTore, resultat, mannschaftsName, gegnerName, spielerPosition, mannschaftsTore, gegnerTore);        
        // The goal sequence always lists the user's club first in each running score, whatever the
        // page focus.
        torString = GenerateTorstring(m_spielerVerein, m_gegnerVerein);
        ersetzeVariableStrings();        
    }

    /// <summary>
    /// Builds the cup scorer list, with at most 12 entries, into two parallel strings: names with
    /// clubs, and goal counts. Every entry adds exactly two line breaks to each string, so row n of
    /// one string lines up with row n of the other when they are shown side by side.
    /// </summary>
    public void GenerateTorschuetzenlistePokal(Nutzer zeitungsNutzer, PokalSpiel tempPokalspiel)
    {
        List<Spieler> torjaeger = new List<Spieler>();

        if (m_letzterSpieltag != 999)
        {            
            int anzahl = 0;
            if (tempPokalspiel != null)
            {
                // CalcTorjaeger runs before the list is read so the list reflects the current
                // goals. Only its first 12 entries are taken, and null entries are skipped.
                tempPokalspiel.pPokal.CalcTorjaeger();
                anzahl = tempPokalspiel.pPokal.m_TorjaegerListe.Count;
                if (anzahl > 12)
                {
                    anzahl = 12;
                }
                for (int i = 0; i < anzahl; i++)
                {
                    if (tempPokalspiel.pPokal.m_TorjaegerListe[i] != null)
                    {
                        torjaeger.Add(tempPokalspiel.pPokal.m_TorjaegerListe[i]);
                    }
                }
            }
        }

        int position = 1;
        torschuetzenString = "";
        torzahlString = "";

        foreach (Spieler tempSpieler in torjaeger)
        {
            int anzahlTore = 0;
            if (tempPokalspiel != null)
            {
                // The goal count used depends on the cup type. Types 15, 2, 16 and 4, and any type
                // not listed, leave the count at 0, so their scorers drop out at the check below.
                switch (tempPokalspiel.pPokal.m_Pokaltyp)
                {
                    case 15:
                    case 2:
                    case 16:
                    case 4:
                        break;
                    case 1:
                        anzahlTore = tempSpieler.stats.m_Europapokaltore;
                        break;
                    case 3: // pokal                        
                        anzahlTore = tempSpieler.stats.m_Pokaltore;
                        break;
                    case 10: // drei gegen drei
                    case 19: // Ländergruppenpokal
                    case 18: // supercup                        
                    case 14: // Siebziger
                    case 6:
                    case 5:
                        anzahlTore = tempSpieler.stats.m_Laenderspieltore;
                        break;                 
                    case 17: // Hallenpokal
                        anzahlTore = tempSpieler.stats.m_LigaPokaltore;
                        break;
                }
            }
            // Only players with at least one goal are listed, and position counts only listed
            // players. If, for example, the second player has 0 goals, the third player becomes
            // "2.".
            if (anzahlTore > 0)
            {
                torschuetzenString = torschuetzenString + position.ToString() + ". " + tempSpieler.GetNameGekuerzt(15);
                Verein findVerein = Welt_Search.getVereinMitSpieler(tempSpieler);
                // A scorer without a club gets an empty second line instead of the club name, so
                // the row stays two lines high.
                if (findVerein != null)
                {
                    torschuetzenString = torschuetzenString + "\n" + findVerein.GetNamenKurz(17);
                    torschuetzenString = torschuetzenString + "\n";
                }
                else
                {
                    torschuetzenString = torschuetzenString + "\n";
                    torschuetzenString = torschuetzenString + "\n";
                }

                torzahlString = torzahlString + anzahlTore.ToString() + " " + Sprache.Text(741/*Tore*/);
                torzahlString = torzahlString + "\n";
                torzahlString = torzahlString + "\n";
                position++;
                // The loop stops after the twelfth listed scorer, when position reaches 13.
                if (position >= 13)
                {
                    break;
                }
            }
        }
        m_torschuetzenString = torschuetzenString;
        m_torzahlString = torzahlString.Replace("Tore", Sprache.Text(741));
    }

    /// <summary>
    /// League version of the scorer list. It uses each player's m_Saisontore and follows the same
    /// 12-entry limit and two-lines-per-entry layout as the cup version.
    /// </summary>
    public void GenerateTorschuetzenlisteLiga(Nutzer zeitungsNutzer, Liga torjaegerLiga)
    {
        List<Spieler> torjaeger = new List<Spieler>();

        if (m_letzterSpieltag != 999)
        {
            int anzahl = 0;            
            torjaegerLiga.CalcTorjaeger(false);
            anzahl = torjaegerLiga.m_TorjaegerListe.Count;

            if (anzahl > 12)
            {
                anzahl = 12;
            }
            for (int i = 0; i < anzahl; i++)
            {
                if (torjaegerLiga.m_TorjaegerListe[i] != null)
                {
                    torjaeger.Add(torjaegerLiga.m_TorjaegerListe[i]);
                }
            }
        }

        int position = 1;
        torschuetzenString = "";
        torzahlString = "";
        foreach (Spieler tempSpieler in torjaeger)
        {
            int anzahlTore = 0;
            anzahlTore = tempSpieler.stats.m_Saisontore;
            if (anzahlTore > 0)
            {
                torschuetzenString = torschuetzenString + position.ToString() + ". " + tempSpieler.GetNameGekuerzt(15);
                Verein findVerein = Welt_Search.getVereinMitSpieler(tempSpieler);
                if (findVerein != null)
                {
                    torschuetzenString = torschuetzenString + "\n" + findVerein.GetNamenKurz(17);
                    torschuetzenString = torschuetzenString + "\n";
                }
                else
                {
                    torschuetzenString = torschuetzenString + "\n";
                    torschuetzenString = torschuetzenString + "\n";
                }

                torzahlString = torzahlString + anzahlTore.ToString() + " " + Sprache.Text(741/*Tore*/);
                torzahlString = torzahlString + "\n";
                torzahlString = torzahlString + "\n";
                position++;
                if (position >= 13)
                {
                    break;
                }
            }
        }
        m_torschuetzenString = torschuetzenString;
        m_torzahlString = torzahlString.Replace("Tore", Sprache.Text(741));
    }

    /// <summary>
    /// Builds the team of the day for the stored matchday. The lineup is always cleared and set to
    /// the ElfDesTages formation first, so an unknown match or a match with no rated players leaves
    /// it empty instead of keeping the previous one.
    /// </summary>
    public void GenerateNotenElf(Nutzer zeitungsNutzer)
    {
        int spielTag = m_letzterSpieltag;
        List<Spieler> gutenSpieler = new List<Spieler>();

        // ElfdesTages wird generell neu aufgestellt (nicht erst nachher)
        elfDesTages.LoescheAufstellung();
        elfDesTages.AufstellungWaehlen(Enums.Aufstellung.ElfDesTages);

        if (m_letzterSpieltag != 999)
        {
            // The calendar tells whether the stored matchday was a league or a cup match. Any
            // other kind leaves the player list empty.
            switch (zeitungsNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(spielTag))
            {
                case Termin.TerminArt.ligaspiel:                    
                    LigaSpiel zeitungsLigaSpiel = zeitungsNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getLigaSpiel(spielTag);
                    LigaSpieltag tempSpieltag = zeitungsNutzer.m_Spielliga.getSpieltagZumSpiel(zeitungsLigaSpiel);
                    if (tempSpieltag != null)
                    {
                        gutenSpieler = tempSpieltag.getSpieltagsSpieler();
                    } 
                    break;

                case Termin.TerminArt.pokalspiel:
                    PokalSpiel zeitungsPokalSpiel = zeitungsNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(spielTag);
                    if (zeitungsPokalSpiel != null)
                    {                        
                        if(zeitungsPokalSpiel.pPokal != null)
                        {
                            PokalSpielTag tempPokalSpieltag = zeitungsPokalSpiel.pPokal.getPokalSpieltagZumSpiel(zeitungsPokalSpiel);
                            gutenSpieler = tempPokalSpieltag.getSpieltagsSpieler();
                        }
                    }
                    break;                
            }
        }

        // CoTrainer fills the 11 positions from the collected players by their rating.
        CoTrainer.PositionenNachNoteBesetzen(elfDesTages, Enums.Aufstellung.ElfDesTages, 11, gutenSpieler);                
    }

    /// <summary>
    /// Builds the goal sequence as running scores in time order, from the user's club's view. For
    /// example, an own goal in minute 10 and an opponent goal in minute 30 give "1:0 ..." and then
    /// "1:1 ...", each followed by that goal's GetTorString text.
    /// </summary>
    private String GenerateTorstring(Verein m_spielerVerein, Verein m_gegnerVerein)
    {
        String torstring = "";
        List<TorStat> tore = new List<TorStat>();

        // eigene tore pushen
        tore.Clear();
        // Goals are collected from each player's match stats across both full squads. The
        // fuerEigenTeam flag is written onto the TorStat objects themselves, so it stays set on
        // them after this method returns.
        foreach (Spieler tempSpieler in m_spielerVerein.m_mannschaft.m_Kader)
        {
            foreach (TorStat tempTor in tempSpieler.spielStats.m_TorStats)
            {
                tempTor.fuerEigenTeam = true;
                tore.Add(tempTor);
            }
        }

        // team gegner pushen
        foreach (Spieler tempSpieler in m_gegnerVerein.m_mannschaft.m_Kader)
        {
            foreach (TorStat tempTor in tempSpieler.spielStats.m_TorStats)
            {
                tempTor.fuerEigenTeam = false;
                tore.Add(tempTor);
            }
        }

        // sortieren
        tore.Sort(CompareTorzeit);

        int eigeneTore = 0;
        int gegnerischeTore = 0;
        foreach (TorStat tempTor in tore)
        {
            if (tempTor.fuerEigenTeam == true)
            {
                eigeneTore = eigeneTore + 1;
            }
            else
            {
                gegnerischeTore = gegnerischeTore + 1;
            }
            String ergebnis = eigeneTore.ToString() + ":" + gegnerischeTore.ToString();

            torstring = torstring + ergebnis + " " + tempTor.GetTorString(false);
        }

        // The joined string goes through StringHelper.SchlusskommaEntfernen before it is returned.
        return StringHelper.SchlusskommaEntfernen(torstring);
    }

    /// <summary>
    /// Orders goals by getTorZeit, earliest first. A null on either side compares as equal (0).
    /// </summary>
    int CompareTorzeit(TorStat erstesTor, TorStat anderesTor)
    {
        if (erstesTor != null)
        {
            int erste = erstesTor.getTorZeit();
            if (anderesTor != null)
            {
                int andere = anderesTor.getTorZeit();
                if (erste == andere)
                {
                    return 0;
                }
                if (andere < erste)
                {
                    return 1;
                }
                if (erste < andere)
                {
                    return -1;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Resolves the templates into the display strings. The headline gets the team pass and then
    /// the title pass, the article gets only the team pass, the player text gets its own pass, and
    /// the front-page text gets only the title pass and is then set in capitals.
    /// </summary>
    private void ersetzeVariableStrings()
    {
        m_headlineString = prepareString(headlineString);
        m_headlineString = prepareStringTitel(m_headlineString);
        m_artikelString = prepareString(artikelString);
        m_spielerString = prepareSpielerString(spielerString);
        m_torString = torString.Replace("Min", "Min");
        m_torschuetzenString = torschuetzenString;
        m_torzahlString = torzahlString.Replace("Tore", Sprache.Text(741));
        m_titelseitenString = prepareStringTitel(titelseitenString);
        m_titelseitenString = m_titelseitenString.ToUpper();
    }

    /// <summary>
    /// Only focus values 0 and 1 set a club. Any other value leaves titelseitenVerein as it was.
    /// </summary>
    private void setzeTitelseitenVerein()
    {
        switch (vereinsFokus)
        {
            case 0:
                titelseitenVerein = heimVerein; // 0 heim, 1 gast, 2 split
                break;
            
            case 1:
                titelseitenVerein = gastVerein; // 0 heim, 1 gast, 2 split
                break;
        }
    }

    /// <summary>
    /// Fills league and cup placeholders: league name, table positions, round, matchday and top
    /// scorers. Each token ends with %, so a shorter token such as %Tabelle1% never matches inside
    /// a longer one such as %Tabelle18%, and the order of the Replace calls does not matter.
    /// </summary>
    private String prepareStringTitel(String grundString)
    {
        if (dLigaSpiel == null && dPokalSpiel == null)
        {
            UnityEngine.Debug.Log("Kein Spiel für Zeitung gefunden");
            return grundString;
        }

        String zeitungsString = grundString;
        // Collapses runs of spaces. Replacing three spaces and then two turns a run of four spaces
        // into one.
        zeitungsString = zeitungsString.Replace("   ", " ");
        zeitungsString = zeitungsString.Replace("  ", " ");
        // The table placeholders come from the user's league even when the stored match is a cup
        // game.
        zeitungsString = zeitungsString.Replace("%Liga%", pZeitungsnutzer.m_Spielliga.m_Name);
        zeitungsString = zeitungsString.Replace("%Tabelle1%", pZeitungsnutzer.m_Spielliga.GetMeister(true).GetNamenKurz(20));
        zeitungsString = zeitungsString.Replace("%Tabelle2%", pZeitungsnutzer.m_Spielliga.GetVizeMeister(true).GetNamenKurz(20));
        zeitungsString = zeitungsString.Replace("%Tabelle18%", pZeitungsnutzer.m_Spielliga.GetLetzter(true).GetNamenKurz(20));
        zeitungsString = zeitungsString.Replace("%Tabelle3%", pZeitungsnutzer.m_Spielliga.GetDritter(true).GetNamenKurz(20));

        if(dPokalSpiel != null)
        {
            if (dPokalSpiel.pPokal.m_TeilnehmerAlt.Count > 0)
            {
                zeitungsString = zeitungsString.Replace("%Pokalsieger%", dPokalSpiel.pPokal.m_TeilnehmerAlt[0].GetNamenKurz(20));
            }
            zeitungsString = zeitungsString.Replace("%Pokal%", dPokalSpiel.pPokal.m_Name);
            zeitungsString = zeitungsString.Replace("%Runde%", dPokalSpiel.pPokal.GetRundenName(dPokalSpiel.m_Spieltag));
            int tempSpieltag = dPokalSpiel.m_Spieltag;
            // A cup matchday is printed one lower than stored. For example, m_Spieltag 3 becomes
            // "2. " followed by the translated word.
            zeitungsString = zeitungsString.Replace("%Spieltag%", (tempSpieltag - 1).ToString() + ". " + Sprache.Text(58/*Spieltag*/));
            // Cup scorers are filled in only for cups that Pokal_H.istKleinerPokal does not mark
            // as small. For small cups, %Torjaeger% stays in the text.
            if (Pokal_H.istKleinerPokal(dPokalSpiel.pPokal.m_Pokaltyp) == false)
            {
                dPokalSpiel.pPokal.CalcTorjaeger();
                if (dPokalSpiel.pPokal.m_TorjaegerListe.Count > 0)
                {
                    zeitungsString = zeitungsString.Replace("%Torjaeger%", dPokalSpiel.pPokal.m_TorjaegerListe[0].GetNameGekuerzt(14));
                }
                if (dPokalSpiel.pPokal.m_TorjaegerListe.Count > 1)
                {
                    zeitungsString = zeitungsString.Replace("%Torjaeger2%", dPokalSpiel.pPokal.m_TorjaegerListe[1].GetNameGekuerzt(14));
                }
            }
        }
        else
        {
            // League matches print the round number of the match itself.
            zeitungsString = zeitungsString.Replace("%Spieltag%", dLigaSpiel.m_Runde.ToString() + ". " + Sprache.Text(58/*Spieltag*/));
            pZeitungsnutzer.m_Spielliga.CalcTorjaeger(false);
            if (pZeitungsnutzer.m_Spielliga.m_TorjaegerListe.Count > 0)
            {
                zeitungsString = zeitungsString.Replace("%Torjaeger%", pZeitungsnutzer.m_Spielliga.m_TorjaegerListe[0].GetNameGekuerzt(14));
            }
            if (pZeitungsnutzer.m_Spielliga.m_TorjaegerListe.Count > 1)
            {
                zeitungsString = zeitungsString.Replace("%Torjaeger2%", pZeitungsnutzer.m_Spielliga.m_TorjaegerListe[1].GetNameGekuerzt(14));
            }
        }

        // Removes at most two leading spaces, for example those left when a placeholder at the
        // start resolved to an empty string.
        if (zeitungsString.Length > 0 && zeitungsString[0] == ' ')
        {
            zeitungsString = zeitungsString.Remove(0, 1);
        }
        if (zeitungsString.Length > 0 && zeitungsString[0] == ' ') // mehr Leerzeichen entfernen
        {
            zeitungsString = zeitungsString.Remove(0, 1);
        }

        return zeitungsString;
    }
    /// <summary>
    /// Fills the team placeholders from the focus club's view. For example, with focus 1 (away) and
    /// a 2:1 home win, %Mannschaft% is the away club and %Ergebnis% becomes "1:2". Any other focus
    /// value leaves these placeholders unresolved.
    /// </summary>
    private String prepareString(String grundString)
    {
        String zeitungsString = grundString;

        if (heimVerein == null || gastVerein == null)
        {
            UnityEngine.Debug.Log("Keine Vereine für Zeitung gefunden");
            return grundString;
        }

        switch (vereinsFokus) // 0 heim, 1 gast, 2 split
        {            
            case 0: // heim
                // informationen vom Fokusteam (Heimmannschaft)
                zeitungsString = zeitungsString.Replace("%Mannschaft%", heimVerein.GetNamenKurz(25));
                zeitungsString = zeitungsString.Replace("%Gegner%", gastVerein.GetNamenKurz(25));
                zeitungsString = zeitungsString.Replace("%ETore%", (heimTore.ToString()) ?? "");
                zeitungsString = zeitungsString.Replace("%GTore%", gastTore.ToString() ?? "");
                zeitungsString = zeitungsString.Replace("%Etore%", (heimTore.ToString()) ?? "");
                zeitungsString = zeitungsString.Replace("%Gtore%", gastTore.ToString() ?? "");
                zeitungsString = zeitungsString.Replace("%Paarung%", (heimVerein.GetNamenKurz(25) + " - " + gastVerein.GetNamenKurz(25)));

                // In a cup match the text from GetSpielendeText(true) is appended to every score.
                if (dPokalSpiel != null)
                {
                    zeitungsString = zeitungsString.Replace("%Spiel%", (heimVerein.GetNamenKurz(25) + " - " + gastVerein.GetNamenKurz(25) + " " + heimTore.ToString() + ":" + gastTore.ToString() + dPokalSpiel.GetSpielendeText(true)));
                    zeitungsString = zeitungsString.Replace("%Ergebnis%", heimTore.ToString() + ":" + gastTore.ToString() + dPokalSpiel.GetSpielendeText(true));
                    zeitungsString = zeitungsString.Replace("%EigenErgebnis%", heimTore.ToString() + ":" + gastTore.ToString() + dPokalSpiel.GetSpielendeText(true));
                    zeitungsString = zeitungsString.Replace("%EigenErgebnis_mit_zu%", heimTore.ToString() + " " + Sprache.Text(1127/*zu*/) + " " + gastTore.ToString() + dPokalSpiel.GetSpielendeText(true));

                }
                else
                {
                    zeitungsString = zeitungsString.Replace("%Spiel%", (heimVerein.GetNamenKurz(25) + " - " + gastVerein.GetNamenKurz(25) + " " + heimTore.ToString() + ":" + gastTore.ToString()));
                    zeitungsString = zeitungsString.Replace("%Ergebnis%", heimTore.ToString() + ":" + gastTore.ToString());
                    zeitungsString = zeitungsString.Replace("%EigenErgebnis%", heimTore.ToString() + ":" + gastTore.ToString());
                    zeitungsString = zeitungsString.Replace("%EigenErgebnis_mit_zu%", heimTore.ToString() + " " + Sprache.Text(1127/*zu*/) + " " + gastTore.ToString());
                }
                break;

            case 1: // gast
                // informationen vom Fokusteam (Gastmannschaft)                    
                if (gastVerein == null)
                {
                    UnityEngine.Debug.Log("Gastverein ist null");
                }
                if (zeitungsString == null)
                {
                    UnityEngine.Debug.Log("zeitungsString null");
                }
                zeitungsString = zeitungsString.Replace("%Mannschaft%", gastVerein.GetNamenKurz(25));
                if (heimVerein == null)
                {
                    UnityEngine.Debug.Log("heimVerein ist null");
                }
                zeitungsString = zeitungsString.Replace("%Gegner%", heimVerein.GetNamenKurz(25));
                zeitungsString = zeitungsString.Replace("%ETore%", (gastTore.ToString()) ?? "");
                zeitungsString = zeitungsString.Replace("%GTore%", heimTore.ToString() ?? "");
                zeitungsString = zeitungsString.Replace("%Etore%", (gastTore.ToString()) ?? "");
                zeitungsString = zeitungsString.Replace("%Gtore%", heimTore.ToString() ?? "");
                zeitungsString = zeitungsString.Replace("%Paarung%", (gastVerein.GetNamenKurz(25) + " - " + heimVerein.GetNamenKurz(25)));
                if (dPokalSpiel != null)
                {
                    zeitungsString = zeitungsString.Replace("%Spiel%", (gastVerein.GetNamenKurz(25) + " - " + heimVerein.GetNamenKurz(25) + " " + gastTore.ToString() + ":" + heimTore.ToString() + dPokalSpiel.GetSpielendeText(true)));
                    zeitungsString = zeitungsString.Replace("%Ergebnis%", gastTore.ToString() + ":" + heimTore.ToString() + dPokalSpiel.GetSpielendeText(true));
                    zeitungsString = zeitungsString.Replace("%EigenErgebnis%", gastTore.ToString() + ":" + heimTore.ToString() + dPokalSpiel.GetSpielendeText(true));
                    zeitungsString = zeitungsString.Replace("%EigenErgebnis_mit_zu%", gastTore.ToString() + " " + Sprache.Text(1127/*zu*/) + " " + heimTore.ToString() + dPokalSpiel.GetSpielendeText(true));
                }
                else
                {
                    zeitungsString = zeitungsString.Replace("%Spiel%", (gastVerein.GetNamenKurz(25) + " - " + heimVerein.GetNamenKurz(25) + " " + gastTore.ToString() + ":" + heimTore.ToString()));
                    zeitungsString = zeitungsString.Replace("%Ergebnis%", gastTore.ToString() + ":" + heimTore.ToString());
                    zeitungsString = zeitungsString.Replace("%EigenErgebnis%", gastTore.ToString() + ":" + heimTore.ToString());
                    zeitungsString = zeitungsString.Replace("%EigenErgebnis_mit_zu%", gastTore.ToString() + " " + Sprache.Text(1127/*zu*/) + " " + heimTore.ToString());
                }
                break;
		}

        // Entferne alle Platzhalter auf Artikel und Informationen zum Team
        zeitungsString = zeitungsString.Replace("%Artikel%", "");
        zeitungsString = zeitungsString.Replace("%GArtikel%", "");
        zeitungsString = zeitungsString.Replace("%GnArtikel%", "");
        zeitungsString = zeitungsString.Replace("%GnGArtikel%", "");
        zeitungsString = zeitungsString.Replace("%ArtGenitiv%", "");
        zeitungsString = zeitungsString.Replace("%GArtGenitiv%", "");
        zeitungsString = zeitungsString.Replace("%ArtDativ%", "");
        zeitungsString = zeitungsString.Replace("%GArtDativ%", "");
        zeitungsString = zeitungsString.Replace("%ArtAkkusativ%", "");
        zeitungsString = zeitungsString.Replace("%GnArtAkkusativ%", "");
        zeitungsString = zeitungsString.Replace("%GnArtDativ%", "");
        zeitungsString = zeitungsString.Replace("%GnGArtDativ%", "");
        zeitungsString = zeitungsString.Replace("%GnArtGenitiv%", "");
        zeitungsString = zeitungsString.Replace("%GnGArtGenitiv%", "");
        zeitungsString = zeitungsString.Replace("%GnArtAkkusativ%", "");
        zeitungsString = zeitungsString.Replace("%GnGArtAkkusativ%", "");

        zeitungsString = zeitungsString.Replace("   ", " ");
        zeitungsString = zeitungsString.Replace("  ", " ");
        if (zeitungsString.Length > 0 && zeitungsString[0] == ' ')
        {
            zeitungsString = zeitungsString.Remove(0, 1);
        }
        if (zeitungsString.Length > 0 && zeitungsString[0] == ' ') // mehr Leerzeichen entfernen
        {
            zeitungsString = zeitungsString.Remove(0, 1);
        }
        return zeitungsString;
    }

    /// <summary>
    /// Fills the player text from the user's side, using the names and goals from
    /// prepareToreUndVerein. For example, an away user in a 3:1 home win gets %ETore% 1 and %GTore%
    /// 3. %Paarung% is always written in home-away order.
    /// </summary>
    private String prepareSpielerString(String grundString)
    {
        String zeitungsString = grundString;

        if (heimVerein == null || gastVerein == null)
        {
            UnityEngine.Debug.Log("Keine Vereine für Zeitung gefunden");
            return grundString;
        }

        // informationen vom Fokusteam Spieler-Teamversion (mit %ETore%)
        zeitungsString = zeitungsString.Replace("%Spieler%", spielerName);
        zeitungsString = zeitungsString.Replace("%Mannschaft%", mannschaftsName);
        zeitungsString = zeitungsString.Replace("%Gegner%", gegnerName);
        zeitungsString = zeitungsString.Replace("%SpielerTore%", (spielerTore.ToString()) ?? "");
        zeitungsString = zeitungsString.Replace("%Spielertore%", (spielerTore.ToString()) ?? "");
        zeitungsString = zeitungsString.Replace("%Paarung%", (heimVerein.GetNamenKurz(25) + " - " + gastVerein.GetNamenKurz(25)));
        if (dPokalSpiel != null)
        {
            zeitungsString = zeitungsString.Replace("%Spiel%", (mannschaftsName + " - " + gegnerName + " " + mannschaftsTore.ToString() + ":" + gegnerTore.ToString() + dPokalSpiel.GetSpielendeText(true)));
        }
        else
        {
            zeitungsString = zeitungsString.Replace("%Spiel%", (mannschaftsName + " - " + gegnerName + " " + mannschaftsTore.ToString() + ":" + gegnerTore.ToString()));
        }
        zeitungsString = zeitungsString.Replace("%ETore%", (mannschaftsTore.ToString()) ?? "");
        zeitungsString = zeitungsString.Replace("%GTore%", (gegnerTore.ToString()) ?? "");
        zeitungsString = zeitungsString.Replace("%Etore%", (mannschaftsTore.ToString()) ?? "");
        zeitungsString = zeitungsString.Replace("%Gtore%", (gegnerTore.ToString()) ?? "");
        if (dPokalSpiel != null)
        {
            zeitungsString = zeitungsString.Replace("%Spiel%", (mannschaftsName + " - " + gegnerName + " " + mannschaftsTore.ToString() + ":" + gegnerTore.ToString() + dPokalSpiel.GetSpielendeText(true)));
            zeitungsString = zeitungsString.Replace("%Ergebnis%", mannschaftsTore.ToString() + ":" + gegnerTore.ToString() + dPokalSpiel.GetSpielendeText(true));
            zeitungsString = zeitungsString.Replace("%EigenErgebnis%", mannschaftsTore.ToString() + ":" + gegnerTore.ToString() + dPokalSpiel.GetSpielendeText(true));
            zeitungsString = zeitungsString.Replace("%EigenErgebnis_mit_zu%", mannschaftsTore.ToString() + " " + Sprache.Text(1127/*zu*/) + " " + gegnerTore.ToString() + dPokalSpiel.GetSpielendeText(true));
        }
        else
        {
            zeitungsString = zeitungsString.Replace("%Spiel%", (mannschaftsName + " - " + gegnerName + " " + mannschaftsTore.ToString() + ":" + gegnerTore.ToString()));
            zeitungsString = zeitungsString.Replace("%Ergebnis%", mannschaftsTore.ToString() + ":" + gegnerTore.ToString());
            zeitungsString = zeitungsString.Replace("%EigenErgebnis%", mannschaftsTore.ToString() + ":" + gegnerTore.ToString());
            zeitungsString = zeitungsString.Replace("%EigenErgebnis_mit_zu%", (mannschaftsTore.ToString() + " " + Sprache.Text(1127/*zu*/) + " " + gegnerTore.ToString()));
        }
        zeitungsString = zeitungsString.Replace("%Artikel%", "");
        zeitungsString = zeitungsString.Replace("%GArtikel%", "");
        zeitungsString = zeitungsString.Replace("%GnArtikel%", "");
        zeitungsString = zeitungsString.Replace("%GnGArtikel%", "");
        zeitungsString = zeitungsString.Replace("%ArtGenitiv%", "");
        zeitungsString = zeitungsString.Replace("%GArtGenitiv%", "");
        zeitungsString = zeitungsString.Replace("%ArtDativ%", "");
        zeitungsString = zeitungsString.Replace("%GArtDativ%", "");
        zeitungsString = zeitungsString.Replace("%ArtAkkusativ%", "");
        zeitungsString = zeitungsString.Replace("%GnArtAkkusativ%", "");
        zeitungsString = zeitungsString.Replace("%GnArtDativ%", "");
        zeitungsString = zeitungsString.Replace("%GnGArtDativ%", "");
        zeitungsString = zeitungsString.Replace("%GnArtGenitiv%", "");
        zeitungsString = zeitungsString.Replace("%GnGArtGenitiv%", "");
        zeitungsString = zeitungsString.Replace("%GnArtAkkusativ%", "");
        zeitungsString = zeitungsString.Replace("%GnGArtAkkusativ%", "");
        // This %Ergebnis% pass uses home/away order. It only affects tokens that the user-side
        // pass above did not already replace.
        if (dPokalSpiel != null)
        {
            zeitungsString = zeitungsString.Replace("%Ergebnis%", heimTore.ToString() + ":" + gastTore.ToString() + dPokalSpiel.GetSpielendeText(true));
        }
        else
        {
            zeitungsString = zeitungsString.Replace("%Ergebnis%", heimTore.ToString() + ":" + gastTore.ToString());
        }

        return zeitungsString;
    }

    /// <summary>
    /// True only after a match has been prepared or loaded: the matchday is not 999 and the type is
    /// not 0.
    /// </summary>
    public bool ZeitungZeigen()
    {
        if (m_letzterSpieltag != 999 && m_letzterSpieltagTyp != 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns the crest number of the focus club, or -1 when the focus is neither 0 nor 1 or that
    /// club is null.
    /// </summary>
    public int getFokusVereinID()
    {
        switch (vereinsFokus)
        {
            case 0:
                if (heimVerein != null)
                {
                    return heimVerein.m_WappenNr;
                }
                break;
            case 1:
                if (gastVerein != null)
                {
                    return gastVerein.m_WappenNr;
                }
                break;           
        }
        return -1;
    }

    /// <summary>
    /// Writes the state in a fixed order that Load reads back field by field, so any change here
    /// must also be made in Load. The lineup data is written only when a match is recorded.
    /// </summary>
    public IEnumerator Save(int vers = 0)
    {
        LoadClass.SaveUShort(m_letzterSpieltag);
        LoadClass.SaveUShort(m_letzterSpieltagTyp);
        LoadClass.SaveUShort(vereinsFokus);
        LoadClass.SaveString(headlineString);
        LoadClass.SaveString(spielerString);
        LoadClass.SaveLangString(artikelString);
        LoadClass.SaveLangString(torString);
        LoadClass.SaveString(titelseitenString);
        KaderAufstellungsSlot tempSlot = null;

        if (m_letzterSpieltag != 999)
        {
            // Exactly 11 team-of-the-day entries are written. Empty slots are written as UID 0
            // with rating 9.9, so the record length stays fixed.
            for (int i = 0; i < 11; i++)
            {
                tempSlot = elfDesTages.getAufstellungsInfo(i);
                if (tempSlot != null)
                {
                    if (tempSlot.m_spieler != null)
                    {
                        LoadClass.SaveUInt(tempSlot.m_spieler.m_spielerUID);
                        LoadClass.SaveFloat(tempSlot.m_spieler.spielStats.m_Note);
                    }
                    else
                    {
                        LoadClass.SaveUInt(0);
                        LoadClass.SaveFloat(9.9f);
                    }
                    
                }
                else
                {
                    LoadClass.SaveUInt(0);
                    LoadClass.SaveFloat(9.9f);
                }
            }

            LoadClass.SaveInt(frontPagePicture);

            // The count written must equal the number of slots that have a player, because the
            // loop below writes entries only for those slots and Load reads exactly this count.
            byte anzahlSlots = heimAufstellung.getBesetztePlaetzeAnzahl();
            LoadClass.SaveByte(anzahlSlots);
            foreach (KaderAufstellungsSlot tempAufstellung in heimAufstellung.m_aufstellungsSlots)
            {
                if (tempAufstellung.m_spieler != null)
                {
                    LoadClass.SaveUInt(tempAufstellung.m_spieler.m_spielerUID);
                    LoadClass.SaveFloat(tempAufstellung.m_spieler.spielStats.m_Note);
                    LoadClass.SaveUInt((uint)tempAufstellung.m_spieler.spielStats.m_Strafe);
                    LoadClass.SaveByte((byte)tempAufstellung.m_spieler.spielStats.m_wechsel);
                }
            }

            anzahlSlots = gastAufstellung.getBesetztePlaetzeAnzahl();
            LoadClass.SaveByte(anzahlSlots);
            foreach (KaderAufstellungsSlot tempAufstellung in gastAufstellung.m_aufstellungsSlots)
            {
                if (tempAufstellung.m_spieler != null)
                {
                    LoadClass.SaveUInt(tempAufstellung.m_spieler.m_spielerUID);
                    LoadClass.SaveFloat(tempAufstellung.m_spieler.spielStats.m_Note);
                    LoadClass.SaveUInt((uint)tempAufstellung.m_spieler.spielStats.m_Strafe);
                    LoadClass.SaveByte((byte)tempAufstellung.m_spieler.spielStats.m_wechsel);
                }
            }
        }
        yield return null;
    }
    /// <summary>
    /// Reads the fields in the order Save wrote them. Only the raw templates are restored, so
    /// LoadFill has to run afterwards to rebuild the m_ display strings.
    /// </summary>
    public IEnumerator Load(int vers = 0)
    {
        byte tempByte, anzahlSlots;
        m_letzterSpieltag = LoadClass.LadeUShort("m_letzterSpieltag", true);
        m_letzterSpieltagTyp = LoadClass.LadeUShort("m_letzterSpieltagTyp", true);
        vereinsFokus = LoadClass.LadeUShort("vereinsFokus", true);
        headlineString = LoadClass.LadeString("headlineString");
        spielerString = LoadClass.LadeString("spielerString");
        artikelString = LoadClass.LadeLangenString("artikelString");
        torString = LoadClass.LadeLangenString("torString");
        titelseitenString = LoadClass.LadeString("titelseitenString");
        Spieler tempSpieler = null;
        List<Spieler> tempListe = new List<Spieler>();
         tempListe.Clear();
        uint tempUID = 0;
        if (m_letzterSpieltag != 999)
        {
            for (int i = 0; i < 11; i++)
            {
                tempUID = LoadClass.LadeUInt("tempSlot.m_spieler.m_spielerUID");
                float tempNote = LoadClass.LadeFloat("tempSlot.m_spieler.spielStats.m_Note");
                // Ratings read from the save are written back into the players' live spielStats.
                // Players who cannot be found are logged and left out, but their values have
                // already been read, so the stream stays in step.
                tempSpieler = Welt_Search.getSpielermitUID(tempUID);
                if (tempSpieler != null)
                {
                    tempSpieler.spielStats.setNote(tempNote);
                    tempListe.Add(tempSpieler);
                }
                else
                {
                    UnityEngine.Debug.Log("<color=orange>" + i + "spieler mit ID " + tempUID + " nicht gefunden</color>");
                }
            }

            frontPagePicture = LoadClass.LadeInt("frontPagePicture");

            List<Spieler> heimListe = new List<Spieler>();
            List<Spieler> gastListe = new List<Spieler>();
            heimListe.Clear();
            anzahlSlots = LoadClass.LadeByte("");
            for (int i = 0; i < anzahlSlots; i++)
            {
                tempUID = LoadClass.LadeUInt("tempSlot.m_spieler.m_spielerUID");
                float tempNote = LoadClass.LadeFloat("tempSlot.m_spieler.spielStats.m_Note");
                uint tempStrafe = LoadClass.LadeUInt("tempSlot.m_spieler.spielStats.m_Strafe");
                tempByte = LoadClass.LadeByte("tempSlot.m_spieler.spielStats.m_wurdeGewechselt");
                tempSpieler = Welt_Search.getSpielermitUID(tempUID);                
                

                if (tempSpieler != null)
                {
                    tempSpieler.spielStats.setNote(tempNote);
                    tempSpieler.spielStats.m_wechsel = (Enums.SpielPlatz)tempByte;
                    tempSpieler.spielStats.m_Strafe = (Enums.Strafe)tempStrafe;

                    heimListe.Add(tempSpieler);
                }
            }

            gastListe.Clear();
            anzahlSlots = LoadClass.LadeByte("");
            for (int i = 0; i < anzahlSlots; i++)
            {
                tempUID = LoadClass.LadeUInt("tempSlot.m_spieler.m_spielerUID");
                float tempNote = LoadClass.LadeFloat("tempSlot.m_spieler.spielStats.m_Note");
                uint tempStrafe = LoadClass.LadeUInt("tempSlot.m_spieler.spielStats.m_Strafe");
                tempByte = LoadClass.LadeByte("tempSlot.m_spieler.spielStats.m_wurdeGewechselt");
                tempSpieler = Welt_Search.getSpielermitUID(tempUID);               

                if (tempSpieler != null)
                {
                    tempSpieler.spielStats.setNote(tempNote);
                    tempSpieler.spielStats.m_wechsel = (Enums.SpielPlatz)tempByte;
                    tempSpieler.spielStats.m_Strafe = (Enums.Strafe)tempStrafe;

                    gastListe.Add(tempSpieler);
                }
            }

            // Lineups are rebuilt by CoTrainer from the loaded players, not restored slot by slot.
            // The home and away sides are set up in the DreiFuenfZweiFluegel formation.
            CoTrainer.PositionenNachNoteBesetzen(elfDesTages, Enums.Aufstellung.ElfDesTages, 11, tempListe);

            CoTrainer.PositionenIdealBesetzen(heimAufstellung, Enums.Aufstellung.DreiFuenfZweiFluegel, 11, heimListe, 0, false, false, 0);
            CoTrainer.PositionenIdealBesetzen(gastAufstellung, Enums.Aufstellung.DreiFuenfZweiFluegel, 11, gastListe, 0, false, false, 0);
        }
        yield return null;
    }

    /// <summary>
    /// Rebuilds the league scorer list and tells the open newspaper dialog instance to refresh it.
    /// </summary>
    public void RegenerateTorschuetzenliste(Nutzer checkNutzer, Liga torschuetzenLiga)
    {
        GenerateTorschuetzenlisteLiga(checkNutzer, torschuetzenLiga);
        ZeitungDialog_Spiel.GetInstance().UpdateTorschuetzenliste();
    }

    /// <summary>
    /// Restores the runtime state after Load. It looks up the stored matchday in the user's
    /// calendar, re-reads the match, recomputes the user's side, the scorer list and the front-page
    /// club from the loaded focus, and then resolves the loaded templates again.
    /// </summary>
    public void LoadFill(Nutzer checkNutzer)
    {
        int spielTag = m_letzterSpieltag;
        if (m_letzterSpieltag != 999)
        {
            switch (checkNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getTerminArt(spielTag))
            {
                case Termin.TerminArt.ligaspiel:                    
                    LigaSpiel checkLigaSpiel = checkNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getLigaSpiel(spielTag);
                    dPokalSpiel = null;
                    dLigaSpiel = checkLigaSpiel;
                    SetLigaSpielInfos(checkLigaSpiel, checkNutzer);
                    break;

                case Termin.TerminArt.pokalspiel:                    
                    PokalSpiel checkPokalSpiel = checkNutzer.m_TrainingsSpieler.m_mannschaftsKalender.getPokalSpiel(spielTag);
                    dPokalSpiel = checkPokalSpiel;
                    dLigaSpiel = null;
                    SetPokalSpielInfos(checkPokalSpiel, checkNutzer);
                    break;
            }

            pZeitungsnutzer = checkNutzer;
            prepareToreUndVerein(checkNutzer);
            // Always rebuilds the league scorer list from the user's league, even when the stored
            // match is a cup game.
            RegenerateTorschuetzenliste(checkNutzer, checkNutzer.m_Spielliga);
            setzeTitelseitenVerein();
            ersetzeVariableStrings();

        }
    }
}
