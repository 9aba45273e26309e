// Stand-in for the Unity engine: the opacity of a UI object and its children.
namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
    }
}
