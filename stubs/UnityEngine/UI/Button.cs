// Stand-in for the Unity engine's UI: a button; the host sends its click as a message to the view.
namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
    }
}
