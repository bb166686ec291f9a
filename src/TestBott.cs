/*
 * Holds three static flags, all false by default; both methods are empty.
 */
using UnityEngine;


public class TestBott : MonoBehaviour {

    public static bool AlleSpieleSimulieren = false;
    public static bool ImmerTrainingCo = false;
    public static bool entwicklerTurbo = false; 

	void Start () {
	}

    public void schnellerAblauf() {
    }
}
