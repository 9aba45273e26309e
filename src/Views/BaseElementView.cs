using UnityEngine.UI;

namespace EVL.Views
{
    /// <summary>
    /// An element of a scrolled list.
    /// </summary>
    public class BaseElementView : BaseView
    {
        protected ScrollRect ScrollRect { get; private set; }

        /// <summary>
        /// Finds the scroll area that holds the element.
        /// </summary>
        public void UpdateScrollRect()
        {
            ScrollRect = GetComponentInParent<ScrollRect>();
        }
    }
}
