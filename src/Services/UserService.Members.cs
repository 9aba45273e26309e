/*
 * The read and write side of the state that Load built. Getters look up the cached config and user
 * rows by id or name and fall back to null, false or an empty string when nothing matches.
 * Mutators change state through the view-model setters or register rows with the shared
 * UnitOfWork. The news methods keep a bounded set of records and cycle the one on show through
 * UserData.CurrentNewsRecord.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EVL.Business;
using EVL.LocalStores;

namespace EVL.Services
{
    public partial class UserService
    {
        /// <summary>
        /// The record made current most recently. It is null at start, where IndexOf gives -1, so
        /// the first record is shown first.
        /// </summary>
        private UserNewsRecord _lastNewsRecord;

        public UserData UserData
        {
            get { return _UserData; }
        }

        public UserPlayer UserPlayer
        {
            get { return _UserPlayer; }
        }

        public UserMail UserMail
        {
            get { return _UserMail; }
        }

        public UserSalesman UserSalesman
        {
            get { return _UserSalesman; }
        }

        public UserRecommendHenchman UserRecommendHenchman
        {
            get { return _UserRecommendHenchman; }
        }

        public UserEvilLeader UserEvilLeader
        {
            get { return _UserEvilLeader; }
        }

        public List<UserBuff> UserBuffList
        {
            get { return _UserBuffList; }
        }

        /// <summary>
        /// Every henchman of the collection, owned or not.
        /// </summary>
        public IEnumerable<UserHenchman> UserHenchmanList
        {
            get { return _UserHenchmanDict.Values; }
        }

        public UserPlayerSkill GetUserPlayerSkill(int playerSkillId)
        {
            // Null when the player has no row for that skill.
            return _UserPlayerSkillDict.GetValueOrDefault(playerSkillId);
        }

        public UserTutorial GetUserTutorial(string tutorialName)
        {
            return _UserTutorialDictionary.GetValueOrDefault(tutorialName);
        }

        public Henchman GetHenchman(int henchmanId)
        {
            return _HenchmanDict.GetValueOrDefault(henchmanId);
        }

        public Decoration GetDecoration(int decorationId)
        {
            return _DecorationDict.GetValueOrDefault(decorationId);
        }

        public PlayerInvestment GetPlayerInvestment(int investmentId)
        {
            // Searches the investment config in order, returning null when no row has that id.
            return _PlayerInvestmentList.FirstOrDefault(x => x.InvestmentId == investmentId);
        }

        public UserHenchman GetUserHenchmanBySpot(int spot)
        {
            UserHenchmanSpot userHenchmanSpot = _UserHenchmanSpotList.FirstOrDefault(x => x.Spot == spot);
            // Null when no spot row exists, and also when the spot's henchman id is not in the
            // collection.
            return userHenchmanSpot == null ? null : _UserHenchmanDict.GetValueOrDefault(userHenchmanSpot.HenchmanId);
        }

        public StoreProduct GetStoreProductByProductId(string productId)
        {
            return _StoreProductList.FirstOrDefault(x => x.ProductId == productId);
        }

        public List<StoreProductBundle> GetStoreProductBundleList(int storeProductId)
        {
            return _StoreProductBundleList.Where(x => x.StoreProductId == storeProductId).ToList();
        }

        public bool IsStoreProductPurchased(int storeProductId)
        {
            UserStoreProduct userStoreProduct = _userStoreProductDictionary.GetValueOrDefault(storeProductId);
            // False for a product never bought, because no row exists until
            // EarnUserStoreProductBundle creates one.
            return userStoreProduct != null && userStoreProduct.Purchased;
        }

        /// <summary>
        /// The text in the language of the settings; string.Empty when the name or the text is
        /// missing.
        /// </summary>
        public string GetUIText(string uiTextName)
        {
            UIText uiText = _UITextDict.GetValueOrDefault(uiTextName);
            return uiText == null ? string.Empty : GetLanguageText(uiText);
        }

        public string GetNewsText(News news)
        {
            return GetLanguageText(news);
        }

        public bool IsTutorialFinished(string tutorialName)
        {
            UserTutorial userTutorial = GetUserTutorial(tutorialName);
            // An unknown tutorial name counts as not finished.
            return userTutorial != null && userTutorial.ActionType == "Finished";
        }

        public bool IsFinishInvite()
        {
            // Load computes this once, when the save opens.
            return _finishInvite;
        }

        /// <summary>
        /// A henchman that an event offers.
        /// </summary>
        public bool IsEventItem(Henchman henchman)
        {
            HashSet<int> referenceIds;
            // False when no event references a henchman, because the Henchman key is then absent.
            return _AllEventReferenceId.TryGetValue("Henchman", out referenceIds) && referenceIds.Contains(henchman.HenchmanId);
        }

        public bool HasCanStartQuest()
        {
            // A slot counts when it has a quest (QuestId above 0) and its ActionType is "Idle".
            return _UserQuestSlotDict.Values.Any(x => x.QuestId > 0 && x.ActionType == "Idle");
        }

        public void EarnCurrency(string currencyType, long amount)
        {
            // A currency type that matches no case is ignored. Every change goes through the
            // UserData setters, so OnRowChanged runs, and a negative amount subtracts with no
            // floor at zero.
            switch (currencyType)
            {
            case CurrencyType.Coin:
                UserData.UserCoin += amount;
                break;
            case CurrencyType.Gem:
                UserData.UserGem += amount;
                break;
            case CurrencyType.Intel:
                UserData.UserIntel += amount;
                break;
            case CurrencyType.PhaseToken:
                UserData.UserPhaseToken += amount;
                break;
            }
        }

        public void CollectOfflineVaultCoin()
        {
            // The vault is added before it is zeroed, so coin 1000 with vault 120 ends as coin
            // 1120 and vault 0.
            UserData.UserCoin += UserData.OfflineVaultCoin;
            UserData.OfflineVaultCoin = 0;
        }

        public void GiveUpEvilLeader()
        {
            // Only an "Active" leader can leave; any other state stays as it is.
            if (UserEvilLeader.ActionType == "Active")
            {
                UserEvilLeader.ActionType = "Leave";
            }
        }

        public void CheckFinishTutorial(string tutorialName)
        {
            UserTutorial userTutorial = GetUserTutorial(tutorialName);
            // Only an "Active" tutorial moves to "Finished". An unknown name or any other state is
            // left unchanged.
            if (userTutorial != null && userTutorial.ActionType == "Active")
            {
                userTutorial.ActionType = "Finished";
            }
        }

        public void ReadHenchman(UserHenchman userHenchman)
        {
            userHenchman.IsNew = false;
        }

        public void RemoveAds()
        {
            UserData.RemoveAds = true;
        }

        public void EarnRemoveAds(int storeProductId)
        {
            // Runs like any product purchase; the RemoveAds flag is set by RemoveAds(), not here.
            EarnUserStoreProductBundle(storeProductId);
        }

        /// <summary>
        /// Marks the product purchased and earns the currencies of its bundles.
        /// </summary>
        public void EarnUserStoreProductBundle(int storeProductId)
        {
            UserStoreProduct userStoreProduct = _userStoreProductDictionary.GetValueOrDefault(storeProductId);
            // A first purchase creates the row, caches it and registers it for insert, so later
            // calls for the same product reuse that row.
            if (userStoreProduct == null)
            {
                userStoreProduct = new UserStoreProduct { StoreProductId = storeProductId };
                _userStoreProductDictionary.Add(storeProductId, userStoreProduct);
                _UnitOfWork.Insert(userStoreProduct);
            }
            userStoreProduct.Purchased = true;
            // The update is registered on every call, and calling again for the same product earns
            // its bundles again.
            _UnitOfWork.Update(userStoreProduct);
            // Only bundles whose CurrencyType passes CurrencyType.IsCurrency are earned; the rest
            // are skipped here.
            foreach (StoreProductBundle bundle in GetStoreProductBundleList(storeProductId).Where(x => CurrencyType.IsCurrency(x.CurrencyType)))
            {
                EarnCurrency(bundle.CurrencyType, bundle.Amount);
            }
        }

        /// <summary>
        /// The henchman becomes owned and new; its name and rank are given back.
        /// </summary>
        public void GachaHenchman(string gachaType, int cost, ref string henchmanName, ref int rank, int henchmanId)
        {
            // The indexer throws KeyNotFoundException when henchmanId is not in the collection.
            UserHenchman userHenchman = _UserHenchmanDict[henchmanId];
            userHenchman.IsOwned = true;
            userHenchman.IsNew = true;
            // The name and rank are handed back through the ref parameters.
            henchmanName = userHenchman.Henchman.Name;
            rank = userHenchman.Henchman.Rank;
        }

        /// <summary>
        /// Adds the amount to the UserStats counter of that name; a flag is set by a positive amount.
        /// </summary>
        public void UpdateStatsAction(string statsName, long amount)
        {
            // The counter is found by its C# property name on Models.DB.UserStats. An unknown name
            // leaves property null, and the next line throws.
            PropertyInfo property = typeof(Models.DB.UserStats).GetProperty(statsName);
            // A number is widened to long, added to and converted back, so an int counter at 5
            // plus 3 stores 8, and a sum past the int range throws OverflowException. A bool
            // becomes amount > 0, so an amount of 0 clears it.
            property.SetValue(_UserStats, property.PropertyType == typeof(bool) ? (object)(amount > 0) : Convert.ChangeType(Convert.ToInt64(property.GetValue(_UserStats)) + amount, property.PropertyType));
            _UnitOfWork.Update(_UserStats);
        }

        /// <summary>
        /// Records the game start news, keeping at most NEWS_RECORD_COUNT records by writing over
        /// the oldest, then assigns the current record.
        /// </summary>
        public void AssignGameStartNews()
        {
            foreach (News news in _NewsList.Where(x => x.NewsType == "GameStart"))
            {
                // The list counts as full at NEWS_RECORD_COUNT or more records. Then the first
                // record, the earliest in Load's order, is rewritten instead of a new row being
                // added.
                bool reuse = _UserNewsRecordList.Count >= NEWS_RECORD_COUNT;
                UserNewsRecord record = reuse ? _UserNewsRecordList[0] : new UserNewsRecord();
                // Removing and then adding moves a reused record to the end, which keeps the list
                // in publish order. For a new record, Remove finds nothing.
                _UserNewsRecordList.Remove(record);
                record.NewsId = news.NewsId;
                record.News = news;
                record.PublishGameTime = _UserData.Dao.GameTime;
                // A reused row still holds the values of its earlier news, so they are cleared
                // here.
                record.HenchmanId = record.InvestmentId = record.DecorationId = 0;
                record.InvestmentAmount = 0;
                _UserNewsRecordList.Add(record);
                // A reused record already has a row and so is updated; a new one is inserted.
                if (reuse)
                {
                    _UnitOfWork.Update(record);
                }
                else
                {
                    _UnitOfWork.Insert(record);
                }
            }
            // Called after the loop so that the cycle includes the records just written.
            AssignCurrentNewsRecord();
        }

        /// <summary>
        /// The record after the one shown last becomes current, going round the records in turn.
        /// </summary>
        public void AssignCurrentNewsRecord()
        {
            if (_UserNewsRecordList.Count > 0)
            {
                // The next index wraps round: with 3 records and the last shown at index 2, (2 +
                // 1) % 3 shows index 0. A record no longer in the list gives -1, so index 0 comes
                // next.
                _lastNewsRecord = _UserNewsRecordList[(_UserNewsRecordList.IndexOf(_lastNewsRecord) + 1) % _UserNewsRecordList.Count];
                UserData.CurrentNewsRecord = _lastNewsRecord;
            }
        }

        public void ClearCurrentNewsRecord()
        {
            // _lastNewsRecord is left as it is, so the next AssignCurrentNewsRecord carries on
            // after the record shown last.
            UserData.CurrentNewsRecord = null;
        }

        private static string GetLanguageText(object row)
        {
            // The property name joins "Text" and the language setting, so a language value L reads
            // TextL. A missing property or a null text gives string.Empty.
            PropertyInfo property = row.GetType().GetProperty("Text" + SettingLocalStore.Language);
            return (property == null ? null : (string)property.GetValue(row)) ?? string.Empty;
        }
    }
}
