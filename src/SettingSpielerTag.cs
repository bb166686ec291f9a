public class SettingSpielerTag
{
    /// <summary>
    /// Out of 1000: an event needs a draw above 992, roughly 0.7% per check.
    /// </summary>
    public static int verletzungsWahrscheinlichkeitsGrenze = 992;
    /// <summary>
    /// Set lower than the injury limit, so illness is slightly more likely, about 1% per check.
    /// </summary>
    public static int krankheitsWahrscheinlichkeitsGrenze = 989;
    //Skills Schwanken von 0 bis 20. Treten Verletzungseffekte auf wird ein Wochenereignis Wert objJobSchwanker+5 und von 0 wer kleiner ist
    //Bei einem Skillwert von 20 ergibt sich Max Wert 5+20=25 und eine WK 25/1000 also 2.5% pro Woche
    //Bei einem Skillwert von 10 ergibt sich Max Wert 5+10=15 und eine WK 15/1000 also 1, 5% pro Woche
    //Bsp. bei einem Wert von 20  ergibt sich ein MaxWert1000-25 = 975 der Wert obj.objJobSchwanker+5<ZufallsWert muss ausreichten um ein Ereignis aus zu lösen.
    public static int wochenEreignisWahrscheinlichkeitsGrenze = 0;
    //Anwesend am Tag 1 wenn der ZufallsWert < ( GrenzWert - (Skillwert+(TrainingstagFaktor*10))) , 1000, tritt das Ereignis ein wird der Spieler entsprechend geschont und zwar zwischen der 5. Minute bis 30. Minute
    public static int trainingsEreignisWahrscheinlichkeitsGrenze = 0;
}
