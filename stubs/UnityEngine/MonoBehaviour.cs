// Stand-in for the Unity engine: a script component; the player loop calls its Start, Update,
// FixedUpdate and OnApplicationQuit.
namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool Started;
    }
}
