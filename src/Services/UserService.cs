/*
 * Declares the state of UserService. It holds lookup dictionaries and lists of game records,
 * mostly keyed by int id, plus single per-user records, numeric modifiers behind private
 * pass-through properties, timing values, feature switches and flags. None of the fields has an
 * initializer, so until a method assigns them every reference is null, every number is zero and
 * every bool is false. The private properties add no logic: reading one returns exactly what was
 * last written to its backing field. The Debug and Random aliases pick the UnityEngine types over
 * the same-named types in the imported System.Diagnostics and System namespaces.
 */
using System;
using SQLite4Unity3d;
using UnityEngine;
using System.Collections.Generic;
using EVL.Business;
using EVL.LocalStores;
using System.Collections.ObjectModel;
using DG.Tweening;
using UnityEngine.UI;
using EVL.Controllers;
using Melsatra.AdsService;
using Melsatra.Data;
using System.Reflection;
using Melsatra.ViewModels;
using System.Diagnostics;
using EVL.Managers;
using EVL.Utils;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

namespace EVL.Services
{
    public partial class UserService
    {
        #region Properties
        /// <summary>
        /// Starts null, like every collection field here, so it must be assigned before it is
        /// enumerated or indexed, or a NullReferenceException follows.
        /// </summary>
        private List<Achievement> _AchievementList;
        /// <summary>
        /// String keys use the default ordinal, case-sensitive comparer, so keys that differ only
        /// in letter case are separate entries; the same holds for the other string-keyed
        /// dictionaries below.
        /// </summary>
        private Dictionary<string,UserAchievement> _UserAchievementDict;
        /// <summary>
        /// Int-keyed, so indexing with an absent id throws KeyNotFoundException, while TryGetValue
        /// returns false instead.
        /// </summary>
        private Dictionary<int, Agent> _AgentDict;
        /// <summary>
        /// Holds one object rather than a collection, and is null until assigned.
        /// </summary>
        private UserAgent _UserAgent;

        private float _earnBoostUpGroup;
        /// <summary>
        /// The getter returns the backing field and the setter stores the value unchanged, with no
        /// clamping or validation, so negative or NaN values are kept as given; every private
        /// property below works the same way.
        /// </summary>
        private float earnBoostUpGroup
        {
            get 
            {
                return _earnBoostUpGroup;
            }
            set
            {
                _earnBoostUpGroup = value;
            }
        }

        private float _earnCoinPeriodDownGroup;
        private float earnCoinPeriodDownGroup
        {
            get
            {
                return _earnCoinPeriodDownGroup;
            }
            set
            {
                _earnCoinPeriodDownGroup = value;
            }
        }

        private float _earnIntelPeriodDownGroup;
        private float earnIntelPeriodDownGroup
        {
            get
            {
                return _earnIntelPeriodDownGroup;
            }
            set
            {
                _earnIntelPeriodDownGroup = value;
            }
        }

        private float _bossTapUp;
        private float bossTapUp
        {
            get
            {
                return _bossTapUp;
            }
            set
            {
                _bossTapUp = value;
            }
        }

        private float _offlineCoinCapUp;
        private float offlineCoinCapUp
        {
            get
            {
                return _offlineCoinCapUp;
            }
            set
            {
                _offlineCoinCapUp = value;
            }
        }

        private float _mailCoinAmountUp;
        private float mailCoinAmountUp
        {
            get
            {
                return _mailCoinAmountUp;
            }
            set
            {
                _mailCoinAmountUp = value;
            }
        }

        private float _combatUpGroup;
        private float combatUpGroup
        {
            get
            {
                return _combatUpGroup;
            }
            set
            {
                _combatUpGroup = value;
            }
        }

        private float _healthUpGroup;
        private float healthUpGroup
        {
            get
            {
                return _healthUpGroup;
            }
            set
            {
                _healthUpGroup = value;
            }
        }

        private int _heatAddition;
        /// <summary>
        /// One of three modifiers typed int rather than float. Assigning a float result needs an
        /// explicit cast, which truncates toward zero, so 2.9f becomes 2.
        /// </summary>
        private int heatAddition
        {
            get
            {
                return _heatAddition;
            }
            set
            {
                _heatAddition = value;
            }
        }

        private float _agentPeriodDown;
        private float agentPeriodDown
        {
            get
            {
                return _agentPeriodDown;
            }
            set
            {
                _agentPeriodDown = value;
            }
        }

        private float _rank4ChanceUp;
        private float rank4ChanceUp
        {
            get
            {
                return _rank4ChanceUp;
            }
            set
            {
                _rank4ChanceUp = value;
            }
        }

        private float _rank5ChanceUp;
        private float rank5ChanceUp
        {
            get
            {
                return _rank5ChanceUp;
            }
            set
            {
                _rank5ChanceUp = value;
            }
        }

        private float _rank6ChanceUp;
        private float rank6ChanceUp
        {
            get
            {
                return _rank6ChanceUp;
            }
            set
            {
                _rank6ChanceUp = value;
            }
        }

