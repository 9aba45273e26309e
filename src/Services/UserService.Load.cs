/*
 * Brings the save into memory when the game opens. Init creates tables for every row class in
 * EVL.Models.DB and seeds an empty save from GameData.json inside one transaction. It then calls
 * Load, which caches the config tables and wraps the single user rows in view models that share
 * one UnitOfWork. Load also links rows to their config mail, decoration, henchman, skill upgrade
 * and news, and works out the derived flags. Commit hands the collected changes to that same
 * UnitOfWork.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using EVL.Business;
using EVL.Utils;
using Melsatra.Data;
using SQLite4Unity3d;
using UnityEngine;

namespace EVL.Services
{
    public partial class UserService
    {
        /// <summary>
        /// Opens the game on a save: creates the missing tables, makes a new game from the game
        /// data when the save holds no user, then loads the rows and resolves their references.
        /// </summary>
        public void Init(SQLiteConnection connection)
        {
            _Connection = connection;
            _UnitOfWork = new UnitOfWork(connection);
            // Every type whose namespace is exactly EVL.Models.DB gets a table, so a row class
            // added there is picked up without being listed. This loop must run before the count
            // below queries UserData.
            foreach (Type rowType in typeof(UserService).Assembly.GetTypes().Where(x => x.Namespace == "EVL.Models.DB"))
            {
                connection.CreateTable(rowType);
            }
            // An empty UserData table marks a new save. Seeding must come before Load, whose
            // First() calls throw on empty tables.
            if (connection.Table<Models.DB.UserData>().Count == 0)
            {
                FillNewGame();
            }
            Load();
        }

        /// <summary>
        /// Writes the changed and new rows to the save.
        /// </summary>
        public void Commit()
        {
            _UnitOfWork.Commit();
        }

        /// <summary>
        /// GameData.json holds, under each row class name, the rows of its table: the config and a
        /// new player's rows.
        /// </summary>
        private void FillNewGame()
        {
            using (JsonDocument gameData = JsonDocument.Parse(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "GameData.json"))))
            {
                // All inserts share one transaction, so a bad table name or row rolls back the
                // whole seed. The next start then sees an empty UserData table again and retries.
                _Connection.RunInTransaction(() =>
                {
                    foreach (JsonProperty table in gameData.RootElement.EnumerateObject())
                    {
                        // Each top-level key must be the exact name of a row class, so
                        // "Decoration" maps to EVL.Models.DB.Decoration. Because throwOnError is
                        // true, an unknown key throws.
                        Type rowType = typeof(UserService).Assembly.GetType("EVL.Models.DB." + table.Name, true);
                        foreach (JsonElement row in table.Value.EnumerateArray())
                        {
                            // By default System.Text.Json matches JSON keys to C# property names
                            // case-sensitively, so a row is written as {"DecorationId": 1, ...}
                            // and not with column names like decoration_id. Keys that match no
                            // property are ignored and leave defaults.
                            _Connection.Insert(row.Deserialize(rowType));
                        }
                    }
                });
            }
        }

        private void Load()
        {
            // Config lookups are built first because the user rows below are linked through them.
            // ToDictionary throws on a repeated key, for example two UIText rows with the same
            // UITextName.
            _UITextDict = _Connection.Table<UIText>().ToDictionary(x => x.UITextName);
            _HenchmanDict = _Connection.Table<Henchman>().ToDictionary(x => x.HenchmanId);
            _DecorationDict = _Connection.Table<Decoration>().ToDictionary(x => x.DecorationId);
            _PlayerInvestmentList = _Connection.Table<PlayerInvestment>();
            _NewsList = _Connection.Table<News>();
            _MailList = _Connection.Table<Mail>();
            _StoreProductList = _Connection.Table<StoreProduct>();
            _StoreProductBundleList = _Connection.Table<StoreProductBundle>();
            _PlayerSkillUpgradeList = _Connection.Table<PlayerSkillUpgrade>();
            _AchievementList = _Connection.Table<Achievement>();
            // Keyed by InviteAmount, so each amount may appear only once.
            _FacebookInviteDictionary = _Connection.Table<FacebookInvite>().ToDictionary(x => x.InviteAmount);
            _EventDataDict = _Connection.Table<EventData>().ToDictionary(x => x.EventDataId);
            // Groups event rows into sets of referenced ids per reference type. Rows (Henchman,
            // 5), (Henchman, 7) and (Decoration, 2) give {"Henchman": {5, 7}, "Decoration": {2}}.
            _AllEventReferenceId = _EventDataDict.Values.GroupBy(x => x.ReferenceType).ToDictionary(x => x.Key, x => new HashSet<int>(x.Select(y => y.ReferenceId)));

            // These tables hold one row for the player. First() throws when a table is empty, and
            // any extra rows are ignored.
            _UserStats = _Connection.Table<UserStats>().First();
            _UserBuffList = _Connection.Table<UserBuff>();
            _UserData = new UserData(_Connection.Table<Models.DB.UserData>().First(), _UnitOfWork);
            _UserPlayer = new UserPlayer(_Connection.Table<Models.DB.UserPlayer>().First(), _UnitOfWork);
            _UserEvilLeader = new UserEvilLeader(_Connection.Table<Models.DB.UserEvilLeader>().First(), _UnitOfWork);
            _UserMail = new UserMail(_Connection.Table<Models.DB.UserMail>().First(), _UnitOfWork);
            // Links stay null when an id matches no config row, through FirstOrDefault here and
            // GetValueOrDefault in the getters.
            _UserMail.Mail = _MailList.FirstOrDefault(x => x.MailId == _UserMail.Dao.MailId);
            _UserSalesman = new UserSalesman(_Connection.Table<Models.DB.UserSalesman>().First(), _UnitOfWork);
            _UserSalesman.Decoration = GetDecoration(_UserSalesman.Dao.DecorationId);
            _UserRecommendHenchman = new UserRecommendHenchman(_Connection.Table<Models.DB.UserRecommendHenchman>().First(), _UnitOfWork);
            _UserRecommendHenchman.Henchman = GetHenchman(_UserRecommendHenchman.Dao.HenchmanId);
            // Tutorial rows are keyed by TutorialName for GetUserTutorial, and a repeated name
            // throws.
            _UserTutorialDictionary = _Connection.Table<Models.DB.UserTutorial>().ToDictionary(x => x.TutorialName, x => new UserTutorial(x, _UnitOfWork));
            _UserHenchmanDict = new ObservableDictionary<int, UserHenchman>();
            foreach (Models.DB.UserHenchman row in _Connection.Table<Models.DB.UserHenchman>())
            {
                // Add throws on a repeated HenchmanId. Every row is kept, owned or not, and each
                // is linked to its config henchman.
                _UserHenchmanDict.Add(row.HenchmanId, new UserHenchman(row, _UnitOfWork) { Henchman = GetHenchman(row.HenchmanId) });
            }
            _UserHenchmanSpotList = _Connection.Table<UserHenchmanSpot>();
            _UserPlayerSkillDict = _Connection.Table<UserPlayerSkill>().ToDictionary(x => x.PlayerSkillId);
            foreach (UserPlayerSkill userPlayerSkill in _UserPlayerSkillDict.Values)
            {
                // The current upgrade is the config row with the same skill id and level, so skill
                // 3 at level 2 takes the upgrade row (3, 2). It is null when the config has no
                // such row.
                userPlayerSkill.CurrentPlayerSkillUpgrade = _PlayerSkillUpgradeList.FirstOrDefault(x => x.PlayerSkillId == userPlayerSkill.PlayerSkillId && x.Level == userPlayerSkill.Level);
            }
            _UserAchievementDict = _Connection.Table<UserAchievement>().ToDictionary(x => x.AchievementType);
            _userFacebookInviteDictionary = _Connection.Table<UserFacebookInvite>().ToDictionary(x => x.InviteAmount);
            _userStoreProductDictionary = _Connection.Table<UserStoreProduct>().ToDictionary(x => x.StoreProductId);
            _UserQuestSlotDict = _Connection.Table<UserQuestSlot>().ToDictionary(x => x.Slot);
            _UserMissionList = _Connection.Table<UserMission>();
            // Sorted by PublishGameTime so that index 0 is the earliest record, which
            // AssignGameStartNews overwrites first when the list is full.
            _UserNewsRecordList = _Connection.Table<UserNewsRecord>().OrderBy(x => x.PublishGameTime).ToList();
            foreach (UserNewsRecord userNewsRecord in _UserNewsRecordList)
            {
                userNewsRecord.News = _NewsList.FirstOrDefault(x => x.NewsId == userNewsRecord.NewsId);
            }

            _UserData.StartMission = _UserMissionList.FirstOrDefault(x => x.ActionType == "Buy");
            _UserData.FinishMission = _UserMissionList.FirstOrDefault(x => x.ActionType == "Sell");
            // True when some user achievement has reached the requirement of its next rating. For
            // example, a user row at rating 1 with amount 50, against a config row at rating 2
            // that needs 40, gives true.
            _UserData.HasAchievementReward = _UserAchievementDict.Values.Any(x => _AchievementList.Any(y => y.AchievementType == x.AchievementType && y.Rating == x.Rating + 1 && x.Amount >= y.RequireAmount));
            // True only when every configured invite amount has a user row with State 2. With no
            // invite config rows, All returns true.
            _finishInvite = _FacebookInviteDictionary.Keys.All(x => _userFacebookInviteDictionary.ContainsKey(x) && _userFacebookInviteDictionary[x].State == 2);
        }
    }
}
