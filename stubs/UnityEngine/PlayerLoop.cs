// Stand-in for the Unity engine: the host's part of the engine. Each frame calls Start once, then
// Update and FixedUpdate of the active, enabled behaviours, and advances the tweens.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using DG.Tweening;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                List<MonoBehaviour> behaviours = ActiveBehaviours();
                foreach (MonoBehaviour behaviour in behaviours.Where(x => !x.Started))
                {
                    behaviour.Started = true;
                    Send(behaviour, "Start");
                }
                // Update runs before FixedUpdate, and each runs once per frame here, whereas Unity
                // runs FixedUpdate first, on its own fixed step, zero or more times a frame.
                foreach (MonoBehaviour behaviour in behaviours)
                {
                    Send(behaviour, "Update");
                }
                foreach (MonoBehaviour behaviour in behaviours)
                {
                    Send(behaviour, "FixedUpdate");
                }
                DOTween.Step(Time.deltaTime);
                Input.PressedKey = null;
                Time.time += Time.deltaTime;
            }
        }

        /// <summary>
        /// Holds the key down during the next frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            Input.PressedKey = key;
        }

        internal static List<MonoBehaviour> ActiveBehaviours()
        {
            return GameObject.All.Where(x => x.activeInHierarchy).SelectMany(x => x.Components).OfType<MonoBehaviour>().Where(x => x.enabled).ToList();
        }

        internal static bool Send(object target, string methodName)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    try
                    {
                        method.Invoke(target, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        // An exception ends the whole frame here, whereas Unity logs a behaviour's
                        // exception and goes on with the others.
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                    return true;
                }
            }
            return false;
        }
    }
}
