using UnityEngine;

public class CarColor : MonoBehaviour
{
    public Color car_color;

    public void SetFarbe(int matIndex, Color Farb)
    {
        var ebon = gameObject.GetComponent<Renderer>();

        car_color = Farb;
        // Renderer.materials gives this renderer its own material instances, so shared materials
        // are not changed.
        ebon.transform.GetComponent<Renderer>().materials[matIndex].color = Farb;//Set the desired material's color depenging on what you did in the inspector for the materialindex
    }
}
