/// <summary>
/// Static tuning values only; nothing here reads them, so each value's effect depends on the code
/// that compares against it.
/// </summary>
public class SC_SettingTraining
    {
        /// <summary>
        /// Erfolgsgrenze in der Trainingseinheit
        /// </summary>
        public static int trainingseinheitErfolgGrenze = 90;

        // Intensität des Folgens bonus beim Spiel (in Prozent, höheres ergebnis erzeugt kleineren Bonus)
        public static int genauFolgenBonus = 90; //hoher Bonus noch höhere Fitnesskosten
        /// <summary>
        /// Lower values mean a bigger bonus, so genauFolgenBonus at 90 beats nichtFolgenBonus at
        /// 98.
        /// </summary>
        public static int weitgehendFolgenBonus = 92; //Bonus noch höhere Fitnesskosten
        public static int ziemlichFolgenBonus = 94;
        public static int kaumFolgenBonus = 96;
        public static int nichtFolgenBonus = 98; //kein Bonus, geringste Fitnesskosten

        //Bonus bei zu hohem Einsatz Gefallen bekommen (in Prozent , höheres ergebnis erzeugt kleineren Bonus)
        public static int gefallenBonus = 90; //noch mehr Fitnesskosten als bei "hochEinsatz"

        //Bonus bei gewissem Einsatz Spiel mit weniger Fitnesskosten
        public static int allesGebenEinsatzBonus = 98; //kleiner Bonus aber höhere Fitnesskosten
        /// <summary>
        /// Same scale as the follow bonuses: a lower number gives a larger bonus.
        /// </summary>
        public static int hochEinsatzBonus = 94;
        public static int normalEinsatzBonus = 90; // normale Fitnesskosten
        public static int wenigEinsatzBonus = 92; //etwas geringere Fitnesskosten
        public static int sparflammeEinsatzBonus = 94; //doch geringere Fitnesskosten aber auch geringere Bewertung

        //allesGeben Fitnesskosten pro Monat Minus -2 bis -4
        public static sbyte[] allesGebenFitnessKosten = { -2, -3, -4 };


        //hochEinsatz Fitnesskosten pro Monat -1 bis -3
        public static sbyte[] hochEinsatzFitnessKosten = { -1, -2, -3 };

        //normalEinsatz Fitnesskosten pro Monat keine Fitnesskosten
        public static sbyte[] normalEinsatzFitnessKosten = { 0, 0, 0 };


        //wenigEinsatz Fitnesskosten pro Monat +1
        public static sbyte[] wenigEinsatzFitnessKosten = { 1, 1, 1 };


        //sparflammeEinsatz Fitnesskosten pro Monat + 2
        public static sbyte[] sparflammeEinsatzFitnessKosten = { 2, 2, 2 };

        //Sonderschicht kostet -2 zusätzliche Fitness Einheiten
        public static sbyte sonderschichtFitnessKosten = -2;

        //Grenzwerfte der Fitnessregeneration an freien Tagen
        public static int fitnessRegenerationMin = 30;
        /// <summary>
        /// Must stay at or above fitnessRegenerationMin for a min to max range to be valid.
        /// </summary>
        public static int fitnessRegenerationMax = 60;


        //Trainingstagesatz pro Tag von 0 bis 5
        /*5 Perfekte bedingungen für Training, 4 hervorragende Bedingungen für Training, 3 gute Bedingungen für Training, 2 normale Bedingungen für Training,
           1 nicht ideale Bedingungen für Training, 0 schlechte Bedingungen für Training*/

        //Festlegung Grenzwerte für Tage
        public static int weltklasseTrainingsTag = 5;
        public static int hervorragendTrainingsTag = 4;
        public static int superTrainingsTag = 3;
        public static int normalTrainingsTag = 2;
        public static int nichtDeinTagTrainingsTag = 1;
        public static int duerftigTrainingsTag = 0;
        /// <summary>
        /// Shares 0 with duerftigTrainingsTag, so a day rating of 0 alone cannot tell these two
        /// apart.
        /// </summary>
        public static int miserabelTrainingsTag = 0;


        //Festlegung Boni für Tage
        public static int weltklasseAufstellungsBonus = 50;
        public static int hervorragendAufstellungsBonus = 30;
        public static int superAufstellungsBonus = 30;
        public static int normalAufstellungsBonus = 30;
        public static int nichtDeinTagAufstellungsBonus = 40;
        public static int duerftigAufstellungsBonus = 40;
        public static int miserabelAufstellungsBonus = 40;

        /*Alterssetting der Spieler*/
        /*Grenze für Bonus einer zweiten Trainingseinheit für Spieler (in %) */
        public static int wahrscheinlichkeitsGrenzeZweiteTrainingsEinheit = -1;

        /*Grenze für Bonus einer dritten Trainingseinheit für Spieler (in %) */
        public static int wahrscheinlichkeitsGrenzeDritteTrainingsEinheit = 4;

        /*Grenze für Bonus einer vierten Trainingseinheit für Spieler, wofür eine 2te Spieleinsheit am Tag notwendig wird (in %)*/
        public static int wahrscheinlichkeitsGrenzeVierteTrainingsEinheit = 12;

        /*Altersstufen des Spielers in verschiedende Alterstufen unterteilt*/
        /* Alter (z.b. bis 25 Jahren)*/
        public static int ersteAltersstufeObergrenze = 25;
        public static int zweiteAltersstufeObergrenze = 30;
        public static int dritteAltersstufeObergrenze = 33;
        public static int vierteAltersstufeObergrenze = 36;

        /* Wertabzug in den Altersstufen */
        public static int ersteAltersstufeWertabzug = 0;
        public static int zweiteAltersstufeWertabzug = 0;
        public static int dritteAltersstufeWertabzug = 0;
        public static int vierteAltersstufeWertabzug = 0;

        public static int zeitkostenSpecialSkillTraining = 1;
        public static int zeitkostenSonderschicht = 1;

        /*Skillanstiegssetting*/
        public static int skillFallZufall = 100000;
        /// <summary>
        /// Thresholds checked against a draw up to skillFallZufall, so 1000 of 100000 is a 1%
        /// chance per draw.
        /// </summary>
        public static int[] skillFallGrenze = { 1000, 2000, 3000 };

        /*KI Spieler*/
        /*Frische Setting*/
        public static int kiSpielerFrischeAbzugGrenze = 40;
        /// <summary>
        /// Min is more negative than Max; a random range must go from Min to Max or the order
        /// flips.
        /// </summary>
        public static int kiSpielerFrischeAbzugMin = -3;
        public static int kiSpielerFrischeAbzugMax = -1;

        public static int kiSpielerFrischePendelGrenze = 30;
        /// <summary>
        /// Symmetric around zero, so freshness can drift either way by up to 2.
        /// </summary>
        public static int kiSpielerFrischePendelMin = -2;
        public static int kiSpielerFrischePendelMax = 2;

        public static int kiSpielerFrischeAuffuellMin = 1;
        public static int kiSpielerFrischeAuffuellMax = 2;
        /// <summary>
        /// Added to freshness once per season, separate from the per-step refill range above.
        /// </summary>
        public static int kiSpielerSaisonFrischeAuffuellung = 30;
    }
