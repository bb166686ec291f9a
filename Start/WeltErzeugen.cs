using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Builds the small world that ships as welt/Welt.hwl, the way the world editor would fill it,
/// with the project's own classes, and writes it with the project's own save code
/// (LoadClass.SaveGameWorld(false)). Run as "dotnet run --project Start -- --welt".
/// Two continents (Europa, Suedamerika) with the eight nations of welt/Laenderliste_de.csv;
/// every nation has a first league (Germany 10 clubs, the others 8) of clubs with 18 players each,
/// its national cup, national team staff, referees, free coaches and managers; Germany has below
/// it a second and a third league of 8 weaker clubs each (a new career starts in a nation's
/// lowest league, and the clubs' offers search for clubs near the player's strength, from 15 for
/// a new player); the world has sponsors. Names are plain ASCII without '+', because the game reads the world file as UTF-7.
/// Needs before the call: Main.instance (started, so that it holds its Welt) with loadClass set;
/// for the check that loads the file back also Wappen_Token.instance and the DBSprache tables.
/// </summary>
public static partial class WeltErzeugen
{
    public const ushort Startjahr = 2023;

    // The nations' IDs in welt/Laenderliste_de.csv (the file ID minus one), in the order below.
    private static readonly ushort[] LandIDs = { 33, 68, 161, 46, 54, 120, 24, 8 };

    private static readonly string[] Kuerzel = { "GER", "FRA", "ITA", "ESP", "ENG", "NED", "BRA", "ARG" };

    private static readonly string[] Verbaende = { "DFB", "FFF", "FIGC", "RFEF", "FA", "KNVB", "CBF", "AFA" };

    private static readonly string[] LigaNamen = { "Bundesliga", "Ligue 1", "Serie A", "Primera Division", "Premier League", "Eredivisie", "Serie A Brasil", "Primera Division Argentina" };

    private static readonly string[] PokalNamen = { "Deutscher Pokal", "Coupe Nationale", "Coppa Nazionale", "Copa Nacional", "National Cup", "Nationale Beker", "Copa do Brasil", "Copa Argentina" };

    private static readonly string[][] Vereine =
    {
        new[] { "SV Hansestadt", "FC Rheinstadt", "Borussia Westfalen", "TSV Isartal", "VfB Neckarstadt", "Eintracht Mainufer", "SC Elbtal", "Fortuna Ruhrstadt", "Union Spreestadt", "Werder Nordsee" },
        new[] { "Olympique Sud", "FC Seine", "AS Loire", "Stade Atlantique", "RC Nord", "OGC Riviera", "FC Alsace", "AS Rhone" },
        new[] { "AC Lombardia", "FC Piemonte", "US Toscana", "AS Campania", "SS Veneto", "FC Liguria", "US Sicilia", "AC Emilia" },
        new[] { "Real Castilla", "CD Galicia", "CF Aragon", "UD Canarias", "Racing Cantabria", "SD Asturias", "CF Extremadura", "Deportivo Navarra" },
        new[] { "Northfield United", "Kingsbridge FC", "Ashford Rovers", "Westbury Town", "Harbour City", "Eastwood Athletic", "Millbrook Wanderers", "Redhill Albion" },
        new[] { "FC Noordzee", "SC Polder", "VV Delta", "Sparta Zuid", "FC Grachten", "Go Ahead Oost", "SV Duinen", "FC Molens" },
        new[] { "EC Paulista", "SE Carioca", "CR Mineiro", "SC Gaucho", "EC Bahiano", "CA Paranaense", "AA Amazonas", "FC Nordeste" },
        new[] { "CA Pampa", "Club Rio Plata", "Racing Cordoba", "CA Mendoza", "Estudiantes Sur", "CA Patagonia", "Club Rosario Norte", "CA Salta" },
    };

    // Germany's lower leagues (rank 2 and 3), their clubs, and the clubs' strength: the first
    // club of the second league has players around 47, of the third around 25, each further
    // club one or two less. A new player's transfer strength is at least 20, and the clubs'
    // offers search 75 % to 125 % of it (Verhandlungen.initVereinsAngebote, at least up to 25:
    // Welt_Search.getPassendenVerein), so the third league holds clubs of 18 to 25.
    private static readonly string[] UnterligaNamen = { "2. Bundesliga", "3. Liga" };

    private static readonly string[][] UnterligaVereine =
    {
        new[] { "SpVgg Heidedorf", "FC Moorbach", "TuS Talsperre", "SV Kirchberg", "VfL Auenwald", "FSV Bergheide", "Rot-Weiss Flussau", "SC Weidenhof" },
        new[] { "SV Lindenau", "TSG Wiesental", "FC Muehlgraben", "VfR Sandhausen Nord", "SG Eichenfeld", "TuS Bruchsee", "SC Haselbach", "FV Steinbrueck" },
    };

    private static readonly int[] UnterligaBasis = { 47, 25 };

