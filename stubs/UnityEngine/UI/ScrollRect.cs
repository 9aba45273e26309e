// Stand-in for the Unity engine's UI: a scrolled area and the speed it still moves at.
namespace UnityEngine.UI
{
    public class ScrollRect : MonoBehaviour
    {
        public Vector2 velocity { get; set; }

        public void StopMovement()
        {
            velocity = Vector2.zero;
        }
    }
}
