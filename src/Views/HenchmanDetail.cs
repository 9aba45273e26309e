namespace EVL.Views
{
    /// <summary>
    /// What the henchman detail panel offers besides the details.
    /// </summary>
    public enum HenchmanDetail
    {
        None
    }
}
