// Stand-in for the Unity engine: a silent placeholder sound that has only its name.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
