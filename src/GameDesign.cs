/*
 * Holds static integer tuning values that other code reads. By its own comment, ZufallRehaBesser
 * counts 10000 as 100 percent.
 */
using UnityEngine;

public class GameDesign
{
    public static int ZufallFitnessTrainerTrainnigsBonus = 5000;
    public static int ZufallPhysiosTrainerTrainnigsBonus = 5000;
    public static int ZufallRehaBesser = 10000; // 10000 = 100%  7500 = 75%
    public static int GluecksVerlustReha = 5000;
    public static int GesundheitsverlustReha = 5000;       
}        
