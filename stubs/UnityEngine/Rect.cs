// Stand-in for the Unity engine: the size of a RectTransform.
namespace UnityEngine
{
    public struct Rect
    {
        public float width;
    }
}
