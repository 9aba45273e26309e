using System.IO;
using EVL.Controllers;
using EVL.Services;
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

        public static SQLiteConnection Save(string folder)
        {
            return new SQLiteConnection(Path.Combine(folder, "evl.db"));
        }
    }
}
