// Stand-in for the Unity engine: the random number source, which the game names but does not call.
namespace UnityEngine
{
    public static class Random
    {
    }
}
