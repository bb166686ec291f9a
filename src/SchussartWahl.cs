/*
 * Shows a shot-type sprite, starting from the first whenever enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class SchussartWahl : MonoBehaviour
{
    public Sprite[] Schussart = new Sprite[3];
    public Image Schussbild;
    public int dieSchussart;

    void OnEnable() {
        dieSchussart = 0;
        Schussbild.sprite = Schussart[dieSchussart];
    }
public void ChangeSchussart() {
       // Wraps after the last entry, so three sprites cycle 0, 1, 2, 0.
       if(dieSchussart < Schussart.Length-1) { dieSchussart++; } else { dieSchussart = 0; }
       Schussbild.sprite = Schussart[dieSchussart];
    }
}