    private static readonly int[] UnterligaSchritt = { 2, 1 };

    // The national cup's places of each German league (running totals 0, 4, 8, 16): the first
    // four of the first and second league by last season's table and all clubs of the third, in
    // which a new career starts.
    private static readonly int[] PokalplaetzeDeutschland = { 4, 4, 8 };

    private static readonly string[][] Vornamen =
    {
        new[] { "Lukas", "Jonas", "Leon", "Felix", "Paul", "Max", "Tim", "Jan", "Niklas", "Florian", "Tobias", "Stefan", "Markus", "Daniel", "Kevin", "Sebastian", "Thomas", "Michael", "Julian", "Moritz" },
        new[] { "Lucas", "Hugo", "Louis", "Theo", "Antoine", "Julien", "Nicolas", "Pierre", "Maxime", "Thomas", "Alexandre", "Romain", "Mathis", "Kylian", "Olivier", "Bastien" },
        new[] { "Marco", "Luca", "Andrea", "Matteo", "Francesco", "Alessandro", "Lorenzo", "Davide", "Simone", "Federico", "Giovanni", "Paolo", "Riccardo", "Stefano", "Nicolo", "Giorgio" },
        new[] { "Pablo", "Alvaro", "Sergio", "Javier", "Diego", "David", "Carlos", "Daniel", "Adrian", "Ivan", "Raul", "Miguel", "Jorge", "Alberto", "Marcos", "Ruben" },
        new[] { "Harry", "Jack", "Oliver", "George", "James", "Charlie", "Thomas", "William", "Joe", "Daniel", "Ben", "Luke", "Mason", "Declan", "Kieran", "Jordan" },
        new[] { "Daan", "Sem", "Lucas", "Levi", "Finn", "Milan", "Jesse", "Thijs", "Bram", "Ruben", "Lars", "Tim", "Stijn", "Joris", "Wout", "Frenkie" },
        new[] { "Gabriel", "Lucas", "Mateus", "Rafael", "Felipe", "Bruno", "Thiago", "Rodrigo", "Diego", "Vinicius", "Caio", "Leandro", "Marcelo", "Renato", "Fabio", "Eduardo" },
        new[] { "Santiago", "Mateo", "Juan", "Nicolas", "Facundo", "Lautaro", "Franco", "Tomas", "Agustin", "Martin", "Emiliano", "Gonzalo", "Ezequiel", "Leandro", "Julian", "Marcos" },
        // Further pools for the historical tournaments' teams (Start/TurnierErzeugen.cs): Arabic, Japanese, Korean, Slavic, West African, Danish, Hungarian, Turkish.
        new[] { "Ali", "Omar", "Hassan", "Youssef", "Karim", "Hamza", "Khalid", "Mohammed", "Saad", "Sami", "Tarek", "Walid", "Nabil", "Bilal", "Ayoub", "Rami" },
        new[] { "Haruto", "Sota", "Yuto", "Riku", "Kaito", "Daiki", "Takumi", "Ren", "Shota", "Kenta", "Yuki", "Hiroshi" },
        new[] { "Min-jun", "Seo-jun", "Ji-ho", "Do-yun", "Ha-joon", "Jun-seo", "Woo-jin", "Hyun-woo", "Sung-min", "Dong-hyun" },
        new[] { "Marko", "Luka", "Ivan", "Petar", "Nikola", "Stefan", "Jakub", "Tomasz", "Filip", "Milan", "Josip", "Dusan", "Pavel", "Karel" },
        new[] { "Moussa", "Ibrahima", "Cheikh", "Kwame", "Kofi", "Samuel", "Emmanuel", "Joseph", "Abdou", "Mamadou", "Yaw", "Pape", "Frank" },
        new[] { "Mads", "Rasmus", "Anders", "Kasper", "Mikkel", "Jesper", "Christian", "Frederik", "Soren", "Nikolaj", "Jonas" },
        new[] { "Laszlo", "Istvan", "Janos", "Zoltan", "Sandor", "Ferenc", "Gyula", "Jozsef", "Lajos", "Mihaly", "Tibor", "Gabor" },
        new[] { "Mehmet", "Mustafa", "Ahmet", "Ali", "Hasan", "Huseyin", "Ibrahim", "Ismail", "Osman", "Yusuf", "Murat", "Emre" },
    };

