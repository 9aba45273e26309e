// Stand-in for the Unity engine: the key that the host pressed for this frame.
namespace UnityEngine
{
    public static class Input
    {
        internal static KeyCode? PressedKey;

        public static bool GetKeyDown(KeyCode key)
        {
            return PressedKey == key;
        }
    }
}
