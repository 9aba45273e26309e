using System.IO;
using EVL.Services;
using Melsatra;
using SQLite4Unity3d;
using UnityEngine;

namespace EVL.Controllers
{
    /// <summary>
    /// What the engine starts: opens the save, starts the game state and registers the services.
    /// </summary>
    public class GameController : MonoBehaviour
    {
        private SQLiteConnection _connection;
        private UserService _userService;

        private void Start()
        {
            _connection = new SQLiteConnection(Path.Combine(Application.persistentDataPath, "evl.db"));
            _userService = new UserService();
            _userService.Init(_connection);
            SC.Register(_userService);
        }

        private void OnApplicationQuit()
        {
            _userService.Commit();
            _connection.Close();
        }
    }
}