        private float _stockRefreshPeriodDown;
        private float stockRefreshPeriodDown
        {
            get
            {
                return _stockRefreshPeriodDown;
            }
            set
            {
                _stockRefreshPeriodDown = value;
            }
        }

        private float _resourceRefreshPeriodDown;
        private float resourceRefreshPeriodDown
        {
            get
            {
                return _resourceRefreshPeriodDown;
            }
            set
            {
                _resourceRefreshPeriodDown = value;
            }
        }

        private float _bossSkillCooldownDown;
        private float bossSkillCooldownDown
        {
            get
            {
                return _bossSkillCooldownDown;
            }
            set
            {
                _bossSkillCooldownDown = value;
            }
        }

        private int _henchmanRecoveryDownGroup;
        private int henchmanRecoveryDownGroup
        {
            get
            {
                return _henchmanRecoveryDownGroup;
            }
            set
            {
                _henchmanRecoveryDownGroup = value;
            }
        }

        private float _evilLeaderCooldownDown;
        private float evilLeaderCooldownDown
        {
            get
            {
                return _evilLeaderCooldownDown;
            }
            set
            {
                _evilLeaderCooldownDown = value;
            }
        }

        private int _evilLeaderDurationUp;
        private int evilLeaderDurationUp
        {
            get
            {
                return _evilLeaderDurationUp;
            }
            set
            {
                _evilLeaderDurationUp = value;
            }
        }

        private List<UserBuff> _UserBuffList;

        private StatisticsService _StatisticsService;
        private TapjoyService _TapjoyService;

        private SoundManager _SoundManager;

        private IUnitOfWork _UnitOfWork;
        private SQLiteConnection _Connection;

        /// <summary>
        /// Holds reflection metadata. PropertyInfo.GetValue on an entry needs a target object of
        /// the declaring type, and accepts null only for static properties.
        /// </summary>
        private List<System.Reflection.PropertyInfo> _PreloadPropertyList;
        private UserStats _UserStats;
        private UserData _UserData;

        /// <summary>
        /// A float keeps about seven significant digits, so a value near 100000 resolves only to
        /// steps of roughly 0.008.
        /// </summary>
        private float _lastMassiveEarnCoinUpdateTime;
        /// <summary>
        /// Being 64-bit, this holds values past int's limit of 2,147,483,647, as does the stack
        /// field below.
        /// </summary>
        private long _massiveEarnCoinDivision;
        private long _massiveEarnCoinStack;

        private Dictionary<string, GeneralConfig> _GeneralConfigDict;
        private InitialConfig _InitialConfig;
        private List<RushGemConfig> _RushGemConfigList;

        private bool _fingerDown;
        #endregion

        #region Business
        private Dictionary<int, Decoration> _DecorationDict;
        private Dictionary<int, UserDecoration> _UserDecorationDict;
        private List<UserDecorationSpot> _UserDecorationSpotList;
        #endregion

        /// <summary>
        /// Each key maps to a HashSet, so adding an id already present under that key returns false
        /// and keeps a single copy.
        /// </summary>
        private Dictionary<string, HashSet<int>> _AllEventReferenceId;
        private Dictionary<int, EventData> _EventDataDict;

        private List<UserEvent> _UserEventList;

        /// <summary>
        /// A const value is copied into any compiled code that references it, so changing it
        /// requires recompiling those callers; the same holds for NEWS_RECORD_COUNT and
        /// QUEST_TASK_COUNT.
        /// </summary>
        public const int BASE_USER_COIN = 100;

        #region Business
        /// <summary>
        /// Unlike the private state above, these public fields can be read or overwritten directly
        /// by any code holding the instance, and no notification runs when they change.
        /// </summary>
        public int WakeUpHenchmanPeriod;
        public bool HasQuestReturn;
        public bool HasQuestStarted;
        public bool CanStartMission;
        public bool CanFinishMission;
        public bool HasIdleActiveHenchman;
        private Dictionary<int, HenchmanCountConfig> _HenchmanCountConfigDict;
        private Dictionary<int, Henchman> _HenchmanDict;
        private List<HenchmanUpgrade> _HenchmanUpgradeList;
        private ObservableDictionary<int, UserHenchman> _UserHenchmanDict;
        private List<UserHenchman> _ActiveHenchmanList;
        private List<UserHenchman> _IdleHenchmanList;
        private Dictionary<int, CoinGachaConfig> _CoinGachaConfigDict;
        private Dictionary<int, HenchmanRankConfig> _HenchmanRankConfigDict;
        private List<HenchmanSkill> _HenchmanSkillList;
        private List<HenchmanSkillLevel> _HenchmanSkillLevelList;
        private List<UserHenchmanSpot> _UserHenchmanSpotList;

