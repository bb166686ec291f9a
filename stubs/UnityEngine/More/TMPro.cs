// Stand-in for TextMesh Pro (TMPro; not the package): the text and its values are kept, nothing is drawn.
using System;
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
    }

    public class TextMeshPro : TMP_Text
    {
    }

    public static class ShaderUtilities
    {
    }
}
