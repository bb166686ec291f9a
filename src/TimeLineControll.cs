/*
 * Plays cutscenes as a singleton holding timeline directors and timeline assets. At Awake, it
 * records in istTor, at the matching index, whether each director's name contains "_tor".
 * PlayScene stops every director and plays one by index; PlayFromTimelines loads an asset into the
 * first director and plays it. Both set currentPlayableDirector before SwitchMainCamera, which
 * unmutes one randomly chosen track grouped under "Kamera" and mutes the rest.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;

public class TimeLineControll : MonoBehaviour
{
    public List<PlayableDirector> playableDirectors;
    public List<TimelineAsset> timelines;
    public List<bool> istTor;

    public UnityEngine.UI.Text CText;
    public UnityEngine.UI.Image CImage;

    public UnityEngine.UI.Text TorText;
    public UnityEngine.UI.Image TorImage;

    public GameObject TV_BG;

   

    public static TimeLineControll instance;


    public PlayableDirector currentPlayableDirector;


    /// <summary>
    /// istTor is filled before the singleton check, so a duplicate also fills its own list.
    /// Destroy(this) removes only this component, not its GameObject.
    /// </summary>
    void Awake()
    {
        FillIsTorFromPlayableDirectors();

        if (instance == null)
        {
            instance = this;
          
            return;
        }
        
        Destroy(this);
    }

    void FillIsTorFromPlayableDirectors()
    {
        int playableDirectorCount = playableDirectors.Count;
        istTor = new List<bool>(playableDirectorCount);
        for (int i = 0; i < playableDirectorCount; i++)
        {
            bool tor = false;
            // Example: a director named "szene_tor_links" is marked true; the match is
            // case-sensitive.
            if (playableDirectors[i].name.IndexOf("_tor") >= 0)
            {
                tor = true;
            }
            istTor.Add(tor);
        }
    }

   
    /// <summary>
    /// currentPlayableDirector must hold a TimelineAsset; otherwise the cast gives null and the
    /// track lookup throws.
    /// </summary>
    public  void SwitchMainCamera()
    {
      
        List<TrackAsset> tracks = new List<TrackAsset>();
        IEnumerable<TrackAsset> playableDirectorTracks
                = (currentPlayableDirector.playableAsset as TimelineAsset).GetOutputTracks();
        foreach (var track in playableDirectorTracks)
        {
            if (track.parent.name == "Kamera")
            {
                tracks.Add(track);
            }
        }


        if (tracks.Count == 0)
            return;


        if (tracks.Count > 0)
        {
            // Random.Range with ints excludes the upper bound, so each camera track is equally
            // likely. For example, with 3 tracks, index 0, 1 or 2 stays unmuted.
            int indexExcept = Random.Range(0, tracks.Count);
            for (int i = 0; i < tracks.Count; i++)
            {
                if (i != indexExcept)
                {
                    tracks[i].muted = true;
                }
                else
                {
                    tracks[i].muted = false;
                }
            }
            return;
        }
        tracks[0].muted = false;
    }

    /// <summary>
    /// KeyPress must be a valid index into playableDirectors.
    /// </summary>
    public void StopScene(int KeyPress)
    {
        playableDirectors[KeyPress].Stop();
    }

    public void PlayScene(int KeyPress)
    {
       

        // Shows the caption only when its text is not empty; this runs even when the index is out
        // of range.
        if (CText.text != "")
        {
            CText.enabled = true;
        }
        else
        {
            CText.enabled = false;
        }

        
        // An out-of-range index plays nothing and stops nothing.
        if (KeyPress >= 0 && playableDirectors.Count > KeyPress)
        {
            for (int i = 0; i < playableDirectors.Count; i++)
            {
                playableDirectors[i].Stop();
            }
            currentPlayableDirector = playableDirectors[KeyPress];
            SwitchMainCamera();
            playableDirectors[KeyPress].Play();
        }
       
    }

    public void PlayFromTimelines(int index)
    {
        TimelineAsset selectedTimeline;
        // An index past the end falls back to the last timeline; for example, with 4 timelines,
        // index 9 plays the fourth. A negative index or an empty list throws.
        if (timelines.Count <= index)
        {
            selectedTimeline = timelines[timelines.Count - 1];
        }
        else
        {
            selectedTimeline = timelines[index];
        }
        currentPlayableDirector = playableDirectors[0];
        // The director is stopped only when switching to a different asset.
        if (currentPlayableDirector.playableAsset != selectedTimeline) currentPlayableDirector.Stop();
        currentPlayableDirector.playableAsset = selectedTimeline;
        SwitchMainCamera();
        playableDirectors[0].Play(selectedTimeline);
        
    }
}
