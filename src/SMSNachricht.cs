/*
 * Holds a message record (a type, three answer strings, a video number, an id and the text), and
 * separately shows a TextMeshPro tooltip that copies a given transform and appears after a delay.
 */
using System;

public class SMSNachricht
{
    public SMSNachricht.SMSTyp m_Typ;

    public string m_Antw1;

    public string m_Antw2;

    public string m_Antw3;

    public int m_Video;

    public int m_Id;

    public string m_Nachricht = "";

    public enum SMSTyp
    {
        VideoNachricht,
        VideoAnruf,
        Dating
    }
}

public class HoverobjektTooltip : UnityEngine.MonoBehaviour
{
    private void Start()
    {
        // Keeps the tooltip object alive across scene loads.
        UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
    }

    /// <summary>
    /// Must be called every frame while hovering, because the text is enabled only here. A new text
    /// resets the timer and hides the mesh; the mesh appears once 0.5 seconds of real time,
    /// unaffected by Time.timeScale, have passed. Repeating the same text keeps the timer running.
    /// </summary>
    public void ShowTooltip(UnityEngine.Transform newTransform, string newText)
    {
        if (this.textMesh.text != newText)
        {
            this.textMesh.text = newText;
            this.startZeit = UnityEngine.Time.realtimeSinceStartup;
            this.textMesh.enabled = false;
        }
        this.textTransform.position = newTransform.position;
        this.textTransform.rotation = newTransform.rotation;
        this.textTransform.localScale = newTransform.localScale;
        if (UnityEngine.Time.realtimeSinceStartup - this.startZeit > 0.5f)
        {
            this.textMesh.enabled = true;
        }
    }

    public void HideTooltip()
    {
        this.textMesh.enabled = false;
    }

    public TMPro.TextMeshPro textMesh;

    public UnityEngine.RectTransform textTransform;

    /// <summary>
    /// realtimeSinceStartup value from the last text change; the 0.5-second delay is measured from
    /// it.
    /// </summary>
    public float startZeit;
}
