// Stand-in for the Unity engine: the UI root; the stand-in has no layout to bring up to date.
namespace UnityEngine
{
    public class Canvas : Behaviour
    {
        public static void ForceUpdateCanvases()
        {
        }
    }
}
