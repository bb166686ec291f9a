using UnityEngine;

/// <summary>
/// Holds the full-screen backgrounds of the holiday, sick, loss and game-over screens and the
/// tournament backgrounds. Urlaubshintergruende[0] is the stay-at-home picture and [n] the picture
/// of the booked destination n (1..20). Pictures the scene does not assign are blank placeholders
/// named after what they show.
/// </summary>
public class Urlaubsbilder_Token : MonoBehaviour
{
    public static Urlaubsbilder_Token instance;

    public Texture2D[] Urlaubshintergruende = new Texture2D[21];
    public Texture2D ankunftHintergrund;
    public Texture2D krankHintergrund;
    public Texture2D anlageverlustHintergrund;
    public Texture2D gameOverHintergrund;
    public Texture2D[] TurnierBG = new Texture2D[2];

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);

        for (int i = 0; i < Urlaubshintergruende.Length; i++)
        {
            if (Urlaubshintergruende[i] == null)
                Urlaubshintergruende[i] = Platzhalter(i == 0 ? "Urlaub_zuHause" : "Urlaub_" + i);
        }
        if (ankunftHintergrund == null)
            ankunftHintergrund = Platzhalter("Urlaub_Ankunft");
        if (krankHintergrund == null)
            krankHintergrund = Platzhalter("Krank");
        if (anlageverlustHintergrund == null)
            anlageverlustHintergrund = Platzhalter("Anlageverlust");
        if (gameOverHintergrund == null)
            gameOverHintergrund = Platzhalter("GameOver");
        for (int i = 0; i < TurnierBG.Length; i++)
        {
            if (TurnierBG[i] == null)
                TurnierBG[i] = Platzhalter("TurnierBG_" + i);
        }
    }

    private static Texture2D Platzhalter(string name)
    {
        Texture2D bild = new Texture2D(1920, 1080);
        bild.name = name;
        return bild;
    }
}
