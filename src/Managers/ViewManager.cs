/*
 * Central holder of the scene's UI. The HUD, each panel view and the sprite atlas are assigned in
 * the Inspector, and other code reaches them through this component. OpenPanelList is read as a
 * stack by the back button, so the entry added last is the one closed first. The manager also
 * builds henchman sprite names for the atlas and passes a language change to every BaseView
 * beneath it.
 */
using System.Collections.Generic;
using EVL.Business;
using EVL.Views;
using UnityEngine;
using UnityEngine.U2D;

namespace EVL.Managers
{
    /// <summary>
    /// Holds the HUD and the panels, and keeps the open panels in the order they opened.
    /// </summary>
    public class ViewManager : MonoBehaviour
    {
        public HUDView HUDView;
        public CharacterListView CharacterListView;
        public SpriteAtlas UIAtlas;
        public GameObject NoticeButtonPanel;
        public ServerMailMenuPanelView ServerMailMenuPanelView;
        public SettingPanelView SettingPanelView;
        public AchievementMenuPanelView AchievementMenuPanelView;
        public NewsMenuPanelView NewsMenuPanelView;
        public MissionPanelView MissionPanelView;
        public SalesmanPanelView SalesmanPanelView;
        public RecommendHenchmanPanelView RecommendHenchmanPanelView;
        public MailRewardPanelView MailRewardPanelView;
        public EarnCurrencyPanelView EarnCurrencyPanelView;
        public QuestPanelView QuestPanelView;
        public FBInviteFriendPanelView FBInviteFriendPanelView;
        public StorePanelView StorePanelView;
        public CurrencyStorePanelView CurrencyStorePanelView;
        public NewStoreProductBundlePanelView NewStoreProductBundlePanelView;
        public EarnRemoveAdsPanelView EarnRemoveAdsPanelView;
        public AlertPanelView AlertPanelView;
        public HenchmanCollectionPanelView HenchmanCollectionPanelView;
        public HenchmanDetailPanelView HenchmanDetailPanelView;

        /// <summary>
        /// BackButtonClick reads this list from the end, so its entries must stay in the order the
        /// panels opened.
        /// </summary>
        public List<PanelView> OpenPanelList { get; } = new List<PanelView>();

        public Sprite GetHeadSprite(Henchman henchman)
        {
            // The sprite name comes from the henchman id, so id 12 gives "henchman_head_12", and
            // the atlas must hold one sprite per henchman; the body sprite follows the same
            // pattern.
            return UIAtlas.GetSprite("henchman_head_" + henchman.HenchmanId);
        }

        public Sprite GetBodySprite(Henchman henchman)
        {
            return UIAtlas.GetSprite("henchman_body_" + henchman.HenchmanId);
        }

        /// <summary>
        /// The back button closes the panel opened last.
        /// </summary>
        public void BackButtonClick()
        {
            // With no panel open, the back button does nothing.
            if (OpenPanelList.Count > 0)
            {
                OpenPanelList[OpenPanelList.Count - 1].Close(false);
            }
        }

        public void CloseNoticeButtonPanel()
        {
            NoticeButtonPanel.SetActive(false);
        }

        public void RefreshLanguage()
        {
            // Passing true includes inactive objects, so hidden panels also get the new language
            // before they are next shown.
            foreach (BaseView view in GetComponentsInChildren<BaseView>(true))
            {
                view.RefreshLanguage();
            }
        }
    }
}
