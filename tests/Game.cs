using System;
using System.IO;
using EVL.Controllers;
using EVL.Managers;
using EVL.Services;
using EVL.Views;
using Melsatra;
using SQLite4Unity3d;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EVL.Tests
{
    /// <summary>
    /// Starts the game as the engine does: quits the game before, then loads a scene holding a
    /// GameController on the save folder (a new one unless given) and runs its first frame.
    /// </summary>
    internal static class Game
    {
        public static string Start(string folder = null)
        {
            Application.Quit();
            PlayerPrefs.DeleteAll();
            Application.persistentDataPath = folder ?? Directory.CreateTempSubdirectory("evl").FullName;
            new GameObject("GameController").AddComponent<GameController>();
            PlayerLoop.RunFrames(1);
            return Application.persistentDataPath;
        }

        public static UserService UserService
        {
            get { return SC.Resolve<UserService>(); }
        }

        public static ViewManager ViewManager
        {
            get { return SC.Resolve<ViewManager>(); }
        }

        public static EffectManager EffectManager
        {
            get { return SC.Resolve<EffectManager>(); }
        }

        public static HUDView Hud
        {
            get { return ViewManager.HUDView; }
        }

        public static StringWriter CaptureLog()
        {
            var log = new StringWriter();
            Console.SetOut(log);
            return log;
        }

        public static void SetTutorial(string tutorialName, string actionType = "Finished")
        {
            UserService.GetUserTutorial(tutorialName).ActionType = actionType;
        }

        /// <summary>
        /// A purchase through the store stand-in, paid unless told otherwise.
        /// </summary>
        public static void Buy(string productId, bool paid = true)
        {
            var store = SC.Resolve<IAPService>();
            if (paid)
            {
                store.MarkNextPurchasePaidForTest();
            }
            store.BuyProduct(productId);
        }

        public static bool IsOpen(PanelView panel)
        {
            return ViewManager.OpenPanelList.Contains(panel);
        }

        public static SQLiteConnection Save(string folder)
        {
            return new SQLiteConnection(Path.Combine(folder, "evl.db"));
        }
    }
}
