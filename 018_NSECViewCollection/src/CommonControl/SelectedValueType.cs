namespace NSEC.View.Collection.CommonControl
{
    /// <summary>
    /// Granularity for showing data by day, month or year; All shows the full set.
    /// </summary>
    public enum SelectedValueType
    {
        Day = 0,   //日
        Month = 1, //月
        Year = 2,  //年
        All = 3  //全部
    }
}
