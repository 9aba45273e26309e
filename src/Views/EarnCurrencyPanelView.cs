/*
 * A panel view that holds the currency type, amount and EarnType passed to Init. Each call
 * overwrites all three, and they keep their defaults until Init runs.
 */
namespace EVL.Views
{
    public class EarnCurrencyPanelView : PanelView
    {
        public string CurrencyType { get; private set; }

        public long Amount { get; private set; }

        public EarnType EarnType { get; private set; }

        public void Init(string currencyType, long amount, EarnType earnType)
        {
            CurrencyType = currencyType;
            Amount = amount;
            EarnType = earnType;
        }
    }
}
