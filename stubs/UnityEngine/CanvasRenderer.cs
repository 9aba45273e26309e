// Stand-in for the Unity engine: the tint that a UI graphic is drawn with.
namespace UnityEngine
{
    public class CanvasRenderer : Component
    {
        private Color _color = Color.white;

        public void SetColor(Color color)
        {
            _color = color;
        }

        public Color GetColor()
        {
            return _color;
        }
    }
}