    private static readonly string[][] Nachnamen =
    {
        new[] { "Mueller", "Schmidt", "Schneider", "Fischer", "Weber", "Meyer", "Wagner", "Becker", "Schulz", "Hoffmann", "Koch", "Richter", "Klein", "Wolf", "Schroeder", "Neumann", "Schwarz", "Zimmermann", "Braun", "Krueger", "Hofmann", "Hartmann", "Lange", "Werner", "Krause", "Lehmann", "Koehler", "Maier", "Jung", "Vogel", "Fuchs" },
        new[] { "Martin", "Bernard", "Dubois", "Durand", "Lefebvre", "Moreau", "Laurent", "Simon", "Michel", "Leroy", "Roux", "David", "Bertrand", "Morel", "Fournier", "Girard", "Bonnet", "Dupont", "Lambert", "Fontaine", "Rousseau", "Vincent", "Muller", "Faure", "Andre", "Mercier", "Blanc", "Guerin", "Boyer", "Garnier", "Chevalier" },
        new[] { "Rossi", "Russo", "Ferrari", "Esposito", "Bianchi", "Romano", "Colombo", "Ricci", "Marino", "Greco", "Bruno", "Gallo", "Conti", "De Luca", "Costa", "Giordano", "Mancini", "Rizzo", "Lombardi", "Moretti", "Barbieri", "Fontana", "Santoro", "Mariani", "Rinaldi", "Caruso", "Ferrara", "Galli", "Martini", "Leone", "Longo" },
        new[] { "Garcia", "Fernandez", "Gonzalez", "Rodriguez", "Lopez", "Martinez", "Sanchez", "Perez", "Gomez", "Martin", "Jimenez", "Ruiz", "Hernandez", "Diaz", "Moreno", "Alvarez", "Munoz", "Romero", "Alonso", "Gutierrez", "Navarro", "Torres", "Dominguez", "Vazquez", "Ramos", "Gil", "Ramirez", "Serrano", "Blanco", "Molina", "Morales" },
        new[] { "Smith", "Jones", "Taylor", "Brown", "Williams", "Wilson", "Johnson", "Davies", "Robinson", "Wright", "Thompson", "Evans", "Walker", "White", "Roberts", "Green", "Hall", "Wood", "Jackson", "Clarke", "Hughes", "Turner", "Hill", "Harris", "Cooper", "Ward", "Morris", "King", "Baker", "Harrison", "Morgan" },
        new[] { "de Jong", "Jansen", "de Vries", "van Dijk", "Bakker", "Visser", "Smit", "Meijer", "de Boer", "Mulder", "de Groot", "Bos", "Vos", "Peters", "Hendriks", "van Leeuwen", "Dekker", "Brouwer", "de Wit", "Dijkstra", "Smits", "de Graaf", "van der Meer", "Kok", "Jacobs", "de Haan", "Vermeulen", "van den Berg", "van der Linden", "Kuipers", "Schouten" },
        new[] { "Silva", "Santos", "Oliveira", "Souza", "Lima", "Pereira", "Ferreira", "Costa", "Rodrigues", "Almeida", "Nascimento", "Carvalho", "Araujo", "Ribeiro", "Gomes", "Martins", "Rocha", "Barbosa", "Cardoso", "Teixeira", "Correia", "Dias", "Mendes", "Freitas", "Moreira", "Nunes", "Vieira", "Monteiro", "Campos", "Pinto", "Ramos" },
        new[] { "Gonzalez", "Rodriguez", "Gomez", "Fernandez", "Lopez", "Diaz", "Martinez", "Perez", "Romero", "Sosa", "Alvarez", "Torres", "Ruiz", "Benitez", "Acosta", "Medina", "Herrera", "Suarez", "Aguirre", "Gimenez", "Gutierrez", "Pereyra", "Rojas", "Molina", "Castro", "Ortiz", "Silva", "Nunez", "Luna", "Juarez", "Cabrera" },
        new[] { "Haddad", "Mansour", "Khalil", "Saleh", "Nasser", "Aziz", "Rahman", "Farouk", "Hamdi", "Bakri", "Amrani", "Idrissi", "Tahiri", "Karimi", "Sabri", "Najjar" },
        new[] { "Sato", "Suzuki", "Takahashi", "Tanaka", "Watanabe", "Ito", "Yamamoto", "Nakamura", "Kobayashi", "Kato", "Yoshida", "Yamada", "Sasaki", "Matsumoto", "Inoue", "Kimura" },
        new[] { "Kim", "Lee", "Park", "Choi", "Jung", "Kang", "Cho", "Yoon", "Jang", "Lim", "Han", "Oh", "Seo", "Shin", "Kwon", "Hwang" },
        new[] { "Novak", "Kovacic", "Horvat", "Jovanovic", "Petrovic", "Nikolic", "Markovic", "Nowak", "Kowalski", "Wisniewski", "Dvorak", "Svoboda", "Babic", "Maric", "Juric", "Kral" },
        new[] { "Diallo", "Ndiaye", "Diop", "Fall", "Mensah", "Boateng", "Asante", "Owusu", "Mbarga", "Ngono", "Sarr", "Faye", "Cisse", "Toure", "Kone", "Adjei" },
        new[] { "Nielsen", "Jensen", "Hansen", "Pedersen", "Andersen", "Christensen", "Larsen", "Sorensen", "Rasmussen", "Jorgensen", "Petersen", "Madsen", "Kristensen", "Olsen", "Thomsen", "Poulsen" },
        new[] { "Nagy", "Kovacs", "Toth", "Szabo", "Horvath", "Varga", "Kiss", "Molnar", "Nemeth", "Farkas", "Balogh", "Papp", "Takacs", "Juhasz", "Lakatos", "Meszaros" },
        new[] { "Yilmaz", "Kaya", "Demir", "Sahin", "Celik", "Yildiz", "Yildirim", "Ozturk", "Aydin", "Ozdemir", "Arslan", "Dogan", "Kilic", "Aslan", "Cetin", "Kara" },
    };

