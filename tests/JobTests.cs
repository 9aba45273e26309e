/*
 * Drives the HUD end to end through the Game helpers. Each test starts a game, then changes user
 * state or calls HUD click handlers, and checks texts, sprites, active flags, logged tracking
 * lines and open panels. PlayerLoop.RunFrames is used only where a check depends on Start, Update,
 * tweens or time. Many checks follow a property set with no frame run, so they rely on the HUD
 * reacting at once to the change. Start returns a folder, and passing it back to Start restarts
 * the game, after which earlier changes are expected to still hold.
 */
using System.Linq;
using EVL.Business;
using EVL.LocalStores;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static EVL.Tests.Game;

namespace EVL.Tests
{
    public class JobTests
    {
        [Fact]
        public void StartMakesANewGameAndASaveThatIsNotInitedLeavesTheHudUninitialised()
        {
            string folder = Start();
            // The coin text reads "1T" while the currency texts are still locked, as the
            // next-but-one test shows, and the boss tap starts at an upgrade amount of 10.
            Assert.Equal(("1T", 10L), (Hud.CoinText.text, Hud.BossTap.CurrentPlayerSkillUpgrade.Amount));
            UserService.UserData.Inited = false;
            Start(folder);
            Assert.False(Hud.UserData.Inited);
            // Once Inited is cleared, the restart must leave BossTap and UserMail unset. The ??
            // chain passes only if both are null.
            Assert.Null(Hud.BossTap ?? (object)Hud.UserMail);
        }

        [Fact]
        public void WhatChangedInPlayIsShownAfterTheNextStart()
        {
            string folder = Start();
            SetTutorial("NewBaseDialog1");
            UserService.EarnCurrency(CurrencyType.Gem, 1980);
            Hud.OnOfflineVaultButtonClick();
            Start(folder);
            PlayerLoop.RunFrames(1);
            // Gems 20 + 1980 = 2000 show as "2K", and coins 100 + the vault's 250 = 350. After the
            // restart and one frame, these balances, the emptied vault and the hidden vault button
            // must still hold.
            Assert.Equal(("350", "2K", 0), (Hud.CoinText.text, Hud.GemText.text, UserService.UserData.OfflineVaultCoin));
            Assert.False(Hud.OfflineVaultButton.gameObject.activeSelf);
        }

        [Fact]
        public void CurrencyTextsAreLockedUntilUnlockedThenFollowTheBalance()
        {
            Start();
            // While the texts are locked, the coin text shows "1T" and the gem and intel texts are
            // empty. Unlocking shows the balances 100, 20 and 5.
            Assert.Equal(("1T", string.Empty, string.Empty), (Hud.CoinText.text, Hud.GemText.text, Hud.IntelText.text));
            Hud.UnlockCurrencyText();
            Assert.Equal(("100", "20", "5"), (Hud.CoinText.text, Hud.GemText.text, Hud.IntelText.text));
            Assert.Equal("GameStart", UserService.UserData.CurrentNewsRecord.News.NewsType);
            // Coins 100 + 123456 = 123556 show as "123.55K", so the third decimal is dropped
            // rather than rounded. Intel 5 + 1999 = 2004 shows as "2K".
            UserService.EarnCurrency(CurrencyType.Coin, 123456);
            UserService.EarnCurrency(CurrencyType.Intel, 1999);
            PlayerLoop.RunFrames(1);
            Assert.Equal(("123.55K", "2K"), (Hud.CoinText.text, Hud.IntelText.text));
        }

        [Fact]
        public void BuffTextListsRunningBuffsEachSecondAndTheQuestNoticeShakes()
        {
            Start();
            UserService.UserBuffList.Add(new UserBuff { BuffType = "MajorTrade", Amount = 0.3f, RemainTime = 30 });
            UserService.UserBuffList.Add(new UserBuff { BuffType = "AutoEarnCoin", Amount = 150, RemainTime = 9 });
            // This third buff has RemainTime 0 and must not appear in the text. The MajorTrade
            // amount of 0.3 shows as +30%.
            UserService.UserBuffList.Add(new UserBuff { BuffType = "MajorTrade", Amount = 1, RemainTime = 0 });
            UserService.UserPlayer.QuestReturnHenchmanId = 2;
            Assert.False(Hud.QuestNotice.activeSelf || Hud.QuestIcon.enabled);
            // Eleven frames pass before the buff text, and the quest notice raised by
            // QuestReturnHenchmanId, are checked.
            PlayerLoop.RunFrames(11);
            Assert.Equal("Major trade +30% (30s)\nAuto earn 1.5K coins (9s)\n", Hud.BuffText.text);
            Assert.True(Hud.QuestNotice.activeSelf && Hud.QuestIcon.enabled);
            Hud.UpdateBuffTextPosition(true);
            Assert.Equal(0.43f, Hud.BuffText.rectTransform.anchorMin.y);
        }

