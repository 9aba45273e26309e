// Stand-in for the Unity engine: the transform of every stand-in scene object, with its UI layout values.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }

        public Vector2 anchorMin { get; set; }

        public Vector2 offsetMin { get; set; }

        public Rect rect { get; set; }
    }
}