    private static readonly string[] Sponsoren =
    {
        "Nordbank", "Alpenmilch", "Autohaus Stern", "Sportwelt", "Telekommunika", "Brauerei Hopfen", "Versicherung Fels", "Energie Plus Werke",
        "Reisebuero Sonne", "Kaffeehaus", "Elektro Blitz", "Modehaus Klee",
    };

    // Main positions of an 18 player squad (Enums.Spielfeldposition): 2 keepers, 4 centre backs,
    // 2 left and 2 right backs, 4 midfielders, then one of each attacking position.
    private static readonly byte[] KaderPositionen = { 0, 0, 1, 1, 1, 1, 2, 2, 3, 3, 4, 4, 4, 4, 5, 6, 7, 8 };

    // The second position that goes with each main position (12 = none).
    private static readonly byte[] NebenPositionen = { 12, 2, 3, 2, 7, 6, 5, 8, 7 };

    private static readonly byte[] Rueckennummern = { 1, 12, 4, 5, 15, 23, 3, 13, 2, 22, 6, 8, 16, 18, 7, 11, 10, 9 };

    private static ushort naechsteID;

    /// <summary>
    /// Builds the world into Main.instance's Welt and writes welt/Welt.hwl with
    /// LoadClass.SaveGameWorld(false), then loads the file back through LoadGameWorld(false) and
    /// compares counts and names. Returns the summary of the loaded world; throws if the file does
    /// not load back to the world that was written.
    /// </summary>
    public static string Schreiben()
    {
        Welt welt = Main.instance.GetSpielewelt();
        Fuellen(welt);
        string vorher = Zusammenfassung(welt);

        // The progress label of the start screen is written by the save code.
        Grafik_Start.GetInstance();
        int alteDatenbank = Nutzer_H.currentDatabase;
        Nutzer_H.currentDatabase = 0;
        Ausfuehren(Main.instance.loadClass.SaveGameWorld(false));

        string nachher = Pruefen();
        Nutzer_H.currentDatabase = alteDatenbank;
        if (nachher != vorher)
        {
            throw new InvalidDataException("Welt.hwl loads back different from what was written:\n" + vorher + "\n---\n" + nachher);
        }
        return nachher;
    }

    /// <summary>
    /// Loads welt/Welt.hwl as the game does for a new career (Main.LadeDaten: UTF-7 strings,
    /// LoadGameWorld(false)) and returns the summary of what was loaded.
    /// </summary>
    public static string Pruefen()
    {
        Grafik_Start.GetInstance();
        LoadClass.AusEditorUTF7 = true;
        Ausfuehren(Main.instance.loadClass.LoadGameWorld(false, 0, ""));
        if (LoadClass.ByteZeiger != LoadClass.ByteLaenge)
        {
            throw new InvalidDataException("Welt.hwl: read " + LoadClass.ByteZeiger + " of " + LoadClass.ByteLaenge + " bytes");
        }
        return Zusammenfassung(Main.instance.GetSpielewelt());
    }

    /// <summary>
    /// Runs a coroutine to its end in one go, the nested IEnumerators first, as Unity would over
    /// several frames.
    /// </summary>
    public static void Ausfuehren(IEnumerator routine)
    {
        Stack<IEnumerator> stapel = new Stack<IEnumerator>();
        stapel.Push(routine);
        while (stapel.Count > 0)
        {
            IEnumerator oben = stapel.Peek();
            if (!oben.MoveNext())
            {
                stapel.Pop();
            }
            else if (oben.Current is IEnumerator inneres)
            {
                stapel.Push(inneres);
            }
        }
    }

