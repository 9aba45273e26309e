using System.Linq;
using EVL.Business;
using UnityEngine;
using UnityEngine.UI;

namespace EVL.Views
{
    /// <summary>
    /// The henchman collection: a card per henchman in a scrolled column.
    /// </summary>
    [RequireComponent(typeof(ScrollRect))]
    public class HenchmanCollectionPanelView : PanelView
    {
        public VerticalLayoutGroup ElementContainer;
        public HenchmanCollectionElementView ElementPrefab;
        public GameObject CollectionNotice;

        public override void Init()
        {
            foreach (HenchmanCollectionElementView card in ElementContainer.GetComponentsInChildren<HenchmanCollectionElementView>(true))
            {
                Destroy(card.gameObject);
            }
            foreach (UserHenchman userHenchman in UserService.UserHenchmanList)
            {
                Instantiate(ElementPrefab, ElementContainer.transform).Init(userHenchman);
            }
            UpdateCollectionNotice();
        }

        /// <summary>
        /// The notice shows while any henchman is new.
        /// </summary>
        public void UpdateCollectionNotice()
        {
            CollectionNotice.SetActive(UserService.UserHenchmanList.Any(x => x.IsNew));
        }
    }
}
