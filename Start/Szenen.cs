// The game's scenes made in code, as the Unity scenes would hold them: each builder makes the
// scene's GameObjects with the project's own components and sets the fields the scene would set.
// Missing art (textures, fonts, skins) is a blank placeholder.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.StandIn;

public static class Szenen
{
    /// <summary>The main scene (build index 0): the game's managers, tokens and the screens' GUI.</summary>
    public static void Hauptszene()
    {
        UnityEngine.StandIn.Player.Build(() =>
        {
            GameObject main = new GameObject("Main");
            Main m = main.AddComponent<Main>();
            m.loadClass = main.AddComponent<LoadClass>();
            m.steamStatCommunicator = main.AddComponent<SteamStatCommunicator>();
            Sprache sprache = main.AddComponent<Sprache>();
            main.AddComponent<DBSprache>();
            main.AddComponent<AktionenSprache>();
            main.AddComponent<EreignisseSprache>();
            main.AddComponent<InterviewSprache>();
            main.AddComponent<NutzerAktionen>();
            main.AddComponent<NutzerEvents>();
            main.AddComponent<NutzerInterviews>();
            main.AddComponent<Einstellungen>();
            main.AddComponent<GameStarter>();
            main.AddComponent<Invoker>();
            main.AddComponent<KeyboardInput>().sp = sprache;

            GameObject grafik = new GameObject("Grafik");
            grafik.AddComponent<Main_Grafik>();
            grafik.AddComponent<Main_Grafik_Ebene2>();
            grafik.AddComponent<Main_Grafik_Ebene3>();
            GUI_Token token = grafik.AddComponent<GUI_Token>();
            token.trainerbilderToken = grafik.AddComponent<TrainerBilderToken>();
            grafik.AddComponent<GUI_Token_Elemente>();
            grafik.AddComponent<Wappen_Token>();
            grafik.AddComponent<Tutorial_Token>();
            grafik.AddComponent<PokaleToken>();
            grafik.AddComponent<Urlaubsbilder_Token>();
            grafik.AddComponent<BeraterBilderToken>();
            grafik.AddComponent<FreundinBilderToken>();
            grafik.AddComponent<Autobilder_Token>();
            grafik.AddComponent<EigentumToken>();
            grafik.AddComponent<VIDEO_Token>();
            grafik.AddComponent<ZeitungsBilderpoolToken>();
            grafik.AddComponent<HandyManager>();
            grafik.AddComponent<LoadTexture>().trikot_Token = grafik.AddComponent<Trikot_Token>();

            GameObject level = new GameObject("LevelControll");
            level.AddComponent<LevelControll>();
            level.AddComponent<RenderPiplineManager>();
            GameObject musik = new GameObject("MusicPlayer");
            musik.AddComponent<AudioSource>();
            musik.AddComponent<MusicPlayer>();

            foreach (GameObject go in new[] { main, grafik, level, musik })
                foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) KunstFuellen(mb);
        });
    }

    /// <summary>The other scenes, under the build indices that LevelControll loads.</summary>
    public static void Registrieren()
    {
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

    /// <summary>Fills the art fields that the scene would set (textures, fonts, skins, materials)
    /// with blank placeholders, and art arrays up to the entries that the code reads.</summary>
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
        typeof(Texture).IsAssignableFrom(t) || t == typeof(Font) || t == typeof(GUISkin) || t == typeof(Material) || t == typeof(Sprite);

    static object Platzhalter(Type t, string name)
    {
        if (t == typeof(Texture) || t == typeof(Texture2D)) return new Texture2D(8, 8) { name = name };
        object o = Activator.CreateInstance(t, true);
        ((UnityEngine.Object)o).name = name;
        return o;
    }
}
