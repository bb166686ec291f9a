// The game's scenes made in code, as the Unity scenes would hold them: each builder makes the
// scene's GameObjects with the project's own components and sets the fields the scene would set.
// Missing art (textures, fonts, skins) is a blank placeholder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.StandIn;

public static partial class Szenen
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
            // The generated portraits that the scene lists: the players' by look (0-9), the coaches' by weekday.
            for (int aussehen = 0; aussehen < 10; aussehen++)
                guiToken.spielerbilderToken.AddGeneratedBild(new Texture2D(8, 8) { name = "foto_1_1_" + aussehen }, "foto_1_1_" + aussehen + ".png");
            for (int tag = 1; tag <= 7; tag++)
                guiToken.trainerbilderToken.AddGeneratedBild(new Texture2D(8, 8) { name = "foto_" + tag + "_1" }, "foto_" + tag + "_1.png");
            // The tooltip over the rooms' objects: a text mesh that follows the hovered object.
            GameObject tooltip = new GameObject("HoverTooltip");
            guiToken.hoverTooltip = tooltip.AddComponent<HoverobjektTooltip>();
            guiToken.hoverTooltip.textTransform = tooltip.AddComponent<RectTransform>();
            guiToken.hoverTooltip.textMesh = tooltip.AddComponent<TMPro.TextMeshPro>();
            GameObject tokens = new GameObject("Tokens");
            Wappen_Token wappen = tokens.AddComponent<Wappen_Token>();
            // The eight per-country crests for clubs without one of their own (GetTextureVomLand).
            for (int i = 0; i < 8; i++) wappen.wappen_ohne.Add(new Texture2D(8, 8) { name = "wappen_ohne" + i });
            tokens.AddComponent<Tutorial_Token>();
            tokens.AddComponent<PokaleToken>();
            tokens.AddComponent<Urlaubsbilder_Token>();
            tokens.AddComponent<BeraterBilderToken>();
            tokens.AddComponent<FreundinBilderToken>();
            tokens.AddComponent<Autobilder_Token>();
            tokens.AddComponent<EigentumToken>();
            VIDEO_Token video = tokens.AddComponent<VIDEO_Token>();
            // The three sets of mood clips (Stimmungsgesicht's faces), blank like all video.
            for (int i = 0; i < video.ManagerEmotion.Length; i++)
            {
                video.ManagerEmotion[i] = new VIDEO_Token.Emotionsvideos();
                for (int j = 0; j < video.ManagerEmotion[i].clipEmotion.Length; j++)
                    video.ManagerEmotion[i].clipEmotion[j] = new UnityEngine.Video.VideoClip("Emotion" + i + "_" + j, 3f, 25);
            }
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
            // The catalogues' texts are looked up in the language tables as they load (LoadTexture.Start).
            editor.AddComponent<AktionenSprache>();
            editor.AddComponent<EreignisseSprache>();
            editor.AddComponent<InterviewSprache>();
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
            LevelControll levelControll = level.AddComponent<LevelControll>();
            RenderPiplineManager pipelines = level.AddComponent<RenderPiplineManager>();
            // One pipeline asset per group of rooms (ChangeRenderer's 0..7).
            for (int i = 0; i < 8; i++)
            {
                UnityEngine.Rendering.RenderPipelineAsset asset = ScriptableObject.CreateInstance<UnityEngine.Rendering.RenderPipelineAsset>();
                asset.name = "Pipeline" + i;
                pipelines.RenderPipline.Add(asset);
            }
            GameObject musik = new GameObject("MusicPlayer");
            musik.AddComponent<AudioSource>();
            musik.AddComponent<Music_Token>();
            musik.AddComponent<MusicPlayer>();

            GameObject main = new GameObject("Main");
            // The rooms' visibility controllers find the mouse handler on the object tagged "Main".
            main.tag = "Main";
            Main m = main.AddComponent<Main>();
            levelControll.grafik_MouseHandler = main.AddComponent<Grafik_MouseHandler>();
            // Its raycasts reach the rooms' hotspots on every layer (Default, and Selection while hovered).
            levelControll.grafik_MouseHandler.targetLayer = ~0;
            m.loadClass = main.AddComponent<LoadClass>();
            m.steamStatCommunicator = main.AddComponent<SteamStatCommunicator>();
            Sprache sprache = main.AddComponent<Sprache>();
            main.AddComponent<DBSprache>();
            main.AddComponent<Invoker>();
            main.AddComponent<KeyboardInput>().sp = sprache;

            // The screens' GUI lives under Main, which stays through the loads of the rooms.
            GameObject grafik = new GameObject("Grafik");
            grafik.transform.SetParent(main.transform);
            GUIMenue guiMenue = grafik.AddComponent<GUIMenue>();
            grafik.AddComponent<HandyManager>().guiMenue = guiMenue;
            // The partner's phone area and its video player, which every menu choice first resets.
            guiMenue.CanvasBereichFreudin = new GameObject("CanvasBereichFreundin");
            guiMenue.CanvasBereichFreudin.transform.SetParent(grafik.transform, false);
            guiMenue.VP = guiMenue.CanvasBereichFreudin.AddComponent<UnityEngine.Video.VideoPlayer>();
            HandyKnoepfe(guiMenue);
            Main_Grafik mainGrafik = grafik.AddComponent<Main_Grafik>();
            grafik.AddComponent<Main_Grafik_Ebene2>().mainGrafik = mainGrafik;
            grafik.AddComponent<Main_Grafik_Ebene3>().mainGrafik = mainGrafik;
            grafik.AddComponent<GUI_Token_Elemente>();

            // The two video players that live on through the scenes (negotiation faces, award and goal clips).
            GameObject universal = new GameObject("UniversalVideoPlayer");
            UniversalVideoPlayer uvp = universal.AddComponent<UniversalVideoPlayer>();
            uvp.videoPlayer1 = VideoSpieler("VideoPlayer1", universal, out uvp.videoCS1);
            uvp.videoPlayer2 = VideoSpieler("VideoPlayer2", universal, out uvp.videoCS2);
            GameObject simpel = new GameObject("SimpelVideoPlayer");
            SimpelVideoPlayer svp = simpel.AddComponent<SimpelVideoPlayer>();
            svp.videoPlayer = new GameObject("VideoPlayer");
            svp.videoPlayer.transform.SetParent(simpel.transform);
            svp.VP = svp.videoPlayer.AddComponent<UnityEngine.Video.VideoPlayer>();

            foreach (GameObject go in new[] { main, grafik, level, musik })
                foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) KunstFuellen(mb);
        });
    }

    /// <summary>A child with a VideoPlayer and its VideoControlScript (the fading half of UniversalVideoPlayer).</summary>
    static GameObject VideoSpieler(string name, GameObject eltern, out VideoControlScript steuerung)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(eltern.transform);
        go.AddComponent<UnityEngine.Video.VideoPlayer>();
        steuerung = go.AddComponent<VideoControlScript>();
        steuerung.audios = go.AddComponent<AudioSource>();
        return go;
    }

    /// <summary>The scenes, under the build indices that the game loads.</summary>
    public static void Registrieren()
    {
        UnityEngine.StandIn.Player.RegisterScene("Intro", 0, Intro);
        UnityEngine.StandIn.Player.RegisterScene("LoadLevel", 1, LoadLevel);
        UnityEngine.StandIn.Player.RegisterScene("MainLevel", 2, MainLevel);
        Szene("Buero", 3, Enums.LevelScenes.Buero, Buero);
        Szene("Wohnzimmer", 4, Enums.LevelScenes.Wohnzimmer, Wohnzimmer);
        Szene("Trainingsplatz", 5, Enums.LevelScenes.Trainigsplatz);
        Szene("Stadion", 6, Enums.LevelScenes.Stadion);
        Szene("Umkleide", 7, Enums.LevelScenes.Umkleide, Umkleide);
        Szene("Casino", 8, Enums.LevelScenes.Casino, Casino);
        Szene("Garage", 9, Enums.LevelScenes.Garage, Garage);
        Szene("Torschau", 10, Enums.LevelScenes.Torschau, Torschau);
        Szene("Spieltagsschau", 11, Enums.LevelScenes.Spieltagsschau);
        Szene("Spielengine", 12, Enums.LevelScenes.Spielengine, Spielengine);
        Szene("Preisverleihung", 13, Enums.LevelScenes.Preisverleihung, Preisverleihung);
    }

    /// <summary>A room scene: its LevelLoaded tells LevelControll which scene became ready; einrichten
    /// (the room's builder) adds the room's own objects to its content.</summary>
    static void Szene(string name, int index, Enums.LevelScenes welche, Action<GameObject> einrichten = null)
    {
        UnityEngine.StandIn.Player.RegisterScene(name, index, () => UnityEngine.StandIn.Player.Build(() =>
        {
            GameObject raum = new GameObject(name);
            LevelLoaded geladen = raum.AddComponent<LevelLoaded>();
            geladen.RendererNr = welche;
            // The room's content, which LevelControll shows while the room is the current scene.
            geladen.Content = new GameObject(name + "Content");
            geladen.Content.transform.SetParent(raum.transform, false);
            einrichten?.Invoke(geladen.Content);
        }));
    }

    /// <summary>Scene 3, the office (BueroStart and Buero): the visibility controller that shows the
    /// letters, folders, phone and possessions on the desk, and the crest materials of flag, pennant and cup.</summary>
    static void Buero(GameObject inhalt)
    {
        Transform r = inhalt.transform;
        WorkSpaceVisibilityController buero = Kind(r, "WorkSpaceVisibilityController").AddComponent<WorkSpaceVisibilityController>();
        for (int i = 0; i < 2; i++) buero.EigentumObject.Add(Kind(r, "Eigentum" + i));
        buero.gameObjects.Add(Kind(r, "Schreibtischobjekt"));
        buero.sponsorOrdner = Kind(r, "SponsorOrdner");
        buero.sponsorBrief = Kind(r, "SponsorBrief");
        buero.vereinsBrief = Kind(r, "VereinsBrief");
        buero.vereinsOrdner = Kind(r, "VereinsOrdner");
        buero.leihBrief = Kind(r, "LeihBrief");
        buero.leihOrdner = Kind(r, "LeihOrdner");
        buero.nextSeasonOrdner = Kind(r, "NextSeasonOrdner");
        buero.Handy = Kind(r, "Handy");
        buero.getFahnenMaterial = Kind(r, "Fahne").AddComponent<GetWappenMaterial>();
        buero.getFahnenMaterial.National = true;
        buero.getWimpelMaterial = Kind(r, "Wimpel").AddComponent<GetWappenMaterial>();
        buero.getTassenMaterial = Kind(r, "Tasse").AddComponent<GetWappenMaterial>();
        foreach (MonoBehaviour mb in new MonoBehaviour[] { buero, buero.getFahnenMaterial, buero.getWimpelMaterial, buero.getTassenMaterial }) KunstFuellen(mb);
        BueroPunkte(r, buero);
    }

    /// <summary>Scene 10, the goal show: its video player, which plays the intro into the render texture
    /// that Torschau draws over the screen.</summary>
    static void Torschau(GameObject inhalt)
    {
        GameObject kamera = Kind(inhalt.transform, "Torschau");
        global::Torschau torschau = kamera.AddComponent<global::Torschau>();
        torschau.videoPlayer = kamera.AddComponent<UnityEngine.Video.VideoPlayer>();
        torschau.rt = new RenderTexture(1920, 1080, 0) { name = "Torschau" };
        KunstFuellen(torschau);
    }

    /// <summary>Scene 13, the award ceremony and the credits: one trophy, intro video and title per honour
    /// (Enums.SpielerPokale), the five places and the eleven all-star lines, the podium, the ten credit
    /// lines, and the two state machines that run the ceremony and the credits.</summary>
    static void Preisverleihung(GameObject inhalt)
    {
        Transform r = inhalt.transform;
        GameObject buehne = Kind(r, "Preisverleihung");
        global::Preisverleihung preis = buehne.AddComponent<global::Preisverleihung>();
        preis.sm = buehne.AddComponent<Preisverleihung_SM>();
        preis.sm.PreisAblauf = preis;
        preis.c_sm = buehne.AddComponent<Credits_SM>();
        preis.c_sm.PreisAblauf = preis;
        preis.videoplayer = buehne.AddComponent<UnityEngine.Video.VideoPlayer>();
        preis.anim = buehne.AddComponent<Animator>();
        GameObject pokale = Kind(r, "Pokale");
        preis.rotatinScript = pokale.AddComponent<Rotating>();
        int ehren = Enum.GetValues(typeof(Enums.SpielerPokale)).Length;
        for (int i = 0; i < ehren; i++)
        {
            string ehre = ((Enums.SpielerPokale)i).ToString();
            preis.Pokale.Add(Kind(pokale.transform, ehre));
            preis.VideoListe.Add(new UnityEngine.Video.VideoClip(ehre, 3f));
            GameObject titel = Kind(r, "Titel" + ehre);
            preis.TitelText.Add(titel);
            preis.TitelTextUI.Add(titel.AddComponent<TMPro.TextMeshPro>());
        }
        preis.TexteObjekte = new[] { Kind(r, "CreditTexte"), Kind(r, "PreisTexte") };
        preis.Podest = Kind(preis.TexteObjekte[1].transform, "Podest");
        for (int i = 0; i < 5; i++) preis.Platz.Add(Kind(preis.TexteObjekte[1].transform, "Platz" + (i + 1)).AddComponent<TMPro.TextMeshPro>());
        for (int i = 0; i < 11; i++) preis.Allstar.Add(Kind(preis.TexteObjekte[1].transform, "Allstar" + (i + 1)).AddComponent<TMPro.TextMeshPro>());
        for (int i = 0; i < preis.CreditTexte.Length; i++)
        {
            preis.CreditTexte[i] = Kind(preis.TexteObjekte[0].transform, "Credit" + i);
            preis.CreditTexteText.Add(preis.CreditTexte[i].AddComponent<TMPro.TextMeshPro>());
        }
        PreisTexte(preis);
        KunstFuellen(preis);
    }

    /// <summary>Scene 8, the casino: the table menu, the roulette table (its wheel timeline ends in the
    /// signal that settles the spin), the black jack table with a two-deck shoe and the slot machine.
    /// Camera at the origin looking along z: the roulette fields and the slot machine's lever and stake
    /// buttons lie in front of it, where a click's ray meets them.</summary>
    static void Casino(GameObject inhalt)
    {
        Transform r = inhalt.transform;
        GameObject kamera = Kind(r, "Main Camera");
        kamera.tag = "MainCamera";
        kamera.AddComponent<Camera>();
        Animator kameraAnimator = kamera.AddComponent<Animator>();
        CasinoPlayer spieler = Kind(r, "CasinoPlayer").AddComponent<CasinoPlayer>();
        Setzen(spieler, "balanceText", new[] { Text(r, "Kontostand") });
        GameObject vorlagen = Kind(r, "Vorlagen");     // the prefabs: cards and chips
        vorlagen.SetActive(false);

        // Menu and the tables' canvases
        GameObject menueUI = Kind(r, "MenuUI"), rouletteUI = Kind(r, "RouletteUI"), blackJackUI = Kind(r, "BlackJackUI"), slotUI = Kind(r, "SlotMachineUI");
        Menu menue = Kind(r, "Menu").AddComponent<Menu>();
        Setzen(menue, "menu", menueUI);
        Setzen(menue, "rouletteUI", rouletteUI);
        Setzen(menue, "blackJackUI", blackJackUI);
        Setzen(menue, "slotMachineUI", slotUI);
        menue.cameraAnimator = kameraAnimator;

        // Roulette: wheel order and colours of the European wheel; the bet fields on layer 8
        GameObject tisch = Kind(r, "Roulette");
        Roulette roulette = tisch.AddComponent<Roulette>();
        RouletteBets wetten = tisch.AddComponent<RouletteBets>();
        RouletteAnimation animation = tisch.AddComponent<RouletteAnimation>();
        RouletteHandler rHandler = Kind(r, "RouletteHandler").AddComponent<RouletteHandler>();
        menue.rouletteBets = wetten;
        menue.RoulettPop = Kind(rouletteUI.transform, "PopUp");
        menue.RoulettPop.SetActive(false);
        Setzen(roulette, "handler", rHandler);
        Setzen(roulette, "backButton", Kind(rouletteUI.transform, "Back"));
        Setzen(roulette, "DrehButton", Kind(rouletteUI.transform, "Drehen"));
        int[] kessel = { 0, 32, 15, 19, 4, 21, 2, 25, 17, 34, 6, 27, 13, 36, 11, 30, 8, 23, 10, 5, 24, 16, 33, 1, 20, 14, 31, 9, 22, 18, 29, 7, 28, 12, 35, 3, 26 };
        int[] rot = { 1, 3, 5, 7, 9, 12, 14, 16, 18, 19, 21, 23, 25, 27, 30, 32, 34, 36 };
        RouletteNumber[] zahlen = new RouletteNumber[kessel.Length];
        for (int i = 0; i < kessel.Length; i++)
            zahlen[i] = new RouletteNumber { number = kessel[i], color = kessel[i] == 0 ? RouletteColor.GREEN : Array.IndexOf(rot, kessel[i]) >= 0 ? RouletteColor.RED : RouletteColor.BLACK };
        Setzen(roulette, "rouletteNumbers", zahlen);
        Setzen(wetten, "chipSelection", Chips(vorlagen.transform, rouletteUI.transform, "Roulette", out ChipHandler.ChipStruct[] rChips));
        Setzen(wetten, "targetLayer", (LayerMask)(1 << 8));
        // Numbers 1..36 in three rows of twelve (x -6..5, y 1..3), 0 left of them; the outside bets below (y -1).
        Wettfeld<Number>(tisch.transform, 36, -7f, 2f, ("number", 0));
        for (int n = 1; n <= 36; n++) Wettfeld<Number>(tisch.transform, 36, -6f + (n - 1) / 3, (n - 1) % 3 + 1, ("number", n));
        for (int d = 0; d < 3; d++) Wettfeld<Numbers>(tisch.transform, 3, -6f + 4 * d, -1f, ("numbers", Enumerable.Range(12 * d + 1, 12).ToArray()));
        for (int k = 0; k < 3; k++) Wettfeld<Numbers>(tisch.transform, 3, 6f, k + 1f, ("numbers", Enumerable.Range(0, 12).Select(i => 3 * i + k + 1).ToArray()));
        Wettfeld<Range>(tisch.transform, 2, -5f, -2f, ("min", 1), ("max", 18));
        Wettfeld<OddAEven>(tisch.transform, 2, -3f, -2f, ("even", true));
        Wettfeld<ColorCollider>(tisch.transform, 2, -1f, -2f, ("color", RouletteColor.RED));
        Wettfeld<ColorCollider>(tisch.transform, 2, 1f, -2f, ("color", RouletteColor.BLACK));
        Wettfeld<OddAEven>(tisch.transform, 2, 3f, -2f, ("odd", true));
        Wettfeld<Range>(tisch.transform, 2, 5f, -2f, ("min", 19), ("max", 36));
        GameObject revolver = Kind(tisch.transform, "Revolver"), zentrum = Kind(revolver.transform, "Center");
        Setzen(animation, "revolver", revolver);
        Setzen(animation, "center", zentrum);
        Setzen(animation, "ball", Kind(zentrum.transform, "Ball"));
        Setzen(animation, "cameraAnimator", kameraAnimator);
        // The wheel's timeline: at its end the signal that the camera's CameraHandler relays to Roulette.EndSpin.
        CameraHandler kameraHandler = kamera.AddComponent<CameraHandler>();
        Setzen(kameraHandler, "roulette", roulette);
        Setzen(kameraHandler, "menu", menue);
        UnityEngine.Playables.PlayableDirector director = tisch.AddComponent<UnityEngine.Playables.PlayableDirector>();
        UnityEngine.Timeline.TimelineAsset drehung = ScriptableObject.CreateInstance<UnityEngine.Timeline.TimelineAsset>();
        drehung.name = "Roulette";
        drehung.CreateMarkerTrack();
        UnityEngine.Timeline.SignalAsset ende = ScriptableObject.CreateInstance<UnityEngine.Timeline.SignalAsset>();
        ende.name = "CameraAnimationEnd";
        drehung.markerTrack.CreateMarker<UnityEngine.Timeline.SignalEmitter>(8.0).asset = ende;
        director.playableAsset = drehung;
        UnityEngine.Events.UnityEvent reaktion = new UnityEngine.Events.UnityEvent();
        reaktion.AddListener(kameraHandler.CameraAnimationEnd);
        tisch.AddComponent<UnityEngine.Timeline.SignalReceiver>().AddReaction(ende, reaktion);
        Setzen(rHandler, "roulette", roulette);
        Setzen(rHandler, "player", spieler);
        Setzen(rHandler, "chips", rChips);
        Setzen(rHandler, "balanceText", Text(rouletteUI.transform, "Kontostand"));
        Setzen(rHandler, "popUp", menue.RoulettPop);
        Setzen(rHandler, "numberResultImage", Kind(menue.RoulettPop.transform, "Zahl").AddComponent<UnityEngine.UI.Image>());
        Setzen(rHandler, "numberResultText", Text(menue.RoulettPop.transform, "ZahlText"));
        Setzen(rHandler, "profitText", Text(menue.RoulettPop.transform, "Gewinn"));
        Setzen(rHandler, "betText", Text(menue.RoulettPop.transform, "Einsatz"));
        Type uiZahl = typeof(RouletteHandler).GetNestedType("UIRouletteNumber", BindingFlags.NonPublic);
        Array letzte = Array.CreateInstance(uiZahl, 5);
        for (int i = 0; i < 5; i++)
        {
            object z = Activator.CreateInstance(uiZahl);
            GameObject bild = Kind(rouletteUI.transform, "Letzte" + i), bg = Kind(rouletteUI.transform, "LetzteBG" + i);
            bild.SetActive(false);
            bg.SetActive(false);
            Setzen(z, "numberImage", bild.AddComponent<UnityEngine.UI.Image>());
            Setzen(z, "numberText", Text(bild.transform, "Text"));
            Setzen(z, "numberBG", bg.AddComponent<UnityEngine.UI.Image>());
            letzte.SetValue(z, i);
        }
        Setzen(rHandler, "lastSpinsUI", letzte);

        // Black jack: two decks of 52 (2..10, three faces at 10, the ace at 11)
        GameObject bj = Kind(r, "BlackJack");
        CardHandler karten = bj.AddComponent<CardHandler>();
        BlackJackBets bjWetten = bj.AddComponent<BlackJackBets>();
        BlackJackUI bjUI = bj.AddComponent<BlackJackUI>();
        BlackJack blackJack = bj.AddComponent<BlackJack>();
        List<Card> deck = new List<Card>();
        for (int farbe = 0; farbe < 4; farbe++)
            for (int rang = 2; rang <= 14; rang++)
            {
                Card karte = Kind(vorlagen.transform, "Karte" + farbe + "_" + rang).AddComponent<Card>();
                karte.SetCardValue(rang <= 10 ? rang : rang == 14 ? 11 : 10);
                deck.Add(karte);
            }
        Setzen(karten, "deck", deck.ToArray());
        GameObject haende = Kind(bj.transform, "Hands"), haendeUI = Kind(blackJackUI.transform, "HandsUI");
        haendeUI.AddComponent<RectTransform>();
        foreach (string hand in new[] { "playerHand", "splitHand", "dealerHand" })
        {
            CardHand h = Kind(haende.transform, hand).AddComponent<CardHand>();
            Transform[] plaetze = new Transform[6];
            for (int i = 0; i < plaetze.Length; i++) plaetze[i] = Kind(h.transform, "Platz" + i).transform;
            Setzen(h, "positions", plaetze);
            Setzen(h, "handValueText", Text(Kind(haendeUI.transform, hand + "Wert").transform, "Text"));
            Setzen(blackJack, hand, h);
        }
        Setzen(bjWetten, "player", spieler);
        Setzen(bjWetten, "chipSelection", Chips(vorlagen.transform, blackJackUI.transform, "BlackJack", out ChipHandler.ChipStruct[] bjChips));
        Setzen(bjWetten, "chips", bjChips);
        Setzen(bjWetten, "balanceText", Text(blackJackUI.transform, "Kontostand"));
        Setzen(bjWetten, "bets", Kind(bj.transform, "Bets"));
        foreach (string t in new[] { "resultText", "blackJackText", "bustText" })
        {
            UnityEngine.UI.Text text = Text(blackJackUI.transform, t);
            text.gameObject.SetActive(false);
            Setzen(bjUI, t, text);
        }
        Setzen(bjUI, "handsObject", haende.transform);
        Setzen(bjUI, "handsObjectUI", haendeUI.GetComponent<RectTransform>());

        // Slot machine: lever and stake buttons right of the roulette table
        GameObject automat = Kind(r, "SlotMachine");
        slotMachine slot = automat.AddComponent<slotMachine>();
        menue.AutomatPop = Kind(slotUI.transform, "PopUp");
        menue.AutomatPop.SetActive(false);
        for (int i = 0; i < 3; i++)
        {
            slot.m_Rollen[i] = Kind(automat.transform, "Rolle" + i).AddComponent<Rolle>();
            slot.m_Rollen[i].sonderRolle = i == 2;
        }
        GameObject hebelObjekt = Kind(automat.transform, "Slot_Machine_Lever_Player");
        hebelObjekt.transform.position = new Vector3(8f, -3f, 10f);
        hebelObjekt.AddComponent<BoxCollider>();
        Hebel hebel = hebelObjekt.AddComponent<Hebel>();
        hebel.sl = slot;
        hebel.backButton = Kind(slotUI.transform, "Back");
        hebel.startButton = Kind(slotUI.transform, "Start");
        slot.m_Hebel = hebel;
        foreach (string name in new[] { "Button_down", "Button_up" })
        {
            GameObject knopf = Kind(automat.transform, name);
            knopf.transform.position = new Vector3(name == "Button_up" ? 8f : 6.5f, -1.5f, 10f);
            knopf.AddComponent<BoxCollider>();
            knopf.AddComponent<Buttons>().slotMachinePlayer = slot;
            Setzen(knopf.GetComponent<Buttons>(), "player", spieler);
        }
        GewinnAnzeige anzeige = Kind(automat.transform, "GewinnAnzeige").AddComponent<GewinnAnzeige>();
        foreach (FieldInfo f in typeof(GewinnAnzeige).GetFields())
            if (f.FieldType == typeof(GameObject))
            {
                GameObject licht = Kind(anzeige.transform, f.Name);
                licht.AddComponent<Renderer>();
                f.SetValue(anzeige, licht);
            }
        slot.gewinnAnzeige = anzeige;
        Setzen(slot, "popUp", menue.AutomatPop);
        Setzen(slot, "numberResultText", Text(menue.AutomatPop.transform, "ZahlText"));
        Setzen(slot, "profitText", Text(menue.AutomatPop.transform, "Gewinn"));
        Setzen(slot, "betText", Text(menue.AutomatPop.transform, "Einsatz"));
        Setzen(slot, "player", spieler);
        Chips(vorlagen.transform, slotUI.transform, "Slot", out ChipHandler.ChipStruct[] slotChips);
        Setzen(slot, "chips", slotChips);
        foreach (FieldInfo f in typeof(slotMachine).GetFields())
            if (f.FieldType == typeof(UnityEngine.UI.Image)) f.SetValue(slot, Kind(slotUI.transform, f.Name).AddComponent<UnityEngine.UI.Image>());
        CasinoKnoepfe(menue, menueUI, blackJackUI, roulette, rHandler, blackJack, bjWetten, hebel, slot);

        foreach (MonoBehaviour mb in inhalt.GetComponentsInChildren<MonoBehaviour>(true)) KunstFuellen(mb);
    }

    /// <summary>A table's four chips (prefabs with their value and label) and the selection between them.</summary>
    static ChipSelection Chips(Transform vorlagen, Transform ui, string tisch, out ChipHandler.ChipStruct[] chips)
    {
        chips = new ChipHandler.ChipStruct[4];
        GameObject[] bg = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            GameObject chip = Kind(vorlagen, tisch + "Chip" + i);
            chip.AddComponent<Chip>().chipId = i;
            chips[i] = new ChipHandler.ChipStruct { chip = chip, chipText = Text(ui, "Chip" + i) };
            bg[i] = Kind(ui, "ChipBG" + i);
        }
        ChipSelection auswahl = Kind(ui, "ChipSelection").AddComponent<ChipSelection>();
        Setzen(auswahl, "casinoChips", Array.ConvertAll(chips, c => c.chip));
        auswahl.casinoChipsBG = bg;
        return auswahl;
    }

    /// <summary>A roulette bet field at (x, y) on the table, 10 in front of the camera: tag Field, layer 8, a box collider.</summary>
    static void Wettfeld<T>(Transform tisch, int faktor, float x, float y, params (string, object)[] werte) where T : Field
    {
        GameObject feld = Kind(tisch, typeof(T).Name + " " + x + "/" + y);
        feld.tag = "Field";
        feld.layer = 8;
        feld.transform.position = new Vector3(x, y, 10f);
        feld.AddComponent<BoxCollider>().size = new Vector3(0.9f, 0.9f, 0.1f);
        T f = feld.AddComponent<T>();
        Setzen(f, "multiplicator", faktor);
        foreach (var (name, wert) in werte) Setzen(f, name, wert);
    }

    /// <summary>Scene 7, the dressing room: its visibility controller with the doors to office and arena
    /// (hidden just before and after a match), the pennant, the crest materials of pennant and flag,
    /// and the shirts on the hooks (the player's, the goalkeeper's, a defender's and a striker's).</summary>
    static void Umkleide(GameObject inhalt)
    {
        Transform r = inhalt.transform;
        KabineVIsibilityController kabine = Kind(r, "KabineVIsibilityController").AddComponent<KabineVIsibilityController>();
        kabine.bueroTuer = Kind(r, "BueroTuer");
        kabine.arenaTuer = Kind(r, "ArenaTuer");
        kabine.Wimpel = Kind(r, "Wimpel");
        kabine.MatWimpel = kabine.Wimpel.AddComponent<GetWappenMaterial>();
        kabine.MatFahne = Kind(r, "Fahne").AddComponent<GetWappenMaterial>();
        kabine.MatFahne.National = true;
        for (int i = 0; i < 4; i++)
        {
            kabine.kabinenTrikots[i] = Kind(r, "Trikot" + i).AddComponent<GetTrikotMaterial>();
            kabine.kabinenTrikots[i].TextMeshTyp = i;
            kabine.kabinenTrikots[i].TW = i == 1;
            KunstFuellen(kabine.kabinenTrikots[i]);
        }
        foreach (MonoBehaviour mb in new MonoBehaviour[] { kabine, kabine.MatWimpel, kabine.MatFahne }) KunstFuellen(mb);
        UmkleidePunkte(r, kabine);
    }

    /// <summary>Scene 4, the living room: what its visibility controller shows or hides by the
    /// player's state (pictures by marital state, the newspaper, treadmill or wheelchair, the phone,
    /// the owned possessions 20, 19, 1, 27 and 24).</summary>
    static void Wohnzimmer(GameObject inhalt)
    {
        Transform r = inhalt.transform;
        WohnzimmerVisibilityController wohnzimmer = Kind(r, "WohnzimmerVisibilityController").AddComponent<WohnzimmerVisibilityController>();
        for (int i = 0; i < 3; i++) wohnzimmer.Bilder.Add(Kind(r, "Bild" + i));
        wohnzimmer.zeitung = Kind(r, "Zeitung");
        wohnzimmer.Laufband = Kind(r, "Laufband");
        wohnzimmer.Rollstuhl = Kind(r, "Rollstuhl");
        wohnzimmer.Handy = Kind(r, "Handy");
        for (int i = 0; i < 5; i++) wohnzimmer.EigentumObject.Add(Kind(r, "Eigentum" + i));
        KunstFuellen(wohnzimmer);
        WohnzimmerPunkte(r, wohnzimmer);
    }

    /// <summary>Scene 9, the garage: six parking slots that GetGarageCars fills with the player's
    /// cars (twelve car prefabs, each a renderer with its paint material), the camera that shows them
    /// on the laptop, and the visibility controller for the owned possessions 32 to 36 and 18.</summary>
    static void Garage(GameObject inhalt)
    {
        Transform r = inhalt.transform;
        GetGarageCars autos = Kind(r, "GetGarageCars").AddComponent<GetGarageCars>();
        autos.CarSlots = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            autos.CarSlots[i] = Kind(r, "CarSlot" + i);
            autos.CarSlots[i].transform.position = new Vector3(i * 4f, 0f, 0f);
        }
        GameObject vorlagen = Kind(r, "AutoPrefabs");
        vorlagen.SetActive(false);
        for (int i = 0; i < 12; i++)
        {
            GameObject auto = Kind(vorlagen.transform, "Auto" + i);
            auto.AddComponent<MeshRenderer>().materials = new[] { (Material)Platzhalter(typeof(Material), "Lack"), (Material)Platzhalter(typeof(Material), "Lack2") };
            auto.AddComponent<CarColor>();
            autos.AllCarPrefabs.Add(auto);
        }
        autos.RenderCam = Kind(r, "RenderCam");
        autos.RenderCam.AddComponent<Camera>();
        autos.RenderCam.transform.position = new Vector3(0f, 1.5f, -6f);
        autos.Content = inhalt;
        KunstFuellen(autos);
        GarageVisibilityController garage = Kind(r, "GarageVisibilityController").AddComponent<GarageVisibilityController>();
        garage.EigentumMat.Add((Material)Platzhalter(typeof(Material), "Eigentum"));
        for (int i = 0; i < 6; i++) garage.StandartText.Add((Texture2D)Platzhalter(typeof(Texture2D), "Eigentum" + i));
        garage.EigentumObject.Add(Kind(r, "Eigentum18"));
        GaragePunkte(r, autos);
    }

    /// <summary>Scene 12, the match engine: the scene manager (tagged SzenenManager, also found by name;
    /// its children are the shot scenes that ShowSzene switches) with the match starter and the goal wall,
    /// the 3D set (ball, goal, keeper, camera) with its managers, the ticker's side panels (TickerGUI),
    /// the score bar, and the prefabs: the match-day ticker (tagged SpieltagTicker: the match's course,
    /// its state machines, the ticker with its scroll content, and its child SpielerChance) and the
    /// ticker row. Each manager's fields hold the scene's one object of their type; the other objects
    /// they name (dialogs, texts, buttons) are plain objects of their own.</summary>
    static void Spielengine(GameObject inhalt)
    {
        Transform r = inhalt.transform;
        GameObject vorlagen = Kind(r, "Prefabs");
        vorlagen.SetActive(false);

        GameObject szm = Kind(r, "SzenenManager");
        szm.tag = "SzenenManager";
        // The starter first: its OnEnable makes the ticker, whose match and live state the scene manager's OnEnable then takes.
        GameStarter starter = szm.AddComponent<GameStarter>();
        SzenenManager szenen = szm.AddComponent<SzenenManager>();
        TorwandScript torwand = szm.AddComponent<TorwandScript>();
        starter.SceneMode = "";

        GameObject ball = Kind(r, "Ball");
        ball.AddComponent<Rigidbody>();
        GameObject kamera = Kind(r, "Main Camera");
        kamera.AddComponent<Camera>();
        GameObject tor = Kind(r, "Goal");
        GameObject torwart = Kind(r, "Goalkeeper");
        torwart.AddComponent<Animator>();
        // The keeper's model: its kit, skin and crest materials on the skinned mesh.
        SpielerAussehen aussehen = torwart.AddComponent<SpielerAussehen>();
        aussehen.myType = SpielerAussehen.PlayerType.Torwart;
        aussehen.skinnedMeshRenderer = torwart.AddComponent<SkinnedMeshRenderer>();
        aussehen.skinnedMeshRenderer.materials = Array.ConvertAll(new[] { "goalkipper_body_Blank", "TorwartHaut", "TorwartTrikotWappen", "TorwartHosenWappen" }, n => (Material)Platzhalter(typeof(Material), n));
        Dictionary<string, GameObject> objekte = new Dictionary<string, GameObject>
        {
            ["objBall"] = ball, ["Ball"] = ball, ["objCamera"] = kamera, ["LiveCamera"] = kamera,
            ["objGoal"] = tor, ["Goal"] = tor, ["objGoalkeeper"] = torwart, ["Goalkeeper"] = torwart, ["GoalKeeper"] = torwart, ["mainObjekt"] = torwart,
        };
        List<Component> teile = new List<Component> { szenen, starter, torwand, kamera.GetComponent<Camera>(), torwart.GetComponent<Animator>(),
            torwart.AddComponent<GoalKeeperAI_Mixamo>(), torwart.AddComponent<GoalKeeperIK>(), ball.AddComponent<BallHitSomething>() };
        GameObject simulator = Kind(r, "MovementSimulator");
        simulator.AddComponent<LineRenderer>();
        teile.Add(simulator.AddComponent<MovementSimulator>());
        // The live camera: the player's view (breathing, running) and its volume's depth of field and bloom.
        teile.Add(kamera.AddComponent<PlayerManager>());
        teile.Add(kamera.AddComponent<CameraBreathe>());
        teile.Add(kamera.AddComponent<CameraRun>());
        UnityEngine.Rendering.Volume volume = kamera.AddComponent<UnityEngine.Rendering.Volume>();
        volume.profile.Add<UnityEngine.Rendering.HighDefinition.DepthOfField>();
        volume.profile.Add<UnityEngine.Rendering.HighDefinition.Bloom>();
        foreach (Type t in new[] { typeof(AimingManager), typeof(CameraManager), typeof(BallManager), typeof(DlgHinweis), typeof(BallSpinPoint),
            typeof(SpielstandManager), typeof(MannschaftAussehen), typeof(TimelineManager), typeof(SchiriVerhalten), typeof(MannschaftVerhalten),
            typeof(TickerGUI), typeof(SpielerInfoWerte), typeof(DlgStartControl) })
            teile.Add(Kind(r, t.Name).AddComponent(t));
        // The goal wall's scoreboard: the two rounds' five balls.
        starter.canvasScoreboard = Kind(r, "canvasScoreboard");
        starter.grpBaelle = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            starter.grpBaelle[i] = Kind(starter.canvasScoreboard.transform, "Runde" + (i + 1));
            for (int j = 0; j < 5; j++) Kind(starter.grpBaelle[i].transform, "Ball" + (j + 1)).AddComponent<UnityEngine.UI.Image>();
        }

        teile.Find(t => t is DlgHinweis).gameObject.name = "dlgHinweis";
        objekte["dlgHinweis"] = teile.Find(t => t is DlgHinweis).gameObject;

        // The ticker row prefab and the match-day ticker prefab.
        GameObject zeile = Kind(vorlagen.transform, "TickerZeile");
        // The referee's icons (whistle, cards, ...) that general lines show by index.
        SC_Ticker_Zeile zeilenSkript = zeile.AddComponent<SC_Ticker_Zeile>();
        for (int i = 0; i < 6; i++) zeilenSkript.SchiriSprite.Add((Sprite)Platzhalter(typeof(Sprite), "Schiri" + i));
        GameObject ticker = Kind(vorlagen.transform, "SpieltagTicker");
        ticker.tag = "SpieltagTicker";
        foreach (Type t in new[] { typeof(SC_Ablauf), typeof(SC_LiveSpiel_SM), typeof(SC_Chance_SM), typeof(SC_Tickerevent_SM), typeof(SC_Ticker),
            typeof(SC_Main_Darstellung), typeof(SC_MouseHandler), typeof(SC_SpeedControll) })
            ticker.AddComponent(t);
        GameObject spielerChance = Kind(ticker.transform, "SpielerChance");
        foreach (Type t in new[] { typeof(SSC_SpielerChance_SM), typeof(SSC_AblaufChance), typeof(SSC_SpielerChance_GUI), typeof(SSC_SzenenCom) })
            spielerChance.AddComponent(t);
        ticker.GetComponent<SC_Ticker>().TickerZeilenObject = zeile;
        ticker.GetComponent<SC_Ticker>().ViewPContent = Kind(ticker.transform, "ViewPContent");
        starter.PrefabpieltagTicker = ticker;
        // A serialized match (Spiel is [Serializable]), shown until the match starts.
        ticker.GetComponent<SC_Main_Darstellung>().dasSpiel = new Spiel();

        Verdrahten(zeile, zeile.GetComponentsInChildren<Component>(true).ToList(), new Dictionary<string, GameObject>());
        Verdrahten(ticker, ticker.GetComponentsInChildren<Component>(true).ToList(), new Dictionary<string, GameObject>());
        GameObject ui = Kind(r, "UI");
        foreach (Component c in teile.ToArray()) Verdrahten(c.gameObject, teile, objekte, ui.transform, c);
        AimingManager zielen = (AimingManager)teile.Find(t => t is AimingManager);
        zielen.canvasAimingIcon.AddComponent<UnityEngine.UI.Image>();
        TickerGUI tickerGUI = (TickerGUI)teile.Find(t => t is TickerGUI);
        foreach (UnityEngine.UI.Image knopf in new[] { tickerGUI.PauseButton, tickerGUI.PlayButton, tickerGUI.PauseButtonMulti, tickerGUI.PlayButtonMulti })
            knopf.gameObject.AddComponent<UnityEngine.UI.Button>();
        BallManager baelle = (BallManager)teile.Find(t => t is BallManager);
        baelle.BallDummy.AddComponent<MeshRenderer>();
        BallSpinPoint spin = (BallSpinPoint)teile.Find(t => t is BallSpinPoint);
        spin.spinPoint = new GameObject[7];
        for (int i = 0; i < spin.spinPoint.Length; i++) (spin.spinPoint[i] = Kind(spin.transform, "SpinPoint" + i)).AddComponent<UnityEngine.UI.Image>();
        Torwand(r, teile, objekte, ui.transform);
        SpielSzenen(r, teile, szenen);
        foreach (MonoBehaviour mb in inhalt.GetComponentsInChildren<MonoBehaviour>(true)) KunstFuellen(mb);
    }

    /// <summary>The match engine's fields that the game sets when the ticker is made (GameStarter.SetScene,
    /// SzenenManager.isTickerActive), which the scene leaves empty.</summary>
    static readonly HashSet<string> Laufzeitfelder = new HashSet<string> { "GameStarter.SpieltagTicker", "GameStarter.Ticker", "GameStarter.sc_ablauf",
        "GameStarter.sc_Chance_SM", "SzenenManager.TickerSpielerChance", "SzenenManager.TickerMain", "SzenenManager.TickerObj", "SzenenManager.Ticker",
        "SzenenManager.sc_live", "SC_Ticker.currentZeile" };

    /// <summary>Sets the unset inspector fields of wurzel's components (or of the one component nur): a
    /// component type to the hierarchy's one object of that type (made under ablage if there is none), a
    /// GameObject to the named object or a plain object of its own, lists of texts, images and objects
    /// to twenty plain entries.</summary>
    static void Verdrahten(GameObject wurzel, List<Component> teile, Dictionary<string, GameObject> objekte, Transform ablage = null, Component nur = null)
    {
        ablage = ablage ?? Kind(wurzel.transform, "UI").transform;
        Queue<Component> offen = new Queue<Component>(nur != null ? new[] { nur } : wurzel.GetComponentsInChildren<MonoBehaviour>(true));
        while (offen.Count > 0)
        {
            Component c = offen.Dequeue();
            if (!(c is MonoBehaviour)) continue;
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!f.IsPublic && !f.IsDefined(typeof(SerializeField))) continue;
                Type t = f.FieldType;
                object wert = f.GetValue(c);
                if (wert is UnityEngine.Object o && o != null || Laufzeitfelder.Contains(c.GetType().Name + "." + f.Name)) continue;
                if (t == typeof(GameObject))
                    f.SetValue(c, objekte.TryGetValue(f.Name, out GameObject go) ? go : Kind(ablage, c.GetType().Name + "." + f.Name));
                else if (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Transform))
                {
                    Component teil = teile.FirstOrDefault(x => t.IsInstanceOfType(x));
                    // A prefab holds no scene objects (the game hands it the scene manager).
                    if (teil == null && nur == null && (t == typeof(SzenenManager) || t == typeof(SpielstandManager))) continue;
                    if (teil == null)
                    {
                        teil = Kind(ablage, c.GetType().Name + "." + f.Name).AddComponent(t);
                        if (typeof(MonoBehaviour).IsAssignableFrom(t) && !(teil is UnityEngine.UI.Graphic)) { teile.Add(teil); offen.Enqueue(teil); }
                    }
                    f.SetValue(c, teil);
                }
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) && (t.GetGenericArguments()[0] == typeof(GameObject) || typeof(UnityEngine.UI.Graphic).IsAssignableFrom(t.GetGenericArguments()[0])))
                {
                    System.Collections.IList liste = (System.Collections.IList)(wert ?? Activator.CreateInstance(t));
                    Type et = t.GetGenericArguments()[0];
                    for (int i = liste.Count; i < 20; i++)
                    {
                        GameObject eintrag = Kind(ablage, c.GetType().Name + "." + f.Name + i);
                        liste.Add(et == typeof(GameObject) ? (object)eintrag : eintrag.AddComponent(et));
                    }
                    f.SetValue(c, liste);
                }
            }
        }
    }

    static GameObject Kind(Transform eltern, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(eltern, false);
        return go;
    }

    static UnityEngine.UI.Text Text(Transform eltern, string name) => Kind(eltern, name).AddComponent<UnityEngine.UI.Text>();

    /// <summary>Sets a field as the scene's inspector would (also the scripts' private serialized fields).</summary>
    static void Setzen(object o, string feld, object wert) =>
        o.GetType().GetField(feld, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(o, wert);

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
