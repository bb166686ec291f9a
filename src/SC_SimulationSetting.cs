/// <summary>
/// Simulation tuning; ZufallStaerke 30 spreads skills 8 to 12 into a 5.6 to 15.6 range.
/// </summary>
public class SC_SimulationSetting
{

    /*Die Zufallsstärke bestimmt, wie groß die Zufallsfaktoren auf die Fähigkeiten stehen
     *Beispiel Zufallsstärke 10% hat Faktor 10 neben sich. Die Fähigkeiten liegen bei 8,10,12 dann ergibt sich als Obere Grenze im Zufallsspiel 12*1.1 = 13.2 und als untere Grenze ergibt sich 8*0.9 = 7.2
     * Bei einem höheren Faktor werden die Fähigkeiten weiter auseinanderrücken, bei einem kleineren Faktor werden sie näher zusammenrücken
     */
    public static float ZufallStaerke = 30;

    public static float Abseitsanzahl = 10;

    /*Aktuell*/
    public static float Torschusssanzahl = 30;
    /// <summary>
    /// 200 percent means twice as many chances without a goal as goals.
    /// </summary>
    public static int Chancen_ohneTorProzent = 200;
    public static int SimSpielEigeneXGoalsTeiler = 2;
    public static int AssistsbeiTorschuss = 100;
}
