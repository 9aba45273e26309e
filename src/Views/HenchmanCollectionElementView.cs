/*
 * Shows one henchman as a tile in a collection list. Init loads its sprites, then Resubscribe
 * applies the ownership styling and watches IsNew. Unowned henchmen are masked and dimmed; unowned
 * rank 6 ones are nearly black, show a hidden icon and cannot be opened. Clicking opens the detail
 * panel and marks the henchman read.
 */
using UnityEngine;
using EVL.Business;
using UnityEngine.UI;
using DG.Tweening;
using Melsatra;

namespace EVL.Views
{
	public class HenchmanCollectionElementView : BaseElementView
	{
		public Image HenchmanHead;
		public Image HenchmanBody;
		public Image HenchmanGradeBg;
		public Image HenchmanTypeBg;
		public GameObject HenchmanMask;
		public Image HiddenIcon;
		public Image NewIcon;
		public Text EventOnlyText;
		public Button Btn;
		private Tweener _tweener = null;

		public UserHenchman UserHenchman { get; set; }

		public void Init(UserHenchman userHenchman)
		{
			UpdateScrollRect();

			UserHenchman = userHenchman;
			HenchmanHead.sprite = ViewManager.GetHeadSprite(UserHenchman.Henchman);
			HenchmanBody.sprite = ViewManager.GetBodySprite(UserHenchman.Henchman);
			CommonUIFunction.AdjustCharacterHead(HenchmanHead);
			CommonUIFunction.AdjustCharacterBody(HenchmanBody);
			// Ranks up to 3 get the silver frame and higher ranks get gold, so rank 4 shows gold.
			HenchmanGradeBg.sprite = ViewManager.UIAtlas.GetSprite(UserHenchman.Henchman.Rank <= 3 ? "henchman_info_frame_silver" : "henchman_info_frame_gold");
			// The sprite name is built from the lowercased type, so a type "Tank" gives
			// "icon_tank_small".
			HenchmanTypeBg.sprite = ViewManager.UIAtlas.GetSprite("icon_" + UserHenchman.Henchman.HenchmanType.ToLower() + "_small");

			Resubscribe();
		}

		public void Resubscribe(bool scrollTo = false)
		{
			OnIsOwnedChanged(scrollTo);
			// Ownership is applied once here rather than watched, while IsNew changes keep calling
			// OnIsNewChanged through a subscription handed to AddDisposable.
			AddDisposable(PropertyWeakSubscription.Subscribe(UserHenchman, () => UserHenchman.IsNew, OnIsNewChanged));
			OnIsNewChanged();
		}

		public void OnIsOwnedChanged(bool scrollTo)
		{
			bool isOwned = UserHenchman.IsOwned;
			HenchmanMask.SetActive(!isOwned);
			EventOnlyText.gameObject.SetActive(!isOwned && UserService.IsEventItem(UserHenchman.Henchman));
			if (isOwned)
			{
				HenchmanHead.color = Color.white;
				HenchmanBody.color = Color.white;
				HiddenIcon.gameObject.SetActive(false);
			}
			else
			{
				if (UserHenchman.Henchman.Rank == 6)
				{
					HenchmanHead.color = new Color(0.05f, 0.05f, 0.05f);
					HenchmanBody.color = new Color(0.05f, 0.05f, 0.05f);
					HiddenIcon.gameObject.SetActive(true);
				}
				else
				{
					HenchmanHead.color = new Color(0.5f, 0.5f, 0.5f);
					HenchmanBody.color = new Color(0.5f, 0.5f, 0.5f);
					HiddenIcon.gameObject.SetActive(false);
				}
			}
			// The button is off exactly when the hidden icon is shown, which means an unowned rank
			// 6 henchman.
			this.Btn.enabled = !HiddenIcon.gameObject.activeSelf;

			if (scrollTo)
			{
				// Layout is flushed first so the positions read below reflect the current
				// arrangement.
				Canvas.ForceUpdateCanvases();

				RectTransform layoutRect = GetComponentInParent<VerticalLayoutGroup>().GetComponent<RectTransform>();
				ScrollRect scrollRect = GetComponentInParent<ScrollRect>();
				scrollRect.StopMovement();

				// The gap between the layout's and this element's heights in the scroll rect's
				// local space, less 4, becomes the layout's new anchored y.
				float newY = scrollRect.transform.InverseTransformPoint(layoutRect.position).y - scrollRect.transform.InverseTransformPoint(transform.position).y - 4;
				layoutRect.anchoredPosition = new Vector2(layoutRect.anchoredPosition.x, newY);
			}
		}

		public void OnIsNewChanged()
		{
			if (UserHenchman.IsNew)
			{
				NewIcon.gameObject.SetActive(true);
				// This check stops repeated notifications from stacking a second pulse tween.
				if (_tweener == null)
				{
					_tweener = this.NewIcon.transform.DOScale(Vector3.one * 1.1f, 0.4f).SetEase(Ease.Linear).SetLoops(-1, LoopType.Yoyo);
				}
			}
			else
			{
				if (_tweener != null)
				{
					_tweener.Kill();
					_tweener = null;
				}
				NewIcon.gameObject.SetActive(false);
			}
		}

		public void OnHenchmanButtonClick()
		{
			// This repeats the button guard, so hidden henchmen stay closed even if a click
			// arrives.
			if (UserHenchman.Henchman.Rank == 6 && !UserHenchman.IsOwned)
			{
				return;
			}

			SoundManager.PlayButtonGeneral();
			ViewManager.HenchmanDetailPanelView.Show();
			ViewManager.HenchmanDetailPanelView.Init(UserHenchman, HenchmanDetail.None);
			UserService.ReadHenchman(UserHenchman);
			ViewManager.HenchmanCollectionPanelView.UpdateCollectionNotice();
		}
	}
}
