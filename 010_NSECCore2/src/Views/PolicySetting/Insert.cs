namespace NSEC.Core2.Views.PolicySetting
{
    /// <summary>
    /// insert is 0, so a default-initialized value means insert, not none.
    /// </summary>
    public enum Insert
    {
        insert = 0,
        none = 1,
        /// <summary>
        /// The name 021's AppBanView gives the user's own entries (insert here).
        /// </summary>
        select = insert
    }
}
