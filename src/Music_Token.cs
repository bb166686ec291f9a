/*
 * Builds a shuffled queue of audio clips and hands them out one at a time. Clips come either from
 * the inspector array m_BackgroundMusic or from m_OwnMusic, which LoadMusic fills in a coroutine
 * from .mp3, .ogg and .wav files in a Userfiles/Music folder beside the data path.
 * Einstellungen.instance.TEigene picks the source each time the queue is rebuilt. GetSong takes
 * the head of the queue and reshuffles once it runs dry. Start has to run first, since it creates
 * both lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

public class Music_Token : MonoBehaviour
{

    public AudioClip[] m_BackgroundMusic;
    public List<AudioClip> m_OwnMusic;
    private List<AudioClip> playlist; 

    public void Start()
    {
        m_OwnMusic = new List<AudioClip>();
        playlist = new List<AudioClip>();
    }

    /// <summary>
    /// Rebuilds playlist from scratch by copying the chosen source into a temporary list and
    /// shuffling it. An empty source leaves the playlist empty.
    /// </summary>
    public void RandomizePlaylist() 
    {
        List<AudioClip> templist = new List<AudioClip>();
        templist.Clear();
        playlist.Clear();
        int x = 0;
        if(Einstellungen.instance.TEigene)
        {
            foreach(AudioClip item in m_OwnMusic) {
                templist.Add(item);
            }
        }else{
            for (int j = 0; j < m_BackgroundMusic.Length; j++) {
                templist.Add(m_BackgroundMusic[j]);
            }
        }

        System.Random rnd = new System.Random();
        // OrderBy draws rnd.Next() once per element and sorts by those keys, giving a random
        // order; e.g. keys 7, 2, 5 for clips A, B, C yield B, C, A.
        var result = templist.OrderBy(item => rnd.Next());
        x = 0;
        foreach(AudioClip item in result) {
            playlist.Add(item);
            x++;
        }
    }

    public void LoadMusic()
    {
        StartCoroutine(LoadSongCoroutine());
    }

    private IEnumerator LoadSongCoroutine(){
        // The folder lies one level above Application.dataPath and is created if missing, so
        // GetFiles has a directory to read.
        string filePath = Application.dataPath + "/../Userfiles/Music/";
        if(!Directory.Exists(filePath))
        {                
            Directory.CreateDirectory(filePath);
        }
        DirectoryInfo dirInfo = new DirectoryInfo(filePath);
        FileInfo[] filesInfo = dirInfo.GetFiles("*.*");
        // Clearing first makes a repeated call replace the loaded clips instead of appending to
        // them.
        m_OwnMusic.Clear();
        int cd = 0;

        for (int i = 0; i < filesInfo.Length; i++)
		{
            // The comparison is case-sensitive, so a file ending in ".MP3" is skipped.
            if(filesInfo[i].Extension == ".mp3" || filesInfo[i].Extension == ".ogg" || filesInfo[i].Extension == ".wav") {
                string url;
                // The separator is a slash on the macOS player and editor and a backslash
                // everywhere else.
                if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor){
                    url = "file://" + dirInfo.FullName + "/" + filesInfo[i].Name;
                }else{
                    url = "file://" + dirInfo.FullName + "\\" + filesInfo[i].Name;
                }
                using(var www = UnityWebRequestMultimedia.GetAudioClip(url, AudioType.UNKNOWN)) {
                    // Files load one after another; the coroutine waits for each request to finish
                    // before it starts the next.
                    yield return www.SendWebRequest();

                    // Only connection errors are logged here; other failures reach GetContent, and
                    // its exception is caught below and logged with the URL.
                    if(www.result == UnityWebRequest.Result.ConnectionError) {
                        Debug.Log(www.error);
                    }else{    
                        try
                        {
                            var audioClip = DownloadHandlerAudioClip.GetContent(www);
                            m_OwnMusic.Add(audioClip);

                            cd++;
                            // cd counts the clips added, so the loop stops after the hundredth
                            // one.
                            if(cd > 99) {
                                break;
                            }
                        }
                        catch
                        {
                            Deb.Log("Fehler beim Einladen der Sounddatei " + www.url);
                        }
                    }
                }
            }
        }
        yield return null;
    }

    public AudioClip GetSong()
    {
        AudioClip tempclip = null;
        // An empty queue (own music shuffled at the start before it had loaded) is shuffled anew
        // from the clips loaded since.
        if(playlist.Count == 0) {
            RandomizePlaylist();
        }
        if(playlist.Count > 0) {
            // The head is removed; if that empties the queue, it is reshuffled at once so the next
            // call starts a fresh order.
            tempclip = playlist[0];
            playlist.Remove(tempclip);
            if(playlist.Count == 0) {
                RandomizePlaylist();
            }
        }
        return tempclip;
    }

}
