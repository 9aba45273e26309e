// Stand-in for the Unity engine's UI: the object that lays out its children in a column.
namespace UnityEngine.UI
{
    public class VerticalLayoutGroup : MonoBehaviour
    {
    }
}
