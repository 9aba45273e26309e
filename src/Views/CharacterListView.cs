using UnityEngine;

namespace EVL.Views
{
    /// <summary>
    /// The characters of the base; PlayerSpot is where the player stands.
    /// </summary>
    public class CharacterListView : BaseView
    {
        public GameObject PlayerSpot;
    }
}
