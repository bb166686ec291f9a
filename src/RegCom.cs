using UnityEngine;

public class RegCom : MonoBehaviour
{


    public static string Key = "Software\\valtalix\\Handball Manager 2021";

    
    public static void SetKey (int Wert)
    {

    }


    private void Update()
    {
        // Keys are checked in order with early returns, so when several are held only the first
        // match fires: P before O before I.
        if (Input.GetKey(KeyCode.P))
        {
            Debug.Log("Press pn");
            SetKey(4);
            return;
        }
        if (Input.GetKey(KeyCode.O))
        {
            Debug.Log("Press on");
            SetKey(8);
            return;
        }
        if (Input.GetKey(KeyCode.I))
        {
            Debug.Log("Press pn");
            SetKey(12);
            return;
        }

    }
}
