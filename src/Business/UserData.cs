/*
 * View model over the player's single UserData row, which holds the currency balances, the offline
 * vault, the bundle id and the ad flag. Each Dao-backed setter writes the row field and then calls
 * OnRowChanged, and UserService changes the balances only through these setters. Four more
 * properties are not kept in the row at all. UserService.Load fills them from other tables, and
 * their setters call OnPropertyChanged instead.
 */
using Melsatra.Data;
using Melsatra.ViewModels;

namespace EVL.Business
{
    public class UserData : ViewModel<Models.DB.UserData>
    {
        private UserMission _startMission;
        private UserMission _finishMission;
        private bool _hasAchievementReward;
        private UserNewsRecord _currentNewsRecord;

        public UserData(Models.DB.UserData dao, IUnitOfWork unitOfWork) : base(dao, unitOfWork)
        {
        }

        /// <summary>
        /// Every property from here down to RemoveAds reads and writes the Dao row in the same way.
        /// </summary>
        public bool Inited
        {
            get { return Dao.Inited; }
            set { Dao.Inited = value; OnRowChanged(); }
        }

        public long UserCoin
        {
            get { return Dao.UserCoin; }
            set { Dao.UserCoin = value; OnRowChanged(); }
        }

        public long UserGem
        {
            get { return Dao.UserGem; }
            set { Dao.UserGem = value; OnRowChanged(); }
        }

        public long UserIntel
        {
            get { return Dao.UserIntel; }
            set { Dao.UserIntel = value; OnRowChanged(); }
        }

        public long UserPhaseToken
        {
            get { return Dao.UserPhaseToken; }
            set { Dao.UserPhaseToken = value; OnRowChanged(); }
        }

        /// <summary>
        /// This is an int, unlike the long balances. CollectOfflineVaultCoin adds it to UserCoin
        /// and then sets it back to 0.
        /// </summary>
        public int OfflineVaultCoin
        {
            get { return Dao.OfflineVaultCoin; }
            set { Dao.OfflineVaultCoin = value; OnRowChanged(); }
        }

        public int CurrentBundleId
        {
            get { return Dao.CurrentBundleId; }
            set { Dao.CurrentBundleId = value; OnRowChanged(); }
        }

        public bool RemoveAds
        {
            get { return Dao.RemoveAds; }
            set { Dao.RemoveAds = value; OnRowChanged(); }
        }

        /// <summary>
        /// Load sets this to the first UserMission whose ActionType is "Buy", or null when there is
        /// none.
        /// </summary>
        public UserMission StartMission
        {
            get { return _startMission; }
            set { _startMission = value; OnPropertyChanged(); }
        }

        public UserMission FinishMission
        {
            get { return _finishMission; }
            set { _finishMission = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Load sets this to true when some achievement has met the requirement of its next rating.
        /// </summary>
        public bool HasAchievementReward
        {
            get { return _hasAchievementReward; }
            set { _hasAchievementReward = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// AssignCurrentNewsRecord sets this, and ClearCurrentNewsRecord sets it back to null.
        /// </summary>
        public UserNewsRecord CurrentNewsRecord
        {
            get { return _currentNewsRecord; }
            set { _currentNewsRecord = value; OnPropertyChanged(); }
        }
    }
}
