// Stand-in for the Unity engine: a sprite atlas that gives a blank placeholder sprite by name.
namespace UnityEngine.U2D
{
    public class SpriteAtlas : Object
    {
        public Sprite GetSprite(string name)
        {
            return new Sprite { name = name };
        }
    }
}
