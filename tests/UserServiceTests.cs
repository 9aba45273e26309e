/*
 * Each test starts a new game through Game.Start, which returns the save folder, and then drives
 * Game.UserService. Persistence is checked by calling Game.Start(folder) again, which reloads the
 * same save, and by reading the save tables through Game.Save(folder). Some tests write rows
 * straight into the save between runs to set up states the service then has to read.
 */
using System.Linq;
using EVL.Business;
using EVL.LocalStores;
using Xunit;
using DB = EVL.Models.DB;

namespace EVL.Tests
{
    public class UserServiceTests
    {
        [Fact]
        public void NewGameLoadsItsReferencesAndChangesAndNewRowsSurviveARestart()
        {
            string folder = Game.Start();
            var service = Game.UserService;
            // The recommended henchman, mail and salesman decoration come back resolved to their
            // reference rows, not just ids.
            Assert.Equal(("Rex", "CoinDrop", "Shark Tank"), (service.UserRecommendHenchman.Henchman.Name, service.UserMail.Mail.MailType, service.UserSalesman.Decoration.Name));
            Assert.Equal((1, 2), (service.UserData.StartMission.Spot, service.UserData.FinishMission.Spot));
            Assert.Equal(10, service.GetUserPlayerSkill(101).CurrentPlayerSkillUpgrade.Amount);
            Assert.Equal("Ivy", service.GetUserHenchmanBySpot(2).Henchman.Name);
            // A spot with no henchman and an unknown henchman id both give null instead of
            // throwing.
            Assert.Null(service.GetUserHenchmanBySpot(9));
            Assert.Null(service.GetHenchman(99));

            service.EarnCurrency(CurrencyType.Gem, 5);
            service.GetUserTutorial("FinishDialog").ActionType = "Finished";
            service.EarnUserStoreProductBundle(3);
            // Restarting from the same folder reloads everything from the save, so the checks
            // below only pass if the three changes above were written.
            Game.Start(folder);

            service = Game.UserService;
            // The coin total rises from the 100 seen in the other tests to 5100 only through
            // bundle 3.
            Assert.Equal((75L, 5100L), (service.UserData.UserGem, service.UserData.UserCoin));
            Assert.True(service.IsTutorialFinished("FinishDialog"));
            Assert.True(service.IsStoreProductPurchased(3));
            // A restart reuses the existing UserData row and does not insert a second one.
            Assert.Single(Game.Save(folder).Table<DB.UserData>());
        }

        [Fact]
        public void TextsFollowTheLanguageSettingAndAreEmptyWhenMissing()
        {
            Game.Start();
            var service = Game.UserService;
            Assert.Equal("Earn", service.GetUIText("HUDText1"));
            // The language setting is read on every lookup, so the next call switches to the ZHTW
            // text without a restart.
            SettingLocalStore.Language = "ZHTW";
            Assert.Equal("賺取", service.GetUIText("HUDText1"));
            // A missing key gives an empty string rather than null.
            Assert.Equal(string.Empty, service.GetUIText("NoSuchText"));
            // The language is still ZHTW here, so a news item with only English text also gives an
            // empty string.
            Assert.Equal(string.Empty, service.GetNewsText(new News { TextEN = "only English" }));
        }

        [Fact]
        public void GameStartNewsKeepsTheRecordLimitAndTheCurrentRecordGoesRound()
        {
            string folder = Game.Start();
            var service = Game.UserService;
            service.AssignGameStartNews();
            UserNewsRecord first = service.UserData.CurrentNewsRecord;
            Assert.Equal("GameStart", first.News.NewsType);
            // Eleven more calls make twelve game-start news in all, so the record limit must drop
            // the oldest and the first record is no longer current.
            for (int i = 0; i < 11; i++)
            {
                service.AssignGameStartNews();
            }
            Assert.NotSame(first, service.UserData.CurrentNewsRecord);
            // Ten calls to AssignCurrentNewsRecord step through ten different records, and the
            // eleventh call lands on the first again, so the current record cycles.
            var seen = Enumerable.Range(0, 10).Select(x => { service.AssignCurrentNewsRecord(); return service.UserData.CurrentNewsRecord; }).ToList();
            Assert.Equal(10, seen.Distinct().Count());
            service.AssignCurrentNewsRecord();
            Assert.Same(seen[0], service.UserData.CurrentNewsRecord);
            service.ClearCurrentNewsRecord();
            Assert.Null(service.UserData.CurrentNewsRecord);

            Game.Start(folder);
            // After the restart the saved news rows are trimmed to exactly NEWS_RECORD_COUNT.
            Assert.Equal(EVL.Services.UserService.NEWS_RECORD_COUNT, Game.Save(folder).Table<DB.UserNewsRecord>().Count);
        }

