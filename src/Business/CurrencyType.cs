namespace EVL.Business
{
    /// <summary>
    /// The currencies a player holds; other reward types, such as a henchman, are not currencies.
    /// </summary>
    public static class CurrencyType
    {
        public const string Coin = "Coin";
        public const string Gem = "Gem";
        public const string Intel = "Intel";
        public const string PhaseToken = "PhaseToken";

        public static bool IsCurrency(string currencyType)
        {
            return currencyType == Coin || currencyType == Gem || currencyType == Intel || currencyType == PhaseToken;
        }
    }
}
