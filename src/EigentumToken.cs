using UnityEngine;

/// <summary>
/// Holds the pictures of possessions and properties. EigentumBilder is indexed by
/// Eigentum.m_IDNummer (17 is the painting on the office wall); ImmobilienBilder[0] is the "no own
/// home" picture and a property's picture is ImmobilienBilder[m_IDNummer + 1]. Pictures the scene
/// does not assign are blank placeholders named after what they show.
/// </summary>
public class EigentumToken : MonoBehaviour
{
    public static EigentumToken instance;

    public Texture2D[] EigentumBilder = new Texture2D[40];
    public Texture2D[] ImmobilienBilder = new Texture2D[11];

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);

        for (int i = 0; i < EigentumBilder.Length; i++)
        {
            if (EigentumBilder[i] == null)
                EigentumBilder[i] = Platzhalter("Eigentum_" + i);
        }
        for (int i = 0; i < ImmobilienBilder.Length; i++)
        {
            if (ImmobilienBilder[i] == null)
                ImmobilienBilder[i] = Platzhalter(i == 0 ? "Immobilie_Mietwohnung" : "Immobilie_" + (i - 1));
        }
    }

    private static Texture2D Platzhalter(string name)
    {
        Texture2D bild = new Texture2D(512, 512);
        bild.name = name;
        return bild;
    }
}
