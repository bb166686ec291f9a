/*
 * Ends the current chance phase when switched on: scene 0 moves to Phase2, scene 1 to Ende, and
 * playback speed returns to 1.
 */
using UnityEngine;

public class SceneReadyChecker : MonoBehaviour
{
    public SchiriScript schiriScript;

    public static int currentScene;
    public static SceneReadyChecker instance;
    public SSC_AblaufChance ablauf;

    /// <summary>
    /// The first instance registers itself statically and hides its object, so a later activation
    /// fires OnEnable.
    /// </summary>
    void Awake() {
        if (instance == null) {
            instance = this;
            gameObject.SetActive(false);
        }
    }

    void OnEnable() {
        switch(ablauf.Szene) {
            case 0:
                ablauf.PhaseBeenden(SSC_SpielerChance_SM.SpielerChanceState.Phase2);
                break;
            case 1:
                ablauf.PhaseBeenden(SSC_SpielerChance_SM.SpielerChanceState.Ende);
                break;
        }
        TimelineTimeScale.SetSpeed(1);
    }

    public void EndeSzenen_Text() {
        Debug.Log("EndeSzenen_Text");
    }

}
