using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public static class ScrollRectExtensions {
    public static void ScrollToTop(this ScrollRect scrollRect) {
        scrollRect.normalizedPosition = new Vector2(0, 1);
    }
    
    public static void ScrollToBottom(this ScrollRect scrollRect) {
        // Normalised position 0 is the bottom edge and 1 the top.
        scrollRect.normalizedPosition = new Vector2(0, 0);
    }
    
    /// <summary>
    /// Must be started with StartCoroutine; calling it directly runs none of its body.
    /// </summary>
    public static IEnumerator ForceScrollDown(this ScrollRect scrollRec) {
        // Wait for end of frame AND force update all canvases before setting to bottom.
        yield return new WaitForEndOfFrame();
        Canvas.ForceUpdateCanvases();
        scrollRec.verticalNormalizedPosition = 0f;
        Canvas.ForceUpdateCanvases();
    }
}
