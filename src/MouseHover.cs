/*
 * Data-only component holding a hover text mesh and one or several object layers.
 */
using UnityEngine;
using TMPro;
public class MouseHover : MonoBehaviour
{
    public bool Multi;
    public GameObject ObjectLayer;
    public GameObject[] ObjectLayerMulti=new GameObject[0];
    public TextMeshPro hoverTextmesh;
}
