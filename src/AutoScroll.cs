/*
 * Scrolls the ScrollRect to the bottom in any frame where the tracked content height has changed.
 */
using UnityEngine;
using UnityEngine.UI;

public class AutoScroll : MonoBehaviour {
    public ScrollRect sR;
    public RectTransform rT;
    private float contentSize;

    void Start() {

    }

    void Update() {
        if ((rT.rect.height != contentSize)) {
            contentSize = rT.rect.height;
            sR.ScrollToBottom();
        }
    }
}
