// Stand-in for the Unity engine: a scene object with its components. AddComponent wires the new
// component as a loaded prefab would: each unset public field of an engine type gets a new child
// object (or a blank asset), and GetComponent adds a component the object lacks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static readonly List<GameObject> All = new List<GameObject>();
        internal readonly List<Component> Components = new List<Component>();
        private bool _active = true;

        /// <summary>
        /// The first component is a RectTransform here, whereas Unity's constructor adds a plain
        /// Transform.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            All.Add(this);
            AddComponent(typeof(RectTransform));
        }

        public Transform transform
        {
            get { return (Transform)Components[0]; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return _active; }
        }

        public bool activeInHierarchy
        {
            get { return _active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Only the flag changes here, whereas Unity also calls OnEnable or OnDisable on the
        /// object's behaviours.
        /// </summary>
        public void SetActive(bool value)
        {
            _active = value;
        }

        public static GameObject Find(string name)
        {
            return All.FirstOrDefault(x => x.name == name && x.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Only Awake is sent here, whereas Unity also calls OnEnable on a new enabled behaviour of
        /// an active object.
        /// </summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent require in type.GetCustomAttributes<RequireComponent>(true))
            {
                GetComponent(require.RequiredType);
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            Components.Add(component);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (typeof(Object).IsAssignableFrom(field.FieldType) && field.GetValue(component) == null)
                {
                    field.SetValue(component, NewChild(field.Name, field.FieldType));
                }
            }
            PlayerLoop.Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            return Components.FirstOrDefault(type.IsInstanceOfType) ?? AddComponent(type);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return SelfAndDescendants().Where(x => includeInactive || x.activeInHierarchy).SelectMany(x => x.Components.OfType<T>()).ToArray();
        }

        /// <summary>
        /// Inactive objects are searched too here, whereas Unity's GetComponentInParent skips them
        /// by default.
        /// </summary>
        public T GetComponentInParent<T>()
        {
            for (Transform current = transform; current != null; current = current.parent)
            {
                foreach (T component in current.gameObject.Components.OfType<T>())
                {
                    return component;
                }
            }
            return default(T);
        }

        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (Component component in Components.ToList())
            {
                received |= PlayerLoop.Send(component, methodName);
            }
            if (!received)
            {
                Debug.Log("SendMessage " + methodName + " has no receiver on " + name);
            }
        }

        internal void DestroyObject()
        {
            foreach (Transform child in transform.Children.ToList())
            {
                child.gameObject.DestroyObject();
            }
            foreach (Component component in Components)
            {
                PlayerLoop.Send(component, "OnDestroy");
            }
            transform.SetParent(null);
            _active = false;
            All.Remove(this);
        }

        private IEnumerable<GameObject> SelfAndDescendants()
        {
            return new[] { this }.Concat(transform.Children.SelectMany(x => x.gameObject.SelfAndDescendants()));
        }

        private Object NewChild(string childName, Type type)
        {
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
            {
                var asset = (Object)Activator.CreateInstance(type);
                asset.name = childName;
                return asset;
            }
            var child = new GameObject(childName);
            child.transform.SetParent(transform);
            return type == typeof(GameObject) ? child : child.GetComponent(type);
        }
    }
}
