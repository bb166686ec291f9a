/*
 * Decides which game scenes are loaded and which one is shown. Each scene is loaded once, either
 * singly, additively or by the preloading coroutine, and recorded in Levelgeladen. Later switches
 * do not reload anything. Instead they show or hide the Content and LContent objects of
 * LevelLoaded components, select a render pipeline through RenderPiplineManager, pick a
 * Main_Grafik screen and make the matching build index the active scene. LadeSzene is the entry
 * point. It and AlleSzenenDeativierenAusser keep CurrentScene and the static LastLevel up to date.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class LevelControll : MonoBehaviour {
	//Performance
	public static bool Vorladen = true;
	/// <summary>
	/// Start sets this to true, and VorladenFunktion clears it once all scenes are loaded.
	/// </summary>
	public static bool Erststart = true;
	//Vars
	public static LevelControll instance;
	/// <summary>
	/// LadeSzene treats this as the scene on screen and returns at once when asked for the same
	/// value again.
	/// </summary>
	public Enums.LevelScenes CurrentScene;
	/// <summary>
	/// Static, so it outlives any one component. It starts at Nichts and changes only through
	/// SetLastLevel.
	/// </summary>
	public static Enums.LevelScenes LastLevel = Enums.LevelScenes.Nichts;
	/// <summary>
	/// Overwritten from the Spieltag argument on every LadeSzene call, including calls that return
	/// early because the scene is already current.
	/// </summary>
	public static bool ImSpieltagEngine = false;
	/// <summary>
	/// Scenes already requested. Entries are added as soon as a load starts, not when it finishes,
	/// and Levelschongeladen scans this list.
	/// </summary>
	public List<Enums.LevelScenes> Levelgeladen = new List<Enums.LevelScenes> ();
    /// <summary>
    /// Optional for SzeneAktivSetzen, which skips the hover refresh when it is null.
    /// UpdateVisibility uses it directly, so it must be assigned before that call.
    /// </summary>
    public Grafik_MouseHandler grafik_MouseHandler;
    // Use this for initialization
    void Start () {
		Erststart = true;
		instance = this;
		DontDestroyOnLoad(gameObject);
	}
    
	/// <summary>
	/// This returns the instance set by Start. Before Start has run, it looks for an existing
	/// component in the loaded scenes, and only if none exists adds one to a new GameObject.
	/// </summary>
	public static LevelControll GetInstance()
	{
		if (instance == null) {
			instance = FindObjectOfType<LevelControll>();
			if (instance == null) {
				// Start on the added component runs later and then sets instance to itself again
				// and marks its object DontDestroyOnLoad.
				instance = new GameObject("LevelControll").AddComponent<LevelControll>();
			}
		}
		return instance;
	}

	public bool Levelschongeladen(Enums.LevelScenes Welches)
	{
		// Linear scan in insertion order. It returns true on the first match, so duplicate entries
		// do no harm.
		for (int i = 0; i < Levelgeladen.Count; i++) {
			if(Levelgeladen[i] == Welches)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Maps the scene to its build index and makes that loaded scene the active one. BueroStart and
	/// Buero share index 3, and only BueroStart also calls LevelLoaded.AktiviereObjekte. A value
	/// with no case, such as Nichts, leaves the active scene unchanged but still refreshes the
	/// hover objects.
	/// </summary>
	public void SzeneAktivSetzen(Enums.LevelScenes Welches)
	{		
		switch(Welches)
		{
		case Enums.LevelScenes.BueroStart:
			SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(3));
			LevelLoaded.AktiviereObjekte();
			break;
		case Enums.LevelScenes.Buero:
			SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(3));
			break;
		case Enums.LevelScenes.Wohnzimmer:
			SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(4));
			break;
		case Enums.LevelScenes.Umkleide:
			SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(7));
			break;
		case Enums.LevelScenes.Trainigsplatz:
			SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(5));
			break;
		case Enums.LevelScenes.Stadion:
			SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(6));
			break;	
		case Enums.LevelScenes.Casino:
			SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(8));
			break;	
		case Enums.LevelScenes.Garage:
			SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(9));
			break;	
		case Enums.LevelScenes.Torschau:
			SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(10));
			break;
		case Enums.LevelScenes.Spieltagsschau:
			SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(11));
			break;
		case Enums.LevelScenes.Spielengine:			
			SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(12));			
			break;
		case Enums.LevelScenes.Preisverleihung:
			SceneManager.SetActiveScene(SceneManager.GetSceneByBuildIndex(13));			
			break;
		}
		// Hover objects are collected again because a different scene's objects are now the ones
		// shown.
		if (grafik_MouseHandler != null)
        {
			grafik_MouseHandler.GetAllHoverObjects(true);
		}
	}
    public void UpdateVisibility()
    {
		grafik_MouseHandler.UpdateVisibility();
    }
	#region Lademobi
	public IEnumerator VorladenFunktion()
	{
		// Preloading runs only while fewer than 12 scenes are recorded. LadeSzene adds BueroStart
		// before starting this coroutine, and the coroutine adds 11 more, from Wohnzimmer to
		// Buero. A full run therefore reaches 12, and any later start only yields once.
		int maxLevel = 12;
		if (Levelgeladen.Count < maxLevel) {
			// Ladestand climbs in steps from 0 to 99 as each scene finishes, and each step shows
			// its own Sprache.Text entry in the office loading text.
			LoadClass.isLoading = true;
			LoadClass.Ladestand = 0;	
			Grafik_Buero.GetInstance ().LadeText.m_Text = Sprache.Text (421);
			// Captured before the first load. Each wait loop below polls the active scene once per
			// frame until its build index equals the one just requested.
			Scene cScene = SceneManager.GetActiveScene();
			Grafik_Buero.GetInstance().LadeText.m_Text = Sprache.Text (421);
			Main_Grafik.instance.changeSchirm (Main_Grafik.SpielSchirme.Grafik_Buero);
			Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
			Buero_Grund.instance.SwichtSchirmart (Schirm.Schirmtyp.BGMenu);
			Grafik_Buero.GetInstance().LadeText.m_Text = Sprache.Text (422);
			LoadClass.Ladestand = 20;
			yield return null;	
			Grafik_Buero.GetInstance().LadeText.m_Text = Sprache.Text (423);
			LoadClass.Ladestand = 30;
			// Single mode unloads every open scene first, and all later loads are added on top of
			// this one. This object survives because Start marked it DontDestroyOnLoad.
			SceneManager.LoadScene(4, LoadSceneMode.Single);
			while (cScene.buildIndex != 4) {
				cScene = SceneManager.GetActiveScene();
				yield return null;
			}
			LoadClass.Ladestand = 40;
			Levelgeladen.Add(Enums.LevelScenes.Wohnzimmer);
			Grafik_Buero.GetInstance().LadeText.m_Text = Sprache.Text (424);
			SceneManager.LoadScene(7, LoadSceneMode.Additive);
			// Game.currentPlayer counts from 1, hence the -1. The co-trainers of both the club and
			// the national team are set up while the dressing-room scene loads.
			Game.nutzer[Game.currentPlayer - 1].m_SpielVerein.m_mannschaft.m_coTrainer.AufstCoTrainer();
			Game.nutzer[Game.currentPlayer - 1].m_Nationalteam.m_mannschaft.m_coTrainer.AufstCoTrainer();
			while (cScene.buildIndex != 7)
			{
				cScene = SceneManager.GetActiveScene();
				yield return null;
			}
			LoadClass.Ladestand = 50;
			Levelgeladen.Add(Enums.LevelScenes.Umkleide);
			Grafik_Buero.instance.LadeText.m_Text = Sprache.Text (425);
			SceneManager.LoadScene(5, LoadSceneMode.Additive);
			while (cScene.buildIndex != 5)
			{
				cScene = SceneManager.GetActiveScene();
				yield return null;
			}
			LoadClass.Ladestand = 60;
			Levelgeladen.Add(Enums.LevelScenes.Trainigsplatz);
			Grafik_Buero.instance.LadeText.m_Text = Sprache.Text (426);
			SceneManager.LoadScene(10, LoadSceneMode.Additive);
			while (cScene.buildIndex != 10)
			{
				cScene = SceneManager.GetActiveScene();
				yield return null;
			}
			LoadClass.Ladestand = 65;
			Levelgeladen.Add(Enums.LevelScenes.Torschau);
			Grafik_Buero.instance.LadeText.m_Text = Sprache.Text (427);
			SceneManager.LoadScene(6, LoadSceneMode.Additive);
			while (cScene.buildIndex != 6)
			{
				cScene = SceneManager.GetActiveScene();
				yield return null;
			}
			LoadClass.Ladestand = 70;
			Levelgeladen.Add(Enums.LevelScenes.Stadion);
			Grafik_Buero.instance.LadeText.m_Text = Sprache.Text (428);
			SceneManager.LoadScene(8, LoadSceneMode.Additive);
			while (cScene.buildIndex != 8)
			{
				cScene = SceneManager.GetActiveScene();
				yield return null;
			}
			LoadClass.Ladestand = 80;
			Levelgeladen.Add(Enums.LevelScenes.Casino);
			Grafik_Buero.instance.LadeText.m_Text = Sprache.Text (429);
			SceneManager.LoadScene(11, LoadSceneMode.Additive);
			while (cScene.buildIndex != 11)
			{
				cScene = SceneManager.GetActiveScene();
				yield return null;
			}
			LoadClass.Ladestand = 85;
			Levelgeladen.Add(Enums.LevelScenes.Spieltagsschau);
			Grafik_Buero.instance.LadeText.m_Text = Sprache.Text (430);
			SceneManager.LoadScene(9, LoadSceneMode.Additive);
			while (cScene.buildIndex != 9)
			{
				cScene = SceneManager.GetActiveScene();
				yield return null;
			}
			LoadClass.Ladestand = 90;
			Levelgeladen.Add(Enums.LevelScenes.Garage);
			Grafik_Buero.instance.LadeText.m_Text = Sprache.Text (477);
			SceneManager.LoadScene(13, LoadSceneMode.Additive);
			while (cScene.buildIndex != 13)
			{
				cScene = SceneManager.GetActiveScene();
				yield return null;
			}
			LoadClass.Ladestand = 93;
			Levelgeladen.Add(Enums.LevelScenes.Preisverleihung);
			Grafik_Buero.instance.LadeText.m_Text = Sprache.Text (431);
			SceneManager.LoadScene(12, LoadSceneMode.Additive);
			while (cScene.buildIndex != 12)
			{
				cScene = SceneManager.GetActiveScene();
				yield return null;
			}
			LoadClass.Ladestand = 95;
			Levelgeladen.Add(Enums.LevelScenes.Spielengine);
			Grafik_Buero.instance.LadeText.m_Text = Sprache.Text (421);
			// The office scene is loaded last, so its index is the one the final wait loop checks
			// for.
			SceneManager.LoadScene(3, LoadSceneMode.Additive);			
			Levelgeladen.Add(Enums.LevelScenes.Buero);
			while (cScene.buildIndex != 3)
			{
				cScene = SceneManager.GetActiveScene();
				yield return null;
			}
			LoadClass.Ladestand = 99;
			LoadClass.isLoading = false;
			LoadClass.Ladestand = 0;
			// Once everything is loaded, the office becomes current, active and rendered, and
			// loading state is cleared, so later LadeSzene calls take the toggle path.
			GetInstance().SzeneAktivSetzen(Enums.LevelScenes.Buero);
			CurrentScene = Enums.LevelScenes.Buero;			
			Main_Grafik.Status = Main_Grafik.Grafik_Status.Nichts;
			Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
			RenderPiplineManager.instance.ChangeRenderer(Enums.LevelScenes.Buero);
			Erststart = false;
		}
		// Yields once even when preloading is skipped because enough scenes are already recorded.
		yield return null;
    }
    #endregion

    private void SetLastLevel(Enums.LevelScenes Welches)
	{
		LastLevel = Welches;
    }

    /// <summary>
    /// There are two paths. If the scene is already recorded, its content is shown, the renderer
    /// and screen are switched, SzeneAktivSetzen runs and the method returns. Otherwise the scene
    /// is recorded, its load starts and CurrentScene is set before the load has finished. For
    /// example, LadeSzene(Stadion) on a loaded stadium hides all other content, records the
    /// previous scene as LastLevel, selects pipeline 3 and shows Grafik_Spiel.
    /// </summary>
    public void LadeSzene(Enums.LevelScenes Welches, bool Spieltag = false)
    {
        
        ImSpieltagEngine = Spieltag;
		if (CurrentScene == Welches) {
			return;
		}
		if (Levelschongeladen (Welches)) {
			// BueroStart and Buero both show the office content, and SzeneAktivSetzen(BueroStart)
			// afterwards also runs AktiviereObjekte.
			if (Welches == Enums.LevelScenes.BueroStart || Welches == Enums.LevelScenes.Buero) {
                AlleSzenenDeativierenAusser(Enums.LevelScenes.Buero, true);
                Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
				RenderPiplineManager.instance.ChangeRenderer (Enums.LevelScenes.Buero);
				LoadClass.isLoading = false;
				Main_Grafik.Status = Main_Grafik.Grafik_Status.Nichts;
				Buero_Grund.GetInstance ().SetSchirm ();
			} else {
				if (Welches == Enums.LevelScenes.Trainigsplatz) {
                    AlleSzenenDeativierenAusser(Welches, true);
                    RenderPiplineManager.instance.ChangeRenderer (Enums.LevelScenes.Trainigsplatz);                
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Spielwoche);					
				}
				if (Welches == Enums.LevelScenes.Torschau) {
                    AlleSzenenDeativierenAusser(Welches, true);
                    RenderPiplineManager.instance.ChangeRenderer (Welches);
				}
				if (Welches == Enums.LevelScenes.Spieltagsschau) {
                    AlleSzenenDeativierenAusser(Welches, true);
                    RenderPiplineManager.instance.ChangeRenderer (Enums.LevelScenes.Spieltagsschau);
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Spiel);					
				}
				// The co-trainers are set up again on every visit to the dressing room, before its
				// content is shown.
				if (Welches == Enums.LevelScenes.Umkleide) {
					Game.nutzer[Game.currentPlayer - 1].m_SpielVerein.m_mannschaft.m_coTrainer.AufstCoTrainer();
					Game.nutzer[Game.currentPlayer - 1].m_Nationalteam.m_mannschaft.m_coTrainer.AufstCoTrainer();
                    AlleSzenenDeativierenAusser(Welches, true);
                    RenderPiplineManager.instance.ChangeRenderer (Enums.LevelScenes.Umkleide);					
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Kabine);					
                    LoadClass.isLoading = false;
					Main_Grafik.Status = Main_Grafik.Grafik_Status.Nichts;
				}
				if (Welches == Enums.LevelScenes.Stadion) {
                    AlleSzenenDeativierenAusser(Welches, true);
                    RenderPiplineManager.instance.ChangeRenderer (Enums.LevelScenes.Stadion);					
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Spiel);					
                    LoadClass.isLoading = false;
					Main_Grafik.Status = Main_Grafik.Grafik_Status.Nichts;
				}
				if (Welches == Enums.LevelScenes.Garage) {
                    AlleSzenenDeativierenAusser(Welches, true);
                    RenderPiplineManager.instance.ChangeRenderer (Enums.LevelScenes.Garage);
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
                    LoadClass.isLoading = false;
					Main_Grafik.Status = Main_Grafik.Grafik_Status.Nichts;
				}
				if (Welches == Enums.LevelScenes.Preisverleihung) {
					AlleSzenenDeativierenAusser(Welches, true);
                    RenderPiplineManager.instance.ChangeRenderer (Enums.LevelScenes.Preisverleihung);
                    Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
                    LoadClass.isLoading = false;
					Main_Grafik.Status = Main_Grafik.Grafik_Status.Nichts;
				}
				if (Welches == Enums.LevelScenes.Spielengine) {
                    AlleSzenenDeativierenAusser(Welches, true);
                    RenderPiplineManager.instance.ChangeRenderer (Enums.LevelScenes.Spielengine);
					// The game-engine scene shows the match screen only on a match day and the
					// office screen otherwise.
					if (Spieltag) {
                        Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Spiel);
                    }
                    else
                    {
                        Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
                    }
                    LoadClass.isLoading = false;
					Main_Grafik.Status = Main_Grafik.Grafik_Status.Nichts;
				}
				// Catch-all for loaded scenes without a branch above, such as Wohnzimmer and
				// Casino. It shows their content and switches the pipeline but leaves the
				// Main_Grafik screen and the loading flags as they are.
				if (Welches != Enums.LevelScenes.Preisverleihung && Welches != Enums.LevelScenes.Garage && Welches != Enums.LevelScenes.Spielengine && Welches != Enums.LevelScenes.Stadion && Welches != Enums.LevelScenes.Umkleide && Welches != Enums.LevelScenes.Spieltagsschau && Welches != Enums.LevelScenes.Torschau && Welches != Enums.LevelScenes.Trainigsplatz) {
                    AlleSzenenDeativierenAusser(Welches, true);
                    RenderPiplineManager.instance.ChangeRenderer (Welches);
                }
			}
			SzeneAktivSetzen (Welches);
			return;
		} else {
			// Recorded before the load finishes, so a second request for the same scene in the
			// meantime takes the already-loaded path.
			Levelgeladen.Add (Welches);
		}
		switch (Welches) {
		case Enums.LevelScenes.BueroStart:
			if (Vorladen) {
				// Started by name. The return skips the CurrentScene assignment below, because
				// VorladenFunktion sets CurrentScene to Buero itself when it ends.
				StartCoroutine ("VorladenFunktion");
				return;
			} else {
				SetLastLevel(Enums.LevelScenes.Buero);
				// Buero is recorded too, so later requests for the office take the toggle path
				// instead of loading index 3 again.
				Levelgeladen.Add (Enums.LevelScenes.Buero);
                Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
                Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
                Buero_Grund.instance.SwichtSchirmart (Schirm.Schirmtyp.BGMenu);					
				// Single mode replaces all open scenes with the office, unlike the additive loads
				// in the cases below.
				SceneManager.LoadScene(3, LoadSceneMode.Single);
                LoadClass.isLoading = false;
				Buero_Grund.GetInstance ().SetSchirm ();
			}
			break;
		case Enums.LevelScenes.Buero:
                Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
            Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
			Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BGMenu);					
			SceneManager.LoadScene (3, LoadSceneMode.Additive);
			break;
		case Enums.LevelScenes.Wohnzimmer:
			Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
			Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BGMenu);					
			SceneManager.LoadScene (4, LoadSceneMode.Additive);
			break;
		case Enums.LevelScenes.Umkleide:
                Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Kabine);					
            Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
			Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BGMenu);					
			SceneManager.LoadScene(7, LoadSceneMode.Additive);
			break;
		case Enums.LevelScenes.Trainigsplatz:
                Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Spielwoche);					
            Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
			Buero_Grund.GetInstance().SwichtSchirmart(Schirm.Schirmtyp.BGMenu);					
			SpieleWoche_Grund.GetInstance().SwichtSchirmart(Schirm.Schirmtyp.BGMenu);					
			SceneManager.LoadScene(5, LoadSceneMode.Additive);
			break;
		case Enums.LevelScenes.Stadion:
                Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Spiel);					
            Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
			Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BGMenu);					
			SpieleWoche_Grund.GetInstance().SwichtSchirmart(Schirm.Schirmtyp.BGMenu);					
			SceneManager.LoadScene(6, LoadSceneMode.Additive);
			break;
		case Enums.LevelScenes.Casino:
			Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
			Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BGMenu);					
			SceneManager.LoadScene(8, LoadSceneMode.Additive);
			break;
		case Enums.LevelScenes.Garage:
			Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
			Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BGMenu);					
			SceneManager.LoadScene(9, LoadSceneMode.Additive);
			break;
		case Enums.LevelScenes.Torschau:
			Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
			Buero_Grund.GetInstance().SwichtSchirmart(Schirm.Schirmtyp.BGMenu);					
			SceneManager.LoadScene(10, LoadSceneMode.Additive);
			break;
		case Enums.LevelScenes.Preisverleihung:
			Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
				Buero_Grund.GetInstance ().SwichtSchirmart (Schirm.Schirmtyp.BGMenu);
				Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Buero);
				SceneManager.LoadScene (13, LoadSceneMode.Additive);
			break;
		case Enums.LevelScenes.Spieltagsschau:
                Main_Grafik.instance.changeSchirm(Main_Grafik.SpielSchirme.Grafik_Spiel);					
            Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
			Buero_Grund.GetInstance().SwichtSchirmart(Schirm.Schirmtyp.BGMenu);					
			SceneManager.LoadScene(11, LoadSceneMode.Additive);
			break;
		case Enums.LevelScenes.Spielengine:
			// Without a match day the current screen is kept, while the scene still loads.
			if(Spieltag)
                        {
                            Main_Grafik.instance.changeSchirm (Main_Grafik.SpielSchirme.Grafik_Spiel);	
                        }
			Main_Grafik.Status = Main_Grafik.Grafik_Status.Loading;
			Buero_Grund.instance.SwichtSchirmart(Schirm.Schirmtyp.BGMenu);					
			SceneManager.LoadScene(12, LoadSceneMode.Additive);
			break;
		}
		// Reached by every request that loads a new scene, except BueroStart with preloading.
		// Values with no case are recorded here too, without any load.
		CurrentScene = Welches;
	}

	/// <summary>
	/// Hides the Content, and the LContent when present, of every LevelLoaded in the open scenes.
	/// CurrentScene and LastLevel are left unchanged.
	/// </summary>
	public void AlleSzenenDeativieren()
	{
		LevelLoaded[] Alle = FindObjectsOfType (typeof(LevelLoaded)) as LevelLoaded[];
		for(int i = 0; i < Alle.Length; i++)
		{
			Alle[i].Content.SetActive(false);
			if(Alle[i].LContent != null)
			{
				Alle[i].LContent.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Shows only the first LevelLoaded whose RendererNr matches, then stops. Other components, and
	/// any further matches, keep their current state.
	/// </summary>
	public void SzenenAtivieren(Enums.LevelScenes welche)
	{
		LevelLoaded[] Alle = FindObjectsOfType (typeof(LevelLoaded)) as LevelLoaded[];
		for(int i = 0; i < Alle.Length; i++)
		{
			if(Alle[i].RendererNr == welche)
			{
				Alle[i].Content.SetActive(true);
				if(Alle[i].LContent != null)
				{
					Alle[i].LContent.SetActive(true);
				}
				return;
			}
		}
	}

	/// <summary>
	/// Shows the content whose RendererNr matches and hides all the others. For example, with
	/// CurrentScene Buero and LastLevel Nichts, a call with Stadion and Last set to true makes
	/// LastLevel Buero and CurrentScene Stadion. If nothing matches, neither field changes.
	/// </summary>
	public void AlleSzenenDeativierenAusser(Enums.LevelScenes welche, bool Last = false)
    {
		LevelLoaded[] Alle = FindObjectsOfType (typeof(LevelLoaded)) as LevelLoaded[];
		for(int i = 0; i < Alle.Length; i++)
		{
			if(Alle[i].RendererNr != welche)
			{
				Alle[i].Content.SetActive(false);
				if(Alle[i].LContent != null)
				{
					Alle[i].LContent.SetActive(false);
				}
			}
			else
			{
				Alle[i].Content.SetActive(true);
				// This must run before CurrentScene is overwritten below, because SetLastLevel
				// needs the scene being left.
				if(Last && LastLevel != welche)
				{
					SetLastLevel(CurrentScene);
				}				
				if(Alle[i].LContent != null)
				{
					Alle[i].LContent.SetActive(true);
				}
				CurrentScene = welche;
			}
		}
	}
}
