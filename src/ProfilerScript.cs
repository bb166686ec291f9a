/*
 * Toggles a profiler panel with the P key and can start calling CreateNeueMannschaften every three
 * seconds until stopped.
 */
using UnityEngine;

public class ProfilerScript : MonoBehaviour
{
   
    public GameObject panelProfiler;
    public UnityEngine.UI.Text textDurchlauf;

  

    private int durchlauf;


    void Start()
    {
        // The panel starts hidden whatever its state in the scene.
        panelProfiler.SetActive(false);
    }

    void Update()
    {
        if (Input.GetKeyDown("p"))
        {
            if (panelProfiler.activeSelf)
            {
                panelProfiler.SetActive(false);
            }
            else
            {
                panelProfiler.SetActive(true);
            }
        }
    }


    public void Profiler_Mannschaftswechsel()
    {
        Debug.Log("Profiler_Mannschaftswechsel");

        durchlauf = 0;
        // The first call happens at once and then repeats every 3 seconds. Calling this again adds
        // another repetition; Stop_Mannschaftswechsel cancels every pending invoke on this
        // component.
        InvokeRepeating("CreateNeueMannschaften", 0.0f, 3f);
    }

    public void Stop_Mannschaftswechsel()
    {
        CancelInvoke();
    }

    void CreateNeueMannschaften()
    {
       
    }


   
}
