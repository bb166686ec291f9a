/*
 * Hides the Ticker object while a player chance runs and shows it again afterwards.
 */
using UnityEngine;

public class SSC_SpielerChance_GUI : MonoBehaviour
{
    public GameObject Ticker;
    public void SpielerChanceStarten() {
        Ticker.SetActive(false);

    }
    public void SpielerChanceBeenden() {
        Ticker.SetActive(true);
    }
}
