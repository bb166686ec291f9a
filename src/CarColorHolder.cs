/*
 * Holds a single public car colour and has no behaviour of its own.
 */
using UnityEngine;

public class CarColorHolder : MonoBehaviour
{
    public Color car_color;
}
