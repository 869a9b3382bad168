namespace NSEC.View.Collection2.Views.Policy2
{
    /// <summary>
    /// 展示策略 按钮类型
    /// </summary>
    enum FuctionType
    {
        /// <summary>
        /// Values are implicit, 0 to 3; reordering changes them.
        /// </summary>
        Init,
        Apply,
        Switch,
        Delete
    }
    
}
