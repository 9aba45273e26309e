using UnityEngine;

namespace EVL.LocalStores
{
    /// <summary>
    /// The player's settings, kept in PlayerPrefs.
    /// </summary>
    public static class SettingLocalStore
    {
        /// <summary>
        /// The language of the texts: the end of a text column's property name (EN, ZHTW, ZHCN,
        /// French, Russian, JP, KR).
        /// </summary>
        public static string Language
        {
            get { return PlayerPrefs.GetString("Language", "EN"); }
            set { PlayerPrefs.SetString("Language", value); }
        }
    }
}
