/*
 * Releases the VideoPlayer's render texture when this component is disabled, if one is set.
 */
using UnityEngine;
using UnityEngine.Video;

public class VideoReset : MonoBehaviour 
{
    public VideoPlayer VP;

    private void OnDisable()
    {
        if (VP.targetTexture != null)
        {
            VP.targetTexture.Release();
        }
    }
}
