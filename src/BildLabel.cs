/*
 * Label that draws m_Bild stretched over m_Pos under its text.
 */
using UnityEngine;

public class BildLabel : Label
{
    public Texture2D m_Bild;

    public override void Paint()
    {
        GUI.DrawTexture(m_Pos, m_Bild);
        base.Paint();
    }
}
