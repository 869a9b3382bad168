namespace NSEC.View.Collection.CommonControl
{
    /// <summary>
    /// Marks which end of a date range the next click sets; none means no end is chosen.
    /// </summary>
    public enum ClickType
    {
        start = 0, // 开始
        end = 1,  //结束
        none = 2  //未选
    }
}