        [Fact]
        public void TopButtonsAreOffAndGreyWhileThePlayerIsBusy()
        {
            string folder = Start();
            var child = new GameObject("ServerMail");
            // A button and an image under TopRightContainer stand for a top button. Setting
            // ActionType to "Boss" must at once disable the button, grey the image and hide
            // NoticeButtonPanel, and "Idle" must restore them to enabled and white.
            child.transform.SetParent(Hud.TopRightContainer.transform);
            Button button = child.AddComponent<Button>();
            Image image = child.AddComponent<Image>();
            UserService.UserPlayer.ActionType = "Boss";
            Assert.Equal((false, Color.grey, false), (button.enabled, image.canvasRenderer.GetColor(), ViewManager.NoticeButtonPanel.activeSelf));
            UserService.UserPlayer.ActionType = "Idle";
            Assert.Equal((true, Color.white), (button.enabled, image.canvasRenderer.GetColor()));
            UserService.UserPlayer.ActionType = "Boss";
            // A restart while ActionType is still "Boss" must keep NoticeButtonPanel hidden.
            Start(folder);
            Assert.False(ViewManager.NoticeButtonPanel.activeSelf);
        }

        [Fact]
        public void MissionButtonsShowTheHenchmenAndOpenTheMissionPanel()
        {
            Start();
            // The sprites are checked by name. The sell recommend click opens the mission panel
            // with FinishMission, and clearing StartMission hides the buy button at once.
            Assert.Equal(("henchman_head_1", "henchman_body_2"), (Hud.HenchmanBuyHead.sprite.name, Hud.HenchmanSellBody.sprite.name));
            Hud.OnHenchmanSellRecommendButtonClick();
            Assert.Same(UserService.UserData.FinishMission, ViewManager.MissionPanelView.UserMission);
            Assert.True(IsOpen(ViewManager.MissionPanelView));
            UserService.UserData.StartMission = null;
            Assert.False(Hud.HenchmanBuyButton.gameObject.activeSelf);
        }

        [Fact]
        public void PresentMailPlaysItsEffectTracksAndOpensTheRewardPanel()
        {
            // Tracking events are checked as substrings of the captured log. The mail effect is
            // already active after the start, and a "Read" mail hides the mail button.
            var log = CaptureLog();
            Start();
            Assert.Contains("mail_show", log.ToString());
            Assert.Contains("mail_coin_show", log.ToString());
            Assert.True(EffectManager.MailEffect.activeSelf);
            Hud.OnMailButtonClick();
            Assert.True(IsOpen(ViewManager.MailRewardPanelView));
            Assert.Contains("mail_coin_tapicon", log.ToString());
            UserService.UserMail.ActionType = "Read";
            Assert.False(Hud.MailButton.gameObject.activeSelf);
        }

        [Fact]
        public void SalesmanAndRecommendedHenchmanOpenTheirPanels()
        {
            Start();
            Hud.OnDecorationOfferButtonClick();
            Hud.OnRecommendHenchmanButtonClick();
            // The salesman panel holds "Shark Tank" and the recommend panel holds "Rex". Setting
            // both ActionTypes to "Leave" hides both buttons.
            Assert.Equal(("Shark Tank", "Rex", "henchman_head_3"), (ViewManager.SalesmanPanelView.Decoration.Name, ViewManager.RecommendHenchmanPanelView.Henchman.Name, Hud.RecommendHenchmanHead.sprite.name));
            UserService.UserSalesman.ActionType = "Leave";
            UserService.UserRecommendHenchman.ActionType = "Leave";
            Assert.False(Hud.DecorationOfferButton.gameObject.activeSelf || Hud.RecommendHenchmanButton.gameObject.activeSelf);
        }

