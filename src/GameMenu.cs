/*
 * Menu buttons store the chosen game mode under the PlayerPrefs key mode and then load the shared
 * SpieltagEngine scene; Exit quits the application.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameMenu : MonoBehaviour
{
    public GameObject btnSpieltag;
    void Start()
    {
        btnSpieltag.SetActive(true);

    }

    public void OnClickPlayTorwand()
    {
        StartScene("game_torwand");
    }
    public void OnClickPlayTorwart()
    {
        StartScene("game_torwart");
    }

    public void OnClickSpieltag()
    {
        StartScene("game_spieltag");
    }
    public void OnClickTraining()
    {
        StartScene("game_training");
    }
    public void OnClickExit()
    {
        Application.Quit();
    }
    private void StartScene(string _mode)
    {
        Debug.Log("StartScene: " + _mode);
        PlayerPrefs.SetString("mode", _mode);
        // The mode is saved before LoadScene, so the stored value is already on disk when the new
        // scene starts.
        PlayerPrefs.Save();
        SceneManager.LoadScene("SpieltagEngine");
    }


}
