/// <summary>
/// Codes of titles and cup kinds as Spieler uses them for bans (obGesperrt, SpielBeenden) and
/// titles (Titelgewinn). A cup kind or title code is the cup's Pokal.Pokaltyp, the number that
/// Verein.Titelgewinn and the matches pass on; a continental cup comes with its place in the
/// continent's list as KontinentalPokalTyp. ChampionsLeague, Europapokal1,
/// EuropaConferenceLeague and Meisterschaft are the season-history codes of
/// NutzerSaisonHistorie.pokal for titles that have no cup kind of their own.
/// </summary>
public static class SpielfeldLib
{
    public static class Enums
    {
        public enum Pokal
        {
            ChampionsLeague = 0,
            Europapokal1 = 1,
            EuropaConferenceLeague = 2,
            Meisterschaft = 3,

            Kontinentalpokal = 1,   // Pokaltyp.Europapokal
            Europapokal2 = 2,       // Pokaltyp.KontinentalSuperCup
            Pokal = 3,              // Pokaltyp.Landespokal
            Euromeister = 5,        // Pokaltyp.Kontinentalmeisterschaft
            Weltmeister = 6,        // Pokaltyp.Weltmeisterschaft
            Europameister = 7,      // Pokaltyp.PokalSuperCup
            Olympia = 8,            // Pokaltyp.Olympiade
            Weltpokal = 13,         // Pokaltyp.ClubWM
            LigaCup = 14,           // Pokaltyp.KontinentalCup
            Ligapokal = 17          // Pokaltyp.LigaPokal
        }

        /// <summary>
        /// The cup kinds a player can be banned for, as Pokal.Pokaltyp numbers.
        /// </summary>
        public enum PokalTyp
        {
            Kontinentalpokal = 1,                       // Pokaltyp.Europapokal
            keinKontinentalpokalKeinNationaler = 3,     // Pokaltyp.Landespokal
            Ligapokal = 17                              // Pokaltyp.LigaPokal
        }

        /// <summary>
        /// The place of a continental cup in its continent's list (see Pokal's title handling).
        /// </summary>
        public enum KontinentalPokalTyp
        {
            ChampLeague = 0,
            Europapokal1 = 1,
            LigaConference = 2
        }
    }
}
