/*
 * Lights the win-line indicators of the slot machine by swapping materials on twelve lamp objects
 * arranged in three rows of four. A row number selects which lamps get the win material, and -1
 * puts every lamp back to the no-win material. Lighting a line never resets the others, so several
 * lines can stay lit together until -1 is called; Start makes that call so the display begins
 * dark.
 */
using UnityEngine;

public class GewinnAnzeige : MonoBehaviour
{
    /// <summary>
    /// Lamps are named by row (Oben, Mitte, Unten) and by column from left to right: Links,
    /// MitteLi, MitteRe, Rechts. Each one needs a Renderer, or GetComponent returns null and the
    /// assignment throws.
    /// </summary>
    public GameObject lichtMitteLinks;
    public GameObject lichtMitteMitteLi;
    public GameObject lichtMitteMitteRe;
    public GameObject lichtMitteRechts;
    public GameObject lichtObenLinks;
    public GameObject lichtObenMitteLi;
    public GameObject lichtObenMitteRe;
    public GameObject lichtObenRechts;
    public GameObject lichtUntenLinks;
    public GameObject lichtUntenMitteLi;
    public GameObject lichtUntenMitteRe;
    public GameObject lichtUntenRechts;
    public Material gewinnMaterial;
    public Material keinGewinnMaterial;

    /// <summary>
    /// Values 0 to 2 light a straight row, 3 and 4 light a zigzag line, and -1 clears all; any
    /// other value changes nothing.
    /// </summary>
    public void zeigeGewinnReihe(int reihe) {
        switch (reihe) {
            // 0 is the bottom row, 1 the middle row, 2 the top row.
            case 0:
                lichtUntenLinks   .GetComponent<Renderer>().material = gewinnMaterial;
                lichtUntenMitteLi  .GetComponent<Renderer>().material = gewinnMaterial;
                lichtUntenMitteRe .GetComponent<Renderer>().material = gewinnMaterial;
                lichtUntenRechts  .GetComponent<Renderer>().material = gewinnMaterial;
                break;
            case 1:
                lichtMitteLinks   .GetComponent<Renderer>().material = gewinnMaterial;
                lichtMitteMitteLi  .GetComponent<Renderer>().material = gewinnMaterial;
                lichtMitteMitteRe .GetComponent<Renderer>().material = gewinnMaterial;
                lichtMitteRechts  .GetComponent<Renderer>().material = gewinnMaterial;
                break;
            case 2:
                lichtObenLinks   .GetComponent<Renderer>().material = gewinnMaterial;
                lichtObenMitteLi  .GetComponent<Renderer>().material = gewinnMaterial;
                lichtObenMitteRe .GetComponent<Renderer>().material = gewinnMaterial;
                lichtObenRechts  .GetComponent<Renderer>().material = gewinnMaterial;
                break;
            // Runs from the top-left pair through the two centre lamps of the middle row down to
            // the bottom-right pair.
            case 3:
                lichtObenLinks   .GetComponent<Renderer>().material = gewinnMaterial;
                lichtObenMitteLi  .GetComponent<Renderer>().material = gewinnMaterial;
                lichtMitteMitteLi  .GetComponent<Renderer>().material = gewinnMaterial;
                lichtMitteMitteRe .GetComponent<Renderer>().material = gewinnMaterial;
                lichtUntenMitteRe .GetComponent<Renderer>().material = gewinnMaterial;
                lichtUntenRechts  .GetComponent<Renderer>().material = gewinnMaterial;
                break;
            // Mirror of case 3, from the bottom-left pair through the middle to the top-right
            // pair.
            case 4:
                lichtUntenLinks   .GetComponent<Renderer>().material = gewinnMaterial;
                lichtUntenMitteLi  .GetComponent<Renderer>().material = gewinnMaterial;
                lichtMitteMitteLi  .GetComponent<Renderer>().material = gewinnMaterial;
                lichtMitteMitteRe .GetComponent<Renderer>().material = gewinnMaterial;
                lichtObenMitteRe  .GetComponent<Renderer>().material = gewinnMaterial;
                lichtObenRechts   .GetComponent<Renderer>().material = gewinnMaterial;
                break;
            // Resets all twelve lamps; it is the only case that removes the win material.
            case -1:
                lichtObenLinks   .GetComponent<Renderer>().material = keinGewinnMaterial;
                lichtObenMitteLi  .GetComponent<Renderer>().material = keinGewinnMaterial;
                lichtObenMitteRe .GetComponent<Renderer>().material = keinGewinnMaterial;
                lichtObenRechts   .GetComponent<Renderer>().material = keinGewinnMaterial;
                lichtMitteLinks   .GetComponent<Renderer>().material = keinGewinnMaterial;
                lichtMitteMitteLi  .GetComponent<Renderer>().material = keinGewinnMaterial;
                lichtMitteMitteRe .GetComponent<Renderer>().material = keinGewinnMaterial;
                lichtMitteRechts  .GetComponent<Renderer>().material = keinGewinnMaterial;
                lichtUntenLinks  .GetComponent<Renderer>().material = keinGewinnMaterial;
                lichtUntenMitteLi .GetComponent<Renderer>().material = keinGewinnMaterial;
                lichtUntenMitteRe.GetComponent<Renderer>().material = keinGewinnMaterial;
                lichtUntenRechts .GetComponent<Renderer>().material = keinGewinnMaterial;
                break;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        zeigeGewinnReihe(-1);
    }

    

}