        [Fact]
        public void OfflineVaultClickMovesTheVaultIntoTheBalance()
        {
            Start();
            Assert.True(Hud.OfflineVaultButton.gameObject.activeSelf);
            Hud.OnOfflineVaultButtonClick();
            var panel = ViewManager.EarnCurrencyPanelView;
            // The vault's 250 coins open the earn panel with EarnType.OfflineVault and raise the
            // coin balance from 100 to 350. The vault button then hides and the coin effect
            // starts.
            Assert.Equal(("Coin", 250L, EVL.Views.EarnType.OfflineVault, 350L), (panel.CurrencyType, panel.Amount, panel.EarnType, UserService.UserData.UserCoin));
            Assert.False(Hud.OfflineVaultButton.gameObject.activeSelf);
            Assert.True(EffectManager.CoinEffect.activeSelf);
        }

        [Fact]
        public void EvilLeaderShowsItsProgressThenItsResultThenHides()
        {
            var log = CaptureLog();
            string folder = Start();
            var leader = UserService.UserEvilLeader;
            leader.Amount = 1000;
            leader.ActionRemainTime = 30;
            leader.ActionType = "Active";
            // Amount 1000 shows as "Earn 5K!" and ActionRemainTime 30 fills the time text. These
            // are checked right after ActionType is set, with no frame run.
            Assert.Equal(("Earn 5K!", "<color=white>Time left:</color> 30s", 0.2f), (Hud.EvilLeaderCoinText.text, Hud.EvilLeaderText.text, Hud.EvilLeaderProgress.fillAmount));
            SetTutorial("EvilLeaderHint", "Active");
            // Giving up while the EvilLeaderHint tutorial is active, then three frames, must show
            // the complete container with the fail text, play the fail sound, log evilleader_fail
            // and finish that tutorial.
            Hud.OnGiveUpButtonClick();
            PlayerLoop.RunFrames(3);
            Assert.Equal((false, true, true, false), (Hud.EvilLeaderActiveContainer.activeSelf, Hud.EvilLeaderCompleteContainer.activeSelf, Hud.FailText.gameObject.activeSelf, Hud.SuccessText.gameObject.activeSelf));
            Assert.Equal("Sounds/sfx_evil_leader_fail", Melsatra.SC.Resolve<EVL.Managers.SoundManager>().SoundSource.clip.name);
            Assert.Contains("evilleader_fail", log.ToString());
            Assert.True(UserService.IsTutorialFinished("EvilLeaderHint"));
            // LeaveTransition hides the result after three frames. Going from Active straight to
            // None hides both containers at once.
            leader.ActionType = "LeaveTransition";
            PlayerLoop.RunFrames(3);
            Assert.False(Hud.EvilLeaderCompleteContainer.activeSelf);
            leader.ActionType = "Active";
            leader.ActionType = "None";
            Assert.False(Hud.EvilLeaderActiveContainer.activeSelf || Hud.EvilLeaderCompleteContainer.activeSelf);
            leader.ActionType = "Active";
            Start(folder);
            Assert.Equal(("Earn 5K!", "<color=white>Time left:</color> 30s"), (Hud.EvilLeaderCoinText.text, Hud.EvilLeaderText.text));
        }

        [Fact]
        public void AchievementNoticeFollowsTheReward()
        {
            Start();
            Assert.False(Hud.AchievementNotice.activeSelf);
            UserService.UserData.HasAchievementReward = true;
            Assert.True(Hud.AchievementNotice.activeSelf);
        }

