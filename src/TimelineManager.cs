/*
 * Plays scripted match scenes stored as objects named Timeline_ plus a scene name, and hands
 * control over to live play at signal points. PlayTimelineScene resets the referee, ball, keeper,
 * camera and player, then scans the track bindings to find the players, referee and ball dummy
 * that take part. It then starts that director as curDirector. Timeline signals call
 * SignalIntroStart, SignalIntroEnd and SignalSchuss, which freeze the graph, switch to the live
 * camera and pass the scene type to SzenenManager. OnDisable returns the shared managers to their
 * idle state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Playables;
using UnityEngine.Timeline;

public class TimelineManager : MonoBehaviour
{
    public SzenenManager szenenManager;
    public PlayerManager playerManager;
    public MannschaftVerhalten mannschaftVerhalten;
    public SchiriVerhalten schiriVerhalten;
    public BallManager ballManager;
    public CameraManager cameraManager;
    public GoalKeeperAI_Mixamo goalkeeperManager;

    /// <summary>
    /// Indexed by SzenenManager.SzenenKat; the children of each entry are the timeline objects for
    /// that category.
    /// </summary>
    public List<GameObject> TimeLineKategorien=new List<GameObject>();

    public PlayableDirector curDirector = null;

    void Start()
    {
        cameraManager.LiveCamera.SetActive(true);
        // The timeline camera starts enabled only in game_szene mode.
        if (szenenManager.gameStarter.SceneMode == "game_szene")
        {
            cameraManager.TimelineCamera.SetActive(true);
        }
        else
        {
            cameraManager.TimelineCamera.SetActive(false);

        }
    }
    void OnDisable()
    {
        if (curDirector != null)
        {
            curDirector.Stop();
        }

        schiriVerhalten.ResetSchiri();
        goalkeeperManager.Freeze(false);
        goalkeeperManager.Reset(true);
        cameraManager.RotateCamera = false;
        cameraManager.LiveCamera.SetActive(true);
        cameraManager.TimelineCamera.SetActive(false);
        playerManager.SetMode(0);
        playerManager.aimingManager.Reset();
        ballManager.Reset();
    }
    void Update()
    {
        // Pressing y restores normal time and restarts the current scene.
        if (Input.GetKeyDown("y"))
        {

            Time.timeScale = 1;
            Playagain();
        }
    }

    public void SignalIntroStart()
    {
        cameraManager.PlaceCameraInScene();
        curDirector.Play();
    }


    public void SignalIntroEnd()
    {
      


        // The lower-cased asset name without its timeline_ prefix is the scene type passed on.
        string type = curDirector.playableAsset.name.ToLower();
        type = type.Replace("timeline_", "");

        cameraManager.SaveCameraFromTimeline();
        ballManager.syncBallFromDummy = false;
        ballManager.SaveBallDummyPos();
        goalkeeperManager.Freeze(true);
        // Setting the root playable speed to 0 holds the scene on its current pose without
        // stopping it, so PlayAfterFreeze can continue it.
        curDirector.playableGraph.GetRootPlayable(0).SetSpeed(0);

        // Scenes whose type contains zweikampf, steilpass or eckballk keep the timeline camera at
        // this point.
        if (!type.Contains("zweikampf") && !type.Contains("steilpass") && !type.Contains("eckballk"))
        {
            cameraManager.LiveCamera.SetActive(true);
            cameraManager.TimelineCamera.SetActive(false);
            cameraManager.PositonLiveCameraFromTimeline();
            cameraManager.LiveCameraLookAtGoal();
        }
        // When SC_LiveSpiel_SM.Halbzeit is 4, ShowElferschiessen is called instead of
        // ShowSpielerEntscheidungTimeline.
        if (SC_LiveSpiel_SM.Halbzeit == 4)
        {
            szenenManager.ShowElferschiessen();
        }
        else
        {
            szenenManager.ShowSpielerEntscheidungTimeline(type);
        }
    }
    public void SignalSchuss()
    {
      

        string type = curDirector.playableAsset.name.ToLower();

        // Scenes containing eckballk keep the timeline camera and the dummy sync here; all other
        // scenes store the dummy position and switch to the live camera.
        if (!type.Contains("eckballk"))
        {

            ballManager.syncBallFromDummy = false;
            ballManager.SaveBallDummyPos();
            cameraManager.LiveCamera.SetActive(true);
            cameraManager.TimelineCamera.SetActive(false);
            cameraManager.PositonLiveCameraFromTimeline();
            cameraManager.LiveCameraLookAtGoal();
        }


        szenenManager.SchussNachZweikampf();
    }
    public void SignalSchiriPfeift()
    {
        Debug.Log("Schiri pfeift!");
    }


    public void PlayTimelineSceneRandom(SzenenManager.SzenenKat dSzenen)
    {

        
        GameObject go = TimeLineKategorien[(int)dSzenen];

        int AnzahlTimelines = go.transform.childCount;
        // With int arguments, Random.Range excludes the upper bound, so each child is equally
        // likely; the category needs at least one child.
        int RndName = UnityEngine.Random.Range(0, AnzahlTimelines);
        string zufaelligeSzene = go.transform.GetChild(RndName).name.Replace("Timeline_", "");
        PlayTimelineScene(zufaelligeSzene);
    }

    public void PlayTimelineScene(string type)
    {

        Debug.Log("Play: " + type);
      

        // GameObject.Find returns only active objects, so an inactive timeline counts as not
        // found.
        GameObject gtl = GameObject.Find("Timeline_" + type);
        if (gtl == null)
        {
            Debug.Log("Timeline not found!! " + type);
            return;
        }

        string ctype = type.ToLower();
        Debug.Log(ctype);

        ballManager.Dreheball = true;
        // Dreheball is cleared for scenes whose name contains elfmeter or freistoss.
        if (ctype.Contains("elfmeter") || ctype.Contains("freistoss"))
        {
            ballManager.Dreheball = false;
        }

        szenenManager.HideSpielerEntscheidung();
        schiriVerhalten.ResetSchiri();
        ballManager.HideAll();
        goalkeeperManager.Freeze(false);
        goalkeeperManager.Reset(true);
        cameraManager.ResetTimelineCamera();
        playerManager.SetMode(0);
        szenenManager.SetSpieler();
        PlayableDirector director = gtl.GetComponent<PlayableDirector>();
        // Stopping first discards any running graph, so the scene restarts from time 0.
        director.Stop();
        var timelineAsset = director.playableAsset as TimelineAsset;

        var listPlayer = new List<GameObject>();
        foreach (var ta in timelineAsset.GetRootTracks())
        {

            var o = director.GetGenericBinding(ta);

            CheckTrack(director, ta, listPlayer);


            // Only one level of child tracks is scanned.
            if (ta.GetChildTracks() != null)
            {
                foreach (TrackAsset c in ta.GetChildTracks())
                {
                    CheckTrack(director, c, listPlayer);
                }
            }
            ta.muted = false;
        }

        // listPlayer holds every animator bound to a track whose object name contains ANGRIFF or
        // ABWEHR.
        mannschaftVerhalten.ShowOnlyTimelinePlayer(listPlayer);


        curDirector = director;

        director.time = 0;
        curDirector.Play();
    }

    public void Playagain()
    {
        // The scene is replayed by the director object's name, not by its asset name.
        curDirector.Resume();
        curDirector.Stop();
        string type = curDirector.name;
        type = type.Replace("Timeline_", "");
        PlayTimelineScene(type);
    }
    void CheckTrack(PlayableDirector director, TrackAsset ta, List<GameObject> listPlayer)
    {
        var o = director.GetGenericBinding(ta);


        if (o is Animator)
        {
            string name = ((Animator)o).transform.name;
            GameObject go = ((Animator)o).gameObject;
            if (name.Contains("ANGRIFF") || name.Contains("ABWEHR"))
            {
                listPlayer.Add(go);
            }
            if (name.Contains("SCHIRI"))
            {
                schiriVerhalten.ShowSchiri();
            }
            if (name.Contains("BallDummy"))
            {
                // For the ball dummy track, the ball is placed at the track's position and then
                // follows the dummy.
                AnimationTrack at = ta as AnimationTrack;
                ballManager.SetBallPos(at.position);
                ballManager.syncBallFromDummy = true;
            }
        }
        ta.muted = false;
    }


    /// <summary>
    /// Matches by substring against the animator names of root tracks only; a value of true mutes
    /// the track and false unmutes it.
    /// </summary>
    public void TimelineMuteObject(string name, bool on)
    {
        var timelineAsset = curDirector.playableAsset as TimelineAsset;
        var listPlayer = new List<GameObject>();
        foreach (var ta in timelineAsset.GetRootTracks())
        {
            var o = curDirector.GetGenericBinding(ta);

            if (o is Animator)
            {
                string szname = ((Animator)o).transform.name;
                GameObject go = ((Animator)o).gameObject;
                if (szname.Contains(name))
                {
                    ta.muted = on;
                }
            }
        }

    }
    public void ResetSceneCamBall()
    {
        ballManager.SetBallfromSavedDummy();
    }

    public void StopTimelineScene()
    {
        if (curDirector != null)
        {
            curDirector.Stop();
        }
    }
    public void FreezeTimelineScene()
    {
        goalkeeperManager.Freeze(true);
        if (curDirector != null)
        {
            curDirector.playableGraph.GetRootPlayable(0).SetSpeed(0);
        }
    }
    public void PlayAfterFreeze()
    {
        goalkeeperManager.Freeze(false);
        if (curDirector != null)
        {
            // PlayableDirector.Stop destroys the graph, so this check avoids using it after a
            // stop.
            if (curDirector.playableGraph.IsValid())
            {
                curDirector.playableGraph.GetRootPlayable(0).SetSpeed(1);
            }
        }
    }

    /// <summary>
    /// Lists the scene names under every active category that has at least one child, including
    /// timeline children that are themselves inactive.
    /// </summary>
    public List<string> GetListSzenen()
    {

        var szenenlist = new List<string>();

        foreach (Transform go in this.transform)
        {
            if (go.childCount > 0 && go.gameObject.activeSelf == true)
            {
                foreach (Transform child in go)
                {
                    string sname = child.name.Replace("Timeline_", "");
                    szenenlist.Add(sname);
                }
            }
        }

        return szenenlist;
    }
}
