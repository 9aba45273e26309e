// Stand-in for the Unity engine: the save folder, which the host sets, the data folder beside the
// program, and quitting, which calls OnApplicationQuit and unloads the scene.
using System;
using System.IO;
using System.Linq;
using DG.Tweening;

namespace UnityEngine
{
    public static class Application
    {
        public static string persistentDataPath { get; set; }

        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }

        public static void Quit()
        {
            foreach (MonoBehaviour behaviour in PlayerLoop.ActiveBehaviours())
            {
                PlayerLoop.Send(behaviour, "OnApplicationQuit");
            }
            foreach (GameObject root in GameObject.All.Where(x => x.transform.parent == null).ToList())
            {
                root.DestroyObject();
            }
            DOTween.KillAll();
        }
    }
}