        [Fact]
        public void NewsTickerFillsTheHeadlineScrollsItAndGoesOnToTheNextRecord()
        {
            Start();
            SetTutorial("NewBaseDialog1");
            UserService.AssignGameStartNews();
            var news = new News { TextEN = "[PLAYER_NAME] [TRADER_NAME] [DECORATION_NAME] [INVESTMENT_NAME] [INVESTMENT_AMOUNT]", PriceChangeFactor = -0.3f };
            UserService.UserData.CurrentNewsRecord = new UserNewsRecord { News = news, HenchmanId = 1, DecorationId = 1, InvestmentId = 2, InvestmentAmount = 7 };
            // Each placeholder is replaced by a name looked up from the record's ids, and the
            // amount 7 is written as it is. This record has a negative PriceChangeFactor and gets
            // a different colour tag from the GameStart record's.
            Assert.Equal("<color=#f63f2b>Boss Moe Golden Throne Lava Mining 7</color>", Hud.HeadlineText.text);
            // After 50 frames the headline sits at y = -1 with x between 90 and 110. A further 51
            // frames move the ticker on to the GameStart record assigned earlier.
            PlayerLoop.RunFrames(50);
            Assert.Equal(-1f, Hud.HeadlineText.rectTransform.anchoredPosition.y);
            Assert.InRange(Hud.HeadlineText.rectTransform.anchoredPosition.x, 90f, 110f);
            PlayerLoop.RunFrames(51);
            Assert.Equal("GameStart", UserService.UserData.CurrentNewsRecord.News.NewsType);
            Assert.StartsWith("<color=#35ddff>Breaking: Boss", Hud.HeadlineText.text);

            // A record with empty English text is not kept: CurrentNewsRecord reads back null, and
            // the headline keeps its earlier text.
            UserService.UserData.CurrentNewsRecord = new UserNewsRecord { News = new News { TextEN = string.Empty } };
            Assert.Null(UserService.UserData.CurrentNewsRecord);
            Assert.StartsWith("<color=#35ddff>Breaking: Boss", Hud.HeadlineText.text);
        }

        [Fact]
        public void TutorialsGateTheQuestButtonTheTopLeftBlockTheBundlesAndTheInvite()
        {
            Start();
            // Before these tutorials only the top-left block shows. With QuestButton active and
            // FinishDialog done, the block hides and the quest, bundle, cheat bundle and invite
            // buttons all show.
            Assert.Equal((false, true, false, false, false), (Hud.QuestButton.gameObject.activeSelf, Hud.TopLeftBlock.activeSelf, Hud.NewBundleButton.gameObject.activeSelf, Hud.CheatNewBundleButtonArray.activeSelf, Hud.BtnInvite.activeSelf));
            SetTutorial("QuestButton", "Active");
            SetTutorial("FinishDialog");
            Assert.Equal((true, false, true, true, true), (Hud.QuestButton.gameObject.activeSelf, Hud.TopLeftBlock.activeSelf, Hud.NewBundleButton.gameObject.activeSelf, Hud.CheatNewBundleButtonArray.activeSelf, Hud.BtnInvite.activeSelf));
        }

        [Fact]
        public void NewBundleButtonOpensTheBundlePanelAndHidesOnceBought()
        {
            Start();
            SetTutorial("FinishDialog");
            Hud.NewBundleButton.OnClick();
            // The bundle button opens the bundle panel for store product 5. Earning bundle 5 and
            // then calling UpdateTutorialBlock hides the button.
            Assert.Equal(5, ViewManager.NewStoreProductBundlePanelView.StoreProductId);
            Assert.True(IsOpen(ViewManager.NewStoreProductBundlePanelView));
            UserService.EarnUserStoreProductBundle(5);
            Hud.UpdateTutorialBlock();
            Assert.False(Hud.NewBundleButton.gameObject.activeSelf);
        }

        [Fact]
        public void PanelButtonsOpenTheirPanelsAndEscapeClosesTheLast()
        {
            Start();
            Hud.OnNewsButtonClick();
            // Before FinishDialog the news button opens nothing. Afterwards each click appends its
            // panel to OpenPanelList in click order.
            Assert.Empty(ViewManager.OpenPanelList);
            SetTutorial("FinishDialog");
            Hud.OnServerMailButtonClick();
            Hud.OnSettingButtonClick();
            Hud.OnAchievementButtonClick();
            Hud.OnQuestButtonClick();
            Hud.OnBtnInviteClick();
            Hud.OnNewsButtonClick();
            Assert.Equal("ServerMailMenuPanelView SettingPanelView AchievementMenuPanelView QuestPanelView FBInviteFriendPanelView NewsMenuPanelView", string.Join(" ", ViewManager.OpenPanelList.Select(x => x.name)));
            // The key is held for one frame only, because RunFrames clears Input.PressedKey at the
            // end of every frame. Escape closes and hides only the last panel, which leaves five
            // open.
            PlayerLoop.PressKey(KeyCode.Escape);
            PlayerLoop.RunFrames(3);
            Assert.False(IsOpen(ViewManager.NewsMenuPanelView) || ViewManager.NewsMenuPanelView.gameObject.activeSelf);
            Assert.Equal(5, ViewManager.OpenPanelList.Count);
        }

