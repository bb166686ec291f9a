/*
 * Slows playback to SlowMoSpeed while its object is active in scene 0 or 1, and restores speed 1
 * when it is switched off.
 */
using UnityEngine;

public class SlowMo : MonoBehaviour
{
    public static SlowMo instance;
    public SSC_AblaufChance ablauf;
    public float SlowMoSpeed;

    /// <summary>
    /// Speed is reset to 1 before the first instance registers itself and hides its object.
    /// </summary>
    void Awake() {
        TimelineTimeScale.SetSpeed(1f);
        if (instance == null) {
            instance = this;
            gameObject.SetActive(false);
        }
    }

    void OnEnable() {
        switch (ablauf.Szene) {
            case 0:
                TimelineTimeScale.SetSpeed(SlowMoSpeed);
                break;
            case 1:
                TimelineTimeScale.SetSpeed(SlowMoSpeed);
                break;
        }
        Debug.Log("Speed");
    }

    void OnDisable() {
        switch (ablauf.Szene) {
            case 0:
                TimelineTimeScale.SetSpeed(1);
                break;
            case 1:
                TimelineTimeScale.SetSpeed(1);
                break;
        }
    }
}
