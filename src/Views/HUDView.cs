/*
 * Runs the main heads-up display. It ties the currency counters, notice buttons, scrolling news
 * headline, evil leader banner and buff text to user state read from UserService. Init must run
 * once that state is loaded: it reads the tutorial records first, then subscribes each handler to
 * one property through PropertyWeakSubscription and calls the handler once so the screen matches
 * current values. Coin text is polled in FixedUpdate and the quest and buff text by an
 * UpdateManager job; everything else reacts to property changes. Button handlers open panels
 * through ViewManager, and InitIAP registers purchase callbacks that grant store products and send
 * tracking events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using EVL.Business;
using EVL.Managers;
using EVL.Services;
using Melsatra;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;


namespace EVL.Views
{
    /// <summary>
    /// Holds UI references set on the component and the state records it watches. Tweens and lock
    /// flags live in private fields, so a single instance owns the headline and evil leader
    /// animations.
    /// </summary>
    public class HUDView : BaseView
    {
        /// <summary>
        /// UI references set on the component; Init and the handlers below read them without null
        /// checks, so each must be assigned before Init runs.
        /// </summary>
        public Text CoinText;
        public Text GemText;
        public Text IntelText;
        public GameObject AchievementNotice;
        public Text HeadlineText;
        public GameObject TopLeftBlock;
        public GameObject TopLeftContainer;
        public GameObject TopRightContainer;
        public Button HenchmanBuyButton;
        public Image HenchmanBuyHead;
        public Image HenchmanBuyBody;
        public Button HenchmanSellButton;
        public Image HenchmanSellHead;
        public Image HenchmanSellBody;
        public Button DecorationOfferButton;
        public Button RecommendHenchmanButton;
        public Image RecommendHenchmanHead;
        public Image RecommendHenchmanBody;
        public Button MailButton;
        public RectTransform MailIcon;
        public Button OfflineVaultButton;
        public RectTransform OfflineVaultIcon;
        public NewBundleButton NewBundleButton;
        public Button QuestButton;
        public ShakeObject QuestIcon;
        public GameObject QuestNotice;
        public Text BuffText;
        public GameObject EvilLeaderActiveContainer;
        public Image EvilLeaderProgress;
        public Text EvilLeaderText;
        public Text EvilLeaderCoinText;
        public GameObject EvilLeaderCompleteContainer;
        public Text SuccessText;
        public Text FailText;
  		public GameObject BtnInvite;
		public GameObject CheatNewBundleButtonArray;

        /// <summary>
        /// State records taken from UserService during Init and SubscribeTutorial; the handlers
        /// read them, so none are usable before Init has run past its early return.
        /// </summary>
        public UserData UserData { get; set; }
        public UserPlayerSkill BossTap { get; set; }
        public UserEvilLeader UserEvilLeader { get; set; }
        public UserMail UserMail { get; set; }
        public UserSalesman UserSalesman { get; set; }
        public UserRecommendHenchman UserRecommendHenchman { get; set; }
        public UserTutorial TutorialNewBaseDialog1 { get; set; }
        public UserTutorial TutorialQuestButton { get; set; }
        public UserTutorial TutorialFinishDialog { get; set; }

        /// <summary>
        /// Start x of the headline before it scrolls left; it is also added to the text width to
        /// get the distance the scroll tween covers.
        /// </summary>
        private const float HEADLINE_OFFSET_X = 200;
        /// <summary>
        /// True while the NewBaseDialog1 tutorial is still at "None"; the currency handlers and
        /// FixedUpdate then show fixed text instead of live values, until UnlockCurrencyText clears
        /// it.
        /// </summary>
        private bool _currencyTextLocked;
        /// <summary>
        /// Cached by each UpdateInfo run and read by UpdateQuestNotice.
        /// </summary>
        private bool _hasCanStartQuest;
        private RectTransform _buffTextRectTransform;
        /// <summary>
        /// Records whether the top containers are greyed out, so UpdatePlayerDisabled switches them
        /// only on a real change between idle and busy.
        /// </summary>
        private bool _playerDisabled;
        /// <summary>
        /// Infinite looping color tween on the evil leader progress bar; it must be killed before
        /// the state changes or it keeps running.
        /// </summary>
        private Tweener _evilLeaderTweener;
        /// <summary>
        /// Current headline scroll tween; a new headline kills it first so two tweens never move
        /// the same text.
        /// </summary>
        private Tweener _tweener;

        /// <summary>
        /// Order matters: SubscribeTutorial must run before the currency handlers and before the
        /// TutorialNewBaseDialog1 check, because both read the tutorial records it sets. Each
        /// subscription is followed by a direct call to its handler so the HUD shows current values
        /// before any change fires.
        /// </summary>
        public void Init()
        {
            UserData = UserService.UserData;
            // With no loaded user data the method stops here, leaving the HUD unsubscribed and
            // without an update job.
            if (!UserData.Inited) {
                return;
            }
            SubscribeTutorial();
            // BossTap is read only by UpdateInfo, where it scales the AutoEarnCoin buff amount.
            BossTap = UserService.GetUserPlayerSkill(101);

            AddDisposable(PropertyWeakSubscription.Subscribe(UserData, () => UserData.UserGem, OnUserGemChanged));
            AddDisposable(PropertyWeakSubscription.Subscribe(UserData, () => UserData.UserIntel, OnUserIntelChanged));
            OnUserGemChanged();
            OnUserIntelChanged();

            AddDisposable(PropertyWeakSubscription.Subscribe(UserService.UserPlayer, () => UserService.UserPlayer.ActionType, OnUserPlayerActionTypeChanged));
            OnUserPlayerActionTypeChanged();

            AddDisposable(PropertyWeakSubscription.Subscribe(UserData, () => UserData.StartMission, OnStartMissionChanged));
            AddDisposable(PropertyWeakSubscription.Subscribe(UserData, () => UserData.FinishMission, OnFinishMissionChanged));
            OnStartMissionChanged();
            OnFinishMissionChanged();

            UserMail = UserService.UserMail;
            AddDisposable(PropertyWeakSubscription.Subscribe(UserMail, () => UserMail.ActionType, OnMailActionTypeChanged));
            OnMailActionTypeChanged();

            UserSalesman = UserService.UserSalesman;
            AddDisposable(PropertyWeakSubscription.Subscribe(UserSalesman, () => UserSalesman.ActionType, OnSalesmanActionTypeChanged));
            OnSalesmanActionTypeChanged();

            UserRecommendHenchman = UserService.UserRecommendHenchman;
            AddDisposable(PropertyWeakSubscription.Subscribe(UserRecommendHenchman, () => UserRecommendHenchman.ActionType, OnRecommendHenchmanActionTypeChanged));
            OnRecommendHenchmanActionTypeChanged();

            AddDisposable(PropertyWeakSubscription.Subscribe(UserData, () => UserData.OfflineVaultCoin, OnOfflineVaultCoinChanged));
            OnOfflineVaultCoinChanged();

            UserEvilLeader = UserService.UserEvilLeader;
            AddDisposable(PropertyWeakSubscription.Subscribe(UserEvilLeader, () => UserEvilLeader.ActionType, OnEvilLeaderActionTypeChanged));
            // Only the ActionType handler is called directly below, because it calls the
            // remain-time and amount handlers itself.
            AddDisposable(PropertyWeakSubscription.Subscribe(UserEvilLeader, () => UserEvilLeader.ActionRemainTime, OnEvilLeaderActionRemainTimeChanged));
            AddDisposable(PropertyWeakSubscription.Subscribe(UserEvilLeader, () => UserEvilLeader.Amount, OnEvilLeaderAmountChanged));
            OnEvilLeaderActionTypeChanged();

            AddDisposable(PropertyWeakSubscription.Subscribe(UserData, () => UserData.HasAchievementReward, OnHasAchievementRewardChanged));
            OnHasAchievementRewardChanged();

            // The headline handler is subscribed but not called here; the first headline comes
            // from AssignGameStartNews below, or from UnlockCurrencyText while the NewBaseDialog1
            // tutorial is still at "None".
            AddDisposable(PropertyWeakSubscription.Subscribe(UserData, () => UserData.CurrentNewsRecord, OnCurrentNewsRecordChanged));
            if (TutorialNewBaseDialog1.ActionType != "None"){
                UserService.AssignGameStartNews();
            }
            // Cached for UpdateBuffTextPosition, which does nothing until this is set.
            _buffTextRectTransform = BuffText.GetComponent<RectTransform>();

            // A positive bundle id gets a button whose callback shows the bundle panel and then
            // inits it with the id passed back by the button.
            if (UserData.CurrentBundleId > 0) {
                NewBundleButton.Init(UserData.CurrentBundleId, (spid) =>
                {
                    ViewManager.NewStoreProductBundlePanelView.Show();
                    ViewManager.NewStoreProductBundlePanelView.Init(spid);
                });
            } else {
                NewBundleButton.gameObject.SetActive(false);
            }

            // Recomputes the new-bundle button from CanDisplay and the FinishDialog tutorial, so
            // this call can override the hide just above.
            UpdateTutorialBlock();

            InitSDK();
            InitIAP();
            Debug.Log ("unique identifier: " + SystemInfo.deviceUniqueIdentifier);

            // Registers UpdateInfo as a recurring job tied to this game object, then runs it once
            // so quest and buff text show at once.
            UpdateManager.AddUpdateJob(this.gameObject, UpdateInfo);
            UpdateInfo();
        }

        /// <summary>
        /// Rebuilds the quest notice and buff text from scratch on each call. Only buffs with
        /// RemainTime above zero are shown; unknown buff types add nothing, and with no active
        /// buffs the text becomes empty.
        /// </summary>
        public void UpdateInfo()
        {
            _hasCanStartQuest = UserService.HasCanStartQuest();
            UpdateQuestNotice();

            string buffText = string.Empty;
            foreach (UserBuff userBuff in UserService.UserBuffList.Where(x => x.RemainTime > 0)) {
                switch (userBuff.BuffType) {
                case "MajorTrade":
                    // The amount is shown as a percentage: 0.25 becomes "25" after multiplying by
                    // 100 with G7 formatting, which drops float noise beyond seven significant
                    // digits.
                    buffText += string.Format(UserService.GetUIText("MajorTradeText"), (userBuff.Amount * 100).ToString("G7"), userBuff.RemainTime.ToString());
                    break;
                case "AutoEarnCoin":
                    // The buff factor is multiplied by the boss tap skill's current upgrade amount
                    // and truncated to long, so a factor of 1.5 with an upgrade amount of 2000
                    // shows 3000 in shortened form.
                    buffText += string.Format(UserService.GetUIText("AutoEarnCoinText"), Converters.ShortenNumberText((long)(userBuff.Amount * BossTap.CurrentPlayerSkillUpgrade.Amount)), userBuff.RemainTime.ToString());
                    break;
                }
            }
            BuffText.text = buffText;
        }

        /// <summary>
        /// Moves the buff text's lower anchor between two heights, 0.43 when the toggle panel is up
        /// and 0.18 when it is down. Resetting the bottom offset to 0 keeps the lower edge exactly
        /// on the anchor.
        /// </summary>
        public void UpdateBuffTextPosition(bool togglePanelUp)
        {
            if (_buffTextRectTransform != null) {
                _buffTextRectTransform.anchorMin = new Vector2(0.5f, togglePanelUp ? 0.43f : 0.18f);
                _buffTextRectTransform.offsetMin = new Vector2(_buffTextRectTransform.offsetMin.x, 0f);
            }
        }

        /// <summary>
        /// Loads the three tutorial records the HUD depends on and subscribes only where later
        /// changes are still possible.
        /// </summary>
        public void SubscribeTutorial()
        {
            TutorialNewBaseDialog1 = UserService.GetUserTutorial("NewBaseDialog1");
            // Currency text stays locked while the first base dialog tutorial is still at "None".
            _currencyTextLocked = TutorialNewBaseDialog1.ActionType == "None";

            TutorialQuestButton = UserService.GetUserTutorial("QuestButton");
            // The quest button is hidden while this tutorial is at "None", so the subscription is
            // added only then, to show the button once the tutorial's state changes.
            if (TutorialQuestButton.ActionType == "None") {
                AddDisposable(PropertyWeakSubscription.Subscribe(TutorialQuestButton, () => TutorialQuestButton.ActionType, UpdateQuestButton));
            }
            UpdateQuestButton();

            TutorialFinishDialog = UserService.GetUserTutorial("FinishDialog");
            // Once FinishDialog is "Finished" the block state can no longer change, so no
            // subscription is needed.
            if (TutorialFinishDialog.ActionType != "Finished"){
                AddDisposable(PropertyWeakSubscription.Subscribe(TutorialFinishDialog, () => TutorialFinishDialog.ActionType, UpdateTutorialBlock));
            }
        }

        public void UpdateQuestButton()
        {
            // Visible in every tutorial state except "None".
            QuestButton.gameObject.SetActive(TutorialQuestButton.ActionType != "None");
        }

        /// <summary>
        /// The top-left block stays up until FinishDialog is finished; the bundle button and the
        /// cheat bundle row show only after it, and the bundle button also needs CanDisplay.
        /// </summary>
        public void UpdateTutorialBlock()
        {
            TopLeftBlock.SetActive(TutorialFinishDialog.ActionType != "Finished");
			NewBundleButton.gameObject.SetActive(NewBundleButton.CanDisplay() && TutorialFinishDialog.ActionType == "Finished");
			CheatNewBundleButtonArray.gameObject.SetActive(TutorialFinishDialog.ActionType == "Finished");
            UpdateFBInviteButton();
        }

        private void Update()
        {
            // On Android the system back button arrives as Escape, so this routes it to the shared
            // back handling; the null check covers frames before ViewManager is set.
            if (Input.GetKeyDown(KeyCode.Escape) && ViewManager != null){
                ViewManager.BackButtonClick();
            }
        }

        /// <summary>
        /// Coin text is polled on every physics step instead of subscribed, and it overwrites
        /// whatever UnlockCurrencyText wrote, so after unlocking the coin display uses
        /// FloorNumberText.
        /// </summary>
        public void FixedUpdate()
        {
            if (_currencyTextLocked){
                // Fixed text shown while currency is locked; the gem and intel handlers show empty
                // text instead.
                CoinText.text = "1T";
            } else {
                // UserData is null until Init has run, and FixedUpdate can run before that.
                if (UserData != null){
                    CoinText.text = Converters.FloorNumberText(UserData.UserCoin);
                }
            }
        }

        public void OnUserGemChanged()
        {
            if (_currencyTextLocked){
                GemText.text = string.Empty;
            } else {
                GemText.text = Converters.FloorNumberText(UserData.UserGem);
            }
        }

        public void OnUserIntelChanged()
        {
            if (_currencyTextLocked){
                IntelText.text = string.Empty;
            } else {
                IntelText.text = Converters.FloorNumberText(UserData.UserIntel);
            }
        }

        /// <summary>
        /// Clears the lock, writes all three counters at once without waiting for a change event,
        /// and starts the game-start news.
        /// </summary>
        public void UnlockCurrencyText()
        {
            _currencyTextLocked = false;
            CoinText.text = Converters.ShortenNumberText(UserService.UserData.UserCoin);
            GemText.text = Converters.ShortenNumberText(UserService.UserData.UserGem);
            IntelText.text = Converters.ShortenNumberText(UserService.UserData.UserIntel); 
            UserService.AssignGameStartNews();
        }

        public void OnUserPlayerActionTypeChanged()
        {
            UpdatePlayerDisabled();
        }

        /// <summary>
        /// Greys out and disables every button and image in both top containers, inactive ones
        /// included, when the player leaves "Idle", and restores them on return to idle. The flag
        /// limits each switch to a real change, so repeated busy states do not close the notice
        /// panel again.
        /// </summary>
        public void UpdatePlayerDisabled()
        {
            //disable button when player is not idle
            if (_playerDisabled == false && UserService.UserPlayer.ActionType != "Idle"){
                _playerDisabled = true;
                foreach (var button in TopLeftContainer.GetComponentsInChildren<Button>(true)){
                    button.enabled = false;
                }
                foreach (var image in TopLeftContainer.GetComponentsInChildren<Image>(true)) {
                    // Tinting the canvas renderer greys the images without changing their
                    // Image.color, and setting white restores them.
                    image.canvasRenderer.SetColor(Color.grey);
                }
                foreach (var button in TopRightContainer.GetComponentsInChildren<Button>(true)) {
                    button.enabled = false;
                }
                foreach (var image in TopRightContainer.GetComponentsInChildren<Image>(true))
                {
                    image.canvasRenderer.SetColor(Color.grey);
                }
                // Closed only when entering the busy state, so an open notice panel is not left
                // over greyed-out buttons.
                ViewManager.CloseNoticeButtonPanel();
            }

            //recover button when player is idle
            if (_playerDisabled == true && UserService.UserPlayer.ActionType == "Idle") {
                _playerDisabled = false;
                foreach (var button in TopLeftContainer.GetComponentsInChildren<Button>(true))
                {
                    button.enabled = true;
                }
                foreach (var image in TopLeftContainer.GetComponentsInChildren<Image>(true))
                {
                    image.canvasRenderer.SetColor(Color.white);
                }
                foreach (var button in TopRightContainer.GetComponentsInChildren<Button>(true))
                {
                    button.enabled = true;
                }
                foreach (var image in TopRightContainer.GetComponentsInChildren<Image>(true))
                {
                    image.canvasRenderer.SetColor(Color.white);
                }
            }
        }

        /// <summary>
        /// Shows the buy button only while a start mission exists and draws the henchman at that
        /// mission's spot on it; a null mission hides the button.
        /// </summary>
        public void OnStartMissionChanged()
        {
            if (UserData.StartMission != null) {
                HenchmanBuyButton.gameObject.SetActive(true); 

                // Assumes a henchman is found at the mission's spot; its Henchman supplies both
                // sprites.
                UserHenchman userHenchman = UserService.GetUserHenchmanBySpot(UserData.StartMission.Spot);
                HenchmanBuyHead.sprite = ViewManager.GetHeadSprite(userHenchman.Henchman);
                HenchmanBuyBody.sprite = ViewManager.GetBodySprite(userHenchman.Henchman);
				CommonUIFunction.AdjustCharacterHead(HenchmanBuyHead, -11f);
				CommonUIFunction.AdjustCharacterBody(HenchmanBuyBody, -11f);
            } else {
                HenchmanBuyButton.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Same as the start-mission handler, but for the finished mission and the sell button.
        /// </summary>
        public void OnFinishMissionChanged()
        {
            if (UserData.FinishMission != null) {
                HenchmanSellButton.gameObject.SetActive(true);

                UserHenchman userHenchman = UserService.GetUserHenchmanBySpot(UserData.FinishMission.Spot);
                HenchmanSellHead.sprite = ViewManager.GetHeadSprite(userHenchman.Henchman);
                HenchmanSellBody.sprite = ViewManager.GetBodySprite(userHenchman.Henchman);
				CommonUIFunction.AdjustCharacterHead(HenchmanSellHead, -11f);
				CommonUIFunction.AdjustCharacterBody(HenchmanSellBody, -11f);
            } else {
                HenchmanSellButton.gameObject.SetActive(false);
            }
        }

        public void OnSalesmanActionTypeChanged()
        {
            // The decoration offer button shows only while the salesman is "Active".
            DecorationOfferButton.gameObject.SetActive(UserSalesman.ActionType == "Active");
        }

        /// <summary>
        /// Sprites are refreshed only when the state is "Active"; in other states the button is
        /// simply hidden.
        /// </summary>
        public void OnRecommendHenchmanActionTypeChanged()
        {
            RecommendHenchmanButton.gameObject.SetActive(UserRecommendHenchman.ActionType == "Active");
            if (UserRecommendHenchman.ActionType == "Active")
            {
                RecommendHenchmanHead.sprite = ViewManager.GetHeadSprite(UserRecommendHenchman.Henchman);
                RecommendHenchmanBody.sprite = ViewManager.GetBodySprite(UserRecommendHenchman.Henchman);
				CommonUIFunction.AdjustCharacterHead(RecommendHenchmanHead, -11f);
				CommonUIFunction.AdjustCharacterBody(RecommendHenchmanBody, -11f);
            }
        }

        public void OnMailActionTypeChanged()
        {
            // On "Present" a mail effect pops at the player's spot and a show event is tracked by
            // mail type, with gem drops split by whether they need an ad to be watched.
            if (UserMail.ActionType == "Present") {
                EffectManager.PopMailEffect(ViewManager.CharacterListView.PlayerSpot.transform.position);

                TapjoyService.TrackEvent("mail_show");
                if (UserMail.Mail.MailType == "CoinDrop")
                {
                    TapjoyService.TrackEvent("mail_coin_show");
                } 
                if (UserMail.Mail.MailType == "GemDrop") 
                {
                    if (UserMail.Mail.WatchAds)
                    {
                        TapjoyService.TrackEvent("mail_videogem_show");
                    } 
                    else 
                    {
                        TapjoyService.TrackEvent("mail_gem_show");
                    }
                }
            }

            MailButton.gameObject.SetActive(UserMail.ActionType == "Present");
        }

        public void OnOfflineVaultCoinChanged()
        {
            // The vault button shows only while there are offline coins to collect; zero or below
            // hides it.
            OfflineVaultButton.gameObject.SetActive(UserData.OfflineVaultCoin > 0);
        }

        /// <summary>
        /// Switches the evil leader banner between its active, leaving, leaving-transition and
        /// hidden states, then refreshes the timer and progress so the banner never shows stale
        /// numbers.
        /// </summary>
        public void OnEvilLeaderActionTypeChanged()
        {
            if (_evilLeaderTweener != null)
            {
                _evilLeaderTweener.Kill();
                _evilLeaderTweener = null;
            }
            switch (UserEvilLeader.ActionType){
                case "Active":
                    EvilLeaderActiveContainer.SetActive(true);
                    EvilLeaderActiveContainer.GetComponent<CanvasGroup>().alpha = 1;
                    EvilLeaderProgress.color = Color.white;
                    // Pulses the bar from white to green and back every 0.5 seconds, looping
                    // forever until killed at the top of this method.
                    _evilLeaderTweener = EvilLeaderProgress.DOColor(Color.green, 0.5f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);
                    EvilLeaderCoinText.text = UserService.GetUIText("HUDText1") + " " + Converters.ShortenNumberText(UserEvilLeader.RequireAmount) + "!";
                    break;
                case "Leave":
                    UserService.CheckFinishTutorial("EvilLeaderHint");
                    // The active banner fades to 0.01 over 0.2 seconds and only then is
                    // deactivated; while it fades it is still active, so the timer text below
                    // still updates.
                    EvilLeaderActiveContainer.GetComponent<CanvasGroup>().DOFade(0.01f, 0.2f).OnComplete(() => EvilLeaderActiveContainer.SetActive(false));
                    EvilLeaderCompleteContainer.SetActive(true);
                    EvilLeaderCompleteContainer.GetComponent<CanvasGroup>().alpha = 1;
                    SoundManager.StopMusic();

                    // An amount equal to the requirement counts as success; only an amount
                    // strictly below it fails.
                    if (UserEvilLeader.Amount < UserEvilLeader.RequireAmount){
                        SoundManager.Play("sfx_evil_leader_fail");
                        SuccessText.gameObject.SetActive(false);
                        FailText.gameObject.SetActive(true);

                        //play animation
                        var rectTransform = FailText.GetComponent<RectTransform>();
                        // The fail text starts 40 units up and, after a 0.1 second pause, bounces
                        // down to its anchor over 0.6 seconds.
                        rectTransform.anchoredPosition = new Vector2(0, 40);
                        Sequence sequence = DOTween.Sequence();
                        sequence.AppendInterval(0.1f);
                        sequence.Append(rectTransform.DOAnchorPos(Vector2.zero, 0.6f).SetEase(Ease.OutBounce, 5));
                        sequence.Play();

                        TapjoyService.TrackEvent("evilleader_fail");

                    } else {
                        SoundManager.Play("sfx_evil_leader_success");
                        
                        SuccessText.gameObject.SetActive(true);
                        FailText.gameObject.SetActive(false);

                        //play animation
                        SuccessText.transform.localScale = Vector3.one * 0.1f;
                        Sequence sequence = DOTween.Sequence();
                        sequence.AppendInterval(0.1f);
                        sequence.Append(SuccessText.transform.DOScale(0.8f, 0.3f).SetEase(Ease.OutBack, 10));
                        sequence.Append(SuccessText.transform.DOScale(1f, 0.3f).SetEase(Ease.OutBack, 5));
                        sequence.Play();

                        TapjoyService.TrackEvent("evilleader_success");
                    }
                    break;
                case "LeaveTransition":
                    // Fades out the result banner from the "Leave" state and then deactivates it.
                    EvilLeaderCompleteContainer.GetComponent<CanvasGroup>().DOFade(0.01f, 0.2f).OnComplete(() => EvilLeaderCompleteContainer.SetActive(false));
                    break;
                default:
                    // Any other state hides both banners and clears the bar.
                    EvilLeaderActiveContainer.SetActive(false);
                    EvilLeaderCompleteContainer.SetActive(false);
                    EvilLeaderProgress.fillAmount = 0;
                    break;
            }
            OnEvilLeaderActionRemainTimeChanged();
            OnEvilLeaderAmountChanged();
        }

        public void OnEvilLeaderActionRemainTimeChanged()
        {
            // Written only while the active banner is shown, so ticks that arrive after it is
            // hidden leave the text alone.
            if (EvilLeaderActiveContainer.activeSelf){
                EvilLeaderText.text = "<color=white>" + UserService.GetUIText("HUDText2") + "</color> " + UserEvilLeader.ActionRemainTime.ToString() + "s";
            }
        }

        public void OnEvilLeaderAmountChanged()
        {
            // The float cast keeps the ratio fractional: an amount of 30 against a requirement of
            // 120 fills the bar to 0.25.
            EvilLeaderProgress.fillAmount = (float)UserEvilLeader.Amount / UserEvilLeader.RequireAmount;
        }

        /// <summary>
        /// The notice shows when a henchman is returning from a quest or a quest can start;
        /// SetActive is called only when the state differs, since this runs on every update job
        /// tick.
        /// </summary>
        private void UpdateQuestNotice()
        {
            bool show = UserService.UserPlayer.QuestReturnHenchmanId > 0 || _hasCanStartQuest;
            QuestIcon.enabled = show;
            if (QuestNotice.activeSelf != show) {
                QuestNotice.SetActive(show);
            }
        }

        public void OnHasAchievementRewardChanged()
        {
            AchievementNotice.SetActive(UserData.HasAchievementReward);
        }

        /// <summary>
        /// Shows the current news record as a scrolling headline. A null record leaves the current
        /// headline as it is.
        /// </summary>
        public void OnCurrentNewsRecordChanged()
        {
            if (UserData.CurrentNewsRecord != null) {
                if (_tweener != null){
                    _tweener.Kill();
                    _tweener = null;
                }

                string headLineText = UserService.GetNewsText(UserData.CurrentNewsRecord.News);
                // A record with no text is cleared at once instead of being shown.
                if (headLineText == string.Empty){
                    UserService.ClearCurrentNewsRecord();
                    return;
                }
                // Fills in placeholders; the name placeholders are replaced only when their lookup
                // finds something, while the amount placeholder is always replaced.
                headLineText = headLineText.Replace("[PLAYER_NAME]", UserService.UserPlayer.PlayerName);
                Henchman henchman = UserService.GetHenchman(UserData.CurrentNewsRecord.HenchmanId);
                if (henchman != null){
                    headLineText = headLineText.Replace("[TRADER_NAME]", henchman.Name);
                }
                Decoration decoration = UserService.GetDecoration(UserData.CurrentNewsRecord.DecorationId);
                if (decoration != null){
                    headLineText = headLineText.Replace("[DECORATION_NAME]", decoration.Name);
                }
                PlayerInvestment playerInvestment = UserService.GetPlayerInvestment(UserData.CurrentNewsRecord.InvestmentId);
                if (playerInvestment != null){
                    headLineText = headLineText.Replace("[INVESTMENT_NAME]", playerInvestment.InvestmentName);
                }
                headLineText = headLineText.Replace("[INVESTMENT_AMOUNT]", UserData.CurrentNewsRecord.InvestmentAmount.ToString());
                // News with no investment or a zero price change gets one color tag and a negative
                // change another; a positive change keeps the default color.
                if (playerInvestment == null || UserData.CurrentNewsRecord.News.PriceChangeFactor == 0) {
    				headLineText = "<color=#35ddff>" + headLineText + "</color>";
                } else if (UserData.CurrentNewsRecord.News.PriceChangeFactor < 0) {
                    headLineText = "<color=#f63f2b>" + headLineText + "</color>";
                }
                HeadlineText.text = headLineText;

                // Forces a canvas update so the width read below matches the text just assigned
                // rather than the previous headline.
                Canvas.ForceUpdateCanvases();
                HeadlineText.rectTransform.anchoredPosition = new Vector2(HEADLINE_OFFSET_X, -1);

                // Scrolls from x = 200 to minus the text width at 20 units per second: a 600 wide
                // headline covers 800 units in 40 seconds. On completion the record is cleared and
                // a new one assigned; if that sets a new record, the subscription runs this method
                // again.
                _tweener = DOTween.To(() => HeadlineText.rectTransform.anchoredPosition, x => HeadlineText.rectTransform.anchoredPosition = x,
                                      new Vector2(-HeadlineText.rectTransform.GetWidth(), -1), (HeadlineText.rectTransform.GetWidth() + HEADLINE_OFFSET_X) / 20).SetEase(Ease.Linear).OnComplete(() => {
                    UserService.ClearCurrentNewsRecord();
                    UserService.AssignCurrentNewsRecord();
                });
            }
        }

        #region Button Events

        /// <summary>
        /// Each panel button below plays the click sound, shows its panel and then calls Init, so
        /// the panel is active before it fills itself.
        /// </summary>
        public void OnServerMailButtonClick()
        {
            SoundManager.PlayButtonGeneral();
            ViewManager.ServerMailMenuPanelView.Show();
            ViewManager.ServerMailMenuPanelView.Init();
        }

        public void OnSettingButtonClick()
        {
            SoundManager.PlayButtonGeneral();
            ViewManager.SettingPanelView.Show();
            ViewManager.SettingPanelView.Init();
        }

        public void OnAchievementButtonClick()
        {
            SoundManager.PlayButtonGeneral();
            ViewManager.AchievementMenuPanelView.Show();
            ViewManager.AchievementMenuPanelView.Init();
        }

        public void OnNewsButtonClick()
        {
            SoundManager.PlayButtonGeneral();
            // The news panel opens only after the FinishDialog tutorial; before that the button
            // just plays the sound.
            if (UserService.IsTutorialFinished("FinishDialog")){
                ViewManager.NewsMenuPanelView.Show();
                ViewManager.NewsMenuPanelView.Init();
            }
        }

        public void OnGiveUpButtonClick()
        {
           SoundManager.PlayButtonGeneral();
           UserService.GiveUpEvilLeader();
        }

        public void OnHenchmanBuyRecommendButtonClick()
        {
            SoundManager.PlayButtonGeneral();
            ViewManager.MissionPanelView.Show();
            // Opens the mission panel for the current start mission; the sell handler below passes
            // the finished mission instead.
            ViewManager.MissionPanelView.Init(UserData.StartMission);
        }

        public void OnHenchmanSellRecommendButtonClick()
        {
            SoundManager.PlayButtonGeneral();
            ViewManager.MissionPanelView.Show();
            ViewManager.MissionPanelView.Init(UserData.FinishMission);
        }

        public void OnDecorationOfferButtonClick()
        {
            SoundManager.PlayButtonGeneral();
            ViewManager.SalesmanPanelView.Show();
            ViewManager.SalesmanPanelView.Init(UserSalesman.Decoration);
        }

        public void OnRecommendHenchmanButtonClick()
        {
            SoundManager.PlayButtonGeneral();
            ViewManager.RecommendHenchmanPanelView.Show();
            ViewManager.RecommendHenchmanPanelView.Init(UserRecommendHenchman.Henchman);
        }

        public void OnMailButtonClick()
        {
            SoundManager.PlayButtonGeneral();
            // Opens the reward panel only while mail is "Present", and tracks which mail type was
            // tapped.
            if (UserMail.ActionType == "Present")
            {
                ViewManager.MailRewardPanelView.Show();
                ViewManager.MailRewardPanelView.Init();

                if (UserMail.Mail.MailType == "CoinDrop")
                {
                    TapjoyService.TrackEvent("mail_coin_tapicon");
                }
                if (UserMail.Mail.MailType == "GemDrop")
                {
                    if (UserMail.Mail.WatchAds)
                    {
                        TapjoyService.TrackEvent("mail_videogem_tapicon");
                    }
                    else
                    {
                        TapjoyService.TrackEvent("mail_gem_tapicon");
                    }
                }
            }
        }

        public void OnOfflineVaultButtonClick()
        {
            // The panel receives the vault amount before CollectOfflineVaultCoin runs, so it shows
            // the value being collected.
            ViewManager.EarnCurrencyPanelView.Show();
            ViewManager.EarnCurrencyPanelView.Init("Coin", UserData.OfflineVaultCoin, EarnType.OfflineVault);
            UserService.CollectOfflineVaultCoin();

            EffectManager.MassiveCoinEffect();
        }

        public void OnQuestButtonClick()
        {
            ViewManager.QuestPanelView.Show();
            ViewManager.QuestPanelView.Init();
        }

        public void UpdateFBInviteButton()
        {
			// The invite button shows only after the FinishDialog tutorial and until the invite is
			// finished.
			if (UserService.IsTutorialFinished("FinishDialog") && !UserService.IsFinishInvite()) 
			{
				BtnInvite.SetActive (true);
			} 
			else 
			{
				BtnInvite.SetActive (false);
			}
        }

        public void OnBtnInviteClick()
        {
            ViewManager.FBInviteFriendPanelView.Show();
            ViewManager.FBInviteFriendPanelView.Init();
        }

        public void InitSDK()
        {
        }

        /// <summary>
        /// Registers purchase callbacks on the IAP service if one can be resolved; without a
        /// service no callbacks are added. Every success or fail branch resets
        /// StorePanelView.IsPurchasing.
        /// </summary>
        public void InitIAP()
        {
            IAPService iapService = null;
            SC.TryResolve(out iapService);
            if (iapService != null) 
            {
                iapService.AddPurchaseSuccessAction((productId, transactionId, receipt) => {
                    // Purchases that arrive before the FinishDialog tutorial is finished are
                    // ignored here.
                    if (UserService == null || UserService.IsTutorialFinished("FinishDialog") == false) {
                        return;
                    }
                    StoreProduct storeProduct = UserService.GetStoreProductByProductId(productId);

                    // Purchases are logged with sku and price only when cheats are disabled.
                    if (EVLApplicationDetails.CurrentDetails.EnableCheat == false) {
                        Dictionary<string, object> eventParams = new Dictionary<string, object>();
                        eventParams["sku"] = storeProduct.Sku;
                        eventParams["price"] = storeProduct.PurchaseCost;
                        FacebookService.LogPurchase(storeProduct.PurchaseCost, eventParams);
                    }

                    // Applies the remove-ads flag for any product that carries it, and only once,
                    // before the type-specific branch below.
                    if (storeProduct.RemoveAds && UserData.RemoveAds == false){
                        UserService.RemoveAds();
                    }
                    
                    // Non-consumables close the bundle panel, grant the bundle through
                    // EarnStoreProductBundleAnimation and count a starter pack.
                    if (storeProduct.IsNonConsumable()) {
                        ViewManager.NewStoreProductBundlePanelView.Close(true);
                        EarnStoreProductBundleAnimation(storeProduct.StoreProductId);
                        ViewManager.StorePanelView.IsPurchasing = false;
                        UserService.UpdateStatsAction("StarterPackBought",1);
                    } else if (storeProduct.ProductType == "RemoveAds"){
                        ViewManager.StorePanelView.IsPurchasing = false;
                        UserService.EarnRemoveAds(storeProduct.StoreProductId);
                        ViewManager.EarnRemoveAdsPanelView.Show();
                        ViewManager.EarnRemoveAdsPanelView.Init();
                    } else if (storeProduct.ProductType == "Package"){
                        var bundleList = UserService.GetStoreProductBundleList(storeProduct.StoreProductId);
                        foreach (var bundle in bundleList) {
                            if (CurrencyType.IsCurrency(bundle.CurrencyType)) {
                                UserService.EarnCurrency(bundle.CurrencyType, bundle.Amount);
                            }
                        }
                        ViewManager.AlertPanelView.Show();
                        ViewManager.AlertPanelView.Init(UserService.GetUIText("EarnCurrencyPanelText2"));
                        EffectManager.RewardAnimation(bundleList.Any(x => x.CurrencyType == "Gem"), bundleList.Any(x => x.CurrencyType == "Coin"),
                                                      bundleList.Any(x => x.CurrencyType == "Intel"), bundleList.Any(x => x.CurrencyType == "PhaseToken"));
                        ViewManager.StorePanelView.IsPurchasing = false;
                        ViewManager.CurrencyStorePanelView.Close(true);
                    } else {
                        // Any other product type is taken as a currency name and granted in the
                        // product's amount; only gem and phase token purchases get an extra effect
                        // and a stats update.
                        UserService.EarnCurrency(storeProduct.ProductType, storeProduct.Amount);
                        if (storeProduct.ProductType == "Gem"){
                            EffectManager.MassiveGemEffect();
                        } else if (storeProduct.ProductType == "PhaseToken") {
                            EffectManager.MassivePhaseTokenEffect();
                        }
                        ViewManager.EarnCurrencyPanelView.Show();
                        ViewManager.EarnCurrencyPanelView.Init(storeProduct.ProductType, storeProduct.Amount, EarnType.IAP);
                        ViewManager.StorePanelView.IsPurchasing = false;
                        
                        if (storeProduct.ProductType == "Gem") {
                            UserService.UpdateStatsAction("GemsBought", storeProduct.Amount);
                        }
                        else if (storeProduct.ProductType == "PhaseToken") {
                            UserService.UpdateStatsAction("PhaseTokenBought", storeProduct.Amount);
                        }
                        
                        ViewManager.CurrencyStorePanelView.Close(true);
                    }
                });

                // On failure the reason is logged, an alert is shown and the store is released for
                // another purchase.
                iapService.AddPurchaseFailAction((productId, reason) => {
                        Debug.Log("purchase fail reason: " + reason);
                        ViewManager.AlertPanelView.Show();
                        ViewManager.AlertPanelView.Init(UserService.GetUIText("AlertPanelText1"));
                        ViewManager.StorePanelView.IsPurchasing = false;
                    });

                // Passes the full product with its cost and sku for validation; the currency and
                // quantity are fixed values, and nothing is sent if the service or the store
                // product is missing.
                iapService.AddPurchaseSuccessDetailAction((Product product) => {
                    if (UserService == null || UserService.IsTutorialFinished("FinishDialog") == false) {
                        return;
                    }
                    StoreProduct storeProduct = UserService.GetStoreProductByProductId(product.definition.id);

                    var afsService = SC.Resolve<AppsFlyerService>();
                    if (afsService != null && storeProduct != null) {
                        afsService.ValidateIap(
                            new AppsFlyerService.TrackIapEventParams {
                                Product = product,
                                Currency = "USD",
                                Quantity = "1",
                                Revenue = storeProduct.PurchaseCost.ToString(),
                                Sku = storeProduct.Sku
                        });
                    }
                });
            }
        }

        /// <summary>
        /// Rewrites the localized evil leader texts while the banner is active, then lets the base
        /// view refresh the rest.
        /// </summary>
        public override void RefreshLanguage()
        {
            if (EvilLeaderActiveContainer.activeSelf){
                EvilLeaderCoinText.text = UserService.GetUIText("HUDText1") + " " + Converters.ShortenNumberText(UserEvilLeader.RequireAmount) + "!";
                OnEvilLeaderActionRemainTimeChanged();
            }
            base.RefreshLanguage();
        }

        /// <summary>
        /// Grants a store bundle and plays its reward animation. The first bundle entry with a
        /// henchman id, if any, is drawn through GachaHenchman, which fills the name and rank by
        /// reference, so it must run before the animation that shows them; without such an entry
        /// the animation gets id 0, an empty name and rank 0.
        /// </summary>
        public void EarnStoreProductBundleAnimation(int storeProductId)
        {
            string henchmanName = string.Empty;
            int rank = 0;
            var bundleList = UserService.GetStoreProductBundleList(storeProductId);
            var henchmanBundle = bundleList.FirstOrDefault(x => x.HenchmanId > 0);

            UserService.EarnUserStoreProductBundle(storeProductId);
            if (henchmanBundle != null)
            {
                UserService.GachaHenchman(string.Empty, 0, ref henchmanName, ref rank, henchmanBundle.HenchmanId);
            }
			
            EffectManager.RewardAnimation(bundleList.Any(x => x.CurrencyType == "Gem"), bundleList.Any(x => x.CurrencyType == "Coin"),
                              bundleList.Any(x => x.CurrencyType == "Intel"), bundleList.Any(x => x.CurrencyType == "PhaseToken"), henchmanBundle != null ? henchmanBundle.HenchmanId : 0, henchmanName, rank);
        }

        #endregion
    }
}