    /// <summary>
    /// One line per continent, nation, league and club (with its player count, average strength
    /// and first and last player), and the sponsors.
    /// </summary>
    public static string Zusammenfassung(Welt welt)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("Startjahr ").Append(welt.m_Startjahr).Append(", Kontinente ").Append(welt.m_Kontinente.Count).Append('\n');
        foreach (Kontinent kontinent in welt.m_Kontinente)
        {
            sb.Append(kontinent.m_Name).Append(": Nationen ").Append(kontinent.m_Nationen.Count).Append('\n');
            foreach (Nation nation in kontinent.m_Nationen)
            {
                sb.Append("  ").Append(nation.m_LandID).Append(' ').Append(nation.m_Verbandkurz)
                  .Append(", Pokale ").Append(nation.m_natPokale.Count).Append(' ').Append(nation.m_natPokale[0].m_Name)
                  .Append(", Schiedsrichter ").Append(nation.m_Schiedsrichter.Count)
                  .Append(", Trainer ").Append(nation.m_TrnNamen.Count).Append('\n');
                foreach (Liga liga in nation.m_Ligen)
                {
                    sb.Append("    ").Append(liga.m_Name).Append(": Vereine ").Append(liga.m_Mannschaften.Count).Append('\n');
                    foreach (Verein verein in liga.m_Mannschaften)
                    {
                        List<Spieler> kader = verein.m_mannschaft.m_Kader;
                        sb.Append("      ").Append(verein.m_MannschaftsID).Append(' ').Append(verein.m_Name)
                          .Append(", Spieler ").Append(kader.Count)
                          .Append(", Staerke ").Append((int)verein.m_mannschaft.GetStaerkeDurchschnitt());
                        if (kader.Count > 0)
                        {
                            sb.Append(", ").Append(kader[0].m_Vorname).Append(' ').Append(kader[0].m_Name)
                              .Append(" .. ").Append(kader[kader.Count - 1].m_Vorname).Append(' ').Append(kader[kader.Count - 1].m_Name);
                        }
                        sb.Append('\n');
                    }
                }
            }
        }
        sb.Append("Sponsoren ").Append(welt.m_Firmen.m_Sponsoren.Count).Append('\n');
        return sb.ToString();
    }

    /// <summary>
    /// Empties the world and fills it with the small world.
    /// </summary>
    public static void Fuellen(Welt welt)
    {
        Ausfuehren(welt.ReInit());
        welt.m_Firmen.m_Sponsoren.Clear();

        welt.m_Startjahr = Startjahr;
        welt.m_Verbandkurz = "FIFA";
        welt.m_VerbandsPRName = "Hans Weltmann";
        welt.m_VerbandsPRGeb = Datum(1961, 4, 12);
        for (int i = 0; i < welt.beziehung.LP_Namen.Length; i++)
        {
            welt.beziehung.LP_Namen[i] = "";
        }
        // The world competitions are kept out of this small world (no qualifiers to fill them).
        foreach (Pokal pokal in new[] { welt.m_Weltmeisterschaft, welt.m_Olympia, welt.m_U20Weltmeisterschaft, welt.m_U17Weltmeisterschaft, welt.m_ClubWeltmeisterschaft })
        {
            WeltPokalAus(pokal);
        }
        welt.m_Weltmeisterschaft.m_Name = "Weltmeisterschaft";
        // The continents' friendlies take the world cup's substitutions.
        welt.m_Weltmeisterschaft.m_AuswechselMoeglichkeiten = 5;
        welt.m_Olympia.m_Name = "Olympia";
        welt.m_U20Weltmeisterschaft.m_Name = "U20 Weltmeisterschaft";
        welt.m_U17Weltmeisterschaft.m_Name = "U17 Weltmeisterschaft";
        welt.m_ClubWeltmeisterschaft.m_Name = "Club Weltmeisterschaft";

        naechsteID = 11;
        Kontinent europa = NeuerKontinent("Europa", "UEFA");
        Kontinent suedamerika = NeuerKontinent("Suedamerika", "CONMEBOL");
        welt.m_Kontinente.Add(europa);
        welt.m_Kontinente.Add(suedamerika);
        for (int land = 0; land < Kuerzel.Length; land++)
        {
            Kontinent kontinent = land < 6 ? europa : suedamerika;
            Nation nation = NeueNation(land, kontinent);
            kontinent.m_Nationen.Add(nation);
        }
        welt.m_laufendeMannschaftsID = naechsteID;

        for (int i = 0; i < Sponsoren.Length; i++)
        {
            Sponsor sponsor = new Sponsor();
            sponsor.m_Name = Sponsoren[i];
            sponsor.m_Logodatei = "";
            sponsor.m_Finanzstatus = (byte)(i % 8);
            welt.m_Firmen.m_Sponsoren.Add(sponsor);
        }
    }

    private static void WeltPokalAus(Pokal pokal)
    {
        pokal.m_istInaktiv = 1;
        pokal.m_Aktiviert = false;
    }

    private static Kontinent NeuerKontinent(string name, string verband)
    {
        Kontinent kontinent = new Kontinent();
        kontinent.m_Name = name;
        // m_Verbandkurz and the press officer are private; Validate fills them from the name.
        kontinent.m_KonTurnier.m_Name = "Kontinentalmeisterschaft " + name;
        kontinent.m_NationKonTurnier.m_Name = "Nationencup " + name;
        kontinent.m_U21KonTurnier.m_Name = "U21 Meisterschaft " + name;
        kontinent.m_U19KonTurnier.m_Name = "U19 Meisterschaft " + name;
        kontinent.m_Supercup.m_Name = "Supercup " + name;
        kontinent.m_Qualifikationen[0].m_Name = "Qualifikation Kontinent " + name;
        kontinent.m_Qualifikationen[0].m_Pokaltyp = (byte)Pokal.Pokaltyp.EMQualifikation;
        kontinent.m_Qualifikationen[1].m_Name = "Qualifikation Welt " + name;
        kontinent.m_Qualifikationen[1].m_Pokaltyp = (byte)Pokal.Pokaltyp.WMQualifikation;
        foreach (Pokal pokal in new[] { kontinent.m_KonTurnier, kontinent.m_NationKonTurnier, kontinent.m_U21KonTurnier, kontinent.m_U19KonTurnier, kontinent.m_Supercup, kontinent.m_Qualifikationen[0], kontinent.m_Qualifikationen[1] })
        {
            WeltPokalAus(pokal);
        }
        return kontinent;
    }

    private static Nation NeueNation(int land, Kontinent kontinent)
    {
        Nation nation = new Nation();
        nation.pKontinent = kontinent;
        nation.m_LandID = LandIDs[land];
        nation.m_Verbandkurz = Verbaende[land];
        nation.m_natPunkte = (ushort)(40 - land * 3);
        nation.m_NationalteamPunkte = 1;
        nation.m_Nationalteam.m_Trikotfarbe[0] = (byte)(land + 1);
        nation.m_Nationalteam.m_Trikotfarbe[1] = 0;
        // m_Trikot1/2 are private and saved from there; the constructor leaves both 0, which Load
        // turns into the pair 26/0.
        string[] vor = Vornamen[land];
        string[] nach = Nachnamen[land];
        int n = 0;

        foreach (Verein nationalteam in new[] { nation.m_Nationalteam, nation.m_NationalteamU21, nation.m_NationalteamU19 })
        {
            CoTrainer trainer = nationalteam.m_mannschaft.m_coTrainer;
            trainer.m_TrnVorname = vor[n % vor.Length];
            trainer.m_TrnName = nach[(n * 7 + 3) % nach.Length];
            trainer.m_TrnGeburtstag = Datum(1960 + n * 4, 3 + n, 10 + n);
            trainer.m_TrnKomp_Einstellung = 7;
            n++;
        }

        for (int i = 0; i < 4; i++)
        {
            SRGespann schiri = new SRGespann();
            schiri.m_Name[0] = vor[(i + 5) % vor.Length] + " " + nach[(i * 5 + 11) % nach.Length];
            schiri.m_Name[1] = vor[(i + 9) % vor.Length] + " " + nach[(i * 3 + 17) % nach.Length];
            schiri.m_Kompetenz = (byte)(5 + i % 3);
            schiri.m_Haerte = (byte)(3 + i);
            nation.m_Schiedsrichter.Add(schiri);
        }
        for (int i = 0; i < 3; i++)
        {
            nation.m_TrnVornamen.Add(vor[(i + 2) % vor.Length]);
            nation.m_TrnNamen.Add(nach[(i * 4 + 20) % nach.Length]);
            nation.m_TrnGeburtstage.Add(Datum(1965 + i * 5, 5 + i, 3 + i));
            nation.m_TrnKomp_Einstellungen.Add((byte)(4 + i));
            nation.m_ManVornamen.Add(vor[(i + 7) % vor.Length]);
            nation.m_ManNamen.Add(nach[(i * 4 + 22) % nach.Length]);
            nation.m_ManGeburtstage.Add(Datum(1963 + i * 6, 8 + i, 14 + i));
            nation.m_ManKompetenzen.Add((byte)(4 + i));
            nation.m_Amateurvereine.Add("Amateure " + Kuerzel[land] + " " + (i + 1));
            nation.m_AmateurvereineID.Add((ushort)(60000 + land * 10 + i));
            nation.m_AmateurvereineWappen.Add("");
        }

        Liga liga = new Liga(nation);
        liga.m_Name = LigaNamen[land];
        liga.m_Logo = "";
        liga.m_Rang = 1;
        // The lowest league relegates nobody (no clubs below it); a league above another
        // relegates two, which swap with the two best of the league below (Nation.AufAbstieg).
        liga.m_Absteiger = (byte)(land == 0 ? 2 : 0);
        liga.m_maxKadergroesse = 14;
        liga.m_AuswechselMoeglichkeiten = 5;
        string[] vereinsNamen = Vereine[land];
        for (int v = 0; v < vereinsNamen.Length; v++)
        {
            liga.m_Mannschaften.Add(NeuerVerein(nation, land, v, v, 1, 72 - v * 2 - (land == 0 ? 0 : land % 3), vereinsNamen[v]));
        }
        TabelleAnlegen(liga);
        nation.m_Ligen.Add(liga);
        if (land == 0)
        {
            int nummer = vereinsNamen.Length;
            for (int u = 0; u < UnterligaNamen.Length; u++)
            {
                Liga unterliga = new Liga(nation);
                unterliga.m_Name = UnterligaNamen[u];
                unterliga.m_Logo = "";
                unterliga.m_Rang = (byte)(u + 2);
                unterliga.m_Absteiger = (byte)(u + 1 < UnterligaNamen.Length ? 2 : 0);
                unterliga.m_maxKadergroesse = 14;
                unterliga.m_AuswechselMoeglichkeiten = 5;
                for (int v = 0; v < UnterligaVereine[u].Length; v++)
                {
                    unterliga.m_Mannschaften.Add(NeuerVerein(nation, land, nummer++, v, u + 2, UnterligaBasis[u] - v * UnterligaSchritt[u], UnterligaVereine[u][v]));
                }
                TabelleAnlegen(unterliga);
                nation.m_Ligen.Add(unterliga);
            }
        }

        // The three cups the constructor made: Landespokal (type 3), NationalerCup (4) and
        // LigaPokal (17). Only the national cup is played: the first clubs of each league (the
        // first league's 8 or 4; in Germany see PokalplaetzeDeutschland), from round 1, one
        // match per round.
        Pokal landespokal = nation.m_natPokale[0];
        landespokal.m_Name = PokalNamen[land];
        int[] plaetze = land == 0 ? PokalplaetzeDeutschland : new[] { liga.m_Mannschaften.Count >= 8 ? 8 : 4 };
        int teilnehmer = 0;
        landespokal.m_Teilnehmerzahlen.Add(0);
        foreach (int p in plaetze)
        {
            teilnehmer += p;
            landespokal.m_Teilnehmerzahlen.Add((ushort)teilnehmer);
        }
        int runden = (int)Math.Round(Math.Log(teilnehmer, 2));
        landespokal.m_Runden = (byte)runden;
        landespokal.m_Spielegg = 1;
        landespokal.m_EinEndspiel = 1;
        for (int i = 0; i < teilnehmer; i++)
        {
            landespokal.m_Teilnehmerbeginn.Add(1);
        }
        landespokal.m_maxKadergroesse = 14;
        landespokal.m_AuswechselMoeglichkeiten = 5;
        nation.m_natPokale[1].m_Name = "Ligacup " + Kuerzel[land];
        nation.m_natPokale[1].m_istInaktiv = 1;
        nation.m_natPokale[2].m_Name = "Ligapokal " + Kuerzel[land];
        nation.m_natPokale[2].m_istInaktiv = 1;
        return nation;
    }

    /// <summary>
    /// The league's size, its rounds and its last season's table in the clubs' order.
    /// </summary>
    private static void TabelleAnlegen(Liga liga)
    {
        liga.m_AnzahlMannschaften = (byte)liga.m_Mannschaften.Count;
        // Rounds enough for a season's 27 or 28 match days (8 clubs 4 rounds, 10 clubs 3), as small
        // leagues play each other more than twice: the calendar places a league's match days back
        // from the season's end (WeltKalender.FillLigaSpiele), so the constructor's two rounds
        // (14 match days) would start the season in December; 36 would no longer fit its days.
        // m_Spielrunden is private and saved from there.
        typeof(Liga).GetField("m_Spielrunden", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(liga, (byte)(28 / (liga.m_Mannschaften.Count - 1)));
        for (int v = 0; v < liga.m_Mannschaften.Count; v++)
        {
            liga.m_TabellenplatzAlt.Add((byte)(v + 1));
        }
    }

    /// <summary>
    /// A club: nummer is its running number in the nation (names), platz its place in its league
    /// of rank rang (money, fans and stadium shrink with both), basis its players' strength.
    /// </summary>
    private static Verein NeuerVerein(Nation nation, int land, int nummer, int platz, int rang, int basis, string name)
    {
        string[] vor = Vornamen[land];
        string[] nach = Nachnamen[land];
        Verein verein = new Verein(nation);
        verein.m_Name = name;
        verein.m_Kurzform = Kurzform(name);
        verein.m_MannschaftsID = naechsteID++;
        verein.m_Artikel = 0;
        verein.m_Gruendungsjahr = (ushort)(1890 + (land * 7 + nummer * 5) % 40);
        verein.m_Konto = (900000 - platz * 60000) / rang;
        verein.m_Wappen = "";
        verein.m_Zusatzfeld = "";
        verein.m_Amateure = name + " II";
        verein.m_Trikotfarbe[0] = (byte)((nummer * 3 + land) % 20 + 1);
        verein.m_Trikotfarbe[1] = 0;
        verein.m_Medienstadt = rang == 1 && platz < 2;

        verein.m_Fans.m_BezFans = "Fans von " + name;
        verein.m_Fans.m_FanArt = 4;
        verein.m_Fans.m_Fanaufmax = 0x53;
        verein.m_Fans.m_Fanauf = 3;
        verein.m_Fans.m_Prestigepunkte = (ushort)((100 - platz * 8) / rang);
        verein.m_Fans.m_Fanunterstuetzung = 5;
        verein.m_Fans.m_Zuschauerschnitt = (45000 - platz * 3000) / (rang * rang);

        verein.m_Stadion.m_Name = "Stadion " + name;
        verein.m_Stadion.m_Zuschauer = (uint)((50000 - platz * 3000) / (rang * rang));
        verein.m_Stadion.m_Stadionntyp = 0;

        verein.m_manager.m_ManVorname = vor[(nummer + 3) % vor.Length];
        verein.m_manager.m_ManName = nach[(nummer * 3 + 1) % nach.Length];
        verein.m_manager.m_ManGeburtstag = Datum(1962 + nummer, 1 + nummer % 12, 5 + nummer % 20);
        verein.m_manager.m_ManKompetenz = (byte)(8 - nummer % 5);
        verein.m_vorstand.m_VorsVorname = vor[(nummer + 6) % vor.Length];
        verein.m_vorstand.m_VorsName = nach[(nummer * 3 + 2) % nach.Length];
        CoTrainer trainer = verein.m_mannschaft.m_coTrainer;
        trainer.m_TrnVorname = vor[(nummer + 1) % vor.Length];
        trainer.m_TrnName = nach[(nummer * 3) % nach.Length];
        trainer.m_TrnGeburtstag = Datum(1968 + nummer, 2 + nummer % 11, 7 + nummer % 20);
        trainer.m_TrnKomp_Einstellung = (byte)(0x30 | (8 - nummer % 5));

        // Stronger clubs first: the first club of a first league has players around 72, the
        // last around 50; the leagues of the smaller nations a little weaker.
        for (int s = 0; s < KaderPositionen.Length; s++)
        {
            verein.m_mannschaft.m_Kader.Add(NeuerSpieler(land, nummer, s, basis, vor, nach));
        }
        return verein;
    }

    private static Spieler NeuerSpieler(int land, int verein, int s, int basis, string[] vor, string[] nach)
    {
        Spieler spieler = new Spieler();
        int k = verein * 18 + s;
        spieler.m_Vorname = vor[(k * 7 + land) % vor.Length];
        spieler.m_Name = nach[(k * 11 + verein) % nach.Length];
        spieler.m_KName = "";
        spieler.m_NationID[0] = LandIDs[land % LandIDs.Length];
        spieler.m_NationID[1] = 0xffff;
        spieler.m_HauptPosition = KaderPositionen[s];
        spieler.m_NebenPosition = NebenPositionen[spieler.m_HauptPosition];
        spieler.m_Rueckennr = Rueckennummern[s];
        spieler.m_Hauptfuss = (byte)(spieler.m_HauptPosition == 2 || spieler.m_HauptPosition == 6 ? 1 : 0);
        spieler.m_Koerpergroesse = (byte)(spieler.m_HauptPosition == 0 ? 190 + s % 3 : 172 + (k * 5) % 20);
        // Ages 19 to 33 in the start year.
        int alter = 19 + (k * 4) % 15;
        spieler.m_Geburtsdatum = Datum(Startjahr - alter, 1 + (k * 5) % 12, 1 + (k * 7) % 28);
        // Regulars (the first eleven by position) are a little stronger than the bench.
        int staerke = basis + (s % 2 == 0 ? 2 : -3) - (s == 1 ? 6 : 0);
        for (int i = 0; i < 15; i++)
        {
            int wert = staerke + ((i * 3 + k) % 9) - 4;
            spieler.m_Skill[i] = (byte)Math.Max(10, Math.Min(95, wert));
        }
        spieler.getStaerke();
        spieler.m_Talent = (byte)(alter < 24 ? 4 : 3);
        spieler.m_Prestige = (byte)(staerke / 4);
        spieler.m_FollowerTSD = (uint)(staerke * 10);
        spieler.m_Aussehen = (byte)((k * 3 + land) % 10);
        spieler.m_Charakter1 = 0;
        spieler.m_Charakter2 = 0;
        spieler.m_Charakter3 = 0;
        spieler.spielerVertrag.m_Vertragsdauer = (byte)(1 + k % 4);
        spieler.stats.m_Profi_seit = (ushort)(Startjahr - alter + 18);
        return spieler;
    }

    private static string Kurzform(string name)
    {
        string kurz = "";
        foreach (string teil in name.Split(' '))
        {
            if (teil.Length > 0)
            {
                kurz += char.ToUpperInvariant(teil[0]);
            }
        }
        return kurz.Length >= 2 ? kurz : name.Substring(0, Math.Min(3, name.Length)).ToUpperInvariant();
    }

    /// <summary>
    /// A date as the game stores it: year in the upper 16 bits, month and day in the two bytes
    /// below (see NationNamen.GetRandomFunktionaer).
    /// </summary>
    public static uint Datum(int jahr, int monat, int tag)
    {
        return (uint)((jahr << 16) | (monat << 8) | tag);
    }
}
