namespace EVL.Views
{
    /// <summary>
    /// Where earned currency comes from.
    /// </summary>
    public enum EarnType
    {
        OfflineVault,
        IAP
    }
}
