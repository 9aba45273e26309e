// Stand-in for the Unity engine: a blank placeholder sprite that has only its name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
