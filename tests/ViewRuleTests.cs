/*
 * Checks the rules that views apply on top of UserService, using the static Game helpers for
 * Start, Save, the HUD, ViewManager, EffectManager and Buy. The tests cover number text
 * formatting, evil leader HUD results, henchman collection card looks and scrolling, and the store
 * purchase flow through to the saved stats.
 */
using System.Linq;
using EVL;
using EVL.Business;
using EVL.Views;
using UnityEngine;
using Xunit;
using static EVL.Tests.Game;

namespace EVL.Tests
{
    public class ViewRuleTests
    {
        [Fact]
        public void NumbersAreShortenedWithUnitsRoundedOrCutOff()
        {
            // ShortenNumberText rounds to the nearest unit (1999 to 2K, 1234567 to 1.23M), and T
            // is the largest unit, so 10^15 shows as 1000T.
            Assert.Equal(new[] { "999", "1K", "2K", "1.23M", "1000T" }, new[] { 999L, 1000L, 1999L, 1234567L, 1000000000000000L }.Select(Converters.ShortenNumberText));
            // FloorNumberText cuts off instead of rounding, so 999999 stays 999.99K rather than
            // becoming 1M.
            Assert.Equal(new[] { "1.99K", "999.99K", "1.5B" }, new[] { 1999L, 999999L, 1500000000L }.Select(Converters.FloorNumberText));
        }

        [Fact]
        public void EvilLeaderReachingTheAmountSucceedsAndGivingUpNeedsAnActiveLeader()
        {
            Start();
            var leader = UserService.UserEvilLeader;
            // Giving up without an Active leader changes nothing, so ActionType stays None.
            Hud.OnGiveUpButtonClick();
            Assert.Equal("None", leader.ActionType);
            leader.Amount = 5000;
            // Leaving after the amount reaches 5000 shows the success text and hides the fail
            // text.
            leader.ActionType = "Leave";
            Assert.Equal((true, false), (Hud.SuccessText.gameObject.activeSelf, Hud.FailText.gameObject.activeSelf));
            Assert.False(UserService.IsTutorialFinished("EvilLeaderHint"));
        }

        [Fact]
        public void CardLooksFollowRankAndOwnershipAndScrollToMovesTheColumn()
        {
            Start();
            ViewManager.HenchmanCollectionPanelView.Init();
            // Cards are keyed by henchman rank, and the keys run from the lowest rank up to the
            // event-only henchman at rank 6.
            var cards = ViewManager.HenchmanCollectionPanelView.ElementContainer.GetComponentsInChildren<HenchmanCollectionElementView>().ToDictionary(x => x.UserHenchman.Henchman.Rank);
            var looks = cards.Values.Select(x => (x.HenchmanGradeBg.sprite.name.Last(), x.HenchmanHead.color.r, x.HenchmanMask.activeSelf, x.HiddenIcon.gameObject.activeSelf, x.Btn.enabled, x.EventOnlyText.gameObject.activeSelf));
            // Each tuple holds the grade background letter, head red channel, mask, hidden icon,
            // button state and event-only text. Owned cards show full colour, unowned ones are
            // dimmed to 0.5 and masked, and the unowned event card is dimmed to 0.05 with its
            // button disabled.
            Assert.Equal(new[] { ('r', 1f, false, false, true, false), ('r', 1f, false, false, true, false), ('r', 0.5f, true, false, true, false), ('d', 0.5f, true, false, true, false), ('d', 0.5f, true, false, true, false), ('d', 0.05f, true, true, false, true) }, looks);

            cards[6].OnHenchmanButtonClick();
            // Clicking a card that is unowned and event-only opens no panel.
            Assert.Empty(ViewManager.OpenPanelList);
            cards[6].UserHenchman.IsOwned = true;
            // Resubscribe reapplies the look, so ownership now enables the button.
            cards[6].Resubscribe();
            Assert.True(cards[6].Btn.enabled);

            ViewManager.HenchmanCollectionPanelView.GetComponent<UnityEngine.UI.ScrollRect>().velocity = new Vector2(0, 50);
            cards[3].transform.position = new Vector3(0, -300, 0);
            // Resubscribe(true) scrolls the column so this card is brought into view and stops any
            // scroll velocity.
            cards[3].Resubscribe(true);
            Assert.Equal(296f, ViewManager.HenchmanCollectionPanelView.ElementContainer.GetComponent<RectTransform>().anchoredPosition.y);
            Assert.Equal(0f, ViewManager.HenchmanCollectionPanelView.GetComponent<UnityEngine.UI.ScrollRect>().velocity.y);
        }

        [Fact]
        public void StorePurchasesEarnByProductTypeAndAFailureShowsTheAlert()
        {
            var log = CaptureLog();
            string folder = Start();
            SetTutorial("FinishDialog");
            EVLApplicationDetails.CurrentDetails.EnableCheat = true;
            Buy("com.evl.removeads");
            EVLApplicationDetails.CurrentDetails.EnableCheat = false;
            Assert.Equal((true, 40L, true), (UserService.UserData.RemoveAds, UserService.UserData.UserGem, IsOpen(ViewManager.EarnRemoveAdsPanelView)));
            // The remove-ads purchase is made with EnableCheat on, and nothing about Facebook must
            // be written to the log.
            Assert.DoesNotContain("Facebook", log.ToString());

            ViewManager.CurrencyStorePanelView.Show();
            Buy("com.evl.package1");
            // The package adds 50 gems and 5000 coins, shows the delivered alert and closes the
            // currency store.
            Assert.Equal((90L, 5100L, "Your purchase has been delivered!", false), (UserService.UserData.UserGem, UserService.UserData.UserCoin, ViewManager.AlertPanelView.Message, IsOpen(ViewManager.CurrencyStorePanelView)));

            Buy("com.evl.gem100");
            Buy("com.evl.phasetoken10");
            var panel = ViewManager.EarnCurrencyPanelView;
            // The earn panel shows the most recent purchase, the PhaseToken one, as an IAP earn.
            Assert.Equal((190L, 10L, "PhaseToken", 10L, EarnType.IAP), (UserService.UserData.UserGem, UserService.UserData.UserPhaseToken, panel.CurrencyType, panel.Amount, panel.EarnType));
            Assert.True(EffectManager.GemEffect.activeSelf && EffectManager.PhaseTokenEffect.activeSelf);

            ViewManager.StorePanelView.IsPurchasing = true;
            Buy("com.evl.gem100", false);
            // A failed purchase adds no gems, shows the failure alert and clears IsPurchasing.
            Assert.Equal((190L, "The purchase failed.", false), (UserService.UserData.UserGem, ViewManager.AlertPanelView.Message, ViewManager.StorePanelView.IsPurchasing));

            Start(folder);
            var stats = Save(folder).Table<EVL.Models.DB.UserStats>().Single();
            // Only the gem100 product counts toward GemsBought, not gems from the package or
            // remove-ads purchase, and the failed purchase adds nothing.
            Assert.Equal((100, 10), (stats.GemsBought, stats.PhaseTokenBought));
        }
    }
}
