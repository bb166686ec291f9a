/*
 * Runs as a singleton that dresses the hall's advertising boards. The league board and three
 * groups of sponsor boards each get their own material when it has a main texture, and Trans
 * otherwise. This runs at Start, and UpdateSponsorWand is public, so it can be rerun after the
 * materials' textures change.
 */
using UnityEngine;

public class WandControll : MonoBehaviour
{
    public MeshRenderer Liga;

    /// <summary>
    /// Each group is an array, so one sponsor material can cover several boards.
    /// </summary>
    public MeshRenderer[] Spons1 = new MeshRenderer[1];
    public Material Sponsor1;

    public MeshRenderer[] Spons2 = new MeshRenderer[1];
    public Material Sponsor2;

    public MeshRenderer[] Spons3 = new MeshRenderer[1];
    public Material Sponsor3;

    public  Material Trans;
    public  Material LigaMat;


    public static WandControll instance;
    void Awake()
    {
        // A second instance destroys its whole GameObject, not just this component.
        if (instance == null)
        {
            instance = this;
            return;
        }
        Destroy(gameObject);
    }


    void Start()
    {
       UpdateSponsorWand();
    }

    public void UpdateSponsorWand()
    {

        // Ligalogo
        if (LigaMat.mainTexture != null)
        {
            Liga.material = LigaMat;
        }
        else
        {
            Liga.material = Trans;
        }


        //Haupglogo dependend of Firstlogo Availabel
        if (Sponsor1.mainTexture != null)
        {
            for (int i = 0; i < Spons1.Length; i++)
            {
                Spons1[i].material = Sponsor1;
            }
        }
        else
        {
            for (int i = 0; i < Spons1.Length; i++)
            {
                Spons1[i].material = Trans;
            }
        }

        if (Sponsor2.mainTexture != null)
        {
            for (int i = 0; i < Spons2.Length; i++)
            {
                Spons2[i].material = Sponsor2;
            }
        }
        else
        {
            for (int i = 0; i < Spons2.Length; i++)
            {
                Spons2[i].material = Trans;
            }
        }

        if (Sponsor3.mainTexture != null)
        {
            for (int i = 0; i < Spons3.Length; i++)
            {
                Spons3[i].material = Sponsor3;
            }
        }

        else
        {
            for (int i = 0; i < Spons3.Length; i++)
            {
                Spons3[i].material = Trans;
            }
        }
    }
}