        private List<PlayerInvestment> _PlayerInvestmentList;
        private List<UserPlayerInvestment> _UserPlayerInvestmentList;
        /// <summary>
        /// ObservableCollection raises CollectionChanged on each add, remove, replace or clear, so
        /// registered listeners see every change; the plain List fields around it raise nothing.
        /// </summary>
        private ObservableCollection<UserPlayerInvestment> _OwnedPlayerInvestmentList;
        private List<PlayerInvestmentPattern> _PlayerInvestmentPatternList;

        private int _initTime;

        private Dictionary<int, FacebookInvite> _FacebookInviteDictionary;
        private Dictionary<int, UserFacebookInvite> _userFacebookInviteDictionary;

        private bool _finishInvite;

        private List<HenchmanText> _HenchmanTextList;
        private HenchmanText _henchmanText;
        private List<AgentText> _AgentTextList;
        private AgentText _agentText;
        private List<NpcText> _NpcTextList;
        private NpcText _npcText;
        private Dictionary<string, UIText> _UITextDict;
        private List<OtherText> _OtherTextList;
        private OtherText _otherText;
        private List<TutorialText> _TutorialTextList;
        private TutorialText _tutorialText;
        private List<News> _NewsList;
        private List<ScheduleNotification> _ScheduleNotificationList;
        private ScheduleNotification _scheduleNotification;

        /// <summary>
        /// Typed as the IAdsService interface, so any implementation can be assigned, and it is
        /// null until set.
        /// </summary>
        private IAdsService _adsService;
        private List<Mail> _MailList;
        private UserMail _UserMail;
        private int _lastMailId;

        private List<MissionZone> _MissionZoneList;
        private List<Mission> _MissionList;
        private List<UserMission> _UserMissionList;

        private List<NewsConfig> _NewsConfigList;
        public const int NEWS_RECORD_COUNT = 10;
        private List<UserNewsRecord> _UserNewsRecordList;
        #endregion

        #region Business
        private List<EvilLeader> _EvilLeaderList;
        private UserEvilLeader _UserEvilLeader;
        private UserSalesman _UserSalesman;
        private UserRecommendHenchman _UserRecommendHenchman;
        private UserPlayer _UserPlayer;
        private List<PlayerSkill> _PlayerSkillList;
        private List<PlayerSkillUpgrade> _PlayerSkillUpgradeList;
        private Dictionary<int, UserPlayerSkill> _UserPlayerSkillDict;
        /// <summary>
        /// A long, like _currentCoinHold, so counts past the int range are stored without wrapping;
        /// a long itself wraps silently past 9,223,372,036,854,775,807 in unchecked code.
        /// </summary>
        private long _currentBossTap;
        private long _currentCoinHold;
        #endregion

        #region Business
        private List<QuestTaskType> _QuestTaskTypeList;
        private Dictionary<int, QuestTask> _QuestTaskDict;
        private List<UserQuestTask> _UserQuestTaskList;

        private Dictionary<int, Quest> _QuestDict;
        private Dictionary<int, UserQuest> _UserQuestDict;
        private Dictionary<int, DynamicQuest> _DynamicQuestDict;

        private Dictionary<int, QuestSlot> _QuestSlotDict;
        private Dictionary<int, UserQuestSlot> _UserQuestSlotDict;

        public const int QUEST_TASK_COUNT = 4;
        #endregion

        #region Business
        private List<StoreProduct> _StoreProductList;
        private List<StoreProductBundle> _StoreProductBundleList;
        private Dictionary<int, UserStoreProduct> _userStoreProductDictionary;
        private List<UserStoreProductBundle> _UserStoreProductBundleList;
        private Dictionary<int, StartBundleSeq> _startBundleSeqDictionary;
        private Dictionary<int, EventStoreProductContainer> _eventStoreProductDictionary;
        #endregion

        /// <summary>
        /// All six switches start false, so each reads as off until it is set true.
        /// </summary>
        private bool _enableNews;
        private bool _enableMail;
        private bool _enableNpc;
        private bool _enableEvilLeader;
        private bool _enableAgent;
        private bool _enableMission;

        #region Business
        private Dictionary<string, UserTutorial> _UserTutorialDictionary;
        #endregion

        /// <summary>
        /// These public doubles start at 0.0 and can be set by any caller. A double represents
        /// whole numbers exactly up to 2^53, so whole-number values stay exact well beyond any
        /// realistic count.
        /// </summary>
        public double LastCommitUnitOfWorkTime;
        public double LastCommitDatabaseTime;
        public double LastSendStatsTime;

        /// <summary>
        /// These flags start false, so none reads as set until a method assigns true.
        /// </summary>
        private bool _ShouldCommitUnitOfWork;
        private bool _ShouldCommitDatabase;
        private bool _ShouldSendStats;
        private bool _ShouldTopoSort;

        private int _massiveCount;
        private int _tapCountPerSecond;

        /// <summary>
        /// Starts at 0, so an id of 0 cannot be told apart from a field that was never assigned.
        /// </summary>
        private int _lastBuyRecommendHenchmanId;
    }
}
