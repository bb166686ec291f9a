/*
 * Hides the red card, yellow card and whistle objects at start; ResetSchiri and ShowSchiri only
 * toggle the referee mesh, never those three objects.
 */
using UnityEngine;

public class SchiriVerhalten : MonoBehaviour
{
    public GameObject RoteKarte;
    public GameObject GelbeKarte;
    public GameObject Pfeife;
    public GameObject meshSchiri;
    // Start is called before the first frame update
    void Start()
    {
        HideAll();
    }

    void HideAll()
    {
        RoteKarte.SetActive(false);
        GelbeKarte.SetActive(false);
        Pfeife.SetActive(false);
    }

    public void ResetSchiri()
    {
        meshSchiri.SetActive(false);
    }

    public void ShowSchiri()
    {
        meshSchiri.SetActive(true);
    }
}
