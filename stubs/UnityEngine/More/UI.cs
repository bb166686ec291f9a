// Stand-in for Unity's uGUI (UnityEngine.UI, Canvas, RectTransform; not the engine): values are kept, nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class RectTransform : Transform
    {
    }

    public class Canvas : Behaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
    }

    public class Text : Graphic
    {
    }

    public class Image : Graphic
    {
    }

    public class ScrollRect : Behaviour
    {
    }

    public class Dropdown : Behaviour
    {
    }

    public class InputField : Behaviour
    {
    }
}
