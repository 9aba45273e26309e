// Stand-in for the Unity engine: the base of scene objects and assets, with Instantiate and Destroy.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Copies the original's object with fresh components of the same types, as a prefab would
        /// be loaded: its unset public fields get new child objects.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copy = new GameObject(source.name);
            copy.transform.SetParent(parent);
            copy.SetActive(source.activeSelf);
            foreach (Component component in source.Components.Where(x => !(x is Transform)))
            {
                copy.AddComponent(component.GetType());
            }
            return original is GameObject ? (T)(Object)copy : (T)(Object)copy.GetComponent(original.GetType());
        }

        public static void Destroy(Object obj)
        {
            ((obj as GameObject) ?? ((Component)obj).gameObject).DestroyObject();
        }
    }
}