        [Fact]
        public void PaidBundleEarnsItsRewardsAndHenchmanOnlyAfterTheTutorial()
        {
            var log = CaptureLog();
            string folder = Start();
            Buy("com.evl.starterbundle");
            // A purchase made before FinishDialog leaves gems at the starting 20.
            Assert.Equal(20L, UserService.UserData.UserGem);
            SetTutorial("FinishDialog");
            ViewManager.NewStoreProductBundlePanelView.Show();
            Buy("com.evl.starterbundle");
            // After the tutorial the same purchase adds 100 gems (20 to 120) and 50 intel (5 to
            // 55), closes the panel, gives Nyx and logs both tracking lines.
            Assert.Equal((120L, 55L, false), (UserService.UserData.UserGem, UserService.UserData.UserIntel, IsOpen(ViewManager.NewStoreProductBundlePanelView)));
            Assert.True(UserService.UserHenchmanList.Single(x => x.Henchman.Name == "Nyx").IsOwned);
            Assert.Equal("Nyx ******", EffectManager.RewardHenchmanText.text);
            Assert.Contains("Facebook purchase: 9.99", log.ToString());
            Assert.Contains("AppsFlyer purchase: com.evl.starterbundle starterbundle 9.99 USD x1", log.ToString());
            Start(folder);
            // After the restart, the save's single UserStats row must record the pack as bought.
            Assert.True(Save(folder).Table<EVL.Models.DB.UserStats>().Single().StarterPackBought);
        }

        [Fact]
        public void RefreshLanguageShowsTheEvilLeaderTextsInTheNewLanguage()
        {
            Start();
            UserService.UserEvilLeader.ActionRemainTime = 12;
            UserService.UserEvilLeader.ActionType = "Active";
            SettingLocalStore.Language = "French";
            // Switching the language and calling RefreshLanguage must rewrite the leader texts
            // with no frame run.
            ViewManager.RefreshLanguage();
            Assert.Equal(("Gagnez 5K!", "<color=white>Temps restant :</color> 12s"), (Hud.EvilLeaderCoinText.text, Hud.EvilLeaderText.text));
        }

        [Fact]
        public void HenchmanCardShowsTheHenchmanAndItsClickOpensTheDetailAndReadsIt()
        {
            Start();
            ViewManager.HenchmanCollectionPanelView.Init();
            var cards = ViewManager.HenchmanCollectionPanelView.ElementContainer.GetComponentsInChildren<EVL.Views.HenchmanCollectionElementView>();
            var card = cards.Single(x => x.UserHenchman.Henchman.Name == "Ivy");
            // The collection panel builds six cards. Ivy's card shows its head, silver grade frame
            // and hacker icon, each checked by sprite name.
            Assert.Equal(6, cards.Length);
            Assert.Equal(("henchman_head_2", "henchman_info_frame_silver", "icon_hacker_small"), (card.HenchmanHead.sprite.name, card.HenchmanGradeBg.sprite.name, card.HenchmanTypeBg.sprite.name));
            Assert.True(card.NewIcon.gameObject.activeSelf && ViewManager.HenchmanCollectionPanelView.CollectionNotice.activeSelf);
            PlayerLoop.RunFrames(2);
            // Two frames let the new icon's animation scale it above 1.
            Assert.True(card.NewIcon.transform.localScale.x > 1f);
            // Clicking the card opens the detail panel with the same UserHenchman and clears
            // IsNew, which hides the card's new icon and the collection notice.
            card.OnHenchmanButtonClick();
            Assert.Same(card.UserHenchman, ViewManager.HenchmanDetailPanelView.UserHenchman);
            Assert.False(card.UserHenchman.IsNew || card.NewIcon.gameObject.activeSelf || ViewManager.HenchmanCollectionPanelView.CollectionNotice.activeSelf);
        }
    }
}
