/*
 * Models one press-interview offer. The constructor rolls a numeric interview type from the
 * requested kind, and RestoreInterview turns that type into the newspaper name, topic,
 * question-pool category (themenTyp), question count and time cost. initFragen draws the three
 * concrete questions later from the current player's Interviewbox pools, and it marks each drawn
 * question as asked so later draws skip it until a reshuffle. The getters build display text for
 * questions and answers from those slots. Save writes only type, date, themenTyp and isNew, and
 * Load reads them back in the same order and rebuilds the rest, so questions are drawn again after
 * loading.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Interview
{
    /// <summary>
    /// Value 0 to 9 set by the constructor or Load. It alone decides every field RestoreInterview
    /// sets, and any other value leaves those fields at their defaults.
    /// </summary>
    private uint InterviewType;

    private uint InterviewJahr;

    /// <summary>
    /// Day the offer was made. Interviewbox.deleteOldInterviews drops the offer once the world day
    /// is more than 14 past it.
    /// </summary>
    private int InterviewTag;

    /// <summary>
    /// Read by Interviewbox.checkNewInterviews. Interviewbox.receiveInterview and Interviewbox.Load
    /// set it true whatever the constructor was given.
    /// </summary>
    public bool isNew;

    private int zeitung;

    public int interviewer;

    /// <summary>
    /// Selects the pools initFragen draws from: 0 sport, 1 private, 2 mixed (two sport, one
    /// private), 3 pre-game, 4 post-game. RestoreInterview only ever sets 2, 3 or 4.
    /// </summary>
    private int themenTyp;

    /// <summary>
    /// Time cost shown in getInterviewString. RestoreInterview sets 2, 4, 6 or 8 depending on the
    /// type.
    /// </summary>
    private int zeitinvestment;

    /// <summary>
    /// Only displayed. initFragen always fills three slots whatever this holds.
    /// </summary>
    public int fragenAnzahl;

    private int[] Fragen = new int[3];

    private int fragenNummer;

    public string thema = "";

    public string reporterName = "";

    public string zeitungsname = "";

    /// <summary>
    /// The drawn questions, indexed 0 to 2. A slot stays null if no action came back for the drawn
    /// id.
    /// </summary>
    private NAktionen[] interviewFragen = new NAktionen[3];

    /// <summary>
    /// Makes initFragen draw only once per instance. Both constructors leave it false, and Load
    /// does not change it.
    /// </summary>
    private bool initialised;

    /// <summary>
    /// Setters are private, so the type, year and day are fixed once the constructor or Load has
    /// run. Interviewbox reads m_InterviewType to spot repeat offers and m_InterviewTag for expiry.
    /// </summary>
    public uint m_InterviewType { get { return InterviewType; } private set { InterviewType = value; } }

    public uint m_InterviewJahr { get { return InterviewJahr; } private set { InterviewJahr = value; } }

    public int m_InterviewTag { get { return InterviewTag; } private set { InterviewTag = value; } }

    public int m_Zeitinvestment { get { return zeitinvestment; } }

    /// <summary>
    /// Used by Interviewbox.Load, which fills the fields through Load straight afterwards. Until
    /// then every field keeps its default.
    /// </summary>
    public Interview() { initialised = false; }

    /// <summary>
    /// newInterviewTag -99 and newInterviewJahr 999 are sentinels meaning the current world day and
    /// the world start year, so those exact values can never be stored through this constructor.
    /// </summary>
    public Interview(Enums.interviewArt newinterviewArt, int newInterviewTag = -99, uint newInterviewJahr = 999, bool newInterview = true)
    {
        uint tempInterviewType = 5;
        // The int overload excludes the upper bound, so zufall is 0 to 99 and each threshold below
        // reads as a percentage. For example, privat with zufall 49 gives type 1, and with 50
        // gives type 2.
        int zufall = UnityEngine.Random.Range(0, 100);
        switch (newinterviewArt)
        {
            case Enums.interviewArt.privat:
                if (zufall < 50)
                {
                    tempInterviewType = 1;
                }
                else
                {
                    tempInterviewType = 2;
                }
                break;
            case Enums.interviewArt.sportlich:
                // Three bands: 0–32 gives type 0, 33–65 gives type 3, and 66–99 gives type 4.
                if (zufall < 33)
                {
                    tempInterviewType = 0;
                }
                else if (zufall < 66)
                {
                    tempInterviewType = 3;
                }
                else
                {
                    tempInterviewType = 4;
                }
                break;
            case Enums.interviewArt.gemischt:
                tempInterviewType = 5;
                break;
            case Enums.interviewArt.vorDemSpiel:
                if (zufall < 50)
                {
                    tempInterviewType = 6;
                }
                else
                {
                    tempInterviewType = 7;
                }
                break;
            case Enums.interviewArt.nachDemSpiel:
                if (zufall < 50)
                {
                    tempInterviewType = 8;
                }
                else
                {
                    tempInterviewType = 9;
                }
                break;
            case Enums.interviewArt.zufall:
                // Each band of ten maps to one type, for example zufall 47 falls in 40–49 and
                // gives type 4. The last test covers 90–99, so every roll ends with a type.
                if (zufall < 10)
                {
                    tempInterviewType = 0;
                }
                else if (zufall < 20)
                {
                    tempInterviewType = 1;
                }
                else if (zufall < 30)
                {
                    tempInterviewType = 2;
                }
                else if (zufall < 40)
                {
                    tempInterviewType = 3;
                }
                else if (zufall < 50)
                {
                    tempInterviewType = 4;
                }
                else if (zufall < 60)
                {
                    tempInterviewType = 5;
                }
                else if (zufall < 70)
                {
                    tempInterviewType = 6;
                }
                else if (zufall < 80)
                {
                    tempInterviewType = 7;
                }
                else if (zufall < 90)
                {
                    tempInterviewType = 8;
                }
                else if (zufall <= 99)
                {
                    tempInterviewType = 9;
                }
                break;
            // Unknown kinds keep the starting value 5.
            default:
                break;
        }

        isNew = newInterview;
        InterviewType = tempInterviewType;

        if (newInterviewTag == -99)
        {
            InterviewTag = Main.instance.GetSpielewelt().weltKalender.m_aktTag;
        }
        else
        {
            InterviewTag = newInterviewTag;
        }

        if (newInterviewJahr == 999)
        {
            InterviewJahr = Main.instance.GetSpielewelt().m_Startjahr;
        }
        else
        {
            InterviewJahr = newInterviewJahr;
        }

        initialised = false;
        // Must run after InterviewType is assigned, because it derives every display and pool
        // field from it.
        RestoreInterview();
    }

    /// <summary>
    /// The preview is just the newspaper name.
    /// </summary>
    public string getPreviewString()
    {
        string temp = "";

        temp += zeitungsname;

        return temp;
    }

    /// <summary>
    /// Builds the detail text: question count, a blank line, then topic, time cost and a fixed
    /// localized line, each on its own line.
    /// </summary>
    public string getInterviewString()
    {
        string temp = fragenAnzahl.ToString() + " " + Sprache.Text(991);
        temp += "\n\n";
        temp += (Sprache.Text(992) + ": " + thema);
        temp += ("\n" + Sprache.Text(993) + ": " + zeitinvestment);
        temp += ("\n" + Sprache.Text(994) + ": " + Sprache.Text(1006));

        return temp;
    }

    /// <summary>
    /// Pure lookup from InterviewType that reads no save data, which is why Load can call it to
    /// rebuild fields Save never writes. Types 0–5 share one topic and themenTyp 2. Types 6–7 and
    /// 8–9 share one newspaper and differ only in topic and themenTyp.
    /// </summary>
    private void RestoreInterview()
    {
        switch (InterviewType)
        {
            case 0:
                zeitungsname = Sprache.Text(1005);
                thema = Sprache.Text(997);
                themenTyp = 2;

                reporterName = "Marco Vogel";
                // interviewer is a numeric id paired with each reporter. Types 6 and 8 use one
                // pairing, and types 7 and 9 use the other.
                interviewer = 1;
                fragenAnzahl = 3;
                zeitinvestment = 6;
                break;
            case 1:
                zeitungsname = Sprache.Text(1001);
                thema = Sprache.Text(997);
                themenTyp = 2;

                reporterName = "Kristin Beich";
                interviewer = 2;
                fragenAnzahl = 3;
                zeitinvestment = 4;
                break;
            case 2:
                zeitungsname = Sprache.Text(1000);
                thema = Sprache.Text(997);
                themenTyp = 2;

                reporterName = "Niklas Schulze";
                interviewer = 5;
                fragenAnzahl = 3;
                zeitinvestment = 4;
                break;
            case 3:
                zeitungsname = Sprache.Text(1002);
                thema = Sprache.Text(997);
                themenTyp = 2;

                reporterName = "Sabrina Dresner";
                interviewer = 0;
                fragenAnzahl = 3;
                zeitinvestment = 6;
                break;
            case 4:
                zeitungsname = Sprache.Text(1004);
                thema = Sprache.Text(997);
                themenTyp = 2;

                reporterName = "Nicole Wagner";
                interviewer = 3;
                fragenAnzahl = 3;
                zeitinvestment = 6;
                break;
            case 5:
                zeitungsname = Sprache.Text(1003);
                thema = Sprache.Text(997);
                themenTyp = 2;

                reporterName = "Martin Krause";
                interviewer = 4;
                fragenAnzahl = 3;
                zeitinvestment = 8;
                break;

            case 6:
                zeitungsname = Sprache.Text(497);
                thema = Sprache.Text(998);
                themenTyp = 3;

                reporterName = "Ralph Mahler";
                interviewer = 7;
                fragenAnzahl = 3;
                zeitinvestment = 2;
                break;
            case 7:
                zeitungsname = Sprache.Text(497);
                thema = Sprache.Text(998);
                themenTyp = 3;

                reporterName = "Leonie Brauer";
                interviewer = 6;
                fragenAnzahl = 3;
                zeitinvestment = 2;
                break;

            case 8:
                zeitungsname = Sprache.Text(497);
                thema = Sprache.Text(999);
                themenTyp = 4;

                reporterName = "Ralph Mahler";
                interviewer = 7;
                fragenAnzahl = 3;
                zeitinvestment = 2;
                break;
            case 9:
                zeitungsname = Sprache.Text(497);
                thema = Sprache.Text(999);
                themenTyp = 4;

                reporterName = "Leonie Brauer";
                interviewer = 6;
                fragenAnzahl = 3;
                zeitinvestment = 2;
                break;

            // An unknown type changes nothing, so a fresh instance keeps empty strings and zeros.
            default:
                break;
        }
    }

    /// <summary>
    /// Draws the three questions from the current player's Interviewbox. It first tops up each pool
    /// it needs: three free ids for a single category, or two sport plus one private for mixed.
    /// Then for each slot it draws a random free id, resolves it to an action and marks it asked,
    /// so the next slot cannot draw the same id.
    /// </summary>
    public void initFragen()
    {
        // Later calls keep the questions already drawn, so question and answer indices stay the
        // same between calls.
        if (!initialised)
        {
            // Pools come from the current player's box, not from any Nutzer passed to the text
            // getters.
            Nutzer tempNutzer = Game.getcurrentPlayer();

            int test;
            switch (themenTyp)
            {
                case 0:
                    if (tempNutzer.m_Interviewbox.getFreieFrageAnzahl(Enums.Aktionskategorien.sportInterview) < 3)
                    {
                        tempNutzer.m_Interviewbox.reshuffleFragen(Enums.Aktionskategorien.sportInterview);
                    }
                    break;
                case 1:
                    if (tempNutzer.m_Interviewbox.getFreieFrageAnzahl(Enums.Aktionskategorien.privatInterview) < 3)
                    {
                        tempNutzer.m_Interviewbox.reshuffleFragen(Enums.Aktionskategorien.privatInterview);
                    }
                    break;
                case 2:
                    // Mixed needs two sport ids and one private id, matching the slot split in the
                    // loop below.
                    if (tempNutzer.m_Interviewbox.getFreieFrageAnzahl(Enums.Aktionskategorien.sportInterview) < 2)
                    {
                        tempNutzer.m_Interviewbox.reshuffleFragen(Enums.Aktionskategorien.sportInterview);
                    }
                    if (tempNutzer.m_Interviewbox.getFreieFrageAnzahl(Enums.Aktionskategorien.privatInterview) < 1)
                    {
                        tempNutzer.m_Interviewbox.reshuffleFragen(Enums.Aktionskategorien.privatInterview);
                    }
                    break;
                case 3:
                    if (tempNutzer.m_Interviewbox.getFreieFrageAnzahl(Enums.Aktionskategorien.vorSpielInterview) < 3)
                    {
                        tempNutzer.m_Interviewbox.reshuffleFragen(Enums.Aktionskategorien.vorSpielInterview);
                    }
                    break;
                case 4:
                    if (tempNutzer.m_Interviewbox.getFreieFrageAnzahl(Enums.Aktionskategorien.nachSpielInterview) < 3)
                    {
                        tempNutzer.m_Interviewbox.reshuffleFragen(Enums.Aktionskategorien.nachSpielInterview);
                    }
                    break;
            }

            // -99 is what getFreieFrage returns when no free id exists.
            test = -99;

            for (int i = 0; i < 3; i++)
            {
                switch (themenTyp)
                {
                    case 0:
                        // The same call reshuffleFragen makes before it reads NutzerInterviews'
                        // current list for this category.
                        NutzerInterviews.instance.GetUserAktion(tempNutzer, Enums.Aktionskategorien.sportInterview, true);
                        test = tempNutzer.m_Interviewbox.getFreieFrage(Enums.Aktionskategorien.sportInterview);
                        // The pool is empty despite the top-up. The reshuffle empties the asked
                        // list and refills the free one, then one more draw is made, and if the
                        // refill is empty too, test stays -99.
                        if (test == -99)
                        {
                            tempNutzer.m_Interviewbox.reshuffleFragen(Enums.Aktionskategorien.sportInterview);
                            test = tempNutzer.m_Interviewbox.getFreieFrage(Enums.Aktionskategorien.sportInterview);
                        }
                        // A null result leaves the slot empty, and getFragenText and
                        // getAntwortText then log instead of reading it.
                        interviewFragen[i] = NutzerInterviews.instance.GetGezielteAktion(Enums.Aktionskategorien.sportInterview, test);
                        if (interviewFragen[i] != null)
                        {
                            // Moves the id from free to asked, so later slots and later interviews
                            // skip it until the next reshuffle.
                            tempNutzer.m_Interviewbox.FrageGestellt(interviewFragen[i]);
                        }
                        break;
                    case 1:
                        NutzerInterviews.instance.GetUserAktion(tempNutzer, Enums.Aktionskategorien.privatInterview, true);
                        test = tempNutzer.m_Interviewbox.getFreieFrage(Enums.Aktionskategorien.privatInterview);
                        if (test == -99)
                        {
                            tempNutzer.m_Interviewbox.reshuffleFragen(Enums.Aktionskategorien.privatInterview);
                            test = tempNutzer.m_Interviewbox.getFreieFrage(Enums.Aktionskategorien.privatInterview);
                        }
                        interviewFragen[i] = NutzerInterviews.instance.GetGezielteAktion(Enums.Aktionskategorien.privatInterview, test);
                        if (interviewFragen[i] != null)
                        {
                            tempNutzer.m_Interviewbox.FrageGestellt(interviewFragen[i]);
                        }
                        break;
                    case 2:
                        // Slots 0 and 2 are sport and slot 1 is private, so the private question
                        // always comes second.
                        if ((i == 0) || (i == 2))
                        {
                            NutzerInterviews.instance.GetUserAktion(tempNutzer, Enums.Aktionskategorien.sportInterview, true);
                            test = tempNutzer.m_Interviewbox.getFreieFrage(Enums.Aktionskategorien.sportInterview);
                            if (test == -99)
                            {
                                tempNutzer.m_Interviewbox.reshuffleFragen(Enums.Aktionskategorien.sportInterview);
                                test = tempNutzer.m_Interviewbox.getFreieFrage(Enums.Aktionskategorien.sportInterview);
                            }
                            interviewFragen[i] = NutzerInterviews.instance.GetGezielteAktion(Enums.Aktionskategorien.sportInterview, test);
                            if (interviewFragen[i] != null)
                            {
                                tempNutzer.m_Interviewbox.FrageGestellt(interviewFragen[i]);
                            }
                        }
                        if (i == 1)
                        {
                            NutzerInterviews.instance.GetUserAktion(tempNutzer, Enums.Aktionskategorien.privatInterview, true);
                            test = tempNutzer.m_Interviewbox.getFreieFrage(Enums.Aktionskategorien.privatInterview);
                            if (test == -99)
                            {
                                tempNutzer.m_Interviewbox.reshuffleFragen(Enums.Aktionskategorien.privatInterview);
                                test = tempNutzer.m_Interviewbox.getFreieFrage(Enums.Aktionskategorien.privatInterview);
                            }
                            interviewFragen[i] = NutzerInterviews.instance.GetGezielteAktion(Enums.Aktionskategorien.privatInterview, test);
                            if (interviewFragen[i] != null)
                            {
                                tempNutzer.m_Interviewbox.FrageGestellt(interviewFragen[i]);
                            }
                        }
                        break;
                    case 3:
                        NutzerInterviews.instance.GetUserAktion(tempNutzer, Enums.Aktionskategorien.vorSpielInterview, true);
                        test = tempNutzer.m_Interviewbox.getFreieFrage(Enums.Aktionskategorien.vorSpielInterview);
                        if (test == -99)
                        {
                            tempNutzer.m_Interviewbox.reshuffleFragen(Enums.Aktionskategorien.vorSpielInterview);
                            test = tempNutzer.m_Interviewbox.getFreieFrage(Enums.Aktionskategorien.vorSpielInterview);
                        }
                        interviewFragen[i] = NutzerInterviews.instance.GetGezielteAktion(Enums.Aktionskategorien.vorSpielInterview, test);
                        if (interviewFragen[i] != null)
                        {
                            tempNutzer.m_Interviewbox.FrageGestellt(interviewFragen[i]);
                        }
                        else
                        {
                            Debug.Log("Frage " + i + " = null ");
                        }
                        break;
                    case 4:
                        NutzerInterviews.instance.GetUserAktion(tempNutzer, Enums.Aktionskategorien.nachSpielInterview, true);
                        test = tempNutzer.m_Interviewbox.getFreieFrage(Enums.Aktionskategorien.nachSpielInterview);
                        if (test == -99)
                        {
                            tempNutzer.m_Interviewbox.reshuffleFragen(Enums.Aktionskategorien.nachSpielInterview);
                            test = tempNutzer.m_Interviewbox.getFreieFrage(Enums.Aktionskategorien.nachSpielInterview);
                        }
                        interviewFragen[i] = NutzerInterviews.instance.GetGezielteAktion(Enums.Aktionskategorien.nachSpielInterview, test);
                        if (interviewFragen[i] != null)
                        {
                            tempNutzer.m_Interviewbox.FrageGestellt(interviewFragen[i]);
                        }
                        else
                        {
                            Debug.Log("Frage " + i + " = null ");
                        }
                        break;
                    // A themenTyp outside 0–4 leaves all three slots null while the interview is
                    // still marked initialised.
                    default:
                        Debug.Log("<color=red>Fall " + i + " in initFragen nicht vorgesehen</color>");
                        break;
                }
            }
            // Set even when slots stayed null, so this instance never retries a failed draw.
            initialised = true;
        }
    }

    /// <summary>
    /// Returns empty text until initFragen has run, or when the slot is null. welcher must be 0 to
    /// 2 or the array access throws.
    /// </summary>
    public string getFragenText(int welcher, Nutzer tempNutzer)
    {
        string tempString = "";
        if (initialised)
        {
            if (interviewFragen[welcher] != null)
            {
                tempString = StringReplacer.replaceKeywords(interviewFragen[welcher].m_ButtonText);
            }
            else
            {
                Debug.Log("<color=red>welcher: " + welcher + "</color>");
            }
        }

        return tempString;
    }

    /// <summary>
    /// Numbers answers from one for display, so antwortNummer 0 gives the prefix "1. " before the
    /// localized label. An index past the question's result list appends a fallback text.
    /// </summary>
    public string getAntwortText(int frage, int antwortNummer, Nutzer tempNutzer)
    {
        string tempString = (antwortNummer + 1).ToString() + ". " + Sprache.Text(990) + ":\n";

        // There is no initialised check here. Before initFragen every slot is null, so only the
        // prefix is returned and the miss is logged.
        if (interviewFragen[frage] != null)
        {
            if (antwortNummer < interviewFragen[frage].m_Results.Count)
            {
                tempString += StringReplacer.replaceKeywords(interviewFragen[frage].m_Results[antwortNummer].m_Text);
            }
            else
            {
                tempString += Sprache.Text(1378);
            }
        }
        else
        {
            Debug.Log("<color=red>frage: " + frage + "</color>");
        }

        return tempString;
    }

    /// <summary>
    /// antwortNummer must be a valid index into the question's result list. Only the empty-slot
    /// case is handled, by logging and returning null.
    /// </summary>
    public NAktionResult getAntwortResult(int frage, int antwortNummer)
    {
        if (interviewFragen[frage] != null)
        {
            return interviewFragen[frage].m_Results[antwortNummer];
        }
        else
        {
            Debug.Log("<color=red>frage: " + frage + "</color>");
        }
        return null;
    }

    /// <summary>
    /// The write order is the contract with Load: type, year, day, themenTyp, then isNew as one
    /// byte. The drawn questions are not written.
    /// </summary>
    public void Save(int vers = 0)
    {
        LoadClass.SaveUInt(InterviewType);
        LoadClass.SaveUInt(InterviewJahr);
        LoadClass.SaveInt(InterviewTag);
        LoadClass.SaveInt(themenTyp);
        LoadClass.SaveByte(Convert.ToByte(isNew));
    }

    public void Load(int vers = 0)
    {
        // Only the stored fields are read back. RestoreInterview rebuilds the rest from the type.
        InterviewType = LoadClass.LadeUInt("InterviewType");
        InterviewJahr = LoadClass.LadeUInt("InterviewJahr");
        InterviewTag = LoadClass.LadeInt("InterviewTag");
        themenTyp = LoadClass.LadeInt("themenTyp");
        // Convert.ToBoolean on a byte gives true for any non-zero value.
        isNew = Convert.ToBoolean(LoadClass.LadeByte("isNew"));
        // Runs after themenTyp is read, so for types 0–9 the stored themenTyp is replaced by the
        // value fixed for that type.
        RestoreInterview();
    }
}