        [Fact]
        public void TutorialInviteEventQuestAndAchievementChecksReadTheSave()
        {
            string folder = Game.Start();
            var service = Game.UserService;
            service.CheckFinishTutorial("EvilLeaderHint");
            // CheckFinishTutorial only finishes a tutorial whose ActionType is Active, so the
            // first call has no effect.
            Assert.False(service.IsTutorialFinished("EvilLeaderHint"));
            service.GetUserTutorial("EvilLeaderHint").ActionType = "Active";
            service.CheckFinishTutorial("EvilLeaderHint");
            Assert.True(service.IsTutorialFinished("EvilLeaderHint"));
            Assert.False(service.IsTutorialFinished("NoSuchTutorial"));
            Assert.True(service.IsEventItem(service.GetHenchman(6)));
            Assert.False(service.IsEventItem(service.GetHenchman(1)));
            // A new save has no finished invite, no startable quest and no achievement reward.
            Assert.False(service.IsFinishInvite() || service.HasCanStartQuest() || service.UserData.HasAchievementReward);

            // The service is stopped before the save is edited directly, and the next Start reads
            // the edited rows.
            UnityEngine.Application.Quit();
            var save = Game.Save(folder);
            save.Insert(new DB.UserFacebookInvite { InviteAmount = 1, State = 2 });
            // Neither invite row on its own meets the check: the one with State 2 has amount 1,
            // and the one with amount 5 has State 1.
            save.Insert(new DB.UserFacebookInvite { InviteAmount = 5, State = 1 });
            // An Idle quest in slot 1 is what makes HasCanStartQuest true after the restart.
            save.Update(new DB.UserQuestSlot { Slot = 1, QuestId = 3, ActionType = "Idle" });
            var achievement = save.Table<DB.UserAchievement>().Single();
            achievement.Amount = 1000;
            save.Update(achievement);
            Game.Start(folder);
            Assert.False(Game.UserService.IsFinishInvite());
            Assert.True(Game.UserService.HasCanStartQuest() && Game.UserService.UserData.HasAchievementReward);

            UnityEngine.Application.Quit();
            save.Update(new DB.UserFacebookInvite { InviteAmount = 5, State = 2 });
            Game.Start(folder);
            // With the amount-5 row now at State 2, the invite counts as finished.
            Assert.True(Game.UserService.IsFinishInvite());
        }

        [Fact]
        public void CurrencyVaultStoreAndGachaChanges()
        {
            Game.Start();
            var service = Game.UserService;
            service.EarnCurrency(CurrencyType.Intel, 7);
            service.EarnCurrency(CurrencyType.PhaseToken, 3);
            service.EarnCurrency("Henchman", 1);
            // Intel goes from 5 to 12 and PhaseToken from 0 to 3; earning the Henchman currency
            // leaves coin at 100.
            Assert.Equal((12L, 3L, 100L), (service.UserData.UserIntel, service.UserData.UserPhaseToken, service.UserData.UserCoin));

            service.CollectOfflineVaultCoin();
            // Collecting moves the vault's 250 coins into UserCoin (100 to 350) and resets the
            // vault to 0.
            Assert.Equal((350L, 0), (service.UserData.UserCoin, service.UserData.OfflineVaultCoin));

            Assert.False(service.IsStoreProductPurchased(5));
            service.EarnUserStoreProductBundle(5);
            Assert.True(service.IsStoreProductPurchased(5));
            // Bundle 5 raises intel by 50, from 12 to 62, as well as adding gems.
            Assert.Equal((120L, 62L), (service.UserData.UserGem, service.UserData.UserIntel));

            string name = null;
            int rank = 0;
            // The last argument forces henchman 6, and the results come back through the ref
            // parameters.
            service.GachaHenchman(string.Empty, 0, ref name, ref rank, 6);
            UserHenchman nyx = service.UserHenchmanList.Single(x => x.Henchman.HenchmanId == 6);
            Assert.Equal(("Nyx", 6, true, true), (name, rank, nyx.IsOwned, nyx.IsNew));
            service.ReadHenchman(nyx);
            // ReadHenchman clears the new flag while the henchman stays owned.
            Assert.False(nyx.IsNew);

            service.RemoveAds();
            service.UserEvilLeader.ActionType = "Active";
            // Giving up an Active evil leader sets it to Leave.
            service.GiveUpEvilLeader();
            Assert.Equal((true, "Leave"), (service.UserData.RemoveAds, service.UserEvilLeader.ActionType));
        }

        [Fact]
        public void StatsCountersAddUpAndFlagsAreSet()
        {
            string folder = Game.Start();
            Game.UserService.UpdateStatsAction("GemsBought", 100);
            Game.UserService.UpdateStatsAction("GemsBought", 50);
            Game.UserService.UpdateStatsAction("StarterPackBought", 1);
            Game.Start(folder);
            DB.UserStats stats = Game.Save(folder).Table<DB.UserStats>().Single();
            // GemsBought adds up (100 + 50 = 150), any StarterPackBought amount sets the bool, and
            // untouched counters stay 0.
            Assert.Equal((150, 0, true), (stats.GemsBought, stats.PhaseTokenBought, stats.StarterPackBought));
        }
    }
}
