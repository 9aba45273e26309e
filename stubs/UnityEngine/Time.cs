// Stand-in for the Unity engine: game time, advanced by the player loop a fixed step per frame.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime
        {
            get { return 0.1f; }
        }
    }
}
