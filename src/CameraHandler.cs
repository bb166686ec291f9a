/*
 * Passes each public call unchanged to the Roulette or Menu set in the inspector. Both references
 * must be assigned there.
 */
using UnityEngine;

public class CameraHandler : MonoBehaviour
{
    [SerializeField]
    private Roulette roulette;
    [SerializeField]
    private Menu menu;
    public void CameraAnimationEnd()
    {
        roulette.EndSpin();
    }
    public void OpenBlackJack()
    {
        menu.OpenBlackJack();
    }
    public void OpenRoulette()
    {
        menu.OpenRoulette();
    }
}
