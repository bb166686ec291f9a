// The game's scenes made in code, as the Unity scenes would hold them: each builder makes the
// scene's GameObjects with the project's own components and sets the fields the scene would set.
// Missing art (textures, fonts, skins) is a blank placeholder.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.StandIn;

public static class Szenen
{
    /// <summary>Scene 0, the intro: the two intro videos and the choice of language between them.</summary>
    public static void Intro()
    {
        UnityEngine.StandIn.Player.Build(() =>
        {
            GameObject intro = new GameObject("Intro");
            IntroScene szene = intro.AddComponent<IntroScene>();
            GameObject kamera = new GameObject("Main Camera");
            kamera.AddComponent<Camera>();
            szene.vp = kamera.AddComponent<UnityEngine.Video.VideoPlayer>();
            szene.vClips = new[] { new UnityEngine.Video.VideoClip("Intro1", 3f, 25), new UnityEngine.Video.VideoClip("Intro2", 3f, 25) };
            szene.rt = new RenderTexture(1920, 1080, 0) { name = "Intro" };
            KunstFuellen(szene);
        });
    }

    /// <summary>Scene 1, LoadLevel: the art tokens and the message data, which live on through
    /// the other scenes, and the loading screen, which then loads MainLevel.</summary>
    public static void LoadLevel()
    {
        UnityEngine.StandIn.Player.Build(() =>
        {
            GameObject token = new GameObject("GUI_Token");
            GUI_Token guiToken = token.AddComponent<GUI_Token>();
            guiToken.spielerbilderToken = new GameObject("Spielerbilder").AddComponent<SpielerbilderToken>();
            guiToken.trainerbilderToken = new GameObject("Trainerbilder").AddComponent<TrainerBilderToken>();
            guiToken.zeitungsPoolToken = new GameObject("Zeitungsbilder").AddComponent<ZeitungsBilderpoolToken>();
            GameObject tokens = new GameObject("Tokens");
            tokens.AddComponent<Wappen_Token>();
            tokens.AddComponent<Tutorial_Token>();
            tokens.AddComponent<PokaleToken>();
            tokens.AddComponent<Urlaubsbilder_Token>();
            tokens.AddComponent<BeraterBilderToken>();
            tokens.AddComponent<FreundinBilderToken>();
            tokens.AddComponent<Autobilder_Token>();
            tokens.AddComponent<EigentumToken>();
            tokens.AddComponent<VIDEO_Token>();
            tokens.AddComponent<Einstellungen>();
            GameObject trikots = new GameObject("Trikots");
            GameObject laden = new GameObject("LoadTexture");
            laden.AddComponent<LoadTexture>().trikot_Token = trikots.AddComponent<Trikot_Token>();
            laden.AddComponent<Grafik_LoadLevel>().guiToken = guiToken;
            GameObject editor = new GameObject("NachrichtenEditor");
            NachrichtenEditor nachrichten = editor.AddComponent<NachrichtenEditor>();
            nachrichten.AlleAktionen = editor.AddComponent<NutzerAktionen>();
            nachrichten.AlleEvents = editor.AddComponent<NutzerEvents>();
            nachrichten.AlleInterviewFragen = editor.AddComponent<NutzerInterviews>();
            foreach (GameObject go in new[] { token, guiToken.spielerbilderToken.gameObject, guiToken.trainerbilderToken.gameObject, guiToken.zeitungsPoolToken.gameObject, tokens, trikots, laden, editor })
                foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) KunstFuellen(mb);
        });
    }

    /// <summary>Scene 2, MainLevel: the game's managers and the screens' GUI.</summary>
    public static void MainLevel()
    {
        UnityEngine.StandIn.Player.Build(() =>
        {
            GameObject level = new GameObject("LevelControll");
            level.AddComponent<LevelControll>();
            level.AddComponent<RenderPiplineManager>();
            GameObject musik = new GameObject("MusicPlayer");
            musik.AddComponent<AudioSource>();
            musik.AddComponent<Music_Token>();
            musik.AddComponent<MusicPlayer>();

            GameObject main = new GameObject("Main");
            Main m = main.AddComponent<Main>();
            m.loadClass = main.AddComponent<LoadClass>();
            m.steamStatCommunicator = main.AddComponent<SteamStatCommunicator>();
            Sprache sprache = main.AddComponent<Sprache>();
            main.AddComponent<DBSprache>();
            main.AddComponent<AktionenSprache>();
            main.AddComponent<EreignisseSprache>();
            main.AddComponent<InterviewSprache>();
            main.AddComponent<Invoker>();
            main.AddComponent<KeyboardInput>().sp = sprache;

            GameObject grafik = new GameObject("Grafik");
            grafik.AddComponent<HandyManager>().guiMenue = grafik.AddComponent<GUIMenue>();
            Main_Grafik mainGrafik = grafik.AddComponent<Main_Grafik>();
            grafik.AddComponent<Main_Grafik_Ebene2>().mainGrafik = mainGrafik;
            grafik.AddComponent<Main_Grafik_Ebene3>().mainGrafik = mainGrafik;

            foreach (GameObject go in new[] { main, grafik, level, musik })
                foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) KunstFuellen(mb);
        });
    }

    /// <summary>The scenes, under the build indices that the game loads.</summary>
    public static void Registrieren()
    {
        UnityEngine.StandIn.Player.RegisterScene("Intro", 0, Intro);
        UnityEngine.StandIn.Player.RegisterScene("LoadLevel", 1, LoadLevel);
        UnityEngine.StandIn.Player.RegisterScene("MainLevel", 2, MainLevel);
        Szene("Buero", 3, Enums.LevelScenes.Buero);
        Szene("Wohnzimmer", 4, Enums.LevelScenes.Wohnzimmer);
        Szene("Trainingsplatz", 5, Enums.LevelScenes.Trainigsplatz);
        Szene("Stadion", 6, Enums.LevelScenes.Stadion);
        Szene("Umkleide", 7, Enums.LevelScenes.Umkleide);
        Szene("Casino", 8, Enums.LevelScenes.Casino);
        Szene("Garage", 9, Enums.LevelScenes.Garage);
        Szene("Torschau", 10, Enums.LevelScenes.Torschau);
        Szene("Spieltagsschau", 11, Enums.LevelScenes.Spieltagsschau);
        Szene("Spielengine", 12, Enums.LevelScenes.Spielengine);
        Szene("Preisverleihung", 13, Enums.LevelScenes.Preisverleihung);
    }

    /// <summary>A room scene: its LevelLoaded tells LevelControll which scene became ready.</summary>
    static void Szene(string name, int index, Enums.LevelScenes welche)
    {
        UnityEngine.StandIn.Player.RegisterScene(name, index, () => UnityEngine.StandIn.Player.Build(() =>
        {
            GameObject raum = new GameObject(name);
            raum.AddComponent<LevelLoaded>().RendererNr = welche;
        }));
    }

    /// <summary>Fills the art fields that the scene would set (textures, fonts, skins, materials,
    /// sounds and videos) with blank placeholders, and art arrays up to the entries that the code reads.</summary>
    public static void KunstFuellen(MonoBehaviour mb)
    {
        foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
        {
            Type t = f.FieldType;
            if (t.IsArray && IstKunst(t.GetElementType()))
            {
                Array alt = (Array)f.GetValue(mb);
                Array neu = Array.CreateInstance(t.GetElementType(), Math.Max(alt == null ? 0 : alt.Length, Kunstfelder));
                for (int i = 0; i < neu.Length; i++)
                    neu.SetValue(alt != null && i < alt.Length && alt.GetValue(i) != null ? alt.GetValue(i) : Platzhalter(t.GetElementType(), f.Name + i), i);
                f.SetValue(mb, neu);
            }
            else if (IstKunst(t) && f.GetValue(mb) == null)
            {
                f.SetValue(mb, Platzhalter(t, f.Name));
            }
        }
    }

    /// <summary>How many entries an art array of the scene holds at least.</summary>
    const int Kunstfelder = 100;

    static bool IstKunst(Type t) =>
        typeof(Texture).IsAssignableFrom(t) || t == typeof(Font) || t == typeof(GUISkin) || t == typeof(Material) || t == typeof(Sprite)
        || t == typeof(AudioClip) || t == typeof(UnityEngine.Video.VideoClip);

    static object Platzhalter(Type t, string name)
    {
        if (t == typeof(Texture) || t == typeof(Texture2D)) return new Texture2D(8, 8) { name = name };
        if (t == typeof(AudioClip)) return AudioClip.Create(name, 60f);
        if (t == typeof(UnityEngine.Video.VideoClip)) return new UnityEngine.Video.VideoClip(name, 3f);
        object o = Activator.CreateInstance(t, true);
        ((UnityEngine.Object)o).name = name;
        return o;
    }
}
