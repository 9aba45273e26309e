/*
 * Entry component of the game. Start opens the SQLite save evl.db in the persistent data folder
 * and has UserService seed or load it. It then passes the service, the managers assigned in the
 * Inspector and two new service objects to SC.Register, and initialises the HUD last. On quit the
 * state is committed and the connection closed.
 */
using System.IO;
using EVL.Managers;
using EVL.Services;
using Melsatra;
using SQLite4Unity3d;
using UnityEngine;

namespace EVL.Controllers
{
    /// <summary>
    /// What the engine starts: opens the save, starts the game state, registers the services and
    /// starts the HUD.
    /// </summary>
    public class GameController : MonoBehaviour
    {
        public ViewManager ViewManager;
        public SoundManager SoundManager;
        public EffectManager EffectManager;
        public UpdateManager UpdateManager;
        private SQLiteConnection _connection;
        private UserService _userService;

        private void Start()
        {
            _connection = new SQLiteConnection(Path.Combine(Application.persistentDataPath, "evl.db"));
            _userService = new UserService();
            // Init runs before any registration and before the HUD starts, so the save is already
            // loaded by the time they run.
            _userService.Init(_connection);
            SC.Register(_userService);
            SC.Register(ViewManager);
            SC.Register(SoundManager);
            SC.Register(EffectManager);
            SC.Register(new IAPService());
            SC.Register(new AppsFlyerService());
            ViewManager.HUDView.Init();
        }

        private void OnApplicationQuit()
        {
            // Commit comes before Close because it writes through this connection.
            _userService.Commit();
            _connection.Close();
        }
    }
}
